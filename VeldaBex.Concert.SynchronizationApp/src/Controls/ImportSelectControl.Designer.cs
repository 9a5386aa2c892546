namespace VeldaBex.Concert.SynchronizationApp.Controls
{
    partial class ImportSelectControl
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnNext = new DevExpress.XtraEditors.SimpleButton();
            this.label1 = new System.Windows.Forms.Label();
            this.lblFileName = new System.Windows.Forms.Label();
            this.btnBrowse = new DevExpress.XtraEditors.SimpleButton();
            this.cbSourceType = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.cbTargetAccount = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.lblPath = new System.Windows.Forms.Label();
            this.lblSourceType = new System.Windows.Forms.Label();
            this.lblTargetAccount = new System.Windows.Forms.Label();
            this.picTitle = new System.Windows.Forms.PictureBox();
            this.panelAlert = new System.Windows.Forms.Panel();
            this.lbInvaildMessage = new System.Windows.Forms.Label();
            this.picAlert = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.cbSourceType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbTargetAccount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTitle)).BeginInit();
            this.panelAlert.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAlert)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(317, 255);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(76, 25);
            this.btnCancel.TabIndex = 25;
            this.btnCancel.Text = "取消";
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(225, 255);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(76, 25);
            this.btnNext.TabIndex = 24;
            this.btnNext.Text = "下一步";
            // 
            // label1
            // 
            this.label1.AutoEllipsis = true;
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(123, 159);
            this.label1.MaximumSize = new System.Drawing.Size(290, 100);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(284, 30);
            this.label1.TabIndex = 22;
            this.label1.Text = "请导入所选“文件来源”导出的数据文件，支持csv和txt格式。";
            // 
            // lblFileName
            // 
            this.lblFileName.AutoEllipsis = true;
            this.lblFileName.AutoSize = true;
            this.lblFileName.Location = new System.Drawing.Point(206, 129);
            this.lblFileName.MaximumSize = new System.Drawing.Size(200, 13);
            this.lblFileName.Name = "lblFileName";
            this.lblFileName.Size = new System.Drawing.Size(0, 13);
            this.lblFileName.TabIndex = 21;
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point(125, 125);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(76, 25);
            this.btnBrowse.TabIndex = 20;
            this.btnBrowse.Text = "浏览";
            // 
            // cbSourceType
            // 
            this.cbSourceType.Location = new System.Drawing.Point(125, 91);
            this.cbSourceType.Name = "cbSourceType";
            this.cbSourceType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbSourceType.Size = new System.Drawing.Size(157, 20);
            this.cbSourceType.TabIndex = 19;
            // 
            // cbTargetAccount
            // 
            this.cbTargetAccount.Location = new System.Drawing.Point(125, 57);
            this.cbTargetAccount.Name = "cbTargetAccount";
            this.cbTargetAccount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbTargetAccount.Size = new System.Drawing.Size(197, 20);
            this.cbTargetAccount.TabIndex = 18;
            // 
            // lblPath
            // 
            this.lblPath.AutoSize = true;
            this.lblPath.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPath.Location = new System.Drawing.Point(34, 129);
            this.lblPath.Name = "lblPath";
            this.lblPath.Size = new System.Drawing.Size(85, 13);
            this.lblPath.TabIndex = 17;
            this.lblPath.Text = "请选择文件：";
            // 
            // lblSourceType
            // 
            this.lblSourceType.AutoSize = true;
            this.lblSourceType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSourceType.Location = new System.Drawing.Point(21, 94);
            this.lblSourceType.Name = "lblSourceType";
            this.lblSourceType.Size = new System.Drawing.Size(98, 13);
            this.lblSourceType.TabIndex = 16;
            this.lblSourceType.Text = "导入文件来源：";
            // 
            // lblTargetAccount
            // 
            this.lblTargetAccount.AutoSize = true;
            this.lblTargetAccount.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTargetAccount.Location = new System.Drawing.Point(47, 60);
            this.lblTargetAccount.Name = "lblTargetAccount";
            this.lblTargetAccount.Size = new System.Drawing.Size(72, 13);
            this.lblTargetAccount.TabIndex = 15;
            this.lblTargetAccount.Text = "导入账户：";
            // 
            // picTitle
            // 
            this.picTitle.Location = new System.Drawing.Point(0, 0);
            this.picTitle.Name = "picTitle";
            this.picTitle.Size = new System.Drawing.Size(430, 50);
            this.picTitle.TabIndex = 26;
            this.picTitle.TabStop = false;
            // 
            // panelAlert
            // 
            this.panelAlert.Controls.Add(this.lbInvaildMessage);
            this.panelAlert.Controls.Add(this.picAlert);
            this.panelAlert.Location = new System.Drawing.Point(37, 205);
            this.panelAlert.Name = "panelAlert";
            this.panelAlert.Size = new System.Drawing.Size(367, 44);
            this.panelAlert.TabIndex = 34;
            this.panelAlert.Visible = false;
            // 
            // lbInvaildMessage
            // 
            this.lbInvaildMessage.AutoEllipsis = true;
            this.lbInvaildMessage.AutoSize = true;
            this.lbInvaildMessage.Location = new System.Drawing.Point(25, 8);
            this.lbInvaildMessage.MaximumSize = new System.Drawing.Size(340, 26);
            this.lbInvaildMessage.Name = "lbInvaildMessage";
            this.lbInvaildMessage.Size = new System.Drawing.Size(337, 26);
            this.lbInvaildMessage.TabIndex = 34;
            this.lbInvaildMessage.Text = "共计n个共计共计n个共计n个共计n个共计n个共计n个n个共计共计n个共计n个共计n个共计n个共计n个共计n个共计n个共计n个共计n个n个共计n个共计n个共计";
            // 
            // picAlert
            // 
            this.picAlert.Location = new System.Drawing.Point(3, 5);
            this.picAlert.Name = "picAlert";
            this.picAlert.Size = new System.Drawing.Size(16, 17);
            this.picAlert.TabIndex = 32;
            this.picAlert.TabStop = false;
            // 
            // ImportSelectControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelAlert);
            this.Controls.Add(this.picTitle);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblFileName);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.cbSourceType);
            this.Controls.Add(this.cbTargetAccount);
            this.Controls.Add(this.lblPath);
            this.Controls.Add(this.lblSourceType);
            this.Controls.Add(this.lblTargetAccount);
            this.Name = "ImportSelectControl";
            this.Size = new System.Drawing.Size(430, 290);
            ((System.ComponentModel.ISupportInitialize)(this.cbSourceType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbTargetAccount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTitle)).EndInit();
            this.panelAlert.ResumeLayout(false);
            this.panelAlert.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAlert)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnNext;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblFileName;
        private DevExpress.XtraEditors.SimpleButton btnBrowse;
        private DevExpress.XtraEditors.ImageComboBoxEdit cbSourceType;
        private DevExpress.XtraEditors.ImageComboBoxEdit cbTargetAccount;
        private System.Windows.Forms.Label lblPath;
        private System.Windows.Forms.Label lblSourceType;
        private System.Windows.Forms.Label lblTargetAccount;
        private System.Windows.Forms.PictureBox picTitle;
        private System.Windows.Forms.Panel panelAlert;
        private System.Windows.Forms.Label lbInvaildMessage;
        private System.Windows.Forms.PictureBox picAlert;
    }
}
