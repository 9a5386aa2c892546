namespace VeldaBex.Concert.Shell
{
    partial class ExpireWarningControl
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
            this.panMessage = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Location = new System.Drawing.Point(500, 85);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "button1";
            // 
            // panMessage
            // 
            this.panMessage.Location = new System.Drawing.Point(23, 14);
            this.panMessage.Name = "panMessage";
            this.panMessage.Size = new System.Drawing.Size(552, 46);
            this.panMessage.TabIndex = 5;
            // 
            // ExpireWarningControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panMessage);
            this.Controls.Add(this.btnClose);
            this.Name = "ExpireWarningControl";
            this.Size = new System.Drawing.Size(590, 115);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panMessage;
        public DevExpress.XtraEditors.SimpleButton btnClose;
    }
}
