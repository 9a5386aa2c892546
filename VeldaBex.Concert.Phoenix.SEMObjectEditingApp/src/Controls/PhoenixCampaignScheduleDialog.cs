using System;
using System.Windows.Forms;
using com.phoenix.vLatest;
using VeldaBex.Concert.Design;
using VeldaBex.Concert.StringManagement.Phoenix;
using VeldaBex.Search.Presentation.Controls;

namespace VeldaBex.Concert.Phoenix.SEMObjectEditingApp.Controls
{
    /// <summary>
    /// Edits the weekly schedule of a Phoenix campaign: the running hours of each day, shown and
    /// edited by the schedule control.
    /// </summary>
    public class PhoenixCampaignScheduleDialog : SageForm
    {
        private readonly ScheduleControl scheduleControl = new ScheduleControl();
        private readonly Button btnOK = new Button();
        private readonly Button btnCancel = new Button();

        public PhoenixCampaignScheduleDialog(ScheduleType[] schedule)
        {
            Text = SR.GetString("CampaignGrid_PublishPeriodCaption");
            scheduleControl.ScheduleGranularity = ScheduleGranularity.OneHour;
            scheduleControl.IsPausedPeriod = false;
            scheduleControl.Dock = DockStyle.Fill;
            btnOK.Text = SR.GetString("OkayButtonText");
            btnOK.DialogResult = DialogResult.OK;
            btnCancel.Text = SR.GetString("CancelButtonText");
            btnCancel.DialogResult = DialogResult.Cancel;
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.Add(btnCancel);
            buttons.Controls.Add(btnOK);
            Controls.Add(scheduleControl);
            Controls.Add(buttons);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(560, 320);
            scheduleControl.SelectSchedules(PhoenixObjectEditingUtils.ConvertObjectToScheduleType(schedule));
        }

        /// <summary>
        /// The schedule as edited, in the form the campaign stores.
        /// </summary>
        public ScheduleType[] Schedule
        {
            get { return PhoenixObjectEditingUtils.ConvertScheduleTypeToObject(scheduleControl.GetSchedules()); }
        }
    }
}
