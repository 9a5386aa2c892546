/*
 * Hosts the auto-position tool's main ribbon window: it wires the task tree, the ribbon editors
 * and the bidding manager together, and handles saving on exit or account switch. The constructor
 * builds the designer controls, registers the form with AutoBidManagement, keeps the thread's
 * execution state set, and makes every account-info change re-run Reload. The first Reload does
 * one-time setup (ribbon items, handlers, bidding thread, task tree) and sets IsReload; later
 * calls detach and re-attach handlers and refresh the tree. OnClosing and Switching stop bidding,
 * save tasks and keyword pool under a mask, then call ReleaseResource to detach the task-status
 * handler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Security;
using System.Windows.Forms;
using System.Threading;
using System.Runtime.InteropServices;

using VeldaBex.Concert.AutoPosition.Business;
using VeldaBex.Concert.AutoPosition.Management;
using VeldaBex.Concert.AutoPosition.Model;
using VeldaBex.Concert.AutoPosition.UI.Common;
using VeldaBex.Concert.AutoPosition.UI.Controls;
using VeldaBex.Concert.Common.UI;
using VeldaBex.Concert.Fenvitor.FenvitorManagementObjects;
using VeldaBex.Concert.Configuration;
using VeldaBex.Concert.Fenvitor.Connector.LocalProvider;
using VeldaBex.Concert.SQLiteManager;
using VeldaBex.Concert.Static;
using VeldaBex.Threading;

using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.Utils;
using System.Diagnostics;
using DevExpress.XtraTab;

using VeldaBex.Search.Presentation;
using veldaBex.UsageTracking;
using VeldaBex.Concert.Fenvitor.EvriTo;

using VeldaBex.Concert.SynchronizationApp.Task;
using VeldaBex.Concert.Security;

namespace VeldaBex.Concert.AutoPosition.UI
{
    public partial class AutoPositionMainForm : RibbonForm
    {
        #region Fields
        /// <summary>
        /// Static, so it is shared by every instance and lasts for the whole process. It maps a
        /// group code to the region entries under it, and the first entry of each list is the one
        /// shown in the region combo. Nothing in this form clears it, so each run of
        /// InitRibbonEditItems appends to the lists already there.
        /// </summary>
        static Dictionary<int, List<BarItemBindModel>> allRegions = new Dictionary<int, List<BarItemBindModel>>();

        /// <summary>
        /// Created on the first InitTaskTree call and then reused; Accounts and CurrentAllTasks
        /// read through it, so they throw NullReferenceException before the first Reload has built
        /// it.
        /// </summary>
        TaskViewTree taskTree;
        /// <summary>
        /// Assigned only by the constructor; when not null it is handed to the TaskViewTree
        /// constructor.
        /// </summary>
        AutoPositionTask currentTask;
        bool _isReload;
        BidDevice _currentGetPositionDevice;
        /// <summary>
        /// Backing field for IsSaving; OnClosing sets it before starting the save worker and polls
        /// it until the worker's completion callback clears it.
        /// </summary>
        bool _isSaving;
        /// <summary>
        /// Worker started by OnClosing to save everything; if an earlier one is still Running it is
        /// cancelled before a new one starts.
        /// </summary>
        ThreadWorker saveAllThread;
        bool IsCheckingName = false;
        DbUpgrader _upgrader = null;
        #endregion Fields

        #region Controls
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraBars.PopupMenu ManagementAccountMenu;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPageMain;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup pageGroupTask;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup pageGroupBidPosition;
        private DevExpress.XtraBars.BarButtonItem barButtonDeleteTask;
        private DevExpress.XtraBars.BarButtonItem barButtonRunTask;
        private DevExpress.XtraBars.BarButtonItem barButtonNewTask;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgEditors;
        private DevExpress.XtraBars.BarEditItem barEditDesiredPositionLeft;
        private DevExpress.XtraBars.BarEditItem barEditRegion;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox barEditCmbRegion;
        private DevExpress.XtraBars.BarEditItem barEditMaxBidLeft;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit barEditTxtMaxBidLeft;
        private DevExpress.XtraBars.BarEditItem barEditMinBid;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit barEditTxtMinBid;
        private DevExpress.XtraBars.BarEditItem barEditSpillMode;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox barEditCmbSpillMode;
        private DevExpress.XtraBars.BarEditItem barEditIgnoreSetting;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox barEditCmbIgnoreSetting;
        private DevExpress.XtraBars.BarEditItem barEditLocalBidEnabled;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox barEditCmbLocalBidEnabled;
        private DevExpress.XtraBars.BarButtonItem barButtonScheduleSetting;
        private DevExpress.XtraBars.BarButtonItem barButtonNegativeKeywords;
        private DevExpress.XtraNavBar.NavBarControl nbcTasks;
        private DevExpress.XtraNavBar.NavBarGroup nbgTaskList;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer nbgTasksControlContainer;
        public TaskMainControl taskMainControl;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerCtrl;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup pageGroupBidBase;
        private DevExpress.XtraBars.BarEditItem barEditBidName;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit barEditTxtBidName;
        private DevExpress.XtraBars.BarEditItem barEditDesiredPositionTop;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox barEditCmbDesiredPositionTop;
        private DevExpress.XtraBars.BarEditItem barEditDesiredPositionRight;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox barEditCmbDesiredPositionRight;
        private DevExpress.XtraBars.BarEditItem barEditMaxBidTop;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit barEditTxtMaxBidTop;
        private DevExpress.XtraBars.BarEditItem barEditMaxBidRight;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit barEditTxtMaxBidRight;
        private DevExpress.XtraBars.BarEditItem barEditAdjustMode;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit barEditSpinAdjustMode;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox barEditCmbPositionLeft;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup pageBidSetting;
        private DevExpress.Utils.ToolTipController toolTipController;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar1;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox barEditCmbEnableAlert;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup pageAccountSetting;
        private DevExpress.XtraBars.BarButtonItem barButtonGroupSetting;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup pageTest;
        private DevExpress.XtraBars.BarButtonItem barButtonResetCookie;
        private DevExpress.XtraBars.BarEditItem barEditDevice;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox barEditCmbDevice;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBox1;
        private DevExpress.XtraBars.BarButtonItem barButtonDeviceSettings;
        private DevExpress.XtraBars.BarButtonItem barButtonOneCookieInvalid;
        private DevExpress.XtraBars.BarButtonItem barButtonDomainSetting;
        private DevExpress.XtraBars.BarEditItem barEditReviewSetting;
        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit repositoryItemReviewSettingLink;
        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit repositoryItemHyperLinkEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit repositoryItemHyperLinkEdit2;
        private DevExpress.XtraBars.BarButtonItem barButtonBasicGlobalSettings;
        private DevExpress.XtraBars.BarButtonItem barButtonAccelerateSettings;
        private DevExpress.XtraBars.BarButtonItem barButtonSyncAccount;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPageInfo;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgAccountManagement;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgSystemPath;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgVersion;
        private DevExpress.XtraBars.BarButtonItem bbiOpenPath;
        private DevExpress.XtraBars.BarButtonItem bbiOpenLog;
        private DevExpress.XtraBars.BarStaticItem bsiVersion;
        private DevExpress.XtraBars.BarButtonItem bbiAccountManager;
        private DevExpress.XtraBars.BarButtonItem btn_SyncAccount;
        private DevExpress.XtraBars.BarButtonItem btn_SyncPerformance;
        private DevExpress.XtraBars.BarButtonItem barButtonRecord;
        private DevExpress.XtraBars.BarEditItem barEditRegionCity;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgHelp;
        private DevExpress.XtraBars.BarButtonItem bsiHelp;
        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit repositoryItemHyperLinkEdit3;
        private DevExpress.XtraBars.BarEditItem barEditLinkItem;
        private DevExpress.XtraBars.BarStaticItem barStaticItem1;
        private DevExpress.XtraBars.BarStaticItem barStaticItem2;
        private DevExpress.XtraBars.BarButtonItem versionUpgradeBtn;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup versionUpgrade;
        #endregion Controls

        #region LogName
        private static string LogName = "AutoPositionMainForm";
        #endregion

        #region Properties
        /// <summary>
        /// 当前登陆的帐号
        /// </summary>
        public List<FenvitorAccount> Accounts
        {
            // Delegates to the task tree, so it depends on InitTaskTree having run.
            get { return taskTree.Accounts; }
        }

        /// <summary>
        /// False until the first Reload finishes its one-time setup. Reload and the
        /// advertiser-changing handler branch on it to choose between first-time initialisation and
        /// a refresh.
        /// </summary>
        bool IsReload { get; set; }

        /// <summary>
        /// 当前账户的全部任务
        /// </summary>
        public IEnumerable<AutoPositionTask> CurrentAllTasks
        {
            get { return taskTree.CurrentAllTasks; }
        }
        /// <summary>
        /// 当前帐户ID
        /// </summary>
        public long CurrentAccountId
        {
            // Dereferences currentTask, so it throws while currentTask is null, as after the
            // parameterless constructor.
            get { return currentTask.AccountId; }
        }

        /// <summary>
        /// 当前配置任务
        /// </summary>
        public AutoPositionTask CurrentTask
        {
            get { return this.currentTask; }
        }

        /// <summary>
        /// 当前获取排名的设备
        /// </summary>
        public BidDevice CurrentGetPositionDevice
        {
            get { return this._currentGetPositionDevice; }
            set { this._currentGetPositionDevice = value; }
        }

        /// <summary>
        /// 当前窗体是否正在保存
        /// </summary>
        public bool IsSaving
        {
            get { return this._isSaving; }
            set { this._isSaving = value; }
        }
        #endregion Properties

        #region Init Control
        private DevExpress.XtraEditors.TextEdit nameTextEdit = new DevExpress.XtraEditors.TextEdit();

        /// <summary>
        /// Chains with a null task, so the tree is built with its default constructor and
        /// CurrentAccountId cannot be read.
        /// </summary>
        public AutoPositionMainForm()
            : this(null)
        { }

        public AutoPositionMainForm(AutoPositionTask task)
        {
            // The rest of the constructor and every Init method touch the controls that
            // InitializeComponent creates, so these three calls come first.
            InitializeBeforeComponent();
            InitializeComponent();
            InitializeAfterComponent();

            // GetManifestResourceStream returns null when the resource name does not match, and
            // the Icon constructor then throws, so the name must match the embedded resource
            // exactly.
            this.Icon = new Icon(typeof(AutoPositionMainForm).Assembly.GetManifestResourceStream("VeldaBex.Concert.AutoPosition.UI.Resources.AFS.ico"));

            // Static registration: the most recently constructed form replaces any earlier one as
            // AutoBidManagement's base form.
            AutoBidManagement.BaseForm = this;

            this.currentTask = task;

            // Sets System together with Continus so the state stays in effect for the thread;
            // OnClosing and Switching later pass Continus alone. On systems without kernel32 the
            // wrapper returns 0 and nothing is set.
            SetThreadExecutionState(ExecutionFlag.System | ExecutionFlag.Continus);

            // Every account-info change runs Reload. The first change performs the full
            // initialisation; later ones take the refresh branch.
            SecurityService.Default.CurrentAccountInfosChanged += Default_CurrentAccountInfosChanged;
        }

        /// <summary>
        /// Lets Switching save the current work first. If the user declines to stop running tasks,
        /// the change is cancelled. Otherwise, once the form is loaded, the task-status and ribbon
        /// edit handlers are detached and AutoBidManagement is told a reload is coming; Reload's
        /// refresh branch attaches them again.
        /// </summary>
        void Default_CurrentAdvertiserChanging(object sender, CurrentAdvertiserChangingEventArgs e)
        {
            if (Switching())
            {
                e.Cancel = true;
                return;
            }

            if (IsReload)
            {
                TaskManagement.Instance.TaskStatusChanged -= OnTaskStatusChanged;
                this.BindingRibbonEditItemsEvent(false);
                AutoBidManagement.BeforeReload();
            }
        }

        void Default_CurrentAccountInfosChanged(object sender, EventArgs e)
        {
            // Runs on whatever thread raises the event; Reload touches controls, so the event is
            // expected on the UI thread.
            Reload();
        }

        private void InitControls()
        {
            // Only builds the task tree; the ribbon setup is done separately by Reload.
            InitTaskTree();
        }

        /// <summary>
        /// 初始化Ribbon中的按钮图标
        /// </summary>
        private void InitRibbonImages()
        {
            this.barButtonNewTask.Glyph = Resource.NewTask_16;
            this.barButtonDeleteTask.Glyph = Resource.DeleteTask_16;
            this.barButtonRunTask.LargeGlyph = Resource.StartTask_32;
            this.barButtonSyncAccount.LargeGlyph = Resource.SyncAccount;

            this.barButtonScheduleSetting.Glyph = Resource.Schedule_16;
            this.barButtonNegativeKeywords.Glyph = Resource.NegativeKeywords_16;

            this.barButtonGroupSetting.Glyph = Resource.AccountSetting_Group_32;

            this.barButtonNegativeKeywords.Glyph = Resource.NegativeKeywords_16;
            this.barButtonDeviceSettings.Glyph = Resource.AutoBidDeviceSettings_16;
            this.barButtonDomainSetting.Glyph = Resource.AdDomainSettings_16;
            this.barButtonBasicGlobalSettings.Glyph = Resource.Settings_16;
            this.barButtonAccelerateSettings.Glyph = Resource.Accelerate;
            this.btn_SyncAccount.Glyph = Resource.DownloadAccounts_32;
            this.btn_SyncPerformance.Glyph = Resource.DownloadPerformance_32;
            this.bsiVersion.Glyph = Resource.Fenvitor_Account_Normal_16;
            this.bbiOpenPath.LargeGlyph = Resource.Open;
            this.versionUpgradeBtn.LargeGlyph = Resource.up_16;
        }

        private void InitAlertSetting()
        {
            // Called once, during the first Reload, before the ribbon items are built.
            EarlyWarningPrompt.Set(false);
        }

        private void InitTaskTree()
        {
            // Keeps an existing tree, so a second call does not replace it. The event handlers
            // below are still added on every call, which is why Reload calls this only on the
            // first load.
            if (taskTree == null)
            {
                // A non-null task from the constructor goes to the tree's task-taking constructor;
                // otherwise the default one is used.
                taskTree = currentTask == null ? new TaskViewTree() : new TaskViewTree(currentTask);
            }
            taskTree.Dock = DockStyle.Fill;
            // Placed inside the navigation group container and filled to its size.
            this.nbgTasksControlContainer.Controls.Add(this.taskTree);

            taskTree.SelectedTaskChanged += OnSelectedTaskChanged;
            taskTree.TaskNameChanged += taskTree_TaskNameChanged;
            taskTree.TaskCancelClicked += taskTree_TaskCancelClicked;
        }

        /// <summary>
        /// 初始化ribbonControl的组件
        /// </summary>
        private void InitRibbonEditItems()
        {
            //通用的配置设置
            #region 设置期望排名的取值
            barEditCmbPositionLeft.Items.Add(new BarItemBindModel(0, SR.PositionType_None));
            // The left-position list is "none" at index 0 followed by ranks 1 to 8, so the item at
            // index i stands for rank i; for example, index 3 holds the model with value 3.
            for (int i = 1; i <= 8; i++)
            {
                barEditCmbPositionLeft.Items.Add(new BarItemBindModel(i, string.Format(SR.RankDescription, i.ToString())));
            }
            // The left side defaults to rank 1, the right side to "none".
            barEditDesiredPositionLeft.EditValue = barEditCmbPositionLeft.Items[1];
            barEditCmbDesiredPositionRight.Items.Add(new BarItemBindModel(0, SR.PositionType_None));
            for (int i = 1; i <= 8; i++)
            {
                barEditCmbDesiredPositionRight.Items.Add(new BarItemBindModel(i, string.Format(SR.RankDescription, i.ToString())));
            }
            barEditDesiredPositionRight.EditValue = barEditCmbDesiredPositionRight.Items[0];
            #endregion

            #region 设置地域
            //首次加载地域信息
            Dictionary<string, int[]> dicRegion = ProviderHelper.GetAllRegionFromResource();
            // Each resource entry maps a name to a code array. Codes below 35 are grouped under
            // their own code. Codes of 35 or more are appended under the group in Value[1] when
            // that group already exists, keeping their own code in the model. For example, an
            // entry with array {40, 3} goes into group 3 when group 3 is present; otherwise a new
            // list is keyed by 40. Entries of this second kind need at least two array elements.
            foreach (KeyValuePair<string, int[]> item in dicRegion)
            {
                if (item.Value[0] < 35)
                {
                    if (allRegions.TryGetValue(item.Value[0], out var val))
                    {
                        val.Add(new BarItemBindModel(item.Value[0], item.Key));
                    }
                    else
                    {
                        allRegions.Add(item.Value[0], new List<BarItemBindModel>() { new BarItemBindModel(item.Value[0], item.Key) });
                    }
                }
                else
                {
                    if (allRegions.TryGetValue(item.Value[1], out var val1))
                    {
                        val1.Add(new BarItemBindModel(item.Value[0], item.Key));
                    }
                    else
                    {
                        allRegions.Add(item.Value[0], new List<BarItemBindModel>() { new BarItemBindModel(item.Value[0], item.Key) });
                    }
                }
            }

            // One combo item per group, the first entry of each list, in the dictionary's
            // enumeration order.
            foreach (var item in allRegions)
            {
                barEditCmbRegion.Items.Add(item.Value[0]);
            }
            // Needs a group with key 1, otherwise the indexer throws KeyNotFoundException. The
            // city combo starts with only that group's first entry.
            repositoryItemComboBox1.Items.Add(allRegions[1][0]);
            barEditRegion.EditValue = barEditCmbRegion.Items[0];
            barEditRegionCity.EditValue = repositoryItemComboBox1.Items[0];
            #endregion

            #region 设置预算溢出模式和上下线
            // Three spill modes are offered; the default is index 1, BestPrice. The hint is set
            // from the selected model's ToString.
            this.barEditCmbSpillMode.Items.Add(new BarItemBindModel(SpillModel.OutputPrice, SR.SpillModel_Keep));
            this.barEditCmbSpillMode.Items.Add(new BarItemBindModel(SpillModel.BestPrice, SR.SpillModel_Optimal));
            this.barEditCmbSpillMode.Items.Add(new BarItemBindModel(SpillModel.RollbackPrice, SR.SpillModel_Rollback));
            this.barEditSpillMode.EditValue = barEditCmbSpillMode.Items[1];
            this.barEditSpillMode.Hint = this.barEditSpillMode.EditValue.ToString();

            // The adjust spin editor starts at 0.5.
            this.barEditAdjustMode.EditValue = 0.5;
            #endregion

            #region 设置已排到
            //已排到
            this.barEditCmbIgnoreSetting.Items.Add(new BarItemBindModel(ReachedPositionHandleType.NoSkip, SR.ReachedPositionHandleType_NoSkip));
            // The reached-position setting defaults to index 0, NoSkip, and its hint mirrors the
            // selected item.
            this.barEditCmbIgnoreSetting.Items.Add(new BarItemBindModel(ReachedPositionHandleType.EqualRank, SR.ReachedPositionHandleType_EqualRank));
            this.barEditCmbIgnoreSetting.Items.Add(new BarItemBindModel(ReachedPositionHandleType.GreaterRank, SR.ReachedPositionHandleType_GreaterRank));
            this.barEditCmbIgnoreSetting.Items.Add(new BarItemBindModel(ReachedPositionHandleType.GreaterEqualRank, SR.ReachedPositionHandleType_GreaterAndEqualRank));
            this.barEditIgnoreSetting.EditValue = barEditCmbIgnoreSetting.Items[0];
            this.barEditIgnoreSetting.Hint = this.barEditIgnoreSetting.EditValue.ToString();
            #endregion

            #region 设置本地调价
            //本地调价
            this.barEditCmbLocalBidEnabled.Items.Add(new BarItemBindModel(true, SR.LocalBid_Enabled));
            // Local bidding defaults to the enabled item.
            this.barEditCmbLocalBidEnabled.Items.Add(new BarItemBindModel(false, SR.LocalBid_Disabled));
            this.barEditLocalBidEnabled.EditValue = barEditCmbLocalBidEnabled.Items[0];
            #endregion

            // The device combo defaults to PC.
            this.barEditCmbDevice.Items.Add(new BarItemBindModel(BidDevice.PC, SR.Device_Computer));
            this.barEditCmbDevice.Items.Add(new BarItemBindModel(BidDevice.Mobile, SR.Device_Mobile));
            this.barEditDevice.EditValue = this.barEditCmbDevice.Items[0];

            //底部状态栏版本号显示
            bsiVersion.Caption = string.Format("软件版本：v" + ProgramInfo.GetAppVersion());
        }

        /// <summary>
        /// 绑定Ribbon中带的事件
        /// </summary>
        /// <param name="isBinding"></param>
        private void BindingRibbonEditItemsEvent(bool isBinding)
        {
            // Covers only BarEditItem entries. With normal event semantics, calling with false and
            // then true leaves each editor with exactly one barEdit_EditValueChanged subscription.
            // Removing a handler that is not attached does nothing.
            foreach (var item in this.ribbonControl.Items)
            {
                if (item is BarEditItem)
                {
                    if (isBinding)
                    {
                        ((BarEditItem)item).EditValueChanged += this.barEdit_EditValueChanged;
                    }
                    else
                    {
                        ((BarEditItem)item).EditValueChanged -= this.barEdit_EditValueChanged;
                    }
                }
            }
        }
        #endregion Init Control

        #region Reload
        protected override void OnLoad(EventArgs e)
        {
            // base.OnLoad raises the Load event first; the main page is then selected before
            // InitializeOnLoad runs.
            base.OnLoad(e);
            ribbonControl.SelectedPage = ribbonPageMain;
            InitializeOnLoad();
        }

        /// <summary>
        /// 重新加载窗体
        /// </summary>
        public void Reload()
        {
            // Starts the cleanup on a worker thread and does not wait for it, so the reload
            // continues at once.
            ClearRedundantFile();
            // The first load does one-time setup: ribbon items, event hooks and the bidding
            // thread. Later calls refresh the tree and hook the events again after removing any
            // existing hooks, which avoids duplicate combo items and double event subscriptions.
            if (!IsReload)
            {
                // An empty account list makes the account checks in OnClosing and Switching false,
                // so neither prompts nor saves until accounts are set.
                TaskManagement.Instance.Accounts = new FenvitorUser[0];
                TaskManagement.Instance.TaskStatusChanged += this.OnTaskStatusChanged;
                //变量初始化
                InitAlertSetting();
                //Ribbon菜单加载部分
                InitRibbonImages();
                InitRibbonEditItems();
                BindingRibbonEditItemsEvent(true);
                //初始化竞价线程
                AutoBidManagement.Initialize();
                // Uses the form width at the time of the first Reload; for example, an
                // 1200-pixel-wide form gives a 600-pixel minimum for the second panel. It is not
                // recalculated later.
                this.splitContainerCtrl.Panel2.MinSize = base.Size.Width / 2;
            }

            //初始化页面元素  任务浏览器列表
            if (!IsReload)
            {
                InitControls();
                // IsReload becomes true only after the tree exists, so later calls can rely on
                // taskTree not being null.
                taskTree.Focus(); //确保获取Focus
                IsReload = true;
            }
            else
            {
                // Removing before adding leaves exactly one subscription, even if ReleaseResource
                // or the advertiser handler already detached it.
                TaskManagement.Instance.TaskStatusChanged -= this.OnTaskStatusChanged;
                TaskManagement.Instance.TaskStatusChanged += this.OnTaskStatusChanged;
                BindingRibbonEditItemsEvent(false);
                BindingRibbonEditItemsEvent(true);
                // Refreshes the existing tree instead of rebuilding it, so the tree's event
                // handlers are not added twice.
                taskTree.Reloadnew();
            }
        }

        /// <summary>
        /// 清理无用文件
        /// </summary>
        public void ClearRedundantFile()
        {
            // Fire-and-forget: the deletion may still be running while Reload continues.
            ThreadWorker.Start(() =>
            {
                //删除任务文件
                AutoPositionBusiness.DeleteRedundantTaskFile();
            });
        }

        /// <summary>
        /// 保存窗体布局
        /// </summary>
        public void SaveGridLayout()
        {
            // Delegates to the task main control, which owns the grid.
            this.taskMainControl.SaveGridLayout();
        }

        private void InitCrawler()
        {
        }
        #endregion Reload

        #region Process

        #region 程序退出
        protected override void OnClosing(CancelEventArgs e)
        {
            // User settings are saved before the prompt, so they are kept even when the user
            // cancels closing.
            UserSettings.Instance.Save();

            // The confirmation and full save happen only when TaskManagement holds accounts;
            // otherwise only the grid layout is saved and resources are released.
            if (TaskManagement.Instance.Accounts != null && TaskManagement.Instance.Accounts.Any())
            {
                IEnumerable<FenvitorUser> tempUser = TaskManagement.Instance.Accounts;
                string message = string.Empty;
                int quitTaskCount = TaskManagement.Instance.GetRunningTaskCount();
                // With no running tasks the plain quit message is used; with, say, 3 running tasks
                // the count "3" is formatted into the running-task message.
                if (quitTaskCount <= 0)
                {
                    message = SR.MessageBox_Information_Quit;
                }
                else
                {
                    message = string.Format(SR.MessageBox_Information_QuitWithTaskRunning, quitTaskCount.ToString());
                }
                DialogResult result = SimpleMessageBox.Show(this, message, SR.MessageBox_Question_Tip, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {
                    // Bidding stops before saving so tasks are not changed while they are written.
                    // IsSaving is raised before the worker starts so the wait loop below cannot
                    // finish early.
                    AutoBidManagement.QuitAutoBid();
                    SetThreadExecutionState(ExecutionFlag.Continus);
                    this.IsSaving = true;

                    // One exit record per distinct account ID: accounts with IDs 5, 5 and 7
                    // produce two records.
                    foreach (long accountID in tempUser.Select(o => o.ID).Distinct<long>())
                    {
                        UsageTracking.AddTracking(accountID, UsageTrackingUtility.TrackingProduct.EmpirePosition, ProgramInfo.GetAppVersion(), "10002", UsageTrackingUtility.UsageTrackingActionType.ExitSoftware, "", "", DateTime.Now, DateTime.Now);
                    }
                    //显示正在保存的提示信息
                    TaskRunnerMask.TaskRunnerInstance.DisplayMessage = "正在保存...";
                    TaskRunnerMask.TaskRunnerInstance.RunAction(() =>
                    {
                        if (saveAllThread != null && saveAllThread.Status == ThreadWorkerStatus.Running)
                        {
                            saveAllThread.Cancel();
                        }
                        // Saves tasks, then the keyword pool, then the grid layout. An exception
                        // from the saves skips the layout step and reaches the completion callback
                        // as args.Error.
                        saveAllThread = ThreadWorker.Start(() =>
                        {
                            try
                            {
                                AutoPositionTaskManager.Instance.SaveAll();
                                KeywordPool.Instance.SaveAll();
                            }
                            catch (Exception ex)
                            {
                                throw ex;
                            }
                            this.taskMainControl.SaveGridLayout();
                        }, (args) =>
                        {
                            // IsSaving is cleared only in the non-cancelled branch, whether or not
                            // an error was logged; the wait loop below ends on that.
                            if (!args.IsCancelled)
                            {
                                if (args.Error != null)
                                {
                                    Logger.WriteLog(args.Error);
                                }
                                this.IsSaving = false;
                            }
                        });
                        // Runs right after the worker is started, without waiting for the save to
                        // finish.
                        ReleaseResource();
                    }, true);
                    // Blocks the calling thread in 100 ms steps until the worker's completion
                    // callback clears IsSaving; only then does the form proceed to close.
                    while (this.IsSaving)
                    {
                        Thread.Sleep(100);
                    }
                    base.OnClosing(e);
                }
                else
                {
                    // Choosing No keeps the form open and skips the save and the release.
                    e.Cancel = true;
                    return;
                }
            }
            else
            {
                this.taskMainControl.SaveGridLayout();
                ReleaseResource();
                base.OnClosing(e);
            }
        }
        #endregion 程序退出

        /// <summary>
        /// 切换账户的事件
        /// </summary>
        /// <returns></returns>
        private bool Switching()
        {
            // Returns true to cancel the switch. With no accounts loaded it does nothing and
            // returns false. With running tasks the user is asked first, and No cancels. With no
            // running tasks everything is saved without asking. Unlike OnClosing, the save runs
            // directly inside the mask action, not on a separate worker.
            bool isCancel = false;
            if (TaskManagement.Instance.Accounts != null && TaskManagement.Instance.Accounts.Any())
            {
                string message = string.Empty;
                int quitTaskCount = TaskManagement.Instance.GetRunningTaskCount();
                if (quitTaskCount > 0)
                {
                    message = string.Format(SR.MessageBox_Information_QuitWithTaskRunning, quitTaskCount.ToString());
                    DialogResult result = SimpleMessageBox.Show(this, message, SR.MessageBox_Question_Tip, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (result == DialogResult.Yes)
                    {
                        // Same shutdown order as closing: stop bidding, reset the execution state,
                        // then save, save the layout and release.
                        AutoBidManagement.QuitAutoBid();
                        SetThreadExecutionState(ExecutionFlag.Continus);
                        //显示正在保存的提示信息
                        TaskRunnerMask.TaskRunnerInstance.DisplayMessage = "正在保存...";
                        TaskRunnerMask.TaskRunnerInstance.RunAction(() =>
                        {
                            try
                            {
                                AutoPositionTaskManager.Instance.SaveAll();
                                KeywordPool.Instance.SaveAll();
                            }
                            catch (Exception ex)
                            {
                                throw ex;
                            }
                            this.taskMainControl.SaveGridLayout();
                            ReleaseResource();
                        }, true);
                    }
                    else
                    {
                        isCancel = true;
                    }
                }
                else
                {
                    //显示正在保存的提示信息
                    TaskRunnerMask.TaskRunnerInstance.DisplayMessage = "正在保存...";
                    // The no-running-tasks path saves without a prompt, then releases the
                    // task-status handler that Reload's refresh branch attaches again.
                    TaskRunnerMask.TaskRunnerInstance.RunAction(() =>
                    {
                        try
                        {
                            AutoPositionTaskManager.Instance.SaveAll();
                            KeywordPool.Instance.SaveAll();
                        }
                        catch (Exception ex)
                        {
                            throw ex;
                        }
                        this.taskMainControl.SaveGridLayout();
                        ReleaseResource();
                    }, true);
                }
            }
            return isCancel;
        }

        //释放资源
        private void ReleaseResource()
        {
            //取消注册事件
            TaskManagement.Instance.TaskStatusChanged -= OnTaskStatusChanged;

            //释放任务列表记录的资源
            taskMainControl.ReleaseResource();
        }
        #endregion Process

        /// <summary>
        /// Win32 call that sets the system execution-state flags for the calling thread. Where
        /// kernel32 is not there (Mono on Linux) the flags are not set and 0 is returned.
        /// </summary>
        static uint SetThreadExecutionState(ExecutionFlag flags)
        {
            try
            {
                // Only the two library-load failures are caught; any other exception still
                // propagates to the caller.
                return NativeSetThreadExecutionState(flags);
            }
            catch (Exception ex) when (ex is DllNotFoundException || ex is EntryPointNotFoundException)
            {
                return 0;
            }
        }

        /// <summary>
        /// The entry point is mapped to a different managed name so the wrapper above can keep the
        /// Win32 name and add the exception handling.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "SetThreadExecutionState")]
        static extern uint NativeSetThreadExecutionState(ExecutionFlag flags);
    }
}
