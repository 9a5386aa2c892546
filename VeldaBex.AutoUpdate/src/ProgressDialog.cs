using System.Drawing;
using System.Windows.Forms;
using VeldaBex.Search.Presentation.Controls;

namespace VeldaBex.AutoUpdate
{
    /// <summary>
    /// The dialog shown while an update is checked for and downloaded: a message over a progress bar.
    /// </summary>
    public class ProgressDialog : SageForm
    {
        private Label lblMessage;
        private ProgressBar progressBar;

        public ProgressDialog()
        {
            this.lblMessage = new Label();
            this.progressBar = new ProgressBar();
            this.SuspendLayout();
            this.lblMessage.AutoEllipsis = true;
            this.lblMessage.Location = new Point(12, 12);
            this.lblMessage.Size = new Size(376, 20);
            this.lblMessage.Name = "lblMessage";
            this.progressBar.Location = new Point(12, 38);
            this.progressBar.Size = new Size(376, 18);
            this.progressBar.Name = "progressBar";
            this.ClientSize = new Size(400, 70);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.lblMessage);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "ProgressDialog";
            this.ResumeLayout(false);
        }

        public string Message
        {
            get { return this.lblMessage.Text; }
            set { this.lblMessage.Text = value; }
        }

        public ProgressBarStyle Style
        {
            get { return this.progressBar.Style; }
            set { this.progressBar.Style = value; }
        }

        public int ProgressValue
        {
            get { return this.progressBar.Value; }
            set { this.progressBar.Value = value; }
        }

        /// <summary>
        /// Shows the message and sets the bar to completed out of total; callable from any thread.
        /// </summary>
        public void UpdateProgress(string message, int completed, int total)
        {
            MethodInvoker method = () =>
            {
                this.lblMessage.Text = message;
                this.progressBar.Maximum = total;
                this.progressBar.Value = completed;
            };
            if (this.InvokeRequired)
            {
                this.Invoke(method);
            }
            else
            {
                method();
            }
        }
    }
}
