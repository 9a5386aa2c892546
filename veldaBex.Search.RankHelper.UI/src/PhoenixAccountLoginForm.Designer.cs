namespace veldaBex.Search.RankHelper.UI
{
    partial class PhoenixAccountLoginForm
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent() {
            this.lkbtnRefreshCode = new System.Windows.Forms.LinkLabel();
            this.label5 = new System.Windows.Forms.Label();
            this.btnLogin = new DevExpress.XtraEditors.SimpleButton();
            this.tbxPassowrd = new System.Windows.Forms.TextBox();
            this.tbxCode = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.cmbAccounts = new System.Windows.Forms.ComboBox();
            this.pbVCode = new System.Windows.Forms.PictureBox();
            this.lblMsg = new System.Windows.Forms.Label();
            this.selectToSave = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbVCode)).BeginInit();
            this.SuspendLayout();
            // 
            // lkbtnRefreshCode
            // 
            this.lkbtnRefreshCode.AutoSize = true;
            this.lkbtnRefreshCode.Location = new System.Drawing.Point(246, 78);
            this.lkbtnRefreshCode.Name = "lkbtnRefreshCode";
            this.lkbtnRefreshCode.Size = new System.Drawing.Size(89, 12);
            this.lkbtnRefreshCode.TabIndex = 32;
            this.lkbtnRefreshCode.TabStop = true;
            this.lkbtnRefreshCode.Text = "看不清，换一张";
            this.lkbtnRefreshCode.Click += new System.EventHandler(this.BtnRefreshVcodeClick);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(11, 9);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 29;
            this.label5.Text = "用户名：";
            // 
            // btnLogin
            // 
            this.btnLogin.Location = new System.Drawing.Point(249, 116);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new System.Drawing.Size(75, 21);
            this.btnLogin.TabIndex = 2;
            this.btnLogin.Text = "登录";
            this.btnLogin.Click += new System.EventHandler(this.BtnLoginClick);
            // 
            // tbxPassowrd
            // 
            this.tbxPassowrd.Location = new System.Drawing.Point(72, 40);
            this.tbxPassowrd.Name = "tbxPassowrd";
            this.tbxPassowrd.PasswordChar = '*';
            this.tbxPassowrd.Size = new System.Drawing.Size(267, 21);
            this.tbxPassowrd.TabIndex = 0;
            // 
            // tbxCode
            // 
            this.tbxCode.Location = new System.Drawing.Point(72, 72);
            this.tbxCode.Name = "tbxCode";
            this.tbxCode.Size = new System.Drawing.Size(73, 21);
            this.tbxCode.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 40);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, 12);
            this.label3.TabIndex = 28;
            this.label3.Text = "密码：";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 72);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 30;
            this.label6.Text = "验证码：";
            // 
            // cmbAccounts
            // 
            this.cmbAccounts.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAccounts.FormattingEnabled = true;
            this.cmbAccounts.Location = new System.Drawing.Point(72, 6);
            this.cmbAccounts.Name = "cmbAccounts";
            this.cmbAccounts.Size = new System.Drawing.Size(265, 20);
            this.cmbAccounts.TabIndex = 2;
            this.cmbAccounts.SelectedValueChanged += new System.EventHandler(this.cmbAccounts_SelectedValueChanged);
            // 
            // pbVCode
            // 
            this.pbVCode.InitialImage = Resource.GettingVCode;
            this.pbVCode.Location = new System.Drawing.Point(151, 72);
            this.pbVCode.Name = "pbVCode";
            this.pbVCode.Size = new System.Drawing.Size(80, 37);
            this.pbVCode.TabIndex = 31;
            this.pbVCode.TabStop = false;
            // 
            // lblMsg
            // 
            this.lblMsg.AutoSize = true;
            this.lblMsg.Location = new System.Drawing.Point(72, 116);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(0, 12);
            this.lblMsg.TabIndex = 33;
            // 
            // selectToSave
            // 
            this.selectToSave.AutoSize = true;
            this.selectToSave.Checked = true;
            this.selectToSave.CheckState = System.Windows.Forms.CheckState.Checked;
            this.selectToSave.Location = new System.Drawing.Point(71, 96);
            this.selectToSave.Name = "selectToSave";
            this.selectToSave.Size = new System.Drawing.Size(72, 16);
            this.selectToSave.TabIndex = 34;
            this.selectToSave.Text = "保存密码";
            this.selectToSave.UseVisualStyleBackColor = true;
            this.selectToSave.Visible = false;
            this.selectToSave.CheckedChanged += new System.EventHandler(this.selectToSave_CheckedChanged);
            // 
            // PhoenixAccountLoginForm
            // 
            this.AcceptButton = this.btnLogin;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(352, 149);
            this.Controls.Add(this.selectToSave);
            this.Controls.Add(this.lblMsg);
            this.Controls.Add(this.cmbAccounts);
            this.Controls.Add(this.lkbtnRefreshCode);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.btnLogin);
            this.Controls.Add(this.pbVCode);
            this.Controls.Add(this.tbxPassowrd);
            this.Controls.Add(this.tbxCode);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label6);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(368, 187);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(368, 187);
            this.Name = "PhoenixAccountLoginForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "百度用户登录";
            ((System.ComponentModel.ISupportInitialize)(this.pbVCode)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.LinkLabel lkbtnRefreshCode;
        private System.Windows.Forms.Label label5;
        private DevExpress.XtraEditors.SimpleButton btnLogin;
        private System.Windows.Forms.PictureBox pbVCode;
        private System.Windows.Forms.TextBox tbxPassowrd;
        private System.Windows.Forms.TextBox tbxCode;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cmbAccounts;
        private System.Windows.Forms.Label lblMsg;
        private System.Windows.Forms.CheckBox selectToSave;
    }
}
