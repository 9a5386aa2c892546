using System.Windows.Forms;
using veldaBex.Search.RankHelper.Business;
using veldaBex.Search.RankHelper.Entity;
using veldaBex.Search.RankHelper.UI.Controls.TimingSetting;

namespace veldaBex.Search.RankHelper.UI
{
    /// <summary>
    /// The task's timed-run settings: the date range above, the hours of each weekday below.
    /// OK saves them as the task's schedule.
    /// </summary>
    public class RankTimerSettingHourForm : Form
    {
        private readonly DateSettingUserControl dateSetting = new DateSettingUserControl { Dock = DockStyle.Top };

        private readonly TimeInternalSettingControl timeSetting = new TimeInternalSettingControl { Dock = DockStyle.Fill };

        private TaskEntity _task;

        public RankTimerSettingHourForm()
        {
            Text = "定时设置";
            StartPosition = FormStartPosition.CenterParent;
            AutoSize = true;
            var ok = new Button { Text = "确定", Dock = DockStyle.Bottom };
            ok.Click += (s, e) => SaveSchedule();
            Controls.Add(timeSetting);
            Controls.Add(dateSetting);
            Controls.Add(ok);
        }

        public void InitTask(TaskEntity task)
        {
            _task = task;
            if (task.RankSchedule != null)
            {
                dateSetting.SetValue(task.RankSchedule);
            }

            timeSetting.ShowTimeInternalSettingData(task);
        }

        private void SaveSchedule()
        {
            string error;
            if (!dateSetting.ValidateValues(out error))
            {
                MessageBox.Show(this, error, SR.MessageBox_Error_Tip, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            AutoRankSchedule schedule = dateSetting.GetSchedule();
            schedule.WeekDayPeriods = timeSetting.GetWeekSchedules();
            _task.RankSchedule = schedule;
            RankHelperBusiness.Default.InsertOrUpdateTaskSchedule(_task.ID, schedule, _task.AccountID);
            DialogResult = DialogResult.OK;
        }
    }
}
