/*
 * Shows the current advertiser's search-engine accounts in a grid and lets the user add, remove
 * and edit them. RefreshData cancels any unfinished load and runs LoadAccount on a worker thread.
 * LoadAccount wraps each account through WrapperAccount, which makes online calls for balance,
 * quota, agency and the trial days left; the completion callback then binds ManagedAccounts to the
 * grid and re-evaluates the buttons. Adding goes through CreateEditSEMUserForm, whose OK handler
 * calls ActivateAccounts on a worker and then SecurityService.AddAccount on the UI thread; an
 * agency login opens AgentManagementForm, which adds each checked sub-account the same way.
 * ManagedAccounts, CurrentAdvertiser, NewAccounts and the static isReloading flag are shared by
 * all these paths, and which buttons are enabled depends on them and on the advertiser's feature
 * bits.
 */
using System;
using System.Data;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;

using VeldaBex.Concert.Core;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.Security;
using VeldaBex.Search.Presentation;
using VeldaBex.Search.Presentation.Controls;
using DevExpress.XtraGrid.Columns;
using VeldaBex.Concert.Common;
using VeldaBex.Concert.Common.UI;
using VeldaBex.Concert.Crossover.Connector.LocalProvider;
using VeldaBex.Concert.Configuration;
using VeldaBex.Concert.Fenvitor.DradaLia;
using VeldaBex.Concert.AutoPosition.Business;
using VeldaBex.Concert.Fenvitor.FenvitorManagementObjects;
using VeldaBex.Concert.Fenvitor.Connector;
using VeldaBex.Concert.Connector.Providers;
using VeldaBex.Concert.Static;
using veldaBex.UsageTracking;

namespace VeldaBex.Concert.PermissionManagement.SEMUserManagement
{
    public partial class AccountListControl : UserControl
    {
        private const int count = 1;

        /// <summary>
        /// Row source for the grid. LoadAccount fills it under dataLocker, AddAccountsView appends
        /// to it and DeleteAccountsView prunes it. Because this same instance is bound as
        /// DataSource, callers change it in place and then call gridViewAccount.RefreshData instead
        /// of rebinding.
        /// </summary>
        private List<AccountInfoData> ManagedAccounts = new List<AccountInfoData>(10);
        private Dictionary<long, Hosting.MembershipModel.Feature> DicAdvertiserPermissions = new Dictionary<long, Hosting.MembershipModel.Feature>();

        private ApplicationUser CurrentUser
        {
            get
            {
                return SecurityService.Default.CurrentUser;
            }
        }
        /// <summary>
        /// Created in InitData from OnLoad, so RefreshData must not run before the control has
        /// loaded, since it calls ShowLoading on this field straight away.
        /// </summary>
        private LoadingCircleDriver AccountViewLoading;
        /// <summary>
        /// The most recently started load. RefreshData cancels it when it has not completed, and a
        /// cancelled worker's completion callback does nothing, so only the newest load binds data
        /// to the grid.
        /// </summary>
        private VeldaBex.Threading.ICancelableThreadWorker loadAccountThreadWorker;
        /// <summary>
        /// Set only by the constructor that takes a form. ActivateAccounts uses it to retitle that
        /// form when limited mode is accepted, so a control built with the parameterless
        /// constructor has no Owner.
        /// </summary>
        Form Owner;

        /// <summary>
        /// 只在此页面有效的账户添加记录（包括添加、编辑和删除）
        /// </summary>
        private List<VeldaBex.Concert.SEMObjects.SEMObjectBase> newAccounts = new List<VeldaBex.Concert.SEMObjects.SEMObjectBase>();
        /// <summary>
        /// Account of the focused grid row. Returns null when the handle is negative (no focused
        /// data row, e.g. an empty grid) or not below RowCount. Every caller re-reads it from the
        /// grid, so all of them depend on focus staying on the same row.
        /// </summary>
        private Hosting.MembershipModel.SEMAccountInfo CurrentSEMAccount
        {
            get
            {
                if (gridViewAccount.FocusedRowHandle >= 0 && gridViewAccount.RowCount > gridViewAccount.FocusedRowHandle)
                {
                    object r = gridViewAccount.GetRow(gridViewAccount.FocusedRowHandle);
                    return (r as AccountInfoData).Account;
                }
                return null;
            }
        }
        /// <summary>
        /// Written by LoadAccount on the worker thread under dataLocker. Null means no advertiser:
        /// an empty list is bound and RefreshButtonStatus disables every button.
        /// </summary>
        private Hosting.MembershipModel.AdvertiserDefinition CurrentAdvertiser;
        /// <summary>
        /// Parent user of the focused account, or null when no data row is focused.
        /// </summary>
        private Hosting.MembershipModel.SEMUserInfo CurrentSEMUser
        {
            get
            {
                if (CurrentSEMAccount == null)
                {
                    return null;
                }
                return CurrentSEMAccount.ParentUserInfo;

            }
        }


        /// <summary>
        /// Image index 0 in imageList1 is the agency icon that WrapperAccount's combo items refer
        /// to, so it is added right after the designer code creates the list.
        /// </summary>
        public AccountListControl()
        {
            InitializeComponent();

            imageList1.Images.Add(VeldaBex.Concert.Static.Properties.Resources.Agency_16);

        }

        /// <summary>
        /// Only this constructor stores the owning form and hooks the DaysLeft cell painting; the
        /// parameterless one does neither.
        /// </summary>
        public AccountListControl(Form owner)
        {
            Owner = owner;

            InitializeComponent();

            imageList1.Images.Add(VeldaBex.Concert.Static.Properties.Resources.Agency_16);
           
            // Restyles data rows (RowHandle >= 0) of the DaysLeft column only. The overdue string
            // that WrapperAccount writes when days <= 0 is drawn bold red, and every other value,
            // the unknown marker included, is drawn bold green.
            gridViewAccount.CustomDrawCell += (s, e) =>
            {
                if (e.RowHandle >= 0 && e.Column.FieldName == "DaysLeft")
                {
                    Font f = e.Appearance.GetFont();
                    if (e.CellValue.ToString().Equals("已逾期"))
                    {
                        f = new Font(e.Appearance.GetFont(), FontStyle.Bold);
                        e.Appearance.Font = f;
                        e.Appearance.ForeColor = System.Drawing.Color.Red;
                        return;
                    }
                    f = new Font(e.Appearance.GetFont(), FontStyle.Bold);
                    e.Appearance.Font = f;
                    e.Appearance.ForeColor = System.Drawing.Color.Green;
                }
            };
        }

        /// <summary>
        /// The loading indicator needs panelAccount, so it is created once the control loads and
        /// not in the constructor.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            InitData();
        }

        private void InitData()
        {
            // Attaches the loading circle to panelAccount, which holds both the grid and the
            // button bar.
            AccountViewLoading = LoadingCircleDriver.GetLoadingCircle(panelAccount);
            AccountViewLoading.SetLoadingText("正在加载账户信息...");
        }

        /// <summary>
        /// 刷新数据
        /// </summary>
        public void RefreshData(Hosting.MembershipModel.AdvertiserDefinition advertiser)
        {
            // Turns off all four buttons while the load runs; the completion callback turns them
            // back on through RefreshButtonStatus().
            RefreshButtonStatus(true);
            AccountViewLoading.ShowLoading();

            if (loadAccountThreadWorker != null && loadAccountThreadWorker.Status != VeldaBex.Threading.ThreadWorkerStatus.Completed)
            {
                loadAccountThreadWorker.Cancel();
            }

            // Unbinds the grid before the worker clears and refills ManagedAccounts, so the view
            // does not read the list while it changes.
            gridControlAccount.DataSource = null;

            loadAccountThreadWorker = VeldaBex.Threading.ThreadWorker.Start(() =>
            {
                LoadAccount(advertiser);

            }, (args) =>
            {
                // A cancelled load skips both binding and HideLoading, because the newer load that
                // cancelled it owns the indicator and hides it when it finishes.
                if (args.IsCancelled == false)
                {
                    if (args.Error != null)
                    {
                        Utils.HandleException(args.Error, this.FindForm());
                    }
                    else
                    {
                        // The lock keeps binding from overlapping a LoadAccount that is still
                        // clearing the list. With a null advertiser an empty list is bound,
                        // because LoadAccount returns early and ManagedAccounts still holds the
                        // previous advertiser's rows.
                        lock (dataLocker)
                        {
                            if (CurrentAdvertiser == null)
                            {
                                gridControlAccount.DataSource = new List<AccountInfoData>();
                            }
                            else
                            {
                                gridControlAccount.DataSource = ManagedAccounts;
                            }
                        }
                    }

                    AccountViewLoading.HideLoading();
                    RefreshButtonStatus();
                }
            });
        }
        /// <summary>
        /// Guards CurrentAdvertiser and ManagedAccounts between the worker in LoadAccount and the
        /// binding done in RefreshData's completion callback.
        /// </summary>
        object dataLocker = new object();

        /// <summary>
        /// Runs on the worker thread. A null advertiser only resets CurrentAdvertiser and leaves
        /// ManagedAccounts as it was.
        /// </summary>
        private void LoadAccount(Hosting.MembershipModel.AdvertiserDefinition advertiser)
        {
            lock (dataLocker)
            {
                CurrentAdvertiser = advertiser;

                if (advertiser == null)
                    return;

                // Cleared in place because the grid may still hold this same instance from an
                // earlier bind.
                ManagedAccounts.Clear();

                List<AccountInfoData> managedAccounts = new List<AccountInfoData>();

                foreach (Hosting.MembershipModel.SEMAccountInfo account in advertiser.SEMAccountInfos)
                {
                    account.LastUpdateTime = DateTime.Now;

                    // Each WrapperAccount call makes online requests, so load time grows with the
                    // number of accounts and with network latency.
                    ManagedAccounts.Add(WrapperAccount(account));
                }
            }
        }

        /// <summary>
        /// Builds one grid row. -1 in Balance, TotalCost or RQuota means unknown and is shown as "-
        /// " by gridViewAccount_CustomColumnDisplayText. Any exception, even one thrown after some
        /// fields were filled, resets every field to unknown in the catch block. The caller always
        /// gets a row back, and LastUpdateTime is stamped whatever the outcome.
        /// </summary>
        private AccountInfoData WrapperAccount(VeldaBex.Hosting.MembershipModel.SEMAccountInfo account)
        {
            AccountInfoData accountData = new AccountInfoData(account);
            try
            {
                VeldaBex.Concert.SEMObjects.SEMAccountBase acc = AdvertiserClientProvider.Instance.GetAccountInfo(account);

                // With no account data from the provider, only the numeric fields and DaysLeft are
                // marked unknown; AllowDomain and AgencyName keep whatever the constructor set.
                if (acc == null)
                {
                    accountData.Balance = -1;
                    accountData.TotalCost = -1;
                    accountData.RQuota = -1;
                    accountData.DaysLeft = "未知";
                }
                else
                {
                    // Only this engine type gets its fields filled. For any other engine the row
                    // keeps the values set by the AccountInfoData constructor.
                    if (account.SearchEngineId == (int)SearchEngineType.Fenvitor)
                    {
                        VeldaBex.Concert.Fenvitor.FenvitorManagementObjects.FenvitorAccount fenvitorAccount = acc as VeldaBex.Concert.Fenvitor.FenvitorManagementObjects.FenvitorAccount;
                        accountData.Balance = fenvitorAccount.Balance;
                        // This engine supplies no total cost, so that column, which is not visible
                        // by default, always shows "- " for these rows.
                        accountData.TotalCost = -1;
                        accountData.RQuota = fenvitorAccount.RQuota;
                        accountData.AllowDomain = fenvitorAccount.AllowDomain;

                        //代理商
                        if (fenvitorAccount.Parent.Parent != null)
                        {
                            accountData.AgencyName = fenvitorAccount.Parent.Parent.Name;
                            // Invoke is needed because this runs on worker threads, both from
                            // LoadAccount and from ActivateAccounts via AddAccountsView. The item
                            // maps the agency name to image 0, so column gridColumn8 draws the
                            // agency icon next to the name.
                            Invoke(new EventHandler((a, e) =>
                                {
                                    this.repositoryItemImageComboBox1.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] 
                                    {
                                        new DevExpress.XtraEditors.Controls.ImageComboBoxItem(accountData.AgencyName, accountData.AgencyName,0)
                                    });
                                }));
                        }

                        //加载最新的时间
                        {
                            // Returns the account's first-login time. DateTime.MinValue is treated
                            // as a network failure and thrown, which the catch below turns into an
                            // unknown row.
                            DateTime dtime = DradaLia.OnlineService.GetLoginInfo(acc.Name);

                            if (dtime == DateTime.MinValue)
                            {
                                throw new Exception("网络错误");
                            }

                            dtime.AddDays(15);
                            DateTime serverTime = DradaLia.OnlineService.GetServerTime();
                            // Worked example: a first login 10 days and 3 hours before server time
                            // gives ts.Days = 10 and days = 15 - 10 = 5, so the cell shows 5 days.
                            // ts.Days truncates, so 14 days and 23 hours still leaves 1 day, and
                            // 15 days or more gives days <= 0, which selects the overdue text.
                            TimeSpan ts = serverTime - dtime;
                            
                            int days = 15 - ts.Days;
                            accountData.DaysLeft = days <= 0 ? "已逾期" : days.ToString()+"天";
                        }
                    }
                }
            }
            catch
            {
                accountData.Balance = -1;
                accountData.TotalCost = -1;
                accountData.RQuota = -1;
                accountData.AllowDomain = string.Empty;
                accountData.AgencyName = string.Empty;
                accountData.DaysLeft = "未知";
            }
            finally
            {
                // Runs on both the success and the failure path, so the timestamp marks the last
                // attempt and not the last successful read.
                account.LastUpdateTime = DateTime.Now;
            }

            return accountData;
        }

        /// <summary>
        /// Opens the add dialog, whose OK handler does the actual adding. For an agency login it
        /// then opens AgentManagementForm to pick sub-accounts. The remove button stays disabled,
        /// and isReloading set, unless a failure or a cancel restores them.
        /// </summary>
        private void btnAddAccount_Click(object sender, EventArgs e)
        {

            IEnumerable<VeldaBex.Concert.SEMObjects.SEMObjectBase> newacc = null;
            DialogResult result = DialogResult.None;
            bool isAgency = false;

            Hosting.MembershipModel.SEMUserInfo ResultSEMUser = null;
            IEnumerable<FenvitorAccount> fenvitorAccountsList;
            FenvitorAgency fenvitorAgencyUser = null;

            List<long> ltAccountID = new List<long>();
            List<string> ltAccountName = new List<string>();
            // Snapshot of the accounts already present, passed to both dialogs for duplicate
            // checks. Names are lower-cased so the checks ignore case; the checking code
            // lower-cases its side as well.
            foreach (AccountInfoData item in ManagedAccounts)
            {
                ltAccountID.Add(item.Account.AccountId);
                ltAccountName.Add(item.Account.AccountName.ToLower());
            }

            using (CreateEditSEMUserForm formAdd = new CreateEditSEMUserForm())
            {

                formAdd.ltAccountID = ltAccountID;
                formAdd.ltAccountName = ltAccountName;

                formAdd.FormClosing += new FormClosingEventHandler(formAdd_FormClosing);
                // formAdd_OKButtonClicked does the work on a worker thread and closes the dialog
                // by setting its DialogResult.
                formAdd.OKButtonClicked += new EventHandler(formAdd_OKButtonClicked);
                result = formAdd.ShowDialog();

                // SuccessAccounts is set only on the non-agency path. The agency path returns
                // before setting it and still closes with OK, so newacc stays null and the agency
                // branch below runs.
                if (result == DialogResult.OK && formAdd.SuccessAccounts != null && formAdd.SuccessAccounts.Any())
                {
                    newacc = formAdd.SuccessAccounts.Select(acc =>
                        {
                            VeldaBex.Concert.SEMObjects.SEMObjectBase semobject = AdvertiserProvider.ConvertSEMAccount(acc.SearchEngineId, acc);
                            semobject.Parent = AdvertiserProvider.ConvertSEMUser(formAdd.ResultSEMUser);

                            return semobject;
                        });
                }

                // Copied out before the using block disposes the form, because the agency dialog
                // needs them afterwards.
                isAgency = formAdd.IsAgencyBool;
                ResultSEMUser = formAdd.ResultSEMUser;
                fenvitorAgencyUser = formAdd.fenvitorAgency;
                fenvitorAccountsList = formAdd.fenvitorAccoutList;
            }

            btnRemoveAccount.Enabled = false;
            // While isReloading is true, RefreshButtonStatus never enables the remove button.
            // Because the field is static, this holds for every instance of the control.
            isReloading = true;

            if (newacc != null && newacc.Any())
            {
                NewAccounts.AddRange(newacc);
            }

            if (result == DialogResult.OK && isAgency == true)
            {
                using (AgentManagementForm aForm = new AgentManagementForm())
                {
                    try
                    {
                        aForm.FormClosing += new FormClosingEventHandler(aForm_FormClosing);
                        aForm.OKButtonClicked += new EventHandler(aForm_OKButtonClicked);

                        aForm.FenvitorAgencyUser = fenvitorAgencyUser;
                        aForm.ResultSEMUser = ResultSEMUser;
                        aForm.FenvitorAccounts = fenvitorAccountsList;
                        aForm.CurrentAdvertiser = CurrentAdvertiser;

                        aForm.dataTable = new DataTable("AgencyAccount");
                        aForm.dataTable.Columns.Add("IsCheck", System.Type.GetType("System.Boolean"));
                        aForm.dataTable.Columns.Add("ID", System.Type.GetType("System.Int64"));
                        aForm.dataTable.Columns.Add("Name", System.Type.GetType("System.String"));
                        aForm.dataTable.Columns.Add("IsEdit", System.Type.GetType("System.Boolean"));

                        DataRow dr = null;
                        aForm.ltAccountID = ltAccountID;
                        aForm.ltAccountName = ltAccountName;
                        bool IsExist = false;
                        foreach (FenvitorAccount myhuhuAccount in fenvitorAccountsList)
                        {
                            // Sub-accounts already in the list start checked and locked (IsEdit
                            // false). New ones start unchecked and editable.
                            IsExist = ltAccountID.Contains(myhuhuAccount.ID) || ltAccountName.Contains(myhuhuAccount.Name.ToLower());
                            dr = aForm.dataTable.NewRow();
                            dr["IsCheck"] = IsExist ? true : false;
                            dr["ID"] = myhuhuAccount.ID;
                            dr["Name"] = myhuhuAccount.Name;
                            dr["IsEdit"] = IsExist ? false : true;
                            aForm.dataTable.Rows.Add(dr);
                        }

                        // The table must be filled before ShowAccoutList displays it, and both
                        // steps come before ShowDialog.
                        aForm.ShowAccoutList();
                        aForm.ShowDialog();
                    }
                    catch (Exception agencyFormError)
                    {
                        // On failure the remove button and the flag are restored, since no reload
                        // will follow.
                        btnRemoveAccount.Enabled = true;
                        isReloading = false;
                        Utils.HandleException(agencyFormError, "添加代理商用户失败！");
                        aForm.DialogResult = DialogResult.Cancel;
                        return;
                    }
                }
            }
            else if (result == DialogResult.Cancel && SecurityService.Default.SupportedAdvertisers.First().SEMAccountInfos.Count() > 0)
            {
                btnRemoveAccount.Enabled = true;
                isReloading = false;
            }
        }

        private void formAdd_OKButtonClicked(object sender, EventArgs e)
        {
            // The dialog puts itself in the OK button's Tag, which is how this shared handler
            // finds its form.
            CreateEditSEMUserForm form = (sender as DevExpress.XtraEditors.SimpleButton).Tag as CreateEditSEMUserForm;

            form.ShowLoading();

            DateTime times = DateTime.Now;
            bool addCancelled = false;


            VeldaBex.Threading.ThreadWorker.Start(() =>
            {
                Action refreshButtonStatusAction = null;

                // Agency path: fetches the agency's sub-accounts into the form and returns at
                // once. addCancelled stays false, so the dialog closes with OK and
                // btnAddAccount_Click opens the agency dialog. This early return also skips the
                // button refresh below.
                if (form.IsAgencyBool == true)
                {
                    form.fenvitorAgency = new FenvitorAgency() { Name = form.ResultSEMUser.UserName, Password = form.ResultSEMUser.Password, DevToken = form.ResultSEMUser.Token };
                    form.fenvitorAccoutList = DradaLia.OnlineService.GetAgencyAccounts(form.fenvitorAgency);
                    return;
                }
                else
                {
                    Action action = null;
                    try
                    {
                        form.ResultSEMUser.AdvertiserId = CurrentAdvertiser.Id;
                        // CustomerId -1 is the value ActivateAccounts checks before registering
                        // the accounts through AddSEMAccounts.
                        form.ResultSEMUser.CustomerId = -1;//默认客户Id

                        // A single account whose name, id and parent id all mirror the login user.
                        form.AllSearchEngnieAccounts = new List<Hosting.MembershipModel.SEMAccountInfo>() 
                        {
                            new Hosting.MembershipModel.SEMAccountInfo()
                            {
                                AccountName = form.ResultSEMUser.UserName,
                                AccountId = form.ResultSEMUser.UserId,
                                AdvertiserId =form.ResultSEMUser.AdvertiserId,
                                SearchEngineId = form.ResultSEMUser.SearchEngineId,
                                ParentUserInfo = form.ResultSEMUser,
                                LastUpdateTime = DateTime.Now,
                                Campaigns = null,
                                CustomerId = SecurityService.Default.CurrentUser.Id,//当前账号
                                IsEntirely = true,
                                Operation = 3,
                                ParentId = form.ResultSEMUser.UserId
                            }
                        };
                    }
                    catch (Exception addAccountException)
                    {
                        // Errors such as a null CurrentAdvertiser end the add with a cancelled
                        // dialog and no activation.
                        Utils.HandleException(addAccountException, "添加账户失败！");
                        addCancelled = true;
                        form.DialogResult = DialogResult.Cancel;
                        return;
                    }

                    //检查是否存在
                    bool isEadd = (form.ltAccountID.Contains(form.ResultSEMUser.UserId) || form.ltAccountName.Contains(form.ResultSEMUser.UserName.ToLower()));
                    // Compares against the snapshot taken before the dialog opened, by id or by
                    // lower-cased name.
                    if (isEadd)
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show("账户 " + form.ResultSEMUser.UserName + " 已经被添加。", "信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        addCancelled = true;
                        form.DialogResult = DialogResult.Cancel;
                        return;
                    }
                    // ActivateAccounts reports its own errors and returns an empty sequence on
                    // failure or when nothing is left to add, which cancels the dialog here.
                    IEnumerable<Hosting.MembershipModel.SEMAccountInfo> okAccounts = ActivateAccounts(form.ResultSEMUser, form.AllSearchEngnieAccounts);

                    form.SuccessAccounts = okAccounts;
                    if (okAccounts == null || !okAccounts.Any())
                    {
                        addCancelled = true;
                        form.DialogResult = DialogResult.Cancel;
                        return;
                    }

                    if (action == null)
                    {
                        action = () =>
                        {
                            EditAccountFaultReasons addFaultReason;
                            SecurityService.Default.AddAccount(CurrentAdvertiser.Id, okAccounts.FirstOrDefault(), out addFaultReason);
                        };
                    }

                    // Invoke runs AddAccount synchronously on the UI thread before tracking
                    // continues. Only the first activated account is passed, which here is the
                    // single account built above.
                    Invoke(action);

                    // The start time captured before the worker began is used for both tracking
                    // times.
                    UsageTracking.AddTracking(okAccounts.First().AccountId, veldaBex.UsageTracking.UsageTrackingUtility.TrackingProduct.Concert, ProgramInfo.GetAppVersion(), "10001", UsageTrackingUtility.UsageTrackingActionType.OpenForm, "", "", times, times);
                }

                if (refreshButtonStatusAction == null)
                {
                    refreshButtonStatusAction = () =>
                    {
                        RefreshButtonStatus();
                    };
                }

                Invoke(refreshButtonStatusAction);

            }, (arg) =>
            {
                // On success the DialogResult closes the dialog. If the worker threw, the dialog
                // stays open so the user can retry.
                form.HideLoading();

                if (arg.Error == null)
                {
                    form.DialogResult = addCancelled ? DialogResult.Cancel : DialogResult.OK;
                }
                else
                {
                    Utils.HandleException(arg.Error, "添加代理商用户失败！");
                }
            });
        }
        /// <summary>
        /// Static, so all instances of this control share the lock and the flag below.
        /// </summary>
        private static object refreshButtonStatusLocker = new object();
        /// <summary>
        /// True from the moment an add or remove starts until SetbtnRemoveAccountEnable or a
        /// failure or cancel path clears it; while true, RefreshButtonStatus keeps remove disabled.
        /// </summary>
        private static bool isReloading = false;

        private void aForm_OKButtonClicked(object sender, EventArgs e)
        {
            AgentManagementForm form = (sender as DevExpress.XtraEditors.SimpleButton).Tag as AgentManagementForm;

            int C = 0;
            foreach (DataRow item in form.dataTable.Rows)
            {
                if (!form.ltAccountID.Contains(Convert.ToInt64(item["ID"])) && !form.ltAccountName.Contains(item["Name"].ToString().ToLower()))
                {
                    if (Convert.ToBoolean(item["IsCheck"]) == true)
                        C++;
                }
            }


            // Everything below runs on a worker. The dialog closes only through the completion
            // callback.
            form.ShowLoading();

            DateTime time = DateTime.Now;

            VeldaBex.Threading.ThreadWorker.Start(() =>
            {
                try
                {
                    List<Hosting.MembershipModel.SEMAccountInfo> accountlist = new List<Hosting.MembershipModel.SEMAccountInfo>();
                    // Resolves the provider from the shared container by its key.
                    ISEMObjectsProvider _fenvitorOnline = VeldaBex.Concert.Core.SingleObjectContainer.Instance.Get<ISEMObjectsProvider>("Fenvitor");

                    // The new agency's id becomes each sub-user's CustomerId. Unless that id is
                    // -1, ActivateAccounts therefore skips the AddSEMAccounts step for these
                    // accounts.
                    long agencyId = _fenvitorOnline.CreateAgency(form.FenvitorAgencyUser);

                    Hosting.MembershipModel.SEMUserInfo ResultSEMUser = null;

                    foreach (DataRow item in form.dataTable.Rows)
                    {
                        // Handles only rows that are checked and not already present by id or
                        // lower-cased name. Locked rows are skipped because they are already in
                        // the list.
                        if (!form.ltAccountID.Contains(Convert.ToInt64(item["ID"])) && !form.ltAccountName.Contains(item["Name"].ToString().ToLower()) && Convert.ToBoolean(item["IsCheck"]) == true)
                        {
                            Action action = null;
                            ResultSEMUser = new Hosting.MembershipModel.SEMUserInfo();

                            ResultSEMUser.UserName = item["Name"].ToString();
                            ResultSEMUser.UserId = Convert.ToInt64(item["ID"]);
                            ResultSEMUser.SearchEngineId = form.ResultSEMUser.SearchEngineId;
                            ResultSEMUser.AdvertiserId = CurrentAdvertiser.Id;
                            ResultSEMUser.Token = form.ResultSEMUser.Token;
                            ResultSEMUser.Password = form.ResultSEMUser.Password;

                            ResultSEMUser.CustomerId = agencyId;

                            // Replaced for every row, so it holds only the account currently being
                            // added. AdvertiserId comes from the dialog's login user, not from
                            // CurrentAdvertiser.
                            form.SEMAccountInfos = new List<Hosting.MembershipModel.SEMAccountInfo>() 
                                {
                                    new Hosting.MembershipModel.SEMAccountInfo()
                                    {
                                        AccountName = ResultSEMUser.UserName,
                                        AccountId = ResultSEMUser.UserId,
                                        AdvertiserId =form.ResultSEMUser.AdvertiserId,
                                        SearchEngineId = form.ResultSEMUser.SearchEngineId,
                                        ParentUserInfo = ResultSEMUser,
                                        LastUpdateTime = DateTime.Now,
                                        Campaigns = null,
                                        CustomerId =  SecurityService.Default.CurrentUser.Id,//当前账号
                                        IsEntirely = true,
                                        Operation = 3,
                                        ParentId = ResultSEMUser.UserId
                                    }
                                };

                            IEnumerable<Hosting.MembershipModel.SEMAccountInfo> okAccounts = ActivateAccounts(ResultSEMUser, form.SEMAccountInfos);

                            // A sub-account that fails activation is skipped and the loop goes on
                            // with the next row.
                            if (okAccounts != null && okAccounts.Any())
                            {
                                if (action == null)
                                {
                                    action = () =>
                                    {
                                        EditAccountFaultReasons addFaultReason;
                                        SecurityService.Default.AddAccount(CurrentAdvertiser.Id, okAccounts.FirstOrDefault(), out addFaultReason);
                                    };
                                }

                                Invoke(action);

                                var ns = okAccounts.Select(acc =>
                                {
                                    VeldaBex.Concert.SEMObjects.SEMObjectBase semobject = AdvertiserProvider.ConvertSEMAccount(acc.SearchEngineId, acc);
                                    semobject.Parent = AdvertiserProvider.ConvertSEMUser(ResultSEMUser);

                                    return semobject;
                                });

                                // Distinct gives one tracking record per account id.
                                foreach (var aid in ns.Select(o => o.AccountId).Distinct())
                                {
                                    UsageTracking.AddTracking(aid, veldaBex.UsageTracking.UsageTrackingUtility.TrackingProduct.Concert, ProgramInfo.GetAppVersion(), "10001", UsageTrackingUtility.UsageTrackingActionType.OpenForm, "", "", time, time);
                                }

                                // Appended from the worker thread, so NewAccounts ends up holding
                                // every sub-account that was activated.
                                NewAccounts.AddRange(ns);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Exceptions are reported here and not rethrown, so arg.Error below is null
                    // and the dialog closes with OK even after a failure.
                    Utils.HandleException(ex, "添加代理商失败！");
                }
            }, (arg) =>
            {
                form.HideLoading();

                if (arg.Error == null)
                {
                    form.DialogResult = DialogResult.OK;
                }
                else
                {
                    Utils.HandleException(arg.Error, "添加代理商用户失败！");
                }
            });
        }

        public void SetMethod()
        { }

        private void aForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            AgentManagementForm form = (sender as AgentManagementForm);

            DialogResult result = form.DialogResult;
        }

        private void formAdd_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// 激活账户
        /// </summary>
        /// <param name="accounts"></param>
        private IEnumerable<Hosting.MembershipModel.SEMAccountInfo> ActivateAccounts(Hosting.MembershipModel.SEMUserInfo user, IEnumerable<Hosting.MembershipModel.SEMAccountInfo> accounts)
        {
            // Steps: register direct logins on the server (which reports the ones that already
            // existed), check the trial period, convert and add the accounts locally, then refresh
            // settings, the user object and the grid for the new ones. Returns the accounts it
            // tried to add, including ones that already existed, only when at least one was new;
            // otherwise, or on any exception, it returns an empty array.
            try
            {
                IEnumerable<Hosting.MembershipModel.SEMAccountInfo> existAccounts = new List<Hosting.MembershipModel.SEMAccountInfo>();
                // Only direct logins (CustomerId -1) go through AddSEMAccounts. For agency
                // sub-users existAccounts stays empty, so every account counts as new.
                if (user.CustomerId == -1)
                {
                    existAccounts = AdvertiserClientProvider.Instance.AddSEMAccounts(CurrentAdvertiser.Id, user, accounts);
                }

                List<Hosting.MembershipModel.SEMAccountInfo> expiredAccout = new List<Hosting.MembershipModel.SEMAccountInfo>();
                var realAddaccounts = accounts;

                // The trial check runs only while limited mode is off. Once it is on, every
                // account is added without asking.
                if (AutoPositionBusiness.Default.isLimit == false)
                {
                    foreach (Hosting.MembershipModel.SEMAccountInfo account in accounts)
                    {
                        //查询账户是否过期
                        DateTime createTime = VeldaBex.Concert.Fenvitor.DradaLia.DradaLia.OnlineService.GetLoginInfo(account.AccountName);

                        // A network failure on any account aborts the whole add. The outer catch
                        // reports it and the method returns an empty result.
                        if (createTime == DateTime.MinValue)
                        {
                            throw new PromptingException("网络连接错误，添加账户失败！");
                        }

                        // DateTime.MaxValue means the account has never logged in, so a first
                        // login is recorded with the online service.
                        if (createTime == DateTime.MaxValue)
                        {
                            VeldaBex.Concert.Fenvitor.DradaLia.DradaLia.OnlineService.LoginInfo(account.AccountName, 0); //第一次登录
                        }

                        DateTime serverTime = VeldaBex.Concert.Fenvitor.DradaLia.DradaLia.OnlineService.GetServerTime();
                        // Example: a first login on day 0 with the server now on day 16 gives
                        // serverTime greater than day 15, so the account is listed as expired.
                        if (serverTime > createTime.AddDays(15))
                        {
                            expiredAccout.Add(account);
                        }
                    }

                    // Yes switches this client into limited mode and keeps every account. No drops
                    // the expired ones, and if none remain nothing is added.
                    if (expiredAccout.Any())
                    {
                        string expiredUsers = "账户:";
                        foreach (var item in expiredAccout)
                        {
                            expiredUsers += item.AccountName + " ";
                        }

                        expiredUsers += "15天试用权限已经逾期，继续添加将立即进入限免模式，否则将不添加此账户，其余用户保持全功能试用！";
                        DialogResult dResult = DevExpress.XtraEditors.XtraMessageBox.Show(expiredUsers, "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (dResult == DialogResult.Yes)
                        {
                            // BeginInvoke because this runs on a worker thread. It relies on Owner
                            // having been given to the constructor.
                            Owner.BeginInvoke(new Action(() => Owner.Text = "自动竞价-360平台免费版"));
                            AutoPositionBusiness.Default.isLimit = true;
                        }
                        else
                        {
                            realAddaccounts = accounts.Where(acc => !expiredAccout.Contains(acc));
                            if (!realAddaccounts.Any())
                                return new Hosting.MembershipModel.SEMAccountInfo[] { };
                        }
                    }
                }

                // Every remaining account goes through the local AddAccount, whether or not the
                // server reported it as already existing.
                VeldaBex.Concert.SEMObjects.SEMUserBase semUser = AdvertiserProvider.ConvertSEMUser(user) as VeldaBex.Concert.SEMObjects.SEMUserBase;
                List<VeldaBex.Concert.SEMObjects.SEMAccountBase> semAccounts = new List<VeldaBex.Concert.SEMObjects.SEMAccountBase>();
                foreach (Hosting.MembershipModel.SEMAccountInfo account in realAddaccounts)
                {
                    semAccounts.Add(AdvertiserProvider.ConvertSEMAccount(user.SearchEngineId, account) as SEMAccountBase);
                }

                AdvertiserClientProvider.Instance.AddAccount(semAccounts, semUser);

                // New accounts are the remaining ones whose id the server did not report as
                // existing. The query is deferred and is re-run by each enumeration below.
                IEnumerable<Hosting.MembershipModel.SEMAccountInfo> okaccs = realAddaccounts.Where(acc => !existAccounts.Any(eAcc => eAcc.AccountId == acc.AccountId));

                // One existing account gives a one-line message; several are listed one per line
                // before the closing sentence.
                if (existAccounts.Any())
                {
                    string tipMessage = string.Empty;
                    if (existAccounts.Count() == 1)
                    {
                        tipMessage = "账户 " + existAccounts.First().AccountName + " 已经被添加。";
                    }
                    else
                    {
                        foreach (Hosting.MembershipModel.SEMAccountInfo accout in existAccounts)
                        {
                            tipMessage += accout.AccountName + Environment.NewLine;
                        }
                        tipMessage += "以上账户已经被添加。";
                    }
                    DevExpress.XtraEditors.XtraMessageBox.Show(tipMessage, "信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                if (okaccs.Any())
                {
                    //更新下载状态信息
                    foreach (var okacc in okaccs)
                    {
                        try
                        {
                            // Marks each new account as not yet downloaded under a per-account
                            // key. A settings failure only skips that account.
                            UserSettings.Instance.Set<bool>("Fenvitor" + okacc.AccountId + "IsDownloaded", false);
                            UserSettings.Instance.Save();
                        }
                        catch
                        {
                        }
                    }

                    // The new accounts are appended to the login user's own AccountInfos, creating
                    // the array first when it is null.
                    if (user.AccountInfos == null)
                        user.AccountInfos = new Hosting.MembershipModel.SEMAccountInfo[] { };

                    user.AccountInfos = user.AccountInfos.Concat(okaccs).ToArray();

                    // Runs WrapperAccount for each new account, so there are more online calls
                    // before the grid refreshes.
                    AddAccountsView(okaccs);
                    foreach (Hosting.MembershipModel.SEMAccountInfo okacc in okaccs)
                    {
                        VeldaBex.Concert.Fenvitor.DradaLia.DradaLia.OnlineService.LoginInfoStat(okacc.AccountName);
                    }
                    return realAddaccounts;
                }
            }
            catch (Exception ex)
            {
                Utils.HandleException(ex, "添加账户失败！", user);
            }
            return new Hosting.MembershipModel.SEMAccountInfo[] { };
        }

        /// <summary>
        /// Wraps the accounts, appends them to the bound list and repaints the grid, marshalling
        /// the repaint to the UI thread when called from a worker.
        /// </summary>
        private void AddAccountsView(IEnumerable<Hosting.MembershipModel.SEMAccountInfo> accounts)
        {
            Action gridViewAccountGridData = null;

            List<AccountInfoData> accountsData = new List<AccountInfoData>();
            foreach (Hosting.MembershipModel.SEMAccountInfo account in accounts)
            {
                accountsData.Add(WrapperAccount(account));
            }

            if (accountsData.Any())
            {
                ManagedAccounts.AddRange(accountsData);
            }

            if (InvokeRequired == true)
            {
                if (gridViewAccountGridData == null)
                {
                    gridViewAccountGridData = new Action(() =>
                    {
                        gridViewAccount.RefreshData();
                    });
                }

                Invoke(gridViewAccountGridData);
            }
            else
            {
                gridViewAccount.RefreshData();
            }
        }

        /// <summary>
        /// Removes the focused account after confirmation. The order is: auto-position task data,
        /// server account, local database file, security service, NewAccounts, tracking, grid row.
        /// On success the remove button stays disabled and isReloading stays set.
        /// </summary>
        private void btnRemoveAccount_Click(object sender, EventArgs e)
        {
            if (CurrentSEMAccount == null)
                return;

            string RemoveMassageInfo = string.Format("是否确认删除账户 {0}？", CurrentSEMAccount.AccountName);

            DialogResult result = SimpleMessageBox.Show(RemoveMassageInfo, "询问", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            if (result == DialogResult.OK)
            {
                try
                {
                    // Disabled before the slow calls so a second click cannot start another
                    // delete; the catch restores the button on failure.
                    btnRemoveAccount.Enabled = false;
                    isReloading = true;
                    //删除自动竞价账户
                    AutoPositionBusiness.Default.GetDeleteRunTask(CurrentSEMAccount.AccountId);
                    AutoPositionBusiness.Default.DeleteTaskKeywords(CurrentSEMAccount.AccountId);
                    AutoPositionBusiness.Default.DeleteTasks(CurrentSEMAccount.AccountId);

                    AdvertiserClientProvider.Instance.DeleteSEMAccounts(CurrentAdvertiser.Id, CurrentSEMAccount.SearchEngineId, new long[] { CurrentSEMAccount.AccountId }, CurrentSEMUser);
                    AdvertiserClientProvider.Instance.DeleteAccountDBFile(((VeldaBex.Concert.SEMObjects.SearchEngineType)CurrentSEMUser.SearchEngineId), new long[] { CurrentSEMAccount.AccountId });

                    CurrentAdvertiser.SEMUserInfos.SingleOrDefault(u => u.AccountInfos.Any(a => a.AccountId == CurrentSEMAccount.AccountId && a.SearchEngineId == CurrentSEMAccount.SearchEngineId));

                    EditAccountFaultReasons removeFaultReason;
                    // The fault reason is returned through the out parameter but is not examined
                    // here.
                    SecurityService.Default.RemoveAccount(CurrentAdvertiser.Id, CurrentSEMAccount, out removeFaultReason);

                    // Matched by account id only. Only the first match is removed.
                    var accountToRemove = NewAccounts.FirstOrDefault(acc => acc.ID == CurrentSEMAccount.AccountId);
                    if (accountToRemove != null)
                    {
                        NewAccounts.Remove(accountToRemove);
                    }
                    UsageTracking.AddTracking(CurrentSEMAccount.AccountId, veldaBex.UsageTracking.UsageTrackingUtility.TrackingProduct.Concert, ProgramInfo.GetAppVersion(), "10002", UsageTrackingUtility.UsageTrackingActionType.Remove, "", "", DateTime.Now, DateTime.Now);

                    DeleteAccountsView(new Hosting.MembershipModel.SEMAccountInfo[] { CurrentSEMAccount });
                }
                catch (Exception ex)
                {
                    btnRemoveAccount.Enabled = true;
                    isReloading = false;
                    Utils.HandleException(ex, "删除账户失败！");
                }
                finally
                {
                    // Runs on both paths. While isReloading is set it cannot re-enable remove, but
                    // it does refresh add and edit.
                    RefreshButtonStatus();
                }
            }
        }

        /// <summary>
        /// 在AddAccount和RemoveAccount之后，调用此方法，因为知道下一步即将重起程序。
        /// </summary>
        public void SetbtnRemoveAccountEnable()
        {
            // Re-enables remove and clears the flag only while the first supported advertiser
            // still has at least one account.
            if (SecurityService.Default.SupportedAdvertisers.First().SEMAccountInfos.Count() > 0)
            {
                btnRemoveAccount.Enabled = true;
                isReloading = false;
            }
        }

        /// <summary>
        /// Removes every row whose engine id and account id both match an entry in accounts, then
        /// repaints the bound grid.
        /// </summary>
        private void DeleteAccountsView(IEnumerable<Hosting.MembershipModel.SEMAccountInfo> accounts)
        {
            foreach (Hosting.MembershipModel.SEMAccountInfo acc in accounts)
            {
                ManagedAccounts.RemoveAll(a => accounts.Any(acc_ => acc_.SearchEngineId == a.Account.SearchEngineId && acc_.AccountId == a.Account.AccountId));
            }

            gridViewAccount.RefreshData();
        }

        private void btnEditAccount_Click(object sender, EventArgs e)
        {


            // Reached only with a focused row, because RefreshButtonStatus disables edit
            // otherwise. The dialog opens pre-filled with that row's parent user.
            using (CreateEditSEMUserForm form = new CreateEditSEMUserForm(CurrentSEMUser))
            {
                form.FormClosing += new FormClosingEventHandler(formEdit_FormClosing);
                form.EditButtonClicked += new EventHandler(formEdit_EditButtonClicked);
                form.ShowDialog();
            }
        }


        private void formEdit_EditButtonClicked(object sender, EventArgs e)
        {
            // Same Tag lookup as the add handler: the button carries its dialog.
            CreateEditSEMUserForm form = (sender as DevExpress.XtraEditors.SimpleButton).Tag as CreateEditSEMUserForm;

            form.ShowLoading();

            VeldaBex.Threading.ThreadWorker.Start(() =>
            {
                VeldaBex.Concert.SEMObjects.SEMUserBase semUser = AdvertiserProvider.ConvertSEMUser(form.ResultSEMUser) as VeldaBex.Concert.SEMObjects.SEMUserBase;

                // A ParentID other than -1 marks an agency sub-user. Only the agency's password is
                // updated, on the parent object, and the parent is pushed; otherwise the user
                // itself is updated on the server and locally.
                if (semUser.ParentID != -1)//判断是否是代理商。
                {
                    (semUser.Parent as FenvitorAgency).Password = form.ResultSEMUser.Password;
                    UpdateAgency(semUser.Parent);
                }
                else
                {
                    UpdateUser(form.ResultSEMUser);
                    AdvertiserClientProvider.Instance.UpdateLocalUser(semUser);
                }

            }, (arg) =>
            {
                form.HideLoading();

                if (arg.Error == null)
                {
                    // The message says the change takes effect after a restart. On error the
                    // dialog stays open.
                    SimpleMessageBox.Show("账户修改成功，重启软件后生效", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    form.DialogResult = DialogResult.OK;
                }
                else
                {
                    Utils.HandleException(arg.Error, "修改账户失败！");
                }
            });
        }

        private void formEdit_FormClosing(object sender, FormClosingEventArgs e)
        {
            CreateEditSEMUserForm form = (sender as CreateEditSEMUserForm);

            DialogResult result = form.DialogResult;
        }

        private void UpdateUser(Hosting.MembershipModel.SEMUserInfo editUser)
        {
            // Uses the first entry of AccountInfos, so the edited user must carry at least one
            // account.
            Hosting.MembershipModel.SEMAccountInfo editAccount = editUser.AccountInfos[0];

            AdvertiserClientProvider.Instance.UpdateSEMUser(CurrentAdvertiser.Id, editUser, editAccount);


            UpdateAccountView(editUser);
        }

        private void UpdateAgency(VeldaBex.Concert.SEMObjects.SEMObjectBase editAgency)
        {
            // The local copy is updated only when the server update reports success.
            if (AdvertiserClientProvider.Instance.UpdateSEMAgency(editAgency))
            {
                AdvertiserClientProvider.Instance.UpdateLocalAgency(editAgency);
            }
        }

        private void UpdateAccountView(Hosting.MembershipModel.SEMUserInfo editUser)
        {
            // Repaints from ManagedAccounts, marshalling to the UI thread when called from the
            // edit worker.
            if (InvokeRequired == true)
            {
                Invoke(new Action(() => gridViewAccount.RefreshData()));
            }
            else
            {
                gridViewAccount.RefreshData();
            }
        }

        private void btnPermission_Click(object sender, EventArgs e)
        {
        }

        private void gridViewAccount_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            RefreshButtonStatus();
        }

        /// <summary>
        /// Rules: while loading, or with no advertiser, all buttons are off. Otherwise add needs
        /// the add-all-accounts feature bit; edit needs a focused row and the update bit; remove
        /// needs a focused row, the add bit and isReloading false. btnPermission is only ever
        /// switched off here.
        /// </summary>
        private void RefreshButtonStatus(bool isLoading)
        {
            lock (refreshButtonStatusLocker)
            {
                if (isLoading)
                {
                    btnAddAccount.Enabled = false;
                    btnEditAccount.Enabled = false;
                    btnRemoveAccount.Enabled = false;
                    btnPermission.Enabled = false;
                }
                else if (CurrentAdvertiser == null)
                {
                    btnAddAccount.Enabled = false;
                    btnEditAccount.Enabled = false;
                    btnRemoveAccount.Enabled = false;
                    btnPermission.Enabled = false;
                }
                else
                {
                    btnAddAccount.Enabled = IsAlowAddAccount;
                    btnEditAccount.Enabled = CurrentSEMAccount != null && IsAlowUpdateAccount;

                    if (CurrentSEMAccount != null && IsAlowAddAccount && !isReloading)
                    {
                        btnRemoveAccount.Enabled = true;
                    }
                    else
                    {
                        btnRemoveAccount.Enabled = false;
                    }
                }
            }
        }

        private void RefreshButtonStatus()
        {
            RefreshButtonStatus(false);
        }

        /// <summary>
        /// Feature bitmask of the current advertiser. It is 0 when there is none, so both
        /// permission checks below are false.
        /// </summary>
        private int CurrentFeatureList
        {
            get
            {
                if (CurrentAdvertiser != null)
                {
                    return CurrentAdvertiser.FeatureList;
                }
                return 0;
            }
        }

        private bool IsAlowAddAccount
        {
            get
            {
                // Every bit of the flag must be set. For example, if the flag were 6, a mask of 4
                // would give 4 & 6 = 4, which is not 6, so the check is false.
                return (CurrentFeatureList & (int)Hosting.MembershipModel.Feature.AddAllSEMAccount) == (int)Hosting.MembershipModel.Feature.AddAllSEMAccount;
            }
        }

        private bool IsAlowUpdateAccount
        {
            get
            {
                return (CurrentFeatureList & (int)Hosting.MembershipModel.Feature.UpdateAllAdvertiser) == (int)Hosting.MembershipModel.Feature.UpdateAllAdvertiser;
            }
        }

        /// <summary>
        /// Disables the whole control, grid and buttons alike; HideLoading re-enables it.
        /// </summary>
        public void ShowLoading()
        {
            this.Enabled = false;
        }

        public void HideLoading()
        {
            this.Enabled = true;
        }


        private void gridViewAccount_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            if (e.Column.FieldName == "TotalCost" || e.Column.FieldName == "Balance" || e.Column.FieldName == "RQuota")
            {
                double d = Convert.ToDouble(e.Value);
                if (d < 0)
                {
                    e.DisplayText = "- ";
                }
            }
        }

        /// <summary>
        /// 账户记录 /// </summary>
        public List<VeldaBex.Concert.SEMObjects.SEMObjectBase> NewAccounts
        {
            // Accounts added while this control has been alive. Removals take the matching entry
            // out, and the setter replaces the whole list.
            get { return newAccounts; }
            set { newAccounts = value; }
        }
    }
}
