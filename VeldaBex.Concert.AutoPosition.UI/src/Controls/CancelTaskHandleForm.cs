using System.Drawing;
using System.Windows.Forms;

namespace VeldaBex.Concert.AutoPosition.UI.Controls
{
    /// <summary>
    /// 停止竞价：“是”停止并还原出价，“否”停止不还原，“取消”不停止
    /// </summary>
    public class CancelTaskHandleForm : Form
    {
        public CancelTaskHandleForm()
        {
            Text = "停止竞价";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ClientSize = new Size(360, 110);
            var message = new Label { Text = "停止竞价后，是否将关键词出价还原为竞价前的出价？", AutoSize = false };
            message.SetBounds(12, 12, 336, 50);
            var revert = new Button { Text = "停止并还原", DialogResult = DialogResult.Yes };
            revert.SetBounds(72, 74, 90, 25);
            var stop = new Button { Text = "停止不还原", DialogResult = DialogResult.No };
            stop.SetBounds(168, 74, 90, 25);
            var cancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel };
            cancel.SetBounds(264, 74, 84, 25);
            Controls.AddRange(new Control[] { message, revert, stop, cancel });
            CancelButton = cancel;
        }
    }
}
