namespace veldaBex.Search.RankHelper.UI.Controls.PopupControls
{
    partial class SynchonizeAccountForm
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
            DevExpress.XtraTreeList.StyleFormatConditions.StyleFormatCondition styleFormatCondition1 = new DevExpress.XtraTreeList.StyleFormatConditions.StyleFormatCondition();
            this.treeColumnIsFitFindText = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.rbtn_all = new System.Windows.Forms.RadioButton();
            this.rbtn_partial = new System.Windows.Forms.RadioButton();
            this.btnSync = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lbl_selectAccount = new System.Windows.Forms.Label();
            this.treeListAccounts = new DevExpress.XtraTreeList.TreeList();
            this.treeColumnName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.lblSelect = new System.Windows.Forms.Label();
            this.lblSelectInvalid = new System.Windows.Forms.LinkLabel();
            this.lblSelectValid = new System.Windows.Forms.LinkLabel();
            this.lblSelectOppo = new System.Windows.Forms.LinkLabel();
            this.lblSelectAll = new System.Windows.Forms.LinkLabel();
            this.comboBoxEditAccounts = new DevExpress.XtraEditors.ComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(this.treeListAccounts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditAccounts.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // treeColumnIsFitFindText
            // 
            this.treeColumnIsFitFindText.Caption = "FitFindText";
            this.treeColumnIsFitFindText.FieldName = "FitFindText";
            this.treeColumnIsFitFindText.Name = "treeColumnIsFitFindText";
            // 
            // rbtn_all
            // 
            this.rbtn_all.AutoSize = true;
            this.rbtn_all.Checked = true;
            this.rbtn_all.Font = new System.Drawing.Font("Tahoma", 9F);
            this.rbtn_all.Location = new System.Drawing.Point(25, 12);
            this.rbtn_all.Name = "rbtn_all";
            this.rbtn_all.Size = new System.Drawing.Size(85, 18);
            this.rbtn_all.TabIndex = 0;
            this.rbtn_all.TabStop = true;
            this.rbtn_all.Text = "整账户同步";
            this.rbtn_all.UseVisualStyleBackColor = true;
            this.rbtn_all.CheckedChanged += new System.EventHandler(this.rbtn_all_CheckedChanged);
            // 
            // rbtn_partial
            // 
            this.rbtn_partial.AutoSize = true;
            this.rbtn_partial.Font = new System.Drawing.Font("Tahoma", 9F);
            this.rbtn_partial.Location = new System.Drawing.Point(25, 35);
            this.rbtn_partial.Name = "rbtn_partial";
            this.rbtn_partial.Size = new System.Drawing.Size(121, 18);
            this.rbtn_partial.TabIndex = 1;
            this.rbtn_partial.Text = "部分推广计划同步";
            this.rbtn_partial.UseVisualStyleBackColor = true;
            this.rbtn_partial.CheckedChanged += new System.EventHandler(this.rbtn_partial_CheckedChanged);
            // 
            // btnSync
            // 
            this.btnSync.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnSync.Font = new System.Drawing.Font("Tahoma", 9F);
            this.btnSync.Location = new System.Drawing.Point(52, 483);
            this.btnSync.Name = "btnSync";
            this.btnSync.Size = new System.Drawing.Size(75, 25);
            this.btnSync.TabIndex = 3;
            this.btnSync.Text = "开始同步";
            this.btnSync.UseCompatibleTextRendering = true;
            this.btnSync.UseVisualStyleBackColor = true;
            this.btnSync.Click += new System.EventHandler(this.btnSync_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnCancel.Font = new System.Drawing.Font("Tahoma", 9F);
            this.btnCancel.Location = new System.Drawing.Point(221, 483);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseCompatibleTextRendering = true;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lbl_selectAccount
            // 
            this.lbl_selectAccount.AutoSize = true;
            this.lbl_selectAccount.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_selectAccount.Location = new System.Drawing.Point(22, 60);
            this.lbl_selectAccount.Name = "lbl_selectAccount";
            this.lbl_selectAccount.Size = new System.Drawing.Size(223, 14);
            this.lbl_selectAccount.TabIndex = 5;
            this.lbl_selectAccount.Text = "选择需要同步的账户，并勾选推广计划：";
            // 
            // treeListAccounts
            // 
            this.treeListAccounts.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.treeListAccounts.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeColumnName,
            this.treeColumnIsFitFindText});
            styleFormatCondition1.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            styleFormatCondition1.Appearance.Options.UseForeColor = true;
            styleFormatCondition1.ApplyToRow = true;
            styleFormatCondition1.Column = this.treeColumnIsFitFindText;
            styleFormatCondition1.Condition = DevExpress.XtraGrid.FormatConditionEnum.Equal;
            styleFormatCondition1.Value1 = true;
            this.treeListAccounts.FormatConditions.AddRange(new DevExpress.XtraTreeList.StyleFormatConditions.StyleFormatCondition[] {
            styleFormatCondition1});
            this.treeListAccounts.Location = new System.Drawing.Point(25, 131);
            this.treeListAccounts.Name = "treeListAccounts";
            this.treeListAccounts.OptionsBehavior.AllowIndeterminateCheckState = true;
            this.treeListAccounts.OptionsMenu.EnableColumnMenu = false;
            this.treeListAccounts.OptionsMenu.EnableFooterMenu = false;
            this.treeListAccounts.OptionsPrint.AutoWidth = false;
            this.treeListAccounts.OptionsPrint.PrintHorzLines = false;
            this.treeListAccounts.OptionsPrint.PrintImages = false;
            this.treeListAccounts.OptionsPrint.PrintPageHeader = false;
            this.treeListAccounts.OptionsPrint.PrintReportFooter = false;
            this.treeListAccounts.OptionsPrint.PrintTree = false;
            this.treeListAccounts.OptionsPrint.PrintVertLines = false;
            this.treeListAccounts.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.treeListAccounts.OptionsView.ShowCheckBoxes = true;
            this.treeListAccounts.OptionsView.ShowColumns = false;
            this.treeListAccounts.OptionsView.ShowFocusedFrame = false;
            this.treeListAccounts.OptionsView.ShowHorzLines = false;
            this.treeListAccounts.OptionsView.ShowIndentAsRowStyle = true;
            this.treeListAccounts.OptionsView.ShowIndicator = false;
            this.treeListAccounts.OptionsView.ShowVertLines = false;
            this.treeListAccounts.PreviewFieldName = "ParentID";
            this.treeListAccounts.Size = new System.Drawing.Size(305, 316);
            this.treeListAccounts.TabIndex = 18;
            this.treeListAccounts.UseDisabledStatePainter = false;
            this.treeListAccounts.AfterCheckNode += new DevExpress.XtraTreeList.NodeEventHandler(this.treeListAccounts_AfterCheckNode);
            // 
            // treeColumnName
            // 
            this.treeColumnName.Caption = "Name";
            this.treeColumnName.FieldName = "Name";
            this.treeColumnName.MinWidth = 33;
            this.treeColumnName.Name = "treeColumnName";
            this.treeColumnName.OptionsColumn.AllowEdit = false;
            this.treeColumnName.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.treeColumnName.OptionsColumn.ReadOnly = true;
            this.treeColumnName.Visible = true;
            this.treeColumnName.VisibleIndex = 0;
            // 
            // btnRefresh
            // 
            this.btnRefresh.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnRefresh.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRefresh.Location = new System.Drawing.Point(255, 54);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(75, 25);
            this.btnRefresh.TabIndex = 20;
            this.btnRefresh.Text = "刷新计划";
            this.btnRefresh.UseCompatibleTextRendering = true;
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(25, 453);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(305, 23);
            this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progressBar.TabIndex = 21;
            // 
            // lblSelect
            // 
            this.lblSelect.AutoSize = true;
            this.lblSelect.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSelect.Location = new System.Drawing.Point(148, 115);
            this.lblSelect.Name = "lblSelect";
            this.lblSelect.Size = new System.Drawing.Size(43, 13);
            this.lblSelect.TabIndex = 22;
            this.lblSelect.Text = "选择：";
            // 
            // lblSelectInvalid
            // 
            this.lblSelectInvalid.AutoSize = true;
            this.lblSelectInvalid.Location = new System.Drawing.Point(191, 115);
            this.lblSelectInvalid.Name = "lblSelectInvalid";
            this.lblSelectInvalid.Size = new System.Drawing.Size(31, 13);
            this.lblSelectInvalid.TabIndex = 26;
            this.lblSelectInvalid.TabStop = true;
            this.lblSelectInvalid.Text = "暂停";
            this.lblSelectInvalid.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblSelectInvalid_LinkClicked);
            // 
            // lblSelectValid
            // 
            this.lblSelectValid.AutoSize = true;
            this.lblSelectValid.Location = new System.Drawing.Point(228, 115);
            this.lblSelectValid.Name = "lblSelectValid";
            this.lblSelectValid.Size = new System.Drawing.Size(31, 13);
            this.lblSelectValid.TabIndex = 27;
            this.lblSelectValid.TabStop = true;
            this.lblSelectValid.Text = "有效";
            this.lblSelectValid.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblSelectValid_LinkClicked);
            // 
            // lblSelectOppo
            // 
            this.lblSelectOppo.AutoSize = true;
            this.lblSelectOppo.Location = new System.Drawing.Point(299, 115);
            this.lblSelectOppo.Name = "lblSelectOppo";
            this.lblSelectOppo.Size = new System.Drawing.Size(31, 13);
            this.lblSelectOppo.TabIndex = 28;
            this.lblSelectOppo.TabStop = true;
            this.lblSelectOppo.Text = "反选";
            this.lblSelectOppo.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblSelectOppo_LinkClicked);
            // 
            // lblSelectAll
            // 
            this.lblSelectAll.AutoSize = true;
            this.lblSelectAll.Location = new System.Drawing.Point(265, 115);
            this.lblSelectAll.Name = "lblSelectAll";
            this.lblSelectAll.Size = new System.Drawing.Size(31, 13);
            this.lblSelectAll.TabIndex = 29;
            this.lblSelectAll.TabStop = true;
            this.lblSelectAll.Text = "全选";
            this.lblSelectAll.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblSelectAll_LinkClicked);
            // 
            // comboBoxEditAccounts
            // 
            this.comboBoxEditAccounts.Location = new System.Drawing.Point(25, 87);
            this.comboBoxEditAccounts.Name = "comboBoxEditAccounts";
            this.comboBoxEditAccounts.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditAccounts.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditAccounts.Size = new System.Drawing.Size(305, 21);
            this.comboBoxEditAccounts.TabIndex = 30;
            this.comboBoxEditAccounts.SelectedIndexChanged += new System.EventHandler(this.cmbAccounts_SelectedIndexChanged);
            // 
            // SynchonizeAccountForm
            // 
            this.AcceptButton = this.btnSync;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(355, 520);
            this.Controls.Add(this.comboBoxEditAccounts);
            this.Controls.Add(this.lblSelectAll);
            this.Controls.Add(this.lblSelectOppo);
            this.Controls.Add(this.lblSelectValid);
            this.Controls.Add(this.lblSelectInvalid);
            this.Controls.Add(this.lblSelect);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.treeListAccounts);
            this.Controls.Add(this.lbl_selectAccount);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSync);
            this.Controls.Add(this.rbtn_partial);
            this.Controls.Add(this.rbtn_all);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "SynchonizeAccountForm";
            this.Text = "同步账户";
            ((System.ComponentModel.ISupportInitialize)(this.treeListAccounts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditAccounts.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.RadioButton rbtn_all;
        private System.Windows.Forms.RadioButton rbtn_partial;
        private System.Windows.Forms.Button btnSync;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lbl_selectAccount;
        private DevExpress.XtraTreeList.TreeList treeListAccounts;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeColumnName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeColumnIsFitFindText;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.Label lblSelect;
        private System.Windows.Forms.LinkLabel lblSelectInvalid;
        private System.Windows.Forms.LinkLabel lblSelectValid;
        private System.Windows.Forms.LinkLabel lblSelectOppo;
        private System.Windows.Forms.LinkLabel lblSelectAll;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditAccounts;
    }
}
