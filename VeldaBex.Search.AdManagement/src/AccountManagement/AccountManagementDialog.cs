/*
 * Shows every account under all known users in a grid and lets the user add accounts through a
 * login dialog, delete one, or open one as the current account. InitData, run from OnLoad, fills
 * the grid through AddAccountRow, which keeps the accounts list in step with the rows and tags
 * each row with its account object. Adding runs btnAddAccount_Click, then GetAccounts, then
 * AddAccounts, which registers the objects with the manager and records them in newAccounts.
 * Opening sets the manager's current user and account, saves their IDs to the user config section
 * and closes with OK.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using VeldaBex.SEMObjects;
using VeldaBex.SEMObjectManagement;
using System.ComponentModel.Design;
using VeldaBex.PhoenixManagementObjects;
using VeldaBex.Shared;
using VeldaBex.Search.Presentation.Controls;
using VeldaBex.Search.Presentation;
using static VeldaBex.PhoenixManagementObjects.PhoenixOnlineService;
using VeldaBex.OptionConfig;
using VeldaBex.Shared.ConfigManage;
using VeldaBex.Search.AdManagement.Controls;

namespace VeldaBex.Search.AdManagement.AccountManagement
{
	public partial class AccountManagementDialog : SageForm
	{
        private ISEMObjectCacheService cacheService = null;
        /// <summary>
        /// Every account object shown in the grid; it is used for duplicate checks and is passed to
        /// the login and admin dialogs.
        /// </summary>
        private List<SEMObjectBase> accounts = null;
        /// <summary>
        /// Accounts added while this dialog is open; opening one of them sets IsNeedDownload and
        /// Account.
        /// </summary>
        private List<SEMObjectBase> newAccounts = null;
        private IConfigService configService = null;
        /// <summary>
        /// User config section that stores the saved current account and user IDs; it is written
        /// when an account is opened or when the current account is deleted.
        /// </summary>
        private CurrentAccountSection sandBoxSection=null;
        /// <summary>
        /// Set to true, together with Account, only when the opened account was added in this
        /// session; otherwise it stays false and Account stays null.
        /// </summary>
        public bool IsNeedDownload { get; private set; }

        public SEMAccountBase Account { get; private set; }

        public AccountManagementDialog()
		{
            InitializeComponent();
		}

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The grid and title are filled once the base load has run, not in the constructor.
            InitData();
        }

        /// <summary>
        /// Resolves the services, loads the config section, shows the current account name in the
        /// title, then adds one row for each child of each user the manager returns.
        /// </summary>
        private void InitData()
        {
            //获取对象缓存服务
            this.cacheService = SEMObjectServicesContainer.GeneralServiceContainer.GetService(typeof(ISEMObjectCacheService)) as ISEMObjectCacheService;
            //初始化账户集合
            this.accounts = new List<SEMObjectBase>();
            this.newAccounts = new List<SEMObjectBase>();
            //初始化实沙箱账户数据
            this.configService = DefaultConfigService.GetConfigService();
            this.sandBoxSection = this.configService.GetUserConfig<CurrentAccountSection>();

            this.lblTitle.Text = SR.AccountManagement_CurrentAccountTitle(SEMObjectManagementManager.Manager.CurrentAccount == null
                ? SR.AccountManagement_NoCurrentAccount
                : SEMObjectManagementManager.Manager.CurrentAccount.Name);

            //访问缓存中的简体账户，初始化账户列表
            //获取所有账户
            var users = SEMObjectManagementManager.Manager.GetAllUsers().ToList();

            foreach (SEMObjectBase perUser in users)
            {
                //获取该用户下的子账户
                var allAccounts = perUser.Children;
                //将子账户添加到账户列表
                foreach (SEMObjectBase account in allAccounts)
                {
                    this.AddAccountRow(account);
                }
            }

            // Called directly so the Open and Delete buttons start in the right state for the
            // initial selection; the handler ignores its arguments.
            dgvAccounts_SelectionChanged(null, null);
        }

		private void btnAddAccount_Click(object sender, EventArgs e)
		{
			// The login dialog receives the current account list, so it can see which accounts are
			// already present.
			using (var loginDlg = new UserLoginDialog(accounts))
			{
				if (loginDlg.ShowDialog() == DialogResult.OK)
				{
                    //此处需要异步更新行数据
                    using (WaitCursor c = new WaitCursor(this))
                    {
                        this.GetAccounts(loginDlg.User, loginDlg.AccountsList);
                    }
				}
			}
		}

        /// <summary>
        /// A login can return several accounts, and then the admin dialog chooses which ones to
        /// add; a single account is added directly unless its name is already listed. Cancelling
        /// either dialog, or a null list, adds nothing.
        /// </summary>
        private void GetAccounts(PhoenixUser user, IEnumerable<com.phoenix.v1.AccountListType> accountList)
        {
            try
            {
                List<SEMObjectBase> semObjects = new List<SEMObjectBase>();

                if (accountList == null)
                {
                    return;
                }

                if (accountList.Count() > 1)
                {
                    // The admin dialog is given the existing accounts, so in this branch it
                    // handles duplicates; in the single-account branch the check is done below.
                    using (AdminAccountDialog accDlg = new AdminAccountDialog(accountList, this.accounts))
                    {
                        DialogResult result = accDlg.ShowDialog(this);

                        if (result == DialogResult.OK)
                        {
                            using (WaitCursor c = new WaitCursor(this))
                            {
                                foreach (var acc in accDlg.SelectAccountList)
                                {
                                    // The user's Target is switched to each chosen account before
                                    // its children are fetched, so each request is made for that
                                    // account.
                                    user.Target = acc.username;
                                    PhoenixAccount account = new PhoenixAccount(acc.userid);
                                    //设置名称
                                    account.Name = acc.username;
                                    semObjects.AddRange(OnlineService.GetChildObjects(account, user
                                        , SEMObjectDetailType.GeneralInfo));
                                }
                            }
                        }
                        else
                        {
                            return;
                        }
                    }
                }
                else
                {
                    // The name match ignores case, so an existing "Shop" blocks a returned "shop"
                    // and only the information message is shown.
                    if (this.accounts.Exists(acc => acc.Name.Equals(accountList.First().username, StringComparison.OrdinalIgnoreCase)))
                    {
                        SageMessageBox.Show(SR.AccountManagement_AccountHasAdded(accountList.First().username)
                            , SR.MessageBox_Caption_Information, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }

                    using (WaitCursor c = new WaitCursor(this))
                    {
                        user.Target = accountList.First().username;
                        PhoenixAccount account = new PhoenixAccount(accountList.First().userid);
                        //设置名称
                        account.Name = accountList.First().username;
                        semObjects.AddRange(OnlineService.GetChildObjects(account, user
                            , SEMObjectDetailType.GeneralInfo));
                    }
                }
                //添加到账户列表
                this.AddAccounts(user, semObjects);
            }
            catch (SEMObjectOnlineServiceException ex)
            {
                // Online service errors are shown to the user as a message; any other exception
                // goes to the shared handler, and in both cases nothing is added.
                SageMessageBox.Show(ex.Message, SR.MessageBox_Caption_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                ExceptionHandler.HandleError(ex);
            }
        }

        private void btnDeleteAccount_Click(object sender, EventArgs e)
        {
            // This is safe to index because the button is enabled only while a row is selected,
            // and MultiSelect is off, so there is exactly one selected row.
            SEMAccountBase account = dgvAccounts.SelectedRows[0].Tag as SEMAccountBase;

            SyncStatus status;
            // An account that is still syncing with the server cannot be deleted; the message
            // names its sync status.
            if (ServerSycnUtils.IsServerSync(account, out status))
            {
                SageMessageBox.Show(SR.Delete_Server_Sync_Account(ServerSycnUtils.ToText(status))
                    , SR.MessageBox_Caption_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (DialogResult.Yes == SageMessageBox.Show(SR.AccountManagement_DeleteAccountWarning, SR.MessageBox_Caption_Question, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
            {
                var parent = account.Parent;
                // When the current account is deleted, the saved IDs and the manager's current
                // user and account are cleared, so it is not reopened on the next start.
                if (SEMObjectManagementManager.Manager.CurrentAccount != null && account.ID == SEMObjectManagementManager.Manager.CurrentAccount.ID)
                {
                    this.sandBoxSection.AccountID = null;
                    this.sandBoxSection.UserID = null;
                    this.configService.Save(false);

                    SEMObjectManagementManager.Manager.CurrentAccount = null;
                    SEMObjectManagementManager.Manager.CurrentUser = null;

                    this.lblTitle.Text = SR.AccountManagement_CurrentAccountTitle(SR.AccountManagement_NoCurrentAccount);
                }

                // The account is removed from the local list, then from the manager, then from the
                // grid, so later duplicate checks no longer see it.
                this.accounts.Remove(account);
                SEMObjectManagementManager.Manager.DeleteUser(account);

                this.dgvAccounts.Rows.Remove(this.dgvAccounts.SelectedRows[0]);

                // 更新账户确认缓存
                AccountConfirmManagement.RemoveConfirmCacheItme(account.AccountId);
            }
        }

        private void btnOpenAccount_Click(object sender, EventArgs e)
        {
            using (WaitCursor cursor = new WaitCursor(this))
            {
                // The row tag holds the account object that AddAccountRow attached.
                SEMAccountBase account = dgvAccounts.SelectedRows[0].Tag as SEMAccountBase;
                //设置该账户为当前账户
                SEMObjectManagementManager.Manager.CurrentUser = account.ParentUser;
                SEMObjectManagementManager.Manager.CurrentAccount = account;
                //设置沙箱数据
                this.sandBoxSection.AccountID = account.ID;
                this.sandBoxSection.UserID = account.ParentUser.ID;
                //保存用户配置文件，保留当前账户，下一次进入该账户
                this.configService.Save(false);
                //此处需要进行账户完善判断(如果是手动键入账户，增加之后需要先完善数据)
                if (this.newAccounts.Contains(account))
                {
                    IsNeedDownload = true;
                    Account = account;
                }
            }

            // OK tells the caller that a new current account was chosen; Cancel returns without
            // changing it.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Does nothing for an empty sequence. All objects are passed to CreateUsers, but only
        /// those whose ID is not already listed get a row, an entry in newAccounts and a confirm
        /// cache item.
        /// </summary>
        private void AddAccounts(SEMObjectBase user, IEnumerable<SEMObjectBase> semObjects)
        {
            if (semObjects.Count() > 0)
            {
                SEMObjectManagementManager.Manager.CreateUsers(user, semObjects);

                foreach (SEMObjectBase semObject in semObjects)
                {
                    if (!this.accounts.Exists(acc => acc.ID == semObject.ID))
                    {
                        this.AddAccountRow(semObject);
                        this.newAccounts.Add(semObject);

                        //添加确认缓存
                        AccountConfirmManagement.AddConfirmCacheItme(semObject.AccountId);
                    }
                }
            }
        }

        /// <summary>
        /// Column 0 holds the name, which the quick filter searches, and column 1 holds the last
        /// update time. The row tag and the accounts list both receive the same object.
        /// </summary>
        private void AddAccountRow(SEMObjectBase account)
        {
            int i = this.dgvAccounts.Rows.Add();
            DataGridViewRow row = this.dgvAccounts.Rows[i];
            row.Cells[0].Value = account.Name;
            row.Cells[1].Value = account.LastUpdateTime;
            row.Tag = account;
            accounts.Add(account);
        }

        private void dgvAccounts_SelectionChanged(object sender, EventArgs e)
        {
            // Open and Delete both need a selected row, because their handlers read
            // SelectedRows[0].
            if (this.dgvAccounts.SelectedRows.Count > 0)
            {
                btnOpenAccount.Enabled = btnDeleteAccount.Enabled = true;
            }
            else
            {
                btnOpenAccount.Enabled = btnDeleteAccount.Enabled = false;
            }
        }

        private void dgvAccounts_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for the header row, so double-clicking the header does not open an
            // account.
            if (e.RowIndex >= 0)
            {
                this.btnOpenAccount.PerformClick();
            }
        }

        private void quickSearchControl_QueryHandler(object sender, EventArgs e)
        {
            // The filter ignores case and matches any substring of the name, so "ab" shows
            // "MyAbc", and an empty query shows every row.
            string query = this.quickSearchControl.QueryText.ToLower();
            foreach (DataGridViewRow row in this.dgvAccounts.Rows)
            {
                row.Visible = row.Cells[0].Value.ToString().ToLower().Contains(query);
            }
        }
    }
}
