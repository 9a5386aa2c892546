namespace VeldaBex.Concert.Shell.ProxySetting
{
    partial class OpenProxySettingDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.cbxEnableProxy = new System.Windows.Forms.CheckBox();
            this.txtAddress = new System.Windows.Forms.TextBox();
            this.lblHostName = new System.Windows.Forms.Label();
            this.lblPort = new System.Windows.Forms.Label();
            this.txtPort = new System.Windows.Forms.TextBox();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panelEdting = new System.Windows.Forms.Panel();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.lblUserName = new System.Windows.Forms.Label();
            this.txtUserName = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.xtraProxyTabControl = new DevExpress.XtraTab.XtraTabControl();
            this.pagHttpProxy = new DevExpress.XtraTab.XtraTabPage();
            this.pagLanguage = new DevExpress.XtraTab.XtraTabPage();
            this.pnlLanguageSelection = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.panelEdting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraProxyTabControl)).BeginInit();
            this.xtraProxyTabControl.SuspendLayout();
            this.pagHttpProxy.SuspendLayout();
            this.pagLanguage.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbxEnableProxy
            // 
            this.cbxEnableProxy.AutoSize = true;
            this.cbxEnableProxy.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbxEnableProxy.Location = new System.Drawing.Point(0, 0);
            this.cbxEnableProxy.Name = "cbxEnableProxy";
            this.cbxEnableProxy.Padding = new System.Windows.Forms.Padding(3, 5, 0, 0);
            this.cbxEnableProxy.Size = new System.Drawing.Size(477, 23);
            this.cbxEnableProxy.TabIndex = 0;
            this.cbxEnableProxy.Text = "Connect to Publish through an HTTP Proxy";
            this.cbxEnableProxy.UseVisualStyleBackColor = true;
            this.cbxEnableProxy.CheckedChanged += new System.EventHandler(this.cbxEnableProxy_CheckedChanged);
            // 
            // txtAddress
            // 
            this.txtAddress.Location = new System.Drawing.Point(20, 25);
            this.txtAddress.MaxLength = 100;
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new System.Drawing.Size(340, 22);
            this.txtAddress.TabIndex = 0;
            // 
            // lblHostName
            // 
            this.lblHostName.AutoSize = true;
            this.lblHostName.Location = new System.Drawing.Point(16, 8);
            this.lblHostName.Name = "lblHostName";
            this.lblHostName.Size = new System.Drawing.Size(103, 14);
            this.lblHostName.TabIndex = 2;
            this.lblHostName.Text = "Proxy host name:";
            // 
            // lblPort
            // 
            this.lblPort.AutoSize = true;
            this.lblPort.Location = new System.Drawing.Point(363, 8);
            this.lblPort.Name = "lblPort";
            this.lblPort.Size = new System.Drawing.Size(68, 14);
            this.lblPort.TabIndex = 2;
            this.lblPort.Text = "Proxy port:";
            // 
            // txtPort
            // 
            this.txtPort.Location = new System.Drawing.Point(366, 25);
            this.txtPort.MaxLength = 5;
            this.txtPort.Name = "txtPort";
            this.txtPort.Size = new System.Drawing.Size(89, 22);
            this.txtPort.TabIndex = 1;
            this.txtPort.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPort_KeyPress);
            this.txtPort.Validating += new System.ComponentModel.CancelEventHandler(this.txtPort_Validating);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(355, 494);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(76, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "&OK";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(437, 494);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(76, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "&Cancel";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panelEdting);
            this.panel1.Controls.Add(this.cbxEnableProxy);
            this.panel1.Location = new System.Drawing.Point(12, 17);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(477, 191);
            this.panel1.TabIndex = 5;
            // 
            // panelEdting
            // 
            this.panelEdting.Controls.Add(this.lblHostName);
            this.panelEdting.Controls.Add(this.lblPort);
            this.panelEdting.Controls.Add(this.txtPassword);
            this.panelEdting.Controls.Add(this.lblUserName);
            this.panelEdting.Controls.Add(this.txtUserName);
            this.panelEdting.Controls.Add(this.txtAddress);
            this.panelEdting.Controls.Add(this.txtPort);
            this.panelEdting.Controls.Add(this.lblPassword);
            this.panelEdting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEdting.Location = new System.Drawing.Point(0, 23);
            this.panelEdting.Name = "panelEdting";
            this.panelEdting.Size = new System.Drawing.Size(477, 168);
            this.panelEdting.TabIndex = 3;
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(20, 128);
            this.txtPassword.MaxLength = 50;
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(435, 22);
            this.txtPassword.TabIndex = 3;
            // 
            // lblUserName
            // 
            this.lblUserName.AutoSize = true;
            this.lblUserName.Location = new System.Drawing.Point(16, 59);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new System.Drawing.Size(145, 14);
            this.lblUserName.TabIndex = 2;
            this.lblUserName.Text = "Proxy user name (if any):";
            // 
            // txtUserName
            // 
            this.txtUserName.Location = new System.Drawing.Point(20, 76);
            this.txtUserName.MaxLength = 50;
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(435, 22);
            this.txtUserName.TabIndex = 2;
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(16, 111);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(139, 14);
            this.lblPassword.TabIndex = 2;
            this.lblPassword.Text = "Proxy password (if any):";
            // 
            // xtraProxyTabControl
            // 
            this.xtraProxyTabControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.xtraProxyTabControl.Location = new System.Drawing.Point(9, 9);
            this.xtraProxyTabControl.Name = "xtraProxyTabControl";
            this.xtraProxyTabControl.SelectedTabPage = this.pagHttpProxy;
            this.xtraProxyTabControl.Size = new System.Drawing.Size(509, 479);
            this.xtraProxyTabControl.TabIndex = 7;
            this.xtraProxyTabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.pagHttpProxy,
            this.pagLanguage});
            // 
            // pagHttpProxy
            // 
            this.pagHttpProxy.Appearance.Header.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pagHttpProxy.Appearance.Header.Options.UseFont = true;
            this.pagHttpProxy.Appearance.HeaderActive.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pagHttpProxy.Appearance.HeaderActive.Options.UseFont = true;
            this.pagHttpProxy.Appearance.HeaderDisabled.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pagHttpProxy.Appearance.HeaderDisabled.Options.UseFont = true;
            this.pagHttpProxy.Appearance.HeaderHotTracked.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pagHttpProxy.Appearance.HeaderHotTracked.Options.UseFont = true;
            this.pagHttpProxy.Appearance.PageClient.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pagHttpProxy.Appearance.PageClient.Options.UseFont = true;
            this.pagHttpProxy.Controls.Add(this.panel1);
            this.pagHttpProxy.Name = "pagHttpProxy";
            this.pagHttpProxy.Size = new System.Drawing.Size(503, 452);
            this.pagHttpProxy.Text = "Http Proxy";
            // 
            // pagLanguage
            // 
            this.pagLanguage.Controls.Add(this.pnlLanguageSelection);
            this.pagLanguage.Name = "pagLanguage";
            this.pagLanguage.Size = new System.Drawing.Size(503, 452);
            this.pagLanguage.Text = "Language";
            // 
            // pnlLanguageSelection
            // 
            this.pnlLanguageSelection.AutoScroll = true;
            this.pnlLanguageSelection.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlLanguageSelection.Location = new System.Drawing.Point(0, 0);
            this.pnlLanguageSelection.Name = "pnlLanguageSelection";
            this.pnlLanguageSelection.Padding = new System.Windows.Forms.Padding(5);
            this.pnlLanguageSelection.Size = new System.Drawing.Size(503, 452);
            this.pnlLanguageSelection.TabIndex = 0;
            // 
            // OpenProxySettingDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(527, 529);
            this.Controls.Add(this.xtraProxyTabControl);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OpenProxySettingDialog";
            this.Padding = new System.Windows.Forms.Padding(9);
            this.ShowInTaskbar = false;
            this.Text = "Options";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OpenProxySettingDialog_FormClosing);
            this.Load += new System.EventHandler(this.OpenProxySettingDialog_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panelEdting.ResumeLayout(false);
            this.panelEdting.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraProxyTabControl)).EndInit();
            this.xtraProxyTabControl.ResumeLayout(false);
            this.pagHttpProxy.ResumeLayout(false);
            this.pagLanguage.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.CheckBox cbxEnableProxy;
        private System.Windows.Forms.TextBox txtAddress;
        private System.Windows.Forms.Label lblHostName;
        private System.Windows.Forms.Label lblPort;
        private System.Windows.Forms.TextBox txtPort;
        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private System.Windows.Forms.Panel panelEdting;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Label lblUserName;
        private System.Windows.Forms.TextBox txtUserName;
        private System.Windows.Forms.Label lblPassword;
        private DevExpress.XtraTab.XtraTabControl xtraProxyTabControl;
        private DevExpress.XtraTab.XtraTabPage pagHttpProxy;
        private DevExpress.XtraTab.XtraTabPage pagLanguage;
        private System.Windows.Forms.Panel pnlLanguageSelection;
    }
 
}
