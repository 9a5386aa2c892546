namespace VeldaBex.Search.AdManagement
{
    partial class UploadDialog
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UploadDialog));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.panelValidation = new System.Windows.Forms.Panel();
            this.btnPublish = new VeldaBex.Search.Presentation.Controls.SageButton();
            this.tcAds = new VeldaBex.Search.Presentation.Controls.SageTabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.dgvChanges = new VeldaBex.Search.Presentation.Controls.SageGridView();
            this.dataGridViewImageColumn2 = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.dgvValidationError = new VeldaBex.Search.Presentation.Controls.SageGridView();
            this.dataGridViewImageColumn3 = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewTextBoxColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.validateProgress = new VeldaBex.Search.Presentation.Controls.SageProgressBar();
            this.btnCancel = new VeldaBex.Search.Presentation.Controls.SageButton();
            this.panelTitle = new System.Windows.Forms.Panel();
            this.lblCurrentInfo = new System.Windows.Forms.Label();
            this.panelPublish = new System.Windows.Forms.Panel();
            this.btnExportError = new VeldaBex.Search.Presentation.Controls.SageButton();
            this.dgvPublish = new VeldaBex.Search.Presentation.Controls.SageGridView();
            this.dataGridViewImageColumn1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblPublishTextAd = new System.Windows.Forms.Label();
            this.lblPublishKeyword = new System.Windows.Forms.Label();
            this.lblPublishAdGroup = new System.Windows.Forms.Label();
            this.lblPublishCampaign = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnClose = new VeldaBex.Search.Presentation.Controls.SageButton();
            this.btnOpenOtherAccount = new VeldaBex.Search.Presentation.Controls.SageButton();
            this.publishProgress = new VeldaBex.Search.Presentation.Controls.SageProgressBar();
            this.lblPublishAccount = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colErrorMsg = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panelValidation.SuspendLayout();
            this.tcAds.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvChanges)).BeginInit();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvValidationError)).BeginInit();
            this.panelTitle.SuspendLayout();
            this.panelPublish.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPublish)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridViewTextBoxColumn1
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.NullValue = null;
            this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewTextBoxColumn1.Frozen = true;
            resources.ApplyResources(this.dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // panelValidation
            // 
            this.panelValidation.Controls.Add(this.btnPublish);
            this.panelValidation.Controls.Add(this.tcAds);
            this.panelValidation.Controls.Add(this.validateProgress);
            this.panelValidation.Controls.Add(this.btnCancel);
            resources.ApplyResources(this.panelValidation, "panelValidation");
            this.panelValidation.Name = "panelValidation";
            // 
            // btnPublish
            // 
            resources.ApplyResources(this.btnPublish, "btnPublish");
            this.btnPublish.DescriptionFont = new System.Drawing.Font("Tahoma", 9F);
            this.btnPublish.Name = "btnPublish";
            this.btnPublish.TextFont = new System.Drawing.Font("Tahoma", 9F);
            this.btnPublish.UseVisualStyleBackColor = true;
            this.btnPublish.Click += new System.EventHandler(this.btnPublish_Click);
            // 
            // tcAds
            // 
            this.tcAds.Controls.Add(this.tabPage1);
            this.tcAds.Controls.Add(this.tabPage2);
            resources.ApplyResources(this.tcAds, "tcAds");
            this.tcAds.Name = "tcAds";
            this.tcAds.SelectedIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.White;
            this.tabPage1.Controls.Add(this.dgvChanges);
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Name = "tabPage1";
            // 
            // dgvChanges
            // 
            this.dgvChanges.AllowUserToAddRows = false;
            this.dgvChanges.AllowUserToDeleteRows = false;
            this.dgvChanges.AllowUserToOrderColumns = true;
            this.dgvChanges.AllowUserToResizeRows = false;
            this.dgvChanges.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvChanges.ColumnHeadersVisible = false;
            this.dgvChanges.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewImageColumn2,
            this.dataGridViewTextBoxColumn8});
            resources.ApplyResources(this.dgvChanges, "dgvChanges");
            this.dgvChanges.EnableHeadersVisualStyles = false;
            this.dgvChanges.MultiSelect = false;
            this.dgvChanges.Name = "dgvChanges";
            this.dgvChanges.ReadOnly = true;
            // 
            // dataGridViewImageColumn2
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.NullValue = null;
            this.dataGridViewImageColumn2.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewImageColumn2.Frozen = true;
            resources.ApplyResources(this.dataGridViewImageColumn2, "dataGridViewImageColumn2");
            this.dataGridViewImageColumn2.Name = "dataGridViewImageColumn2";
            this.dataGridViewImageColumn2.ReadOnly = true;
            this.dataGridViewImageColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewImageColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // dataGridViewTextBoxColumn8
            // 
            this.dataGridViewTextBoxColumn8.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn8.DefaultCellStyle = dataGridViewCellStyle3;
            resources.ApplyResources(this.dataGridViewTextBoxColumn8, "dataGridViewTextBoxColumn8");
            this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
            this.dataGridViewTextBoxColumn8.ReadOnly = true;
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.White;
            this.tabPage2.Controls.Add(this.dgvValidationError);
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.Name = "tabPage2";
            // 
            // dgvValidationError
            // 
            this.dgvValidationError.AllowUserToAddRows = false;
            this.dgvValidationError.AllowUserToDeleteRows = false;
            this.dgvValidationError.AllowUserToOrderColumns = true;
            this.dgvValidationError.AllowUserToResizeRows = false;
            this.dgvValidationError.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvValidationError.ColumnHeadersVisible = false;
            this.dgvValidationError.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewImageColumn3,
            this.dataGridViewTextBoxColumn9});
            resources.ApplyResources(this.dgvValidationError, "dgvValidationError");
            this.dgvValidationError.EnableHeadersVisualStyles = false;
            this.dgvValidationError.MultiSelect = false;
            this.dgvValidationError.Name = "dgvValidationError";
            this.dgvValidationError.ReadOnly = true;
            // 
            // dataGridViewImageColumn3
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.NullValue = null;
            this.dataGridViewImageColumn3.DefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridViewImageColumn3.Frozen = true;
            resources.ApplyResources(this.dataGridViewImageColumn3, "dataGridViewImageColumn3");
            this.dataGridViewImageColumn3.Name = "dataGridViewImageColumn3";
            this.dataGridViewImageColumn3.ReadOnly = true;
            this.dataGridViewImageColumn3.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewImageColumn3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // dataGridViewTextBoxColumn9
            // 
            this.dataGridViewTextBoxColumn9.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn9.DefaultCellStyle = dataGridViewCellStyle5;
            resources.ApplyResources(this.dataGridViewTextBoxColumn9, "dataGridViewTextBoxColumn9");
            this.dataGridViewTextBoxColumn9.Name = "dataGridViewTextBoxColumn9";
            this.dataGridViewTextBoxColumn9.ReadOnly = true;
            // 
            // validateProgress
            // 
            resources.ApplyResources(this.validateProgress, "validateProgress");
            this.validateProgress.BackColor = System.Drawing.Color.Transparent;
            this.validateProgress.BarColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(211)))), ((int)(((byte)(40)))));
            this.validateProgress.Name = "validateProgress";
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DescriptionFont = new System.Drawing.Font("Tahoma", 9F);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.TextFont = new System.Drawing.Font("Tahoma", 9F);
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // panelTitle
            // 
            this.panelTitle.Controls.Add(this.lblCurrentInfo);
            resources.ApplyResources(this.panelTitle, "panelTitle");
            this.panelTitle.Name = "panelTitle";
            // 
            // lblCurrentInfo
            // 
            resources.ApplyResources(this.lblCurrentInfo, "lblCurrentInfo");
            this.lblCurrentInfo.Name = "lblCurrentInfo";
            // 
            // panelPublish
            // 
            this.panelPublish.Controls.Add(this.btnExportError);
            this.panelPublish.Controls.Add(this.dgvPublish);
            this.panelPublish.Controls.Add(this.lblPublishTextAd);
            this.panelPublish.Controls.Add(this.lblPublishKeyword);
            this.panelPublish.Controls.Add(this.lblPublishAdGroup);
            this.panelPublish.Controls.Add(this.lblPublishCampaign);
            this.panelPublish.Controls.Add(this.label4);
            this.panelPublish.Controls.Add(this.label3);
            this.panelPublish.Controls.Add(this.label2);
            this.panelPublish.Controls.Add(this.label1);
            this.panelPublish.Controls.Add(this.btnClose);
            this.panelPublish.Controls.Add(this.btnOpenOtherAccount);
            this.panelPublish.Controls.Add(this.publishProgress);
            this.panelPublish.Controls.Add(this.lblPublishAccount);
            this.panelPublish.Controls.Add(this.label6);
            this.panelPublish.Controls.Add(this.groupBox1);
            resources.ApplyResources(this.panelPublish, "panelPublish");
            this.panelPublish.Name = "panelPublish";
            // 
            // btnExportError
            // 
            resources.ApplyResources(this.btnExportError, "btnExportError");
            this.btnExportError.DescriptionFont = new System.Drawing.Font("Tahoma", 9F);
            this.btnExportError.Name = "btnExportError";
            this.btnExportError.TextFont = new System.Drawing.Font("Tahoma", 9F);
            this.btnExportError.UseVisualStyleBackColor = true;
            this.btnExportError.Click += new System.EventHandler(this.btnExportError_Click);
            // 
            // dgvPublish
            // 
            this.dgvPublish.AllowUserToAddRows = false;
            this.dgvPublish.AllowUserToDeleteRows = false;
            this.dgvPublish.AllowUserToOrderColumns = true;
            this.dgvPublish.AllowUserToResizeRows = false;
            this.dgvPublish.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvPublish.ColumnHeadersVisible = false;
            this.dgvPublish.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewImageColumn1,
            this.dataGridViewTextBoxColumn7});
            this.dgvPublish.EnableHeadersVisualStyles = false;
            resources.ApplyResources(this.dgvPublish, "dgvPublish");
            this.dgvPublish.MultiSelect = false;
            this.dgvPublish.Name = "dgvPublish";
            this.dgvPublish.ReadOnly = true;
            this.dgvPublish.VirtualMode = true;
            this.dgvPublish.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dgvPublish_CellValueNeeded);
            // 
            // dataGridViewImageColumn1
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.NullValue = null;
            this.dataGridViewImageColumn1.DefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridViewImageColumn1.Frozen = true;
            resources.ApplyResources(this.dataGridViewImageColumn1, "dataGridViewImageColumn1");
            this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
            this.dataGridViewImageColumn1.ReadOnly = true;
            this.dataGridViewImageColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewImageColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // dataGridViewTextBoxColumn7
            // 
            this.dataGridViewTextBoxColumn7.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn7.DefaultCellStyle = dataGridViewCellStyle7;
            resources.ApplyResources(this.dataGridViewTextBoxColumn7, "dataGridViewTextBoxColumn7");
            this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
            this.dataGridViewTextBoxColumn7.ReadOnly = true;
            // 
            // lblPublishTextAd
            // 
            resources.ApplyResources(this.lblPublishTextAd, "lblPublishTextAd");
            this.lblPublishTextAd.Name = "lblPublishTextAd";
            // 
            // lblPublishKeyword
            // 
            resources.ApplyResources(this.lblPublishKeyword, "lblPublishKeyword");
            this.lblPublishKeyword.Name = "lblPublishKeyword";
            // 
            // lblPublishAdGroup
            // 
            resources.ApplyResources(this.lblPublishAdGroup, "lblPublishAdGroup");
            this.lblPublishAdGroup.Name = "lblPublishAdGroup";
            // 
            // lblPublishCampaign
            // 
            resources.ApplyResources(this.lblPublishCampaign, "lblPublishCampaign");
            this.lblPublishCampaign.Name = "lblPublishCampaign";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // btnClose
            // 
            this.btnClose.DescriptionFont = new System.Drawing.Font("Tahoma", 9F);
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.Name = "btnClose";
            this.btnClose.TextFont = new System.Drawing.Font("Tahoma", 9F);
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnOpenOtherAccount
            // 
            this.btnOpenOtherAccount.DescriptionFont = new System.Drawing.Font("Tahoma", 9F);
            resources.ApplyResources(this.btnOpenOtherAccount, "btnOpenOtherAccount");
            this.btnOpenOtherAccount.Name = "btnOpenOtherAccount";
            this.btnOpenOtherAccount.TextFont = new System.Drawing.Font("Tahoma", 9F);
            this.btnOpenOtherAccount.UseVisualStyleBackColor = true;
            this.btnOpenOtherAccount.Click += new System.EventHandler(this.btnOpenOtherAccount_Click);
            // 
            // publishProgress
            // 
            resources.ApplyResources(this.publishProgress, "publishProgress");
            this.publishProgress.BackColor = System.Drawing.Color.Transparent;
            this.publishProgress.BarColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(211)))), ((int)(((byte)(40)))));
            this.publishProgress.Name = "publishProgress";
            // 
            // lblPublishAccount
            // 
            resources.ApplyResources(this.lblPublishAccount, "lblPublishAccount");
            this.lblPublishAccount.Name = "lblPublishAccount";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn2.FillWeight = 97.1831F;
            resources.ApplyResources(this.dataGridViewTextBoxColumn2, "dataGridViewTextBoxColumn2");
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn3.FillWeight = 105.6338F;
            resources.ApplyResources(this.dataGridViewTextBoxColumn3, "dataGridViewTextBoxColumn3");
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn4.DefaultCellStyle = dataGridViewCellStyle8;
            this.dataGridViewTextBoxColumn4.Frozen = true;
            resources.ApplyResources(this.dataGridViewTextBoxColumn4, "dataGridViewTextBoxColumn4");
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn5.DefaultCellStyle = dataGridViewCellStyle9;
            resources.ApplyResources(this.dataGridViewTextBoxColumn5, "dataGridViewTextBoxColumn5");
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.ReadOnly = true;
            // 
            // colErrorMsg
            // 
            this.colErrorMsg.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.colErrorMsg, "colErrorMsg");
            this.colErrorMsg.Name = "colErrorMsg";
            this.colErrorMsg.ReadOnly = true;
            // 
            // UploadDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelPublish);
            this.Controls.Add(this.panelValidation);
            this.Controls.Add(this.panelTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UploadDialog";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.UploadDialog_FormClosing);
            this.panelValidation.ResumeLayout(false);
            this.tcAds.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvChanges)).EndInit();
            this.tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvValidationError)).EndInit();
            this.panelTitle.ResumeLayout(false);
            this.panelPublish.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPublish)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colErrorMsg;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.Panel panelValidation;
        private VeldaBex.Search.Presentation.Controls.SageButton btnPublish;
        private VeldaBex.Search.Presentation.Controls.SageTabControl tcAds;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private VeldaBex.Search.Presentation.Controls.SageProgressBar validateProgress;
        private VeldaBex.Search.Presentation.Controls.SageButton btnCancel;
        private System.Windows.Forms.Panel panelTitle;
        private System.Windows.Forms.Label lblCurrentInfo;
        private System.Windows.Forms.Panel panelPublish;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblPublishTextAd;
        private System.Windows.Forms.Label lblPublishKeyword;
        private System.Windows.Forms.Label lblPublishAdGroup;
        private VeldaBex.Search.Presentation.Controls.SageProgressBar publishProgress;
        private VeldaBex.Search.Presentation.Controls.SageButton btnClose;
        private VeldaBex.Search.Presentation.Controls.SageButton btnOpenOtherAccount;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblPublishCampaign;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblPublishAccount;
        private System.Windows.Forms.Label label6;
        private VeldaBex.Search.Presentation.Controls.SageGridView dgvPublish;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private VeldaBex.Search.Presentation.Controls.SageGridView dgvChanges;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private VeldaBex.Search.Presentation.Controls.SageGridView dgvValidationError;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        private VeldaBex.Search.Presentation.Controls.SageButton btnExportError;
    }
}
