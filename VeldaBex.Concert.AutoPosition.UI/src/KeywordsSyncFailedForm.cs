using System;
using System.Drawing;
using System.Windows.Forms;

namespace VeldaBex.Concert.AutoPosition.UI
{
    /// <summary>
    /// 关键词同步失败提示；AutoClose 时 10 秒后自行关闭
    /// </summary>
    public class KeywordsSyncFailedForm : Form
    {
        private readonly Label message = new Label { AutoSize = false };
        private readonly Timer closeTimer = new Timer { Interval = 10000 };

        public KeywordsSyncFailedForm()
        {
            Text = "提示";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ClientSize = new Size(360, 120);
            message.SetBounds(12, 12, 336, 60);
            var ok = new Button { Text = "确定", DialogResult = DialogResult.OK };
            ok.SetBounds(273, 84, 75, 25);
            Controls.AddRange(new Control[] { message, ok });
            AcceptButton = ok;
            closeTimer.Tick += (s, e) => { closeTimer.Stop(); DialogResult = DialogResult.Cancel; };
        }

        public bool AutoClose { get; set; }

        public string TaskName
        {
            get { return message.Tag as string; }
            set
            {
                message.Tag = value;
                message.Text = "竞价任务“" + value + "”的关键词同步失败，本次竞价未能运行。";
            }
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            if (AutoClose)
            {
                closeTimer.Start();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                closeTimer.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
