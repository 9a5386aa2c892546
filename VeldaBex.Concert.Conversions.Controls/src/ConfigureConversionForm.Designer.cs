namespace VeldaBex.Concert.Conversions.Controls
{
    partial class ConfigureConversionForm
    {
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraEditors.PanelControl pnlTitle;
        private DevExpress.XtraEditors.LabelControl lblTitle;
        private DevExpress.XtraEditors.LabelControl lblPrompt;
        private DevExpress.XtraEditors.CheckEdit chkConversionData;
        private DevExpress.XtraEditors.CheckEdit chkSaleData;
        private DevExpress.XtraEditors.PanelControl pnlConversionData;
        private DevExpress.XtraEditors.ImageComboBoxEdit cboConversionItem;
        private DevExpress.XtraEditors.LabelControl lblConversionItem;
        private DevExpress.XtraEditors.ImageComboBoxEdit cboConversionGroup;
        private DevExpress.XtraEditors.LabelControl lblConversionGroup;
        private DevExpress.XtraEditors.PanelControl pnlSaleData;
        private DevExpress.XtraEditors.ImageComboBoxEdit cboSaleItem;
        private DevExpress.XtraEditors.LabelControl lblSaleItem;
        private DevExpress.XtraEditors.ImageComboBoxEdit cboSaleGroup;
        private DevExpress.XtraEditors.LabelControl lblSaleGroup;
        private DevExpress.XtraEditors.LabelControl lblLine1;
        private DevExpress.XtraEditors.LabelControl lblLine2;
        private DevExpress.XtraEditors.LabelControl lblPublishPrompt;
        private DevExpress.XtraEditors.SimpleButton btnAccept;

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
            this.pnlTitle = new DevExpress.XtraEditors.PanelControl();
            this.lblLine1 = new DevExpress.XtraEditors.LabelControl();
            this.lblTitle = new DevExpress.XtraEditors.LabelControl();
            this.lblPrompt = new DevExpress.XtraEditors.LabelControl();
            this.chkConversionData = new DevExpress.XtraEditors.CheckEdit();
            this.chkSaleData = new DevExpress.XtraEditors.CheckEdit();
            this.pnlConversionData = new DevExpress.XtraEditors.PanelControl();
            this.cboConversionItem = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.lblConversionItem = new DevExpress.XtraEditors.LabelControl();
            this.cboConversionGroup = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.lblConversionGroup = new DevExpress.XtraEditors.LabelControl();
            this.pnlSaleData = new DevExpress.XtraEditors.PanelControl();
            this.cboSaleItem = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.lblSaleItem = new DevExpress.XtraEditors.LabelControl();
            this.cboSaleGroup = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.lblSaleGroup = new DevExpress.XtraEditors.LabelControl();
            this.lblLine2 = new DevExpress.XtraEditors.LabelControl();
            this.lblPublishPrompt = new DevExpress.XtraEditors.LabelControl();
            this.btnAccept = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.pnlTitle)).BeginInit();
            this.pnlTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkConversionData.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSaleData.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlConversionData)).BeginInit();
            this.pnlConversionData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboConversionItem.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboConversionGroup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlSaleData)).BeginInit();
            this.pnlSaleData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboSaleItem.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSaleGroup.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlTitle
            // 
            this.pnlTitle.Appearance.BackColor = System.Drawing.Color.White;
            this.pnlTitle.Appearance.Options.UseBackColor = true;
            this.pnlTitle.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlTitle.Controls.Add(this.lblLine1);
            this.pnlTitle.Controls.Add(this.lblTitle);
            this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTitle.Location = new System.Drawing.Point(0, 0);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new System.Drawing.Size(480, 70);
            this.pnlTitle.TabIndex = 0;
            // 
            // lblLine1
            // 
            this.lblLine1.Appearance.BackColor = System.Drawing.Color.Gray;
            this.lblLine1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblLine1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblLine1.Location = new System.Drawing.Point(0, 69);
            this.lblLine1.Name = "lblLine1";
            this.lblLine1.Size = new System.Drawing.Size(480, 1);
            this.lblLine1.TabIndex = 7;
            // 
            // lblTitle
            // 
            this.lblTitle.AllowHtmlString = true;
            this.lblTitle.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lblTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblTitle.Location = new System.Drawing.Point(20, 3);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(450, 64);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "通过配置转化数和销售额统计方式，您可以在adSage基本报表中查看由adSage Tracking统计到的转化及销售额绩效数据，并将配置的数据作为自动优化的依据。";
            // 
            // lblPrompt
            // 
            this.lblPrompt.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblPrompt.Location = new System.Drawing.Point(12, 76);
            this.lblPrompt.Name = "lblPrompt";
            this.lblPrompt.Size = new System.Drawing.Size(324, 23);
            this.lblPrompt.TabIndex = 1;
            this.lblPrompt.Text = "请在列表中选择需要的转化及其统计值作为标准的转化数据：";
            // 
            // chkConversionData
            // 
            this.chkConversionData.EditValue = true;
            this.chkConversionData.Location = new System.Drawing.Point(38, 105);
            this.chkConversionData.Name = "chkConversionData";
            this.chkConversionData.Properties.AllowFocused = false;
            this.chkConversionData.Properties.Caption = "使用以下配置的选项作为标准的转化数据";
            this.chkConversionData.Size = new System.Drawing.Size(240, 19);
            this.chkConversionData.TabIndex = 2;
            this.chkConversionData.CheckedChanged += new System.EventHandler(this.chkConversionData_CheckedChanged);
            // 
            // chkSaleData
            // 
            this.chkSaleData.EditValue = true;
            this.chkSaleData.Location = new System.Drawing.Point(38, 190);
            this.chkSaleData.Name = "chkSaleData";
            this.chkSaleData.Properties.AllowFocused = false;
            this.chkSaleData.Properties.Caption = "使用以下配置的选项作为标准的销售额数据";
            this.chkSaleData.Size = new System.Drawing.Size(250, 19);
            this.chkSaleData.TabIndex = 4;
            this.chkSaleData.CheckedChanged += new System.EventHandler(this.chkSaleData_CheckedChanged);
            // 
            // pnlConversionData
            // 
            this.pnlConversionData.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pnlConversionData.Appearance.Options.UseBackColor = true;
            this.pnlConversionData.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlConversionData.Controls.Add(this.cboConversionItem);
            this.pnlConversionData.Controls.Add(this.lblConversionItem);
            this.pnlConversionData.Controls.Add(this.cboConversionGroup);
            this.pnlConversionData.Controls.Add(this.lblConversionGroup);
            this.pnlConversionData.Location = new System.Drawing.Point(40, 130);
            this.pnlConversionData.Name = "pnlConversionData";
            this.pnlConversionData.Size = new System.Drawing.Size(400, 50);
            this.pnlConversionData.TabIndex = 3;
            // 
            // cboConversionItem
            // 
            this.cboConversionItem.Location = new System.Drawing.Point(100, 29);
            this.cboConversionItem.Name = "cboConversionItem";
            this.cboConversionItem.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboConversionItem.Size = new System.Drawing.Size(262, 21);
            this.cboConversionItem.TabIndex = 3;
            // 
            // lblConversionItem
            // 
            this.lblConversionItem.Location = new System.Drawing.Point(20, 32);
            this.lblConversionItem.Name = "lblConversionItem";
            this.lblConversionItem.Size = new System.Drawing.Size(36, 14);
            this.lblConversionItem.TabIndex = 2;
            this.lblConversionItem.Text = "转化：";
            // 
            // cboConversionGroup
            // 
            this.cboConversionGroup.Location = new System.Drawing.Point(100, 0);
            this.cboConversionGroup.Name = "cboConversionGroup";
            this.cboConversionGroup.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboConversionGroup.Size = new System.Drawing.Size(262, 21);
            this.cboConversionGroup.TabIndex = 1;
            // 
            // lblConversionGroup
            // 
            this.lblConversionGroup.Location = new System.Drawing.Point(20, 3);
            this.lblConversionGroup.Name = "lblConversionGroup";
            this.lblConversionGroup.Size = new System.Drawing.Size(60, 14);
            this.lblConversionGroup.TabIndex = 0;
            this.lblConversionGroup.Text = "转化分组：";
            // 
            // pnlSaleData
            // 
            this.pnlSaleData.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pnlSaleData.Appearance.Options.UseBackColor = true;
            this.pnlSaleData.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlSaleData.Controls.Add(this.cboSaleItem);
            this.pnlSaleData.Controls.Add(this.lblSaleItem);
            this.pnlSaleData.Controls.Add(this.cboSaleGroup);
            this.pnlSaleData.Controls.Add(this.lblSaleGroup);
            this.pnlSaleData.Location = new System.Drawing.Point(40, 215);
            this.pnlSaleData.Name = "pnlSaleData";
            this.pnlSaleData.Size = new System.Drawing.Size(400, 50);
            this.pnlSaleData.TabIndex = 5;
            // 
            // cboSaleItem
            // 
            this.cboSaleItem.Location = new System.Drawing.Point(100, 29);
            this.cboSaleItem.Name = "cboSaleItem";
            this.cboSaleItem.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboSaleItem.Size = new System.Drawing.Size(262, 21);
            this.cboSaleItem.TabIndex = 3;
            // 
            // lblSaleItem
            // 
            this.lblSaleItem.Location = new System.Drawing.Point(20, 32);
            this.lblSaleItem.Name = "lblSaleItem";
            this.lblSaleItem.Size = new System.Drawing.Size(36, 14);
            this.lblSaleItem.TabIndex = 2;
            this.lblSaleItem.Text = "转化：";
            // 
            // cboSaleGroup
            // 
            this.cboSaleGroup.Location = new System.Drawing.Point(100, 0);
            this.cboSaleGroup.Name = "cboSaleGroup";
            this.cboSaleGroup.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboSaleGroup.Size = new System.Drawing.Size(262, 21);
            this.cboSaleGroup.TabIndex = 1;
            // 
            // lblSaleGroup
            // 
            this.lblSaleGroup.Location = new System.Drawing.Point(20, 3);
            this.lblSaleGroup.Name = "lblSaleGroup";
            this.lblSaleGroup.Size = new System.Drawing.Size(60, 14);
            this.lblSaleGroup.TabIndex = 0;
            this.lblSaleGroup.Text = "转化分组：";
            // 
            // lblLine2
            // 
            this.lblLine2.Appearance.BackColor = System.Drawing.Color.Gray;
            this.lblLine2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblLine2.Location = new System.Drawing.Point(12, 275);
            this.lblLine2.Name = "lblLine2";
            this.lblLine2.Size = new System.Drawing.Size(456, 1);
            this.lblLine2.TabIndex = 6;
            // 
            // lblPublishPrompt
            // 
            this.lblPublishPrompt.Location = new System.Drawing.Point(20, 290);
            this.lblPublishPrompt.Name = "lblPublishPrompt";
            this.lblPublishPrompt.Size = new System.Drawing.Size(312, 14);
            this.lblPublishPrompt.TabIndex = 7;
            this.lblPublishPrompt.Text = "在配置信息发布后，将影响到目前的广告客户的所有账户。";
            // 
            // btnAccept
            // 
            this.btnAccept.Location = new System.Drawing.Point(383, 285);
            this.btnAccept.Name = "btnAccept";
            this.btnAccept.Size = new System.Drawing.Size(75, 23);
            this.btnAccept.TabIndex = 8;
            this.btnAccept.Text = "发布更改";
            // 
            // ConfigureConversionForm
            // 
            this.AcceptButton = this.btnAccept;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(480, 320);
            this.Controls.Add(this.btnAccept);
            this.Controls.Add(this.lblPublishPrompt);
            this.Controls.Add(this.lblLine2);
            this.Controls.Add(this.pnlSaleData);
            this.Controls.Add(this.pnlConversionData);
            this.Controls.Add(this.chkSaleData);
            this.Controls.Add(this.chkConversionData);
            this.Controls.Add(this.lblPrompt);
            this.Controls.Add(this.pnlTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConfigureConversionForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "配置标准转化";
            ((System.ComponentModel.ISupportInitialize)(this.pnlTitle)).EndInit();
            this.pnlTitle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkConversionData.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSaleData.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlConversionData)).EndInit();
            this.pnlConversionData.ResumeLayout(false);
            this.pnlConversionData.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboConversionItem.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboConversionGroup.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlSaleData)).EndInit();
            this.pnlSaleData.ResumeLayout(false);
            this.pnlSaleData.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboSaleItem.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSaleGroup.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
