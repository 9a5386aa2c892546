/*
 * A form that exposes a date-range result event and routes handlers added to or removed from that
 * public event into its own private delegate field.
 */
using System.Windows.Forms;
using VeldaBex.Search.Presentation.Controls;
using VeldaBex.Concert.StringManagement;

namespace VeldaBex.Concert.Design
{
    public class CustomDateRangeDialog : SageForm
    {
        /// <summary>
        /// DateRange here is the delegate's own type parameter and hides the control type, so the
        /// field and event close it with the fully qualified name.
        /// </summary>
        public delegate bool SetDateRange<DateRange>(DateRange dr);
        private event SetDateRange<VeldaBex.Search.Presentation.Controls.DateRange> setDateRanged;

        public virtual bool IsAllowSelectToday { get; set; }

        /// <summary>
        /// 接受结果事件
        /// </summary>
        public virtual event SetDateRange<VeldaBex.Search.Presentation.Controls.DateRange> SetDateRanged
        {
            add
            {
                // Only this class can raise the private field; outside code can only subscribe or
                // unsubscribe.
                this.setDateRanged += value;
            }
            remove
            {
                this.setDateRanged -= value;
            }
        }
    }
}
