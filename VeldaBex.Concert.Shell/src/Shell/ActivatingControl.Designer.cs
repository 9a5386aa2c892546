namespace VeldaBex.Concert.Shell
{
    partial class ActivatingControl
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
            this.components = new System.ComponentModel.Container();
            this.lblActivationCode = new System.Windows.Forms.Label();
            this.lblLicenseKey = new System.Windows.Forms.Label();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnActivate = new DevExpress.XtraEditors.SimpleButton();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblPrompt = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.txtID = new DevExpress.XtraEditors.TextEdit();
            this.KeyErrorProvider = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.txtPassord = new DevExpress.XtraEditors.TextEdit();
            this.PassordErrorProvider = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.lnkReregister = new System.Windows.Forms.LinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.KeyErrorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassord.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PassordErrorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // lblActivationCode
            // 
            this.lblActivationCode.AutoSize = true;
            this.lblActivationCode.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblActivationCode.Location = new System.Drawing.Point(46, 118);
            this.lblActivationCode.Name = "label1";
            this.lblActivationCode.Size = new System.Drawing.Size(96, 14);
            this.lblActivationCode.TabIndex = 25;
            this.lblActivationCode.Text = "Activation code:";
            // 
            // lblLicenseKey
            // 
            this.lblLicenseKey.AutoSize = true;
            this.lblLicenseKey.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblLicenseKey.Location = new System.Drawing.Point(67, 77);
            this.lblLicenseKey.Name = "label2";
            this.lblLicenseKey.Size = new System.Drawing.Size(75, 14);
            this.lblLicenseKey.TabIndex = 27;
            this.lblLicenseKey.Text = "License Key:";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.CausesValidation = false;
            this.btnCancel.Location = new System.Drawing.Point(500, 180);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(76, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnActivate
            // 
            this.btnActivate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnActivate.Location = new System.Drawing.Point(418, 180);
            this.btnActivate.Name = "btnActivate";
            this.btnActivate.Size = new System.Drawing.Size(76, 23);
            this.btnActivate.TabIndex = 2;
            this.btnActivate.Text = "&Activate";
            this.btnActivate.Click += new System.EventHandler(this.btnActivate_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblTitle.Location = new System.Drawing.Point(20, 4);
            this.lblTitle.Name = "label3";
            this.lblTitle.Size = new System.Drawing.Size(336, 16);
            this.lblTitle.TabIndex = 28;
            this.lblTitle.Text = "Please enter your license key and activation code:";
            // 
            // lblPrompt
            // 
            this.lblPrompt.AutoSize = true;
            this.lblPrompt.Location = new System.Drawing.Point(42, 27);
            this.lblPrompt.Name = "label4";
            this.lblPrompt.Size = new System.Drawing.Size(507, 14);
            this.lblPrompt.TabIndex = 29;
            this.lblPrompt.Text = "You can find the activation code in your registered email after your order has be approved.";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(23, 26);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(16, 16);
            this.pictureBox1.TabIndex = 30;
            this.pictureBox1.TabStop = false;
            // 
            // txtID
            // 
            this.PassordErrorProvider.SetIconAlignment(this.txtID, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.KeyErrorProvider.SetIconAlignment(this.txtID, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.txtID.Location = new System.Drawing.Point(148, 72);
            this.txtID.Name = "txtID";
            this.txtID.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 11F);
            this.txtID.Properties.Appearance.Options.UseFont = true;
            this.txtID.Size = new System.Drawing.Size(428, 24);
            this.txtID.TabIndex = 0;
            // 
            // KeyErrorProvider
            // 
            this.KeyErrorProvider.ContainerControl = this;
            // 
            // txtPassord
            // 
            this.PassordErrorProvider.SetIconAlignment(this.txtPassord, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.KeyErrorProvider.SetIconAlignment(this.txtPassord, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.txtPassord.Location = new System.Drawing.Point(148, 113);
            this.txtPassord.Name = "txtPassord";
            this.txtPassord.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 11F);
            this.txtPassord.Properties.Appearance.Options.UseFont = true;
            this.txtPassord.Size = new System.Drawing.Size(428, 24);
            this.txtPassord.TabIndex = 1;
            // 
            // PassordErrorProvider
            // 
            this.PassordErrorProvider.ContainerControl = this;
            // 
            // lnkReregister
            // 
            this.lnkReregister.AutoSize = true;
            this.lnkReregister.Location = new System.Drawing.Point(20, 184);
            this.lnkReregister.Name = "linkLabelRegister";
            this.lnkReregister.Size = new System.Drawing.Size(66, 14);
            this.lnkReregister.TabIndex = 31;
            this.lnkReregister.TabStop = true;
            this.lnkReregister.Text = "Re-register";
            this.lnkReregister.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelRegister_LinkClicked);
            // 
            // ActivatingControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lnkReregister);
            this.Controls.Add(this.txtPassord);
            this.Controls.Add(this.txtID);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.lblPrompt);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnActivate);
            this.Controls.Add(this.lblLicenseKey);
            this.Controls.Add(this.lblActivationCode);
            this.Font = new System.Drawing.Font("Tahoma", 9F);
            this.Name = "ActivatingControl";
            this.Size = new System.Drawing.Size(590, 210);
            this.VisibleChanged += new System.EventHandler(this.ActivatingControl_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.KeyErrorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassord.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PassordErrorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblActivationCode;
        private System.Windows.Forms.Label lblLicenseKey;
        public DevExpress.XtraEditors.SimpleButton btnCancel;
        public DevExpress.XtraEditors.SimpleButton btnActivate;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblPrompt;
        private System.Windows.Forms.PictureBox pictureBox1;
        private DevExpress.XtraEditors.TextEdit txtID;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider KeyErrorProvider;
        private DevExpress.XtraEditors.TextEdit txtPassord;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider PassordErrorProvider;
        private System.Windows.Forms.LinkLabel lnkReregister;
    }
}
