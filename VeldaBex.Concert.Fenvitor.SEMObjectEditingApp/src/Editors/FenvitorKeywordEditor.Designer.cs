namespace VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.Editors
{
    partial class FenvitorKeywordEditor
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblKeywordStatusText = new System.Windows.Forms.Label();
            this.lblKeywordStatus = new System.Windows.Forms.Label();
            this.lblQualityScore = new System.Windows.Forms.Label();
            this.picQualityScore = new DevExpress.XtraEditors.PictureEdit();
            this.lblName = new System.Windows.Forms.Label();
            this.cboMatchType = new VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.Controls.SEMObjectComboBox();
            this.lblMatchType = new System.Windows.Forms.Label();
            this.cmbStatus = new VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.Controls.SEMObjectComboBox();
            this.lblPauseStatus = new System.Windows.Forms.Label();
            this.lblDestinationURL = new System.Windows.Forms.Label();
            this.lblBidPrice = new System.Windows.Forms.Label();
            this.lkbReplaceText = new System.Windows.Forms.LinkLabel();
            this.lkbAppendText = new System.Windows.Forms.LinkLabel();
            this.lkbAdvanceBidChange = new System.Windows.Forms.LinkLabel();
            this.lkbAdvanceURlChange = new System.Windows.Forms.LinkLabel();
            this.txtDestinationURL = new VeldaBex.Concert.SEMObjectEditing.Controls.GenericSEMObjectInputTypeEditor();
            this.numBidPrice = new VeldaBex.Concert.SEMObjectEditing.Controls.GenericSEMObjectInputTypeEditor();
            this.txtName = new VeldaBex.Concert.SEMObjectEditing.Controls.GenericSEMObjectInputTypeEditor();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.txtTrackingURL = new VeldaBex.Concert.SEMObjectEditing.Controls.GenericSEMObjectInputTypeEditor();
            this.label1 = new System.Windows.Forms.Label();
            this.lblLinkUrlLength = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.picQualityScore.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblKeywordStatusText
            // 
            this.lblKeywordStatusText.AccessibleName = "lblKeywordStatusText";
            this.lblKeywordStatusText.Location = new System.Drawing.Point(112, 4);
            this.lblKeywordStatusText.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblKeywordStatusText.Name = "lblKeywordStatusText";
            this.lblKeywordStatusText.Size = new System.Drawing.Size(87, 20);
            this.lblKeywordStatusText.TabIndex = 3;
            this.lblKeywordStatusText.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblKeywordStatus
            // 
            this.lblKeywordStatus.AccessibleName = "lblKeywordStatus";
            this.lblKeywordStatus.Location = new System.Drawing.Point(7, 4);
            this.lblKeywordStatus.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblKeywordStatus.Name = "lblKeywordStatus";
            this.lblKeywordStatus.Size = new System.Drawing.Size(105, 20);
            this.lblKeywordStatus.TabIndex = 2;
            this.lblKeywordStatus.Text = "关键词状态:";
            this.lblKeywordStatus.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblQualityScore
            // 
            this.lblQualityScore.AccessibleName = "lblQualityScore";
            this.lblQualityScore.AutoSize = true;
            this.lblQualityScore.Location = new System.Drawing.Point(238, 9);
            this.lblQualityScore.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblQualityScore.Name = "lblQualityScore";
            this.lblQualityScore.Size = new System.Drawing.Size(47, 14);
            this.lblQualityScore.TabIndex = 4;
            this.lblQualityScore.Text = "质量分:";
            this.lblQualityScore.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // picQualityScore
            // 
            this.picQualityScore.Location = new System.Drawing.Point(295, 9);
            this.picQualityScore.Name = "picQualityScore";
            this.picQualityScore.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.picQualityScore.Properties.Appearance.Options.UseBackColor = true;
            this.picQualityScore.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.picQualityScore.Size = new System.Drawing.Size(171, 16);
            this.picQualityScore.TabIndex = 18;
            // 
            // lblName
            // 
            this.lblName.AccessibleName = "lblName";
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(7, 35);
            this.lblName.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(39, 14);
            this.lblName.TabIndex = 6;
            this.lblName.Text = "名称: ";
            this.lblName.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // cboMatchType
            // 
            this.cboMatchType.AccessibleName = "cmbMatchType";
            this.cboMatchType.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.cboMatchType.DifferentValueDisplayText = "";
            this.cboMatchType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMatchType.FormattingEnabled = true;
            this.cboMatchType.Location = new System.Drawing.Point(443, 32);
            this.cboMatchType.Margin = new System.Windows.Forms.Padding(2);
            this.cboMatchType.Name = "cboMatchType";
            this.cboMatchType.Size = new System.Drawing.Size(80, 22);
            this.cboMatchType.TabIndex = 1;
            // 
            // lblMatchType
            // 
            this.lblMatchType.AccessibleName = "lblMatchType";
            this.lblMatchType.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lblMatchType.AutoSize = true;
            this.lblMatchType.Location = new System.Drawing.Point(376, 35);
            this.lblMatchType.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblMatchType.Name = "lblMatchType";
            this.lblMatchType.Size = new System.Drawing.Size(63, 14);
            this.lblMatchType.TabIndex = 8;
            this.lblMatchType.Text = "匹配模式: ";
            this.lblMatchType.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // cmbStatus
            // 
            this.cmbStatus.AccessibleName = "cmbStatus";
            this.cmbStatus.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.cmbStatus.DifferentValueDisplayText = "";
            this.cmbStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStatus.FormattingEnabled = true;
            this.cmbStatus.Location = new System.Drawing.Point(600, 32);
            this.cmbStatus.Margin = new System.Windows.Forms.Padding(2);
            this.cmbStatus.Name = "cmbStatus";
            this.cmbStatus.Size = new System.Drawing.Size(88, 22);
            this.cmbStatus.TabIndex = 2;
            // 
            // lblPauseStatus
            // 
            this.lblPauseStatus.AccessibleName = "lblStatus";
            this.lblPauseStatus.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lblPauseStatus.AutoSize = true;
            this.lblPauseStatus.Location = new System.Drawing.Point(528, 35);
            this.lblPauseStatus.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblPauseStatus.Name = "lblPauseStatus";
            this.lblPauseStatus.Size = new System.Drawing.Size(68, 14);
            this.lblPauseStatus.TabIndex = 10;
            this.lblPauseStatus.Text = "启用/暂停: ";
            this.lblPauseStatus.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblDestinationURL
            // 
            this.lblDestinationURL.AccessibleName = "lblDestinationURL";
            this.lblDestinationURL.Location = new System.Drawing.Point(7, 58);
            this.lblDestinationURL.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblDestinationURL.Name = "lblDestinationURL";
            this.lblDestinationURL.Size = new System.Drawing.Size(66, 20);
            this.lblDestinationURL.TabIndex = 12;
            this.lblDestinationURL.Text = "链接网址: ";
            this.lblDestinationURL.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblBidPrice
            // 
            this.lblBidPrice.AccessibleName = "lblBidPrice";
            this.lblBidPrice.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lblBidPrice.Location = new System.Drawing.Point(538, 58);
            this.lblBidPrice.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblBidPrice.Name = "lblBidPrice";
            this.lblBidPrice.Size = new System.Drawing.Size(38, 20);
            this.lblBidPrice.TabIndex = 14;
            this.lblBidPrice.Text = "出价: ";
            this.lblBidPrice.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lkbReplaceText
            // 
            this.lkbReplaceText.AccessibleName = "lkbReplaceText";
            this.lkbReplaceText.Location = new System.Drawing.Point(7, 93);
            this.lkbReplaceText.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lkbReplaceText.Name = "lkbReplaceText";
            this.lkbReplaceText.Size = new System.Drawing.Size(73, 20);
            this.lkbReplaceText.TabIndex = 5;
            this.lkbReplaceText.TabStop = true;
            this.lkbReplaceText.Text = "文字替换";
            this.lkbReplaceText.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lkbAppendText
            // 
            this.lkbAppendText.AccessibleName = "lkbAppendText";
            this.lkbAppendText.Location = new System.Drawing.Point(87, 93);
            this.lkbAppendText.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lkbAppendText.Name = "lkbAppendText";
            this.lkbAppendText.Size = new System.Drawing.Size(92, 20);
            this.lkbAppendText.TabIndex = 6;
            this.lkbAppendText.TabStop = true;
            this.lkbAppendText.Text = "前后缀插入";
            this.lkbAppendText.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lkbAdvanceBidChange
            // 
            this.lkbAdvanceBidChange.AccessibleName = "lkbAdvanceBidChange";
            this.lkbAdvanceBidChange.Location = new System.Drawing.Point(187, 93);
            this.lkbAdvanceBidChange.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lkbAdvanceBidChange.Name = "lkbAdvanceBidChange";
            this.lkbAdvanceBidChange.Size = new System.Drawing.Size(101, 20);
            this.lkbAdvanceBidChange.TabIndex = 7;
            this.lkbAdvanceBidChange.TabStop = true;
            this.lkbAdvanceBidChange.Text = "高级出价更改";
            this.lkbAdvanceBidChange.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lkbAdvanceURlChange
            // 
            this.lkbAdvanceURlChange.AccessibleName = "lkbAdvanceURlChange";
            this.lkbAdvanceURlChange.Location = new System.Drawing.Point(279, 93);
            this.lkbAdvanceURlChange.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lkbAdvanceURlChange.Name = "lkbAdvanceURlChange";
            this.lkbAdvanceURlChange.Size = new System.Drawing.Size(101, 20);
            this.lkbAdvanceURlChange.TabIndex = 8;
            this.lkbAdvanceURlChange.TabStop = true;
            this.lkbAdvanceURlChange.Text = "高级网址更改";
            this.lkbAdvanceURlChange.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // txtDestinationURL
            // 
            this.txtDestinationURL.AccessibleName = "landingPageUrlTextBox";
            this.txtDestinationURL.AllowNullValue = false;
            this.txtDestinationURL.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtDestinationURL.DefaultMultiDisplayText = null;
            this.txtDestinationURL.DefaultSingleDisplayText = null;
            this.txtDestinationURL.Location = new System.Drawing.Point(77, 60);
            this.txtDestinationURL.Margin = new System.Windows.Forms.Padding(2);
            this.txtDestinationURL.MaxByteLength = 0;
            this.txtDestinationURL.MaxLength = LinkUrlMaxLength;
            this.txtDestinationURL.MinimumSize = new System.Drawing.Size(140, 22);
            this.txtDestinationURL.Name = "txtDestinationURL";
            this.txtDestinationURL.Size = new System.Drawing.Size(362, 22);
            this.txtDestinationURL.TabIndex = 3;
            this.txtDestinationURL.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // 
            // numBidPrice
            // 
            this.numBidPrice.AccessibleName = "txtName";
            this.numBidPrice.AllowNullValue = false;
            this.numBidPrice.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.numBidPrice.DefaultMultiDisplayText = null;
            this.numBidPrice.DefaultSingleDisplayText = null;
            this.numBidPrice.Location = new System.Drawing.Point(581, 60);
            this.numBidPrice.Margin = new System.Windows.Forms.Padding(2);
            this.numBidPrice.MaxByteLength = 0;
            this.numBidPrice.MaxLength = 100;
            this.numBidPrice.Name = "numBidPrice";
            this.numBidPrice.Size = new System.Drawing.Size(107, 22);
            this.numBidPrice.TabIndex = 4;
            // 
            // txtName
            // 
            this.txtName.AccessibleName = "txtName";
            this.txtName.AllowNullValue = false;
            this.txtName.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtName.BackColor = System.Drawing.SystemColors.Window;
            this.txtName.DefaultMultiDisplayText = null;
            this.txtName.DefaultSingleDisplayText = null;
            this.txtName.Location = new System.Drawing.Point(77, 32);
            this.txtName.Margin = new System.Windows.Forms.Padding(2);
            this.txtName.MaxByteLength = 0;
            this.txtName.MaxLength = 100;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(281, 22);
            this.txtName.TabIndex = 0;
            this.txtName.Enter += new System.EventHandler(this.txtName_Enter);
            this.txtName.Leave += new System.EventHandler(this.txtName_Leave);
            // 
            // labelControl1
            // 
            this.labelControl1.AllowHtmlTextInToolTip = DevExpress.Utils.DefaultBoolean.True;
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl1.Location = new System.Drawing.Point(560, 8);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(16, 16);
            this.labelControl1.TabIndex = 15;
            // 
            // txtTrackingURL
            // 
            this.txtTrackingURL.AccessibleName = "trackingUrlTextBox";
            this.txtTrackingURL.AllowNullValue = false;
            this.txtTrackingURL.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtTrackingURL.DefaultMultiDisplayText = null;
            this.txtTrackingURL.DefaultSingleDisplayText = null;
            this.txtTrackingURL.Location = new System.Drawing.Point(514, 86);
            this.txtTrackingURL.Margin = new System.Windows.Forms.Padding(2);
            this.txtTrackingURL.MaxByteLength = 0;
            this.txtTrackingURL.MaxLength = 1000;
            this.txtTrackingURL.MinimumSize = new System.Drawing.Size(140, 22);
            this.txtTrackingURL.Name = "txtTrackingURL";
            this.txtTrackingURL.ReadOnly = true;
            this.txtTrackingURL.Size = new System.Drawing.Size(140, 22);
            this.txtTrackingURL.TabIndex = 16;
            this.txtTrackingURL.Visible = false;
            // 
            // label1
            // 
            this.label1.AccessibleName = "lblDestinationURL";
            this.label1.Location = new System.Drawing.Point(444, 84);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 20);
            this.label1.TabIndex = 17;
            this.label1.Text = "重定向URL: ";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.label1.Visible = false;
            // 
            // lblLinkUrlLength
            // 
            this.lblLinkUrlLength.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lblLinkUrlLength.AutoSize = true;
            this.lblLinkUrlLength.Location = new System.Drawing.Point(447, 65);
            this.lblLinkUrlLength.Name = "lblLinkUrlLength";
            this.lblLinkUrlLength.Size = new System.Drawing.Size(47, 14);
            this.lblLinkUrlLength.TabIndex = 20;
            this.lblLinkUrlLength.Text = "0/1024";
            // 
            // FenvitorKeywordEditor
            // 
            this.AccessibleName = "FenvitorKeywordEditor";
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblLinkUrlLength);
            this.Controls.Add(this.txtTrackingURL);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.lkbAdvanceURlChange);
            this.Controls.Add(this.lkbAdvanceBidChange);
            this.Controls.Add(this.lkbAppendText);
            this.Controls.Add(this.lkbReplaceText);
            this.Controls.Add(this.lblBidPrice);
            this.Controls.Add(this.txtDestinationURL);
            this.Controls.Add(this.lblDestinationURL);
            this.Controls.Add(this.cmbStatus);
            this.Controls.Add(this.lblPauseStatus);
            this.Controls.Add(this.cboMatchType);
            this.Controls.Add(this.lblMatchType);
            this.Controls.Add(this.numBidPrice);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.lblQualityScore);
            this.Controls.Add(this.picQualityScore);
            this.Controls.Add(this.lblKeywordStatusText);
            this.Controls.Add(this.lblKeywordStatus);
            this.Font = new System.Drawing.Font("Tahoma", 9F);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MinimumSize = new System.Drawing.Size(480, 135);
            this.Name = "FenvitorKeywordEditor";
            this.Size = new System.Drawing.Size(696, 135);
            ((System.ComponentModel.ISupportInitialize)(this.picQualityScore.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblKeywordStatusText;
        private System.Windows.Forms.Label lblKeywordStatus;
        private System.Windows.Forms.Label lblQualityScore;
        private DevExpress.XtraEditors.PictureEdit picQualityScore;
        private Concert.SEMObjectEditing.Controls.GenericSEMObjectInputTypeEditor txtName;
        private System.Windows.Forms.Label lblName;
        private Controls.SEMObjectComboBox cboMatchType;
        private System.Windows.Forms.Label lblMatchType;
        private Controls.SEMObjectComboBox cmbStatus;
        private System.Windows.Forms.Label lblPauseStatus;
        private System.Windows.Forms.Label lblDestinationURL;
        private Concert.SEMObjectEditing.Controls.GenericSEMObjectInputTypeEditor txtDestinationURL;
        private System.Windows.Forms.Label lblBidPrice;
        private System.Windows.Forms.LinkLabel lkbReplaceText;
        private System.Windows.Forms.LinkLabel lkbAppendText;
        private System.Windows.Forms.LinkLabel lkbAdvanceBidChange;
        private System.Windows.Forms.LinkLabel lkbAdvanceURlChange;
        private Concert.SEMObjectEditing.Controls.GenericSEMObjectInputTypeEditor numBidPrice;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private Concert.SEMObjectEditing.Controls.GenericSEMObjectInputTypeEditor txtTrackingURL;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblLinkUrlLength;
    }
}
