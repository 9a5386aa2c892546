using System.Windows.Forms;
using VeldaBex.Concert.AutoPosition.Model;

namespace VeldaBex.Concert.AutoPosition.UI.Controls
{
    /// <summary>
    /// 竞价日志：当前任务运行中输出的日志行
    /// </summary>
    public class LogInfoControl : UserControl
    {
        private readonly TextBox txtLog = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, Dock = DockStyle.Fill };
        private AutoPositionTask task;

        public LogInfoControl()
        {
            Controls.Add(txtLog);
        }

        public TaskMainControl ParentControl { get; set; }

        public void ChangeTask(AutoPositionTask task)
        {
            this.task = task;
            txtLog.Clear();
        }

        public void ChangeTaskStatus(int taskId, TaskRunStatus status)
        {
            if (task != null && task.ID == taskId && status == TaskRunStatus.Running)
            {
                txtLog.Clear();
            }
        }

        public void AppendText(string text)
        {
            txtLog.AppendText(text + "\r\n");
        }

        public void RefreshLogs()
        {
            txtLog.SelectionStart = txtLog.TextLength;
            txtLog.ScrollToCaret();
        }
    }
}
