using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using VeldaBex.Concert.Phoenix.PhoenixManagementObjects.Extension;

namespace VeldaBex.Concert.Phoenix.SEMObjectEditingApp.Controls
{
    /// <summary>
    /// Link showing a text summary of the schedule. Clicking it opens a dialog to edit the
    /// schedule.
    /// </summary>
    public class ScheduleEdit : CustomEdit
    {
        public ScheduleEdit()
        {
            this.Text = "全部";
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                base.Text = value;
            }
        }

        com.phoenix.vLatest.ScheduleType[] schedule;

        public com.phoenix.vLatest.ScheduleType[] Value
        {
            get
            {
                return schedule;
            }
            set
            {
                // Every assignment refreshes Text and raises ValueChanged, even if the same list
                // is assigned again.
                schedule = value;
                OnValueChanged();
            }
        }

        public event EventHandler ValueChanged;
        public void OnValueChanged()
        {
            Text = ObjectExtensionUtils.GetSchedule(schedule);
            if (ValueChanged != null)
            {
                ValueChanged(this, EventArgs.Empty);
            }
        }

        protected override void OnLinkClicked(LinkLabelLinkClickedEventArgs e)
        {
            using (PhoenixCampaignScheduleDialog dlg = new PhoenixCampaignScheduleDialog(schedule))
            {
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    // Only OK replaces the value. Assigning through Value updates the shown text
                    // and notifies listeners.
                    Value = dlg.Schedule;
                }
            }
            base.OnLinkClicked(e);
        }
    }
}
