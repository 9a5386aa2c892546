/*
 * Splash window that shows a status line, a detail line and a progress bar over a bitmap. Callers
 * on worker threads only store text and progress in fields. A 100 ms timer on the UI thread copies
 * those fields into the labels and bar and redraws. Agreement, version-detail and notice dialogs
 * are shown modally on the UI thread through Invoke, which blocks the caller until they close.
 * Closing the window ends the process with exit code 1 unless Kill closed it.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using VeldaBex.Concert.StringProxy;
using VeldaBex.Concert.Updating;

namespace VeldaBex.Concert
{
    internal class SplashScreenForm : PerPixelAlphaForm
    {
        private System.ComponentModel.IContainer components = null;
        private Label MessageLabel;
        private Label DetailMessageLabel;
        private ProgressBar ProgressBar;
        private string message = "";
        private string detailMessage = "";
        /// <summary>
        /// -1 hides the bar; any other value is the bar position measured against progressMaximum.
        /// </summary>
        private int progressPercent = -1;
        private int progressMaximum = 100;
        private Timer timer;

        /// <summary>
        /// Left margin of the labels and bar; the bar's width leaves the same margin on the right.
        /// </summary>
        const int offsetX = 30;
        const int offsetY = 240;

        Color textColor = Color.FromArgb(51, 51, 51);

        public SplashScreenForm()
        {
            this.InitializeComponent();

            this.message = StringContainer.GetString("CheckingMessage");
            this.timer.Interval = 100;
            this.timer.Tick += new EventHandler(timer_Tick);
            this.timer.Start();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                    this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        bool isKill = false;
        /// <summary>
        /// A close that Kill did not start exits the whole process.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
            if (!this.isKill)
            {
                System.Environment.Exit(1);
            }
        }

        void timer_Tick(object sender, EventArgs e)
        {
            // Runs UpdateForm on the UI thread through Invoke.
            this.Invoke(new Action(this.UpdateForm));
        }

        /// <summary>
        /// Pushes the stored fields into the controls. The bar changes only when the stored value
        /// differs from its current Value, and the new value is clamped to the maximum.
        /// </summary>
        void UpdateForm()
        {
            if ((!this.Disposing) && (!this.IsDisposed))
            {
                this.MessageLabel.Text = this.message;
                this.DetailMessageLabel.Visible = !string.IsNullOrEmpty(this.detailMessage);
                this.DetailMessageLabel.Text = this.detailMessage;
                this.ProgressBar.Visible = (this.progressPercent != -1);
                if ((this.progressPercent != -1) && (this.ProgressBar.Value != this.progressPercent))
                {
                    this.ProgressBar.Maximum = this.progressMaximum;
                    this.ProgressBar.Value = Math.Min(this.progressPercent, this.progressMaximum);
                    this.ProgressBar.PerformStep();
                }
                this.RefreshForm();
            }
        }

        /// <summary>
        /// Divides by 1024 twice. At 1 MB or more it shows one decimal in MB, otherwise whole KB.
        /// Example: 1,572,864 bytes is 1536 KB, giving "1.5MB"; 500,000 bytes gives "488KB";
        /// anything under 1024 bytes gives "0KB".
        /// </summary>
        private static string ConvertSize(long bytes)
        {
            long kb = bytes / 1024L;
            long mb = kb / 1024L;
            if (mb > 0L)
            {
                return (kb / 1024f).ToString("F1") + "MB";
            }
            return kb.ToString() + "KB";
        }

        public void ShowLoadingSRProgress(int current, int total)
        {
            this.message = StringContainer.GetString("LoadingSRMessage") ;
            // Here the bar shows a count out of total, not a percentage. A call to
            // ShowDownloadingProgress sets the Maximum back to 100.
            this.progressMaximum = total;
            this.progressPercent = current;
        }

        /// <summary>
        /// Fills the detail line from the "DownloadingMessage" template with the file name and both
        /// sizes, and stores a percentage against a maximum of 100.
        /// </summary>
        public void ShowDownloadingProgress(string name, long size, long totalSize, int percentage)
        {
            this.detailMessage = StringContainer.GetString("DownloadingMessage", name
                , (SplashScreenForm.ConvertSize(size))
                , (SplashScreenForm.ConvertSize(totalSize)));
            this.progressMaximum = 100;
            this.progressPercent = percentage;
        }

        public void ShowUpdatingProgress(int current, int total)
        {
            this.message = StringContainer.GetString("UpdatingMessage", current, total);
        }

        public void ShowMessage(string currentMessage)
        {
            this.message = currentMessage;
        }

        /// <summary>
        /// Returns true without showing a dialog when the file does not exist. Otherwise it returns
        /// true only if the dialog ends with OK.
        /// </summary>
        public bool ShowAgreement(string path)
        {
            bool agree = true;
            if (System.IO.File.Exists(path))
            {
                this.Invoke(new Action(()
                    => {
                        using (FormAgreement form = new FormAgreement(path))
                        {
                            agree = form.ShowDialog(this) == DialogResult.OK; 
                        }
                    }));
            }

            return agree;
        }

        /// <summary>
        /// Always shows the dialog and returns true only when it ends with OK.
        /// </summary>
        public bool ShowNewVersionDetail(string oldVersion, string newVersion, string detail)
        {
            bool agree = false;
            this.Invoke(new Action(() =>
            {
                using (UpdateDetailForm updateDetailForm = new UpdateDetailForm(oldVersion, newVersion, detail))
                {
                    agree = updateDetailForm.ShowDialog(this) == DialogResult.OK;
                }
            }));

            return agree;
        }

        public void ShowNotifier(string path)
        {
            if (System.IO.File.Exists(path))
            {
                this.Invoke(new Action(()
                    => {
                        using (FormNotifier form = new FormNotifier(path))
                        {
                            form.ShowDialog();
                        }
                  }));
            }
        }

        /// <summary>
        /// Stops the timer first so no later tick overwrites the display, runs one last UpdateForm,
        /// then hides the detail line and the bar.
        /// </summary>
        public void ShowLoadingApps()
        {
            timer.Stop();
            this.message = StringContainer.GetString("LoadingMessage");
            UpdateForm();

            this.DetailMessageLabel.Visible = false;
            this.ProgressBar.Visible = false;
        }

        /// <summary>
        /// Marks the close as intended before closing, so OnClosed does not exit the process; does
        /// nothing once the form is disposed.
        /// </summary>
        public void Kill()
        {
            if ((!this.Disposing) && (!this.IsDisposed))
            {
                this.isKill = true;
                this.Close();
                this.Dispose();
            }
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SplashScreenForm));
            this.components = new System.ComponentModel.Container();
            this.MessageLabel = new System.Windows.Forms.Label();
            this.DetailMessageLabel = new System.Windows.Forms.Label();
            this.ProgressBar = new System.Windows.Forms.ProgressBar();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // MessageLabel
            // 
            this.MessageLabel.AutoSize = true;
            this.MessageLabel.Location = new System.Drawing.Point(offsetX, offsetY);
            this.MessageLabel.Size = new System.Drawing.Size(59, 13);
            this.MessageLabel.TabIndex = 0;
            this.MessageLabel.ForeColor = textColor;
            this.MessageLabel.BackColor = Color.Transparent;
            this.MessageLabel.Text = SR.CheckingMessage;
            // 
            // DetailMessageLabel
            // 
            this.DetailMessageLabel.AutoSize = true;
            this.DetailMessageLabel.Location = new System.Drawing.Point(offsetX, 256);
            this.DetailMessageLabel.Size = new System.Drawing.Size(147, 13);
            this.DetailMessageLabel.TabIndex = 1;
            this.DetailMessageLabel.ForeColor = textColor;
            this.DetailMessageLabel.BackColor = Color.Transparent;
            this.DetailMessageLabel.Visible = false;
            // 
            // ProgressBar
            // 
            this.ProgressBar.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.ProgressBar.Anchor |= System.Windows.Forms.AnchorStyles.Left;
            this.ProgressBar.Location = new System.Drawing.Point(offsetX, 272);
            this.ProgressBar.Size = new System.Drawing.Size(300, 14);
            this.ProgressBar.TabIndex = 2;
            this.ProgressBar.Visible = false;
            this.ProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Blocks;
            // 
            // SplashScreenForm
            // 
            this.Controls.Add(this.ProgressBar);
            this.Controls.Add(this.DetailMessageLabel);
            this.Controls.Add(this.MessageLabel);
            this.Font = new System.Drawing.Font("Tahoma", 9F);

             Stream iconStream = System.Reflection.Assembly.GetExecutingAssembly()
                                              .GetManifestResourceStream("VeldaBex.Concert.AFS.ico");
            if (iconStream != null)
            {
                this.Icon =  new Icon(iconStream);
            }

            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ClientSizeChanged += new EventHandler(SplashScreenForm_ClientSizeChanged);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Keeps offsetX on both sides, so a form 400 pixels wide gives a 340-pixel bar.
        /// </summary>
        void SplashScreenForm_ClientSizeChanged(object sender, EventArgs e)
        {
            this.ProgressBar.Width = this.Width - offsetX*2;
        }
    }
}
