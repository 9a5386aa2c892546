/*
 * Shows auto-bid tasks as a two-level DevExpress TreeList: account rows at the root with ParentID
 * -1, which matches the designer's RootValue, and task rows under them. All rows live in the flat
 * sourceNodes list of CustomNode objects, bound as the tree's DataSource. OnLoad and Reload call
 * Init, which builds the list on a worker thread in InitTasks and binds it on the UI thread.
 * RefreshTree instead diffs the account list in ReloadTasks and patches sourceNodes in place.
 * Focus changes update CurrentAccount, save the previously selected task (tracked in the static
 * nodeid list) and raise SelectedTaskChanged. Code that changes sourceNodes re-sorts it by name
 * and detaches the focus handler while rebinding, so rebuilding the tree does not run selection
 * logic.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using VeldaBex.Concert.AutoPosition.Business;
using VeldaBex.Concert.AutoPosition.Management;
using VeldaBex.Concert.AutoPosition.Model;
using VeldaBex.Concert.AutoPosition.UI.Common;
using VeldaBex.Concert.Common.UI;
using VeldaBex.Concert.Connector.Providers;
using VeldaBex.Concert.Core;
using VeldaBex.Concert.Fenvitor.FenvitorManagementObjects;
using VeldaBex.Concert.Fenvitor.DradaLia;
using VeldaBex.Concert.Security;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.Static;
using VeldaBex.Concert.Static.Properties;
using VeldaBex.Hosting.MembershipModel;
using VeldaBex.Search.Presentation.Controls;
using VeldaBex.Threading;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using WordTracking = veldaBex.UsageTracking.UsageTracking;
using DevExpress.XtraEditors.DXErrorProvider;

namespace VeldaBex.Concert.AutoPosition.UI.Controls
{
    /// <summary>
    /// 竞价任务树
    /// </summary>
    public partial class TaskViewTree : UserControl
    {
        /// <summary>
        /// One bound row, wrapping either an account or a task, depending on which constructor was
        /// used. Each getter checks _task first, so a null _task is what marks a row as an account.
        /// The tree reads ID and ParentID to build the hierarchy, and callers use Tag with an `as`
        /// cast to tell the two kinds apart.
        /// </summary>
        private class CustomNode
        {
            private AutoPositionTask _task;
            private SEMObjectBase _account;

            /// <summary>
            /// Callers pass -1 as parentId and account.ID as id, so account rows become roots of
            /// the tree.
            /// </summary>
            public CustomNode(SEMObjectBase account, long parentId, long id)
            {
                _account = account;

                ParentID = parentId;
                ID = id;
            }
            /// <summary>
            /// Callers pass task.AccountId as parentId, so a task row nests under the account row
            /// whose ID equals that value.
            /// </summary>
            public CustomNode(AutoPositionTask task, long parentId, long id)
            {
                _task = task;

                ParentID = parentId;
                ID = id;
            }
            /// <summary>
            /// 节点名称
            /// </summary>
            public string Name
            {
                // Returns the account's name for account rows and the task's name for task rows.
                get
                {
                    if (_task == null)
                        return _account.Name;
                    return _task.Name;
                }
                // For task rows a null or empty value is ignored, so the task keeps its previous
                // name. Account rows accept whatever value is assigned.
                set
                {
                    if (_task == null)
                        _account.Name = value;
                    else
                    {
                        if (!string.IsNullOrEmpty(value))
                            _task.Name = value;
                    }
                }
            }

            /// <summary>
            /// Null for account rows. ImageIndex uses it to check whether a scheduled task is
            /// enabled.
            /// </summary>
            public TaskStatus? CurrentTaskStatus
            {
                get
                {
                    if (_task == null)
                        return null;
                    else
                        return _task.TaskStatus;
                }
            }

            /// <summary>
            /// 节点的触发类型
            /// </summary>
            public int TriggerType
            {
                // Returns -1 for account rows and for tasks without an AutoRunTime, and 0 for
                // tasks that have one.
                get
                {
                    if (_task == null)
                        return -1;
                    if (_task.AutoRunTime == null)
                        return -1;
                    return 0;
                }
            }

            /// <summary>
            /// -1 on account rows; otherwise the AccountId of the owning account.
            /// </summary>
            public long ParentID { get; private set; }

            /// <summary>
            /// 节点标识
            /// </summary>
            public long ID { get; private set; }

            /// <summary>
            /// 节点图标索引
            /// </summary>
            public int ImageIndex
            {
                // Indexes into _icTreeIcon in the order InitImages adds images: 0 account, 1
                // normal task, 2 scheduled, 3 running. Run status is checked before the schedule,
                // so a Waiting task with an enabled schedule gets 3. An enabled scheduled task
                // gets 1 instead of 2 while AutoPositionBusiness.Default.isLimit is true.
                get
                {
                    if (_task == null)
                        return 0;
                    if (_task.RunStatus == TaskRunStatus.Running || _task.RunStatus == TaskRunStatus.Waiting)
                        return 3;
                    if (_task.AutoRunTime != null)
                    {
                        TaskStatus? status = CurrentTaskStatus;
                        if (status == TaskStatus.Enable && !AutoPositionBusiness.Default.isLimit)
                            return 2;
                    }
                    return 1;
                }
            }

            /// <summary>
            /// 节点关联的数据对象
            /// </summary>
            public object Tag
            {
                // Yields the task when present, else the account. Callers cast it with `as`, and a
                // null result tells them the row is of the other kind.
                get
                {
                    if (_task != null)
                        return _task;
                    return _account;
                }
            }
        }

        #region Private Fields

        /// <summary>
        /// 记录用户的账户信息
        /// </summary>
        private readonly List<FenvitorAccount> _accounts = new List<FenvitorAccount>();

        /// <summary>
        /// 记录用户新增的账户信息
        /// </summary>
        private readonly List<FenvitorAccount> _accountadd = new List<FenvitorAccount>();

        /// <summary>
        /// 记录用户删除的账户信息
        /// </summary>
        private readonly List<FenvitorAccount> _accountdel = new List<FenvitorAccount>();

        /// <summary>
        /// 竞价信息
        /// </summary>
        private readonly List<AutoPositionTask> _tasks = new List<AutoPositionTask>();

        /// <summary>
        /// The tree's data source. After any change to it, the code sorts it with NodesSortByName
        /// and calls RefreshDataSource so the tree picks up the new rows.
        /// </summary>
        private readonly List<CustomNode> sourceNodes = new List<CustomNode>();
        /// <summary>
        /// Built in InitImages and set as the tree's SelectImageList, replacing the designer's
        /// imgCollection.
        /// </summary>
        private ImageCollection _icTreeIcon;
        /// <summary>
        /// Backing delegates for the three public events. Keeping them as fields lets the class
        /// invoke them directly after a null check.
        /// </summary>
        private Action<AutoPositionTask> _onSelectedTaskChanged;
        private Action<string> _onTaskNameChanged;
        private Action _onTaskCancelClicked;
        private AutoPositionTask _initTask;//初始化的promotionid
        /// <summary>
        /// Static, so it is shared by every instance of the control. It holds at most one id:
        /// FocusedNodeChanged adds only when the list is empty, and HandleTaskChangeEvent clears it
        /// before adding. The id it holds is the task saved on the next switch.
        /// </summary>
        private static List<long> nodeid=new List<long>();//保留节点下的任务id  runing

        #endregion Private Fields
        #region Public Event

        /// <summary>
        /// 左侧选中任务切换事件
        /// </summary>
        public event Action<AutoPositionTask> SelectedTaskChanged
        {
            // The custom accessors forward to the private delegate, so handlers added here are the
            // ones invoked in HandleTaskChangeEvent and RefreshTaskTreeNew.
            add { _onSelectedTaskChanged += value; }
            remove { _onSelectedTaskChanged -= value; }
        }

        /// <summary>
        /// 左侧选中任务的名字修改之后发生的事件
        /// </summary>
        public event Action<string> TaskNameChanged
        {
            add { _onTaskNameChanged += value; }
            remove { _onTaskNameChanged -= value; }
        }

        /// <summary>
        /// 程序运行中取消某个任务，任务关闭的状态发生
        /// </summary>
        public event Action TaskCancelClicked
        {
            add { _onTaskCancelClicked += value; }
            remove { _onTaskCancelClicked -= value; }
        }

        #endregion Public Event
        #region Public Properties

        /// <summary>
        /// 当前选中的账户
        /// </summary>
        public FenvitorAccount CurrentAccount { get; private set; }
        /// <summary>
        /// 获取当前账户下所有竞价任务
        /// </summary>
        public IEnumerable<AutoPositionTask> CurrentAllTasks
        {
            // Walks only two levels, the root nodes and their direct children, and collects each
            // child's Tag as a task. It covers every account in the tree, not just CurrentAccount.
            // A new list is built on each read.
            get
            {
                List<AutoPositionTask> CurrentAllTasks = new List<AutoPositionTask>();
                if (treeListTasks.Nodes.Count > 0)
                {
                    foreach (TreeListNode treeListNode in treeListTasks.Nodes)
                    {
                        if (treeListNode.Nodes.Count > 0)
                        {
                            foreach (TreeListNode listNode in treeListNode.Nodes)
                            {
                                // A child row's Tag is its task. The `as` cast yields null if the
                                // tag is not an AutoPositionTask.
                                object task = (treeListTasks.GetDataRecordByNode(listNode) as CustomNode).Tag;
                                if (task!=null)
                                {
                                    CurrentAllTasks.Add(task as AutoPositionTask);
                                }
                               
                            }
                        }
                    }
                }

                return CurrentAllTasks;
            }
        }

        /// <summary>
        /// Returns the live _accounts list itself, so changes callers make to it alter the state
        /// this control diffs in ReloadTasks.
        /// </summary>
        public List<FenvitorAccount> Accounts
        {
            get { return _accounts; }
        }

        /// <summary>
        /// The task row id to refocus after RefreshTaskTree rebinds. It is set by the rename menu
        /// item and by GetCurrentTaskNodeId.
        /// </summary>
        private long CurrentId { get; set; }

        #endregion Public Properties
        /// <summary>
        /// 默认的构造函数
        /// </summary>
        public TaskViewTree() : this(null)
        {
        }
        /// <summary>
        /// Built once from the constant count (20). NewTask shows it when the per-account cap
        /// applies.
        /// </summary>
        private readonly string mess = "当前版本为免费版，一个账户下最多只能新建"+count+"个竞价任务！\n无限制请购买专业版";
        /// <summary>
        /// The per-account task cap. NewTask checks it only while
        /// AutoPositionBusiness.Default.isLimit is true.
        /// </summary>
        private const int count = 20;
        /// <summary>
        /// 初始化界面
        /// </summary>
        /// <param name="initializeTask">进入界面时候初始化选中的promotion</param>
        public TaskViewTree(AutoPositionTask initializeTask)
        {
            // InitializeComponent must run first, because InitImages and InitContextMenu set
            // properties on the controls it creates. Data is not loaded here; that waits for
            // OnLoad.
            InitializeComponent();
            _initTask = initializeTask;
            InitImages();
            InitContextMenu();
        }
        #region ===刷新树中选中节点任务===
        /// <summary>
        /// Redraws only the focused row, so icon or name changes on the current task show without
        /// rebinding the whole list.
        /// </summary>
        public void RefreshCurrentTask()
        {
            if (treeListTasks != null && treeListTasks.FocusedNode != null)
            {
                treeListTasks.RefreshNode(treeListTasks.FocusedNode);
            }
        }
        #endregion

        #region Private Method

        #region ===初始化图片列表===

        /// <summary>
        /// The order of the AddImage calls fixes the indices that CustomNode.ImageIndex returns, so
        /// reordering them changes every icon in the tree.
        /// </summary>
        private void InitImages()
        {
            _icTreeIcon = new ImageCollection();
            _icTreeIcon.AddImage(Resource.Fenvitor_Account_Normal_16);
            _icTreeIcon.AddImage(Resource.TaskStatus_Normal_16);
            _icTreeIcon.AddImage(Resource.TaskStatus_Schedule_16);
            _icTreeIcon.AddImage(Resource.TaskStatus_Run_16);
            treeListTasks.SelectImageList = _icTreeIcon;
        }
        #endregion

        #region ===初始化树的数据,绑定===

        /// <summary>
        /// Runs on a worker thread started by Init and touches no controls. It rebuilds _accounts
        /// and sourceNodes from scratch. Only the first supported advertiser's account infos are
        /// used. Any exception, including one from First() when there is no advertiser, is shown as
        /// a load error message.
        /// </summary>
        private void InitTasks()
        {
            _accounts.Clear();
            sourceNodes.Clear();
            try
            {
                AutoPositionBusiness business = new AutoPositionBusiness();
                IEnumerable<FenvitorUser> qihuusers = business.GetFenvitorUser(SecurityService.Default.SupportedAdvertisers.First().SEMAccountInfos);
                //将获取的QihuUser账户集合缓存
                FenvitorUser[] qihuusersbuff = qihuusers as FenvitorUser[] ?? qihuusers.ToArray();

                var accountInfos = SecurityService.Default.SupportedAdvertisers.First().SEMAccountInfos;
                if (accountInfos.Any())
                {
                    foreach (var accountInfo in accountInfos)
                    {
                        // The provider is looked up by the string form of the search engine type.
                        // Each account is fetched by its id, and a null result is skipped.
                        var accountProvider = SingleObjectContainer.Instance.Get<ISEMObjectsProvider>(SearchEngineType.Fenvitor.ToString());
                        var account = accountProvider.GetAccount(accountInfo.AccountId);

                        if (account != null)
                            _accounts.Add(account as FenvitorAccount);
                    }
                    // Rows are built only when there is at least one account info. With none,
                    // sourceNodes stays empty, and RefreshTaskTreeNew raises SelectedTaskChanged
                    // with an empty task for that case.
                    InitSourceNodes();
                }
                // Assigned even when there are no account infos, so TaskManagement gets the same
                // user set the tree was built from.
                TaskManagement.Instance.Accounts = qihuusersbuff;
            }
            catch (Exception ex)
            {
                AutoPositionUIHelper.ShowErrorMessage(this, string.Format("获取账户和竞价任务发生错误，这通常是由于升级软件失败或数据库文件损坏导致的，请联系我们的服务人员予以解决：\n错误信息如下：{0}", ex.Message));
            }
        }
        /// <summary>
        /// 保存账户改动记录
        /// </summary>
        /// <param name="accountdel"></param>
        private void Declaraccdel(IEnumerable<FenvitorAccount> accountdel)
        {
            // The argument is a lazy Where over _accounts. Copying it to a list first lets the
            // loop remove items from _accounts without modifying the list while it is being
            // enumerated, which would throw InvalidOperationException.
            List<FenvitorAccount> _accountdel = accountdel.ToList();
            for (int i = 0; i < _accountdel.Count(); i++)
            {
                //保存账户改动记录
                this._accountdel.Add(_accountdel[i]);
                //缓存集合账户减去已删减账户对应改动缓存集合
                this._accounts.Remove(_accountdel[i]);
            }
        }
        /// <summary>
        /// 重新加载账户
        /// </summary>

        private void ReloadTasks()
        {
            //重置账户改动记录集合
            _accountdel.Clear();
            // Both change records are cleared first, so ReloadInitSourceNodes acts only on this
            // round's difference.
            _accountadd.Clear();
            try
            {
                AutoPositionBusiness business = new AutoPositionBusiness();
                IEnumerable<FenvitorUser> qihuusers = business.GetFenvitorUser(SecurityService.Default.SupportedAdvertisers.First().SEMAccountInfos);
                //将获取的QihuUser账户集合缓存
                FenvitorUser[] qihuusersbuff = qihuusers as FenvitorUser[] ?? qihuusers.ToArray();
                var account = SecurityService.Default.SupportedAdvertisers.First().SEMAccountInfos;

                // Comparing counts picks the direction of the diff. With 3 cached accounts and 4
                // current infos, the add branch collects the one id not yet cached. With 4 cached
                // and 3 current, the delete branch collects the cached account whose id is no
                // longer listed.
                if (_accounts.Count() < account.Count())
                {
                    var ids = _accounts.Select(i => i.AccountId);
                    var accountadd = account.Where(ac => ids.Contains(ac.AccountId) == false);
                    Declaraccadd(accountadd);
                }
                else
                {
                    var ids = account.Select(i => i.AccountId);
                    var accountdel = _accounts.Where(ac => ids.Contains(ac.AccountId) == false);
                    Declaraccdel(accountdel);
                }
                // Patches sourceNodes in place instead of rebuilding it, so rows for unchanged
                // accounts keep their objects.
                ReloadInitSourceNodes();
                TaskManagement.Instance.Accounts = qihuusersbuff;
            }
            catch (Exception ex)
            {
                // Errors from fetching or diffing are reported to the user instead of propagating
                // to the worker thread.
                AutoPositionUIHelper.ShowErrorMessage(this, string.Format(" 账户操作发生错误，请联系我们的服务人员予以解决：\n错误信息如下：{0}", ex.Message));
            }
        }

        /// <summary>
        /// 重新加载账户加载里树的基本信息
        /// </summary>
        private void ReloadInitSourceNodes()
        {
            //基本思路为将保存的账户改动记录集合用来处理变动前及变动后的数据集合

            //如果是新增的账户
            if (_accountadd.Count() != 0)
            {
                // Each newly added account gets a root row followed by rows for its tasks that are
                // non-null and have a name.
                foreach (var account in _accountadd)
                {
                    // Keyed by account.ID with parent -1, the same shape InitSourceNodes uses.
                    CustomNode node = new CustomNode(account, -1, account.ID);
                    sourceNodes.Add(node);
                    // GetAllTasks may return null for an account with no stored tasks, so the loop
                    // is guarded.
                    var accounttasks = AutoPositionTaskManager.Instance.GetAllTasks(account.AccountId);
                    if (accounttasks != null)
                    {
                        foreach (AutoPositionTask task in accounttasks)
                        {
                            if (task != null && task.Name != null)
                            {
                                // Resets the run status to the enum's zero value before the task
                                // is shown, so the tree does not show a running state carried over
                                // from storage.
                                task.RunStatus = 0;
                                sourceNodes.Add(new CustomNode(task, task.AccountId, task.ID));
                            }
                        }
                    }
                }
            }
            else if (_accountdel.Count() != 0)//如果是删除账户
            {
                //1.获取记录的删除账户下的任务树节点
                //2.获取要删除账户的树节点

                foreach (var account in _accountdel)
                {
                    //保存的树目录下未删除账户下的任务集合
                    var nodelistchildgreen = sourceNodes.Where(ac => ac.ParentID == account.AccountId).ToList();
                    //要删除账户的树节点父级账户树转任务树集合
                    var nodelistparentgreen = sourceNodes.Where(ac => ac.ID == account.AccountId && ac.ParentID == -1).SingleOrDefault();
                    //删除任务树
                    nodelistchildgreen.ForEach(S => sourceNodes.Remove(S));
                    //删除账户树
                    sourceNodes.Remove(nodelistparentgreen);
                }
            }
            // One sort covers both branches. The delete branch above removes rows whose ParentID
            // equals the removed AccountId, then the root row whose ID equals it. Sorting by name
            // sets the sibling order the tree shows after rebinding.
            sourceNodes.Sort(NodesSortByName);

        }


        /// <summary>
        /// 重新内存中加载账户
        /// </summary>
        /// <param name="accountadd"></param>
        private void Declaraccadd(IEnumerable<SEMAccountInfo> accountadd)

        {
            // Each new account is looked up through the provider. It is recorded both in the
            // _accounts cache and in _accountadd, which ReloadInitSourceNodes reads. Accounts the
            // provider returns as null are skipped.
            foreach (var ac in accountadd)
            {
                var accountProvider = SingleObjectContainer.Instance.Get<ISEMObjectsProvider>(SearchEngineType.Fenvitor.ToString());
                var account = accountProvider.GetAccount(ac.AccountId);
                if (account != null)
                {
                    _accounts.Add(account as FenvitorAccount);
                    _accountadd.Add(account as FenvitorAccount);
                }
            }
        }

        /// <summary>
        /// 重新手动刷新树结构
        /// </summary>
        private void InitTaskTree()
        {
            // Runs on the UI thread. Reload and Reloadnew detach the focus handler before
            // re-initializing, so subscribing here keeps exactly one subscription.
            treeListTasks.Nodes.Clear();
            treeListTasks.FocusedNodeChanged += new FocusedNodeChangedEventHandler(treeListTasks_FocusedNodeChanged);
            try
            {
                // Subscribing before binding lets any focus change raised by the binding reach the
                // handler. That handler can create a default task for an account with no tasks.
                treeListTasks.DataSource = sourceNodes;
            }
            catch (Exception) { }
            // Expands every account so its tasks are visible without clicking.
            treeListTasks.ExpandAll();
        }

        /// <summary>
        /// 为第一个账户新建默认竞价
        /// </summary>
        private void InitTask()
        {
            // Takes the first row of sourceNodes and treats its Tag as the owning account. It
            // creates a named default task with an empty keyword list and registers it with the
            // task manager. The row is appended without sorting, and RefreshTaskTreeNew binds the
            // list afterwards.
            if (sourceNodes.Count() != 0)
            {
                //获取新建竞价所属账户
                CustomNode node = sourceNodes.First();
                FenvitorAccount account = node.Tag as FenvitorAccount;
                //竞价命名名称
                var name = GenerateTaskName(account.AccountId);
                //新建竞价
                AutoPositionBusiness business = new AutoPositionBusiness();
                // The empty list means the new task starts with no keywords.
                AutoPositionTask task = business.CreateDefaultTask(name, account.AccountId, new List<long>());
                // Registering the task with the manager lets GetTask and Save find it when the row
                // is later selected.
                AutoPositionTaskManager.Instance.Add(task);
                CustomNode taskNode = new CustomNode(task, account.AccountId, task.ID);
                sourceNodes.Add(taskNode);
            }
        }

        /// <summary>
        /// 初始化账户下面的竞价任务树
        /// </summary>
        private void InitSourceNodes()
        {

            AutoPositionBusiness business = new AutoPositionBusiness();

            // For each cached account, the account row is added first and its task rows follow, so
            // the hierarchy can be read straight from the list.
            foreach (FenvitorAccount account in _accounts)
            {
                //添加账户树集合
                CustomNode accNode = new CustomNode(account, -1, account.ID);
                sourceNodes.Add(accNode);
                // Tasks come from the in-memory task manager, filtered by AccountId.
                var accountinfo = AutoPositionTaskManager.Instance.GetAllTasks(account.AccountId);
                //添加任务树集合
                if (accountinfo != null && accountinfo.Count() != 0)
                {
                    foreach (AutoPositionTask task in accountinfo)
                    {
                        // Clears any stored run status so freshly loaded tasks show as idle.
                        task.RunStatus = 0;
                        if (task != null&&task.Name!=null)
                        {
                            CustomNode node = new CustomNode(task, task.AccountId, task.ID);
                            sourceNodes.Add(node);
                        }
                    }

                }
            }

            // Sorts accounts and tasks together by name. The tree still groups rows by ParentID,
            // so the sort only orders siblings.
            sourceNodes.Sort(NodesSortByName);
        }

        /// <summary>
        /// Detaches the focus handler before RefreshTree, because RefreshTaskTreeNew subscribes it
        /// again.
        /// </summary>
        public void Reloadnew()
        {
            treeListTasks.FocusedNodeChanged -= treeListTasks_FocusedNodeChanged;
                RefreshTree();
        }
        #endregion

        #region ===基础设施===
        #region ===状态栏侦听===
        /// <summary>
        /// Loading waits until the control is loaded, so the tree has been created by the time
        /// InitTaskTree binds it.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            Init();
        }

        /// <summary>
        /// Detaching first keeps InitTaskTree's new subscription from adding a second handler.
        /// </summary>
        public void Reload()
        {
            treeListTasks.FocusedNodeChanged -= treeListTasks_FocusedNodeChanged;
            Init();
        }

        private void Init()
        {
            // Shows a loading indicator, runs InitTasks on a worker, then binds the tree through
            // RunMethod so it happens on the UI thread. The finally block records usage and hides
            // the indicator even when binding throws.
            LoadingCircleDriver loadingCircle = LoadingCircleDriver.GetLoadingCircle(this);
            loadingCircle.SetLoadingText("加载中…");
            loadingCircle.ShowLoading();

            VeldaBex.Threading.ThreadWorker.Start(InitTasks, (args) =>
            {
                try
                {
                    this.RunMethod(InitTaskTree, this);
                }
                catch (Exception ex)
                { }
                finally
                {
                    AddTracking();
                    loadingCircle.HideLoading();
                }

            });
        }

        /// <summary>
        /// Sends one usage record per distinct account id, with that account's task count from the
        /// local store. Account infos with ids 5, 5 and 7 give two records.
        /// </summary>
        private void AddTracking()
        {
            var business = new AutoPositionBusiness();
            var accountInfos = SecurityService.Default.SupportedAdvertisers.First().SEMAccountInfos;
            if (accountInfos != null)
            {
                var distinctAccountId = accountInfos.Select(o => o.AccountId).Distinct();
                foreach (var accountid in distinctAccountId)
                {
                    // Counts tasks from local storage, not from the rows in sourceNodes.
                    var tasks = business.GetAllTasksByLocal(accountid);
                    string json = $"账户:{accountid},任务数:{tasks.Count()}";
                    WordTracking.AddTracking(accountid, veldaBex.UsageTracking.UsageTrackingUtility.TrackingProduct.BOE,
                        ProgramInfo.GetAppVersion(),
                        "10005", veldaBex.UsageTracking.UsageTrackingUtility.UsageTrackingActionType.AutoBidCreate, json, string.Empty, DateTime.Now, DateTime.Now);
                }
            }
        }


        #endregion

        #region ===侦听树中节点的变化===

        /// <summary>
        /// 重新设置树的当前节点控制名字列的输入框的状态为不能编辑
        /// </summary>
        private void treeListTasks_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            // First ends any rename in progress by making the name column read-only and restoring
            // the focus highlight, undoing what the rename menu item turned off.
            if (treeListTasks.Columns[0].OptionsColumn.AllowEdit == true)
            {
                treeListTasks.Columns[0].OptionsColumn.AllowEdit = false;
                treeListTasks.Appearance.FocusedCell.Options.UseBackColor = true;
                treeListTasks.Appearance.FocusedRow.Options.UseBackColor = true;
            }

            // No row is focused when the tree is empty or being cleared, so there is nothing more
            // to do.
            if ((e.Node==null))
            {
                return;
            }
            // e.Node.Id is the tree's own node index, not CustomNode.ID. When nodeid is empty it
            // is seeded with this row's task, so the next switch can save it. Account rows yield
            // null from the cast and add nothing.
            if (e.Node.Id!=0&&nodeid.Count()==0)
            {
                AutoPositionTask record = (treeListTasks.GetDataRecordByNode(e.Node) as CustomNode).Tag as AutoPositionTask;
                if (record != null)
                    nodeid.Add(record.ID);//保留正在选中有任务节点
            }

            // Fetched on the UI thread and captured by the background threads below.
            var provider = SingleObjectContainer.Instance.Get<ISEMObjectsProvider>(SearchEngineType.Fenvitor.ToString());
            //选中账户
            if (e.Node.Level == 0)
            {
                //选中账户        用户选中账户时更新accesskey
                var selectAccount = (treeListTasks.GetDataRecordByNode(e.Node) as CustomNode).Tag as FenvitorAccount;
                /*选中的账户的id和当前账户的id不同时更新accesskey*/
                if (CurrentAccount != null && CurrentAccount.AccountId != selectAccount.AccountId)
                {
                    // The access key is refreshed only when the user moves to a different account
                    // than before; the first selection, with CurrentAccount still null, skips it.
                    // The call runs on a background thread so the UI is not blocked. If it fails,
                    // a message from that thread asks the user to edit the account.
                    System.Threading.ThreadStart threadstart = () =>
                    {
                        try
                        {
                            var user = provider.GetUsers(selectAccount.AccountId).First();
                            DradaLia.OnlineService.UpdateServiceFactoryAccessKey(user as FenvitorUser, false);
                        }
                        catch (Exception ex) 
                        {
                            SimpleMessageBox.Show("账户:"+selectAccount.FullName+"\n登录失效，请在账户管理中重新编辑。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        
                    };
                    // A background thread does not keep the process alive when the application
                    // exits.
                    var thread = new Thread(threadstart) { IsBackground = true };
                    thread.Start();
                }
                // Updated right away, before the background refresh has finished.
                CurrentAccount = selectAccount;
                // An account with no tasks gets a default task through NewTask, which uses this
                // focused account row. For an account with tasks, focus moves to its first child
                // and the method returns. That focus change raises this handler again for the task
                // row, which does the task-switch work.
                if (e.Node.Nodes.Count == 0)
                    NewTask(); //该账户下没有任务，新建默认竞价
                else if (e.Node.Nodes.Count > 0)
                {
                    treeListTasks.SetFocusedNode(e.Node.Nodes[0]);
                    return;
                }
            }
            else
            {
                //选择任务
                var selectAccount = (treeListTasks.GetDataRecordByNode(e.Node.ParentNode) as CustomNode).Tag as
                                        FenvitorAccount;
                /*选中的账户的id和当前账户的id不同时更新accesskey*/
                if (CurrentAccount != null && CurrentAccount.AccountId != selectAccount.AccountId)
                {
                    // A task row's account is taken from its parent node, and the same background
                    // key refresh runs when the account differs.
                    System.Threading.ThreadStart threadstart = () =>
                    {
                        try
                        {
                            var user = provider.GetUsers(selectAccount.AccountId).First();
                            DradaLia.OnlineService.UpdateServiceFactoryAccessKey(user as FenvitorUser, false);
                        }
                        catch (Exception ex)
                        {

                            SimpleMessageBox.Show("账户:" + selectAccount.FullName + "\n登录失效，请在账户管理中重新编辑。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }

                    };
                    var thread = new Thread(threadstart) { IsBackground = true };
                    thread.Start();
                }
                CurrentAccount = selectAccount;
            }
            // Account rows return early inside, so only task rows trigger a save and the selection
            // event.
            HandleTaskChangeEvent(e.Node);
        }

        /// <summary>
        /// Saves the task tracked in nodeid, if the manager still knows it, before switching. That
        /// puts any unsaved edits to the previous task into the database. It then tracks the new
        /// task and raises SelectedTaskChanged. When FocusedNodeChanged has just seeded nodeid with
        /// this same task, the save targets the task being selected.
        /// </summary>
        private void HandleTaskChangeEvent(TreeListNode newNode)
        {
            if (newNode.Level == 0)
                return;


            AutoPositionTask task = (treeListTasks.GetDataRecordByNode(newNode) as CustomNode).Tag as AutoPositionTask;

            if (nodeid.Count != 0)
            {
                if (AutoPositionTaskManager.Instance.GetTask(nodeid[0])!=null)
                {
                    AutoPositionTaskManager.Instance.Save(nodeid[0]);//如果目标节点之前选中过 但临时信息还没有保存到数据库  节点切换  立即保存临时信息到数据库
                }               
            }

            if (task != null)
            {
                nodeid.Clear();
                nodeid.Add(task.ID);
                if (_onSelectedTaskChanged != null)
                {
                    // Subscribers receive the task manager's instance for this id rather than the
                    // object held by the row.
                    task = AutoPositionTaskManager.Instance.GetTask(task.ID);
                    _onSelectedTaskChanged(task);
                }
            }
        }

        /// <summary>
        /// Re-runs the selection logic for the focused row without a focus change, so a focused row
        /// is expected.
        /// </summary>
        public void TaskChangeEventForce()
        {
            var focusNode = treeListTasks.FocusedNode;
            HandleTaskChangeEvent(focusNode);
        }

        #endregion

        #region ===获取当前选中的tree节点的数据===

        /// <summary>
        /// 获取当前选中的节点关联值
        /// </summary>
        private CustomNode GetCurrentTaskNode()
        {
            // Returns null when nothing is focused or an account row (level 0) is focused, so
            // callers get a row only for tasks.
            if (treeListTasks.FocusedNode == null || treeListTasks.FocusedNode.Level == 0)
                return null;
            return treeListTasks.GetDataRecordByNode(treeListTasks.FocusedNode) as CustomNode;
        }

        public void GetCurrentTaskNodeId()
        {
            // Needs a focused task row, because GetCurrentTaskNode returns null for account rows.
            CurrentId = GetCurrentTaskNode().ID;
        }
        /// <summary>
        /// 当前节点：如果是账户节点返回null,如果是任务节点返回对应的任务数据
        /// </summary>
        private AutoPositionTask GetCurrentTask()
        {
            // Account rows and an empty focus both give null here.
            CustomNode node = GetCurrentTaskNode();
            if (node == null)
                return null;
            return node.Tag as AutoPositionTask;
        }

        #endregion

        #region ===树视图上的操作===
        /// <summary>
        /// 生成竞价任务的名称，默认名称为 新竞价+数字
        /// </summary>
        /// <param name="accountId">关联的账户名称</param>
        /// <returns></returns>
        private string GenerateTaskName(long accountId)
        {
            // Counts this account's rows whose names start with the prefix (n), tries prefix1 to
            // prefixN and takes the first unused one, or else prefix(n+1). With prefix1 and
            // prefix3 present, n=2, prefix1 is taken and prefix2 is returned. With prefix1 and
            // prefix2 present, both are taken, giving prefix3. With no tasks, n=0 and the loop is
            // skipped, giving prefix1.
            string taskName = "新竞价";
            int taskCount = sourceNodes.Where(p => p.ParentID == accountId && p.Name.StartsWith(taskName)).Count();
            bool findSuitableName = false;

            for (int i = 1; i <= taskCount; i++)
            {
                //检测 新竞价+数字 组成的名称是否在集合中存在
                string tempName = taskName + i.ToString();
                // Compares exact names within the same account; similar names in other accounts do
                // not block a candidate.
                bool exists = sourceNodes.Any(p => p.ParentID == accountId && p.Name == tempName);
                if (exists == false)
                {
                    taskName = tempName;
                    findSuitableName = true;
                    break;
                }
            }
            if (!findSuitableName)
                taskName = taskName + (taskCount + 1).ToString();
            return taskName;
        }



        /// <summary>
        /// 检测竞价名称是否发生变化
        /// </summary>
        /// <param name="task"></param>
        private void CheckTaskName(AutoPositionTask task)
        {

            // Returns without saving when no row of the task's account carries its name. When a
            // row with a different ID shares the name, the task gets a freshly generated one. For
            // example, task 12 and row 15 both named A: task 12 is renamed. The name is then saved
            // and copied onto the task's row.
            if (sourceNodes.Any(p => p.ParentID == task.AccountId && p.Name == task.Name) == false)
                return;

            // Any other row of this account with the same name makes the task take a fresh
            // generated name.
            if (sourceNodes.Any(p => p.ParentID == task.AccountId && p.ID != task.ID && p.Name == task.Name))
                task.Name = GenerateTaskName(task.AccountId);
            //更新数据
            AutoPositionBusiness business = new AutoPositionBusiness();
            // Writes only the Name column for this task id.
            business.UpdateTaskSingleProperty(task.ID, "Name", task.Name);

            //更改列表   
            if (sourceNodes.Any(p => p.ID == task.ID))
            {
                // Goes through CustomNode.Name's setter, which ignores an empty name.
                CustomNode node = sourceNodes.First(p => p.ID == task.ID);
                node.Name = task.Name;
            }
        }

    

        /// <summary>
        /// 新建竞价
        /// list.Count达到上限按钮提醒
        /// </summary>
        public void NewTask()
        {
            // Uses the focused row's account: the row itself if it is an account, else its parent.
            // It returns silently when nothing is focused. With the cap active, an account holding
            // 20 or more stored tasks is refused with a message; one holding 19 gets its 20th.
            TreeListNode nodeparent;
            var starttime = DateTime.Now;
            AutoPositionBusiness business1 = new AutoPositionBusiness();
            if (treeListTasks.FocusedNode == null)
            {
                return;
            }
            nodeparent = treeListTasks.FocusedNode.Level == 0?treeListTasks.FocusedNode:treeListTasks.FocusedNode.ParentNode;
            CustomNode node =treeListTasks.GetDataRecordByNode(nodeparent) as CustomNode;
            FenvitorAccount account = node.Tag as FenvitorAccount;
            // The cap counts tasks in local storage, not rows in the tree.
            var cu=business1.GetAllTasksByLocal(account.AccountId);
            if (AutoPositionBusiness.Default.isLimit && cu.Count() >= count)
            {
                SimpleMessageBox.Show(this, mess + Environment.NewLine,
                   SR.MessageBox_Infomation_Tip, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            //判断竞价命名名称
            string name = GenerateTaskName(account.AccountId);
            //新增竞价
            AutoPositionTask task = business1.CreateDefaultTask(name, account.AccountId, new List<long>());
            // Registered with the manager before the row exists, so selecting the new row can
            // fetch it through GetTask.
            AutoPositionTaskManager.Instance.Add(task);
            // Kept so the tree node index focused before rebinding can be compared with the new
            // row's index.
            var taskNode1 = treeListTasks.FocusedNode;
            //添加竞价
            CustomNode taskNode = new CustomNode(task, account.AccountId, task.ID);
            sourceNodes.Add(taskNode);
            sourceNodes.Sort(NodesSortByName);

            // The handler is detached while the data source rebuilds, so the rebuild cannot run
            // selection logic partway through, and it is attached again right after.
            treeListTasks.FocusedNodeChanged -= new FocusedNodeChangedEventHandler(treeListTasks_FocusedNodeChanged);
            treeListTasks.RefreshDataSource();
            treeListTasks.FocusedNodeChanged += new FocusedNodeChangedEventHandler(treeListTasks_FocusedNodeChanged);

            //选中新建竞价
            TreeListNode node1 = treeListTasks.FindNodeByKeyID(taskNode.ID);
            treeListTasks.FocusedNode = node1;
            if (taskNode1.Id == node1.Id)
                HandleTaskChangeEvent(node1);

            // Records the new task count with the same start time as both start and end.
            if (account != null)
            {
                var tasks = business1.GetAllTasksByLocal(account.AccountId);
                string json = $"账户:{account.AccountId},任务数:{tasks.Count()}";
                WordTracking.AddTracking(account.AccountId, veldaBex.UsageTracking.UsageTrackingUtility.TrackingProduct.BOE,
                    ProgramInfo.GetAppVersion(),
                    "10005", veldaBex.UsageTracking.UsageTrackingUtility.UsageTrackingActionType.AutoBidCreate, json, string.Empty, starttime, starttime);
            }
        }

        int NodesSortByName(CustomNode x, CustomNode y)
        {
            // Culture-aware comparison; a null name sorts before any other string.
            return string.Compare(x.Name, y.Name);
        }

        /// <summary>
        /// Parses the leading run of digits. "12abc" gives 12. A string that is empty or starts
        /// with a non-digit gives int.MaxValue. A digit run too large for an int makes
        /// Convert.ToInt32 throw OverflowException.
        /// </summary>
        int GetNumber(string str)
        {
            int findNumber = int.MaxValue;
            int countNumber = 0;
            for (int i = 0; i < str.Length; i++)
            {
                if (Convert.ToChar(str[i]) < '0' || Convert.ToChar(str[i]) > '9')
                    break;
                countNumber++;
            }
            if (countNumber > 0)
                findNumber = Convert.ToInt32(str.Substring(0, countNumber));
            return findNumber;
        }

        /// <summary>
        /// True when the first character's code is above U+00FF, such as a CJK character. "a", "é"
        /// and the empty string give false.
        /// </summary>
        bool IsChinese(string str)
        {
            //全字符  包括中文 特殊字符 符号 数字英文  表达式为 ^[^\x00-\xff]
            var reg = new Regex("^[^\x00-\xff]");
            var reg2 = new Regex("^[a-zA-Z]");


            bool isnumber = false;

            if (reg.IsMatch(str))
            {
                isnumber = true;

            }
            return isnumber;

        }
        /// <summary>
        /// 切换竞价
        /// </summary>
        /// <param name="task"></param>
        public void ChangeTask(AutoPositionTask task)
        {

            // Checks and saves the task's name against the other rows of its account.
            CheckTaskName(task);
        }

        /// <summary>
        /// 删除竞价
        /// </summary>
        public void DeleteTask()
        {
            // Works only on a focused task row. A running or waiting task asks for a different
            // confirmation, is cancelled and is deleted, with a usage record spanning from its
            // recorded start time to now. Declining either prompt leaves everything unchanged.
            var treelist = treeListTasks.FocusedNode;
            bool nonewtask = false;

            CustomNode currentNode = GetCurrentTaskNode();
            if (currentNode == null)
                return;
            AutoPositionTask task = currentNode.Tag as AutoPositionTask;
            if (task == null)
                return;

            AutoPositionBusiness business = new AutoPositionBusiness();
            string deletedTaskName = string.Empty;

            var starttime = DateTime.Now;
            if (task.RunStatus == TaskRunStatus.Running || task.RunStatus == TaskRunStatus.Waiting)
            {

                if (AutoPositionUIHelper.ConfirmOperation(this, string.Format(SR.MessageBox_Confirm_DeleteRunningTask, task.Name)))
                {
                    // The second argument is the same slot StopTask fills with isRevert, so
                    // deleting a running task cancels it without reverting.
                    AutoPositionTaskManager.Instance.Cancel(task.ID, false);
                    business.DeleteTask(task.ID);
                    string json = $"账户:{task.AccountId},账户下运行任务数:{TaskManagement.Instance.GetRunningTaskCount(task.AccountId)},任务名:{task.Name},任务词数:{task.Keywords.Count()}";
                    WordTracking.AddTracking(task.AccountId, veldaBex.UsageTracking.UsageTrackingUtility.TrackingProduct.BOE,
                    ProgramInfo.GetAppVersion(),
                    "10004", veldaBex.UsageTracking.UsageTrackingUtility.UsageTrackingActionType.AutoBidCreate, json, string.Empty, TaskManagement.startimes[task.ID], DateTime.Now);
                }
                else
                    return;
            }
            else
            {
                if (AutoPositionUIHelper.ConfirmOperation(this, string.Format(SR.MessageBox_Confirm_DeleteTask, task.Name)))
                {
                    business.DeleteTask(task.ID);
                }
                else
                    return;
            }


            // The row is removed and the list rebound with the focus handler detached, the same
            // way NewTask adds rows.
            sourceNodes.Remove(currentNode);
            sourceNodes.Sort(NodesSortByName);

            treeListTasks.FocusedNodeChanged -= new FocusedNodeChangedEventHandler(treeListTasks_FocusedNodeChanged);
            treeListTasks.RefreshDataSource();
            treeListTasks.FocusedNodeChanged += new FocusedNodeChangedEventHandler(treeListTasks_FocusedNodeChanged);

            // If no rows remain under the account, NewTask(accid) creates a replacement task and
            // focuses it. nonewtask then skips the refocus below. Otherwise only a usage record is
            // written.
            if (!sourceNodes.Exists(item => item.ParentID == currentNode.ParentID))
            {
                nonewtask = NewTask(currentNode.ParentID);
            }
            else
            {
                if (task != null)
                {
                    //删除竞价
                    var tasks = business.GetAllTasksByLocal(task.AccountId);
                    string json = $"账户:{task.AccountId},任务数:{tasks.Count()}";
                    WordTracking.AddTracking(task.AccountId, veldaBex.UsageTracking.UsageTrackingUtility.TrackingProduct.BOE,
                    ProgramInfo.GetAppVersion(),
                    "10005", veldaBex.UsageTracking.UsageTrackingUtility.UsageTrackingActionType.AutoBidCreate, json, string.Empty, starttime, starttime);
                }
            }
            //选中左侧树的第一项
            if (!nonewtask)
            {
                // Focuses the first remaining task of the same account, in sorted list order. If
                // that node reuses the tree index of the node focused before the delete, the data
                // source is refreshed again. If this lookup throws, focus goes to the first task
                // row of any account.
                try
                {
                    long id = currentNode.ParentID;
                    var firstSibling = sourceNodes.First(item => item.ParentID == id);
                    TreeListNode node = treeListTasks.FindNodeByKeyID(firstSibling.ID);

                    treeListTasks.FocusedNode = node;
                    if (treelist.Id == node.Id)
                    {
                        treeListTasks.RefreshDataSource();
                    }

                }
                catch (Exception)
                {
                    var firstTaskNode = sourceNodes.First(item => item.ParentID != -1);
                    treeListTasks.FocusedNode = treeListTasks.FindNodeByKeyID(firstTaskNode.ID);
                }
            }


            // Rebinding can collapse nodes, so the whole tree is expanded again.
            treeListTasks.ExpandAll();
        }
        //在指定账户下新建竞价
        private bool NewTask(long accid)
        {
            // Builds a task under the given account without checking the cap. It focuses the new
            // row, calls HandleTaskChangeEvent when the tree index did not change, and returns
            // true whenever it completes. The usage record here uses TrackingProduct.Fenvitor
            // rather than BOE, and an account id of 0 skips it.
            TreeListNode nodecurrent;
            nodecurrent = treeListTasks.FocusedNode;
            var starttime = DateTime.Now;
            string name = GenerateTaskName(accid);
            AutoPositionBusiness business = new AutoPositionBusiness();
            AutoPositionTask task = business.CreateDefaultTask(name, accid, new List<long>());
            AutoPositionTaskManager.Instance.Add(task);
            CustomNode taskNode = new CustomNode(task, accid, task.ID);
            sourceNodes.Add(taskNode);
            sourceNodes.Sort(NodesSortByName);

            treeListTasks.FocusedNodeChanged -= new FocusedNodeChangedEventHandler(treeListTasks_FocusedNodeChanged);
            treeListTasks.RefreshDataSource();
            treeListTasks.FocusedNodeChanged += new FocusedNodeChangedEventHandler(treeListTasks_FocusedNodeChanged);

            TreeListNode node1 = treeListTasks.FindNodeByKeyID(taskNode.ID);
            treeListTasks.FocusedNode = node1;
            if (nodecurrent.Id == node1.Id)
                HandleTaskChangeEvent(node1);

            if (accid != 0)
            {
                //添加竞价
                var tasks = business.GetAllTasksByLocal(accid);
                string json = $"账户:{accid},任务数:{tasks.Count()}";
                WordTracking.AddTracking(accid, veldaBex.UsageTracking.UsageTrackingUtility.TrackingProduct.Fenvitor, ProgramInfo.GetAppVersion(), "10005", veldaBex.UsageTracking.UsageTrackingUtility.UsageTrackingActionType.AutoBidCreate, json, string.Empty, starttime, starttime);
            }
            return true;
        }
        /// <summary>
        /// 开始竞价
        /// </summary>
        public void RunTask()
        {
            // Only task rows that are not already Running or Waiting are started, as a manual run.
            AutoPositionTask task = GetCurrentTask();
            if (task == null)
                return;
            if (task.RunStatus == TaskRunStatus.Running || task.RunStatus == TaskRunStatus.Waiting)
                return;
            TaskManagement.Instance.RunTask(task, TiggerType.HandleRun);
        }

        /// <summary>
        /// 停止竞价
        /// </summary>
        public bool StopTask()
        {
            // Returns false when no task is focused, the task is already being cancelled, the
            // dialog is cancelled, or the task is no longer Running or Waiting once the dialog
            // closes. A Yes answer means revert. The cancel work runs in the background and ends
            // with a refresh of the main control's keywords.
            AutoPositionTask task = GetCurrentTask();
            if (task == null)
                return false;

            if (task.IsCancelingTask)
                return false;

            using (CancelTaskHandleForm form = new CancelTaskHandleForm())
            {
                var dialogResult = form.ShowDialog();
                if (dialogResult == DialogResult.Cancel)
                    return false;
                // Checked again after the modal dialog closes, because the task may have finished
                // while it was open.
                if (task.RunStatus != TaskRunStatus.Running && task.RunStatus != TaskRunStatus.Waiting)
                    return false;

                // Set before the background work starts, so the menu disables Stop and repeated
                // calls return false. TaskStatusChanged clears it when the status leaves Running.
                task.IsCancelingTask = true;
                var isRevert = dialogResult == DialogResult.Yes;
                ThreadWorker.Start(() =>
                {
                    TaskManagement.Instance.CancelSyncSEMObjects(task.ID);
                    AutoPositionTaskManager.Instance.Cancel(task.ID, isRevert);
                    AutoBidManagement.BaseForm.taskMainControl.RefreshKeywordsSourceFromMemory();
                }
                    );
            }
            return true;
        }

        /// <summary>
        ///  设置树视图onenble
        /// </summary>
        public void SetTreeViewEnable(bool isEnable)
        {
            // Enables or disables the whole tree control.
            treeListTasks.Enabled = isEnable;
        }


        #endregion

        #region ===由任务管理器回调的函数===

        public void TaskStatusChanged(int taskId, TaskRunStatus status)
        {
            // Task and account rows share the list, so a match on an account row gives a null task
            // below and is ignored.
            CustomNode node = sourceNodes.FirstOrDefault(item => item.ID == taskId);
            if (node != null)
            {
                AutoPositionTask task = node.Tag as AutoPositionTask;
                if (task != null)
                {
                    task.RunStatus = status;
                    // Every status except Running clears the cancel flag, Waiting included.
                    if (status != TaskRunStatus.Running)
                    {
                        task.IsCancelingTask = false;
                    }

                    // The refresh is marshalled to the UI thread because the task manager may call
                    // from another thread.
                    this.RunMethod(treeListTasks.Refresh, this);
                    ShowNotifyForTask(task);
                }
            }
        }

        /// <summary>
        /// Notifies only for Finished and Aborted, and returns for every other status. Each
        /// notifying case writes a usage record spanning from the task's recorded start to now,
        /// then builds the message text.
        /// </summary>
        public void ShowNotifyForTask(AutoPositionTask task)
        {
            var starttimess = TaskManagement.startimes;
            string json = string.Empty;
            string json1 = $"账户:{task.AccountId},账户下运行任务数:{TaskManagement.Instance.GetRunningTaskCount(task.AccountId)},任务名:{task.Name},任务词数:{(task.runingKeywordIds == null ? 0 : task.runingKeywordIds.Count())}";
            if (task.RunStatus == TaskRunStatus.Finished)
            {
                WordTracking.AddTracking(task.AccountId, veldaBex.UsageTracking.UsageTrackingUtility.TrackingProduct.BOE,
                   ProgramInfo.GetAppVersion(),
                   "10004", veldaBex.UsageTracking.UsageTrackingUtility.UsageTrackingActionType.AutoBidCreate, json1, string.Empty, starttimess[task.ID], DateTime.Now);
                json = Environment.NewLine + "任务【" + task.Name + "】竞价结束。";
            }
            else if (task.RunStatus == TaskRunStatus.Aborted)
            {
                WordTracking.AddTracking(task.AccountId, veldaBex.UsageTracking.UsageTrackingUtility.TrackingProduct.BOE,
                  ProgramInfo.GetAppVersion(),
                  "10004", veldaBex.UsageTracking.UsageTrackingUtility.UsageTrackingActionType.AutoBidCreate, json1, string.Empty, starttimess[task.ID], DateTime.Now);

                json = Environment.NewLine + "任务【" + task.Name + "】竞价失败。";
            }
            else
                return;

            // A summary is added only when the task had running keywords and the history summary
            // returns rows.
            if (task.runingKeywordIds != null && task.runingKeywordIds.Any())
            {
                AutoPositionBusiness business = new AutoPositionBusiness();
                DataTable data = business.GetHistorySummary(task.ID, 1);
                if (data != null && data.Rows.Count > 0)
                {
                    var total = task.Statistics == null ? 0 : task.Statistics.TotalWordsCount;
                    var finish = task.Statistics == null ? 0 : task.Statistics.FinishWordsCount;

                    var totalWordCount = total;

                    var start = task.Statistics == null ? DateTime.MinValue : task.Statistics.StartTime;
                    var end = task.Statistics == null ? DateTime.MinValue : task.Statistics.EndTime;
                    // Zero when there is no start time, time so far when there is no end,
                    // otherwise end minus start. A run from 10:00:00 to 10:05:30 prints as 0:5:30,
                    // with no zero padding.
                    var elapsedTime = start == DateTime.MinValue ? new TimeSpan(0) : (end == DateTime.MinValue ? (DateTime.Now - start) : (end - start));
                    var averageSpeed = finish == 0 ? 0 : elapsedTime.TotalSeconds / finish;
                    json += Environment.NewLine + string.Format("总词数：{0}  总耗时：{1}:{2}:{3}", totalWordCount.ToString(), elapsedTime.Hours.ToString(), elapsedTime.Minutes.ToString(), elapsedTime.Seconds.ToString());
                    if (task.RunStatus == TaskRunStatus.Finished)
                    {
                        double averageTime = 0;
                        // Guards the division. 330 seconds over 110 words shows 3.0 seconds per
                        // word.
                        if (totalWordCount > 0)
                            averageTime = elapsedTime.TotalSeconds / totalWordCount;
                        json += Environment.NewLine + string.Format("平均耗时：{0:F1}秒/词", averageTime);
                    }

                }
            }

            json += Environment.NewLine;
            json += Environment.NewLine;
            // Shows the notification on the parent form, with the current time in the title.
            AutoPositionUIHelper.ShowNotify(ParentForm, "易达360竞价助手 系统提示 [" + DateTime.Now.ToString("HH:mm:ss") + "]", json, VeldaBex.Concert.Static.Properties.Resources.Info_Blue_16);
        }
        #endregion


        #region 回调UI线程==
        /// <summary>
        /// Does nothing until the control's handle exists. Invoke is synchronous, so a worker
        /// thread waits until the action finishes on the UI thread. An InvalidOperationException,
        /// such as one raised while the handle is being destroyed, is swallowed.
        /// </summary>
        private void RunMethod(Action action, Control contol)
        {
            if (this.IsHandleCreated)
            {
                try
                {
                    if (this.InvokeRequired)
                        contol.Invoke(action);
                    else
                        action();
                }
                catch (InvalidOperationException)
                {
                }
            }
        }

        #endregion 回调UI线程

        #endregion ===基础设施===

        #region ===右键快捷菜单===

        /// <summary>
        /// A right-click focuses the row under the cursor, which raises FocusedNodeChanged. The
        /// menu is then shown only when the focused row is a task.
        /// </summary>
        private void treeListTasks_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                TreeListHitInfo info = treeListTasks.CalcHitInfo(e.Location);
                if (info.Node != null)
                {
                    treeListTasks.FocusedNode = info.Node;
                    AutoPositionTask currentTask = GetCurrentTask();
                    if (currentTask != null)
                    {
                        UpdateContextMenuStatus(currentTask);
                        popupMenu.ShowPopup(MousePosition);
                    }
                }
            }
        }

        private void InitContextMenu()
        {
            // The true flag begins a new group, so Start and Enable Schedule each have a separator
            // above them.
            popupMenu.LinksPersistInfo.AddRange(new LinkPersistInfo[]{
                   new LinkPersistInfo(barButtonNewTask),
                   new LinkPersistInfo(barButtonReName),
                   new LinkPersistInfo(barButtonDeleteTask),
                   new LinkPersistInfo(barButtonStartTask, true),
                   new LinkPersistInfo(barButtonStopTask),
                   new LinkPersistInfo(barButtonEnableSchedule, true),
                   new LinkPersistInfo(barButtonDisableSchedule)
            });

            barButtonNewTask.Glyph = Resource.NewTask_16;
            barButtonReName.Glyph = Resource.Rename_16;
            barButtonDeleteTask.Glyph = Resource.DeleteTask_16;
            barButtonStartTask.Glyph = Resource.StartTask_16;
            barButtonStopTask.Glyph = Resource.StopTask_16;
            barButtonEnableSchedule.Glyph = Resource.StartSchedule_16;
            barButtonDisableSchedule.Glyph = Resource.StopSchedule_16;

            // Ties the tree's own menus to the same bar manager as the popup menu.
            treeListTasks.MenuManager = barManager;
        }

        /// <summary>
        /// While a task is Running or Waiting, Delete, Start and Rename are off and Stop is on
        /// unless a cancel is pending. When idle, Stop is off and Start needs at least one non-zero
        /// desired position; for example Promotion 0, Top 3, Right 0 enables it. Start and Delete
        /// also turn off during manual duplicate removal. The schedule items appear only when
        /// AutoRunTime is set, and only one of them is enabled at a time.
        /// </summary>
        private void UpdateContextMenuStatus(AutoPositionTask currentTask)
        {
            if (currentTask.RunStatus == TaskRunStatus.Running || currentTask.RunStatus == TaskRunStatus.Waiting)
            {
                barButtonDeleteTask.Enabled = false;
                barButtonStartTask.Enabled = false;
                barButtonStopTask.Enabled = !currentTask.IsCancelingTask;
                barButtonReName.Enabled = false;
            }
            else
            {
                barButtonStopTask.Enabled = false;
                barButtonDeleteTask.Enabled = true;
                barButtonStartTask.Enabled = (currentTask.BaseEntity.PromotionDesiredPosition == 0 && currentTask.BaseEntity.TopDesiredPosition == 0 && currentTask.BaseEntity.RightDesiredPosition == 0) ? false : true;
                barButtonReName.Enabled = true;
            }

            barButtonStartTask.Enabled = barButtonStartTask.Enabled && !currentTask.IsManualRemovingDuplicateKeywords;
            barButtonDeleteTask.Enabled = barButtonDeleteTask.Enabled && !currentTask.IsManualRemovingDuplicateKeywords;

            if (currentTask.AutoRunTime != null)
            {
                barButtonDisableSchedule.Visibility = BarItemVisibility.Always;
                barButtonEnableSchedule.Visibility = BarItemVisibility.Always;

                if (currentTask.TaskStatus == TaskStatus.Enable)
                {
                    barButtonDisableSchedule.Enabled = true;
                    barButtonEnableSchedule.Enabled = false;
                }
                else
                {
                    barButtonDisableSchedule.Enabled = false;
                    barButtonEnableSchedule.Enabled = true;
                }
            }
            else
            {
                barButtonDisableSchedule.Visibility = BarItemVisibility.Never;
                barButtonEnableSchedule.Visibility = BarItemVisibility.Never;
            }
        }
        #region ===右键菜单的回调函数===
        private void barButtonNewTask_ItemClick(object sender, ItemClickEventArgs e)
        {
            NewTask();
        }

        private void barButtonReName_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (treeListTasks.FocusedColumn != null)
            {
                // The menu appears only for task rows, so a row is focused here. Its id is stored
                // for RefreshTaskTree to refocus later.
                CurrentId = (GetCurrentTaskNode()).ID;
                // Makes the name column editable and turns off the focus highlight so the editor
                // is readable, then opens the editor. Enter or a focus change turns editing off
                // again.
                treeListTasks.FocusedColumn.OptionsColumn.AllowEdit = true;
                treeListTasks.Appearance.FocusedCell.Options.UseBackColor = false;
                treeListTasks.Appearance.FocusedRow.Options.UseBackColor = false;
                treeListTasks.Focus();
                treeListTasks.ShowEditor();
            }
        }
        //输入回车后让列状态更改为不可编辑
        private void treeListTasks_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 13 is Enter. It applies the same reset as a focus change, ending rename
            // mode.
            if (e.KeyChar == 13)
            {
                if (treeListTasks.Columns[0].OptionsColumn.AllowEdit == true)
                {
                    treeListTasks.Columns[0].OptionsColumn.AllowEdit = false;
                    treeListTasks.Appearance.FocusedCell.Options.UseBackColor = true;
                    treeListTasks.Appearance.FocusedRow.Options.UseBackColor = true;
                }

            }
        }


        private void barButtonDeleteTask_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // Errors from deleting are shown to the user instead of propagating to the bar
                // manager.
                DeleteTask();
            }
            catch (Exception ex)
            {
                SimpleMessageBox.Show("删除竞价发生错误!" + Environment.NewLine + ex.Message, SR.MessageBox_Error_Tip, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void barButtonStartTask_ItemClick(object sender, ItemClickEventArgs e)
        {
            RunTask();
        }

        private void barButtonStopTask_ItemClick(object sender, ItemClickEventArgs e)
        {
            // TaskCancelClicked is raised only when StopTask actually started a cancel.
            bool result = StopTask();
            if (result)
                if (_onTaskCancelClicked != null)
                    _onTaskCancelClicked();
        }

        private void barButtonEnableSchedule_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Saves only the TaskStatus column, then asks the main form to refresh the current
            // task view.
            AutoPositionTask task = GetCurrentTask();
            if (task != null)
            {
                AutoPositionBusiness business = new AutoPositionBusiness();
                task.TaskStatus = TaskStatus.Enable;
                business.UpdateTaskSingleProperty(task.ID, "TaskStatus", task.TaskStatus);
                AutoBidManagement.BaseForm.RefreshCurrentTask();
            }
        }

        private void barButtonDisableSchedule_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Mirror of the enable handler, writing Disable instead.
            AutoPositionTask task = GetCurrentTask();
            if (task != null)
            {
                AutoPositionBusiness business = new AutoPositionBusiness();
                task.TaskStatus = TaskStatus.Disable;
                business.UpdateTaskSingleProperty(task.ID, "TaskStatus", task.TaskStatus);
                AutoBidManagement.BaseForm.RefreshCurrentTask();
            }
        }

        private void treeListTasks_InvalidValueException(object sender, DevExpress.XtraEditors.Controls.InvalidValueExceptionEventArgs e)
        {
            // NoAction skips the editor's own invalid-value handling. ValidatingEditor has already
            // put back the old value, and the error text is shown as a warning.
            e.ExceptionMode = DevExpress.XtraEditors.Controls.ExceptionMode.NoAction;
            if (!string.IsNullOrEmpty(e.ErrorText))
                SimpleMessageBox.Show(this, e.ErrorText, SR.MessageBox_Error_Tip, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        #region ===验证对话框的值的有效性===

        /// <summary>
        /// Checks run in order, each only if the value is still valid. A null value is accepted as
        /// is. An empty name is rejected. Tabs become spaces, so "A\tB" becomes "A B". Names
        /// containing any entry from GetInvalidChar are rejected, as are duplicates within the
        /// account. A rejected value puts the old text back in the editor.
        /// </summary>
        private void treeListTasks_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            if (e.Value == null)
                return;

            if (string.IsNullOrEmpty(e.Value.ToString()))
            {
                e.Valid = false;
                e.ErrorText = SR.TaskPropertySetting_TaskName_Null;
            }

            if (e.Valid)
            {
                var changes = EnumerationDisplayText.GetInvalidChar();
                string taskName = e.Value.ToString();
                taskName = taskName.Replace('\t', ' '); //将制表符替换为空格
                e.Value = taskName;

                // Each entry from GetInvalidChar is tested as a substring of the name.
                var isInvalid = changes.Any(taskName.Contains);
                if (isInvalid)
                {
                    e.Valid = false;
                    e.ErrorText = SR.TaskPropertySetting_TaskName_Invalid;
                }
            }

            if (e.Valid)
            {
                string taskName = e.Value.ToString();

                CustomNode currentNode = GetCurrentTaskNode();
                // Duplicates are checked within CurrentAccount only, excluding the row being
                // edited.
                if (!ValidateDuplicateTaskName(taskName))
                {
                    e.Valid = false;
                    e.ErrorText = "竞价名称不能重复!";
                }
            }
            if (!e.Valid)
            {
                if (sender is TreeList)
                {
                    // Restores the value the editor had before this edit.
                    if ((sender as TreeList).ActiveEditor != null)
                        (sender as TreeList).ActiveEditor.EditValue = (sender as TreeList).ActiveEditor.OldEditValue;
                }
            }

            else
            {
                // Names of running or waiting tasks are left as they are. Otherwise a changed name
                // is set on the task and TaskNameChanged is raised, and an unchanged one rebinds
                // the tree. Both happen only when TaskNameChanged has subscribers.
                AutoPositionTask task = GetCurrentTask();
                if (task.RunStatus != TaskRunStatus.Running && task.RunStatus != TaskRunStatus.Waiting)
                {
                    if (_onTaskNameChanged != null)
                    {
                        if (task.Name != e.Value.ToString())
                        {
                            task.Name = e.Value.ToString();
                            _onTaskNameChanged(task.Name);
                        }
                        else
                            RefreshTaskTree();
                    }
                }
                else
                {
                    // Writes the current name back, so a running task's name is not changed by the
                    // edit.
                    e.Value = task.Name;
                }
            }
        }

        /// <summary>
        /// Same flow as Init, but ReloadTasks diffs the accounts on the worker, and the callback
        /// rebinds through RefreshTaskTreeNew on the UI thread.
        /// </summary>
        public void RefreshTree()
        {
            LoadingCircleDriver loadingCircle = LoadingCircleDriver.GetLoadingCircle(this);
            loadingCircle.SetLoadingText("加载中…");
            loadingCircle.ShowLoading();

            VeldaBex.Threading.ThreadWorker.Start(ReloadTasks, (args) =>
            {
                try
                {
                    this.RunMethod(RefreshTaskTreeNew, treeListTasks);
                }
                finally
                {
                    loadingCircle.HideLoading();
                }

            });
        }



        private void RefreshTaskTreeNew()
        {
            treeListTasks.Nodes.Clear();
            // Reloadnew detached the handler beforehand, so subscribing here leaves one
            // subscription.
            treeListTasks.FocusedNodeChanged += new FocusedNodeChangedEventHandler(treeListTasks_FocusedNodeChanged);

            if (_accounts.Count() == 0)
            {
                // With no accounts left, listeners get a new empty task so they can clear their
                // view.
                if (_onSelectedTaskChanged != null)
                    _onSelectedTaskChanged(new AutoPositionTask());
            }
            else
            {
                var account = _accounts[0];
                //第一个账户下没有任务时新建默认竞价   修复切换竞价出错的bug
                int count = sourceNodes.Where(p => p.ParentID == account.AccountId).Count();
                if (count == 0)
                {
                    InitTask();
                }

            }

            try
            {
                // Binding the same list again is followed by RefreshDataSource, so rows added to
                // or removed from the list in place are picked up.
                treeListTasks.DataSource = sourceNodes;
                treeListTasks.RefreshDataSource();
            }
            catch (Exception) { }
            treeListTasks.ExpandAll();
        }

        public void RefreshTaskTree()
        {
            // Sorts and rebinds with the focus handler detached, expands the tree, and then
            // refocuses the row whose id is CurrentId.
            sourceNodes.Sort(NodesSortByName);

            treeListTasks.FocusedNodeChanged -= new FocusedNodeChangedEventHandler(treeListTasks_FocusedNodeChanged);
            treeListTasks.Nodes.Clear();
            treeListTasks.DataSource = sourceNodes;
            treeListTasks.RefreshDataSource();
            treeListTasks.FocusedNodeChanged += new FocusedNodeChangedEventHandler(treeListTasks_FocusedNodeChanged);
            treeListTasks.ExpandAll();
            if (sourceNodes.Any() == true)
            {
                TreeListNode node = treeListTasks.FindNodeByKeyID(CurrentId);
                treeListTasks.FocusedNode = node;
            }
        }



        public bool ValidateDuplicateTaskName(string taskName)
        {
            CustomNode currentNode = GetCurrentTaskNode();
            if (currentNode != null)
            {
                // False when another row under CurrentAccount, with a different ID, has exactly
                // this name. With rows A (id 4) and B (id 5), renaming row 5 to A fails and
                // renaming row 4 to A passes. With no task row focused, the name is accepted.
                bool isValid = (sourceNodes.Where(p => p.ParentID == CurrentAccount.AccountId && p.Name.CompareTo(taskName) == 0 && p.ID != currentNode.ID).Count() > 0) ? false : true;
                if (!isValid)
                {
                    return false;
                }
            }
            return true;
        }

        #endregion ===验证对话框的值的有效性===

        #endregion ===右键菜单的回调函数===

        #endregion ===右键快捷菜单===

        #endregion Private Method

    }
}
