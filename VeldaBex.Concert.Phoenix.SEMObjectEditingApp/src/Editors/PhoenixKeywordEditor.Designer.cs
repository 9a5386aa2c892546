namespace VeldaBex.Concert.Phoenix.SEMObjectEditingApp.Editors
{
    partial class PhoenixKeywordEditor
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.txtTrackingURL = new VeldaBex.Concert.SEMObjectEditing.Controls.GenericSEMObjectInputTypeEditor();
            this.label1 = new System.Windows.Forms.Label();
            this.txtDestinationURL = new VeldaBex.Concert.SEMObjectEditing.Controls.GenericSEMObjectInputTypeEditor();
            this.lblDestinationURL = new System.Windows.Forms.Label();
            this.txtMTrackingURL = new VeldaBex.Concert.SEMObjectEditing.Controls.GenericSEMObjectInputTypeEditor();
            this.label2 = new System.Windows.Forms.Label();
            this.txtMDestinationURL = new VeldaBex.Concert.SEMObjectEditing.Controls.GenericSEMObjectInputTypeEditor();
            this.lblMDestinationURL = new System.Windows.Forms.Label();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.lkbAdvanceURlChange = new System.Windows.Forms.LinkLabel();
            this.lkbAdvanceBidChange = new System.Windows.Forms.LinkLabel();
            this.lkbAppendText = new System.Windows.Forms.LinkLabel();
            this.lkbReplaceText = new System.Windows.Forms.LinkLabel();
            this.lblBidPrice = new System.Windows.Forms.Label();
            this.cmbStatus = new VeldaBex.Concert.Phoenix.SEMObjectEditingApp.Controls.SEMObjectComboBox();
            this.lblPauseStatus = new System.Windows.Forms.Label();
            this.cboMatchType = new VeldaBex.Concert.Phoenix.SEMObjectEditingApp.Controls.SEMObjectComboBox();
            this.lblMatchType = new System.Windows.Forms.Label();
            this.numBidPrice = new VeldaBex.Concert.SEMObjectEditing.Controls.GenericSEMObjectInputTypeEditor();
            this.txtName = new VeldaBex.Concert.SEMObjectEditing.Controls.GenericSEMObjectInputTypeEditor();
            this.lblName = new System.Windows.Forms.Label();
            this.lblQualityScore = new System.Windows.Forms.Label();
            this.picQualityScore = new DevExpress.XtraEditors.PictureEdit();
            this.lblKeywordStatusText = new System.Windows.Forms.Label();
            this.lblKeywordStatus = new System.Windows.Forms.Label();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picQualityScore.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer
            // 
            this.splitContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)); 
            this.splitContainer.Location = new System.Drawing.Point(4, 53);
            this.splitContainer.Name = "splitContainer";
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.txtTrackingURL);
            this.splitContainer.Panel1.Controls.Add(this.label1);
            this.splitContainer.Panel1.Controls.Add(this.txtDestinationURL);
            this.splitContainer.Panel1.Controls.Add(this.lblDestinationURL);
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.txtMTrackingURL);
            this.splitContainer.Panel2.Controls.Add(this.label2);
            this.splitContainer.Panel2.Controls.Add(this.txtMDestinationURL);
            this.splitContainer.Panel2.Controls.Add(this.lblMDestinationURL);
            this.splitContainer.Size = new System.Drawing.Size(503, 60);
            this.splitContainer.SplitterDistance = 243;
            this.splitContainer.TabIndex = 23;
            // 
            // txtTrackingURL
            // 
            this.txtTrackingURL.AccessibleName = "trackingUrlTextBox";
            this.txtTrackingURL.AllowNullValue = false;
            this.txtTrackingURL.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right))); 
            this.txtTrackingURL.DefaultMultiDisplayText = null;
            this.txtTrackingURL.DefaultSingleDisplayText = null;
            this.txtTrackingURL.Location = new System.Drawing.Point(73, 34);
            this.txtTrackingURL.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.txtTrackingURL.MaxByteLength = 0;
            this.txtTrackingURL.MaxLength = 1000;
            this.txtTrackingURL.MinimumSize = new System.Drawing.Size(140, 22);
            this.txtTrackingURL.Name = "txtTrackingURL";
            this.txtTrackingURL.ReadOnly = true;
            this.txtTrackingURL.Size = new System.Drawing.Size(162, 22);
            this.txtTrackingURL.TabIndex = 20;
            // 
            // label1
            // 
            this.label1.AccessibleName = "lblDestinationURL";
            this.label1.Location = new System.Drawing.Point(5, 32);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 20);
            this.label1.TabIndex = 21;
            this.label1.Text = "重定向URL: ";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // txtDestinationURL
            // 
            this.txtDestinationURL.AccessibleName = "landingPageUrlTextBox";
            this.txtDestinationURL.AllowNullValue = false;
            this.txtDestinationURL.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right))); 
            this.txtDestinationURL.DefaultMultiDisplayText = null;
            this.txtDestinationURL.DefaultSingleDisplayText = null;
            this.txtDestinationURL.Location = new System.Drawing.Point(73, 6);
            this.txtDestinationURL.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.txtDestinationURL.MaxByteLength = 0;
            this.txtDestinationURL.MaxLength = 1000;
            this.txtDestinationURL.MinimumSize = new System.Drawing.Size(140, 22);
            this.txtDestinationURL.Name = "txtDestinationURL";
            this.txtDestinationURL.Size = new System.Drawing.Size(162, 22);
            this.txtDestinationURL.TabIndex = 18;
            // 
            // lblDestinationURL
            // 
            this.lblDestinationURL.AccessibleName = "lblDestinationURL";
            this.lblDestinationURL.Location = new System.Drawing.Point(5, 4);
            this.lblDestinationURL.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblDestinationURL.Name = "lblDestinationURL";
            this.lblDestinationURL.Size = new System.Drawing.Size(66, 20);
            this.lblDestinationURL.TabIndex = 19;
            this.lblDestinationURL.Text = "访问URL: ";
            this.lblDestinationURL.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // txtMTrackingURL
            // 
            this.txtMTrackingURL.AccessibleName = "trackingUrlTextBox";
            this.txtMTrackingURL.AllowNullValue = false;
            this.txtMTrackingURL.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right))); 
            this.txtMTrackingURL.DefaultMultiDisplayText = null;
            this.txtMTrackingURL.DefaultSingleDisplayText = null;
            this.txtMTrackingURL.Location = new System.Drawing.Point(96, 35);
            this.txtMTrackingURL.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.txtMTrackingURL.MaxByteLength = 0;
            this.txtMTrackingURL.MaxLength = 1000;
            this.txtMTrackingURL.MinimumSize = new System.Drawing.Size(140, 22);
            this.txtMTrackingURL.Name = "txtMTrackingURL";
            this.txtMTrackingURL.ReadOnly = true;
            this.txtMTrackingURL.Size = new System.Drawing.Size(158, 22);
            this.txtMTrackingURL.TabIndex = 25;
            // 
            // label2
            // 
            this.label2.AccessibleName = "lblDestinationURL";
            this.label2.Location = new System.Drawing.Point(5, 33);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(92, 20);
            this.label2.TabIndex = 26;
            this.label2.Text = "移动重定向URL: ";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // txtMDestinationURL
            // 
            this.txtMDestinationURL.AccessibleName = "landingPageUrlTextBox";
            this.txtMDestinationURL.AllowNullValue = false;
            this.txtMDestinationURL.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right))); 
            this.txtMDestinationURL.DefaultMultiDisplayText = null;
            this.txtMDestinationURL.DefaultSingleDisplayText = null;
            this.txtMDestinationURL.Location = new System.Drawing.Point(96, 7);
            this.txtMDestinationURL.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.txtMDestinationURL.MaxByteLength = 0;
            this.txtMDestinationURL.MaxLength = 1000;
            this.txtMDestinationURL.MinimumSize = new System.Drawing.Size(140, 22);
            this.txtMDestinationURL.Name = "txtMDestinationURL";
            this.txtMDestinationURL.Size = new System.Drawing.Size(158, 22);
            this.txtMDestinationURL.TabIndex = 23;
            // 
            // lblMDestinationURL
            // 
            this.lblMDestinationURL.AccessibleName = "lblDestinationURL";
            this.lblMDestinationURL.Location = new System.Drawing.Point(6, 5);
            this.lblMDestinationURL.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblMDestinationURL.Name = "lblMDestinationURL";
            this.lblMDestinationURL.Size = new System.Drawing.Size(85, 20);
            this.lblMDestinationURL.TabIndex = 24;
            this.lblMDestinationURL.Text = "移动访问URL: ";
            this.lblMDestinationURL.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // labelControl1
            // 
            this.labelControl1.AllowHtmlTextInToolTip = DevExpress.Utils.DefaultBoolean.True;
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControl1.Location = new System.Drawing.Point(344, 9);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(16, 16);
            this.labelControl1.TabIndex = 15;
            // 
            // lkbAdvanceURlChange
            // 
            this.lkbAdvanceURlChange.AccessibleName = "lkbAdvanceURlChange";
            this.lkbAdvanceURlChange.Location = new System.Drawing.Point(285, 109);
            this.lkbAdvanceURlChange.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lkbAdvanceURlChange.Name = "lkbAdvanceURlChange";
            this.lkbAdvanceURlChange.Size = new System.Drawing.Size(101, 20);
            this.lkbAdvanceURlChange.TabIndex = 8;
            this.lkbAdvanceURlChange.TabStop = true;
            this.lkbAdvanceURlChange.Text = "高级网址更改";
            this.lkbAdvanceURlChange.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lkbAdvanceBidChange
            // 
            this.lkbAdvanceBidChange.AccessibleName = "lkbAdvanceBidChange";
            this.lkbAdvanceBidChange.Location = new System.Drawing.Point(184, 109);
            this.lkbAdvanceBidChange.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lkbAdvanceBidChange.Name = "lkbAdvanceBidChange";
            this.lkbAdvanceBidChange.Size = new System.Drawing.Size(101, 20);
            this.lkbAdvanceBidChange.TabIndex = 7;
            this.lkbAdvanceBidChange.TabStop = true;
            this.lkbAdvanceBidChange.Text = "高级出价更改";
            this.lkbAdvanceBidChange.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lkbAppendText
            // 
            this.lkbAppendText.AccessibleName = "lkbAppendText";
            this.lkbAppendText.Location = new System.Drawing.Point(87, 109);
            this.lkbAppendText.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lkbAppendText.Name = "lkbAppendText";
            this.lkbAppendText.Size = new System.Drawing.Size(92, 20);
            this.lkbAppendText.TabIndex = 6;
            this.lkbAppendText.TabStop = true;
            this.lkbAppendText.Text = "前后缀插入";
            this.lkbAppendText.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lkbReplaceText
            // 
            this.lkbReplaceText.AccessibleName = "lkbReplaceText";
            this.lkbReplaceText.Location = new System.Drawing.Point(7, 109);
            this.lkbReplaceText.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lkbReplaceText.Name = "lkbReplaceText";
            this.lkbReplaceText.Size = new System.Drawing.Size(73, 20);
            this.lkbReplaceText.TabIndex = 5;
            this.lkbReplaceText.TabStop = true;
            this.lkbReplaceText.Text = "文字替换";
            this.lkbReplaceText.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblBidPrice
            // 
            this.lblBidPrice.AccessibleName = "lblBidPrice";
            this.lblBidPrice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right))); 
            this.lblBidPrice.Location = new System.Drawing.Point(545, 83);
            this.lblBidPrice.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblBidPrice.Name = "lblBidPrice";
            this.lblBidPrice.Size = new System.Drawing.Size(38, 20);
            this.lblBidPrice.TabIndex = 14;
            this.lblBidPrice.Text = "出价: ";
            this.lblBidPrice.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // cmbStatus
            // 
            this.cmbStatus.AccessibleName = "cmbStatus";
            this.cmbStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right))); 
            this.cmbStatus.DifferentValueDisplayText = "";
            this.cmbStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStatus.FormattingEnabled = true;
            this.cmbStatus.Location = new System.Drawing.Point(600, 59);
            this.cmbStatus.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.cmbStatus.Name = "cmbStatus";
            this.cmbStatus.Size = new System.Drawing.Size(88, 22);
            this.cmbStatus.TabIndex = 2;
            // 
            // lblPauseStatus
            // 
            this.lblPauseStatus.AccessibleName = "lblStatus";
            this.lblPauseStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right))); 
            this.lblPauseStatus.AutoSize = true;
            this.lblPauseStatus.Location = new System.Drawing.Point(528, 62);
            this.lblPauseStatus.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblPauseStatus.Name = "lblPauseStatus";
            this.lblPauseStatus.Size = new System.Drawing.Size(68, 14);
            this.lblPauseStatus.TabIndex = 10;
            this.lblPauseStatus.Text = "启用/暂停: ";
            this.lblPauseStatus.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // cboMatchType
            // 
            this.cboMatchType.AccessibleName = "cmbMatchType";
            this.cboMatchType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right))); 
            this.cboMatchType.DifferentValueDisplayText = "";
            this.cboMatchType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMatchType.FormattingEnabled = true;
            this.cboMatchType.Location = new System.Drawing.Point(600, 31);
            this.cboMatchType.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.cboMatchType.Name = "cboMatchType";
            this.cboMatchType.Size = new System.Drawing.Size(88, 22);
            this.cboMatchType.TabIndex = 1;
            // 
            // lblMatchType
            // 
            this.lblMatchType.AccessibleName = "lblMatchType";
            this.lblMatchType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right))); 
            this.lblMatchType.AutoSize = true;
            this.lblMatchType.Location = new System.Drawing.Point(528, 34);
            this.lblMatchType.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblMatchType.Name = "lblMatchType";
            this.lblMatchType.Size = new System.Drawing.Size(63, 14);
            this.lblMatchType.TabIndex = 8;
            this.lblMatchType.Text = "匹配模式: ";
            this.lblMatchType.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // numBidPrice
            // 
            this.numBidPrice.AccessibleName = "txtName";
            this.numBidPrice.AllowNullValue = false;
            this.numBidPrice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right))); 
            this.numBidPrice.DefaultMultiDisplayText = null;
            this.numBidPrice.DefaultSingleDisplayText = null;
            this.numBidPrice.Location = new System.Drawing.Point(587, 85);
            this.numBidPrice.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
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
            this.txtName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right))); 
            this.txtName.DefaultMultiDisplayText = null;
            this.txtName.DefaultSingleDisplayText = null;
            this.txtName.Location = new System.Drawing.Point(77, 30);
            this.txtName.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.txtName.MaxByteLength = 0;
            this.txtName.MaxLength = 100;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(428, 22);
            this.txtName.TabIndex = 0;
            // 
            // lblName
            // 
            this.lblName.AccessibleName = "lblName";
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(7, 33);
            this.lblName.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(39, 14);
            this.lblName.TabIndex = 6;
            this.lblName.Text = "名称: ";
            this.lblName.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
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
            this.picQualityScore.Size = new System.Drawing.Size(48, 16);
            this.picQualityScore.TabIndex = 18;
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
            // PhoenixKeywordEditor
            // 
            this.AccessibleName = "PhoenixKeywordEditor";
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.lkbAdvanceURlChange);
            this.Controls.Add(this.lkbAdvanceBidChange);
            this.Controls.Add(this.lkbAppendText);
            this.Controls.Add(this.lkbReplaceText);
            this.Controls.Add(this.lblBidPrice);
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
            this.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.MinimumSize = new System.Drawing.Size(480, 135);
            this.Name = "PhoenixKeywordEditor";
            this.Size = new System.Drawing.Size(696, 135);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel1.PerformLayout();
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.Panel2.PerformLayout();
            this.splitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picQualityScore.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblKeywordStatusText;
        private System.Windows.Forms.Label lblKeywordStatus;
        private System.Windows.Forms.Label lblQualityScore;
        private DevExpress.XtraEditors.PictureEdit picQualityScore;
        private VeldaBex.Concert.SEMObjectEditing.Controls.GenericSEMObjectInputTypeEditor txtName;
        private System.Windows.Forms.Label lblName;
        private Controls.SEMObjectComboBox cboMatchType;
        private System.Windows.Forms.Label lblMatchType;
        private Controls.SEMObjectComboBox cmbStatus;
        private System.Windows.Forms.Label lblPauseStatus;
        private System.Windows.Forms.Label lblBidPrice;
        private System.Windows.Forms.LinkLabel lkbReplaceText;
        private System.Windows.Forms.LinkLabel lkbAppendText;
        private System.Windows.Forms.LinkLabel lkbAdvanceBidChange;
        private System.Windows.Forms.LinkLabel lkbAdvanceURlChange;
        private SEMObjectEditing.Controls.GenericSEMObjectInputTypeEditor numBidPrice;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private System.Windows.Forms.SplitContainer splitContainer;
        private SEMObjectEditing.Controls.GenericSEMObjectInputTypeEditor txtTrackingURL;
        private System.Windows.Forms.Label label1;
        private SEMObjectEditing.Controls.GenericSEMObjectInputTypeEditor txtDestinationURL;
        private System.Windows.Forms.Label lblDestinationURL;
        private SEMObjectEditing.Controls.GenericSEMObjectInputTypeEditor txtMTrackingURL;
        private System.Windows.Forms.Label label2;
        private SEMObjectEditing.Controls.GenericSEMObjectInputTypeEditor txtMDestinationURL;
        private System.Windows.Forms.Label lblMDestinationURL;
    }
}
