namespace VeldaBex.Concert.Phoenix.SEMObjectEditingApp.Controls
{
    partial class NagativeKeywordSettingDialog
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
            this.lblDesc = new System.Windows.Forms.Label();
            this.lblNagativeKeyword = new System.Windows.Forms.Label();
            this.lblExactNagativeKeyword = new System.Windows.Forms.Label();
            this.rtbNagativeKeywords = new System.Windows.Forms.RichTextBox();
            this.rtbExactNagativeKeywords = new System.Windows.Forms.RichTextBox();
            this.lblExactNagativeKeywordCount = new System.Windows.Forms.Label();
            this.lblNagativeKeywordCount = new System.Windows.Forms.Label();
            this.picError = new System.Windows.Forms.PictureBox();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblError = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.picError)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblDesc
            // 
            this.lblDesc.AutoSize = true;
            this.lblDesc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDesc.Location = new System.Drawing.Point(5, 3);
            this.lblDesc.Margin = new System.Windows.Forms.Padding(5, 3, 3, 5);
            this.lblDesc.Name = "lblDesc";
            this.lblDesc.Size = new System.Drawing.Size(389, 26);
            this.lblDesc.TabIndex = 0;
            this.lblDesc.Text = "以下设置仅对“广泛”、“短语”匹配的关键词生效。每行1词，每词20汉字以内，最多100项。";
            // 
            // lblNagativeKeyword
            // 
            this.lblNagativeKeyword.AutoSize = true;
            this.lblNagativeKeyword.Location = new System.Drawing.Point(4, 9);
            this.lblNagativeKeyword.Name = "lblNagativeKeyword";
            this.lblNagativeKeyword.Size = new System.Drawing.Size(67, 14);
            this.lblNagativeKeyword.TabIndex = 1;
            this.lblNagativeKeyword.Text = "否定关键词";
            // 
            // lblExactNagativeKeyword
            // 
            this.lblExactNagativeKeyword.AutoSize = true;
            this.lblExactNagativeKeyword.Location = new System.Drawing.Point(832, 205);
            this.lblExactNagativeKeyword.Name = "lblExactNagativeKeyword";
            this.lblExactNagativeKeyword.Size = new System.Drawing.Size(91, 14);
            this.lblExactNagativeKeyword.TabIndex = 1;
            this.lblExactNagativeKeyword.Text = "精确否定关键词";
            // 
            // rtbNagativeKeywords
            // 
            this.rtbNagativeKeywords.Location = new System.Drawing.Point(7, 37);
            this.rtbNagativeKeywords.Multiline = true;
            this.rtbNagativeKeywords.Name = "rtbNagativeKeywords";
            this.rtbNagativeKeywords.Size = new System.Drawing.Size(400, 322);
            this.rtbNagativeKeywords.TabIndex = 3;
            this.rtbNagativeKeywords.TextChanged += new System.EventHandler(this.rtbNagativeKeywords_TextChanged);
            this.rtbNagativeKeywords.KeyDown += new System.Windows.Forms.KeyEventHandler(this.rtbNagativeKeywords_KeyDown);
            // 
            // rtbExactNagativeKeywords
            // 
            this.rtbExactNagativeKeywords.Location = new System.Drawing.Point(835, 222);
            this.rtbExactNagativeKeywords.Name = "rtbExactNagativeKeywords";
            this.rtbExactNagativeKeywords.Size = new System.Drawing.Size(203, 312);
            this.rtbExactNagativeKeywords.TabIndex = 3;
            this.rtbExactNagativeKeywords.Text = "";
            this.rtbExactNagativeKeywords.Visible = false;
            this.rtbExactNagativeKeywords.TextChanged += new System.EventHandler(this.rtbExactNagativeKeywords_TextChanged);
            // 
            // lblExactNagativeKeywordCount
            // 
            this.lblExactNagativeKeywordCount.AutoSize = true;
            this.lblExactNagativeKeywordCount.Location = new System.Drawing.Point(919, 205);
            this.lblExactNagativeKeywordCount.Name = "lblExactNagativeKeywordCount";
            this.lblExactNagativeKeywordCount.Size = new System.Drawing.Size(50, 14);
            this.lblExactNagativeKeywordCount.TabIndex = 4;
            this.lblExactNagativeKeywordCount.Text = "(0/100)";
            // 
            // lblNagativeKeywordCount
            // 
            this.lblNagativeKeywordCount.AutoSize = true;
            this.lblNagativeKeywordCount.Location = new System.Drawing.Point(77, 9);
            this.lblNagativeKeywordCount.Name = "lblNagativeKeywordCount";
            this.lblNagativeKeywordCount.Size = new System.Drawing.Size(50, 14);
            this.lblNagativeKeywordCount.TabIndex = 4;
            this.lblNagativeKeywordCount.Text = "(0/100)";
            // 
            // picError
            // 
            this.picError.Location = new System.Drawing.Point(7, 9);
            this.picError.Margin = new System.Windows.Forms.Padding(0);
            this.picError.Name = "picError";
            this.picError.Size = new System.Drawing.Size(16, 16);
            this.picError.TabIndex = 1;
            this.picError.TabStop = false;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(246, 4);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "确定(&O)";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(332, 4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.Text = "取消(&C)";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.Controls.Add(this.lblDesc, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.panel2, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.panel1, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.panel3, 0, 3);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 4;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(420, 472);
            this.tableLayoutPanel2.TabIndex = 6;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblError);
            this.panel1.Controls.Add(this.picError);
            this.panel1.Location = new System.Drawing.Point(3, 403);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(414, 32);
            this.panel1.TabIndex = 1;
            // 
            // lblError
            // 
            this.lblError.AutoSize = true;
            this.lblError.Location = new System.Drawing.Point(27, 11);
            this.lblError.Name = "lblError";
            this.lblError.Size = new System.Drawing.Size(0, 14);
            this.lblError.TabIndex = 2;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lblNagativeKeyword);
            this.panel2.Controls.Add(this.rtbNagativeKeywords);
            this.panel2.Controls.Add(this.lblNagativeKeywordCount);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(3, 38);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(414, 359);
            this.panel2.TabIndex = 2;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.btnCancel);
            this.panel3.Controls.Add(this.btnOK);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(3, 441);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(414, 30);
            this.panel3.TabIndex = 7;
            // 
            // NagativeKeywordSettingDialog
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(423, 475);
            this.Controls.Add(this.lblExactNagativeKeywordCount);
            this.Controls.Add(this.tableLayoutPanel2);
            this.Controls.Add(this.rtbExactNagativeKeywords);
            this.Controls.Add(this.lblExactNagativeKeyword);
            this.Font = new System.Drawing.Font("Tahoma", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NagativeKeywordSettingDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "否定关键词设置";
            ((System.ComponentModel.ISupportInitialize)(this.picError)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblDesc;
        private System.Windows.Forms.Label lblNagativeKeyword;
        private System.Windows.Forms.Label lblExactNagativeKeyword;
        private System.Windows.Forms.RichTextBox rtbNagativeKeywords;
        private System.Windows.Forms.RichTextBox rtbExactNagativeKeywords;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private System.Windows.Forms.Label lblExactNagativeKeywordCount;
        private System.Windows.Forms.Label lblNagativeKeywordCount;
        private System.Windows.Forms.PictureBox picError;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lblError;
        private System.Windows.Forms.Panel panel3;
    }
}
