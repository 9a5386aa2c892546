/*
 * A link-style edit that holds a list of Schedule entries and shows a text summary of them.
 * Setting Value stores the list, refreshes Text through GetSchedule and raises ValueChanged.
 * Clicking the link opens FenvitorCampaignScheduleCheckDialog on the current list and, on OK,
 * assigns the dialog's schedule back through Value.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using VeldaBex.Concert.Fenvitor.FenvitorManagementObjects;
using VeldaBex.Concert.Fenvitor.FenvitorManagementObjects.Extension;

namespace VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.Controls
{
    public class ScheduleEdit : CustomEdit
    {
        public ScheduleEdit()
        {
            this.Text = "全部";
        }

        /// <summary>
        /// Passes through to the base; the attributes hide Text from the property grid and keep the
        /// designer from serializing it.
        /// </summary>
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

        List<Schedule> schedule;

        public List<Schedule> Value
        {
            get
            {
                return schedule;
            }
            set
            {
                schedule = value;
                OnValueChanged();
            }
        }

        public event EventHandler ValueChanged;
        /// <summary>
        /// Text is rebuilt before subscribers are notified, so handlers already see the updated
        /// summary.
        /// </summary>
        public void OnValueChanged()
        {
            Text = schedule.GetSchedule();
            if (ValueChanged != null)
            {
                ValueChanged(this, EventArgs.Empty);
            }
        }

        protected override void OnLinkClicked(LinkLabelLinkClickedEventArgs e)
        {
            using (FenvitorCampaignScheduleCheckDialog dlg = new FenvitorCampaignScheduleCheckDialog(schedule))
            {
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    // Going through Value rather than the field makes a confirmed dialog update
                    // Text and raise ValueChanged; a cancelled dialog changes nothing.
                    Value = dlg.Schedule;
                }
            }
            base.OnLinkClicked(e);
        }
    }
}
