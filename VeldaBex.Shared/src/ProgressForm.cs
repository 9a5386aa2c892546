/*
 * Shows a progress dialog with a bar, a status label and an optional cancel button linked to the
 * TaskRunner singleton. Worker threads call SetMaxProgress, RefreshProgress and ReportWrite, which
 * marshal their control updates onto the UI thread through Invoke. Updates are thinned: only
 * progress values that are a multiple of step, or within 5 of maxValue, reach the controls. A
 * thread can hand in AutoEvent before showing the form and wait on it until the form becomes
 * visible.
 */
namespace VeldaBex.Shared
{
    #region using

    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Text;
    using System.Windows.Forms;
    using System.Threading;
    using VeldaBex.Concert.StringManagement.Common;
    using VeldaBex.Shared.MessageManage;
    using VeldaBex.Search.Presentation.Controls;
    using DevExpress.XtraEditors;

    #endregion

    public class ProgressForm : SageForm, IMessageReport
    {
        #region private fields

        /// <summary>
        /// Write-only through AutoEvent; signalled from ProgressForm_VisibleChanged when the form
        /// turns visible.
        /// </summary>
        private AutoResetEvent autoEvent;
        private int maxValue;
        /// <summary>
        /// Interval between forwarded updates, kept at about 49 per full range; for maxValue 100 it
        /// is 100/49+1 = 3.
        /// </summary>
        private int step = 1;

        #endregion

        #region public properties

        public AutoResetEvent AutoEvent
        {
            set { this.autoEvent = value; }
        }

        #endregion

        #region constructor

        internal ProgressForm()
        {
            InitializeComponent();
            ApplyStringForm();
            // Without cancel support, the button is hidden and the form narrows by its width plus
            // an 8-pixel margin.
            if (!TaskRunner.TaskRunnerInstance.AllowCancel)
            {
                this.btnCancel.Visible = false;
                this.Width = this.Width - this.btnCancel.Width - 8;
            }
            // InitializeComponent sets Maximum to 0 after applying resources, so step starts at
            // 0/49+1 = 1.
            maxValue = progressBar.Maximum;
            step = (maxValue / 49) + 1;
        }

        private void ApplyStringForm()
        {
            this.Text = Concert.StringManagement.Common.SR.GetString("ProgressForm_Waiting");
            this.lblProcessMessage.Text = Concert.StringManagement.Common.SR.GetString("ProgressForm_Waiting");
            this.btnCancel.Text = Concert.StringManagement.Common.SR.GetString("CancelButtonText");
        }

        #endregion

        #region progressbar

        /// <summary>
        /// 设置最大进度占比
        /// </summary>
        /// <param name="maxProgress"></param>
        public void SetMaxProgress(Int32 maxProgress)
        {

            // Only a changed maximum recomputes step and updates the bar, with the bar's Maximum
            // set on the UI thread.
            if (maxValue != maxProgress)
            {
                maxValue = maxProgress;
                step = (maxValue / 49) + 1;
                this.Invoke(new Action(() =>
                {
                    this.progressBar.Maximum = maxValue;
                }));

            }
        }

        /// <summary>
        /// 实现透明背景滚动进度条效果
        /// </summary>
        /// <param name="value"></param>
        public void SetAnimate(Boolean value)
        {
            Action SetAnimateMethod = new Action(() =>
            {
                this.progressBar.Animate = value;
            });
            // Runs the setter directly when already on the UI thread, avoiding a blocking Invoke.
            if (this.progressBar.InvokeRequired)
            {
                this.progressBar.Invoke(SetAnimateMethod);
            }
            else
            {
                SetAnimateMethod();
            }
        }

        public Int32 Progress
        {
            get
            {
                return this.progressBar.Value;
            }
        }

        #endregion

        #region IMessageReport 成员

        public void ReportWrite(object reporter, object subreport, MessageType messageType, string message, int progress, Exception ex)
        {
            // The label changes only for messages with no exception whose type is not Progress;
            // here progress is used only for thinning.
            if (ex == null && messageType != MessageType.Progress)
            {
                // With maxValue 1000, step is 21, so 0, 21, 42 and every value from 996 up pass.
                if (progress % step == 0 || progress > maxValue - 5)
                {
                    // No update before the window handle exists or after disposal; any exception
                    // from Invoke is discarded.
                    if (this.IsHandleCreated && !this.IsDisposed)
                    {
                        try
                        {
                            this.Invoke(new Action(() =>
                            {
                                this.lblProcessMessage.Text = message;
                            }));
                        }
                        catch { }
                    }
                }
            }
        }

        public void Clear()
        {
            this.Invoke(new Action(() =>
            {
                this.lblProcessMessage.Text = String.Empty;
            }));
        }
        #endregion

        #region IProgressReport 成员

        public void RefreshProgress(object reporter, int progress)
        {
            // Uses the same filter as ReportWrite, so the bar moves in steps and still reaches the
            // top near maxValue.
            if (progress % step == 0 || progress > maxValue - 5)
            {
                this.Invoke(new Action(() =>
                {
                    this.progressBar.Value = progress;
                }));
            }
        }

        #endregion

        private void ProgressForm_VisibleChanged(object sender, EventArgs e)
        {
            // VisibleChanged also fires when the form hides; only the shown case releases the
            // waiting thread.
            if (this.Visible)
            {
                if (this.autoEvent != null)
                {
                    this.autoEvent.Set();
                }
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Disabling first stops repeated clicks from issuing more cancel requests while the
            // task winds down.
            this.btnCancel.Enabled = false;
            TaskRunner.TaskRunnerInstance.ReportMessage(null, Concert.StringManagement.Common.SR.GetString("ProgressForm_Canceling"));
            TaskRunner.TaskRunnerInstance.CancelTask();
        }

        #region designer

        private IContainer components = null;
        private CustomProgressBar progressBar;
        private TipLable lblProcessMessage;
        private SimpleButton btnCancel;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ProgressForm));
            this.progressBar = new CustomProgressBar();
            this.lblProcessMessage = new TipLable();
            this.btnCancel = new SimpleButton();
            this.SuspendLayout();
            // 
            // progressBar
            // 
            this.progressBar.Animate = false;
            this.progressBar.BackColor = Color.Transparent;
            this.progressBar.BarColor = Color.FromArgb(0, 211, 40);
            resources.ApplyResources(this.progressBar, "progressBar");
            this.progressBar.Maximum = 0;
            this.progressBar.Name = "progressBar";
            // 
            // lblProcessMessage
            // 
            this.lblProcessMessage.AutoEllipsis = true;
            resources.ApplyResources(this.lblProcessMessage, "lblProcessMessage");
            this.lblProcessMessage.Name = "lblProcessMessage";
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // ProgressForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lblProcessMessage);
            this.Controls.Add(this.progressBar);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProgressForm";
            this.ShowInTaskbar = false;
            this.VisibleChanged += new EventHandler(this.ProgressForm_VisibleChanged);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
