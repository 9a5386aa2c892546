namespace VeldaBex.Concert.Phoenix.SEMObjectEditingApp.Controls
{
    partial class AdvancedChangeUrlDialog
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.rdoReplace = new System.Windows.Forms.RadioButton();
            this.txtReplace = new System.Windows.Forms.TextBox();
            this.txtAppend = new System.Windows.Forms.TextBox();
            this.rdoAppend = new System.Windows.Forms.RadioButton();
            this.txtDelete = new System.Windows.Forms.TextBox();
            this.rdoDeleteParam = new System.Windows.Forms.RadioButton();
            this.lblExample = new System.Windows.Forms.Label();
            this.btnAccept = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.gboBody = new System.Windows.Forms.GroupBox();
            this.rdoDelete = new System.Windows.Forms.RadioButton();
            this.gboBody.SuspendLayout();
            this.SuspendLayout();
            // 
            // rdoReplace
            // 
            this.rdoReplace.AutoSize = true;
            this.rdoReplace.Checked = true;
            this.rdoReplace.Font = new System.Drawing.Font("Tahoma", 9F);
            this.rdoReplace.Location = new System.Drawing.Point(20, 43);
            this.rdoReplace.Margin = new System.Windows.Forms.Padding(0);
            this.rdoReplace.Name = "rdoReplace";
            this.rdoReplace.Size = new System.Drawing.Size(130, 18);
            this.rdoReplace.TabIndex = 1;
            this.rdoReplace.TabStop = true;
            this.rdoReplace.Text = "将每个URL设置为：";
            this.rdoReplace.UseVisualStyleBackColor = true;
            this.rdoReplace.CheckedChanged += new System.EventHandler(this.rdoReplace_CheckedChanged);
            // 
            // txtReplace
            // 
            this.txtReplace.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txtReplace.Location = new System.Drawing.Point(41, 61);
            this.txtReplace.Margin = new System.Windows.Forms.Padding(0, 0, 0, 6);
            this.txtReplace.Name = "txtReplace";
            this.txtReplace.Size = new System.Drawing.Size(339, 22);
            this.txtReplace.TabIndex = 2;
            this.txtReplace.EnabledChanged += new System.EventHandler(this.TextBox_TextChanged);
            this.txtReplace.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // txtAppend
            // 
            this.txtAppend.Enabled = false;
            this.txtAppend.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txtAppend.Location = new System.Drawing.Point(41, 113);
            this.txtAppend.Margin = new System.Windows.Forms.Padding(0, 0, 0, 6);
            this.txtAppend.Name = "txtAppend";
            this.txtAppend.Size = new System.Drawing.Size(339, 22);
            this.txtAppend.TabIndex = 4;
            this.txtAppend.EnabledChanged += new System.EventHandler(this.TextBox_TextChanged);
            this.txtAppend.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // rdoAppend
            // 
            this.rdoAppend.AutoSize = true;
            this.rdoAppend.Font = new System.Drawing.Font("Tahoma", 9F);
            this.rdoAppend.Location = new System.Drawing.Point(20, 95);
            this.rdoAppend.Margin = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.rdoAppend.Name = "rdoAppend";
            this.rdoAppend.Size = new System.Drawing.Size(190, 18);
            this.rdoAppend.TabIndex = 3;
            this.rdoAppend.Text = "在每个URL之后加上这些文字：";
            this.rdoAppend.UseVisualStyleBackColor = true;
            this.rdoAppend.CheckedChanged += new System.EventHandler(this.rdoAppend_CheckedChanged);
            // 
            // txtDelete
            // 
            this.txtDelete.Enabled = false;
            this.txtDelete.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txtDelete.Location = new System.Drawing.Point(41, 165);
            this.txtDelete.Margin = new System.Windows.Forms.Padding(0, 0, 0, 6);
            this.txtDelete.Name = "txtDelete";
            this.txtDelete.Size = new System.Drawing.Size(339, 22);
            this.txtDelete.TabIndex = 6;
            this.txtDelete.EnabledChanged += new System.EventHandler(this.TextBox_TextChanged);
            this.txtDelete.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // rdoDeleteParam
            // 
            this.rdoDeleteParam.AutoSize = true;
            this.rdoDeleteParam.Font = new System.Drawing.Font("Tahoma", 9F);
            this.rdoDeleteParam.Location = new System.Drawing.Point(20, 147);
            this.rdoDeleteParam.Margin = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.rdoDeleteParam.Name = "rdoDeleteParam";
            this.rdoDeleteParam.Size = new System.Drawing.Size(166, 18);
            this.rdoDeleteParam.TabIndex = 5;
            this.rdoDeleteParam.Text = "删除以下名字的URL参数：";
            this.rdoDeleteParam.UseVisualStyleBackColor = true;
            this.rdoDeleteParam.CheckedChanged += new System.EventHandler(this.rdoDeleteParam_CheckedChanged);
            // 
            // lblExample
            // 
            this.lblExample.AutoSize = true;
            this.lblExample.Enabled = false;
            this.lblExample.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblExample.Location = new System.Drawing.Point(38, 199);
            this.lblExample.Margin = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.lblExample.Name = "lblExample";
            this.lblExample.Size = new System.Drawing.Size(336, 28);
            this.lblExample.TabIndex = 7;
            this.lblExample.Text = "例如：输入“source”就会移除任何名为“source”的URL参数，比\r\n如输入“source=Baidu”";
            // 
            // btnAccept
            // 
            this.btnAccept.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAccept.Enabled = false;
            this.btnAccept.Location = new System.Drawing.Point(240, 283);
            this.btnAccept.Margin = new System.Windows.Forms.Padding(4);
            this.btnAccept.Name = "btnAccept";
            this.btnAccept.Size = new System.Drawing.Size(100, 23);
            this.btnAccept.TabIndex = 2;
            this.btnAccept.Text = "改变URL(&A)";
            this.btnAccept.Click += new System.EventHandler(this.btnAccept_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(348, 283);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(4, 4, 4, 0);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.Text = "取消(&C)";
            // 
            // gboBody
            // 
            this.gboBody.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gboBody.Controls.Add(this.rdoDelete);
            this.gboBody.Controls.Add(this.rdoReplace);
            this.gboBody.Controls.Add(this.txtReplace);
            this.gboBody.Controls.Add(this.lblExample);
            this.gboBody.Controls.Add(this.rdoAppend);
            this.gboBody.Controls.Add(this.txtDelete);
            this.gboBody.Controls.Add(this.txtAppend);
            this.gboBody.Controls.Add(this.rdoDeleteParam);
            this.gboBody.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.gboBody.Location = new System.Drawing.Point(16, 12);
            this.gboBody.Margin = new System.Windows.Forms.Padding(7, 3, 7, 4);
            this.gboBody.Name = "gboBody";
            this.gboBody.Padding = new System.Windows.Forms.Padding(20, 5, 16, 12);
            this.gboBody.Size = new System.Drawing.Size(407, 263);
            this.gboBody.TabIndex = 1;
            this.gboBody.TabStop = false;
            this.gboBody.Text = "为所选项更改URL";
            // 
            // rdoDelete
            // 
            this.rdoDelete.AutoSize = true;
            this.rdoDelete.Font = new System.Drawing.Font("Tahoma", 9F);
            this.rdoDelete.Location = new System.Drawing.Point(20, 239);
            this.rdoDelete.Margin = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.rdoDelete.Name = "rdoDelete";
            this.rdoDelete.Size = new System.Drawing.Size(121, 18);
            this.rdoDelete.TabIndex = 8;
            this.rdoDelete.Text = "删除所有选定网址";
            this.rdoDelete.UseVisualStyleBackColor = true;
            this.rdoDelete.CheckedChanged += new System.EventHandler(this.rdoDelete_CheckedChanged);
            // 
            // AdvancedChangeUrlDialog
            // 
            this.AcceptButton = this.btnAccept;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(439, 314);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnAccept);
            this.Controls.Add(this.gboBody);
            this.Font = new System.Drawing.Font("Tahoma", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AdvancedChangeUrlDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "高级网址修改";
            this.gboBody.ResumeLayout(false);
            this.gboBody.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.RadioButton rdoReplace;
        private System.Windows.Forms.TextBox txtReplace;
        private System.Windows.Forms.TextBox txtAppend;
        private System.Windows.Forms.RadioButton rdoAppend;
        private System.Windows.Forms.TextBox txtDelete;
        private System.Windows.Forms.RadioButton rdoDeleteParam;
        private System.Windows.Forms.Label lblExample;
        private DevExpress.XtraEditors.SimpleButton btnAccept;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private System.Windows.Forms.GroupBox gboBody;
        private System.Windows.Forms.RadioButton rdoDelete;
    }
}
