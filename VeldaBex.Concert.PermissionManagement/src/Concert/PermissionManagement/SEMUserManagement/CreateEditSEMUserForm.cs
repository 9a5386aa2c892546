namespace VeldaBex.Concert.PermissionManagement.SEMUserManagement
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using VeldaBex.Concert.Common.UI;
    using VeldaBex.Concert.Fenvitor.FenvitorManagementObjects;
    using VeldaBex.Concert.SEMObjects;
    using VeldaBex.Hosting.MembershipModel;
    using VeldaBex.Search.Presentation.Controls;
    using DevExpress.XtraEditors;
    using SimpleButton = DevExpress.XtraEditors.SimpleButton;

    /// <summary>
    /// Login of a search-engine account to add, or of an added one to edit. The accept button
    /// carries this form in its Tag; the owner's OKButtonClicked (add) or EditButtonClicked (edit)
    /// handler does the work and closes the form.
    /// </summary>
    public class CreateEditSEMUserForm : SageForm
    {
        private IContainer components;
        private Label lblUserName;
        private TextEdit txtUserName;
        private Label lblPassword;
        private TextEdit txtPassword;
        private Label lblToken;
        private TextEdit txtToken;
        private CheckEdit chkAgency;
        private SimpleButton btnAccept;
        private SimpleButton btnCancel;
        private readonly SEMUserInfo editUser;

        /// <summary>
        /// Ids and lower-cased names of the accounts already managed.
        /// </summary>
        public List<long> ltAccountID = new List<long>();
        public List<string> ltAccountName = new List<string>();
        public FenvitorAgency fenvitorAgency;
        public IEnumerable<FenvitorAccount> fenvitorAccoutList;

        public event EventHandler OKButtonClicked;
        public event EventHandler EditButtonClicked;

        public CreateEditSEMUserForm()
        {
            this.InitializeComponent();
            this.Text = "添加账户";
        }

        public CreateEditSEMUserForm(SEMUserInfo user)
        {
            this.editUser = user;
            this.InitializeComponent();
            this.Text = "修改账户";
            this.txtUserName.Text = user.UserName;
            this.txtUserName.Properties.ReadOnly = true;
            this.txtPassword.Text = user.Password;
            this.txtToken.Text = user.Token;
            this.chkAgency.Visible = false;
        }

        public SEMUserInfo ResultSEMUser { get; private set; }

        public bool IsAgencyBool
        {
            get { return this.chkAgency.Checked; }
        }

        public List<SEMAccountInfo> AllSearchEngnieAccounts { get; set; }

        public IEnumerable<SEMAccountInfo> SuccessAccounts { get; set; }

        public void ShowLoading()
        {
            this.Enabled = false;
        }

        public void HideLoading()
        {
            this.Enabled = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblUserName = new Label();
            this.txtUserName = new TextEdit();
            this.lblPassword = new Label();
            this.txtPassword = new TextEdit();
            this.lblToken = new Label();
            this.txtToken = new TextEdit();
            this.chkAgency = new CheckEdit();
            this.btnAccept = new SimpleButton();
            this.btnCancel = new SimpleButton();
            ((ISupportInitialize)this.txtUserName.Properties).BeginInit();
            ((ISupportInitialize)this.txtPassword.Properties).BeginInit();
            ((ISupportInitialize)this.txtToken.Properties).BeginInit();
            this.SuspendLayout();
            this.lblUserName.AutoSize = true;
            this.lblUserName.Location = new Point(20, 25);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Text = "账户名称：";
            this.txtUserName.Location = new Point(110, 20);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new Size(204, 21);
            this.txtUserName.TabIndex = 1;
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new Point(20, 55);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Text = "密码：";
            this.txtPassword.Location = new Point(110, 50);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Properties.PasswordChar = '*';
            this.txtPassword.Size = new Size(204, 21);
            this.txtPassword.TabIndex = 3;
            this.lblToken.AutoSize = true;
            this.lblToken.Location = new Point(20, 85);
            this.lblToken.Name = "lblToken";
            this.lblToken.Text = "Token：";
            this.txtToken.Location = new Point(110, 80);
            this.txtToken.Name = "txtToken";
            this.txtToken.Size = new Size(204, 21);
            this.txtToken.TabIndex = 5;
            this.chkAgency.Location = new Point(108, 108);
            this.chkAgency.Name = "chkAgency";
            this.chkAgency.Properties.Caption = "代理商账户";
            this.chkAgency.Size = new Size(204, 19);
            this.chkAgency.TabIndex = 6;
            this.btnAccept.Location = new Point(144, 140);
            this.btnAccept.Name = "btnAccept";
            this.btnAccept.Size = new Size(75, 25);
            this.btnAccept.TabIndex = 7;
            this.btnAccept.Text = "确定";
            this.btnAccept.Tag = this;
            this.btnAccept.Click += new EventHandler(this.btnAccept_Click);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(239, 140);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 25);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "取消";
            this.AcceptButton = this.btnAccept;
            this.AutoScaleMode = AutoScaleMode.None;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(340, 180);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnAccept);
            this.Controls.Add(this.chkAgency);
            this.Controls.Add(this.txtToken);
            this.Controls.Add(this.lblToken);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.txtUserName);
            this.Controls.Add(this.lblUserName);
            this.Font = new Font("Tahoma", 9f);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CreateEditSEMUserForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            ((ISupportInitialize)this.txtUserName.Properties).EndInit();
            ((ISupportInitialize)this.txtPassword.Properties).EndInit();
            ((ISupportInitialize)this.txtToken.Properties).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// An empty account name is refused here, before the owner's handler runs.
        /// </summary>
        private void btnAccept_Click(object sender, EventArgs e)
        {
            string userName = this.txtUserName.Text.Trim();
            if (string.Empty.Equals(userName))
            {
                SimpleMessageBox.Show(this, "账户名称不能为空。", "信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.txtUserName.Focus();
                return;
            }

            if (this.editUser != null)
            {
                // A copy, so the listed user keeps its password until the change is accepted.
                this.ResultSEMUser = new SEMUserInfo
                {
                    AdvertiserId = this.editUser.AdvertiserId,
                    UserId = this.editUser.UserId,
                    CustomerId = this.editUser.CustomerId,
                    SearchEngineId = this.editUser.SearchEngineId,
                    UserName = this.editUser.UserName,
                    Password = this.txtPassword.Text,
                    Token = this.txtToken.Text,
                    AccountInfos = this.editUser.AccountInfos
                };
                if (this.EditButtonClicked != null)
                {
                    this.EditButtonClicked(sender, e);
                }
                return;
            }

            this.ResultSEMUser = new SEMUserInfo
            {
                UserName = userName,
                Password = this.txtPassword.Text,
                Token = this.txtToken.Text,
                SearchEngineId = (int)SearchEngineType.Fenvitor,
                AccountInfos = new SEMAccountInfo[0]
            };
            if (this.OKButtonClicked != null)
            {
                this.OKButtonClicked(sender, e);
            }
        }
    }
}
