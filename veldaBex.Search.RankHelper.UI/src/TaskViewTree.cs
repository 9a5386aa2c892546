/*
 * A DevExpress tree control shows the signed-in account as a root node, with that account's tasks
 * as child nodes. InitTaskTreeControl loads the account and its tasks into _accounts and _tasks
 * and builds the flat sourceNodes list from them. It then binds that list to treeListTasks and
 * focuses a starting node. Creating, deleting and renaming tasks edit sourceNodes and the business
 * layer directly, then refresh the bound tree. Focus changes resolve the current account and raise
 * SelectedTaskChanged, so listeners always follow the focused task. Handlers that refresh the data
 * source detach FocusedNodeChanged and call it once themselves, so it never fires for the
 * in-between focus states.
 */
using System; using System.Collections.Generic; using System.ComponentModel; using System.Data; using System.Drawing; using System.Linq; using System.Text; using System.Threading.Tasks; using System.Windows.Forms; using VeldaBex.Threading; using DevExpress.Utils; using DevExpress.XtraEditors; using DevExpress.XtraEditors.Controls; using DevExpress.XtraEditors.Repository; using DevExpress.XtraTreeList; using DevExpress.XtraTreeList.Nodes; using DevExpress.XtraBars; using DevExpress.Data; using veldaBex.Search.RankHelper.Entity; using VeldaBex.Concert.Common.UI; using veldaBex.Search.RankHelper.Data; using VeldaBex.Concert.Phoenix.PhoenixManagementObjects; using veldaBex.Search.RankHelper.UI.Comm; using VeldaBex.Concert.RankHelper.Management;
using veldaBex.Search.RankHelper.Business; namespace veldaBex.Search.RankHelper.UI.Controls {
    /// <summary>
    /// 任务树
    /// </summary>
    public class TaskViewTree : UserControl {
        /// <summary>
        /// 默认构造函数
        /// </summary>
        public TaskViewTree() {
            // The designer setup must run first, because InitContextMenu and InitTaskImage use
            // treeListTasks, popupMenu and barManager, which it creates.
            InitializeComponent();
            InitContextMenu();
            InitTaskImage();
        }

        /// <summary>
        /// 任务选择修改事件
        /// </summary>
        public event Action<TaskEntity> SelectedTaskChanged;
        /// <summary>
        /// Raised with the new name after a rename has been saved through the business layer,
        /// whether it came from the inline editor or from validateRibbonTaskName.
        /// </summary>
        public event Action<string> TaskNameChanged;
        /// <summary>
        /// 删除任务后执行操作
        /// </summary>
        public event Action<TaskEntity> AfterDeleteTask;

        #region 自定义节点类
        /// <summary>
        /// A single row type for the bound tree, wrapping either an account or a task. Exactly one
        /// of _task and _account is set, and every property branches on which one it is. ParentID
        /// -1 marks a root row, matching the tree's RootValue.
        /// </summary>
        private class CustomNode {
            /// <summary>
            /// Builds a task row at the root level, with ParentID -1 and the task's own ID as the
            /// key.
            /// </summary>
            public CustomNode(TaskEntity taskEntity) {
                _task = taskEntity;
                ParentID = -1;
                ID = taskEntity.ID;
                // The setter writes through to the task, so the trimmed name is stored back on the
                // entity as well.
                Name = taskEntity.TaskName.Trim();
            }
            /// <summary>
            /// Builds an account row. InitSourceNodes passes -1 as the parent and the account ID as
            /// the key.
            /// </summary>
            public CustomNode(PhoenixAccount account, long parentId, long id) {
                _account = account;
                ParentID = parentId;
                ID = id;
            }
            /// <summary>
            /// Builds a task row under an account. Callers pass the task's AccountID as the parent,
            /// so the tree nests it under the account row with that ID.
            /// </summary>
            public CustomNode(TaskEntity task, long parentId, long id) {
                _task = task;
                ParentID = parentId;
                ID = id;
            }

            private TaskEntity _task;
            private int _imageIndex;
            private PhoenixAccount _account;

            /// <summary>
            /// This is the bound "Name" column, so edits in the tree go straight into the wrapped
            /// task or account.
            /// </summary>
            public string Name {
                get {
                    if (_task == null) {
                        return _account.Name;
                    } else {
                        return _task.TaskName;
                    }
                }
                set {
                    if (_task == null) {
                        _account.Name = value;
                    } else {
                        _task.TaskName = value;
                    }
                }
            }

            public long ParentID { get; private set; }

            public long ID { get; private set; }

            /// <summary>
            /// For a task row this is ParentID, which callers set to the task's AccountID. For an
            /// account row it is the account's own ID. Name generation and duplicate checks group
            /// rows by this value.
            /// </summary>
            public long AccountID {
                get {
                    if (_task != null) {
                        return ParentID;
                    } else {
                        return _account.ID;
                    }
                }
            }

            /// <summary>
            /// The indexes follow the order in which InitTaskImage adds images: 0 for an account, 3
            /// for a running task, 2 for an auto-run task, and 1 for any other task. Running is
            /// checked first, so a running auto-run task gets 3.
            /// </summary>
            public int ImageIndex {
                get {
                    if (_task == null) {
                        return 0;
                    } else {
                        if (_task.RunStatus == TaskRunStatus.Running) {
                            return 3;
                        } else if (_task.IsAutoRunTask) {
                            return 2;
                        } else {
                            return 1;
                        }
                    }
                }
            }

            /// <summary>
            /// Returns the wrapped entity. Callers use "as TaskEntity" or "as PhoenixAccount" to
            /// tell the two row kinds apart.
            /// </summary>
            public object Tag {
                get {
                    if (_task != null) {
                        return _task;
                    } else {
                        return _account;
                    }
                }
            }
        }
        #endregion

        #region 自定义/本地变量
        /// <summary>
        /// Holds the loaded account. InitSourceNodes turns each entry into a root row.
        /// </summary>
        private readonly List<PhoenixAccount> _accounts = new List<PhoenixAccount>();
        /// <summary>
        /// Holds the tasks that belong to the loaded account.
        /// </summary>
        private readonly List<TaskEntity> _tasks = new List<TaskEntity>();
        /// <summary>
        /// The list bound as the tree's data source. It is changed in place and then followed by
        /// RefreshDataSource, so the tree and this list must stay in step.
        /// </summary>
        private readonly List<CustomNode> sourceNodes = new List<CustomNode>();
        private ImageCollection imgCollection;
        #endregion

        /// <summary>
        /// 初始化任务树控件
        /// </summary>
        public void InitTaskTreeControl() {
            // The loading indicator stays up until the tree is built. The finally block hides it
            // even if building throws.
            var circleDriver = VeldaBex.Search.Presentation.Controls.LoadingCircleDriver.GetLoadingCircle(this);
            circleDriver.SetLoadingText("加载中…");
            circleDriver.ShowLoading();
            // The first delegate loads the data and the second builds the tree. Both go through
            // RunMethod, which runs them on this control's thread only when the handle exists.
            ThreadWorker.Start(() => {
                RunMethod(() => { InitTasks(); }, this);
            }, (args) => {
                try {
                    RunMethod(() => { InitTaskTree(); }, this);
                }
                finally {
                    circleDriver.HideLoading();
                }
            });
        }

        protected override void OnLoad(EventArgs e) {
            base.OnLoad(e);
        }

        /// <summary>
        /// 右键单击任务节点时显示右键菜单
        /// </summary>
        private void treeListTasks_MouseUp(object sender, MouseEventArgs e) {
            // A right-click first moves focus to the node under the cursor. The menu opens only
            // for task rows, because GetCurrentTask returns null for accounts.
            if (e.Button == MouseButtons.Right) {
                TreeListHitInfo hitInfo = treeListTasks.CalcHitInfo(e.Location);
                if (hitInfo.Node != null) {
                    treeListTasks.FocusedNode = hitInfo.Node;
                    TaskEntity task = GetCurrentTask();
                    if (task != null) {
                        UpdateContextMenuStatus(task);
                        popupMenu.ShowPopup(MousePosition);
                    }
                }
            }
        }

        /// <summary>
        /// 初始化右键菜单
        /// </summary>
        private void InitContextMenu() {
            // The popup menu gets only the today-report link. The other bar items are registered
            // with barManager only.
            popupMenu.LinksPersistInfo.AddRange(new LinkPersistInfo[] { new LinkPersistInfo(barBtnTodayRankReport) });
            treeListTasks.MenuManager = barManager;
        }

        /// <summary>
        /// 获取当前账户对象
        /// </summary>
        public PhoenixAccount CurrentAccount {
            get {
                if (_currentAccount == null) {
                    var focusNode = treeListTasks.FocusedNode;
                    if (focusNode != null) {
                        if (focusNode.Level == 0) {
                            _currentAccount = ((treeListTasks.GetDataRecordByNode(focusNode)) as CustomNode).Tag as PhoenixAccount;
                        } else {
                            _currentAccount = (treeListTasks.GetDataRecordByNode(focusNode.ParentNode) as CustomNode).Tag as PhoenixAccount;
                        }
                    }
                }
                return _currentAccount;
            }
            private set {
                _currentAccount = value;
            }
        }

        /// <summary>
        /// Walks the two tree levels and collects the TaskEntity behind every child node. The
        /// result follows the tree's display order, not the order of sourceNodes.
        /// </summary>
        public IEnumerable<TaskEntity> CurrentAllTasks {
            get {
                List<TaskEntity> list = new List<TaskEntity>();
                if (treeListTasks.Nodes.Count > 0) {
                    foreach (TreeListNode item in treeListTasks.Nodes) {
                        if (item.Nodes.Count > 0) {
                            foreach (TreeListNode taskNode in item.Nodes) {
                                var task = ((treeListTasks.GetDataRecordByNode(taskNode)) as CustomNode).Tag as TaskEntity;
                                if (task != null) {
                                    list.Add(task);
                                }
                            }
                        }
                    }
                }
                return list;
            }
        }

        private PhoenixAccount _currentAccount;

        /// <summary>
        /// 初始化获取账户和任务
        /// </summary>
        private void InitTasks() {
            // The account is read before the try, so an exception from this call is not caught by
            // the handler below.
            var account = PhoenixAccountCookie.GetSingleAccountCookie();
            try {
                _accounts.Clear();
                _tasks.Clear();
                sourceNodes.Clear();
                // Only one account is added. Its ID and user name become the root row's ID and
                // Name.
                _accounts.Add(new PhoenixAccount { ID = account.BaiduAccount.ID, Name = account.BaiduAccount.UserName });

                // Copies only the cached tasks whose AccountID matches that account.
                foreach (TaskEntity item in DataTempQueue.TaskList.FindAll(t => t.AccountID == account.BaiduAccount.ID)) {
                    _tasks.Add(item);
                }
            } catch (Exception ex) {
                SimpleMessageBox.Show(this, string.Format("获取账户和任务发生错误，这通常是由于升级软件失败或数据库文件损坏导致的，请联系我们的服务人员予以解决：\n错误信息如下：{0}", ex.Message), SR.MessageBox_Error_Tip, MessageBoxButtons.OK, MessageBoxIcon.Error);
            } finally {
                if (account == null) {
                    SimpleMessageBox.Show(this, "无法获取账户，可能的原因是：\n1、网络断开；\n2、本机时间和服务器时间有较大误差；\n3、用户权限被取消；", SR.MessageBox_Error_Tip, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                // This runs in finally, so sourceNodes is rebuilt from whatever was loaded, even
                // after an error. It is left empty when no account was added.
                InitSourceNodes();
            }
        }

        /// <summary>
        /// 账户树初始化
        /// </summary>
        private void InitTaskTree() {
            // The handler is detached while rebinding and expanding, so it does not fire for every
            // node that gets focus on the way. It is reattached before focus is set on purpose.
            treeListTasks.FocusedNodeChanged -= treeListTasks_FocusedNodeChanged;
            treeListTasks.Nodes.Clear();
            treeListTasks.DataSource = sourceNodes;
            treeListTasks.ExpandAll();
            treeListTasks.FocusedNodeChanged += treeListTasks_FocusedNodeChanged;
            TreeListNode firstNode = null;
            List<CustomNode> list;
            // Picks the first task of the first root row that has tasks, in sorted order.
            foreach (var _accountNode in sourceNodes.FindAll(n => n.ParentID == -1)) {
                list = sourceNodes.FindAll(n => n.ParentID == (_accountNode.Tag as PhoenixAccount).ID);
                if (list.Count > 0) {
                    firstNode = treeListTasks.FindNodeByKeyID(list[0].ID);
                    break;
                }
            }
            if (sourceNodes.Count > 0) {
                // When every row is an account, with no tasks at all, the first root node is
                // focused instead. The focus handler will then create a task for it.
                if (sourceNodes.FindAll(n => n.ParentID == -1).Count == sourceNodes.Count) {//都是账户身份
                firstNode = treeListTasks.Nodes[0];
                }
            }
            // With no rows at all, no account can be current, and the main form is reset.
            if (sourceNodes.Count == 0) {
                CurrentAccount = null;
                AccountManagement.BaseForm.ResetMainForm();
            }
            if (treeListTasks.FocusedNode != null) {
                // Setting FocusedNode to the node that is already focused raises no event, so the
                // handler is called directly. Either way, SelectedTaskChanged ends up reporting
                // the chosen node.
                if (treeListTasks.FocusedNode == firstNode) {
                    treeListTasks_FocusedNodeChanged(this, new FocusedNodeChangedEventArgs(null, firstNode));
                } else {
                    treeListTasks.FocusedNode = firstNode;
                }
            } else {
                treeListTasks.FocusedNode = firstNode;
            }
        }

        /// <summary>
        /// 初始化数据源数据
        /// </summary>
        private void InitSourceNodes() {
            // Account rows are added before task rows, but the final sort mixes them by name. The
            // tree still nests them by ParentID.
            sourceNodes.Clear();
            CustomNode accountNode;
            foreach (var _account in _accounts) {
                accountNode = new CustomNode(_account, -1, _account.ID);
                sourceNodes.Add(accountNode);
            }
            // Task rows are built only when at least one account exists, so orphan tasks never
            // reach the tree.
            if (_accounts.Any()) {
                CustomNode taskNode;
                foreach (var task in _tasks) {
                    taskNode = new CustomNode(task, task.AccountID, task.ID);
                    sourceNodes.Add(taskNode);
                }
            }
            sourceNodes.Sort(NodesSortByName);
        }

        /// <summary>
        /// 排序
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        private int NodesSortByName(CustomNode x, CustomNode y) {
            // A culture-sensitive comparison of display names. It sets the order of sibling nodes
            // in the bound tree.
            return string.Compare(x.Name, y.Name);
        }

        /// <summary>
        /// 初始化图片项
        /// </summary>
        private void InitTaskImage() {
            // The order in which images are added fixes the indexes used by CustomNode.ImageIndex:
            // 0 account, 1 normal, 2 scheduled, 3 running. A fifth image follows.
            imgCollection = new ImageCollection();
            imgCollection.AddImage(Resource.AccountManagement_16);
            imgCollection.AddImage(Resource.TaskStatus_Normal_16);
            imgCollection.AddImage(Resource.TaskStatus_Schedule_16);
            imgCollection.AddImage(Resource.TaskStatus_Run_16);
            imgCollection.AddImage(Resource.TaskStatus_Schedule_16);
            treeListTasks.SelectImageList = imgCollection;
        }

        /// <summary>
        /// 更新右键菜单状态（是否可操作）
        /// </summary>
        /// <param name="currentTask">选中的任务</param>
        private void UpdateContextMenuStatus(TaskEntity currentTask) {
            // 标记正在运行的任务不允许删除
            if (currentTask.RunStatus == TaskRunStatus.Running) {
                // A running task cannot be deleted from the menu. Any other run status re-enables
                // the button, because the menu is shared between tasks.
                barBtnItemDel.Enabled = false;
            } else {
                barBtnItemDel.Enabled = true;
            }
        }

        /// <summary>
        /// 获得当前选中的任务
        /// 如果选中的为账户，返回null
        /// </summary>
        /// <returns>当前选中的任务</returns>
        public TaskEntity GetCurrentTask() {
            // Returns null for an account node or when nothing has focus.
            var treeNode = GetCurrentTaskNode();
            return treeNode == null ? null : treeNode.Tag as TaskEntity;
        }

        /// <summary>
        /// 获取当前选中的节点
        /// 如果选中的为账户，返回null
        /// </summary>
        /// <returns></returns>
        private CustomNode GetCurrentTaskNode() {
            // Level 0 rows are accounts, so only level 1 rows count as tasks here.
            return treeListTasks.FocusedNode == null || treeListTasks.FocusedNode.Level == 0 ? null : (treeListTasks.GetDataRecordByNode(treeListTasks.FocusedNode)) as CustomNode;
        }

        /// <summary>
        /// 获取第一个任务节点
        /// </summary>
        /// <returns></returns>
        private CustomNode GetFirstTaskNode() {
            // Returns the row of the first child under the first account that has any tasks, or
            // null when the tree is empty or has no tasks.
            if (treeListTasks.Nodes.Count == 0) {
                return null;
            }
            foreach (TreeListNode accountNode in treeListTasks.Nodes) {
                if (accountNode.Nodes.Count > 0) {
                    return treeListTasks.GetDataRecordByNode(accountNode.Nodes[0]) as CustomNode;
                }
            }
            return null;
        }

        /// <summary>
        /// 右键菜单项单击 - 新建任务
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barButtonNewTask_ItemClick(object sender, ItemClickEventArgs e) {
            // The new task copies the type of the focused task.
            TaskEntity temp = GetCurrentTask();
            NewTask(temp.Type);
        }

        /// <summary>
        /// 新建任务（将新建的任务添加到本地缓存、数据库、内存队列中）
        /// </summary>
        /// <param name="type">任务类型</param>
        public void NewTask(TaskEntityType type) {
            // The name is generated before the row is added, so the new row is not counted against
            // itself.
            string node = GenerateTaskName(type);
            // The task is created through RankTaskManagement under the current account. The
            // returned entity supplies the ID used as the tree key.
            TaskEntity task = RankTaskManagement.NewTask(node, CurrentAccount.ID, type);
            var temp = new CustomNode(task, task.AccountID, task.ID);
            sourceNodes.Add(temp);
            // The handler is detached during the refresh so the new node is not reported twice. It
            // is then called once for the new node and reattached.
            treeListTasks.FocusedNodeChanged -= treeListTasks_FocusedNodeChanged;
            treeListTasks.RefreshDataSource();
            treeListTasks.ExpandAll();
            var newNode = treeListTasks.FindNodeByKeyID(temp.ID);
            treeListTasks.FocusedNode = newNode;
            treeListTasks_FocusedNodeChanged(this, new FocusedNodeChangedEventArgs(null, newNode));
            treeListTasks.FocusedNodeChanged += treeListTasks_FocusedNodeChanged;
        }


        /// <summary>
        /// 树获取焦点时，更新视图中的数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeListTasks_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e) {
            // Any focus change ends an inline rename: the column goes back to read-only and the
            // focus highlight returns.
            if (treeListTasks.Columns[0].OptionsColumn.AllowEdit) {
                treeListTasks.Columns[0].OptionsColumn.AllowEdit = false;
                treeListTasks.Appearance.FocusedCell.Options.UseBackColor = true;
                treeListTasks.Appearance.FocusedRow.Options.UseBackColor = true;
            }
            if (e.Node == null) {
                return;
            }
            // An account node is never left focused. With no tasks, a task is created for it.
            // Otherwise focus moves to its first task, which raises this handler again for that
            // task.
            if (e.Node.Level == 0) {
                CurrentAccount = (treeListTasks.GetDataRecordByNode(e.Node) as CustomNode).Tag as PhoenixAccount;
                if (e.Node.Nodes.Count == 0) {
                    //当账户节点下没有任务时自动创建一个任务
                    NewTask(TaskEntityType.RobotRank);
                    return;
                } else if (e.Node.Nodes.Count > 0) {
                    treeListTasks.SetFocusedNode(e.Node.Nodes[0]);
                    return;
                }
            } else {
                // For a task node, the current account is taken from the parent row before
                // listeners are notified.
                CurrentAccount = (treeListTasks.GetDataRecordByNode(e.Node.ParentNode) as CustomNode).Tag as PhoenixAccount;
            }
            //随着焦点的改变触发任务选择修改事件
            HandleTaskChangeEvent(e.Node);
        }

        /// <summary>
        /// For an account node, this sends an empty task carrying only the current account's ID and
        /// empty keyword and domain lists. For a task node, it sends the row's own entity.
        /// </summary>
        private void HandleTaskChangeEvent(TreeListNode newNode) {

            TaskEntity task = null;
            if (newNode.Level == 0) {  //账户焦点改变事件
                task = new TaskEntity { TaskName = string.Empty
                    , AccountID = CurrentAccount.ID
                    , Keywords = new List<KeywordEntity>()
                    , Domains = new List<DomainEntity>() };
            }
            else {  //任务焦点改变事件
                task = (treeListTasks.GetDataRecordByNode(newNode) as CustomNode).Tag as TaskEntity;
            }
            if (SelectedTaskChanged != null) {
                SelectedTaskChanged(task);
            }

        }

        /// <summary>
        /// 生成任务命名
        /// </summary>
        /// <returns></returns>
        private string GenerateTaskName(TaskEntityType type) {
            string taskName="新凤巢任务";
            if(type==TaskEntityType.JKBRank){
                taskName = "新健康任务";
            }
            // count is the number of this account's names that start with the base name. Take
            // existing X1 and X3: count is 2, X1 is taken, X2 is free, so the result is X2. With
            // X1 and X2 both taken, no gap is found and the result is X3.
            int count = sourceNodes.Where(p => p.AccountID == CurrentAccount.ID && p.Name.StartsWith(taskName)).Count();
            bool exits = false;
            // Scans suffixes 1 through count for the first number not used under this account.
            // With count 0 the loop is skipped and the name gets suffix 1.
            for (int i = 1; i <= count; i++) {
                string tempName = taskName + i.ToString();
                if (!sourceNodes.Any(p => p.AccountID == CurrentAccount.ID && p.Name == tempName)) {
                    taskName = tempName;
                    exits = true;
                    break;
                }
            }
            if (!exits) {
                taskName = taskName + (count + 1).ToString();
            }
            return taskName;
        }

        /// <summary>
        /// 右键菜单项单击 - 删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barButtonDeleteTask_ItemClick(object sender, ItemClickEventArgs e) {
            try {
                DeleteTask();
            } catch (Exception) {
                // Any error during deletion, from the database, the queue or the focus logic, is
                // reported with one generic message.
                SimpleMessageBox.Show(this, "删除查询任务发生错误!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 删除选中的查询任务
        /// 更改树节点选中状态（优先返回同级后面节点作为选中节点，顺次为上一个、同级节点、第一个）
        /// </summary>
        public void DeleteTask() {
            // Does nothing for an account node or when nothing has focus. The user must also
            // confirm.
            var currentNode = GetCurrentTaskNode();
            if (currentNode == null) {
                return;
            }
            if (SimpleMessageBox.Show(this, "确认删除任务?", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK) {
                return;
            }
            var parentNode = treeListTasks.FindNodeByKeyID(currentNode.ID).ParentNode;
            var task = currentNode.Tag as TaskEntity;
            var business = new RankHelperBusiness();
            // The task and its keywords are deleted through the business layer, and then the task
            // is removed from the in-memory queue, before the tree is changed.
            business.DelTask((int)task.ID, task.AccountID);
            //删除关键词信息
            business.DeleteKeywords(task.ID, task.AccountID);
            DataTempQueue.DeleteTask(task);
            CustomNode focusNode = null;
            try {
                var pid = currentNode.ParentID;
                // The first preference is another row with the same parent, meaning a sibling task
                // of the same account.
                focusNode = sourceNodes.FirstOrDefault(item => item.ParentID == pid && item.ID != currentNode.ID);
            } catch (Exception) { }
            if (focusNode == null) {
                // If there is none, the first task of any account is used. If there is still none,
                // the first account row is used, and the focus handler will create a new task for
                // it.
                foreach (var rootNode in sourceNodes.FindAll(item => item.ParentID == -1)) {
                    focusNode = sourceNodes.FirstOrDefault(item => item.ParentID == rootNode.ID && item.ID != currentNode.ID);
                    if (focusNode != null) {
                        break;
                    }
                }
                if (focusNode == null) {
                    focusNode = sourceNodes.First(item => item.ParentID == -1);
                }
            }
            // The row is removed and the data source refreshed with the handler detached, so the
            // tree's own refocus does not report a deleted or in-between node.
            sourceNodes.Remove(currentNode);
            treeListTasks.FocusedNodeChanged -= treeListTasks_FocusedNodeChanged;
            treeListTasks.RefreshDataSource();
            treeListTasks.FocusedNodeChanged += treeListTasks_FocusedNodeChanged;
            if (focusNode != null) {
                var temp = treeListTasks.FindNodeByKeyID(focusNode.ID);
                // As in InitTaskTree, if the target already has focus, the handler is called
                // directly, because setting FocusedNode would raise no event.
                if (treeListTasks.FocusedNode == temp) {
                    treeListTasks_FocusedNodeChanged(this, new FocusedNodeChangedEventArgs(null, treeListTasks.FindNodeByKeyID(focusNode.ID)));
                } else {
                    treeListTasks.FocusedNode = treeListTasks.FindNodeByKeyID(focusNode.ID);
                }
            }
        }

        /// <summary>
        /// 右键菜单项单击 - 重命名
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barButtonReName_ItemClick(object sender, ItemClickEventArgs e) {
            if (treeListTasks.FocusedColumn != null) {
                // Editing is turned on only for this rename. The focus handler and the Enter key
                // turn it back off.
                treeListTasks.FocusedColumn.OptionsColumn.AllowEdit = true;
                treeListTasks.Appearance.FocusedCell.Options.UseBackColor = false;
                treeListTasks.Appearance.FocusedRow.Options.UseBackColor = false;
                treeListTasks.Focus();
                treeListTasks.ShowEditor();
            }
        }

        /// <summary>
        /// 查询任务重命名，回车后取消编辑状态事件
        /// </summary>
        private void treeListTasks_KeyPress(object sender, KeyPressEventArgs e) {
            // Enter turns the editor back to read-only mode. The edited value itself goes through
            // ValidatingEditor.
            if (e.KeyChar == (char)Keys.Return) {
                if (treeListTasks.Columns[0].OptionsColumn.AllowEdit) {
                    treeListTasks.Columns[0].OptionsColumn.AllowEdit = false;
                    treeListTasks.Appearance.FocusedCell.Options.UseBackColor = true;
                    treeListTasks.Appearance.FocusedRow.Options.UseBackColor = true;
                }
            }
        }

        /// <summary>
        /// 重命名失去焦点时提示错误信息
        /// </summary>
        private void treeListTasks_InvalidValueException(object sender, InvalidValueExceptionEventArgs e) {
            // NoAction stops DevExpress's default error handling. Only the message set in
            // ValidatingEditor is shown.
            e.ExceptionMode = ExceptionMode.NoAction;
            if (!string.IsNullOrEmpty(e.ErrorText)) {
                MessageBox.Show(e.ErrorText, "提示");
            }
        }

        /// <summary>
        /// 重命名验证
        /// </summary>
        private void treeListTasks_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e) {
            if (e.Value == null) {
                return;
            }
            //首尾去除空格
            e.Value = e.Value.ToString().Trim();

            //不为空字符串
            if (string.IsNullOrEmpty(e.Value.ToString().Trim())) {
                e.Valid = false;
                e.ErrorText = "查询任务命名不能为空";
            }
            if (e.Value.ToString().Contains("\t")) {
                // Tabs are turned into spaces and not rejected, so a tab does not reach the
                // special-character check.
                e.Value = e.Value.ToString().Replace("\t", " ");
            }
            //特殊字符包含不允许出现
            if (e.Valid) {
                // Each entry of the invalid-character list is matched as a substring. The first
                // match rejects the name.
                string[] specialChar = EnumerationDisplayText.GetInvalidChar();
                string name = e.Value.ToString();
                foreach (string c in specialChar) {
                    if (name.Contains(c)) {
                        e.Valid = false;
                        e.ErrorText = "查询任务命名不能包含特殊字符";
                        break;
                    }
                }
            }
            //查询任务命名不允许重复
            if (e.Valid) {
                string name = e.Value.ToString().Trim();
                var node = GetCurrentTaskNode();
                // The check excludes the row being renamed, so keeping the same name passes.
                if (!ValidateDuplicateTaskName(name)) {
                    e.Valid = false;
                    e.ErrorText = "查询任务名称不能重复!";
                }
            }
            if (!e.Valid) {
                // A rejected edit puts the old value back in the editor, so the row shows its
                // previous name.
                if (sender is TreeList && (sender as TreeList).ActiveEditor != null) {
                    (sender as TreeList).ActiveEditor.EditValue = (sender as TreeList).ActiveEditor.OldEditValue;
                    return;
                }
            } else {
                // A valid name is stored on the entity, saved through RenameTask, and then
                // reported through TaskNameChanged.
                var task = GetCurrentTask();
                task.TaskName = e.Value.ToString().Trim();
                var business = new RankHelperBusiness();
                business.RenameTask(task);
                if (TaskNameChanged != null) {
                    TaskNameChanged(task.TaskName);
                }
            }
        }

        /// <summary>
        /// 重复名称查询
        /// 不能重复代表没有同账户同名称数据
        /// </summary>
        /// <param name="taskName"></param>
        /// <returns></returns>
        public bool ValidateDuplicateTaskName(string taskName) {
            // Returns true when no task row has focus. Otherwise it returns false if another row
            // of the current account has exactly this name under a culture-sensitive comparison.
            var currentNode = GetCurrentTaskNode();
            if (currentNode != null) {
                int temp = sourceNodes.Where(p => CurrentAccount.ID == p.AccountID
                && p.Name.CompareTo(taskName) == 0
                && p.ID != currentNode.ID).Count();
                if (temp > 0) { return false; }

            }
            return true;
        }

        private void RunMethod(Action action, Control contol) {
            // Runs nothing before the handle is created. An InvalidOperationException from the
            // call is swallowed, so a handle that goes away during the call does not throw.
            if (IsHandleCreated) {
                try {
                    if (InvokeRequired) {
                        // When called off the UI thread, the action runs synchronously through the
                        // given control's Invoke.
                        contol.Invoke(action);
                    } else {
                        action();
                    }
                } catch (InvalidOperationException) { }
            }
        }

        /// <summary>
        /// 关键词列显示
        /// </summary>
        private void barBtnItemShow_ItemClick(object sender, ItemClickEventArgs e) {
            var currentNode = GetCurrentTaskNode();
            var task = currentNode.Tag as TaskEntity;
            // The flag is set on the cached entity, and SelectedTaskChanged is raised again so
            // listeners redraw with it.
            task.IsShow = true;
            if (SelectedTaskChanged != null) {
                SelectedTaskChanged(task);
            }
        }

        /// <summary>
        /// 关键词列隐藏
        /// </summary>
        private void barBtnItemHide_ItemClick(object sender, ItemClickEventArgs e) {
            var currentNode = GetCurrentTaskNode();
            var task = currentNode.Tag as TaskEntity;
            // This mirrors the show handler: it clears the flag and notifies listeners the same
            // way.
            task.IsShow = false;
            if (SelectedTaskChanged != null) {
                SelectedTaskChanged(task);
            }
        }

        /// <summary>
        /// 重命名方法
        /// </summary>
        /// <param name="taskName"></param>
        /// <returns></returns>
        public bool validateRibbonTaskName(string taskName) {
            // Validates a name typed outside the tree and saves it. Each failure shows its own
            // message and returns false.
            bool _OK = false;
            //不为空字符串
            if (string.IsNullOrEmpty(taskName.Trim())) {
                SimpleMessageBox.Show(this, "任务名称不能为空", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return _OK;
            }
            //输入字符串长度验证
            if (taskName.Length > 50) {
                SimpleMessageBox.Show(this, "任务名称最多支持50个字符", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return _OK;
            }
            if (taskName.ToString().Contains("\t")) {
                taskName = taskName.ToString().Replace("\t", " ");
            }
            //特殊字符包含不允许出现
            string[] specialChar = EnumerationDisplayText.GetInvalidChar();
            // The special-character and duplicate checks use the trimmed name.
            string name = taskName.Trim();
            if (specialChar.Any(c => name.Contains(c))) {
                SimpleMessageBox.Show(this, string.Format("任务名称不能包含以下特殊字符：\r\n  {0}", string.Join(" ", specialChar)), "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return _OK;
            }
            //查询任务命名不允许重复
            var currentNode = GetCurrentTaskNode();
            if (!ValidateDuplicateTaskName(name)) {
                SimpleMessageBox.Show(this, "任务名称不能重复!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return _OK;
            }
            var task = GetCurrentTask();
            task.TaskName = taskName.ToString().Trim();
            var business = new RankHelperBusiness();
            business.RenameTask(task);

            if (TaskNameChanged != null) {
                TaskNameChanged(task.TaskName);
            }

            var node = treeListTasks.FindNodeByKeyID(GetCurrentTaskNode().ID);
            // The value is written to the focused node's Name cell, so the tree shows the new name
            // without a refresh.
            treeListTasks.FocusedNode.SetValue("Name", task.TaskName);
            return true;
        }

        /// <summary>
        /// 刷新任务图标
        /// </summary>
        /// <param name="task"></param>
        public void RefreshNodeImage(TaskEntity task) {
            // Refreshing the node redraws the row from its task's current state, such as a change
            // in RunStatus.
            var node = treeListTasks.FindNodeByKeyID(task.ID);
            treeListTasks.RefreshNode(node);
        }

        /// <summary>
        /// 获取选中任务的当日定时报告并导出
        /// </summary>
        private void barBtnTodayRankReport_ItemClick(object sender, ItemClickEventArgs e) {
            try {
                TaskEntity task = GetCurrentTask();
                if (task == null) {
                    return;
                }
                // The report window is filled for the focused task and shown modally. Any failure
                // shows a single error message.
                TaskReportControls.TaskKeywordReportWindow window = new TaskReportControls.TaskKeywordReportWindow();
                window.ShowTaskKeywordReportWindow(task);
                window.ShowDialog();
            } catch (Exception) {
                SimpleMessageBox.Show(this, "今日定时报告获取失败!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #region 组件设计器生成的代码
        private IContainer components;
        private TreeList treeListTasks;
        private DevExpress.XtraTreeList.Columns.TreeListColumn columnName;
        private RepositoryItemTextEdit repItemNodeName;
        private BarManager barManager;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private BarButtonItem barBtnNew;
        private BarButtonItem barBtnItemRename;
        private BarButtonItem barBtnItemDel;
        private BarButtonItem barBtnItemShow;
        private BarButtonItem barBtnItemHide;
        private PopupMenu popupMenu;
        private BarButtonItem barBtnTodayRankReport;

        /// <summary>
        /// Disposes the components container, which owns barManager and popupMenu, before the base
        /// control's own disposal.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup. RootValue -1 puts account rows at the top level. The Name column starts
        /// read-only until a rename turns editing on. The inline editor caps names at 50
        /// characters. Four buttons are registered with barManager with IDs 0 to 3. The show and
        /// hide items are built and wired but are not in the manager's item list.
        /// </summary>
        private void InitializeComponent() {
            components = new Container();
            treeListTasks = new TreeList();
            columnName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            repItemNodeName = new RepositoryItemTextEdit();
            barManager = new BarManager(components);
            barDockControlTop = new BarDockControl();
            barDockControlBottom = new BarDockControl();
            barDockControlLeft = new BarDockControl();
            barDockControlRight = new BarDockControl();
            barBtnNew = new BarButtonItem();
            barBtnItemRename = new BarButtonItem();
            barBtnItemDel = new BarButtonItem();
            barBtnTodayRankReport = new BarButtonItem();
            popupMenu = new PopupMenu(components);
            barBtnItemShow = new BarButtonItem();
            barBtnItemHide = new BarButtonItem();
            ((ISupportInitialize)treeListTasks).BeginInit();
            ((ISupportInitialize)repItemNodeName).BeginInit();
            ((ISupportInitialize)barManager).BeginInit();
            ((ISupportInitialize)popupMenu).BeginInit();
            SuspendLayout();
            // 
            // treeListTasks
            // 
            treeListTasks.Appearance.Empty.BackColor = Color.FromArgb(228, 230, 235);
            treeListTasks.Appearance.Empty.Options.UseBackColor = true;
            treeListTasks.Appearance.FocusedCell.BackColor = Color.FromArgb(164, 198, 231);
            treeListTasks.Appearance.FocusedCell.Options.UseBackColor = true;
            treeListTasks.Appearance.FocusedRow.BackColor = Color.FromArgb(164, 198, 231);
            treeListTasks.Appearance.FocusedRow.Options.UseBackColor = true;
            treeListTasks.Appearance.HideSelectionRow.BackColor = Color.FromArgb(164, 198, 231);
            treeListTasks.Appearance.HideSelectionRow.Options.UseBackColor = true;
            treeListTasks.Appearance.Row.BackColor = Color.FromArgb(228, 230, 235);
            treeListTasks.Appearance.Row.Options.UseBackColor = true;
            treeListTasks.Appearance.SelectedRow.BackColor = Color.FromArgb(164, 198, 231);
            treeListTasks.Appearance.SelectedRow.Options.UseBackColor = true;
            treeListTasks.BorderStyle = BorderStyles.NoBorder;
            treeListTasks.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] { columnName });
            treeListTasks.Dock = DockStyle.Fill;
            treeListTasks.Location = new Point(0, 0);
            treeListTasks.Name = "treeListTasks";
            treeListTasks.OptionsBehavior.AutoFocusNewNode = true;
            treeListTasks.OptionsBehavior.MoveOnEdit = false;
            treeListTasks.OptionsMenu.EnableColumnMenu = false;
            treeListTasks.OptionsMenu.EnableFooterMenu = false;
            treeListTasks.OptionsPrint.AutoWidth = false;
            treeListTasks.OptionsPrint.PrintHorzLines = false;
            treeListTasks.OptionsPrint.PrintImages = false;
            treeListTasks.OptionsPrint.PrintPageHeader = false;
            treeListTasks.OptionsPrint.PrintReportFooter = false;
            treeListTasks.OptionsPrint.PrintTree = false;
            treeListTasks.OptionsPrint.PrintVertLines = false;
            treeListTasks.OptionsSelection.EnableAppearanceFocusedCell = false;
            treeListTasks.OptionsView.ShowColumns = false;
            treeListTasks.OptionsView.ShowFocusedFrame = false;
            treeListTasks.OptionsView.ShowHorzLines = false;
            treeListTasks.OptionsView.ShowIndentAsRowStyle = true;
            treeListTasks.OptionsView.ShowIndicator = false;
            treeListTasks.OptionsView.ShowVertLines = false;
            treeListTasks.RepositoryItems.AddRange(new RepositoryItem[] { repItemNodeName });
            treeListTasks.RootValue = -1;
            treeListTasks.Size = new Size(199, 419);
            treeListTasks.TabIndex = 0;
            treeListTasks.TreeLevelWidth = 12;
            treeListTasks.ValidatingEditor += treeListTasks_ValidatingEditor;
            treeListTasks.InvalidValueException += treeListTasks_InvalidValueException;
            treeListTasks.KeyPress += treeListTasks_KeyPress;
            treeListTasks.MouseUp += treeListTasks_MouseUp;
            // 
            // columnName
            // 
            columnName.Caption = "Name";
            columnName.ColumnEdit = repItemNodeName;
            columnName.FieldName = "Name";
            columnName.ImageIndex = 0;
            columnName.MinWidth = 33;
            columnName.Name = "columnName";
            columnName.OptionsColumn.AllowEdit = false;
            columnName.OptionsColumn.AllowMoveToCustomizationForm = false;
            columnName.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
            columnName.Visible = true;
            columnName.VisibleIndex = 0;
            columnName.Width = 156;
            // 
            // repItemNodeName
            // 
            repItemNodeName.AutoHeight = false;
            repItemNodeName.MaxLength = 50;
            repItemNodeName.Name = "repItemNodeName";
            // 
            // barManager
            // 
            barManager.DockControls.Add(barDockControlTop);
            barManager.DockControls.Add(barDockControlBottom);
            barManager.DockControls.Add(barDockControlLeft);
            barManager.DockControls.Add(barDockControlRight);
            barManager.Form = this;
            barManager.Items.AddRange(new BarItem[] { barBtnNew, barBtnItemRename, barBtnItemDel, barBtnTodayRankReport });
            barManager.MaxItemId = 4;
            // 
            // barDockControlTop
            // 
            barDockControlTop.CausesValidation = false;
            barDockControlTop.Dock = DockStyle.Top;
            barDockControlTop.Location = new Point(0, 0);
            barDockControlTop.Size = new Size(199, 0);
            // 
            // barDockControlBottom
            // 
            barDockControlBottom.CausesValidation = false;
            barDockControlBottom.Dock = DockStyle.Bottom;
            barDockControlBottom.Location = new Point(0, 419);
            barDockControlBottom.Size = new Size(199, 0);
            // 
            // barDockControlLeft
            // 
            barDockControlLeft.CausesValidation = false;
            barDockControlLeft.Dock = DockStyle.Left;
            barDockControlLeft.Location = new Point(0, 0);
            barDockControlLeft.Size = new Size(0, 419);
            // 
            // barDockControlRight
            // 
            barDockControlRight.CausesValidation = false;
            barDockControlRight.Dock = DockStyle.Right;
            barDockControlRight.Location = new Point(199, 0);
            barDockControlRight.Size = new Size(0, 419);
            // 
            // barBtnNew
            // 
            barBtnNew.Caption = "新建";
            barBtnNew.Glyph = Resource.Add_16;
            barBtnNew.Id = 0;
            barBtnNew.Name = "barBtnNew";
            barBtnNew.ItemClick += barButtonNewTask_ItemClick;
            // 
            // barBtnItemRename
            // 
            barBtnItemRename.Caption = "重命名";
            barBtnItemRename.Glyph = Resource.Edit_16;
            barBtnItemRename.Id = 1;
            barBtnItemRename.Name = "barBtnItemRename";
            barBtnItemRename.ItemClick += barButtonReName_ItemClick;
            // 
            // barBtnItemDel
            // 
            barBtnItemDel.Caption = "删除";
            barBtnItemDel.Glyph = Resource.Delete_16;
            barBtnItemDel.Id = 2;
            barBtnItemDel.Name = "barBtnItemDel";
            barBtnItemDel.ItemClick += barButtonDeleteTask_ItemClick;
            // 
            // barBtnTodayRankReport
            // 
            barBtnTodayRankReport.Caption = "今日定时报告";
            barBtnTodayRankReport.Glyph = Resource.Report_16;
            barBtnTodayRankReport.Id = 3;
            barBtnTodayRankReport.Name = "barBtnTodayRankReport";
            barBtnTodayRankReport.ItemClick += barBtnTodayRankReport_ItemClick;
            // 
            // popupMenu
            // 
            popupMenu.Manager = barManager;
            popupMenu.Name = "popupMenu";
            // 
            // barBtnItemShow
            // 
            barBtnItemShow.Caption = "显示隐藏列";
            barBtnItemShow.Id = 3;
            barBtnItemShow.Name = "barBtnItemShow";
            barBtnItemShow.ItemClick += barBtnItemShow_ItemClick;
            // 
            // barBtnItemHide
            // 
            barBtnItemHide.Caption = "隐藏列";
            barBtnItemHide.Id = 2;
            barBtnItemHide.Name = "barBtnItemHide";
            barBtnItemHide.ItemClick += barBtnItemHide_ItemClick;
            // 
            // TaskViewTree
            // 
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = SystemColors.Control;
            Controls.Add(treeListTasks);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            Name = "TaskViewTree";
            Size = new Size(199, 419);
            ((ISupportInitialize)treeListTasks).EndInit();
            ((ISupportInitialize)repItemNodeName).EndInit();
            ((ISupportInitialize)barManager).EndInit();
            ((ISupportInitialize)popupMenu).EndInit();
            ResumeLayout(false);
        }
        #endregion
    }
}
