namespace VeldaBex.Concert.Shell
{
    partial class FormRegistrationError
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
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.sageButtonOK = new DevExpress.XtraEditors.SimpleButton();
            this.labelText = new System.Windows.Forms.Label();
            this.linkLabelLog = new System.Windows.Forms.LinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new System.Drawing.Point(266, 28);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(150, 14);
            this.linkLabel1.TabIndex = 2;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "support@vendor.example.";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(20, 19);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(37, 37);
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;
            // 
            // sageButtonOK
            // 
            this.sageButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.sageButtonOK.Location = new System.Drawing.Point(189, 66);
            this.sageButtonOK.Name = "sageButtonOK";
            this.sageButtonOK.Size = new System.Drawing.Size(76, 23);
            this.sageButtonOK.TabIndex = 0;
            this.sageButtonOK.Text = "OK";
            // 
            // labelText
            // 
            this.labelText.Location = new System.Drawing.Point(68, 14);
            this.labelText.Name = "labelText";
            this.labelText.Size = new System.Drawing.Size(392, 42);
            this.labelText.TabIndex = 3;
            this.labelText.Text = "Registration failed, please try again. If the problem continues, please access the              and send it to\r\n";
            // 
            // linkLabelLog
            // 
            this.linkLabelLog.AutoSize = true;
            this.linkLabelLog.Location = new System.Drawing.Point(131, 28);
            this.linkLabelLog.Name = "linkLabelLog";
            this.linkLabelLog.Size = new System.Drawing.Size(53, 14);
            this.linkLabelLog.TabIndex = 4;
            this.linkLabelLog.TabStop = true;
            this.linkLabelLog.Text = "error log";
            this.linkLabelLog.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelLog_LinkClicked);
            // 
            // FormRegistrationError
            // 
            this.AcceptButton = this.sageButtonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.sageButtonOK;
            this.ClientSize = new System.Drawing.Size(461, 101);
            this.Controls.Add(this.linkLabelLog);
            this.Controls.Add(this.sageButtonOK);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.linkLabel1);
            this.Controls.Add(this.labelText);
            this.Font = new System.Drawing.Font("Tahoma", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormRegistrationError";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Error";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private DevExpress.XtraEditors.SimpleButton sageButtonOK;
        private System.Windows.Forms.Label labelText;
        private System.Windows.Forms.LinkLabel linkLabelLog;
    }
}
