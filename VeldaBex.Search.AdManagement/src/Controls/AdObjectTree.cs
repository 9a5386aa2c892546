/*
 * Shows the current user's current account as a WinForms tree of account, campaign and ad group
 * nodes, and keeps that tree in step with the object model. Loading starts in the LoadAdObjects
 * overloads, either directly or on a BackgroundWorker. They gather the users that share the
 * current user's AccountId, optionally clear the cache and reload children, and then either build
 * the account node or hand a reload to the shared ReloadTreeManager, whose ReloadTreeChanged event
 * this control also handles. Nodes below the account are loaded lazily: each expandable node holds
 * one untagged placeholder child, and ExpendNode swaps it for the real children. Add, change and
 * remove notifications from the change service are moved onto the UI thread and become
 * AddNewNodes, UpdateNodes and RemoveNodes calls, which find nodes by walking the
 * account→campaign→ad group path. Subscriptions are made once in InitializeControl and dropped in
 * OnHandleDestroyed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Linq;
using VeldaBex.PhoenixManagementObjects;
using VeldaBex.PhoenixManagementObjects.Design;
using VeldaBex.SEMObjectManagement;
using VeldaBex.SEMObjects;
using VeldaBex.SEMObjects.Design;
using VeldaBex.Search.Presentation;
using VeldaBex.Search.Presentation.Controls;
using VeldaBex.Shared;
using System.ComponentModel.Design;
using VeldaBex.Shared.ConfigManage;
using VeldaBex.OptionConfig;


namespace VeldaBex.Search.AdManagement.Controls
{
    public partial class AdObjectTree : SageUserControl
    {
        /// <summary>
        /// Padding unit for TreeNodeRegulator, which splits names on it and appends copies of it.
        /// </summary>
        private const string SPACE = " ";
        private delegate void delegateExpendNode(TreeNode expandNode);
        private delegate void delegateCheckAdObjectTreeNode(TreeNode node);

        /// <summary>
        /// 双击事件
        /// </summary>
        public event MouseEventHandler NodeDoubleClicked = null;
        /// <summary>
        /// Raised by AccountsTreeView_MouseUp on a single right click, with selectedObjcet and the
        /// click point in screen coordinates; it is not raised when nothing is selected.
        /// </summary>
        public event ShowContextMenuHandler ShowContextMenu = null;
        /// <summary>
        /// Raised by AccountsTreeView_MouseUp on a single left click.
        /// </summary>
        public event CloseContextmenuHandler CloseContextMenu = null;
        /// <summary>
        /// Raised by OnloadCompleted when a background load ends, with the tree view as sender.
        /// </summary>
        public event EventHandler ObjectLoaded = null;
        /// <summary>
        /// Deepest object type that can be expanded: nodes of this type get no placeholder child.
        /// LoadAdObjects(leafLevel, …) overwrites the default.
        /// </summary>
        protected SEMObjectType _leafLevel = SEMObjectType.SEMAdGroup;
        protected SearchEngineType? searchEngine = null;
        /// <summary>
        /// One shared instance is used, so the Remove in OnloadCompleted takes out exactly the node
        /// that AccountsTreeView_VisibleChanged added.
        /// </summary>
        private TreeNode loadingNode = new TreeNode(SR.AccountView_Loading);
        private object _lockMe = new object();
        /// <summary>
        /// Shown when no account node exists. AccountsTreeView_AfterSelect compares against this
        /// instance and reports null for it, and AddNewNode removes it before it inserts real
        /// nodes.
        /// </summary>
        private TreeNode emptyAccountNode = new TreeNode() { Text = SR.AccountView_NoAccount, Tag = new PhoenixAccount() };
        #region changenodefontstyle
        /// <summary>
        /// 侦听选择节点的变化，需要将选择的SEMObject传递给外部显示
        /// </summary>
        public event Action<SEMObjectBase> SEMObjectTreeNodeChanged;
        /// <summary>
        /// 侦听账户树添加SEMObject
        /// </summary>
        public event Action AddSEMObject;
        /// <summary>
        /// Notifications are dropped while ignoreEvent is true. SelectedTree sets it around its
        /// programmatic selection so that AfterSelect stays quiet, then raises the notification
        /// itself once.
        /// </summary>
        protected void OnSEMObjectTreeNodeChanged(SEMObjectBase semObj)
        {
            if (!ignoreEvent)
            {
                if (SEMObjectTreeNodeChanged != null)
                {
                    SEMObjectTreeNodeChanged(semObj);
                }
            }
        }
        /// <summary>
        /// 当账户节点为空的时候执行
        /// </summary>
        public event Action NullAccount;
        /// <summary>
        /// Raised by RemoveNode once the last root node is gone and emptyAccountNode has been put
        /// back.
        /// </summary>
        protected void OnNullAccount()
        {
            if (NullAccount != null)
            {
                NullAccount();
            }
        }
        #endregion
        /// <summary>
        /// 记录被选择的SemObject
        /// </summary>
        public SEMObjectBase SelectedObj
        {
            get
            {
                return selectedObjcet;
            }
            set
            {
                // Only stores the value and leaves the tree's selected node alone; the next
                // AfterSelect overwrites it.
                selectedObjcet = value;
            }
        }

        public bool AdObjectTreeInitialized
        {
            // OnloadCompleted disposes the worker and sets it to null, so this is true both before
            // any background load and after one finishes.
            get { return loadWorkder == null || !loadWorkder.IsBusy; }
        }

        public bool AllowDrag
        {
            // Maps to the tree view's AllowDrop, which decides whether the DragOver and DragDrop
            // handlers below get called.
            get { return this.AccountsTreeView.AllowDrop; }
            set { this.AccountsTreeView.AllowDrop = value; }
        }
        /// <summary>
        /// Backing delegate for NodeMoved; OnNodeMoved raises it from AccountsTreeView_DragDrop.
        /// </summary>
        private EventHandler<DragArgs> nodeMoved;
        public event EventHandler<DragArgs> NodeMoved
        {
            add { this.nodeMoved += value; }
            remove { this.nodeMoved -= value; }
        }

        /// <summary>
        /// Set by AccountsTreeView_AfterSelect and read by AccountsTreeView_MouseUp to choose the
        /// context menu target.
        /// </summary>
        private SEMObjectBase selectedObjcet;

        /// <summary>
        /// Holds only the account, campaign and ad group detail types, filled in InitializeControl.
        /// Every read uses the indexer, so an object placed in the tree must have one of these
        /// three types.
        /// </summary>
        protected IDictionary<SEMObjectDetailType, int> dicObjTypeImages;
        /// <summary>
        /// Status images are read with TryGetValue in UpdateAdObjectTreeNodeStateImage. A status
        /// with no entry, such as PhoenixAccountWarning, falls back to the object's type image.
        /// </summary>
        private IDictionary<SEMObjectImageStatus, int> dicObjStatusImages;

        /// <summary>
        /// 异步加载账户树的线程
        /// </summary>
        private BackgroundWorker loadWorkder = null;
        /// <summary>
        /// 缓存服务
        /// </summary>
        private ISEMObjectCacheService ObjectCache;
        /// <summary>
        /// Source of the single and batch add, change and remove notifications that keep the tree
        /// current.
        /// </summary>
        protected ISEMObjectChangeService _changeService;

        /// <summary>
        /// Shared ReloadTreeManager instance. Reloads are sent through it and arrive back in
        /// reloadChanger_ReloadTreeChanged.
        /// </summary>
        private ReloadTreeManager reloadChanger = null;

        /// <summary>
        /// Node captured in AccountsTreeView_ItemDrag and read in AccountsTreeView_DragDrop as the
        /// drag source.
        /// </summary>
        private TreeNode sourceNode = null;
        #region initial
        public AdObjectTree()
        {
            InitializeComponent();

            // In the designer only the designer-built layout runs, so no theme, cache or change
            // service is looked up.
            if (LicenseManager.UsageMode != LicenseUsageMode.Designtime)
            {
                InitializeControl();
            }
        }
        private void InitializeControl()
        {
            this.ignoreEvent = false;

            dicObjTypeImages = new Dictionary<SEMObjectDetailType, int>();
            dicObjStatusImages = new Dictionary<SEMObjectImageStatus, int>();

            // The image indices and the ImageList set on the tree below both come from this one
            // theme, so every index points into that list.
            Theme runtimeTheme = PresentationServiceContainer.GetService<ThemeService>().Theme;

            dicObjTypeImages.Add(SEMObjectDetailType.PhoenixAccount, runtimeTheme.GetPixel16ImageIndex("Account_16.png"));
            dicObjTypeImages.Add(SEMObjectDetailType.PhoenixCampaign, runtimeTheme.GetPixel16ImageIndex("Campaign_16.png"));
            dicObjTypeImages.Add(SEMObjectDetailType.PhoenixAdGroup, runtimeTheme.GetPixel16ImageIndex("AdGroup_16.png"));

            dicObjStatusImages.Add(SEMObjectImageStatus.CampaignError, runtimeTheme.GetPixel16ImageIndex("Campaign_Error_16.png"));
            dicObjStatusImages.Add(SEMObjectImageStatus.AdGroupError, runtimeTheme.GetPixel16ImageIndex("AdGroup_Error_16.png"));
            dicObjStatusImages.Add(SEMObjectImageStatus.PhoenixAccountError, runtimeTheme.GetPixel16ImageIndex("Account_Error_16.png"));
            dicObjStatusImages.Add(SEMObjectImageStatus.CampaignWarning, runtimeTheme.GetPixel16ImageIndex("Campaign_Warning_16.png"));
            dicObjStatusImages.Add(SEMObjectImageStatus.AdGroupWarning, runtimeTheme.GetPixel16ImageIndex("AdGroup_Warning_16.png"));
            dicObjStatusImages.Add(SEMObjectImageStatus.Locked, runtimeTheme.GetPixel16ImageIndex("Lock_16.png"));
            dicObjStatusImages.Add(SEMObjectImageStatus.Download, runtimeTheme.GetPixel16ImageIndex("Download_16.png"));
            dicObjStatusImages.Add(SEMObjectImageStatus.DownloadError, runtimeTheme.GetPixel16ImageIndex("Download_Error_16.png"));
            dicObjStatusImages.Add(SEMObjectImageStatus.Upload, runtimeTheme.GetPixel16ImageIndex("Upload_16.png"));
            dicObjStatusImages.Add(SEMObjectImageStatus.UploadError, runtimeTheme.GetPixel16ImageIndex("Upload_Error_16.png"));

            AccountsTreeView.ImageList = runtimeTheme.Pixel16ImageList;
            // Overrides the designer's setting. Nodes still receive ToolTipText, but the tree view
            // does not show it.
            AccountsTreeView.ShowNodeToolTips = false;


            // The designer has already attached this handler. It can therefore run twice per
            // change, but its Count check makes the second run add nothing.
            this.AccountsTreeView.VisibleChanged += new EventHandler(AccountsTreeView_VisibleChanged);
            ObjectCache = (ISEMObjectCacheService)SEMObjectServicesContainer.GeneralServiceContainer.GetService(typeof(ISEMObjectCacheService));
            _changeService = (ISEMObjectChangeService)SEMObjectServicesContainer.GeneralServiceContainer.GetService(typeof(ISEMObjectChangeService));
            _changeService.ComponentAdded += new ComponentEventHandler(_changeService_ComponentAdded);
            _changeService.ComponentChanged += new ComponentChangedEventHandler(_changeService_ComponentChanged);
            _changeService.ComponentRemoved += new ComponentEventHandler(_changeService_ComponentRemoved);
            _changeService.ComponentsAdded += new ComponentsEventHandler(_changeService_ComponentsAdded);
            _changeService.ComponentsChanged += new ComponentsChangeEventHandler(_changeService_ComponentsChanged);
            _changeService.ComponentsRemoved += new ComponentsEventHandler(_changeService_ComponentsRemoved);

            // DownloadManager.Manager is shared, so this subscription stays until DisposeEvents
            // removes it.
            DownloadManager.Manager.DownloadFinished += Manager_DownloadFinished;
            reloadChanger = ReloadTreeManager.Instance();
            reloadChanger.ReloadTreeChanged += reloadChanger_ReloadTreeChanged;
        }
        /// <summary>
        /// InitializeControl runs only from the constructor. If the handle is destroyed, the tree
        /// stops receiving change, reload and download notifications from then on.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            if (LicenseManager.UsageMode != LicenseUsageMode.Designtime)
            {
                DisposeEvents();
            }
            base.OnHandleDestroyed(e);
        }


        #endregion

        private bool ignoreEvent;




        /// <summary>
        /// Only reports the drag source and target. Moving the underlying objects is left to
        /// NodeMoved subscribers.
        /// </summary>
        private void OnNodeMoved(SEMObjectBase fromSemObj, SEMObjectBase toSemObj)
        {
            if (nodeMoved != null)
            {
                nodeMoved(this, new DragArgs(fromSemObj, toSemObj));
            }
        }
        #region load adObjects
        /// <summary>
        /// Asynchronous entry point: loads down to ad groups for every search engine, without
        /// reloading.
        /// </summary>
        public void LoadAdObjects()
        {
            BackGroundWorkLoadAdObjects(new LoadArgs((SearchEngineType?)null, SEMObjectType.SEMAdGroup));
        }
        /// <summary>
        /// Synchronous entry point that runs on the calling thread with ad groups as the leaf
        /// level.
        /// </summary>
        public void LoadAdObjects(bool isReload)
        {
            LoadAdObjects(SEMObjectType.SEMAdGroup, null, isReload);
        }

        /// <summary>
        /// Only starts a load when no worker exists. A call made while a load is running is
        /// ignored. The worker is created per load and set back to null in OnloadCompleted, which
        /// lets the next call start again.
        /// </summary>
        public void BackGroundWorkLoadAdObjects(LoadArgs loadArg)
        {
            if (loadWorkder == null)
            {
                loadWorkder = new BackgroundWorker();
                loadWorkder.DoWork += new DoWorkEventHandler(loadWorkder_DoWork);
                loadWorkder.RunWorkerCompleted += new RunWorkerCompletedEventHandler(loadWorkder_RunWorkerCompleted);
                this.AccountsTreeView.Nodes.Clear();

                // The tree stays disabled until OnloadCompleted turns it back on, even if the load
                // fails.
                this.AccountsTreeView.Enabled = false;
                // DoWork runs LoadAdObjects on the worker thread, and that method moves the node
                // building back to the UI thread with Invoke.
                loadWorkder.RunWorkerAsync(loadArg);
            }
        }

        public virtual void LoadAdObjects(SEMObjectType leafLevel, bool isReload)
        {
            using (new WaitCursor(this))
            {
                LoadAdObjects(leafLevel, null, isReload);
            }
        }



        /// <summary>
        /// Restores the saved user and account selection. It picks the first user whose AccountId
        /// and ID match the saved AccountID and UserID, then that user's child whose ID equals the
        /// saved AccountID. If no user matches, CurrentUser and CurrentAccount stay unchanged.
        /// </summary>
        private void InitCurrentConfig(IEnumerable<SEMObjectBase> users)
        {
            CustomerSettingHelper.Load();
            var configService = DefaultConfigService.GetConfigService();
            CurrentAccountSection sandBoxSection = configService.GetUserConfig<CurrentAccountSection>();
            foreach (var user in users)
            {
                if (user.AccountId == sandBoxSection.AccountID && user.ID == sandBoxSection.UserID)
                {
                    SEMObjectManagementManager.Manager.CurrentUser = user as SEMUserBase;
                    SEMObjectManagementManager.Manager.CurrentAccount = user.Children.FirstOrDefault(account => account.ID == sandBoxSection.AccountID) as SEMAccountBase;
                    break;
                }
            }
        }

        /// <summary>
        /// May run on the BackgroundWorker thread, so it does no tree work itself until the Invoke
        /// below. CurrentUser must already be set, because its AccountId filters the users.
        /// </summary>
        public virtual void LoadAdObjects(SEMObjectType leafLevel, SearchEngineType? searchType, bool isReload)
        {

            _leafLevel = leafLevel;
            searchEngine = searchType;
            List<SEMObjectBase> users = SEMObjectManagementManager.Manager.GetAllUsers().Where(obj => obj.AccountId == SEMObjectManagementManager.Manager.CurrentUser.AccountId).ToList();
            foreach (var user in users)
            {
                if (isReload)
                {
                    // The cache is shared with other threads, so the eviction happens under a lock
                    // on it. The following Children.Reload then makes the next child access fetch
                    // fresh objects instead of cached ones.
                    lock (ObjectCache)
                    {
                        ObjectCache.RemoveDescendant(user);
                    }
                    user.Children.Reload();
                }
            }
            // Runs after the children reload, so the account lookup in InitCurrentConfig works on
            // the reloaded children.
            if (isReload)
            {
                this.InitCurrentConfig(users);
            }


            // Invoke is synchronous, so a background DoWork finishes only after the tree has been
            // rebuilt. That is what keeps AdObjectTreeInitialized false for the whole build.
            if (InvokeRequired)
            {
                Invoke(new Action<bool, IEnumerable<SEMObjectBase>>(LoadUsers), isReload, users);
            }
            else
            {
                this.LoadUsers(isReload, users);
            }
        }

        /// <summary>
        /// Empties the tree and then either builds the account node directly or, on reload, hands
        /// the users to the shared reload manager.
        /// </summary>
        private void LoadUsers(bool isReload, IEnumerable<SEMObjectBase> users)
        {
            this.AccountsTreeView.Nodes.Clear();
            if (isReload)
            {

                // On reload nothing is built here. The tree is filled when
                // reloadChanger_ReloadTreeChanged receives the users with IsReloadAll set and
                // calls LoadAdObjects(null, users).
                reloadChanger.OnReloadTreeNodes(users, true);
            }
            else
                this.LoadAdObjects(null, users);

        }

        /// <summary>
        /// Drops the object's cached descendants and reloads its children, then passes it to the
        /// reload manager as a single-object reload. That reaches ReloadTreeNodeOnDemand through
        /// reloadChanger_ReloadTreeChanged.
        /// </summary>
        public virtual void ReloadTreeNode(SEMObjectBase semObj)
        {
            if (IsEffectiveSEMObject(semObj))
            {
                lock(ObjectCache){
                    ObjectCache.RemoveDescendant(semObj);
                }
                semObj.ReloadAllChildren();
                reloadChanger.OnReloadTreeNodes(new SEMObjectBase[] { semObj }.ToList(), false);
            }
        }

        /// <summary>
        /// 选择某个节点
        /// </summary>
        public void SelectTreeNode(SEMObjectBase semObj)
        {
            // Waits for a running background load first, so the tree is complete before it is
            // searched. The deep find expands any unloaded nodes on the way to the target.
            WaitLoadWork();
            if (IsEffectiveSEMObject(semObj))
            {
                TreeNode node = FindAdObjectTreeNode(semObj, true);
                if (node == null)
                {
                    return;
                }
                // Clearing first makes assigning the node a real selection change, so AfterSelect
                // still fires when the node was already selected.
                this.AccountsTreeView.SelectedNode = null;
                this.AccountsTreeView.SelectedNode = node;

                this.AccountsTreeView.Select();
                this.AccountsTreeView.SelectedNode.Expand();
            }
        }

        public void Clear()
        {
            WaitLoadWork();
            this.AccountsTreeView.Nodes.Clear();
        }

        public TreeNode FindNode(SEMObjectBase semObj, bool deepFind)
        {
            return FindAdObjectTreeNode(semObj, deepFind);
        }

        /// <summary>
        /// Unlike SelectNoneNode, this waits for loading and leaves SelectedObj unchanged.
        /// </summary>
        public void ClearSelectedNode()
        {
            WaitLoadWork();
            this.AccountsTreeView.SelectedNode = null;
            this.AccountsTreeView.Refresh();
        }
        public void SelectNoneNode()
        {
            this.AccountsTreeView.SelectedNode = null;
            this.SelectedObj = null;
        }
        /// <summary>
        /// 选中第一个账号节点
        /// </summary>
        public void SelectedTree()
        {
            // Selects the first root node only when nothing is selected. It waits for the
            // background load so that node is the loaded account and not the loading placeholder.
            WaitLoadWork();
            if (this.AccountsTreeView.SelectedNode != null)
                return;
            if (this.AccountsTreeView.Nodes.Count != 0)
            {
                // Suppresses the AfterSelect notification during the programmatic selection; the
                // single notification is raised explicitly after focus is set.
                ignoreEvent = true;
                TreeNode firstNode = null;
                SEMObjectBase semObj;
                if (this.AccountsTreeView.SelectedNode == null)
                {
                    firstNode = this.AccountsTreeView.Nodes[0];
                    this.AccountsTreeView.SelectedNode = firstNode;
                    semObj = firstNode.Tag as SEMObjectBase;
                }
                else
                {
                    semObj = this.AccountsTreeView.SelectedNode.Tag as SEMObjectBase;
                }
                this.AccountsTreeView.Select();
                this.AccountsTreeView.Focus();
                ignoreEvent = false;
                OnSEMObjectTreeNodeChanged(semObj);
            }
        }

        /// <summary>
        /// Removes the same handlers as DisposeEvents, but leaves the reload and download
        /// subscriptions in place. New delegate instances work for removal because delegates
        /// compare by target and method.
        /// </summary>
        public void RemoveChangeServiceDelegate()
        {
            _changeService.ComponentAdded -= new ComponentEventHandler(_changeService_ComponentAdded);
            _changeService.ComponentChanged -= new ComponentChangedEventHandler(_changeService_ComponentChanged);
            _changeService.ComponentRemoved -= new ComponentEventHandler(_changeService_ComponentRemoved);
            _changeService.ComponentsAdded -= new ComponentsEventHandler(_changeService_ComponentsAdded);
            _changeService.ComponentsChanged -= new ComponentsChangeEventHandler(_changeService_ComponentsChanged);
            _changeService.ComponentsRemoved -= new ComponentsEventHandler(_changeService_ComponentsRemoved);
        }

        /// <summary>
        /// Builds the root entry for the current user's current account. Users are matched to
        /// CurrentUser by GetHashCode, and the account node is made from CurrentAccount once that
        /// user has a child with the same ID. When either current value is null, nothing is built
        /// and only the fallback below applies.
        /// </summary>
        protected virtual void LoadAdObjects(TreeNode prentNode, IEnumerable<SEMObjectBase> users)
        {
            TreeNode accountTreeNode = null;
            if (SEMObjectManagementManager.Manager.CurrentUser != null && SEMObjectManagementManager.Manager.CurrentAccount != null)
            {
                foreach (SEMObjectBase user in users.Where(u => u.GetHashCode() == SEMObjectManagementManager.Manager.CurrentUser.GetHashCode()))
                {

                    var accountObjects = user.Children.Where(acc => acc.ID == SEMObjectManagementManager.Manager.CurrentAccount.ID);
                    if (accountObjects.Count() > 0)
                    {
                        accountTreeNode = CreateAdObjectTreeNode(SEMObjectManagementManager.Manager.CurrentAccount, dicObjTypeImages[SEMObjectManagementManager.Manager.CurrentAccount.ObjectDetailType]);
                        // No placeholder is added when accounts are the leaf level or the account
                        // is locked, so such an account cannot be expanded.
                        if (_leafLevel != SEMObjectType.SEMAccount && (ObjectState.Locked & SEMObjectManagementManager.Manager.CurrentAccount.LocalState) != ObjectState.Locked)
                        {
                            accountTreeNode.Nodes.Add(CreateDelayLoadTreeNode());
                            accountTreeNode.Expand();
                        }
                        if (prentNode != null)
                        {
                            prentNode.Nodes.Add(accountTreeNode);
                        }
                        else
                        {
                            AddAccountTreeViewNode(accountTreeNode);
                        }
                       
                    }
                }
                
            }

            // A given parent is attached to the root, with the account under it. Without a parent,
            // emptyAccountNode appears only when no account node was built. It never appears when
            // a parent was passed.
            if (prentNode != null)
            {
                AddAccountTreeViewNode(prentNode);
            }
            else if(accountTreeNode==null)
            {
                AddAccountTreeViewNode(emptyAccountNode); //未找到账户
            }
            // Setting SelectedNode raises AfterSelect, which publishes the first root node's
            // object unless ignoreEvent is set.
            if (this.AccountsTreeView.Nodes.Count > 0)
                this.AccountsTreeView.SelectedNode = this.AccountsTreeView.Nodes[0];
        }

        /// <summary>
        /// Refreshes a node that is already on screen. The shallow search returns null when an
        /// ancestor has not loaded its children, and in that case nothing is done, because
        /// expanding that ancestor later builds fresh nodes anyway.
        /// </summary>
        protected virtual void ReloadTreeNodeOnDemand(SEMObjectBase semObj)
        {
            WaitLoadWork();

            if (IsEffectiveSEMObject(semObj))
            {
                TreeNode node = FindAdObjectTreeNode(semObj, false);
                if (node != null)
                {
                    string semText = semObj.Name;
                    if (node.Text != semText)
                    {
                        node.Text = semText;
                        UpdateAdObjectTreeNodeToolTipText(node);
                    }
                    UpdateAdObjectTreeNodeStateImage(node);
                    // The old child nodes are discarded. For non-leaf objects a placeholder is
                    // added and loaded straight away, so the children are rebuilt from the
                    // reloaded model.
                    node.Nodes.Clear();
                    if (semObj.ObjectType != _leafLevel)
                    {
                        node.Nodes.Add(CreateDelayLoadTreeNode());
                        ExpendNode(node);
                    }
                }
            }
        }

        /// <summary>
        /// Does nothing unless the node holds only the placeholder. The placeholder is removed
        /// first, so an ad group node or a non-SEM node ends up with no children at all rather than
        /// a placeholder.
        /// </summary>
        protected virtual void ExpendNode(TreeNode expandNode)
        {
            if (!IsTreeNodeLoaded(expandNode))
            {
                expandNode.Nodes.Clear();
                if (expandNode.Tag is SEMObjectBase && !(expandNode.Tag is SEMAdGroupBase))
                {
                   
                    LoadChildren(expandNode);
                  
                }
            }
        }

        /// <summary>
        /// Root collection where FindAdObjectTreeNode starts its path search; subclasses can point
        /// it somewhere else.
        /// </summary>
        protected virtual TreeNodeCollection GetAccountsNodes()
        {
            return this.AccountsTreeView.Nodes;
        }

        /// <summary>
        /// 获取指定账户的上级TreeNode
        /// </summary>
        protected virtual TreeNode AccountsRoot
        {
            // Null means AddNewNode puts new account nodes directly at the tree root.
            get { return null; }
        }

        #endregion

        #region private

        /// <summary>
        /// Pumps the message loop instead of blocking. The worker's Invoke into LoadUsers and the
        /// RunWorkerCompleted callback both need the UI thread, so a blocking wait would never see
        /// IsBusy turn false. Other UI events can be handled while it waits.
        /// </summary>
        private void WaitLoadWork()
        {
            while (loadWorkder != null && loadWorkder.IsBusy)
            {
                Application.DoEvents();
            }
        }
        /// <summary>
        /// Invoke binds Nodes.Add as a Func&lt;TreeNode,int&gt;, so the add runs on the tree's UI
        /// thread and finishes before this returns.
        /// </summary>
        private void AddAccountTreeViewNode(TreeNode node)
        {
            if (this.AccountsTreeView.InvokeRequired)
            {
                this.AccountsTreeView.Invoke(new Func<TreeNode, int>(this.AccountsTreeView.Nodes.Add), node);
            }
            else
            {
                this.AccountsTreeView.Nodes.Add(node);
            }
        }


        /// <summary>
        /// The state image can replace the given type image with a status image, and
        /// TreeNodeRegulator then pads the text. Callers add the placeholder and attach the node
        /// afterwards.
        /// </summary>
        private TreeNode CreateAdObjectTreeNode(SEMObjectBase semObj, int imageIndex)
        {
            TreeNode node = new TreeNode(semObj.Name, imageIndex, imageIndex);
            node.Tag = semObj;
            UpdateAdObjectTreeNodeToolTipText(node);
            UpdateAdObjectTreeNodeStateImage(node);
            TreeNodeRegulator(ref node);
            return node;
        }

        /// <summary>
        /// 避免两个TreeView中括号引起混乱,采取在SEMObject后面多加空格来区分
        /// </summary>
        private void TreeNodeRegulator(ref TreeNode regulatorNode)
        {
            // Only nodes whose LocalStatus is not None are padded, which is the same condition
            // under which UpdateAdObjectTreeNodeStateImage gives a node a bold font. Example: text
            // "Spring Sale" (11 characters) splits into 2 pieces, so 11/6 + 2/4 = 1 + 0 = 1 space
            // is appended, giving "Spring Sale ".
            SEMObjectBase semObj = regulatorNode.Tag as SEMObjectBase;
            if (semObj != null && semObj.LocalStatus != SEMObjectStatus.None)
            {
                // 先去掉节点后面的空格
                string semText = regulatorNode.Text.TrimEnd(' ');
                //先计算semObj的Name中有几个空格, 
                int spaceCount = semText.Split(new string[] { SPACE }, StringSplitOptions.None).Length;
                // Uses the length before trimming, so existing padding counts. Applying it again
                // to "Spring Sale " (12 characters) gives 12/6 + 2/4 = 2 spaces. spaceCount is the
                // number of pieces, which is one more than the number of spaces.
                int calSpaceCount = (regulatorNode.Text.Length) / 6 + spaceCount / 4;
                StringBuilder sb = new StringBuilder(calSpaceCount);
                for (int i = 0; i < calSpaceCount; i++)
                {
                    sb.Append(SPACE);
                }
                regulatorNode.Text = semText + sb.ToString();
            }
        }

        /// <summary>
        /// An untagged child that marks a node as not yet loaded. Real child nodes must always
        /// carry a Tag, or IsTreeNodeLoaded would mistake a lone real child for this marker.
        /// </summary>
        private TreeNode CreateDelayLoadTreeNode()
        {
            return new TreeNode();
        }

        /// <summary>
        /// Counts as unloaded only when exactly one child exists and it has no Tag. A node with no
        /// children, or with the placeholder plus a real child, counts as loaded.
        /// </summary>
        private bool IsTreeNodeLoaded(TreeNode node)
        {
            if (node.Nodes.Count == 1 && node.Nodes[0].Tag == null)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Callers pass only nodes whose Tag is an SEMObjectBase, since the object is dereferenced
        /// without a check. Children are added in name order, and locked or leaf-level children get
        /// no placeholder, so they cannot be expanded.
        /// </summary>
        private void LoadChildren(TreeNode parentNode)
        {
            SEMObjectBase semObj = parentNode.Tag as SEMObjectBase;

            var children = semObj.Children.OrderBy(chd=>chd.Name);
            if (children.Count() > 0)
            {
                TreeNode node;
                foreach (SEMObjectBase child in children)
                {
                    node = CreateAdObjectTreeNode(child, dicObjTypeImages[child.ObjectDetailType]);
                    if (child.ObjectType != _leafLevel && (ObjectState.Locked & child.LocalState) != ObjectState.Locked)
                    {
                        node.Nodes.Add(CreateDelayLoadTreeNode());
                    }
                    parentNode.Nodes.Add(node);
                }
            }
        }

        private void UpdateAdObjectTreeNodeToolTipText(TreeNode node)
        {
            SEMObjectBase semObj = node.Tag as SEMObjectBase;
            if (semObj != null)
            {
                string dispName = semObj.Name;
                // The tooltip always follows the object's name, without the padding
                // TreeNodeRegulator adds to the node text.
                node.ToolTipText = dispName;
            }
        }

        /// <summary>
        /// The font follows LocalStatus first. Any status other than None or FocDeleted gives bold.
        /// FocDeleted gives gray bold strikeout. With status None, a server-deleted object gets
        /// gray strikeout, otherwise bold if HasChangedChild and regular if not. The image then
        /// follows GetImageStatus.
        /// </summary>
        private void UpdateAdObjectTreeNodeStateImage(TreeNode node)
        {
            int imageIndex = 0;
            SEMObjectBase semObj = node.Tag as SEMObjectBase;
            if (semObj != null)
            {
                if (semObj.LocalStatus != SEMObjectStatus.None && semObj.LocalStatus != SEMObjectStatus.FocDeleted)
                {
                    Font boldFont = new Font(AccountsTreeView.Font, FontStyle.Bold);
                    node.NodeFont = boldFont;
                }
                else if (semObj.LocalStatus == SEMObjectStatus.FocDeleted)
                {
                    Font boldStrikeoutDelectedFont = new Font(AccountsTreeView.Font, FontStyle.Strikeout | FontStyle.Bold);
                    node.ForeColor = Color.Gray;
                    node.NodeFont = boldStrikeoutDelectedFont;
                }
                else if (semObj.IsServerDeleted)
                {
                    Font StrikeoutDeletedFont = new Font(AccountsTreeView.Font, FontStyle.Strikeout);
                    node.ForeColor = Color.Gray;
                    node.NodeFont = StrikeoutDeletedFont;
                }
                else if (semObj.LocalStatus == SEMObjectStatus.None)
                {
                    Font regularMshDeletedFont;
                    if (semObj.HasChangedChild)
                    {
                        regularMshDeletedFont = new Font(AccountsTreeView.Font, FontStyle.Bold);
                    }
                    else
                    {
                        regularMshDeletedFont = new Font(AccountsTreeView.Font, FontStyle.Regular);
                    }
                    node.ForeColor = AccountsTreeView.ForeColor;
                    node.NodeFont = regularMshDeletedFont;
                }
                else
                {
                    Font RegularFont = new Font(AccountsTreeView.Font, node.NodeFont == null ? FontStyle.Regular : node.NodeFont.Style);
                    node.ForeColor = AccountsTreeView.ForeColor;
                    node.NodeFont = RegularFont;
                }

                SEMObjectImageStatus? imagetStatus = GetImageStatus(semObj);
                int statusImageIndex;
                // Falls back to the type image when there is no status or the status has no
                // registered image. Example: a campaign with the Warning flag shows
                // Campaign_Warning_16, while an account with the same flag shows the plain account
                // image.
                if (imagetStatus.HasValue && dicObjStatusImages.TryGetValue(imagetStatus.Value, out statusImageIndex))
                {
                    imageIndex = statusImageIndex;
                }
                else
                {
                    imageIndex = dicObjTypeImages[semObj.ObjectDetailType];
                }
            }
            else
            {
                // A node whose Tag is not an SEMObjectBase gets image index -1.
                imageIndex = -1;
            }

            // ImageIndex and SelectedImageIndex are written together, and only when the index
            // actually changes.
            if (node.ImageIndex != imageIndex)
            {
                node.ImageIndex = node.SelectedImageIndex = imageIndex;
            }
        }

        /// <summary>
        /// Checks flags in priority order: Locked, then download error, then upload error, then
        /// contained error, then warning. Each test needs every bit of the flag to be set. Example:
        /// Locked|UploadError yields Locked. An error or warning on a detail type other than the
        /// three Phoenix types yields null.
        /// </summary>
        private SEMObjectImageStatus? GetImageStatus(SEMObjectBase semObj)
        {
            SEMObjectImageStatus? imageStatus = null;
            if ((ObjectState.Locked & semObj.LocalState) == ObjectState.Locked)
            {
                return SEMObjectImageStatus.Locked;
            }
            if ((ObjectState.DownLoadError & semObj.LocalState) ==
                 ObjectState.DownLoadError ||
                (ObjectState.DownErrorState & semObj.LocalState) ==
                 ObjectState.DownErrorState)
            {
                return SEMObjectImageStatus.DownloadError;
            }
            if ((ObjectState.UploadError & semObj.LocalState) ==
                 ObjectState.UploadError ||
                (ObjectState.UpErrorState & semObj.LocalState) ==
                 ObjectState.UpErrorState)
            {
                return SEMObjectImageStatus.UploadError;
            }
            if ((ObjectState.ContainError == (ObjectState.ContainError
                                                                  & semObj.LocalState)) ||
                (ObjectState.ContainErrorState == (ObjectState.ContainErrorState
                                                                 & semObj.LocalState)))
            {
                switch (semObj.ObjectDetailType)
                {
                    case SEMObjectDetailType.PhoenixAccount:
                        imageStatus = SEMObjectImageStatus.PhoenixAccountError;
                        break;
                    case SEMObjectDetailType.PhoenixCampaign:
                        imageStatus = SEMObjectImageStatus.CampaignError;
                        break;
                    case SEMObjectDetailType.PhoenixAdGroup:
                        imageStatus = SEMObjectImageStatus.AdGroupError;
                        break;
                }
            }
            else if ((ObjectState.Warning == (ObjectState.Warning
                                                             & semObj.LocalState)) ||
                     (ObjectState.WarnState == (ObjectState.WarnState
                                                                      & semObj.LocalState)))
            {
                switch (semObj.ObjectDetailType)
                {
                    case SEMObjectDetailType.PhoenixAccount:
                        imageStatus = SEMObjectImageStatus.PhoenixAccountWarning;
                        break;
                    case SEMObjectDetailType.PhoenixCampaign:
                        imageStatus = SEMObjectImageStatus.CampaignWarning;
                        break;
                    case SEMObjectDetailType.PhoenixAdGroup:
                        imageStatus = SEMObjectImageStatus.AdGroupWarning;
                        break;
                }
            }
            return imageStatus;
        }

        private bool IsServerSideDeleted(SEMObjectBase semObj)
        {
            return false;
        }

        private void GetDescendentStatus(SEMObjectBase semObj, out int errorCount, out int warningCount)
        {
            errorCount = 0;
            warningCount = 0;
            int _errorCount, _warningCount;
            SEMObjectDetailType[] types = null;
            switch (semObj.ObjectDetailType)
            {
                case SEMObjectDetailType.PhoenixCampaign:
                    types = new SEMObjectDetailType[] { SEMObjectDetailType.PhoenixAdGroup, SEMObjectDetailType.SEMCreative, SEMObjectDetailType.PhoenixKeyword };
                    break;
                case SEMObjectDetailType.PhoenixAdGroup:
                    types = new SEMObjectDetailType[] { SEMObjectDetailType.SEMCreative, SEMObjectDetailType.PhoenixKeyword };
                    break;
                default:
                    break;
            }
            if (types != null)
            {
                foreach (SEMObjectDetailType type in types)
                {
                    semObj.GetDescendantErrorCount(type, out _errorCount, out _warningCount);
                    if (_errorCount > 0)
                    {
                        errorCount = _errorCount;
                        warningCount = _warningCount;
                        return;
                    }
                    else
                    {
                        if (_warningCount > 0)
                        {
                            warningCount = _warningCount;
                        }
                    }
                }
            }
            return;
        }

        /// <summary>
        /// Returns the chain from the account down to the object, following Parent. Other object
        /// types give null, so callers must pass only accounts, campaigns or ad groups;
        /// IsEffectiveSEMObject checks exactly that.
        /// </summary>
        private List<SEMObjectBase> BuildSearchPath(SEMObjectBase adObject)
        {
            List<SEMObjectBase> path = null;
            switch (adObject.ObjectType)
            {
                case SEMObjectType.SEMAccount:
                    path = new List<SEMObjectBase>(1);
                    path.Add(adObject);
                    break;
                case SEMObjectType.SEMCampaign:
                    path = new List<SEMObjectBase>(2);
                    path.Add(adObject.Parent);
                    path.Add(adObject);
                    break;
                case SEMObjectType.SEMAdGroup:
                    path = new List<SEMObjectBase>(3);
                    path.Add(adObject.Parent.Parent);
                    path.Add(adObject.Parent);
                    path.Add(adObject);
                    break;
            }
            return path;
        }
        #endregion
        #region tree状态变化
        /// <summary>
        /// 用户下载后选中树节点
        /// </summary>
        public TreeNode FindAdObjectTreeNode(long objectId, SearchEngineType type)
        {
            // Searches the whole tree, starting from the collection GetAccountsNodes returns.
            TreeNodeCollection nodes = GetAccountsNodes();
            return FindAdObjectTreeNodeById(nodes, objectId, type);
        }
        /// <summary>
        /// 用户下载后选中树节点
        /// </summary>
        public TreeNode FindAdObjectTreeNodeById(TreeNodeCollection nodes, long objectId, SearchEngineType type)
        {
            // Depth-first search on SearchEngineID and ID that stops at the first match. Every
            // unloaded node it passes is loaded first, so a miss loads the entire tree below the
            // starting nodes.
            TreeNode findedNode = null;
            SEMObjectBase findedSEMObj;
            TreeNode deepFindNode;
            if (nodes == null)
            {
                return null;
            }
            foreach (TreeNode node in nodes)
            {
                if (node != null)
                {
                    findedSEMObj = node.Tag as SEMObjectBase;
                    if (findedSEMObj != null)
                    {
                        if (findedSEMObj.SearchEngineID == type && findedSEMObj.ID == objectId)
                        {
                            findedNode = node;
                            break;
                        }
                        else
                        {
                            if (!IsTreeNodeLoaded(node))
                            {
                                ExpendNode(node);
                            }
                            deepFindNode = FindAdObjectTreeNodeById(node.Nodes, objectId, type);
                            if (deepFindNode != null)
                            {
                                findedNode = deepFindNode;
                                break;
                            }
                        }
                    }
                }
            }
            return findedNode;
        }

        /// <summary>
        /// Checks the node and every descendant, loading each unloaded level first, so the whole
        /// subtree is built.
        /// </summary>
        public void CheckAdObjectTreeNode(TreeNode node)
        {
            if (node == null)
            {
                return;
            }
            node.Checked = true;
            if (!IsTreeNodeLoaded(node))
            {
                ExpendNode(node);
            }
            if (node.Nodes == null)
            {
                return;
            }
            foreach (TreeNode subNode in node.Nodes)
            {
                CheckAdObjectTreeNode(subNode);
            }

        }

        /// <summary>
        /// Walks the search path from the account down, matching one level at a time by detail type
        /// and ID. Example: for ad group G in campaign C of account A, it finds A at the root,
        /// loads A if needed, finds C among A's nodes, loads C, then finds G. Without deepFind, an
        /// ancestor that still holds its placeholder makes the result null.
        /// </summary>
        public TreeNode FindAdObjectTreeNode(SEMObjectBase adObject, bool deepFind)
        {
            TreeNode result = null;
            TreeNodeCollection findNodes = GetAccountsNodes();

            List<SEMObjectBase> searchPath = BuildSearchPath(adObject);

            foreach (SEMObjectBase child in searchPath)
            {
                result = FindAdObjectNode(child, findNodes);
                // && binds tighter than ||. The loop stops when a level has no match, when the
                // path is only the account, or when the target itself has been reached, so the
                // target node is never expanded.
                if (result == null || searchPath.Count == 1 || child.ID == adObject.ID && child.ObjectDetailType == adObject.ObjectDetailType)
                {
                    break;
                }
                if (!deepFind && !IsTreeNodeLoaded(result))
                {
                    result = null;
                    break;
                }
                // Loads the found ancestor's children if needed, but does not expand the node
                // visually.
                ExpendNode(result);
                findNodes = result.Nodes;
            }
            return result;
        }

        /// <summary>
        /// Scans only the given collection, not deeper levels, and returns the first node with the
        /// same detail type and ID.
        /// </summary>
        private TreeNode FindAdObjectNode(SEMObjectBase adObject, TreeNodeCollection nodes)
        {
            TreeNode result = null;
            SEMObjectBase temp;
            foreach (TreeNode node in nodes)
            {
                temp = node.Tag as SEMObjectBase;
                if (temp != null && temp.ObjectDetailType == adObject.ObjectDetailType && temp.ID == adObject.ID)
                {
                    result = node;
                    break;
                }
            }
            return result;
        }

        private bool IsEffectiveSEMObject(SEMObjectBase adObject)
        {
            // Depends on the numeric order of SEMObjectType. Only types from SEMAccount to
            // SEMAdGroup are placed in or searched for in the tree.
            return adObject != null && adObject.ObjectType >= SEMObjectType.SEMAccount && adObject.ObjectType <= SEMObjectType.SEMAdGroup;
        }

        /// <summary>
        /// Only the first object's type and parent are checked, so all objects in one call should
        /// share a parent. _changeService_ComponentsAdded groups by ParentID for this reason. The
        /// parents are refreshed afterwards so their font and state reflect the new children.
        /// </summary>
        private void AddNewNodes(IEnumerable<SEMObjectBase> adObjects)
        {
            if (adObjects.Count() > 0)
            {
                if (IsEffectiveSEMObject(adObjects.FirstOrDefault()))
                {
                    int index = 0;
                    foreach (SEMObjectBase semObj in adObjects)
                    {
                        AddNewNode(semObj);
                        index++;
                    }
                }
                if (IsEffectiveSEMObject(adObjects.First().Parent))
                {
                    List<SEMObjectBase> parents = null;
                    foreach (SEMObjectBase semObj in adObjects)
                    {
                        if (parents == null)
                        {
                            parents = new List<SEMObjectBase>();
                        }
                        if (semObj.Parent != null && !parents.Contains(semObj.Parent))
                        {
                            parents.Add(semObj.Parent);
                        }
                    }
                    UpdateNodes(parents);
                }
            }
        }

        /// <summary>
        /// Account nodes are appended at the root or under AccountsRoot. Other nodes go under their
        /// parent, found by a deep search, but only when that parent has already loaded its
        /// children. Adding to a parent that still holds its placeholder would make
        /// IsTreeNodeLoaded count it as loaded, and its other children would then never be loaded.
        /// </summary>
        private void AddNewNode(SEMObjectBase adObject)
        {
            if (IsEffectiveSEMObject(adObject))
            {
                // Removing a node that is not in the collection does nothing, so this is harmless
                // when the tree already has accounts.
                this.AccountsTreeView.Nodes.Remove(emptyAccountNode);
                TreeNode node = CreateAdObjectTreeNode(adObject, dicObjTypeImages[adObject.ObjectDetailType]);
                if (adObject.ObjectType != _leafLevel)
                {
                    node.Nodes.Add(CreateDelayLoadTreeNode());
                }
                if (adObject.ObjectType == SEMObjectType.SEMAccount)
                {
                    if (AccountsRoot == null)
                    {
                        this.AccountsTreeView.Nodes.Add(node);
                    }
                    else
                    {
                        AccountsRoot.Nodes.Add(node);
                    }

                }

                else
                {
                    TreeNode parentNode = FindAdObjectTreeNode(FindObjectParent(adObject), true);
                    if (parentNode != null && IsTreeNodeLoaded(parentNode))
                    {
                        parentNode.Nodes.Add(node);
                    }
                }
            }
        }

        private SEMObjectBase FindObjectParent(SEMObjectBase child)
        {
            return child.Parent;

        }

        /// <summary>
        /// Parents are collected before the removal, because their nodes are refreshed afterwards
        /// through UpdateNodes.
        /// </summary>
        private void RemoveNodes(IEnumerable<SEMObjectBase> adObjects)
        {
            List<SEMObjectBase> parents = null;
            foreach (SEMObjectBase semObj in adObjects)
            {
                if (parents == null)
                {
                    parents = new List<SEMObjectBase>();
                }
                if (semObj.Parent != null && !parents.Contains(semObj.Parent))
                {
                    parents.Add(semObj.Parent);
                }
            }
            // Distinct stops a duplicated object from being looked up and removed twice.
            foreach (SEMObjectBase semObj in adObjects.Distinct())
            {
                RemoveNode(semObj);
            }
            UpdateNodes(parents);
        }

        /// <summary>
        /// A user is removed through its children. Other objects are found with a shallow search,
        /// because a part of the tree that was never loaded holds no node to remove.
        /// </summary>
        private void RemoveNode(SEMObjectBase adObject)
        {
            if (adObject.ObjectType == SEMObjectType.SEMUser)
            {
                foreach (var child in adObject.Children)
                {
                    RemoveNode(child);
                }
            }
            if (IsEffectiveSEMObject(adObject))
            {
                TreeNode temp = FindAdObjectTreeNode(adObject, false);
                if (temp != null)
                {
                    temp.Remove();
                }
            }
            // When the root becomes empty, the placeholder account node returns, the selection is
            // cleared and NullAccount is raised.
            if (this.AccountsTreeView.Nodes.Count == 0)
            {
                AddAccountTreeViewNode(emptyAccountNode);
                this.SelectedObj = null;
                this.OnNullAccount();
            }
        }

        private void UpdateNodes(IEnumerable<SEMObjectBase> adObjects)
        {
            if (adObjects.Count() > 0)
            {
                // As in AddNewNodes, only the first object decides whether the whole list is
                // processed.
                if (IsEffectiveSEMObject(adObjects.FirstOrDefault()))
                {
                    foreach (SEMObjectBase semObj in adObjects.Distinct())
                    {
                        UpdateNode(semObj);
                    }
                }
            }
        }

        /// <summary>
        /// 刷新节点
        /// </summary>
        private void UpdateNode(SEMObjectBase adObject)
        {
            // A locked node is found by a deep search, and all of its children are dropped,
            // because locked objects cannot be expanded. An unlocked node is updated only if it is
            // already loaded. In both cases a node whose object is deleted on the server is
            // removed.
            if (IsEffectiveSEMObject(adObject))
            {
                if ((ObjectState.Locked & adObject.LocalState) == ObjectState.Locked)
                {
                    TreeNode node = FindAdObjectTreeNode(adObject, true);
                    if (node != null)
                    {
                        node.Nodes.Clear();
                        UpdateAdObjectTreeNodeStateImage(node);
                        if (adObject.IsServerDeleted)
                        {
                            node.Remove();
                        }
                    }
                }
                else
                {
                    TreeNode node = FindAdObjectTreeNode(adObject, false);
                    if (node != null)
                    {
                        string nodeName = adObject.Name;
                        // Trim is needed because TreeNodeRegulator pads the text. Without it,
                        // every padded node would look renamed.
                        if (node.Text.Trim() != nodeName)
                        {
                            node.Text = nodeName;
                            TreeNodeRegulator(ref node);
                            UpdateAdObjectTreeNodeToolTipText(node);
                        }
                        UpdateAdObjectTreeNodeStateImage(node);
                        if (adObject.IsServerDeleted)
                        {
                            node.Remove();
                        }
                    }
                }
            }
        }

        private void UpdateDownloadNode(SEMObjectBase adObject)
        {
            if (IsEffectiveSEMObject(adObject))
            {
                TreeNode node = FindAdObjectTreeNode(adObject, false);
                if (node != null)
                {
                    node.ImageIndex = dicObjStatusImages[SEMObjectImageStatus.Download];
                    node.SelectedImageIndex = dicObjStatusImages[SEMObjectImageStatus.Download];
                }
            }
        }

        #endregion

        #region _changeService-delegate
        /// <summary>
        /// Component has been removed
        /// </summary>
        protected void _changeService_ComponentRemoved(object sender, ComponentEventArgs e)
        {
            // Single-object notifications that are not SEMObjectBase are ignored.
            SEMObjectBase semObj = e.Component as SEMObjectBase;
            if (semObj == null)
            {
                return;
            }
            if (InvokeRequired)
            {
                // BeginInvoke only queues the removal, so when marshalled, UpdateLeastParentType
                // below runs before the tree has changed.
                BeginInvoke(new Action<IEnumerable<SEMObjectBase>>(RemoveNodes), new SEMObjectBase[] { semObj }.Cast<SEMObjectBase>());
            }
            else
            {
                this.RemoveNodes(new SEMObjectBase[] { semObj }.Cast<SEMObjectBase>());
            }
            QuickEditorSourceObject.Instance.UpdateLeastParentType();
        }

        /// <summary>
        /// Data of the any object changed
        /// </summary>
        protected void _changeService_ComponentChanged(object sender, ComponentChangedEventArgs e)
        {
            SEMObjectBase semObj = e.Component as SEMObjectBase;
            if (semObj == null)
            {
                return;
            }
            if (InvokeRequired)
            {
                BeginInvoke(new Action<IEnumerable<SEMObjectBase>>(UpdateNodes), new SEMObjectBase[] { semObj }.Cast<SEMObjectBase>());
            }
            else
            {
                UpdateNodes(new SEMObjectBase[] { semObj }.Cast<SEMObjectBase>());
            }
        }

        /// <summary>
        /// Component has been added
        /// </summary>
        protected void _changeService_ComponentAdded(object sender, ComponentEventArgs e)
        {
            SEMObjectBase semObj = e.Component as SEMObjectBase;
            // Accounts are ignored; account nodes come only from the loading path.
            if (semObj == null || semObj is SEMAccountBase)
            {
                return;
            }
            if (InvokeRequired)
            {
                BeginInvoke(new Action<IEnumerable<SEMObjectBase>>(AddNewNodes), new SEMObjectBase[] { semObj }.Cast<SEMObjectBase>());
            }
            else
            {
                // AddSEMObject is raised only on this direct path, not when the add is marshalled
                // with BeginInvoke.
                AddNewNodes(new SEMObjectBase[] { semObj }.Cast<SEMObjectBase>());
                if (AddSEMObject != null)
                {
                    AddSEMObject();
                }
            }

            // Afterwards the first root node is selected if nothing is selected yet.
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(SelectedTree));
            }
            else
            {
                this.SelectedTree();
            }
            QuickEditorSourceObject.Instance.UpdateLeastParentType();
        }

        /// <summary>
        /// A list of items are removed
        /// </summary>
        protected void _changeService_ComponentsRemoved(object sender, ComponentsEventArgs e)
        {
            if (InvokeRequired)
            {
                // Every component must be an SEMObjectBase. Cast throws InvalidCastException when
                // RemoveNodes enumerates the sequence.
                BeginInvoke(new Action<IEnumerable<SEMObjectBase>>(RemoveNodes), e.Components.Cast<SEMObjectBase>());
            }
            else
            {
                RemoveNodes(e.Components.Cast<SEMObjectBase>());
            }
            QuickEditorSourceObject.Instance.UpdateLeastParentType();
        }

        /// <summary>
        /// Some objects are batch changed
        /// </summary>
        protected void _changeService_ComponentsChanged(object sender, ComponentsChangeEventArgs e)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action<IEnumerable<SEMObjectBase>>(UpdateNodes), e.Components.Cast<SEMObjectBase>());
            }
            else
            {
                UpdateNodes(e.Components.Cast<SEMObjectBase>());
            }
        }

        /// <summary>
        /// A list of objects are added
        /// </summary>
        protected void _changeService_ComponentsAdded(object sender, ComponentsEventArgs e)
        {
            // A batch containing any account is ignored as a whole.
            if (e.Components != null && e.Components.OfType<SEMAccountBase>().Count() > 0)
            {
                return;
            }
            // Grouping by ParentID gives AddNewNodes one group of siblings per call, which matches
            // its check of only the first object. Example: one campaign under account A and two ad
            // groups under campaign C make two calls.
            var groupByDatas = from SEMObjectBase semObj in e.Components
                               group semObj by semObj.ParentID into newGroup
                               select newGroup;
            foreach (var objs in groupByDatas)
            {
                if (InvokeRequired)
                {
                    BeginInvoke(new Action<IEnumerable<SEMObjectBase>>(AddNewNodes), objs.ToList());
                }
                else
                {
                    AddNewNodes(objs.ToList());
                }
            }

            // The follow-up selection is queued only on the marshalled path, and it runs only if
            // nothing is selected by then.
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(() =>
                {
                    if (this.AccountsTreeView.SelectedNode == null)
                    {
                        SelectedTree();
                    }
                }));
            }
            QuickEditorSourceObject.Instance.UpdateLeastParentType();
        }

        /// <summary>
        /// New delegate instances remove the earlier subscriptions because delegates compare by
        /// target and method.
        /// </summary>
        private void DisposeEvents()
        {
            if (_changeService != null)
            {
                _changeService.ComponentAdded -= new ComponentEventHandler(_changeService_ComponentAdded);
                _changeService.ComponentChanged -= new ComponentChangedEventHandler(_changeService_ComponentChanged);
                _changeService.ComponentRemoved -= new ComponentEventHandler(_changeService_ComponentRemoved);
                _changeService.ComponentsAdded -= new ComponentsEventHandler(_changeService_ComponentsAdded);
                _changeService.ComponentsChanged -= new ComponentsChangeEventHandler(_changeService_ComponentsChanged);
                _changeService.ComponentsRemoved -= new ComponentsEventHandler(_changeService_ComponentsRemoved);
            }
            if (reloadChanger != null)
            {
                reloadChanger.ReloadTreeChanged -= reloadChanger_ReloadTreeChanged;
            }
            DownloadManager.Manager.DownloadFinished -= Manager_DownloadFinished;
        }
        #endregion
        #region loadWorkder
        /// <summary>
        /// Runs on the worker thread without reloading. An exception thrown here comes back as
        /// RunWorkerCompleted's e.Error.
        /// </summary>
        private void loadWorkder_DoWork(object sender, DoWorkEventArgs e)
        {
            LoadArgs loadArg = e.Argument as LoadArgs;
            SEMObjectType loadLeafType = loadArg.LoadLeafType;
            SearchEngineType? searchType = loadArg.SearchType;
            this.LoadAdObjects(loadLeafType, searchType, false);
        }

        private void loadWorkder_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs before the error is handled, so the tree is re-enabled and the worker released
            // even when loading failed.
            OnloadCompleted();
            if (e.Error != null)
            {
                ExceptionHandler.HandleError(e.Error);
            }
        }


        /// <summary>
        /// Marshals itself to the UI thread and returns, so everything after the InvokeRequired
        /// check runs only on that thread.
        /// </summary>
        private void OnloadCompleted()
        {
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(this.OnloadCompleted));
                return;
            }

            // Removes one subscription of the loading-node handler from the tree view, so the
            // loading node is no longer re-added from that source once loading ends.
            this.AccountsTreeView.VisibleChanged -= new EventHandler(AccountsTreeView_VisibleChanged);
            this.AccountsTreeView.Enabled = true;
            if (loadWorkder != null)
            {
                // Disposing and clearing the worker makes AdObjectTreeInitialized true and lets
                // BackGroundWorkLoadAdObjects start a new load.
                loadWorkder.Dispose();
                loadWorkder = null;
            }

            this.AccountsTreeView.Nodes.Remove(loadingNode);
            if (ObjectLoaded != null)
            {
                ObjectLoaded(AccountsTreeView, EventArgs.Empty);
            }
        }
        #endregion

        /// <summary>
        /// Both Invoke calls are synchronous, so the downloaded object's node is rebuilt before
        /// SelectTreeNode searches for it.
        /// </summary>
        private void Manager_DownloadFinished(object sender, SEMManagementProgressEventArgs e)
        {
            SEMObjectBase semObj = e.CurrentObject;
            if (this.InvokeRequired)
            {
                this.Invoke(new ChangeHandler(ReloadTreeNode), semObj);
                this.Invoke(new Action<SEMObjectBase>(SelectTreeNode), e.CurrentObject);
            }
            else
            {
                this.ReloadTreeNode(semObj);
                SelectTreeNode(e.CurrentObject);
            }

        }

        private delegate void ChangeHandler(SEMObjectBase semObj);

        /// <summary>
        /// Loads children on demand before the node opens. A failure is reported through
        /// ExceptionHandler and the expansion is not cancelled.
        /// </summary>
        private void AccountsTreeView_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            TreeNode node = e.Node;
            if (node != null)
            {
                try
                {
                    using (new WaitCursor(this))
                    {
                        ExpendNode(node);
                    }
                }
                catch (Exception ex)
                {
                    ExceptionHandler.HandleError(ex);
                }
            }
        }

        private void AccountsTreeView_MouseUp(object sender, MouseEventArgs e)
        {
            // NodeMouseClick moves the selection to a right-clicked node, and AfterSelect then
            // updates selectedObjcet, which becomes the menu target.
            if (e.Button == MouseButtons.Right && e.Clicks == 1)
            {
                Point ScreenPoint = AccountsTreeView.PointToScreen(e.Location);
                if (selectedObjcet != null && ShowContextMenu != null)
                {
                    ShowContextMenu(selectedObjcet, ScreenPoint);
                }
            }
            else if (e.Button == MouseButtons.Left && e.Clicks == 1)
            {
                if (CloseContextMenu != null)
                {
                    CloseContextMenu();
                }
            }
        }

        /// <summary>
        /// emptyAccountNode carries a placeholder PhoenixAccount as Tag, so it is reported as null
        /// instead of as that object.
        /// </summary>
        private void AccountsTreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (e.Node != emptyAccountNode)
            {
                SEMObjectBase semObj = e.Node.Tag as SEMObjectBase;
                selectedObjcet = semObj;
                OnSEMObjectTreeNodeChanged(semObj);
            }
            else
            {
                selectedObjcet = null;
                OnSEMObjectTreeNodeChanged(null);
            }
        }

        /// <summary>
        /// Forwards the raw mouse arguments with the tree view as sender; subscribers must find the
        /// clicked node themselves.
        /// </summary>
        private void AccountsTreeView_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (NodeDoubleClicked != null)
            {
                NodeDoubleClicked(sender, e);
            }
        }

        private void AccountsTreeView_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                this.AccountsTreeView.SelectedNode = e.Node;
            }
        }

        /// <summary>
        /// A reload-all builds the account node into the current tree without clearing it;
        /// LoadUsers has already cleared it. Any other reload refreshes each object's visible node
        /// in turn, with synchronous Invoke calls when off the UI thread.
        /// </summary>
        private void reloadChanger_ReloadTreeChanged(object sender, TreeNodeEventArgs e)
        {
            if (e.IsReloadAll)
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action<TreeNode, IEnumerable<SEMObjectBase>>(LoadAdObjects), null, e.ReloadObjects);
                }
                else
                {
                    LoadAdObjects(null, e.ReloadObjects);
                }
            }
            else
            {
                foreach (var semObj in e.ReloadObjects)
                {
                    if (this.InvokeRequired)
                    {
                        this.Invoke(new UpdateNodeHandler(ReloadTreeNodeOnDemand), semObj);
                    }
                    else
                    {
                        ReloadTreeNodeOnDemand(semObj);
                    }
                }
            }
        }

        /// <summary>
        /// Shows the loading node while the control is visible and the tree has no nodes; the same
        /// handler is also attached to the control's own VisibleChanged.
        /// </summary>
        private void AccountsTreeView_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible && this.AccountsTreeView.Nodes.Count == 0)
            {
                this.AccountsTreeView.Nodes.Add(loadingNode);
            }
        }

        private void AccountsTreeView_ItemDrag(object sender, ItemDragEventArgs e)
        {
            // The node is remembered for any drag, but only ad group nodes actually start a drag.
            sourceNode = (TreeNode)e.Item;
            SEMObjectBase semObj = sourceNode.Tag as SEMObjectBase;
            if (semObj != null && semObj.ObjectType == SEMObjectType.SEMAdGroup)
            {
                DoDragDrop(e.Item, DragDropEffects.Move);
            }
        }

        private void AccountsTreeView_DragDrop(object sender, DragEventArgs e)
        {
            // Drag event coordinates are in screen space, so they are converted before the hit
            // test.
            Point point = this.AccountsTreeView.PointToClient(new Point(e.X, e.Y));
            TreeNode node = this.AccountsTreeView.GetNodeAt(point);
            if (node == null)
            {
                return;
            }
            // No drop occurs while DragOver sets the effect to None, so the target here is a
            // campaign node.
            SEMObjectBase fromSemObj = (SEMObjectBase)sourceNode.Tag;
            SEMObjectBase toSemObj = (SEMObjectBase)node.Tag;
            OnNodeMoved(fromSemObj, toSemObj);
        }

        private void AccountsTreeView_DragEnter(object sender, DragEventArgs e)
        {
        }

        private void AccountsTreeView_DragOver(object sender, DragEventArgs e)
        {
            // Only campaign nodes accept the drop. Over empty space the effect is left unchanged.
            Point point = this.AccountsTreeView.PointToClient(new Point(e.X, e.Y));
            TreeNode node = this.AccountsTreeView.GetNodeAt(point);
            if (node != null)
            {
                SEMObjectBase semObj = node.Tag as SEMObjectBase;
                if (semObj.ObjectType == SEMObjectType.SEMCampaign)
                {
                    e.Effect = DragDropEffects.Move;
                }
                else
                {
                    e.Effect = DragDropEffects.None;
                }
            }
        }
    }
}
