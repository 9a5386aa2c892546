/*
 * Wraps a DateTimerPicker control as a ToolStrip item so it can be placed on tool strips in the
 * designer. Every property, method and the ValueChanged event forward directly to the hosted
 * picker. Apart from that reference, the item keeps no state of its own.
 */
using VeldaBex.Search.Presentation.Controls;
using System;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Drawing.Design;
using System.Drawing;
using System.ComponentModel;

namespace VeldaBex.Concert.Design
{
    [ToolStripItemDesignerAvailability(ToolStripItemDesignerAvailability.ToolStrip)]
    [DefaultProperty("Items")]
    public class DateTimePickerStripItem : ToolStripControlHost
    {
        DateTimerPicker dateTimePicker;
        public DateTimePickerStripItem()
            : base(new DateTimerPicker())
        {
            // The base constructor stores the picker as Control; the cast recovers the typed
            // reference that the forwarding members use.
            dateTimePicker = (DateTimerPicker)Control;
            // Fill docking with AutoSize off makes the picker take the host's size, which starts
            // at DefaultSize, 210 by 27.
            dateTimePicker.Dock = DockStyle.Fill;
            dateTimePicker.AutoSize = false;
        }

        protected override Size DefaultSize
        {
            get
            {
                return new Size(210, 27);
            }
        }

        public DateTime StartDateTime
        {
            get { return dateTimePicker.StartDateTime; }
            set { dateTimePicker.StartDateTime = value; }
        }

        public DateTime EndDateTime
        {
            get { return dateTimePicker.EndDateTime; }
            set { dateTimePicker.EndDateTime = value; }
        }

        public bool ShowDoday
        {
            get { return dateTimePicker.ShowDoday; }
            set { dateTimePicker.ShowDoday = value; }
        }

        public void SetLimitedDate(DateTime minTime, DateTime maxTime)
        {
            dateTimePicker.SetLimitedDate(minTime, maxTime);
        }

        public void SetDorpType(ComboBoxStyle type)
        {
            dateTimePicker.SetDorpType(type);
        }

        public event EventHandler ValueChanged
        {
            // Handlers are stored on the inner picker's event, so this item keeps no handler list
            // of its own.
            add { this.dateTimePicker.ValueChanged += value; }
            remove { this.dateTimePicker.ValueChanged -= value; }
        }

        public void SetDateTimeText(string text)
        {
            dateTimePicker.SetDateTimeText(text);
        }

    }
}
