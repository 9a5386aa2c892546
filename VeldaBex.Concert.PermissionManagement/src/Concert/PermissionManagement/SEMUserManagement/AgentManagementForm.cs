namespace VeldaBex.Concert.PermissionManagement.SEMUserManagement
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using VeldaBex.Concert.Fenvitor.FenvitorManagementObjects;
    using VeldaBex.Hosting.MembershipModel;
    using VeldaBex.Search.Presentation.Controls;
    using SimpleButton = DevExpress.XtraEditors.SimpleButton;

    /// <summary>
    /// The accounts of an agency login, to pick those to add. The owner fills dataTable (columns
    /// IsCheck, ID, Name, IsEdit) and calls ShowAccoutList; rows with IsEdit false are already
    /// managed and cannot be changed. The accept button carries this form in its Tag.
    /// </summary>
    public class AgentManagementForm : SageForm
    {
        private IContainer components;
        private DataGridView gridAccounts;
        private SimpleButton btnAccept;
        private SimpleButton btnCancel;

        public DataTable dataTable;
        public List<long> ltAccountID = new List<long>();
        public List<string> ltAccountName = new List<string>();

        public event EventHandler OKButtonClicked;

        public AgentManagementForm()
        {
            this.InitializeComponent();
        }

        public FenvitorAgency FenvitorAgencyUser { get; set; }

        public SEMUserInfo ResultSEMUser { get; set; }

        public IEnumerable<FenvitorAccount> FenvitorAccounts { get; set; }

        public AdvertiserDefinition CurrentAdvertiser { get; set; }

        public List<SEMAccountInfo> SEMAccountInfos { get; set; }

        public void ShowAccoutList()
        {
            this.gridAccounts.DataSource = this.dataTable;
            foreach (DataGridViewColumn column in this.gridAccounts.Columns)
            {
                column.ReadOnly = column.DataPropertyName != "IsCheck";
                column.Visible = column.DataPropertyName != "IsEdit";
            }
            foreach (DataGridViewRow row in this.gridAccounts.Rows)
            {
                DataRowView item = row.DataBoundItem as DataRowView;
                if (item != null && !Convert.ToBoolean(item["IsEdit"]))
                {
                    row.ReadOnly = true;
                }
            }
        }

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
            this.gridAccounts = new DataGridView();
            this.btnAccept = new SimpleButton();
            this.btnCancel = new SimpleButton();
            ((ISupportInitialize)this.gridAccounts).BeginInit();
            this.SuspendLayout();
            this.gridAccounts.AllowUserToAddRows = false;
            this.gridAccounts.AllowUserToDeleteRows = false;
            this.gridAccounts.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.gridAccounts.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.gridAccounts.BackgroundColor = Color.White;
            this.gridAccounts.Location = new Point(12, 12);
            this.gridAccounts.Name = "gridAccounts";
            this.gridAccounts.RowHeadersVisible = false;
            this.gridAccounts.Size = new Size(360, 250);
            this.gridAccounts.TabIndex = 0;
            this.btnAccept.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnAccept.Location = new Point(216, 272);
            this.btnAccept.Name = "btnAccept";
            this.btnAccept.Size = new Size(75, 23);
            this.btnAccept.TabIndex = 1;
            this.btnAccept.Text = "确定";
            this.btnAccept.Tag = this;
            this.btnAccept.Click += new EventHandler(this.btnAccept_Click);
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(297, 272);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取消";
            this.AutoScaleMode = AutoScaleMode.None;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(384, 306);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnAccept);
            this.Controls.Add(this.gridAccounts);
            this.Font = new Font("Tahoma", 9f);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AgentManagementForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "代理商账户";
            ((ISupportInitialize)this.gridAccounts).EndInit();
            this.ResumeLayout(false);
        }

        private void btnAccept_Click(object sender, EventArgs e)
        {
            this.gridAccounts.EndEdit();
            if (this.OKButtonClicked != null)
            {
                this.OKButtonClicked(sender, e);
            }
        }
    }
}
