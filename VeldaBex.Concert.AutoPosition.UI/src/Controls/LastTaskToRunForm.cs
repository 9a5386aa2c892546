/*
 * Shows a fixed notice that the limit on concurrent tasks is reached, and starts a background
 * thread that counts down on the button and then closes the form. The thread marshals each button
 * update and the final Close onto the UI thread with Invoke. It stops quietly once the handle is
 * gone or the form is disposed, so an early close with the button simply ends it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

namespace VeldaBex.Concert.AutoPosition.UI.Controls
{
    /// <summary>
    /// Notice that the bidding task limit is reached. It closes itself after a ten-second countdown
    /// shown on the button.
    /// </summary>
    public class LastTaskToRunForm : Form
    {
        public LastTaskToRunForm()
        {
            InitializeComponent();
            // This is the same embedded icon that AutoBidKeywordSettingForm loads.
            this.Icon = new Icon((typeof(AutoPositionMainForm).Assembly.GetManifestResourceStream("VeldaBex.Concert.AutoPosition.UI.Resources.AFS.ico")));
        }

        protected override void OnLoad(EventArgs e)
        {
            // Load handlers run before the countdown starts.
            base.OnLoad(e);
            // The handle exists once the form loads, so the countdown can Invoke onto it right
            // away.
            RunAutoCloseThread();
        }


        private void RunAutoCloseThread()
        {
            Thread t = new Thread(() =>
                {
                    // Counts 10 down to 1. Each pass shows the number and then sleeps one second,
                    // so 10 appears at once and 1 appears after about nine seconds.
                    for (int second = 10; second > 0; second--)
                    {
                        // If the form was closed early with the button, the handle is gone and the
                        // thread ends. Invoke is synchronous, so the button shows the current
                        // count before the loop decrements it.
                        if (this.IsHandleCreated)
                        {
                            try
                            {
                                this.Invoke(new Action(() =>
                                {
                                    btnSubmit.Text = string.Format(SR.MessageBox_StartTask_LastTasCanBeRun_ButtonText, second.ToString());
                                }));
                            }
                            catch (ObjectDisposedException)
                            {
                                // Invoke throws these when the form closes between the
                                // IsHandleCreated check and the call, and the thread then just
                                // ends.
                                return;
                            }
                            catch (InvalidOperationException)
                            {
                                return;
                            }
                        }
                        else
                            return;
                        Thread.Sleep(1000);
                    }
                    // This runs about one second after the text shows 1, roughly ten seconds in
                    // all.
                    if (this.IsHandleCreated)
                    {
                        try
                        {
                            this.Invoke(new Action(() =>
                            {
                                // Close has to run on the UI thread, hence the Invoke. The
                                // exceptions caught below mean the form had already closed.
                                this.Close();
                            }));
                        }
                        catch (ObjectDisposedException)
                        {
                        }
                        catch (InvalidOperationException)
                        {
                        }
                    }
                });

            // A background thread does not keep the process alive if the app exits mid-countdown.
            t.IsBackground = true;
            t.Start();
        }

        private void btnSubmit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// 初始化窗体
        /// </summary>
        private void InitializeComponent()
        {
            this.btnSubmit = new DevExpress.XtraEditors.SimpleButton();
            this.label1 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnSubmit
            // 
            this.btnSubmit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSubmit.AutoWidthInLayoutControl = true;
            this.btnSubmit.Location = new System.Drawing.Point(175, 93);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new System.Drawing.Size(161, 27);
            this.btnSubmit.TabIndex = 1;
            this.btnSubmit.Text = "知道了（10秒后关闭）";
            this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Tahoma", 9F);
            this.label1.Location = new System.Drawing.Point(76, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(433, 71);
            this.label1.TabIndex = 3;
            this.label1.Text = "任务成功开始。\r\n已有3个任务同时运行，达到系统的最大限制。\r\n在此情况下，您将无法再启动新的任务，定时任务也将延后进行。";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::VeldaBex.Concert.AutoPosition.UI.Resource.Message_Info;
            this.pictureBox1.Location = new System.Drawing.Point(31, 14);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(37, 37);
            this.pictureBox1.TabIndex = 4;
            this.pictureBox1.TabStop = false;
            // 
            // LastTaskToRunForm
            // 
            this.AcceptButton = this.btnSubmit;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(520, 134);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnSubmit);
            this.Font = new System.Drawing.Font("Tahoma", 9F);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(536, 172);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(536, 172);
            this.Name = "LastTaskToRunForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "自动竞价任务";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.SimpleButton btnSubmit;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox pictureBox1;

        #endregion
    }
}
