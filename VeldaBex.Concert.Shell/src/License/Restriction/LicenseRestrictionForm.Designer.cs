namespace VeldaBex.Concert.License.Restriction
{
    partial class LicenseRestrictionForm
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.LabelControl labelControlText;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private System.Windows.Forms.LinkLabel linkLabelUpgrade;
        private DevExpress.XtraEditors.SimpleButton sageButtonOK;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private DevExpress.XtraEditors.LabelControl labelControlTitle;
        private System.Windows.Forms.Label label2;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LicenseRestrictionForm));
            this.labelControlText = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.linkLabelUpgrade = new System.Windows.Forms.LinkLabel();
            this.sageButtonOK = new DevExpress.XtraEditors.SimpleButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.labelControlTitle = new DevExpress.XtraEditors.LabelControl();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControlText
            // 
            this.labelControlText.AllowHtmlString = true;
            this.labelControlText.Appearance.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.labelControlText.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.labelControlText.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControlText.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlText.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftTop;
            this.labelControlText.Location = new System.Drawing.Point(102, 57);
            this.labelControlText.Name = "labelControlText";
            this.labelControlText.Size = new System.Drawing.Size(361, 110);
            this.labelControlText.TabIndex = 10;
            this.labelControlText.Text = resources.GetString("labelControlText.Text");
            // 
            // labelControl1
            // 
            this.labelControl1.AllowHtmlString = true;
            this.labelControl1.Appearance.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.labelControl1.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl1.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftTop;
            this.labelControl1.Location = new System.Drawing.Point(135, 177);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(158, 18);
            this.labelControl1.TabIndex = 11;
            this.labelControl1.Text = "to remove the restrictions.";
            // 
            // linkLabelUpgrade
            // 
            this.linkLabelUpgrade.AutoSize = true;
            this.linkLabelUpgrade.Location = new System.Drawing.Point(12, 177);
            this.linkLabelUpgrade.Name = "linkLabelUpgrade";
            this.linkLabelUpgrade.Size = new System.Drawing.Size(121, 14);
            this.linkLabelUpgrade.TabIndex = 12;
            this.linkLabelUpgrade.TabStop = true;
            this.linkLabelUpgrade.Text = "Upgrade your license";
            this.linkLabelUpgrade.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelUpgrade_LinkClicked);
            // 
            // sageButtonOK
            // 
            this.sageButtonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.sageButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.sageButtonOK.Location = new System.Drawing.Point(388, 211);
            this.sageButtonOK.Name = "sageButtonOK";
            this.sageButtonOK.Size = new System.Drawing.Size(75, 23);
            this.sageButtonOK.TabIndex = 13;
            this.sageButtonOK.Text = "OK";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.labelControlTitle);
            this.panel2.Controls.Add(this.pictureBox1);
            this.panel2.Controls.Add(this.linkLabelUpgrade);
            this.panel2.Controls.Add(this.labelControlText);
            this.panel2.Controls.Add(this.labelControl1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 2);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(474, 240);
            this.panel2.TabIndex = 15;
            // 
            // label2
            // 
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label2.Location = new System.Drawing.Point(13, 35);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(450, 2);
            this.label2.TabIndex = 15;
            this.label2.Text = "label2";
            // 
            // labelControlTitle
            // 
            this.labelControlTitle.AllowHtmlString = true;
            this.labelControlTitle.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.labelControlTitle.Appearance.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.labelControlTitle.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControlTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControlTitle.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftTop;
            this.labelControlTitle.Location = new System.Drawing.Point(12, 14);
            this.labelControlTitle.Name = "labelControlTitle";
            this.labelControlTitle.Size = new System.Drawing.Size(147, 15);
            this.labelControlTitle.TabIndex = 14;
            this.labelControlTitle.Text = "Uploading [Free Edition]";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(12, 57);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(84, 84);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 13;
            this.pictureBox1.TabStop = false;
            // 
            // label1
            // 
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(474, 2);
            this.label1.TabIndex = 16;
            // 
            // LicenseRestrictionForm
            // 
            this.AcceptButton = this.sageButtonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(474, 242);
            this.Controls.Add(this.sageButtonOK);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Tahoma", 9F);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LicenseRestrictionForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Uploading Restriction";
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
