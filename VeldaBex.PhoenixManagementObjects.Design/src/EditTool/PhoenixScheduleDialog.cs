/*
 * Shows a schedule editor in a fixed dialog and returns the schedule chosen in it. The starting
 * schedules are kept in currentSchedules and pushed into scheduleControl1 only when the dialog is
 * shown, so they must be set before showing. OK starts disabled and turns on once the control
 * reports a change. On OK, the control's selection is read back into currentSchedules, which
 * callers read through CurrentSchedules.
 */
using System;
using System.Windows.Forms;

using VeldaBex.Search.Presentation.Controls;

namespace VeldaBex.PhoenixManagementObjects.Design.EditTool
{
    public partial class PhoenixScheduleDialog : SageForm
    {
        public com.phoenix.v1.ScheduleTypeSchedule[] CurrentSchedules
        {
            get { return this.currentSchedules; }
        }
        private com.phoenix.v1.ScheduleTypeSchedule[] currentSchedules;

        public PhoenixScheduleDialog(VeldaBex.SEMObjects.Design.SelectedObject selectObject)
            : this()
        {
            this.SelectionSchedule(selectObject);
        }

        public PhoenixScheduleDialog(com.phoenix.v1.ScheduleTypeSchedule[] schedules)
            : this()
        {
            this.currentSchedules = schedules;
        }

        public PhoenixScheduleDialog()
        {
            InitializeComponent();
            this.scheduleControl1.SelectedScheduleChanged += new EventHandler(scheduleControl1_SelectedScheduleChanged);
        }

        private void ScheduleDialog_Shown(object sender, EventArgs e)
        {
            this.scheduleControl1.SelectionSchedule(this.currentSchedules);
        }

        private void scheduleControl1_SelectedScheduleChanged(object sender, EventArgs e)
        {
            this.btOK.Enabled = true;
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            // Because this is an out argument, currentSchedules is overwritten even when the read
            // fails. A failure keeps the dialog open and disables OK until the next change.
            if (this.scheduleControl1.TryGetSelectionSchedule(out this.currentSchedules, true))
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                this.btOK.Enabled = false;
            }
        }

        public void SelectionSchedule(com.phoenix.v1.ScheduleTypeSchedule[] schedules)
        {
            this.currentSchedules = schedules;
        }

        public void SelectionSchedule(VeldaBex.SEMObjects.Design.SelectedObject selectObject)
        {
            // Only a single selection yields schedules, read from the active object as a campaign.
            // Any other mode, or a null selection, gives null.
            this.currentSchedules = selectObject != null && selectObject.SelectMode == VeldaBex.SEMObjects.Design.SourceMode.SingleMode
                ? (selectObject.ActiveObject as VeldaBex.PhoenixManagementObjects.PhoenixCampaign).Schedule
                : null;
        }
    }
}
