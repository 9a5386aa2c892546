namespace VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.Editors
{
    partial class FenvitorCampaignEditor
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.genericInputCampaignName = new VeldaBex.Concert.SEMObjectEditing.Controls.GenericSEMObjectInputTypeEditor();
            this.lblCampaignName = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lblEndDate = new System.Windows.Forms.Label();
            this.lblStartDate = new System.Windows.Forms.Label();
            this.dtpEndDate = new DevExpress.XtraEditors.DateEdit();
            this.dtpStartDate = new DevExpress.XtraEditors.DateEdit();
            this.scheduleEditor = new VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.Controls.ScheduleEdit();
            this.nagativeKeywordEditor = new VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.Controls.NegativeKeywordEdit();
            this.regionTargetEditor = new VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.Controls.RegionTargetEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.lblStatusText = new System.Windows.Forms.Label();
            this.excludeIpEditor = new VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.Controls.ExclusiveIpEdit();
            this.lblPublishArea = new System.Windows.Forms.Label();
            this.lblExcludedIP = new System.Windows.Forms.Label();
            this.lblNagativeKeyword = new System.Windows.Forms.Label();
            this.lblPublishPeriod = new System.Windows.Forms.Label();
            this.lblDailyBudget = new System.Windows.Forms.Label();
            this.numBudget = new VeldaBex.Concert.SEMObjectEditing.Controls.GenericSEMObjectInputTypeEditor();
            this.cboShowProb = new VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.Controls.SEMObjectComboBox();
            this.cboPause = new VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.Controls.SEMObjectComboBox();
            this.lblCreativeDisplayStyle = new System.Windows.Forms.Label();
            this.lblEnableDisable = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtpEndDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpEndDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpStartDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpStartDate.Properties)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // genericInputCampaignName
            // 
            this.genericInputCampaignName.AllowNullValue = false;
            this.genericInputCampaignName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.genericInputCampaignName.DefaultMultiDisplayText = null;
            this.genericInputCampaignName.DefaultSingleDisplayText = null;
            this.genericInputCampaignName.ForeColor = System.Drawing.Color.Black;
            this.genericInputCampaignName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.genericInputCampaignName.Location = new System.Drawing.Point(70, 26);
            this.genericInputCampaignName.MaxByteLength = 0;
            this.genericInputCampaignName.Name = "genericInputCampaignName";
            this.genericInputCampaignName.Size = new System.Drawing.Size(272, 22);
            this.genericInputCampaignName.TabIndex = 0;
            // 
            // lblCampaignName
            // 
            this.lblCampaignName.AutoSize = true;
            this.lblCampaignName.Location = new System.Drawing.Point(3, 29);
            this.lblCampaignName.Name = "lblCampaignName";
            this.lblCampaignName.Size = new System.Drawing.Size(43, 14);
            this.lblCampaignName.TabIndex = 1;
            this.lblCampaignName.Text = "名称：";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.scheduleEditor);
            this.panel1.Controls.Add(this.nagativeKeywordEditor);
            this.panel1.Controls.Add(this.regionTargetEditor);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.lblStatusText);
            this.panel1.Controls.Add(this.excludeIpEditor);
            this.panel1.Controls.Add(this.lblPublishArea);
            this.panel1.Controls.Add(this.lblExcludedIP);
            this.panel1.Controls.Add(this.lblNagativeKeyword);
            this.panel1.Controls.Add(this.lblPublishPeriod);
            this.panel1.Controls.Add(this.lblDailyBudget);
            this.panel1.Controls.Add(this.lblCampaignName);
            this.panel1.Controls.Add(this.numBudget);
            this.panel1.Controls.Add(this.genericInputCampaignName);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.MinimumSize = new System.Drawing.Size(350, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(406, 160);
            this.panel1.TabIndex = 2;
            // 
            // panel3
            // 
            this.panel3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panel3.Controls.Add(this.lblEndDate);
            this.panel3.Controls.Add(this.lblStartDate);
            this.panel3.Controls.Add(this.dtpEndDate);
            this.panel3.Controls.Add(this.dtpStartDate);
            this.panel3.Location = new System.Drawing.Point(202, 65);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(198, 63);
            this.panel3.TabIndex = 6;
            // 
            // lblEndDate
            // 
            this.lblEndDate.AutoSize = true;
            this.lblEndDate.Location = new System.Drawing.Point(3, 41);
            this.lblEndDate.Name = "lblEndDate";
            this.lblEndDate.Size = new System.Drawing.Size(67, 14);
            this.lblEndDate.TabIndex = 3;
            this.lblEndDate.Text = "结束日期：";
            // 
            // lblStartDate
            // 
            this.lblStartDate.AutoSize = true;
            this.lblStartDate.Location = new System.Drawing.Point(3, 11);
            this.lblStartDate.Name = "lblStartDate";
            this.lblStartDate.Size = new System.Drawing.Size(67, 14);
            this.lblStartDate.TabIndex = 2;
            this.lblStartDate.Text = "开始日期：";
            // 
            // dtpEndDate
            // 
            this.dtpEndDate.EditValue = null;
            this.dtpEndDate.Location = new System.Drawing.Point(76, 39);
            this.dtpEndDate.Name = "dtpEndDate";
            this.dtpEndDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtpEndDate.Properties.DisplayFormat.FormatString = "D";
            this.dtpEndDate.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dtpEndDate.Properties.EditFormat.FormatString = "D";
            this.dtpEndDate.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dtpEndDate.Properties.Mask.EditMask = "D";
            this.dtpEndDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtpEndDate.Properties.VistaTimeProperties.Mask.EditMask = "D";
            this.dtpEndDate.Size = new System.Drawing.Size(119, 21);
            this.dtpEndDate.TabIndex = 1;
            // 
            // dtpStartDate
            // 
            this.dtpStartDate.EditValue = null;
            this.dtpStartDate.Location = new System.Drawing.Point(76, 9);
            this.dtpStartDate.Name = "dtpStartDate";
            this.dtpStartDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtpStartDate.Properties.DisplayFormat.FormatString = "D";
            this.dtpStartDate.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dtpStartDate.Properties.EditFormat.FormatString = "D";
            this.dtpStartDate.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dtpStartDate.Properties.Mask.EditMask = "D";
            this.dtpStartDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtpStartDate.Properties.VistaTimeProperties.Mask.EditMask = "D";
            this.dtpStartDate.Size = new System.Drawing.Size(119, 21);
            this.dtpStartDate.TabIndex = 0;
            // 
            // scheduleEditor
            // 
            this.scheduleEditor.AutoSize = true;
            this.scheduleEditor.Location = new System.Drawing.Point(67, 89);
            this.scheduleEditor.Name = "scheduleEditor";
            this.scheduleEditor.Size = new System.Drawing.Size(43, 14);
            this.scheduleEditor.TabIndex = 2;
            this.scheduleEditor.TabStop = true;
            this.scheduleEditor.Value = null;
            // 
            // nagativeKeywordEditor
            // 
            this.nagativeKeywordEditor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nagativeKeywordEditor.Location = new System.Drawing.Point(305, 109);
            this.nagativeKeywordEditor.Name = "nagativeKeywordEditor";
            this.nagativeKeywordEditor.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.nagativeKeywordEditor.Size = new System.Drawing.Size(101, 14);
            this.nagativeKeywordEditor.TabIndex = 3;
            this.nagativeKeywordEditor.TabStop = true;
            this.nagativeKeywordEditor.Visible = false;
            // 
            // regionTargetEditor
            // 
            this.regionTargetEditor.Location = new System.Drawing.Point(67, 114);
            this.regionTargetEditor.Name = "regionTargetEditor";
            this.regionTargetEditor.Size = new System.Drawing.Size(137, 14);
            this.regionTargetEditor.TabIndex = 4;
            this.regionTargetEditor.TabStop = true;
            this.regionTargetEditor.ValueInheritable = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(91, 14);
            this.label1.TabIndex = 1;
            this.label1.Text = "推广计划状态：";
            // 
            // lblStatusText
            // 
            this.lblStatusText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblStatusText.Location = new System.Drawing.Point(91, 6);
            this.lblStatusText.Name = "lblStatusText";
            this.lblStatusText.Size = new System.Drawing.Size(33, 14);
            this.lblStatusText.TabIndex = 1;
            // 
            // excludeIpEditor
            // 
            this.excludeIpEditor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.excludeIpEditor.Location = new System.Drawing.Point(305, 135);
            this.excludeIpEditor.MaxIpCount = 20;
            this.excludeIpEditor.Name = "excludeIpEditor";
            this.excludeIpEditor.Size = new System.Drawing.Size(200, 14);
            this.excludeIpEditor.TabIndex = 5;
            this.excludeIpEditor.Value = new string[0];
            this.excludeIpEditor.Visible = false;
            // 
            // lblPublishArea
            // 
            this.lblPublishArea.AutoSize = true;
            this.lblPublishArea.Location = new System.Drawing.Point(3, 114);
            this.lblPublishArea.Name = "lblPublishArea";
            this.lblPublishArea.Size = new System.Drawing.Size(67, 14);
            this.lblPublishArea.TabIndex = 1;
            this.lblPublishArea.Text = "投放地域：";
            // 
            // lblExcludedIP
            // 
            this.lblExcludedIP.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblExcludedIP.AutoSize = true;
            this.lblExcludedIP.Location = new System.Drawing.Point(210, 135);
            this.lblExcludedIP.Name = "lblExcludedIP";
            this.lblExcludedIP.Size = new System.Drawing.Size(54, 14);
            this.lblExcludedIP.TabIndex = 1;
            this.lblExcludedIP.Text = "IP排除：";
            this.lblExcludedIP.Visible = false;
            // 
            // lblNagativeKeyword
            // 
            this.lblNagativeKeyword.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNagativeKeyword.AutoSize = true;
            this.lblNagativeKeyword.Location = new System.Drawing.Point(210, 109);
            this.lblNagativeKeyword.Name = "lblNagativeKeyword";
            this.lblNagativeKeyword.Size = new System.Drawing.Size(79, 14);
            this.lblNagativeKeyword.TabIndex = 1;
            this.lblNagativeKeyword.Text = "否定关键词：";
            this.lblNagativeKeyword.Visible = false;
            // 
            // lblPublishPeriod
            // 
            this.lblPublishPeriod.AutoSize = true;
            this.lblPublishPeriod.Location = new System.Drawing.Point(3, 89);
            this.lblPublishPeriod.Name = "lblPublishPeriod";
            this.lblPublishPeriod.Size = new System.Drawing.Size(67, 14);
            this.lblPublishPeriod.TabIndex = 1;
            this.lblPublishPeriod.Text = "投放时段：";
            // 
            // lblDailyBudget
            // 
            this.lblDailyBudget.AutoSize = true;
            this.lblDailyBudget.Location = new System.Drawing.Point(3, 59);
            this.lblDailyBudget.Name = "lblDailyBudget";
            this.lblDailyBudget.Size = new System.Drawing.Size(67, 14);
            this.lblDailyBudget.TabIndex = 1;
            this.lblDailyBudget.Text = "每日预算：";
            // 
            // numBudget
            // 
            this.numBudget.AllowNullValue = false;
            this.numBudget.DefaultMultiDisplayText = null;
            this.numBudget.DefaultSingleDisplayText = null;
            this.numBudget.ForeColor = System.Drawing.Color.Black;
            this.numBudget.Location = new System.Drawing.Point(70, 56);
            this.numBudget.MaxByteLength = 0;
            this.numBudget.Name = "numBudget";
            this.numBudget.Size = new System.Drawing.Size(75, 22);
            this.numBudget.TabIndex = 1;
            // 
            // cboShowProb
            // 
            this.cboShowProb.DifferentValueDisplayText = "";
            this.cboShowProb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboShowProb.FormattingEnabled = true;
            this.cboShowProb.Location = new System.Drawing.Point(93, 42);
            this.cboShowProb.Name = "cboShowProb";
            this.cboShowProb.Size = new System.Drawing.Size(109, 22);
            this.cboShowProb.TabIndex = 7;
            this.cboShowProb.Visible = false;
            // 
            // cboPause
            // 
            this.cboPause.DifferentValueDisplayText = "";
            this.cboPause.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPause.FormattingEnabled = true;
            this.cboPause.Location = new System.Drawing.Point(93, 10);
            this.cboPause.Name = "cboPause";
            this.cboPause.Size = new System.Drawing.Size(109, 22);
            this.cboPause.TabIndex = 6;
            // 
            // lblCreativeDisplayStyle
            // 
            this.lblCreativeDisplayStyle.AutoSize = true;
            this.lblCreativeDisplayStyle.Location = new System.Drawing.Point(7, 45);
            this.lblCreativeDisplayStyle.Name = "lblCreativeDisplayStyle";
            this.lblCreativeDisplayStyle.Size = new System.Drawing.Size(91, 14);
            this.lblCreativeDisplayStyle.TabIndex = 1;
            this.lblCreativeDisplayStyle.Text = "创意表现方式：";
            this.lblCreativeDisplayStyle.Visible = false;
            // 
            // lblEnableDisable
            // 
            this.lblEnableDisable.AutoSize = true;
            this.lblEnableDisable.Location = new System.Drawing.Point(7, 14);
            this.lblEnableDisable.Name = "lblEnableDisable";
            this.lblEnableDisable.Size = new System.Drawing.Size(72, 14);
            this.lblEnableDisable.TabIndex = 1;
            this.lblEnableDisable.Text = "启用/暂停：";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.cboShowProb);
            this.panel2.Controls.Add(this.lblCreativeDisplayStyle);
            this.panel2.Controls.Add(this.cboPause);
            this.panel2.Controls.Add(this.lblEnableDisable);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel2.Location = new System.Drawing.Point(406, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(214, 160);
            this.panel2.TabIndex = 4;
            // 
            // FenvitorCampaignEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Font = new System.Drawing.Font("Tahoma", 9F);
            this.MinimumSize = new System.Drawing.Size(620, 160);
            this.Name = "FenvitorCampaignEditor";
            this.Size = new System.Drawing.Size(620, 160);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtpEndDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpEndDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpStartDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpStartDate.Properties)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private VeldaBex.Concert.SEMObjectEditing.Controls.GenericSEMObjectInputTypeEditor genericInputCampaignName;
        private System.Windows.Forms.Label lblCampaignName;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblPublishArea;
        private System.Windows.Forms.Label lblPublishPeriod;
        private System.Windows.Forms.Label lblDailyBudget;
        private System.Windows.Forms.Label lblExcludedIP;
        private System.Windows.Forms.Label lblNagativeKeyword;
        private VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.Controls.SEMObjectComboBox cboShowProb;
        private VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.Controls.SEMObjectComboBox cboPause;
        private System.Windows.Forms.Label lblCreativeDisplayStyle;
        private System.Windows.Forms.Label lblEnableDisable;
        private System.Windows.Forms.Panel panel2;
        private VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.Controls.ExclusiveIpEdit excludeIpEditor;
        private VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.Controls.RegionTargetEdit regionTargetEditor;
        private VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.Controls.NegativeKeywordEdit nagativeKeywordEditor;
        private VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.Controls.ScheduleEdit scheduleEditor;
        private VeldaBex.Concert.SEMObjectEditing.Controls.GenericSEMObjectInputTypeEditor numBudget;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblStatusText;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label lblEndDate;
        private System.Windows.Forms.Label lblStartDate;
        private DevExpress.XtraEditors.DateEdit dtpEndDate;
        private DevExpress.XtraEditors.DateEdit dtpStartDate;
    }
}
