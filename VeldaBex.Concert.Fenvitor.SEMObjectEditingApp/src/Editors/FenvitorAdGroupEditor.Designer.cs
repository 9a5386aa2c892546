namespace VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.Editors
{
    partial class FenvitorAdGroupEditor
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label adgroupStatusLabel;
        private System.Windows.Forms.Label adgroupStatusTextLabel;
        private System.Windows.Forms.Label adgroupNameLabel;
        private System.Windows.Forms.Label adgroupStatusChoiceLabel;
        private System.Windows.Forms.Label adgroupBidPriceLabel;
        private System.Windows.Forms.Label adgroupNegativeKeywordLabel;
        private VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.Controls.NegativeKeywordEdit nagativeKeywordEditor;
        private System.Windows.Forms.LinkLabel advancedAdGroupBidChangeLinkLabel;
        private VeldaBex.Concert.SEMObjectEditing.Controls.GenericSEMObjectInputTypeEditor adgroupBidPriceNumericUpDown;
        private VeldaBex.Concert.SEMObjectEditing.Controls.GenericSEMObjectInputTypeEditor adgroupNameTextBox;
        private VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.Controls.SEMObjectComboBox cboPause;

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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.adgroupStatusLabel = new System.Windows.Forms.Label();
            this.adgroupStatusTextLabel = new System.Windows.Forms.Label();
            this.adgroupNameLabel = new System.Windows.Forms.Label();
            this.adgroupStatusChoiceLabel = new System.Windows.Forms.Label();
            this.cboPause = new VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.Controls.SEMObjectComboBox();
            this.adgroupBidPriceLabel = new System.Windows.Forms.Label();
            this.adgroupNegativeKeywordLabel = new System.Windows.Forms.Label();
            this.advancedAdGroupBidChangeLinkLabel = new System.Windows.Forms.LinkLabel();
            this.nagativeKeywordEditor = new VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.Controls.NegativeKeywordEdit();
            this.adgroupBidPriceNumericUpDown = new VeldaBex.Concert.SEMObjectEditing.Controls.GenericSEMObjectInputTypeEditor();
            this.adgroupNameTextBox = new VeldaBex.Concert.SEMObjectEditing.Controls.GenericSEMObjectInputTypeEditor();
            this.SuspendLayout();
            // 
            // adgroupStatusLabel
            // 
            this.adgroupStatusLabel.AccessibleName = "adgroupStatusLabel";

            this.adgroupStatusLabel.Location = new System.Drawing.Point(8, 6);
            this.adgroupStatusLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.adgroupStatusLabel.Name = "adgroupStatusLabel";
            this.adgroupStatusLabel.Size = new System.Drawing.Size(116, 14);
            this.adgroupStatusLabel.TabIndex = 0;
            this.adgroupStatusLabel.Text = "推广组状态:";
            this.adgroupStatusLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;

            // 
            // adgroupStatusTextLabel
            // 
            this.adgroupStatusTextLabel.AccessibleName = "adgroupStatusTextLabel";

            this.adgroupStatusTextLabel.AutoSize = true;
            this.adgroupStatusTextLabel.Location = new System.Drawing.Point(107, 6);
            this.adgroupStatusTextLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.adgroupStatusTextLabel.Name = "adgroupStatusTextLabel";
            this.adgroupStatusTextLabel.Size = new System.Drawing.Size(0, 14);
            this.adgroupStatusTextLabel.TabIndex = 1;
            this.adgroupStatusTextLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;

            // 
            // adgroupNameLabel
            // 
            this.adgroupNameLabel.AccessibleName = "adgroupNameLabel";

            this.adgroupNameLabel.Location = new System.Drawing.Point(7, 28);
            this.adgroupNameLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.adgroupNameLabel.Name = "adgroupNameLabel";
            this.adgroupNameLabel.Size = new System.Drawing.Size(105, 20);
            this.adgroupNameLabel.TabIndex = 2;
            this.adgroupNameLabel.Text = "名称: ";
            this.adgroupNameLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;

            // 
            // adgroupStatusChoiceLabel
            // 
            this.adgroupStatusChoiceLabel.AccessibleName = "adgroupStatusChoiceLabel";


            this.adgroupStatusChoiceLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));

            this.adgroupStatusChoiceLabel.Location = new System.Drawing.Point(289, 33);

            this.adgroupStatusChoiceLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.adgroupStatusChoiceLabel.Name = "adgroupStatusChoiceLabel";
            this.adgroupStatusChoiceLabel.Size = new System.Drawing.Size(84, 14);
            this.adgroupStatusChoiceLabel.TabIndex = 4;
            this.adgroupStatusChoiceLabel.Text = "启用/暂停: ";
            this.adgroupStatusChoiceLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // adgroupStatusChoiceComboBox
            // 
            this.cboPause.AccessibleName = "adgroupStatusChoiceComboBox";
            this.cboPause.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));

            this.cboPause.DifferentValueDisplayText = "";
            this.cboPause.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPause.FormattingEnabled = true;

            this.cboPause.Location = new System.Drawing.Point(377, 28);
            this.cboPause.Margin = new System.Windows.Forms.Padding(2);
            this.cboPause.Name = "cboPause";
            this.cboPause.Size = new System.Drawing.Size(107, 22);
            this.cboPause.TabIndex = 2;
            // 
            // adgroupBidPriceLabel
            // 
            this.adgroupBidPriceLabel.AccessibleName = "adgroupBidPriceLabel";
            this.adgroupBidPriceLabel.Location = new System.Drawing.Point(7, 65);
            this.adgroupBidPriceLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.adgroupBidPriceLabel.Name = "adgroupBidPriceLabel";
            this.adgroupBidPriceLabel.Size = new System.Drawing.Size(105, 20);
            this.adgroupBidPriceLabel.TabIndex = 6;
            this.adgroupBidPriceLabel.Text = "出价: ";
            this.adgroupBidPriceLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // adgroupNegativeKeywordLabel
            // 
            this.adgroupNegativeKeywordLabel.AccessibleName = "adgroupNegativeKeywordLabel";

            this.adgroupNegativeKeywordLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));

            this.adgroupNegativeKeywordLabel.Location = new System.Drawing.Point(154, 71);

            this.adgroupNegativeKeywordLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.adgroupNegativeKeywordLabel.Name = "adgroupNegativeKeywordLabel";
            this.adgroupNegativeKeywordLabel.Size = new System.Drawing.Size(90, 14);
            this.adgroupNegativeKeywordLabel.TabIndex = 8;
            this.adgroupNegativeKeywordLabel.Text = "否定关键词: ";
            this.adgroupNegativeKeywordLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // advancedAdGroupBidChangeLinkLabel
            // 
            this.advancedAdGroupBidChangeLinkLabel.AccessibleName = "advancedAdGroupBidChangeLinkLabel";
            this.advancedAdGroupBidChangeLinkLabel.Location = new System.Drawing.Point(8, 101);
            this.advancedAdGroupBidChangeLinkLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.advancedAdGroupBidChangeLinkLabel.Name = "advancedAdGroupBidChangeLinkLabel";
            this.advancedAdGroupBidChangeLinkLabel.Size = new System.Drawing.Size(140, 20);
            this.advancedAdGroupBidChangeLinkLabel.TabIndex = 4;
            this.advancedAdGroupBidChangeLinkLabel.TabStop = true;
            this.advancedAdGroupBidChangeLinkLabel.Text = "高级出价修改";
            this.advancedAdGroupBidChangeLinkLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // nagativeKeywordEditor
            // 
            this.nagativeKeywordEditor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nagativeKeywordEditor.Location = new System.Drawing.Point(249, 71);
            this.nagativeKeywordEditor.Name = "nagativeKeywordEditor";
            this.nagativeKeywordEditor.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.nagativeKeywordEditor.Size = new System.Drawing.Size(107, 14);
            this.nagativeKeywordEditor.TabIndex = 3;
            this.nagativeKeywordEditor.TabStop = true;
            // 
            // adgroupBidPriceNumericUpDown
            // 
            this.adgroupBidPriceNumericUpDown.AllowNullValue = false;
            this.adgroupBidPriceNumericUpDown.DefaultMultiDisplayText = null;
            this.adgroupBidPriceNumericUpDown.DefaultSingleDisplayText = null;
            this.adgroupBidPriceNumericUpDown.ForeColor = System.Drawing.Color.Black;
            this.adgroupBidPriceNumericUpDown.Location = new System.Drawing.Point(46, 67);
            this.adgroupBidPriceNumericUpDown.MaxByteLength = 0;
            this.adgroupBidPriceNumericUpDown.Name = "adgroupBidPriceNumericUpDown";
            this.adgroupBidPriceNumericUpDown.Size = new System.Drawing.Size(78, 22);
            this.adgroupBidPriceNumericUpDown.TabIndex = 1;
            // 
            // adgroupNameTextBox
            // 
            this.adgroupNameTextBox.AllowNullValue = false;
            this.adgroupNameTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.adgroupNameTextBox.DefaultMultiDisplayText = null;
            this.adgroupNameTextBox.DefaultSingleDisplayText = null;
            this.adgroupNameTextBox.ForeColor = System.Drawing.Color.Black;
            this.adgroupNameTextBox.Location = new System.Drawing.Point(46, 30);
            this.adgroupNameTextBox.MaxByteLength = 0;
            this.adgroupNameTextBox.Name = "adgroupNameTextBox";
            this.adgroupNameTextBox.Size = new System.Drawing.Size(238, 22);
            this.adgroupNameTextBox.TabIndex = 0;
            // 
            // FenvitorAdGroupEditor
            // 
            this.AccessibleName = "FenvitorAdGroupEditor";
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.adgroupNameTextBox);
            this.Controls.Add(this.adgroupBidPriceNumericUpDown);
            this.Controls.Add(this.nagativeKeywordEditor);
            this.Controls.Add(this.advancedAdGroupBidChangeLinkLabel);
            this.Controls.Add(this.adgroupNegativeKeywordLabel);
            this.Controls.Add(this.adgroupBidPriceLabel);
            this.Controls.Add(this.cboPause);
            this.Controls.Add(this.adgroupStatusChoiceLabel);
            this.Controls.Add(this.adgroupNameLabel);
            this.Controls.Add(this.adgroupStatusTextLabel);
            this.Controls.Add(this.adgroupStatusLabel);
            this.Font = new System.Drawing.Font("Tahoma", 9F);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MinimumSize = new System.Drawing.Size(467, 128);
            this.Name = "FenvitorAdGroupEditor";
            this.Size = new System.Drawing.Size(492, 128);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
