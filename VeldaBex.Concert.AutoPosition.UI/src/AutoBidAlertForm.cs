using System.Drawing;
using System.Windows.Forms;
using VeldaBex.Concert.AutoPosition.Model;

namespace VeldaBex.Concert.AutoPosition.UI
{
    /// <summary>
    /// 自动竞价提醒：“是”取消竞价并还原出价，“否”取消竞价不还原，“取消”继续竞价
    /// </summary>
    public class AutoBidAlertForm : Form
    {
        public AutoBidAlertForm(AutoPositionTask task)
        {
            Text = "竞价提醒";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ClientSize = new Size(380, 130);
            var message = new Label { Text = "竞价任务“" + (task == null ? string.Empty : task.Name) + "”正在运行，是否取消？", AutoSize = false };
            message.SetBounds(12, 12, 356, 70);
            var revert = new Button { Text = "取消并还原", DialogResult = DialogResult.Yes };
            revert.SetBounds(84, 94, 90, 25);
            var stop = new Button { Text = "取消不还原", DialogResult = DialogResult.No };
            stop.SetBounds(180, 94, 90, 25);
            var keep = new Button { Text = "继续竞价", DialogResult = DialogResult.Cancel };
            keep.SetBounds(276, 94, 90, 25);
            Controls.AddRange(new Control[] { message, revert, stop, keep });
            CancelButton = keep;
        }
    }
}
