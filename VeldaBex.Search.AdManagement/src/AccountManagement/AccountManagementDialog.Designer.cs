namespace VeldaBex.Search.AdManagement.AccountManagement
{
    partial class AccountManagementDialog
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AccountManagementDialog));
            this.lblTitle = new System.Windows.Forms.Label();
            this.dgvAccounts = new VeldaBex.Search.Presentation.Controls.SageGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnAddAccount = new VeldaBex.Search.Presentation.Controls.SageButton();
            this.btnDeleteAccount = new VeldaBex.Search.Presentation.Controls.SageButton();
            this.btnOpenAccount = new VeldaBex.Search.Presentation.Controls.SageButton();
            this.btnCancel = new VeldaBex.Search.Presentation.Controls.SageButton();
            this.quickSearchControl = new VeldaBex.Search.AdManagement.Controls.QuickSearchControl();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAccounts)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            resources.ApplyResources(this.lblTitle, "lblTitle");
            this.lblTitle.Name = "lblTitle";
            // 
            // dgvAccounts
            // 
            this.dgvAccounts.AllowUserToAddRows = false;
            this.dgvAccounts.AllowUserToDeleteRows = false;
            this.dgvAccounts.AllowUserToOrderColumns = true;
            this.dgvAccounts.AllowUserToResizeRows = false;
            this.dgvAccounts.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2});
            resources.ApplyResources(this.dgvAccounts, "dgvAccounts");
            this.dgvAccounts.MultiSelect = false;
            this.dgvAccounts.Name = "dgvAccounts";
            this.dgvAccounts.ReadOnly = true;
            this.dgvAccounts.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvAccounts_CellDoubleClick);
            this.dgvAccounts.SelectionChanged += new System.EventHandler(this.dgvAccounts_SelectionChanged);
            // 
            // Column1
            // 
            this.Column1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.Column1, "Column1");
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            // 
            // Column2
            // 
            resources.ApplyResources(this.Column2, "Column2");
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            // 
            // btnAddAccount
            // 
            this.btnAddAccount.DescriptionFont = new System.Drawing.Font("Tahoma", 9F);
            resources.ApplyResources(this.btnAddAccount, "btnAddAccount");
            this.btnAddAccount.Name = "btnAddAccount";
            this.btnAddAccount.TextFont = new System.Drawing.Font("Tahoma", 9F);
            this.btnAddAccount.UseVisualStyleBackColor = true;
            this.btnAddAccount.Click += new System.EventHandler(this.btnAddAccount_Click);
            // 
            // btnDeleteAccount
            // 
            this.btnDeleteAccount.DescriptionFont = new System.Drawing.Font("Tahoma", 9F);
            resources.ApplyResources(this.btnDeleteAccount, "btnDeleteAccount");
            this.btnDeleteAccount.Name = "btnDeleteAccount";
            this.btnDeleteAccount.TextFont = new System.Drawing.Font("Tahoma", 9F);
            this.btnDeleteAccount.UseVisualStyleBackColor = true;
            this.btnDeleteAccount.Click += new System.EventHandler(this.btnDeleteAccount_Click);
            // 
            // btnOpenAccount
            // 
            this.btnOpenAccount.DescriptionFont = new System.Drawing.Font("Tahoma", 9F);
            resources.ApplyResources(this.btnOpenAccount, "btnOpenAccount");
            this.btnOpenAccount.Name = "btnOpenAccount";
            this.btnOpenAccount.TextFont = new System.Drawing.Font("Tahoma", 9F);
            this.btnOpenAccount.UseVisualStyleBackColor = true;
            this.btnOpenAccount.Click += new System.EventHandler(this.btnOpenAccount_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DescriptionFont = new System.Drawing.Font("Tahoma", 9F);
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.TextFont = new System.Drawing.Font("Tahoma", 9F);
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // quickSearchControl
            // 
            resources.ApplyResources(this.quickSearchControl, "quickSearchControl");
            this.quickSearchControl.Comment = "过滤账户列表";
            this.quickSearchControl.ForeColor = System.Drawing.Color.Transparent;
            this.quickSearchControl.Name = "quickSearchControl";
            this.quickSearchControl.QueryText = "";
            this.quickSearchControl.QueryHandler += new System.EventHandler(this.quickSearchControl_QueryHandler);
            // 
            // AccountManagementDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.quickSearchControl);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOpenAccount);
            this.Controls.Add(this.btnDeleteAccount);
            this.Controls.Add(this.btnAddAccount);
            this.Controls.Add(this.dgvAccounts);
            this.Controls.Add(this.lblTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AccountManagementDialog";
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.dgvAccounts)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label lblTitle;
        private VeldaBex.Search.Presentation.Controls.SageGridView dgvAccounts;
        private VeldaBex.Search.Presentation.Controls.SageButton btnAddAccount;
        private VeldaBex.Search.Presentation.Controls.SageButton btnDeleteAccount;
        private VeldaBex.Search.Presentation.Controls.SageButton btnOpenAccount;
        private VeldaBex.Search.Presentation.Controls.SageButton btnCancel;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private VeldaBex.Search.AdManagement.Controls.QuickSearchControl quickSearchControl;
    }
}
