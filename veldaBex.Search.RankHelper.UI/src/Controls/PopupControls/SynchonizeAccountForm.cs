/*
 * Runs the dialog that pulls campaign material for a Phoenix account into local storage, either
 * for the whole account or for campaigns the user ticks in a flat tree. The radio buttons pick the
 * mode; in campaign mode, campaign rows are loaded on a ThreadWorker, cached per account id in
 * _datasources, and the ticked ids are saved per account in dicSelectedCampaignIds so they come
 * back when the account is chosen again. Clicking sync runs SyncMaterial on a second worker: it
 * refreshes account info through SyncAccount, then downloads material, advancing the progress bar
 * through callbacks and collecting failed campaign ids. When the download finishes, the user can
 * sync again, close, or retry the failed campaigns. RunMethod carries work from worker threads
 * onto the UI thread, and closing during a sync cancels it and keeps what was already saved.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Nodes.Operations;
using veldaBex.Search.RankHelper.Business;
using veldaBex.Search.RankHelper.Data;
using veldaBex.Search.RankHelper.Entity;
using VeldaBex.Concert.Phoenix.OnlineProvider;
using VeldaBex.Concert.RankHelper.Management;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.Common.UI;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraGrid.Columns;
using VeldaBex.Search.Presentation.Controls;
using VeldaBex.Threading;
using VeldaBex.Concert.Cache;
using VeldaBex.Concert.SEMObjectEditing.Utils;
using VeldaBex.Concert.Configuration;
using VeldaBex.Concert.Phoenix.PhoenixManagementObjects;
using PerformanceTimeRange = VeldaBex.Concert.Phoenix.OnlineProvider.CommEnum.PerformanceTimeRange;

namespace veldaBex.Search.RankHelper.UI.Controls.PopupControls
{
    /// <summary>
    /// 同步账户弹出窗口
    /// </summary>
    public partial class SynchonizeAccountForm : Form
    {
        public SynchonizeAccountForm()
        {
            // Must run first so the designer-created controls exist before the lines below change
            // them.
            InitializeComponent();
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            FormBorderStyle = FormBorderStyle.FixedSingle;
            // This is a static Control setting, so it turns off the cross-thread check for every
            // control in the process; worker callbacks below, such as the progress bar updates in
            // SyncMaterial's completion, depend on it.
            CheckForIllegalCrossThreadCalls = false;
            // Overrides the designer's true so nodes are only ever Checked or Unchecked, the two
            // states TreeListOperationFindCheck tests and sets.
            treeListAccounts.OptionsBehavior.AllowIndeterminateCheckState = false;
            this.Icon = Resource.RankHelper; 
        }
        #region 属性
        /// <summary>
        /// The two radio buttons sit in the same container, so setting either property to true
        /// clears the other; the two modes are mutually exclusive.
        /// </summary>
        private bool IsAccountDownload { get { return rbtn_all.Checked; } set { rbtn_all.Checked = value; } }
        private bool IsCampaignDownload { get { return rbtn_partial.Checked; } set { rbtn_partial.Checked = value; } }
        /// <summary>
        /// Id of the account chosen in the combo box, read through the same index in accounts, or 0
        /// when the list is empty or nothing is selected; btnSync_Click stops on 0.
        /// </summary>
        private long CurrentAccountId
        {
            get
            {
                if (comboBoxEditAccounts.Properties.Items.Count > 0 && comboBoxEditAccounts.SelectedIndex > -1)
                {
                    return accounts[comboBoxEditAccounts.SelectedIndex].BaiduAccount.ID;
                }
                return 0;
            }
        }
        /// <summary>
        /// The getter adds 2 for the two progress ticks SyncMaterial makes around SyncAccount; for
        /// example 3 selected campaigns give TotalCount 5, so the bar moves in steps of 20 percent.
        /// </summary>
        private int TotalCount
        {
            get
            {
                return _totalCount + 2;
            }
            set
            {
                _totalCount = value;
            }
        }
        #endregion

        #region 变量
        private readonly object refreshTreeLocker = new object();
        /// <summary>
        /// Win32 message number posted by KillMessageBox to close a window.
        /// </summary>
        public const int WM_CLOSE = 0x0010;
        private const string PhoenixApiToken = "YOUR_PHOENIX_API_TOKEN";
        private DevExpress.Utils.ImageCollection _icTreeIcon;
        private PhoenixAccountCookie _cookie = null;
        /// <summary>
        /// Filled by InitializeAccounts; combo box indexes map one-to-one onto this list.
        /// </summary>
        private List<PhoenixAccountCookie> accounts;
        private ThreadWorker syncMaterialThread;
        private ThreadWorker refreshAccountTreeThread;
        /// <summary>
        /// Campaign rows for the current account, shared by the tree binding, the refresh worker
        /// and GetKeywordsCountWithinGroups; null until the first load.
        /// </summary>
        private List<TaskTreeNodeModel> _datasource = null;
        /// <summary>
        /// Copy of the failed ids taken by ResyncFails, so the retry list stays intact while
        /// SyncMaterial clears _backFails for the next run.
        /// </summary>
        private List<long> _fails = new List<long>();
        /// <summary>
        /// Campaign ids reported by FailedDownload during the current SyncMaterial run.
        /// </summary>
        private List<long> _backFails = new List<long>();
        /// <summary>
        /// Cache of campaign rows per account id, so switching accounts or modes does not refetch
        /// unless forced.
        /// </summary>
        private Dictionary<long, List<TaskTreeNodeModel>> _datasources = new Dictionary<long, List<TaskTreeNodeModel>>();
        private bool isCancel = false;
        private int _currentSelectedAccount;
        private int _totalCount;
        private int _finishedCount;
        /// <summary>
        /// Set by ResyncFails; with _success still true, the retry skips SyncAccount and only
        /// downloads the failed campaigns.
        /// </summary>
        private bool _retry;
        private bool _success;
        /// <summary>
        /// Ticked campaign ids per account id, guarded by lock(this) in its getter and setter.
        /// </summary>
        private Dictionary<long, List<long>> dicSelectedCampaignIds = new Dictionary<long, List<long>>();

        #endregion
        /// <summary>
        /// Order matters: the image list is set before any data is bound, the account selection is
        /// made, and then the tree controls are disabled because whole-account mode is checked by
        /// default.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            InitNodesTree();
            InitializeAccounts();
            SetEnableStatus(false);
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            // Closing during a running sync needs confirmation; answering No keeps the form open.
            if (syncMaterialThread != null && syncMaterialThread.Status == ThreadWorkerStatus.Running)
            {
                if (SimpleMessageBox.Show(this, "正在同步账户，现在取消将只保存已经同步的数据。是否取消？", SR.MessageBox_Question_Tip, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    e.Cancel = true;
                    return;
                }
                // Clears the cached rows so nothing stale survives the cancel, then stops both the
                // business download and the worker thread.
                isCancel = true;
                if (_datasource != null)
                {
                    _datasources.Clear();
                    _datasource.Clear();
                }
                RankHelperBusiness.Default.CancelDownloadBaiduTuiguangMaterial();
                syncMaterialThread.Cancel();
                if (isCancel)
                {
                    // After a cancel, the main task tree and the Phoenix cache are refreshed so
                    // the partly synced data becomes visible.
                    RunMethod(() =>
                    {
                        AccountManagement.BaseForm.TaskMainControl.RefreshTreeAfterSync();
                    }, AccountManagement.BaseForm.TaskMainControl);
                    if (CheckTaskNeedRefresh())
                    {
                        RunMethod(() =>
                        {
                            AccountManagement.BaseForm.TaskMainControl.RefreshTreeAfterSync();
                        }, AccountManagement.BaseForm.TaskMainControl);
                    }
                    RunMethod(() =>
                    {
                        CacheHelper.RemoveObjectsBySearchEngine(SearchEngineType.Phoenix);
                        AppUtils.RefreshApps(SearchEngineType.Phoenix);
                    }, this);
                }
                base.OnClosing(e);

                return;
            }
            else
            {
                // No sync is running here; the refresh only happens if a cancel had already been
                // requested.
                if (isCancel)
                {
                    RunMethod(() =>
                    {
                        AccountManagement.BaseForm.TaskMainControl.RefreshTreeAfterSync();
                    }, AccountManagement.BaseForm.TaskMainControl);
                    if (CheckTaskNeedRefresh())
                    {
                        RunMethod(() =>
                        {
                            AccountManagement.BaseForm.TaskMainControl.RefreshTreeAfterSync();
                        }, AccountManagement.BaseForm.TaskMainControl);
                    }
                    RunMethod(() =>
                    {
                        CacheHelper.RemoveObjectsBySearchEngine(SearchEngineType.Phoenix);
                        AppUtils.RefreshApps(SearchEngineType.Phoenix);
                    }, this);
                }
                base.OnClosing(e);
            }
        }

        #region 初始化
        /// <summary>
        /// Images are added in a fixed order (account, campaign, paused campaign, ad group, paused
        /// ad group), so index 1 is a campaign and index 2 a paused campaign, which
        /// TaskTreeNodeModel.ImageIndex relies on.
        /// </summary>
        private void InitNodesTree()
        {
            _icTreeIcon = new ImageCollection();
            _icTreeIcon.AddImage(Resource.AccountManagement_16);
            _icTreeIcon.AddImage(Resource.Campaign_16);
            _icTreeIcon.AddImage(Resource.Phoenix_Campaign_Paused_16);
            _icTreeIcon.AddImage(Resource.AdGroup_16);
            _icTreeIcon.AddImage(Resource.Phoenix_AdGroup_Paused_16);
            treeListAccounts.SelectImageList = _icTreeIcon;
            treeColumnName.SortOrder = SortOrder.Ascending;
        }

        /// <summary>
        /// Fills the combo box from a list built from GetSingleAccountCookie and selects the entry
        /// whose id matches the main form's current account, or index 0 if none matches.
        /// </summary>
        private void InitializeAccounts()
        {
            try
            {
                accounts = new List<PhoenixAccountCookie> { PhoenixAccountCookie.GetSingleAccountCookie() };
                int index = 0;
                int selectIndex = -1;
                foreach (PhoenixAccountCookie accountCookie in accounts)
                {
                    comboBoxEditAccounts.Properties.Items.Add(accountCookie.BaiduAccount.UserName);
                    // Throws if the main form has no current account yet; the catch below then
                    // asks the user to wait for accounts to load.
                    if (AccountManagement.BaseForm.CurrentAccount.ID == accountCookie.BaiduAccount.ID)
                    {
                        selectIndex = index;
                    }
                    index++;
                }
                if (accounts.Count > 0 && selectIndex == -1)
                {
                    selectIndex = 0;
                }
                // Setting the index raises cmbAccounts_SelectedIndexChanged, which only loads
                // campaigns in campaign mode.
                comboBoxEditAccounts.SelectedIndex = selectIndex;
            }
            catch (Exception ex)
            {
                Logger.WriteLog(ex);
                SimpleMessageBox.Show(this, "请等待账户加载完毕后进行同步。", SR.MessageBox_Error_Tip,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region NodeTree操作
        /// <summary>
        /// Loads the current account's campaign rows on a worker and binds them when it finishes;
        /// isForced true ignores the per-account cache.
        /// </summary>
        private void RefreshAndResetNodes(bool isForced)
        {
            var circleDriver = LoadingCircleDriver.GetLoadingCircle(treeListAccounts);

            circleDriver.SetLoadingText("推广计划加载中……");
            circleDriver.ShowLoading();
            // A refresh still running is cancelled first so an older result cannot overwrite the
            // newer one; its completion still runs but skips binding because IsCancelled is set.
            if (refreshAccountTreeThread != null)
            {
                if (refreshAccountTreeThread.Status == ThreadWorkerStatus.Running)
                {
                    refreshAccountTreeThread.Cancel();
                }
            }
            refreshAccountTreeThread = ThreadWorker.Start(() =>
            {
                // Reloads when forced, when the account has no cache entry, or when the cached
                // list is empty; TryGetValue also sets _datasource to the cached list when one
                // exists.
                if (isForced || !_datasources.TryGetValue(CurrentAccountId, out _datasource) || !_datasource.Any())
                {
                    _datasource = InitializeTreeModels(CurrentAccountId);
                    // Removes the old entry before Add, because Add throws on an existing key.
                    if (_datasources.ContainsKey(CurrentAccountId))
                    {
                        _datasources.Remove(CurrentAccountId);
                    }
                    _datasources.Add(CurrentAccountId, _datasource);
                }
            }, args =>
            {
                // Binding and button state only change for a run that was not cancelled; the radio
                // buttons and the loading circle below are restored either way.
                if (!args.IsCancelled)
                {
                    if (args.Error != null)
                    {
                        Logger.WriteLog(args.Error);
                        this.ExceptionHandler(args.Error);
                    }
                    if (_datasource != null)
                    {
                        treeListAccounts.DataSource = _datasource;
                        if (treeListAccounts.Nodes.Count > 0)
                        {
                            treeListAccounts.SetFocusedNode(treeListAccounts.Nodes[0]);
                        }
                    }
                    SetEnableStatus(true);
                    SetSelectEnableStatus(true);
                    // In campaign mode, sync stays disabled until at least one campaign is ticked.
                    if (IsCampaignDownload)
                    {
                        List<long> checkedCamganId = GetNodeAllChecked();
                        if (checkedCamganId.Any())
                        {
                            btnSync.Enabled = true;
                        }
                        else
                        {
                            btnSync.Enabled = false;
                        }
                    }
                }
                RunMethod(() =>
                {
                    rbtn_all.Enabled = true;
                    rbtn_partial.Enabled = true;
                }, this);

                circleDriver.HideLoading();
            });
        }

        /// <summary>
        /// Builds one root row per campaign: every row gets ParentID 0, so the tree is flat. If the
        /// cookie is invalid and the manual login fails, an empty list is returned, which
        /// RefreshAndResetNodes treats as "reload next time".
        /// </summary>
        private List<TaskTreeNodeModel> InitializeTreeModels(long accountId)
        {
            bool isLogin = true;
            List<TaskTreeNodeModel> _datasource = new List<TaskTreeNodeModel>();
            // Overwrites the shared _cookie field, which btnSync_Click and SyncMaterial also use.
            PhoenixAccountCookie.Collection.TryGetValue(accountId, out _cookie);
            if (!_cookie.IsValid)
            {
                isLogin = AccountManagement.BaseForm.ManualLogin(_cookie.BaiduAccount);
            }
            if (isLogin)
            {
                // Fetches every campaign with performance data for the range chosen by
                // DaysToGetPerformance.
                List<CampaignProperty> campaigns = RankHelperBusiness.Default.GetAllCampaign(accountId, _cookie.Cookie,
                                                    DaysToGetPerformance());
                PhoenixAccountCookie account = accounts.FirstOrDefault();

                if (account != null)
                {
                    foreach (CampaignProperty campaign in campaigns)
                    {
                        _datasource.Add(new TaskTreeNodeModel(campaign, campaign.CampaignId, 0));
                    }
                }
            }
            return _datasource;
        }

        /// <summary>
        /// Stores the list reference as given, replacing any earlier list for the account.
        /// </summary>
        private void SetSelectedCampaignNodes(long accountId, List<long> ids)
        {
            lock (this)
            {
                if (dicSelectedCampaignIds.ContainsKey(accountId))
                {
                    dicSelectedCampaignIds[accountId] = ids;
                }
                else
                {
                    dicSelectedCampaignIds.Add(accountId, ids);
                }
            }
        }

        /// <summary>
        /// Returns the stored list itself, not a copy, or a new empty list for an account with no
        /// saved selection.
        /// </summary>
        private List<long> GetSelectedCamaignIds(long accountId)
        {
            List<long> ids;
            lock (this)
            {
                if (dicSelectedCampaignIds.ContainsKey(accountId))
                {
                    ids = dicSelectedCampaignIds[accountId];
                }
                else
                {
                    ids = new List<long>(0);
                }
            }
            return ids;
        }
        /// <summary>
        /// Walks only the top-level nodes, which here are all the campaigns, and ticks exactly
        /// those whose id is in ids; null ids untick every node.
        /// </summary>
        private void SetNodeCheckedByIds(TreeList tree, List<long> ids)
        {
            TaskTreeNodeModel parentModel;
            foreach (TreeListNode node in treeListAccounts.Nodes)
            {
                parentModel = treeListAccounts.GetDataRecordByNode(node) as TaskTreeNodeModel;
                if (ids != null && ids.Contains(parentModel.ID))
                {
                    node.Checked = true;
                }
                else
                {
                    node.Checked = false;
                }
            }
        }

        /// <summary>
        /// Flag combinations used by the link labels: (true,false,false) ticks all,
        /// (false,true,true) ticks active campaigns, (false,false,true) ticks paused ones,
        /// (false,false,false) inverts each tick; pause is tested before all.
        /// </summary>
        public void SetNodeAllChecked(bool all, bool valid, bool pause)
        {
            try
            {
                
                var groups = GetKeywordsCountWithinGroups();
                // A null groups value means no rows are loaded yet, so there is nothing to change.
                if (groups != null && treeListAccounts != null)
                {
                    var operater = new TreeListOperationFindCheck();

                    RunMethod(() =>
                    {
                        try
                        {
                            // BeginUpdate/EndUpdate group all check changes into one repaint;
                            // finally makes sure the tree is unlocked even if the operation
                            // throws.
                            treeListAccounts.BeginUpdate();
                            operater.Groups = groups;
                            operater.Tree = treeListAccounts;
                            operater.all = all;
                            operater.valid = valid;
                            operater.pause = pause;
                            treeListAccounts.NodesIterator.DoOperation(operater);
                            var adGroupTreeNodes = operater.TotalCheckedNodes.GroupBy(node => node.ParentNode);

                        }
                        finally
                        {
                            treeListAccounts.EndUpdate();
                        }
                    }, this);
                }
            }
            catch
            {

            }
            // Saves the resulting ticks for the current account so they come back after switching
            // accounts or modes.
            SetSelectedCampaignNodes(CurrentAccountId, GetNodeAllChecked());
        }

        #endregion

        #region 事件
        /// <summary>
        /// Only campaign mode needs tree data; in whole-account mode a change of account just
        /// records the index.
        /// </summary>
        private void cmbAccounts_SelectedIndexChanged(object sender, EventArgs e)
        {
            _currentSelectedAccount = comboBoxEditAccounts.SelectedIndex;
            if (IsCampaignDownload)
            {
                rbtn_all.Enabled = false;
                rbtn_partial.Enabled = false;
                PhoenixAccountCookie.Collection.TryGetValue(CurrentAccountId, out _cookie);
                // With no cached rows, loading starts on a worker; the binding below then shows
                // whatever _datasource holds now, and the worker's completion binds again once
                // loading finishes.
                if (!_datasources.TryGetValue(CurrentAccountId, out _datasource) || !_datasource.Any())
                {
                    RefreshAndResetNodes(true);
                }
                else
                {
                    rbtn_all.Enabled = true;
                    rbtn_partial.Enabled = true;
                }
                treeListAccounts.DataSource = _datasource;
                treeListAccounts.RefreshDataSource();
                // Restores the ticks saved for this account after rebinding, since binding new
                // data resets the nodes.
                List<long> selectedIds = GetSelectedCamaignIds(CurrentAccountId);
                SetNodeCheckedByIds(treeListAccounts, selectedIds);
            }
        }

        /// <summary>
        /// 推广计划选中状态 改变比下载状态变化
        /// </summary>
        private void treeListAccounts_AfterCheckNode(object sender, NodeEventArgs e)
        {
            // Unticking a node while in whole-account mode switches to campaign mode, which raises
            // rbtn_partial_CheckedChanged.
            if (e.Node.CheckState == CheckState.Unchecked)
            {
                if (IsAccountDownload)
                {
                    IsCampaignDownload = true;
                }
            }
            if (IsCampaignDownload)
            {
                List<long> checkedId = GetNodeAllChecked();
                //至少选中一个
                if (checkedId.Any())
                {
                    btnSync.Enabled = true;
                }
                else
                {
                    btnSync.Enabled = false;
                }
            }
            else
            {
                btnSync.Enabled = false;
            }
            // Every tick change is saved at once, so the per-account selection always matches the
            // tree.
            SetSelectedCampaignNodes(CurrentAccountId, GetNodeAllChecked());
        }

        /// <summary>
        /// 获取页面推广计划勾选项
        /// </summary>
        /// <returns>被选中的推广计划ID数组</returns>
        public List<long> GetNodeAllChecked()
        {
            // Stays empty if the form handle does not exist yet (RunMethod then skips the action)
            // or if the iteration throws.
            List<long> allCheckedNodes = new List<long>();
            try
            {
                var groups = GetKeywordsCountWithinGroups();
                var operater = new TreeListOperationFindCheck();
                RunMethod(() =>
                {
                    try
                    {
                        treeListAccounts.BeginUpdate();
                        operater.Groups = groups;
                        operater.Tree = treeListAccounts;
                        // set false puts the operation in read-only mode: it collects the ids of
                        // ticked campaigns and changes no check state.
                        operater.set = false;
                        treeListAccounts.NodesIterator.DoOperation(operater);
                        var totalCheckedNodes = operater.allCheckedNodes;
                        allCheckedNodes = totalCheckedNodes;
                    }
                    finally
                    {
                        treeListAccounts.EndUpdate();
                    }
                }, this);
            }
            catch
            {
            }
            return allCheckedNodes;
        }

        /// <summary>
        /// Counts rows per campaign id; InitializeTreeModels makes one row per campaign, so each
        /// count is 1 for its data. Returns null when nothing is loaded, which SetNodeAllChecked
        /// uses as a guard.
        /// </summary>
        public IDictionary<long, int> GetKeywordsCountWithinGroups()
        {
            if (_datasource != null)
            {
                var nodeGroups = from keyword in _datasource
                                 group keyword by keyword.Object.CampaignId into g
                                 select g;

                return nodeGroups.ToDictionary(item => item.Key, item => item.Count());
            }
            return null;
        }

        /// <summary>
        /// CheckedChanged also fires when the button is unchecked, so the guard limits the work to
        /// the moment whole-account mode is chosen.
        /// </summary>
        private void rbtn_all_CheckedChanged(object sender, EventArgs e)
        {
            //整账户下载
            if (IsAccountDownload)
            {
                SetEnableStatus(false);
                treeListAccounts.ClearNodes();
            }
        }

        private void rbtn_partial_CheckedChanged(object sender, EventArgs e)
        {
            //部分推广计划下载
            if (IsCampaignDownload)
            {
                rbtn_all.Enabled = false;
                rbtn_partial.Enabled = false;
                SetEnableStatus(true);
                PhoenixAccountCookie.Collection.TryGetValue(CurrentAccountId, out _cookie);
                // Uses the cache when possible; the binding right after shows cached rows at once
                // and is repeated by the worker's completion.
                RefreshAndResetNodes(false);
                treeListAccounts.DataSource = _datasource;
                treeListAccounts.RefreshDataSource();
                List<long> selectedIds = GetSelectedCamaignIds(CurrentAccountId);
                SetNodeCheckedByIds(treeListAccounts, selectedIds);
            }
            if (IsCampaignDownload)
            {
                List<long> checkedCampaignIds = GetNodeAllChecked();
                if (checkedCampaignIds.Any())
                {
                    btnSync.Enabled = true;
                }
                else
                {
                    btnSync.Enabled = false;
                }
            }
            else
            {
                // This branch runs when rbtn_partial is being unchecked, meaning whole-account
                // mode, where sync needs no ticked campaign.
                btnSync.Enabled = true;
            }
        }
        private void lblSelectInvalid_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Ticks only paused campaigns; the sync button then follows whether anything ended up
            // ticked.
            SetNodeAllChecked(false, false, true);
            if (IsCampaignDownload)
            {
                List<long> checkedCampaignIds = GetNodeAllChecked();
                if (checkedCampaignIds.Any())
                {
                    btnSync.Enabled = true;
                }
                else
                {
                    btnSync.Enabled = false;
                }
            }
            else
            {
                btnSync.Enabled = true;
            }
        }
        private void lblSelectValid_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Ticks only campaigns that are not paused.
            SetNodeAllChecked(false, true, true);
            if (IsCampaignDownload)
            {
                List<long> checkedCampaignIds = GetNodeAllChecked();
                if (checkedCampaignIds.Any())
                {
                    btnSync.Enabled = true;
                }
                else
                {
                    btnSync.Enabled = false;
                }
            }
            else
            {
                btnSync.Enabled = true;
            }
        }

        private void lblSelectOppo_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Inverts every node's tick.
            SetNodeAllChecked(false, false, false);
            if (IsCampaignDownload)
            {
                List<long> checkedCampaignIds = GetNodeAllChecked();
                if (checkedCampaignIds.Any())
                {
                    btnSync.Enabled = true;
                }
                else
                {
                    btnSync.Enabled = false;
                }
            }
            else
            {
                btnSync.Enabled = true;
            }
        }

        private void lblSelectAll_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Ticks every campaign.
            SetNodeAllChecked(true, false, false);
            if (IsCampaignDownload)
            {
                List<long> checkedCampaignIds = GetNodeAllChecked();
                if (checkedCampaignIds.Any())
                {
                    btnSync.Enabled = true;
                }
                else
                {
                    btnSync.Enabled = false;
                }
            }
            else
            {
                btnSync.Enabled = true;
            }
        }

        /// <summary>
        /// Maps the configured day count to a performance range; any unlisted value, for example
        /// 14, falls back to Last30Days.
        /// </summary>
        private PerformanceTimeRange DaysToGetPerformance()
        {
            switch (AppConfig.TimeToGetPerformance)
            {
                case 0:
                    return PerformanceTimeRange.Yestoday;
                case 1:
                    return PerformanceTimeRange.Today;
                case 7:
                    return PerformanceTimeRange.LastWeek;
                case 30:
                    return PerformanceTimeRange.LastMonth;
                default:
                    return PerformanceTimeRange.Last30Days;
            }
        }
        /// <summary>
        /// Disables the form before the confirmations and restores it on every early exit, so only
        /// one sync can be started.
        /// </summary>
        private void btnSync_Click(object sender, EventArgs e)
        {
            if (CurrentAccountId == 0)
            {
                return;
            }
            _retry = false;
            SetEnableStatus(false);
            SetSelectEnableStatus(false);
            if (SimpleMessageBox.Show(this, "本地未上传信息会被覆盖！是否进行同步？", SR.MessageBox_Question_Tip, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                SetEnableStatus(true);
                SetSelectEnableStatus(true);
                return;
            }
            if ((CheckTaskRunningStatus()) && SimpleMessageBox.Show(this, "当前选择账户正在执行获取排名任务，同步账户可能会导致异常！是否进行同步？", SR.MessageBox_Question_Tip, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                SetEnableStatus(true);
                SetSelectEnableStatus(true);
                return;
            }
            List<long> allSelected = new List<long>();
            bool isLogin = true;
            // Loads a fresh cookie for the account and asks for a manual login when it is no
            // longer valid; if that login fails, nothing is synced.
            _cookie = PhoenixAccountCookie.GetCookie(CurrentAccountId);
            if (!PhoenixAccountCookie.IsValidCookie(_cookie.Cookie))
            {
                isLogin = AccountManagement.BaseForm.ManualLogin(_cookie.BaiduAccount);
            }
            if (isLogin)
            {
                // Whole-account mode leaves the list empty, which SyncMaterial treats as "all
                // campaigns" when it sizes the progress bar.
                if (IsCampaignDownload)
                {
                    allSelected = GetNodeAllChecked();
                }
                SyncMaterial(allSelected);
            }
            else
            {
                SetEnableStatus(true);
                SetSelectEnableStatus(true);
            }

        }
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            SetEnableStatus(false);
            SetSelectEnableStatus(false);
            // Forced reload, so the cached rows for this account are replaced with fresh ones.
            RefreshAndResetNodes(true);
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Goes through OnClosing, which asks for confirmation if a sync is running.
            this.Close();
        }
        #endregion

        /// <summary>
        /// Runs action on the UI thread via control.Invoke when called off it, or inline otherwise.
        /// Nothing runs before the form handle exists, and InvalidOperationException (as when a
        /// control is torn down during close) is swallowed, so callers cannot tell whether the
        /// action ran.
        /// </summary>
        private void RunMethod(Action action, Control control)
        {
            if (this.IsHandleCreated)
            {
                try
                {
                    if (this.InvokeRequired)
                    {
                        control.Invoke(action);
                    }
                    else
                    {
                        action();
                    }
                }
                catch (InvalidOperationException)
                {
                }
            }
        }

        #region 同步方法
        //账户同步
        private void SyncAccount(out bool success)
        {
            // Starts as true, so a missing account cookie counts as success.
            success = true;
            PhoenixAccountCookie accountCookie = PhoenixAccountCookie.GetSingleAccountCookie();
            if (accountCookie == null) return;
            VeldaBex.Concert.Phoenix.PhoenixManagementObjects.PhoenixUser currentUser = null;
            PhoenixAccountCookie managerAccountCookie = PhoenixAccountCookie.GetCookie(CurrentAccountId);
            // The user object is built only when the current account's cookie is valid; otherwise
            // null is passed to SyncAccountInfo.
            if (managerAccountCookie != null && PhoenixAccountCookie.IsValidCookie(managerAccountCookie.Cookie))
            {
                currentUser = new VeldaBex.Concert.Phoenix.PhoenixManagementObjects.PhoenixUser()
                {
                    ID = accountCookie.BaiduAccount.ID,
                    AccountId = accountCookie.BaiduAccount.ID,
                    Password = accountCookie.BaiduAccount.Password,
                    Name = accountCookie.BaiduAccount.UserName,
                    Token = PhoenixApiToken,
                    NativeUser = new com.phoenix.vLatest.AuthHeader() { token = PhoenixApiToken, username = accountCookie.BaiduAccount.UserName, password = accountCookie.BaiduAccount.Password }
                };
            }

            Exception exception = null;
            try
            {
                RankHelperBusiness.Default.SyncAccountInfo(currentUser, out success);
            }
            catch (Exception ex)
            {
                exception = ex;
            }
            finally
            {
                // A caught exception is rethrown so it reaches the worker's completion as
                // args.Error; a false success is passed back through the out parameter instead.
                if (exception != null || !success)
                {
                    if (exception != null)
                        throw exception;
                }
            }
        }
        // 有推广计划选中的素材下载
        private void SyncMaterial(List<long> allSelected)
        {
            // Runs the whole download on a worker: reset progress, size the bar, account info,
            // material download, and then the completion handles the result.
            var circleDriver = LoadingCircleDriver.GetLoadingCircle(treeListAccounts);

            circleDriver.SetLoadingText("");
            circleDriver.ShowLoading();
            if (syncMaterialThread != null)
            {
                if (syncMaterialThread.Status == ThreadWorkerStatus.Running)
                {
                    syncMaterialThread.Cancel();
                }
            }
            syncMaterialThread = ThreadWorker.Start(() =>
            {
                RunMethod(() => { this.progressBar.Value = 0; }, this.progressBar);
                _finishedCount = 0;
                _backFails.Clear();
                // An empty list means whole-account sync, so the campaign list is fetched again
                // just to count it for the progress total.
                if (allSelected.Any())
                {
                    TotalCount = allSelected.Count();
                }
                else
                {
                    TotalCount = InitializeTreeModels(CurrentAccountId).Count();
                }

                DownloadProgress();
                // Account info is synced on a first run, or on a retry when it failed before.
                if (!_retry || !_success)
                {
                    SyncAccount(out _success);
                }
                DownloadProgress();
                // Each campaign that completes calls DownloadCampaingCompleted and each that fails
                // calls FailedDownload; both move the progress bar.
                RankHelperBusiness.Default.DownloadBaiduSEMMaterial(CurrentAccountId, _cookie.Cookie,
                    allSelected, DaysToGetPerformance(), DownloadCampaingCompleted, FailedDownload);

                RunMethod(() =>
                {
                    // Closes any top-level window titled with the question caption, such as the
                    // close confirmation from OnClosing, since the download is already over.
                    KillMessageBox(SR.MessageBox_Question_Tip);
                }, this);
                

            }, args =>
            {

                circleDriver.HideLoading();
                // The bar is forced to 100 whatever the count reached, because failures and
                // cancels can leave it short.
                this.progressBar.Value = 100;
                SetEnableStatus(true);
                SetSelectEnableStatus(true);
                if (!args.IsCancelled)
                {
                    if (args.Error != null)
                    {
                        Logger.WriteLog(args.Error);
                        this.ExceptionHandler(args.Error);
                    }
                    else
                    {
                        // Full success is no failed campaigns and a successful account sync;
                        // anything else offers a retry.
                        if (!_backFails.Any() && _success)
                        {
                            if (SimpleMessageBox.Show(this, "同步完成,是否同步其他账户？", SR.MessageBox_Question_Tip, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                this.progressBar.Value = 0;
                            }
                            else
                            {
                                this.Close();
                            }
                            CacheHelper.RemoveObjectsBySearchEngine(SearchEngineType.Phoenix);
                            AppUtils.RefreshApps(SearchEngineType.Phoenix);
                        }
                        else
                        {
                            ResyncFails();
                        }
                    }
                }
                // The main task tree is refreshed after every run, including cancelled or failed
                // ones.
                RunMethod(() =>
                {
                    AccountManagement.BaseForm.TaskMainControl.RefreshTreeAfterSync();
                }, AccountManagement.BaseForm.TaskMainControl);
                if (CheckTaskNeedRefresh())
                {
                    RunMethod(() =>
                    {
                        AccountManagement.BaseForm.TaskMainControl.RefreshTreeAfterSync();
                    }, AccountManagement.BaseForm.TaskMainControl);
                }

            }
                );
        }

        /// <summary>
        /// Copies the failures, builds the prompt from whether account info failed, campaigns
        /// failed, or both, and on Yes re-runs SyncMaterial with only the failed ids. When only
        /// account info failed, the list is empty, so the retry uses the whole-account path.
        /// </summary>
        private void ResyncFails()
        {
            _fails.Clear();
            foreach (long id in _backFails)
            {
                _fails.Add(id);
            }
            string tip;
            if (!_success && _fails.Any())
            {
                tip = string.Format("主域名和{0}个推广计划同步失败，是否再次同步？", _fails.Count());
            }
            else if (!_success)
            {
                tip = string.Format("主域名同步失败，是否再次同步？", _fails.Count());
            }
            else
            {
                tip = string.Format("{0}个推广计划同步失败，是否再次同步？", _fails.Count());
            }
            if (SimpleMessageBox.Show(this, tip, SR.MessageBox_Question_Tip, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                _retry = true;
                SetEnableStatus(false);
                SetSelectEnableStatus(false);
                SyncMaterial(_fails);
            }
            else
            {
                this.Close();
            }
        }
        //单个推广计划下载完成
        private void DownloadCampaingCompleted(CampaignProperty campaign)
        {
            // One tick per completed campaign.
            DownloadProgress();
        }

        //计算下载完成进度
        private void DownloadProgress()
        {
            // Each call adds one finished step; for example with TotalCount 5, the third call sets
            // 100*3/5 = 60. Integer division rounds down, so 2 of 3 gives 66.
            Action action = null;
            try
            {
                if (action == null)
                    action = () =>
                    {
                        _finishedCount += 1;
                        int percent = 100 * _finishedCount / TotalCount;
                        progressBar.Value = percent;
                    };

                RunMethod(action, this.progressBar);
            }
            catch (Exception)
            {
                return;
            }
        }
        //取消下载
        private void CancelDownload()
        {
            SetEnableStatus(true);
            this.progressBar.Value = 0;
            this.Close();
        }

        //下载失败
        private void FailedDownload(long id)
        {
            // A failure still counts as a finished step so the bar can reach the end; the id is
            // kept only while the sync worker is running.
            if (this.IsHandleCreated)
            {
                DownloadProgress();
                if (syncMaterialThread != null)
                {
                    if (syncMaterialThread.Status == ThreadWorkerStatus.Running)
                    {
                        _backFails.Add(id);
                    }
                }
            }
        }

        //判断同步账户是否在获取数据
        private bool CheckTaskRunningStatus()
        {
            return false;
        }
        //判断主界面是否需刷新
        private bool CheckTaskNeedRefresh()
        {
            // True when this form's account is the one the main form shows, so its tree shows the
            // synced data.
            bool value = false;
            if (AccountManagement.BaseForm.CurrentAccount != null)
            {
                if (this.CurrentAccountId.Equals(AccountManagement.BaseForm.CurrentAccount.ID))
                {
                    value = true;
                }
            }
            else
            {
                value = false;
            }
            return value;
        }
        //online异常处理
        private void OnlineRequestExceptionHandler(OnlineRequestException ex)
        {
            // Turns each known online error code into a user message; several codes share one
            // message and any unlisted code gets the general sync-failure message.
            switch (ex.ErrorCode)
            {
                case "urn:network:003":
                    SimpleMessageBox.Show(this, "百度服务器拒绝访问！", SR.MessageBox_Error_Tip,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                case "urn:network:005":
                case "urn:network:001":
                    SimpleMessageBox.Show(this, "网络异常，请检查网络连接！", SR.MessageBox_Error_Tip,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                case "urn:network:002":
                    SimpleMessageBox.Show(this, "百度服务器连接超时！", SR.MessageBox_Error_Tip,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                case "urn:network:006":
                    SimpleMessageBox.Show(this, "百度服务器无法连接！", SR.MessageBox_Error_Tip,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                case "urn:network:004":
                    SimpleMessageBox.Show(this, "百度账户被封！", SR.MessageBox_Error_Tip,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                case "urn:argument:002":
                    SimpleMessageBox.Show(this, "推广计划不存在！", SR.MessageBox_Error_Tip,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                case "urn:argument:001":
                case "urn:argument:003":
                case "urn:network:007":
                    SimpleMessageBox.Show(this, "数据获取异常,请在后台确认后再进行同步！", SR.MessageBox_Error_Tip,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                default:
                    SimpleMessageBox.Show(this, "账户同步失败,请重新进行同步！", SR.MessageBox_Error_Tip,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
            }
        }
        private void ArgumentExceptionHandler(ArgumentException ex)
        {
            SimpleMessageBox.Show(this, ex.Message, SR.MessageBox_Error_Tip,
                   MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        //exception异常处理
        private void ExceptionHandler(Exception ex)
        {
            // Checks the exception type first, then the message text; anything unmatched gets the
            // general sync-failure message.
            if (ex == null)
            {
                return;
            }
            if (ex is OnlineRequestException)
            {
                OnlineRequestExceptionHandler(ex as OnlineRequestException);
            }
            else if (ex is ArgumentException)
            {
                ArgumentExceptionHandler(ex as ArgumentException);
            }
            else if (ex.Message.Contains("无法连接到远程服务器"))
            {
                SimpleMessageBox.Show(this, string.Format("账户同步失败,可能原因:\r\n  1、网络未连接;\r\n  2、百度服务器无法连接."), SR.MessageBox_Error_Tip,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                SimpleMessageBox.Show(this, "账户同步失败,请重新进行同步！", SR.MessageBox_Error_Tip,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion


        //设置页面是否可点击
        private void SetEnableStatus(bool isEnabled)
        {
            // In whole-account mode the tree and its selection links are always disabled, whatever
            // isEnabled says; only campaign mode uses the argument.
            if (IsAccountDownload)
            {
                btnRefresh.Enabled = false;
                treeListAccounts.Enabled = false;
                this.lblSelectAll.Enabled = false;
                this.lblSelectValid.Enabled = false;
                this.lblSelectOppo.Enabled = false;
                this.lblSelectInvalid.Enabled = false;
            }
            else
            {
                btnRefresh.Enabled = isEnabled;
                treeListAccounts.Enabled = isEnabled;
                this.lblSelectAll.Enabled = isEnabled;
                this.lblSelectValid.Enabled = isEnabled;
                this.lblSelectOppo.Enabled = isEnabled;
                this.lblSelectInvalid.Enabled = isEnabled;
            }
        }
        /// <summary>
        /// Covers the controls that start or change a sync; the worker completions call this with
        /// true to unlock them.
        /// </summary>
        private void SetSelectEnableStatus(bool isEnabled)
        {
            comboBoxEditAccounts.Enabled = isEnabled;
            btnSync.Enabled = isEnabled;
            rbtn_all.Enabled = isEnabled;
            rbtn_partial.Enabled = isEnabled;
        }

        [DllImport("user32.dll", EntryPoint = "FindWindow", CharSet = CharSet.Auto)]
        private static extern IntPtr FindWindow(string lpClassName, string lpWindowName);
        [DllImport("user32.dll", EntryPoint = "PostMessage", CharSet = CharSet.Auto)]
        public static extern int PostMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// Looks up a top-level window by its exact title only (class name null) and posts WM_CLOSE
        /// without waiting for it to be handled.
        /// </summary>
        private void KillMessageBox(string tip)
        {
            IntPtr ptr = FindWindow(null, tip);
            if (ptr != IntPtr.Zero)
            {
                PostMessage(ptr, WM_CLOSE, IntPtr.Zero, IntPtr.Zero);
            }
        }

        /// <summary>
        /// Row bound to the tree list. ID and ParentID are the tree's key and parent fields, so
        /// every row with ParentID 0 is a root. Name fills the visible column, FitFindText drives
        /// the designer's red-text row rule, and ImageIndex picks the icon: index 2 (paused
        /// campaign) when PauseStatus is 1, else index 1 (campaign).
        /// </summary>
        public class TaskTreeNodeModel
        {
            public TaskTreeNodeModel(CampaignProperty semObject, long nodeId, long parentId)
            {
                this.Object = semObject;
                this.ID = nodeId;
                this.ParentID = parentId;
            }

            public long ID { get; set; }
            public long ParentID { get; set; }
            public CampaignProperty Object { get; private set; }
            public int ImageIndex
            {
                get
                {
                    if (Object.PauseStatus == 1)
                    {
                        return 2;
                    }
                    return 1;
                }
            }
            public string Name
            {
                get
                {

                    return Object.CampaignName;
                }
            }

            public bool FitFindText { get; set; }

            public int ValidKeywordsCount { get; set; }
        }

        /// <summary>
        /// Node visitor run by NodesIterator.DoOperation over every node. With set true it changes
        /// ticks by the all, valid and pause flags; with set false it only adds the CampaignId of
        /// each Checked node to allCheckedNodes, in visit order.
        /// </summary>
        private class TreeListOperationFindCheck : TreeListOperation
        {
            public bool all;
            public bool pause;
            public bool valid;
            public bool set = true;
            public List<long> allCheckedNodes = new List<long>();
            private readonly List<TreeListNode> totalCheckedNodes = new List<TreeListNode>();

            public IDictionary<long, int> Groups { get; set; }

            public TreeList Tree { get; set; }

            public IEnumerable<TreeListNode> TotalCheckedNodes
            {
                get { return totalCheckedNodes; }
            }

            public override void Execute(TreeListNode node)
            {
                TaskTreeNodeModel opObj = Tree.GetDataRecordByNode(node) as TaskTreeNodeModel;

                // Depends on the tree allowing only Checked and Unchecked, as set in the
                // constructor.
                if (set)
                {
                    if (pause)
                    {
                        totalCheckedNodes.Clear();
                        // valid true unticks paused rows (PauseStatus 1); valid false unticks
                        // active rows (PauseStatus 0). Every other row is ticked.
                        if (valid)
                        {
                            if (opObj.Object.PauseStatus == 1)
                            {
                                node.CheckState = CheckState.Unchecked;
                            }
                            else
                            {
                                node.CheckState = CheckState.Checked;
                                totalCheckedNodes.Add(node);
                            }
                        }
                        else
                        {
                            if (opObj.Object.PauseStatus == 0)
                            {
                                node.CheckState = CheckState.Unchecked;
                            }
                            else
                            {
                                node.CheckState = CheckState.Checked;
                                totalCheckedNodes.Add(node);
                            }
                        }
                    }
                    else
                    {
                        if (all)
                        {
                            node.CheckState = CheckState.Checked;
                            totalCheckedNodes.Add(node);
                        }
                        else
                        {
                            totalCheckedNodes.Clear();
                            // Invert mode: each node's tick is flipped independently.
                            if (node.CheckState == CheckState.Unchecked)
                            {
                                node.CheckState = CheckState.Checked;
                                totalCheckedNodes.Add(node);
                            }
                            else
                            {
                                node.CheckState = CheckState.Unchecked;
                            }
                        }
                    }
                }
                else
                {
                    if (node.CheckState == CheckState.Checked)
                    {
                        allCheckedNodes.Add(opObj.Object.CampaignId);
                    }
                }
            }
        }
    }
}
