namespace VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.Controls
{
    partial class BulkCreateKeywordsDialog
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

        private void InitializeComponent()
        {
            this.campaignsComboBox = new System.Windows.Forms.ComboBox();
            this.adgroupsComboBox = new System.Windows.Forms.ComboBox();
            this.keywordsLabel = new System.Windows.Forms.Label();
            this.keywordsCountLabel = new System.Windows.Forms.Label();
            this.keywordsTextBox = new System.Windows.Forms.TextBox();
            this.matchTypeLabel = new System.Windows.Forms.Label();
            this.matchTypeComboBox = new System.Windows.Forms.ComboBox();
            this.addBuutton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // campaignsComboBox
            // 
            this.campaignsComboBox.AccessibleName = "campaignsComboBox";
            this.campaignsComboBox.DropDownHeight = 200;
            this.campaignsComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.campaignsComboBox.FormattingEnabled = true;
            this.campaignsComboBox.IntegralHeight = false;
            this.campaignsComboBox.Location = new System.Drawing.Point(13, 8);
            this.campaignsComboBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.campaignsComboBox.Name = "campaignsComboBox";
            this.campaignsComboBox.Size = new System.Drawing.Size(203, 22);
            this.campaignsComboBox.TabIndex = 0;
            this.campaignsComboBox.SelectionChangeCommitted += new System.EventHandler(this.campaignsComboBox_SelectionChangeCommitted);
            // 
            // adgroupsComboBox
            // 
            this.adgroupsComboBox.AccessibleName = "adgroupsComboBox";
            this.adgroupsComboBox.DropDownHeight = 200;
            this.adgroupsComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.adgroupsComboBox.Enabled = false;
            this.adgroupsComboBox.FormattingEnabled = true;
            this.adgroupsComboBox.IntegralHeight = false;
            this.adgroupsComboBox.Location = new System.Drawing.Point(237, 8);
            this.adgroupsComboBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.adgroupsComboBox.Name = "adgroupsComboBox";
            this.adgroupsComboBox.Size = new System.Drawing.Size(203, 22);
            this.adgroupsComboBox.TabIndex = 1;
            this.adgroupsComboBox.SelectionChangeCommitted += new System.EventHandler(this.adgroupsComboBox_SelectionChangeCommitted);
            // 
            // keywordsLabel
            // 
            this.keywordsLabel.AccessibleName = "keywordsLabel";
            this.keywordsLabel.Location = new System.Drawing.Point(13, 36);
            this.keywordsLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.keywordsLabel.Name = "keywordsLabel";
            this.keywordsLabel.Size = new System.Drawing.Size(108, 16);
            this.keywordsLabel.TabIndex = 2;
            this.keywordsLabel.Text = "已添加关键词";
            this.keywordsLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // keywordsCountLabel
            // 
            this.keywordsCountLabel.AccessibleName = "keywordsCountLabel";
            this.keywordsCountLabel.Location = new System.Drawing.Point(121, 36);
            this.keywordsCountLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.keywordsCountLabel.Name = "keywordsCountLabel";
            this.keywordsCountLabel.Size = new System.Drawing.Size(125, 16);
            this.keywordsCountLabel.TabIndex = 3;
            this.keywordsCountLabel.Text = "(0/5000)";
            this.keywordsCountLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // keywordsTextBox
            // 
            this.keywordsTextBox.AccessibleName = "keywordsTextBox";
            this.keywordsTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.keywordsTextBox.Location = new System.Drawing.Point(13, 56);
            this.keywordsTextBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.keywordsTextBox.MaxLength = 200000;
            this.keywordsTextBox.Multiline = true;
            this.keywordsTextBox.Name = "keywordsTextBox";
            this.keywordsTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.keywordsTextBox.Size = new System.Drawing.Size(424, 404);
            this.keywordsTextBox.TabIndex = 4;
            this.keywordsTextBox.WordWrap = false;
            this.keywordsTextBox.TextChanged += new System.EventHandler(this.keywordsTextBox_TextChanged);
            // 
            // matchTypeLabel
            // 
            this.matchTypeLabel.AccessibleName = "matchTypeLabel";
            this.matchTypeLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.matchTypeLabel.Location = new System.Drawing.Point(15, 470);
            this.matchTypeLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.matchTypeLabel.Name = "matchTypeLabel";
            this.matchTypeLabel.Size = new System.Drawing.Size(78, 16);
            this.matchTypeLabel.TabIndex = 5;
            this.matchTypeLabel.Text = "匹配类型";
            this.matchTypeLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // matchTypeComboBox
            // 
            this.matchTypeComboBox.AccessibleName = "matchTypeComboBox";
            this.matchTypeComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.matchTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.matchTypeComboBox.FormattingEnabled = true;
            this.matchTypeComboBox.Location = new System.Drawing.Point(93, 468);
            this.matchTypeComboBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.matchTypeComboBox.Name = "matchTypeComboBox";
            this.matchTypeComboBox.Size = new System.Drawing.Size(110, 22);
            this.matchTypeComboBox.TabIndex = 6;
            // 
            // addBuutton
            // 
            this.addBuutton.AccessibleName = "addBuutton";
            this.addBuutton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.addBuutton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.addBuutton.Enabled = false;
            this.addBuutton.Location = new System.Drawing.Point(342, 468);
            this.addBuutton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.addBuutton.Name = "addBuutton";
            this.addBuutton.Size = new System.Drawing.Size(93, 26);
            this.addBuutton.TabIndex = 7;
            this.addBuutton.Text = "添加到帐户";
            this.addBuutton.UseVisualStyleBackColor = true;
            this.addBuutton.Click += new System.EventHandler(this.addBuutton_Click);
            // 
            // BulkCreateKeywordsDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(449, 499);
            this.Controls.Add(this.addBuutton);
            this.Controls.Add(this.matchTypeComboBox);
            this.Controls.Add(this.matchTypeLabel);
            this.Controls.Add(this.keywordsTextBox);
            this.Controls.Add(this.keywordsCountLabel);
            this.Controls.Add(this.keywordsLabel);
            this.Controls.Add(this.adgroupsComboBox);
            this.Controls.Add(this.campaignsComboBox);
            this.Font = new System.Drawing.Font("Tahoma", 9F);
            this.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BulkCreateKeywordsDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "添加关键词";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ComboBox campaignsComboBox;
        private System.Windows.Forms.ComboBox adgroupsComboBox;
        private System.Windows.Forms.Label keywordsLabel;
        private System.Windows.Forms.Label keywordsCountLabel;
        private System.Windows.Forms.TextBox keywordsTextBox;
        private System.Windows.Forms.Label matchTypeLabel;
        private System.Windows.Forms.ComboBox matchTypeComboBox;
        private System.Windows.Forms.Button addBuutton;
    }
}
