namespace VeldaBex.Concert.Shell
{
    partial class RegisterControl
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
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.lblCompany = new System.Windows.Forms.Label();
            this.lblAddress = new System.Windows.Forms.Label();
            this.lblZipCode = new System.Windows.Forms.Label();
            this.lblEmail = new System.Windows.Forms.Label();
            this.lblPhone = new System.Windows.Forms.Label();
            this.lblBusinessType = new System.Windows.Forms.Label();
            this.btnRegister = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.txtName = new DevExpress.XtraEditors.TextEdit();
            this.txtCompany = new DevExpress.XtraEditors.TextEdit();
            this.nameErrorProvider = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.txtAddress = new DevExpress.XtraEditors.TextEdit();
            this.txtZIP = new DevExpress.XtraEditors.TextEdit();
            this.txtMail = new DevExpress.XtraEditors.TextEdit();
            this.txtPhone = new DevExpress.XtraEditors.TextEdit();
            this.cboBusinessType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.CompanyProvider = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.AddresserrorProvider = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.ZIPErrorProvider = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.PhoneErrorProvider = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.MailErrorProvider = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.BusinessTypeErrorProvider = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.lnkActivate = new System.Windows.Forms.LinkLabel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblPrompt = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCompany.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nameErrorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtZIP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMail.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPhone.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboBusinessType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CompanyProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AddresserrorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ZIPErrorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PhoneErrorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MailErrorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BusinessTypeErrorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblTitle.Location = new System.Drawing.Point(20, 4);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(359, 16);
            this.lblTitle.TabIndex = 16;
            this.lblTitle.Text = "Please fill in your information for product registration:";
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblName.Location = new System.Drawing.Point(40, 65);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(42, 14);
            this.lblName.TabIndex = 17;
            this.lblName.Text = "Name:";
            // 
            // lblCompany
            // 
            this.lblCompany.AutoSize = true;
            this.lblCompany.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblCompany.Location = new System.Drawing.Point(326, 65);
            this.lblCompany.Name = "lblCompany";
            this.lblCompany.Size = new System.Drawing.Size(61, 14);
            this.lblCompany.TabIndex = 18;
            this.lblCompany.Text = "Company:";
            // 
            // lblAddress
            // 
            this.lblAddress.AutoSize = true;
            this.lblAddress.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblAddress.Location = new System.Drawing.Point(28, 94);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(54, 14);
            this.lblAddress.TabIndex = 19;
            this.lblAddress.Text = "Address:";
            // 
            // lblZipCode
            // 
            this.lblZipCode.AutoSize = true;
            this.lblZipCode.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblZipCode.Location = new System.Drawing.Point(23, 123);
            this.lblZipCode.Name = "lblZipCode";
            this.lblZipCode.Size = new System.Drawing.Size(59, 14);
            this.lblZipCode.TabIndex = 20;
            this.lblZipCode.Text = "Zip Code:";
            // 
            // lblEmail
            // 
            this.lblEmail.AutoSize = true;
            this.lblEmail.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblEmail.Location = new System.Drawing.Point(44, 152);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new System.Drawing.Size(38, 14);
            this.lblEmail.TabIndex = 21;
            this.lblEmail.Text = "Email:";
            // 
            // lblPhone
            // 
            this.lblPhone.AutoSize = true;
            this.lblPhone.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblPhone.Location = new System.Drawing.Point(341, 123);
            this.lblPhone.Name = "lblPhone";
            this.lblPhone.Size = new System.Drawing.Size(46, 14);
            this.lblPhone.TabIndex = 22;
            this.lblPhone.Text = "Phone:";
            // 
            // lblBusinessType
            // 
            this.lblBusinessType.AutoSize = true;
            this.lblBusinessType.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblBusinessType.Location = new System.Drawing.Point(299, 152);
            this.lblBusinessType.Name = "lblBusinessType";
            this.lblBusinessType.Size = new System.Drawing.Size(88, 14);
            this.lblBusinessType.TabIndex = 23;
            this.lblBusinessType.Text = "Business Type:";
            // 
            // btnRegister
            // 
            this.btnRegister.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRegister.Location = new System.Drawing.Point(418, 180);
            this.btnRegister.Name = "btnRegister";
            this.btnRegister.Size = new System.Drawing.Size(76, 23);
            this.btnRegister.TabIndex = 7;
            this.btnRegister.Text = "&Register";
            this.btnRegister.Click += new System.EventHandler(this.btnRegister_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.CausesValidation = false;
            this.btnCancel.Location = new System.Drawing.Point(500, 180);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(76, 23);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // txtName
            // 
            this.ZIPErrorProvider.SetIconAlignment(this.txtName, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.nameErrorProvider.SetIconAlignment(this.txtName, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.AddresserrorProvider.SetIconAlignment(this.txtName, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.PhoneErrorProvider.SetIconAlignment(this.txtName, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.BusinessTypeErrorProvider.SetIconAlignment(this.txtName, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.MailErrorProvider.SetIconAlignment(this.txtName, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.CompanyProvider.SetIconAlignment(this.txtName, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.txtName.Location = new System.Drawing.Point(90, 62);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(181, 21);
            this.txtName.TabIndex = 0;
            // 
            // txtCompany
            // 
            this.ZIPErrorProvider.SetIconAlignment(this.txtCompany, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.nameErrorProvider.SetIconAlignment(this.txtCompany, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.AddresserrorProvider.SetIconAlignment(this.txtCompany, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.PhoneErrorProvider.SetIconAlignment(this.txtCompany, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.BusinessTypeErrorProvider.SetIconAlignment(this.txtCompany, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.MailErrorProvider.SetIconAlignment(this.txtCompany, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.CompanyProvider.SetIconAlignment(this.txtCompany, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.txtCompany.Location = new System.Drawing.Point(395, 62);
            this.txtCompany.Name = "txtCompany";
            this.txtCompany.Size = new System.Drawing.Size(181, 21);
            this.txtCompany.TabIndex = 1;
            // 
            // nameErrorProvider
            // 
            this.nameErrorProvider.ContainerControl = this;
            // 
            // txtAddress
            // 
            this.ZIPErrorProvider.SetIconAlignment(this.txtAddress, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.nameErrorProvider.SetIconAlignment(this.txtAddress, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.AddresserrorProvider.SetIconAlignment(this.txtAddress, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.PhoneErrorProvider.SetIconAlignment(this.txtAddress, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.BusinessTypeErrorProvider.SetIconAlignment(this.txtAddress, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.MailErrorProvider.SetIconAlignment(this.txtAddress, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.CompanyProvider.SetIconAlignment(this.txtAddress, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.txtAddress.Location = new System.Drawing.Point(90, 91);
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new System.Drawing.Size(486, 21);
            this.txtAddress.TabIndex = 2;
            // 
            // txtZIP
            // 
            this.ZIPErrorProvider.SetIconAlignment(this.txtZIP, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.nameErrorProvider.SetIconAlignment(this.txtZIP, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.AddresserrorProvider.SetIconAlignment(this.txtZIP, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.PhoneErrorProvider.SetIconAlignment(this.txtZIP, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.BusinessTypeErrorProvider.SetIconAlignment(this.txtZIP, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.MailErrorProvider.SetIconAlignment(this.txtZIP, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.CompanyProvider.SetIconAlignment(this.txtZIP, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.txtZIP.Location = new System.Drawing.Point(90, 122);
            this.txtZIP.Name = "txtZIP";
            this.txtZIP.Size = new System.Drawing.Size(181, 21);
            this.txtZIP.TabIndex = 3;
            // 
            // txtMail
            // 
            this.ZIPErrorProvider.SetIconAlignment(this.txtMail, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.nameErrorProvider.SetIconAlignment(this.txtMail, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.AddresserrorProvider.SetIconAlignment(this.txtMail, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.PhoneErrorProvider.SetIconAlignment(this.txtMail, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.BusinessTypeErrorProvider.SetIconAlignment(this.txtMail, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.MailErrorProvider.SetIconAlignment(this.txtMail, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.CompanyProvider.SetIconAlignment(this.txtMail, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.txtMail.Location = new System.Drawing.Point(90, 149);
            this.txtMail.Name = "txtMail";
            this.txtMail.Size = new System.Drawing.Size(181, 21);
            this.txtMail.TabIndex = 5;
            // 
            // txtPhone
            // 
            this.ZIPErrorProvider.SetIconAlignment(this.txtPhone, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.nameErrorProvider.SetIconAlignment(this.txtPhone, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.AddresserrorProvider.SetIconAlignment(this.txtPhone, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.PhoneErrorProvider.SetIconAlignment(this.txtPhone, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.BusinessTypeErrorProvider.SetIconAlignment(this.txtPhone, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.MailErrorProvider.SetIconAlignment(this.txtPhone, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.CompanyProvider.SetIconAlignment(this.txtPhone, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.txtPhone.Location = new System.Drawing.Point(395, 120);
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.Size = new System.Drawing.Size(181, 21);
            this.txtPhone.TabIndex = 4;
            // 
            // cboBusinessType
            // 
            this.cboBusinessType.EditValue = "";
            this.nameErrorProvider.SetIconAlignment(this.cboBusinessType, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.AddresserrorProvider.SetIconAlignment(this.cboBusinessType, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.ZIPErrorProvider.SetIconAlignment(this.cboBusinessType, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.MailErrorProvider.SetIconAlignment(this.cboBusinessType, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.BusinessTypeErrorProvider.SetIconAlignment(this.cboBusinessType, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.CompanyProvider.SetIconAlignment(this.cboBusinessType, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.PhoneErrorProvider.SetIconAlignment(this.cboBusinessType, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.cboBusinessType.Location = new System.Drawing.Point(395, 149);
            this.cboBusinessType.Name = "cboBusinessType";
            this.cboBusinessType.Properties.AllowFocused = false;
            this.cboBusinessType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboBusinessType.Properties.Items.AddRange(new object[] {
            "Advertiser",
            "Agency",
            "Affiliate",
            "Affiliate Network",
            "Reseller"});
            this.cboBusinessType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cboBusinessType.Size = new System.Drawing.Size(181, 21);
            this.cboBusinessType.TabIndex = 6;
            // 
            // CompanyProvider
            // 
            this.CompanyProvider.ContainerControl = this;
            // 
            // AddresserrorProvider
            // 
            this.AddresserrorProvider.ContainerControl = this;
            // 
            // ZIPErrorProvider
            // 
            this.ZIPErrorProvider.ContainerControl = this;
            // 
            // PhoneErrorProvider
            // 
            this.PhoneErrorProvider.ContainerControl = this;
            // 
            // MailErrorProvider
            // 
            this.MailErrorProvider.ContainerControl = this;
            // 
            // BusinessTypeErrorProvider
            // 
            this.BusinessTypeErrorProvider.ContainerControl = this;
            // 
            // lnkActivate
            // 
            this.lnkActivate.AutoSize = true;
            this.lnkActivate.Location = new System.Drawing.Point(20, 184);
            this.lnkActivate.Name = "lnkActivate";
            this.lnkActivate.Size = new System.Drawing.Size(133, 14);
            this.lnkActivate.TabIndex = 24;
            this.lnkActivate.TabStop = true;
            this.lnkActivate.Text = "I have a license already";
            this.lnkActivate.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelActive_LinkClicked);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(23, 26);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(16, 16);
            this.pictureBox1.TabIndex = 32;
            this.pictureBox1.TabStop = false;
            // 
            // lblPrompt
            // 
            this.lblPrompt.AutoSize = true;
            this.lblPrompt.Location = new System.Drawing.Point(42, 27);
            this.lblPrompt.Name = "lblPrompt";
            this.lblPrompt.Size = new System.Drawing.Size(507, 14);
            this.lblPrompt.TabIndex = 31;
            this.lblPrompt.Text = "You can find the activation code in your registered email after your order has be approved.";
            // 
            // RegisterControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.lblPrompt);
            this.Controls.Add(this.lnkActivate);
            this.Controls.Add(this.cboBusinessType);
            this.Controls.Add(this.txtPhone);
            this.Controls.Add(this.txtMail);
            this.Controls.Add(this.txtZIP);
            this.Controls.Add(this.txtAddress);
            this.Controls.Add(this.txtCompany);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnRegister);
            this.Controls.Add(this.lblBusinessType);
            this.Controls.Add(this.lblPhone);
            this.Controls.Add(this.lblEmail);
            this.Controls.Add(this.lblZipCode);
            this.Controls.Add(this.lblAddress);
            this.Controls.Add(this.lblCompany);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.lblTitle);
            this.Font = new System.Drawing.Font("Tahoma", 9F);
            this.Name = "RegisterControl";
            this.Size = new System.Drawing.Size(590, 210);
            this.VisibleChanged += new System.EventHandler(this.RegisterControl_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCompany.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nameErrorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddress.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtZIP.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMail.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPhone.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboBusinessType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CompanyProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AddresserrorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ZIPErrorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PhoneErrorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MailErrorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BusinessTypeErrorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblCompany;
        private System.Windows.Forms.Label lblAddress;
        private System.Windows.Forms.Label lblZipCode;
        private System.Windows.Forms.Label lblEmail;
        private System.Windows.Forms.Label lblPhone;
        private System.Windows.Forms.Label lblBusinessType;
        public DevExpress.XtraEditors.SimpleButton btnRegister;
        public DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.TextEdit txtName;
        private DevExpress.XtraEditors.TextEdit txtCompany;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider nameErrorProvider;
        private DevExpress.XtraEditors.ComboBoxEdit cboBusinessType;
        private DevExpress.XtraEditors.TextEdit txtPhone;
        private DevExpress.XtraEditors.TextEdit txtMail;
        private DevExpress.XtraEditors.TextEdit txtZIP;
        private DevExpress.XtraEditors.TextEdit txtAddress;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider CompanyProvider;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider AddresserrorProvider;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider ZIPErrorProvider;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider PhoneErrorProvider;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider MailErrorProvider;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider BusinessTypeErrorProvider;
        private System.Windows.Forms.LinkLabel lnkActivate;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lblPrompt;
    }
}
