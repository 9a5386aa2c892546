namespace VeldaBex.Concert.Phoenix.SEMObjectEditingApp.Controls
{
    partial class AdvancedReplaceTextDialog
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
            this.btnAccept = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.lblOriginalText = new System.Windows.Forms.Label();
            this.txtOriginalText = new System.Windows.Forms.TextBox();
            this.lblProperty = new System.Windows.Forms.Label();
            this.cboProperty = new System.Windows.Forms.ComboBox();
            this.chkMatchCase = new DevExpress.XtraEditors.CheckEdit();
            this.chkMatchWholeWord = new DevExpress.XtraEditors.CheckEdit();
            this.txtReplaceText = new System.Windows.Forms.TextBox();
            this.lblReplaceText = new System.Windows.Forms.Label();
            this.chkCreateNew = new DevExpress.XtraEditors.CheckEdit();
            this.gbo = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.chkMatchCase.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMatchWholeWord.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCreateNew.Properties)).BeginInit();
            this.gbo.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnAccept
            // 
            this.btnAccept.Enabled = false;
            this.btnAccept.Location = new System.Drawing.Point(224, 215);
            this.btnAccept.Margin = new System.Windows.Forms.Padding(4, 5, 4, 3);
            this.btnAccept.Name = "btnAccept";
            this.btnAccept.Size = new System.Drawing.Size(100, 23);
            this.btnAccept.TabIndex = 2;
            this.btnAccept.Text = "查找匹配项(&F)";
            this.btnAccept.Click += new System.EventHandler(this.btnAccept_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(332, 215);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.Text = "取消(&C)";
            // 
            // lblOriginalText
            // 
            this.lblOriginalText.AutoSize = true;
            this.lblOriginalText.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblOriginalText.Location = new System.Drawing.Point(20, 24);
            this.lblOriginalText.Name = "lblOriginalText";
            this.lblOriginalText.Size = new System.Drawing.Size(67, 14);
            this.lblOriginalText.TabIndex = 3;
            this.lblOriginalText.Text = "查找文字：";
            // 
            // txtOriginalText
            // 
            this.txtOriginalText.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txtOriginalText.Location = new System.Drawing.Point(89, 20);
            this.txtOriginalText.Name = "txtOriginalText";
            this.txtOriginalText.Size = new System.Drawing.Size(290, 22);
            this.txtOriginalText.TabIndex = 4;
            this.txtOriginalText.TextChanged += new System.EventHandler(this.txtOriginalText_TextChanged);
            // 
            // lblProperty
            // 
            this.lblProperty.AutoSize = true;
            this.lblProperty.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblProperty.Location = new System.Drawing.Point(86, 53);
            this.lblProperty.Name = "lblProperty";
            this.lblProperty.Size = new System.Drawing.Size(31, 14);
            this.lblProperty.TabIndex = 5;
            this.lblProperty.Text = "在：";
            // 
            // cboProperty
            // 
            this.cboProperty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboProperty.Font = new System.Drawing.Font("Tahoma", 9F);
            this.cboProperty.FormattingEnabled = true;
            this.cboProperty.Location = new System.Drawing.Point(123, 50);
            this.cboProperty.Name = "cboProperty";
            this.cboProperty.Size = new System.Drawing.Size(222, 22);
            this.cboProperty.TabIndex = 6;
            // 
            // chkMatchCase
            // 
            this.chkMatchCase.Location = new System.Drawing.Point(87, 80);
            this.chkMatchCase.Name = "chkMatchCase";
            this.chkMatchCase.Properties.Caption = "区分大小写";
            this.chkMatchCase.Size = new System.Drawing.Size(292, 19);
            this.chkMatchCase.TabIndex = 7;
            // 
            // chkMatchWholeWord
            // 
            this.chkMatchWholeWord.Location = new System.Drawing.Point(87, 107);
            this.chkMatchWholeWord.Name = "chkMatchWholeWord";
            this.chkMatchWholeWord.Properties.Caption = "仅查找完全相同的文字";
            this.chkMatchWholeWord.Size = new System.Drawing.Size(292, 19);
            this.chkMatchWholeWord.TabIndex = 8;
            // 
            // txtReplaceText
            // 
            this.txtReplaceText.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txtReplaceText.Location = new System.Drawing.Point(89, 134);
            this.txtReplaceText.Name = "txtReplaceText";
            this.txtReplaceText.Size = new System.Drawing.Size(290, 22);
            this.txtReplaceText.TabIndex = 10;
            // 
            // lblReplaceText
            // 
            this.lblReplaceText.AutoSize = true;
            this.lblReplaceText.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblReplaceText.Location = new System.Drawing.Point(20, 138);
            this.lblReplaceText.Name = "lblReplaceText";
            this.lblReplaceText.Size = new System.Drawing.Size(55, 14);
            this.lblReplaceText.TabIndex = 9;
            this.lblReplaceText.Text = "替换为：";
            // 
            // chkCreateNew
            // 
            this.chkCreateNew.Location = new System.Drawing.Point(21, 164);
            this.chkCreateNew.Name = "chkCreateNew";
            this.chkCreateNew.Properties.Caption = "复制选择的行，并添加到副本中";
            this.chkCreateNew.Size = new System.Drawing.Size(358, 19);
            this.chkCreateNew.TabIndex = 11;
            // 
            // gbo
            // 
            this.gbo.Controls.Add(this.txtOriginalText);
            this.gbo.Controls.Add(this.chkCreateNew);
            this.gbo.Controls.Add(this.txtReplaceText);
            this.gbo.Controls.Add(this.lblReplaceText);
            this.gbo.Controls.Add(this.lblOriginalText);
            this.gbo.Controls.Add(this.chkMatchWholeWord);
            this.gbo.Controls.Add(this.lblProperty);
            this.gbo.Controls.Add(this.chkMatchCase);
            this.gbo.Controls.Add(this.cboProperty);
            this.gbo.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.gbo.Location = new System.Drawing.Point(16, 12);
            this.gbo.Name = "gbo";
            this.gbo.Size = new System.Drawing.Size(391, 195);
            this.gbo.TabIndex = 1;
            this.gbo.TabStop = false;
            this.gbo.Text = "将文字替换到选择条目中";
            // 
            // AdvancedReplaceTextDialog
            // 
            this.AcceptButton = this.btnAccept;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(423, 246);
            this.Controls.Add(this.gbo);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnAccept);
            this.Font = new System.Drawing.Font("Tahoma", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AdvancedReplaceTextDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "替换文字";
            ((System.ComponentModel.ISupportInitialize)(this.chkMatchCase.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMatchWholeWord.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCreateNew.Properties)).EndInit();
            this.gbo.ResumeLayout(false);
            this.gbo.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton btnAccept;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private System.Windows.Forms.Label lblOriginalText;
        private System.Windows.Forms.TextBox txtOriginalText;
        private System.Windows.Forms.Label lblProperty;
        private System.Windows.Forms.ComboBox cboProperty;
        private DevExpress.XtraEditors.CheckEdit chkMatchCase;
        private DevExpress.XtraEditors.CheckEdit chkMatchWholeWord;
        private System.Windows.Forms.TextBox txtReplaceText;
        private System.Windows.Forms.Label lblReplaceText;
        private DevExpress.XtraEditors.CheckEdit chkCreateNew;
        private System.Windows.Forms.GroupBox gbo;
    }
}
