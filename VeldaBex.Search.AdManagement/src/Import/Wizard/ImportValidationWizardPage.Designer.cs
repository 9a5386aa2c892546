namespace VeldaBex.Search.AdManagement.Import.Wizard
{
    partial class ImportValidationWizardPage
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportValidationWizardPage));
            this.panelBottom = new System.Windows.Forms.Panel();
            this.statusStrip = new System.Windows.Forms.TableLayoutPanel();
            this.progressBar = new VeldaBex.Search.Presentation.Controls.CustomProgressBar();
            this.labelMessage = new System.Windows.Forms.Label();
            this.labelProcess = new System.Windows.Forms.Label();
            this.panelPrescan = new System.Windows.Forms.Panel();
            this.previewRead = new VeldaBex.Search.AdManagement.PreviewRead();
            this.backgroundWorkerValidate = new System.ComponentModel.BackgroundWorker();
            this.panelBottom.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.panelPrescan.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelBottom
            // 
            resources.ApplyResources(this.panelBottom, "panelBottom");
            this.panelBottom.Controls.Add(this.statusStrip);
            this.panelBottom.Name = "panelBottom";
            // 
            // statusStrip
            // 
            resources.ApplyResources(this.statusStrip, "statusStrip");
            this.statusStrip.Controls.Add(this.progressBar, 1, 0);
            this.statusStrip.Controls.Add(this.labelMessage, 0, 0);
            this.statusStrip.Controls.Add(this.labelProcess, 2, 0);
            this.statusStrip.Name = "statusStrip";
            // 
            // progressBar
            // 
            resources.ApplyResources(this.progressBar, "progressBar");
            this.progressBar.BackColor = System.Drawing.Color.Transparent;
            this.progressBar.BarColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(211)))), ((int)(((byte)(40)))));
            this.progressBar.Name = "progressBar";
            // 
            // labelMessage
            // 
            resources.ApplyResources(this.labelMessage, "labelMessage");
            this.labelMessage.AutoEllipsis = true;
            this.labelMessage.Name = "labelMessage";
            // 
            // labelProcess
            // 
            resources.ApplyResources(this.labelProcess, "labelProcess");
            this.labelProcess.AutoEllipsis = true;
            this.labelProcess.Name = "labelProcess";
            // 
            // panelPrescan
            // 
            this.panelPrescan.Controls.Add(this.previewRead);
            resources.ApplyResources(this.panelPrescan, "panelPrescan");
            this.panelPrescan.Name = "panelPrescan";
            // 
            // previewRead
            // 
            resources.ApplyResources(this.previewRead, "previewRead");
            this.previewRead.DeletedObject = null;
            this.previewRead.ImportManager = null;
            this.previewRead.Name = "previewRead";
            this.previewRead.PreviewObject = null;
            // 
            // backgroundWorkerValidate
            // 
            this.backgroundWorkerValidate.WorkerSupportsCancellation = true;
            this.backgroundWorkerValidate.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerValidate_DoWork);
            this.backgroundWorkerValidate.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerValidate_RunWorkerCompleted);
            // 
            // ImportValidationWizardPage
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelPrescan);
            this.Controls.Add(this.panelBottom);
            this.MinimumSize = new System.Drawing.Size(400, 400);
            this.Name = "ImportValidationWizardPage";
            this.panelBottom.ResumeLayout(false);
            this.panelBottom.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.panelPrescan.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Panel panelBottom;
        private System.Windows.Forms.Panel panelPrescan;
        private PreviewRead previewRead;
        private System.ComponentModel.BackgroundWorker backgroundWorkerValidate;
        private System.Windows.Forms.TableLayoutPanel statusStrip;
        private VeldaBex.Search.Presentation.Controls.CustomProgressBar progressBar;
        private System.Windows.Forms.Label labelMessage;
        private System.Windows.Forms.Label labelProcess;
    }
}
