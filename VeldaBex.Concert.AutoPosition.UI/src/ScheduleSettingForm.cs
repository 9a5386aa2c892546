using System;
using System.Drawing;
using System.Windows.Forms;
using VeldaBex.Concert.AutoPosition.Business;
using VeldaBex.Concert.AutoPosition.Model;
using VeldaBex.Concert.AutoPosition.UI.Controls;

namespace VeldaBex.Concert.AutoPosition.UI
{
    /// <summary>
    /// 定时设置：任务每天在一个时间段内运行
    /// </summary>
    public class ScheduleSettingForm : Form
    {
        private readonly AutoPositionTask task;
        private readonly SinglePeriodScheduleControl scheduleControl = new SinglePeriodScheduleControl();

        public ScheduleSettingForm(AutoPositionTask task)
        {
            this.task = task;
            Text = "定时设置";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            scheduleControl.Location = new Point(0, 0);
            ClientSize = new Size(Math.Max(scheduleControl.Width, 260), scheduleControl.Height + 44);
            var ok = new Button { Text = "确定" };
            ok.SetBounds(ClientSize.Width - 168, ClientSize.Height - 35, 75, 25);
            ok.Click += ok_Click;
            var cancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel };
            cancel.SetBounds(ClientSize.Width - 87, ClientSize.Height - 35, 75, 25);
            Controls.AddRange(new Control[] { scheduleControl, ok, cancel });
            CancelButton = cancel;
            scheduleControl.SetValue(task);
        }

        private void ok_Click(object sender, EventArgs e)
        {
            string errorMsg;
            if (!scheduleControl.ValidateInput(out errorMsg))
            {
                MessageBox.Show(this, errorMsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            task.AutoRunTime = scheduleControl.GetSchedule();
            task.TaskStatus = TaskStatus.Enable;
            new AutoPositionBusiness().UpdateTaskRun(task);
            new AutoPositionBusiness().UpdateNextRunTime(task.ID, CalculateTaskRunTime.GetNextRunTime(task.AutoRunTime, DateTime.Now));
            DialogResult = DialogResult.OK;
        }
    }
}
