/*
 * Builds a single-period AutoPositionSchedule from a date/frequency part and one daily time
 * window. GetSchedule takes the frequency settings from the embedded date control and adds one
 * period made from the start and end time editors. ValidateInput checks that window, then the date
 * control. SetValue loads a saved task back into both parts. Changing the start time moves the end
 * time forward so the two never begin equal.
 */
using System;
using System.Windows.Forms;
using VeldaBex.Concert.AutoPosition.Model;
using DevExpress.XtraEditors;
using VeldaBex.Concert.Static;

namespace VeldaBex.Concert.AutoPosition.UI.Controls
{
    public partial class SinglePeriodScheduleControl : ScheduleControlBase
    {
        public SinglePeriodScheduleControl()
            : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 获取时间段选择
        /// </summary>
        /// <returns></returns>
        public ScheduleBase[] GetTimeSchedule()
        {
            var temp = new ScheduleBase();

            temp.StartDate = (DateTime)txtStartTime.EditValue;
            if (cbxEndTime.Checked)
            {
                temp.EndDate = (DateTime)txtEndTime.EditValue;
            }
            else
            {
                // An unticked end box leaves the period open-ended.
                temp.EndDate = null;
            }

            return new ScheduleBase[] { temp };
        }

        public override AutoPositionSchedule GetSchedule()
        {
            var sc = dateScheduleControl.GetSchedule();
            sc.Mode = ScheduleMode.SinglePeriod;
            sc.Periods = GetTimeSchedule();
            return sc;
        }

        public override bool ValidateInput(out string ErrorMsg)
        {
            if (cbxEndTime.Checked)
            {
                var endTime = (DateTime)txtEndTime.EditValue;
                // Only time of day is compared, and equal times fail too, e.g. 09:00 to 09:00.
                if (endTime.TimeOfDay <= ((DateTime)txtStartTime.EditValue).TimeOfDay)
                {
                    ErrorMsg = SR.Wizard_Validate_SingleSchedule_EndBigThanStart;
                    return false;
                }
            }
            // On failure ErrorMsg holds the date control's message.
            if (!dateScheduleControl.ValidateValues(out ErrorMsg)) return false;

            ErrorMsg = string.Empty;
            return true;
        }

        public override void SetValue(AutoPositionTask task)
        {
            if (task == null) return;
            if (task.AutoRunTime == null) return;

            dateScheduleControl.SetValue(task.AutoRunTime);

            // The date part is loaded even when there are no periods; only the first period is
            // read.
            if (task.AutoRunTime.Periods == null || task.AutoRunTime.Periods.Length < 1) return;
            var sc = task.AutoRunTime.Periods[0];

            // Detached so loading the saved start time doesn't overwrite the saved end time.
            txtStartTime.EditValueChanged -= txtStartTime_EditValueChanged;
            txtStartTime.EditValue = sc.StartDate;
            txtStartTime.EditValueChanged += txtStartTime_EditValueChanged;//仅仅为了初始化数值而禁用此句。
            if (sc.EndDate.HasValue)
            {
                txtEndTime.EditValue = sc.EndDate;
                cbxEndTime.Checked = true;
            }
            else
            {
                cbxEndTime.Checked = false;
            }
        }

        private void txtStartTime_EditValueChanged(object sender, EventArgs e)
        {
            var startTime = (DateTime)txtStartTime.EditValue;
            // From 23:00 on, adding an hour would wrap past midnight and fail validation, so 23:30
            // gives 23:59:59 instead.
            if (startTime.Hour >= 23)
            {
                txtEndTime.EditValue = startTime.Date.AddDays(1).AddSeconds(-1);//避免结束时间中午12:00（系统认为第2天）
            }
            else
            {
                // For example, 09:00 gives 10:00.
                txtEndTime.EditValue = ((DateTime)txtStartTime.EditValue).AddHours(1.0);//避免初始化时间相同校验无法通过
            }
        }

        private void cbxEndTime_CheckedChanged(object sender, EventArgs e)
        {
            txtEndTime.Enabled = cbxEndTime.Checked;
        }

    }
}
