namespace VeldaBex.Concert.Shell
{
    partial class InfoControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InfoControl));
            this.lblCopyRights = new System.Windows.Forms.Label();
            this.panInfo = new System.Windows.Forms.Panel();
            this.lblWarning = new System.Windows.Forms.Label();
            this.lnkWebset = new System.Windows.Forms.LinkLabel();
            this.lblVersion = new System.Windows.Forms.Label();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.lnkChangeLicenseKey = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            // 
            // lblCopyRights
            // 
            this.lblCopyRights.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblCopyRights.Location = new System.Drawing.Point(23, 57);
            this.lblCopyRights.Name = "lblCopyRights";
            this.lblCopyRights.Size = new System.Drawing.Size(226, 15);
            this.lblCopyRights.TabIndex = 14;
            this.lblCopyRights.Text = "© 2012 veldaBex LLC. All rights reserved.";
            // 
            // panInfo
            // 
            this.panInfo.Location = new System.Drawing.Point(343, 7);
            this.panInfo.Name = "panInfo";
            this.panInfo.Size = new System.Drawing.Size(233, 80);
            this.panInfo.TabIndex = 12;
            this.panInfo.Visible = false;
            // 
            // lblWarning
            // 
            this.lblWarning.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.lblWarning.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.lblWarning.Location = new System.Drawing.Point(15, 95);
            this.lblWarning.Name = "lblWarning";
            this.lblWarning.Padding = new System.Windows.Forms.Padding(9, 0, 0, 0);
            this.lblWarning.Size = new System.Drawing.Size(561, 78);
            this.lblWarning.TabIndex = 11;
            this.lblWarning.Text = resources.GetString("lblWarning.Text");
            this.lblWarning.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lnkWebset
            // 
            this.lnkWebset.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lnkWebset.Location = new System.Drawing.Point(23, 72);
            this.lnkWebset.Name = "lnkWebset";
            this.lnkWebset.Size = new System.Drawing.Size(106, 15);
            this.lnkWebset.TabIndex = 1;
            this.lnkWebset.TabStop = true;
            this.lnkWebset.Text = "www.veldabex.example";
            this.lnkWebset.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lkbWebset_LinkClicked);
            // 
            // lblVersion
            // 
            this.lblVersion.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblVersion.Location = new System.Drawing.Point(23, 42);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(150, 15);
            this.lblVersion.TabIndex = 9;
            this.lblVersion.Text = "Version 1.0.0.0";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(500, 180);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(76, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "&OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // lnkChangeLicenseKey
            // 
            this.lnkChangeLicenseKey.AutoSize = true;
            this.lnkChangeLicenseKey.Location = new System.Drawing.Point(23, 184);
            this.lnkChangeLicenseKey.Name = "lnkChangeLicenseKey";
            this.lnkChangeLicenseKey.Size = new System.Drawing.Size(116, 14);
            this.lnkChangeLicenseKey.TabIndex = 15;
            this.lnkChangeLicenseKey.TabStop = true;
            this.lnkChangeLicenseKey.Text = "Change License Key";
            this.lnkChangeLicenseKey.Visible = false;
            this.lnkChangeLicenseKey.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lkb_ChangeLicenseKey_LinkClicked);
            // 
            // InfoControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lnkChangeLicenseKey);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lblCopyRights);
            this.Controls.Add(this.panInfo);
            this.Controls.Add(this.lblWarning);
            this.Controls.Add(this.lnkWebset);
            this.Controls.Add(this.lblVersion);
            this.Font = new System.Drawing.Font("Tahoma", 9F);
            this.Name = "InfoControl";
            this.Size = new System.Drawing.Size(590, 210);
            this.Load += new System.EventHandler(this.InfoControl_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblCopyRights;
        private System.Windows.Forms.Panel panInfo;
        private System.Windows.Forms.Label lblWarning;
        private System.Windows.Forms.LinkLabel lnkWebset;
        private System.Windows.Forms.Label lblVersion;
        public DevExpress.XtraEditors.SimpleButton btnOK;
        private System.Windows.Forms.LinkLabel lnkChangeLicenseKey;
    }
}
