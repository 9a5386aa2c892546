namespace VeldaBex.Concert.Shell
{
    partial class UpgradeControl
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblLicenseKey;
        private System.Windows.Forms.Label lblBuyStandardPrompt;
        private System.Windows.Forms.Label lblLicenseName;
        public DevExpress.XtraEditors.SimpleButton btnOK;
        private System.Windows.Forms.LinkLabel lnkCopy;
        private DevExpress.XtraEditors.SimpleButton sageButtonBuy;
        private System.Windows.Forms.Label lblContactPrompt;
        private System.Windows.Forms.LinkLabel lnkMail;
        public DevExpress.XtraEditors.SimpleButton sageButtonCancel;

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
            this.lblLicenseKey = new System.Windows.Forms.Label();
            this.lblBuyStandardPrompt = new System.Windows.Forms.Label();
            this.lblLicenseName = new System.Windows.Forms.Label();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.lnkCopy = new System.Windows.Forms.LinkLabel();
            this.sageButtonBuy = new DevExpress.XtraEditors.SimpleButton();
            this.lblContactPrompt = new System.Windows.Forms.Label();
            this.lnkMail = new System.Windows.Forms.LinkLabel();
            this.sageButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // lblLicenseKey
            // 
            this.lblLicenseKey.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lblLicenseKey.Location = new System.Drawing.Point(104, 22);
            this.lblLicenseKey.Name = "lblLicenseKey";
            this.lblLicenseKey.Size = new System.Drawing.Size(290, 18);
            this.lblLicenseKey.TabIndex = 14;
            this.lblLicenseKey.Text = "00000000-0000-0000-0000-000000000000";
            // 
            // lblBuyStandardPrompt
            // 
            this.lblBuyStandardPrompt.AutoSize = true;
            this.lblBuyStandardPrompt.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.lblBuyStandardPrompt.Location = new System.Drawing.Point(12, 49);
            this.lblBuyStandardPrompt.Name = "label4";
            this.lblBuyStandardPrompt.Padding = new System.Windows.Forms.Padding(9, 0, 0, 0);
            this.lblBuyStandardPrompt.Size = new System.Drawing.Size(564, 16);
            this.lblBuyStandardPrompt.TabIndex = 11;
            this.lblBuyStandardPrompt.Text = "To Remove the 50 ads/keywords daily upload limitation, please purchase the standard Edition.  ";
            this.lblBuyStandardPrompt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblLicenseName
            // 
            this.lblLicenseName.AutoSize = true;
            this.lblLicenseName.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblLicenseName.Location = new System.Drawing.Point(23, 22);
            this.lblLicenseName.Name = "lblLicenseName";
            this.lblLicenseName.Size = new System.Drawing.Size(75, 14);
            this.lblLicenseName.TabIndex = 9;
            this.lblLicenseName.Text = "License Key:";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(500, 180);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(76, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "&Back";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // lnkCopy
            // 
            this.lnkCopy.AutoSize = true;
            this.lnkCopy.Location = new System.Drawing.Point(390, 22);
            this.lnkCopy.Name = "linkLabel1";
            this.lnkCopy.Size = new System.Drawing.Size(34, 14);
            this.lnkCopy.TabIndex = 15;
            this.lnkCopy.TabStop = true;
            this.lnkCopy.Text = "Copy";
            this.lnkCopy.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            this.lnkCopy.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.linkLabel1_MouseDoubleClick);
            // 
            // sageButtonBuy
            // 
            this.sageButtonBuy.Location = new System.Drawing.Point(185, 85);
            this.sageButtonBuy.Name = "sageButtonBuy";
            this.sageButtonBuy.Size = new System.Drawing.Size(177, 33);
            this.sageButtonBuy.TabIndex = 16;
            this.sageButtonBuy.Text = "Buy Standard Edition Now";
            this.sageButtonBuy.Click += new System.EventHandler(this.sageButtonBuy_Click);
            // 
            // lblContactPrompt
            // 
            this.lblContactPrompt.AutoSize = true;
            this.lblContactPrompt.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.lblContactPrompt.Location = new System.Drawing.Point(12, 157);
            this.lblContactPrompt.Name = "label1";
            this.lblContactPrompt.Padding = new System.Windows.Forms.Padding(9, 0, 0, 0);
            this.lblContactPrompt.Size = new System.Drawing.Size(383, 16);
            this.lblContactPrompt.TabIndex = 17;
            this.lblContactPrompt.Text = "If you want to purchase multi-user license, please contact us at ";
            this.lblContactPrompt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lnkMail
            // 
            this.lnkMail.AutoSize = true;
            this.lnkMail.Location = new System.Drawing.Point(390, 157);
            this.lnkMail.Name = "linkLabelMail";
            this.lnkMail.Size = new System.Drawing.Size(129, 14);
            this.lnkMail.TabIndex = 18;
            this.lnkMail.TabStop = true;
            this.lnkMail.Text = "desktop-support@vendor.example";
            this.lnkMail.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelMail_LinkClicked);
            // 
            // sageButtonCancel
            // 
            this.sageButtonCancel.Location = new System.Drawing.Point(500, 180);
            this.sageButtonCancel.Name = "sageButtonCancel";
            this.sageButtonCancel.Size = new System.Drawing.Size(76, 23);
            this.sageButtonCancel.TabIndex = 19;
            this.sageButtonCancel.Text = "Cancel";
            // 
            // UpgradeControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lnkMail);
            this.Controls.Add(this.lblContactPrompt);
            this.Controls.Add(this.sageButtonBuy);
            this.Controls.Add(this.lnkCopy);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lblLicenseKey);
            this.Controls.Add(this.lblBuyStandardPrompt);
            this.Controls.Add(this.lblLicenseName);
            this.Controls.Add(this.sageButtonCancel);
            this.Font = new System.Drawing.Font("Tahoma", 9F);
            this.Name = "UpgradeControl";
            this.Size = new System.Drawing.Size(590, 210);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
