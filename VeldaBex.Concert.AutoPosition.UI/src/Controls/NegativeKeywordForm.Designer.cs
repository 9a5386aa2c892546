namespace VeldaBex.Concert.AutoPosition.UI.Controls
{
    partial class NegativeKeywordForm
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
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.btnSubmit = new DevExpress.XtraEditors.SimpleButton();
            this.lblNagetiveKeywordsCount = new System.Windows.Forms.Label();
            this.txtNagativeKeywords = new DevExpress.XtraEditors.MemoEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.ckbShowNegativeKeywords = new System.Windows.Forms.CheckBox();
            this.ckbShowNegativeKeywordsRank = new System.Windows.Forms.CheckBox();
            this.checkBoxEnable = new System.Windows.Forms.CheckBox();
            this.checkBoxApplyAll = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.txtNagativeKeywords.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(355, 408);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(62, 27);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "关闭";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnSubmit
            // 
            this.btnSubmit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSubmit.Location = new System.Drawing.Point(287, 408);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new System.Drawing.Size(61, 27);
            this.btnSubmit.TabIndex = 1;
            this.btnSubmit.Text = "提交";
            this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
            // 
            // lblNagetiveKeywordsCount
            // 
            this.lblNagetiveKeywordsCount.AutoSize = true;
            this.lblNagetiveKeywordsCount.Location = new System.Drawing.Point(241, 367);
            this.lblNagetiveKeywordsCount.Name = "lblNagetiveKeywordsCount";
            this.lblNagetiveKeywordsCount.Size = new System.Drawing.Size(0, 14);
            this.lblNagetiveKeywordsCount.TabIndex = 2;
            // 
            // txtNagativeKeywords
            // 
            this.txtNagativeKeywords.Location = new System.Drawing.Point(35, 70);
            this.txtNagativeKeywords.Name = "txtNagativeKeywords";
            this.txtNagativeKeywords.Properties.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtNagativeKeywords.Properties.WordWrap = false;
            this.txtNagativeKeywords.Size = new System.Drawing.Size(381, 283);
            this.txtNagativeKeywords.TabIndex = 3;
            this.txtNagativeKeywords.EditValueChanged += new System.EventHandler(this.txtNagativeKeywords_TextChanged);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(33, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(329, 28);
            this.label1.TabIndex = 4;
            this.label1.Text = "下列关键词将不会进行竞价\r\n（每行输入一个关键词）输入[整容]则匹配包含整容的关键词";
            // 
            // ckbShowNegativeKeywords
            // 
            this.ckbShowNegativeKeywords.AutoSize = true;
            this.ckbShowNegativeKeywords.Checked = true;
            this.ckbShowNegativeKeywords.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbShowNegativeKeywords.Location = new System.Drawing.Point(35, 363);
            this.ckbShowNegativeKeywords.Name = "ckbShowNegativeKeywords";
            this.ckbShowNegativeKeywords.Size = new System.Drawing.Size(110, 18);
            this.ckbShowNegativeKeywords.TabIndex = 5;
            this.ckbShowNegativeKeywords.Text = "显示禁止关键词";
            this.ckbShowNegativeKeywords.UseVisualStyleBackColor = true;
            this.ckbShowNegativeKeywords.CheckedChanged += new System.EventHandler(this.ckbShowNegativeKeywords_CheckedChanged);
            // 
            // ckbShowNegativeKeywordsRank
            // 
            this.ckbShowNegativeKeywordsRank.AutoSize = true;
            this.ckbShowNegativeKeywordsRank.Checked = true;
            this.ckbShowNegativeKeywordsRank.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbShowNegativeKeywordsRank.Location = new System.Drawing.Point(35, 386);
            this.ckbShowNegativeKeywordsRank.Name = "ckbShowNegativeKeywordsRank";
            this.ckbShowNegativeKeywordsRank.Size = new System.Drawing.Size(110, 18);
            this.ckbShowNegativeKeywordsRank.TabIndex = 5;
            this.ckbShowNegativeKeywordsRank.Text = "显示禁止词排名";
            this.ckbShowNegativeKeywordsRank.UseVisualStyleBackColor = true;
            // 
            // checkBoxEnable
            // 
            this.checkBoxEnable.AutoSize = true;
            this.checkBoxEnable.Checked = true;
            this.checkBoxEnable.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxEnable.Location = new System.Drawing.Point(14, 7);
            this.checkBoxEnable.Name = "checkBoxEnable";
            this.checkBoxEnable.Size = new System.Drawing.Size(110, 18);
            this.checkBoxEnable.TabIndex = 6;
            this.checkBoxEnable.Text = "启用禁止关键词";
            this.checkBoxEnable.UseVisualStyleBackColor = true;
            this.checkBoxEnable.CheckedChanged += new System.EventHandler(this.checkBoxEnable_CheckedChanged);
            // 
            // checkBoxApplyAll
            // 
            this.checkBoxApplyAll.AutoSize = true;
            this.checkBoxApplyAll.Location = new System.Drawing.Point(35, 412);
            this.checkBoxApplyAll.Name = "checkBoxApplyAll";
            this.checkBoxApplyAll.Size = new System.Drawing.Size(194, 18);
            this.checkBoxApplyAll.TabIndex = 7;
            this.checkBoxApplyAll.Text = "禁止词设置应用于当前所有任务";
            this.checkBoxApplyAll.UseVisualStyleBackColor = true;
            // 
            // NegativeKeywordForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(447, 449);
            this.Controls.Add(this.checkBoxApplyAll);
            this.Controls.Add(this.checkBoxEnable);
            this.Controls.Add(this.ckbShowNegativeKeywordsRank);
            this.Controls.Add(this.ckbShowNegativeKeywords);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtNagativeKeywords);
            this.Controls.Add(this.lblNagetiveKeywordsCount);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnSubmit);
            this.Font = new System.Drawing.Font("Tahoma", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NegativeKeywordForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "禁止关键词";
            ((System.ComponentModel.ISupportInitialize)(this.txtNagativeKeywords.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.SimpleButton btnClose;
        private DevExpress.XtraEditors.SimpleButton btnSubmit;
        private System.Windows.Forms.Label lblNagetiveKeywordsCount;
        private DevExpress.XtraEditors.MemoEdit txtNagativeKeywords;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox ckbShowNegativeKeywords;
        private System.Windows.Forms.CheckBox ckbShowNegativeKeywordsRank;
        private System.Windows.Forms.CheckBox checkBoxEnable;
        private System.Windows.Forms.CheckBox checkBoxApplyAll;
    }
}
