/*
 * Shows accounts as a tree under one root node whose text reports how many top-level entries it
 * holds. RefreshData hands an account fetch and a bind callback to UIThreadWorker.Work, cancelling
 * any bind still pending, and the bind clears and refills the tree. Additions and child loads run
 * through TreeNodeQueueManagement, and each place that mutates nodes from that work goes through
 * SafeInvoke or Control.Invoke so the change happens on the tree's thread. Objects are placed
 * under the node whose EditingObject equals their Parent, found by recursive search, or under the
 * root when none matches. Selecting a node raises the cancellable Navigating and then Navigated,
 * and expanding a node loads its children and raises ChildrenLoaded.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.ComponentModel;

using System.Windows.Forms;

using VeldaBex.Concert.AccountNavigatorApp.Binders;
using VeldaBex.Concert.AccountNavigatorApp.Providers;
using VeldaBex.Concert.AccountNavigatorApp.TreeNodeQueue;
using VeldaBex.Concert.Common;
using VeldaBex.Concert.SEMObjectManagement;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.Static;
using VeldaBex.Concert.StringManagement.Crossover;
using VeldaBex.Search.Presentation;
using VeldaBex.Search.Presentation.Controls;
using VeldaBex.Concert.Common.UI;

using VeldaBex.Concert.StringManagement;

namespace VeldaBex.Concert.AccountNavigatorApp.Controls
{
    /// <summary>
    /// 表示账户导航控件。
    /// </summary>
    [ToolboxItem(false)]
    public class AccountNavigatorControl : UserControl
    {
        #region fields

        /// <summary>
        /// Image name looked up in the theme's 16-pixel image list to pick the root node's icon,
        /// which is used both selected and unselected.
        /// </summary>
        private const string RootNodeImageResourceName = "Account_16";

        /// <summary>
        /// Supplies context menus to nodes as CreateNodes builds them. While it is null, new nodes
        /// get no menu, and setting it later leaves existing nodes unchanged.
        /// </summary>
        private ContextMenuBinder binder;
        private UIThreadWorker workChangeAdvertiser;
        private SageTreeView tvwAccount;
        /// <summary>
        /// Docked-top panel that is created in InitializeComponent and released in Dispose.
        /// </summary>
        private Panel pnlAdvertiser;
        /// <summary>
        /// Worker for the most recent RefreshData. It is replaced under lockBindWorker and cleared
        /// by BindDataCore once its data is bound.
        /// </summary>
        private UIThreadWorker bindWorker;
        private readonly object lockChangedAdvertiser = new object();
        /// <summary>
        /// Serializes the cancel-and-replace of bindWorker when RefreshData is called from several
        /// threads.
        /// </summary>
        private readonly object lockBindWorker = new object();

        #endregion

        #region constructors

        /// <summary>
        /// Builds the UI and records the synchronization context of the constructing thread. The
        /// public constructor chains here before validating its argument.
        /// </summary>
        private AccountNavigatorControl()
        {
            this.InitializeComponent();

            // SynchronizationContext.Current is null on a thread with no context installed, so
            // this property can be null.
            this.SynchronizationContext = SynchronizationContext.Current;
        }

        public SynchronizationContext SynchronizationContext { get; private set; }
        /// <summary>
        /// Reloads every account with no selection target. RefreshData(null) leads to
        /// BindDataCore(data, null), where FindNode(null) returns null, and the
        /// SelectedNavigatorNode setter turns null into RootNode, so the root ends up selected.
        /// </summary>
        private void SecurityService_CurrentAccountInfosChanged(object sender, EventArgs e)
        {
            this.RefreshData();
        }
        #endregion

        public AccountNavigatorControl(AccountNavigatorApp ownerApp)
            : this()
        {
            // A null owner is rejected here, after InitializeComponent has already run through the
            // chained constructor.
            if (ownerApp == null)
                throw new ArgumentNullException("ownerApp");

            this.OwnerApp = ownerApp;
        }

        public AccountNavigatorApp OwnerApp { get; private set; }

        #region UI Codes

        /// <summary>
        /// Creates the root node before the tree view so that it can be added as the tree's only
        /// top-level node. The root starts with the no-account text until UpdateRootNodeText runs.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();

            // initialize RootNode
            this.RootNode = new TreeNode();
            this.RootNode.Name = "RootNode";
            this.RootNode.Text = SR.GetString("AccountNavigator_RootNoAccount");
            this.RootNode.ImageIndex = this.Theme.GetPixel16ImageIndex(RootNodeImageResourceName);
            this.RootNode.SelectedImageIndex = this.RootNode.ImageIndex;

            // initialize tvwAccount
            this.tvwAccount = new SageTreeView();
            this.tvwAccount.Name = "AccountTreeView";
            this.tvwAccount.FullRowSelect = true;
            this.tvwAccount.Indent = 12;
            this.tvwAccount.ImageList = this.Theme.Pixel16ImageList;
            this.tvwAccount.Nodes.AddRange(new[] { this.RootNode });
            this.tvwAccount.Dock = DockStyle.Fill;

            tvwAccount.BeforeExpand += tvwAccount_BeforeExpand;
            tvwAccount.BeforeSelect += tvwAccount_BeforeSelect;
            tvwAccount.AfterSelect += tvwAccount_AfterSelect;

            // initialize pnlAdvertiser
            this.pnlAdvertiser = new Panel();
            this.pnlAdvertiser.Dock = DockStyle.Top;
            this.pnlAdvertiser.Size = new Size(200, 30);

            this.AutoScaleMode = AutoScaleMode.None;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.Font = new Font("Tahoma", 9);
            this.Controls.Add(this.tvwAccount);
            this.Name = "AccountNavigatorControl";
            this.Size = new Size(200, 400);

            this.ResumeLayout(false);
        }

        #endregion

        #region overrides

        /// <summary>
        /// The panel is never added to Controls, so base.Dispose would not release it; both
        /// children are disposed explicitly only on the disposing path.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.tvwAccount.Dispose();
                this.pnlAdvertiser.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion

        #region public properties

        /// <summary>
        /// Reads the global theme on every access instead of caching it, so image indexes follow
        /// whatever ThemeService.Default holds at call time.
        /// </summary>
        protected Theme Theme
        {
            get { return ThemeService.Default.Theme; }
        }

        /// <summary>
        /// Gets a TreeNode object representing the root node.
        /// </summary>
        public TreeNode RootNode { get; private set; }

        #endregion

        #region public events

        // events
        private static readonly Object EventNavigating = new Object();
        /// <summary>
        /// Occurs when navigating begins.
        /// </summary>
        [Description("在开始导航时发生。"), Category("Action")]
        public event NavigatingEventHandler Navigating
        {
            // Handlers are kept in the component's Events list under a static key object, so this
            // event takes no storage until it is subscribed.
            add { this.Events.AddHandler(EventNavigating, value); }
            remove { this.Events.RemoveHandler(EventNavigating, value); }
        }
        /// <summary>
        /// Does nothing when no handler is attached, and passes the same args object to every
        /// handler.
        /// </summary>
        protected virtual void OnNavigating(NavigatingEventArgs e)
        {
            NavigatingEventHandler handler = this.Events[EventNavigating] as NavigatingEventHandler;
            if (handler != null)
                handler(this, e);
        }

        private static readonly Object EventNavigated = new Object();
        /// <summary>
        /// Occurs with navigate completed.
        /// </summary>
        [Description("在完成导航时发生。"), Category("Action")]
        public event NavigatedEventHandler Navigated
        {
            add { this.Events.AddHandler(EventNavigated, value); }
            remove { this.Events.RemoveHandler(EventNavigated, value); }
        }
        protected virtual void OnNavigated(NavigatedEventArgs e)
        {
            NavigatedEventHandler handler = this.Events[EventNavigated] as NavigatedEventHandler;
            if (handler != null)
                handler(this, e);
        }

        private static readonly Object EventChildrenLoaded = new Object();
        /// <summary>
        /// Occurs with children loaded.
        /// </summary>
        [Description("在完成加载子对象时发生。"), Category("Action")]
        public event ChildrenLoadedEventHandler ChildrenLoaded
        {
            add { this.Events.AddHandler(EventChildrenLoaded, value); }
            remove { this.Events.RemoveHandler(EventChildrenLoaded, value); }
        }
        protected virtual void OnChildrenLoaded(ChildrenLoadedEventArgs e)
        {
            ChildrenLoadedEventHandler handler = this.Events[EventChildrenLoaded] as ChildrenLoadedEventHandler;
            if (handler != null)
                handler(this, e);
        }

        #endregion

        #region nested events handling

        /// <summary>
        /// The root is a plain TreeNode, so it always expands without loading. For a NavigatorNode,
        /// the load is queued and expansion goes ahead only if the node reports its children loaded
        /// when control returns here.
        /// </summary>
        private void tvwAccount_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            var node = e.Node as NavigatorNode;

            if (node != null)
            {
                // 首次展开节点时，应数据加载子节点
                this.LoadChildren(node, false);

                // 如果停止加载过程则停止展开
                e.Cancel = !node.IsChildrenLoaded;
            }
        }

        /// <summary>
        /// When the root is being selected, node is null and Navigating receives a null target. Any
        /// handler that sets Cancel blocks the selection change.
        /// </summary>
        private void tvwAccount_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            var node = e.Node as NavigatorNode;

            NavigatingEventArgs ne = new NavigatingEventArgs(node);
            this.OnNavigating(ne);

            e.Cancel = ne.Cancel;
        }

        /// <summary>
        /// Raised after every completed selection, with a null target when the root is selected.
        /// </summary>
        private void tvwAccount_AfterSelect(object sender, TreeViewEventArgs e)
        {
            var node = e.Node as NavigatorNode;

            NavigatedEventArgs ne = new NavigatedEventArgs(node);
            this.OnNavigated(ne);
        }

        #endregion

        #region public methods

        #region FindNode method

        /// <summary>
        /// Depth-first, pre-order search from the root, matching by
        /// targetObject.Equals(EditingObject) and returning the first hit. A null target always
        /// yields null.
        /// </summary>
        public NavigatorNode FindNode(SEMObjectBase targetObject)
        {
            return this.FindNode(this.RootNode, targetObject);
        }

        /// <summary>
        /// Stops at the first child subtree that yields a match, so later siblings are not
        /// searched.
        /// </summary>
        private NavigatorNode FindNode(TreeNodeCollection fromNodes, SEMObjectBase targetObject)
        {
            NavigatorNode node = null;

            if (fromNodes != null && targetObject != null)
            {
                // note: recursion
                foreach (TreeNode fromNode in fromNodes)
                {
                    if ((node = this.FindNode(fromNode, targetObject)) != null)
                        break;
                }
            }

            return node;
        }

        /// <summary>
        /// Tests the node itself before descending. Non-NavigatorNode nodes such as the root never
        /// match, but their children are still searched.
        /// </summary>
        private NavigatorNode FindNode(TreeNode parentNode, SEMObjectBase targetObject)
        {
            NavigatorNode node = null;

            if (parentNode != null && targetObject != null)
            {
                node = parentNode as NavigatorNode;

                if (node == null || !targetObject.Equals(node.EditingObject))
                    node = this.FindNode(parentNode.Nodes, targetObject);
            }

            return node;
        }

        #endregion

        #region RefreshData method

        public void RefreshData()
        {
            this.RefreshData(null);
        }

        /// <summary>
        /// At most one bind is pending: a new call cancels the previous worker before starting its
        /// own, so only the latest selectObject applies.
        /// </summary>
        public void RefreshData(SEMObjectBase selectObject)
        {
            lock (lockBindWorker)
            {
                if (this.bindWorker != null)
                {
                    this.bindWorker.Cancel();
                    this.bindWorker = null;
                }

                // Accounts are sorted by SearchEngineID then IdentityName here, but CreateNodes
                // re-sorts each group by SearchEngineID then Name, so node order within a parent
                // follows Name.
                this.bindWorker = UIThreadWorker.Work(() => AccountNavigatorProvider.Default.GetAccounts().OrderBy(p => p.SearchEngineID).ThenBy(p => p.IdentityName).ToArray(),
                                                      data => this.BindDataCore(data, selectObject),
                                                      this.tvwAccount);
            }
        }

        /// <summary>
        /// Rebuilds the tree from objects, expands the root, selects the node for selectObject (or
        /// the root when there is none), and reports the result.
        /// </summary>
        private void BindDataCore(SEMObjectBase[] objects, SEMObjectBase selectObject)
        {
            this.bindWorker = null;

            this.Clear();
            this.AddRange(objects);

            this.RootNode.Expand();
            this.SelectedNavigatorNode = this.FindNode(selectObject);

            // Navigated is raised explicitly because the selection setter assigns only when the
            // node differs, so AfterSelect may not fire when the same node stays selected.
            this.OnNavigated(new NavigatedEventArgs(this.SelectedNavigatorNode));
        }

        #endregion

        #region Add/Remove/Clear methods.

        /// <summary>
        /// A null object is ignored.
        /// </summary>
        public void Add(SEMObjectBase obj)
        {
            if (obj != null)
                this.AddRange(new[] { obj });
        }

        /// <summary>
        /// Groups the objects by parent node and adds only those not already present under that
        /// parent. Except uses the objects' equality, so for a parent holding A and B, AddRange(A,
        /// C) creates a node for C alone.
        /// </summary>
        public void AddRange(SEMObjectBase[] objects)
        {
            TreeNodeQueueManagement.Instance.AddQueue(() =>
            {
                var mapping = this.GroupObjects(objects);

                foreach (var pntNode in mapping.Keys)
                {
                    Action updateUIAction = null;
                    {
                        var childObjects = mapping[pntNode];
                        var childKeys = new List<SEMObjectBase>();

                        foreach (TreeNode childNode in pntNode.Nodes)
                        {
                            var childNavNode = childNode as NavigatorNode;
                            if (childNavNode != null)
                                childKeys.Add(childNavNode.EditingObject);
                        }

                        var childNodes = this.CreateNodes(childObjects.Except(childKeys).ToArray());

                        if (childNodes.Length > 0)
                        {
                            if (updateUIAction == null)
                            {
                                updateUIAction = () =>
                                {
                                    try
                                    {
                                        // The finally block keeps layout resumed even if AddRange
                                        // throws.
                                        tvwAccount.SuspendLayout();
                                        pntNode.Nodes.AddRange(childNodes);
                                    }
                                    finally
                                    {
                                        tvwAccount.ResumeLayout(true);
                                    }

                                    // Only the root's text depends on its child count, so only
                                    // root additions refresh it.
                                    if (pntNode == this.RootNode)
                                        this.UpdateRootNodeText();
                                };
                            }

                            this.SafeInvoke(updateUIAction);
                        }
                    }
                }
            });
        }

        /// <summary>
        /// Ignored when the object has no node or the node is not attached under a parent. The
        /// removal itself runs on the tree's thread through SafeInvoke.
        /// </summary>
        public void Remove(SEMObjectBase obj)
        {
            Action removeObjectAction = null;
            {
                var node = this.FindNode(obj);

                if (node != null && node.Parent != null)
                {
                    lock (SyncRoot)
                    {
                        if (removeObjectAction == null)
                        {
                            removeObjectAction = () =>
                            {
                                // Both values are read before node.Remove(), which detaches the
                                // node and clears its Parent. Only ancestors are checked, not the
                                // node itself.
                                var isSelected = this.IsParentSelected(node);
                                var parentNode = node.Parent;

                                node.Remove();

                                // The root's count text is refreshed; for any other parent, its
                                // EditingObject chain is reassigned up the tree so ancestors
                                // reflect the change.
                                if (parentNode == this.RootNode)
                                {
                                    this.UpdateRootNodeText();
                                }
                                else
                                {
                                    var navNode = parentNode as NavigatorNode;
                                    if (navNode != null)
                                        this.UpdateNavigatorNode(navNode);
                                }

                                // When an ancestor was selected, Navigated reports the current
                                // selection again because that node's contents changed.
                                if (isSelected)
                                    this.OnNavigated(new NavigatedEventArgs(this.tvwAccount.SelectedNode as NavigatorNode));
                            };
                        }
                    }

                    this.SafeInvoke(removeObjectAction);
                }
            }
        }

        /// <summary>
        /// Runs one UI action per parent group. Each child is located afresh with FindNode, and
        /// children with no node are skipped. Unlike Remove, the selection check includes the
        /// parent itself as well as its ancestors.
        /// </summary>
        public void RemoveRange(SEMObjectBase[] objects)
        {
            var mapping = this.GroupObjects(objects);

            foreach (var pntNode in mapping.Keys)
            {
                var childs = mapping[pntNode];

                this.SafeInvoke(() =>
                {
                    var isSelected = pntNode.IsSelected || this.IsParentSelected(pntNode);

                    foreach (var child in childs)
                    {
                        var node = this.FindNode(child);
                        if (node != null)
                            node.Remove();
                    }

                    if (pntNode == this.RootNode)
                    {
                        this.UpdateRootNodeText();
                    }
                    else
                    {
                        var navNode = pntNode as NavigatorNode;
                        if (navNode != null)
                            this.UpdateNavigatorNode(navNode);
                    }

                    if (isSelected)
                        this.OnNavigated(new NavigatedEventArgs(this.tvwAccount.SelectedNode as NavigatorNode));
                });
            }
        }

        /// <summary>
        /// Clears the root's children directly on the calling thread; only the text update is
        /// marshalled.
        /// </summary>
        public void Clear()
        {
            this.RootNode.Nodes.Clear();
            this.SafeInvoke(UpdateRootNodeText);
        }

        #endregion

        #region refresh method

        /// <summary>
        /// Refresh(null) is harmless: FindNode(null) returns null and the update loop never runs.
        /// </summary>
        public void Refresh(SEMObjectBase obj)
        {
            this.RefreshRange(new[] { obj });
        }

        /// <summary>
        /// Reassigns EditingObject on each object's node and that node's ancestors; an object with
        /// no node changes nothing.
        /// </summary>
        public void RefreshRange(SEMObjectBase[] objects)
        {
            if (objects != null && objects.Length > 0)
            {
                foreach (var obj in objects)
                    this.UpdateNavigatorNode(this.FindNode(obj), obj);
            }
        }

        #endregion

        #region GroupObjects methods

        /// <summary>
        /// Maps each non-null object to the node of its Parent; objects with no parent, or whose
        /// parent has no node, go under RootNode. For X and Y whose parent P sits at node N, plus a
        /// parentless Z, the result is {N: [X, Y], RootNode: [Z]}.
        /// </summary>
        private Dictionary<TreeNode, List<SEMObjectBase>> GroupObjects(SEMObjectBase[] objects)
        {
            var mapping = new Dictionary<TreeNode, List<SEMObjectBase>>();

            if (objects != null && objects.Length > 0)
            {
                var cachedMapping = new Dictionary<SEMObjectBase, TreeNode>();

                foreach (var obj in objects)
                {
                    if (obj != null)
                    {
                        var pntObj = obj.Parent;
                        // GetCachedKey returns null when the parent object has no node, and that
                        // null is turned into RootNode here.
                        var pntNode = this.GetCachedKey(pntObj, cachedMapping) ?? this.RootNode;

                        List<SEMObjectBase> childs;
                        if (!mapping.TryGetValue(pntNode, out childs))
                        {
                            childs = new List<SEMObjectBase>();
                            mapping.Add(pntNode, childs);
                        }

                        childs.Add(obj);
                    }
                }
            }

            return mapping;
        }

        /// <summary>
        /// A null parent maps straight to RootNode. Otherwise the result of FindNode, including a
        /// null miss, is cached per parent, so siblings cost one tree search in total; keys compare
        /// by the objects' Equals and GetHashCode.
        /// </summary>
        private TreeNode GetCachedKey(SEMObjectBase pntObj, Dictionary<SEMObjectBase, TreeNode> cachedMapping)
        {
            TreeNode node = this.RootNode;

            if (pntObj != null)
            {
                node = null;

                if (!cachedMapping.TryGetValue(pntObj, out node))
                {
                    node = this.FindNode(pntObj);
                    cachedMapping.Add(pntObj, node);
                }
            }

            return node;
        }

        #endregion

        #region LoadChildren method

        /// <summary>
        /// 加载指定对象的子对象并插入到树中。
        /// </summary>
        public void LoadChildren(SEMObjectBase parent, bool isForced)
        {
            // Objects whose children are not navigable are skipped, as are null objects.
            if (parent != null && parent.IsChildrenNavigable())
                this.LoadChildren(this.FindNode(parent), isForced);
        }

        /// <summary>
        /// The membership check runs when the queued work executes, so a node removed from this
        /// tree in the meantime is skipped and no ChildrenLoaded is raised for it.
        /// </summary>
        public void LoadChildren(NavigatorNode parentNode, bool isForced)
        {
            TreeNodeQueueManagement.Instance.AddQueue(() =>
            {
                if (parentNode != null && parentNode.TreeView == this.tvwAccount)
                {
                    this.InvokeLoadChildren(parentNode, isForced);
                    this.OnChildrenLoaded(new ChildrenLoadedEventArgs(parentNode));
                }
            });
        }

        /// <summary>
        /// Re-enters itself on the tree's thread. BeginUpdate and EndUpdate suppress redraw while
        /// nodes are added, and the finally block keeps the tree redrawing on failure.
        /// </summary>
        private void InvokeLoadChildren(NavigatorNode parentNode, bool isForced)
        {
            if (this.tvwAccount.InvokeRequired)
            {
                this.tvwAccount.Invoke(new Action<NavigatorNode, bool>(this.InvokeLoadChildren), parentNode, isForced);
                return;
            }

            try
            {
                this.tvwAccount.BeginUpdate();

                // Loads once unless forced. The node's own LoadChildren runs before new nodes are
                // built from its EditingObject.Children.
                if (!parentNode.IsChildrenLoaded || isForced)
                {
                    parentNode.LoadChildren(isForced);

                    this.LoadChildrenCore(parentNode);
                }
            }
            finally
            {
                this.tvwAccount.EndUpdate();
            }
        }

        /// <summary>
        /// Appends nodes for all current children without checking for ones already present under
        /// parentNode.
        /// </summary>
        private void LoadChildrenCore(NavigatorNode parentNode)
        {
            if (this.tvwAccount.InvokeRequired)
            {
                this.tvwAccount.Invoke(new Action<NavigatorNode>(this.LoadChildrenCore), parentNode);
                return;
            }

            Action updateUIAction = null;
            {
                var childNodes = this.CreateNodes(parentNode.EditingObject.Children.ToArray());

                if (parentNode.TreeView.InvokeRequired)
                {
                    parentNode.TreeView.Invoke(updateUIAction ?? (updateUIAction = () => parentNode.Nodes.AddRange(childNodes)));
                }
                else
                {
                    parentNode.Nodes.AddRange(childNodes);
                }
            }
        }

        /// <summary>
        /// Sorts by SearchEngineID then Name and gives each node a context menu. Navigability is
        /// passed to NavigatorNode.Create, and an empty input returns an empty array.
        /// </summary>
        private NavigatorNode[] CreateNodes(params SEMObjectBase[] objects)
        {
            var sortObjects = from p in objects
                              orderby p.SearchEngineID, p.Name
                              select p;

            var children = new List<NavigatorNode>();

            bool childNavigable;
            NavigatorNode childNode;

            foreach (var child in sortObjects)
            {
                childNavigable = child.IsChildrenNavigable();
                childNode = NavigatorNode.Create(child, childNavigable);
                childNode.ContextMenuStrip = this.GetObjectContextMenu(childNode);

                children.Add(childNode);
            }

            return children.ToArray();
        }

        // 获取树节点列表视图绑定的上下文菜单
        private ContextMenuStrip GetObjectContextMenu(NavigatorNode node)
        {
            ContextMenuStrip contextStrip = null;

            if (this.binder != null)
                contextStrip = this.binder.GetContextMenu(node.EditingObject.ObjectDetailType.ToString(), node);

            return contextStrip;
        }

        #endregion

        #endregion

        #region private methods

        #region UpdateRootNodeText method

        /// <summary>
        /// Must run on the tree's thread, so callers reach it through SafeInvoke or inside a UI
        /// action. With three top-level nodes, the root text is the AccountNavigator_RootAccount
        /// resource formatted with 3.
        /// </summary>
        private void UpdateRootNodeText()
        {
            if (this.RootNode.Nodes.Count > 0)
            {
                this.RootNode.Text = SR.GetString("AccountNavigator_RootAccount", this.RootNode.Nodes.Count);
            }
            else
            {
                this.RootNode.Text = SR.GetString("AccountNavigator_RootNoAccount");
            }
        }

        #endregion

        #region IsParentSelected method

        /// <summary>
        /// Walks strictly upward from the node's parent and stops at the first selected ancestor. A
        /// null node gives false.
        /// </summary>
        private bool IsParentSelected(TreeNode node)
        {
            bool isSelected = false;

            if (node != null)
            {
                while ((node = node.Parent) != null)
                {
                    if (node.IsSelected)
                    {
                        isSelected = true;
                        break;
                    }
                }
            }

            return isSelected;
        }

        #endregion

        #region safe method

        /// <summary>
        /// Uses a synchronous Invoke, so an off-thread caller blocks until the action has finished
        /// on the tree's thread.
        /// </summary>
        private void SafeInvoke(Action action)
        {
            if (this.tvwAccount.InvokeRequired)
                this.tvwAccount.Invoke(new Action<Action>(this.SafeInvoke), action);
            else
                action();
        }

        private void UpdateNavigatorNode(NavigatorNode node)
        {
            if (node != null)
                this.UpdateNavigatorNode(node, node.EditingObject);
        }

        /// <summary>
        /// Walks the node chain and the object's Parent chain in step, reassigning EditingObject at
        /// each level. For node N of C under node M of P: N gets C, M gets P, and the walk stops at
        /// the root, which is not a NavigatorNode, or at a null parent object.
        /// </summary>
        private void UpdateNavigatorNode(NavigatorNode node, SEMObjectBase editingObject)
        {
            this.SafeInvoke(() =>
            {
                while (node != null && editingObject != null)
                {
                    node.EditingObject = editingObject;

                    node = node.Parent as NavigatorNode;
                    editingObject = editingObject.Parent;
                }
            });
        }

        #endregion

        #region write log method

        /// <summary>
        /// Calls to this method are removed when DEBUG is not defined. It appends a timestamp and
        /// item names to AppTreeInfo.txt in the current directory, under the static SyncRoot so
        /// that all instances write one at a time.
        /// </summary>
        [Conditional("DEBUG")]
        private void WriteUpdateInfo(IEnumerable<SEMObjectBase> items)
        {
            lock (SyncRoot)
            {
                var s = File.AppendText("AppTreeInfo.txt");

                try
                {
                    s.WriteLine("CreateTime: {0:yyyy-MM-dd hh:mm:ss}", DateTime.Now);
                    foreach (var item in items)
                        s.WriteLine(item.Name);
                    s.WriteLine();
                    s.WriteLine();
                }
                finally
                {
                    if (s != null)
                        s.Dispose();
                }
            }
        }

        #endregion

        #endregion

        #region new public

        public TreeNode ContextualNode
        {
            get { return this.tvwAccount.ContextualNode; }
        }
        public bool FireSelectedChangedEventFromContextualNode { get; set; }
        /// <summary>
        /// Sets the flag and changes the selection only when treeNode differs from the current one;
        /// when they are equal, neither is touched.
        /// </summary>
        public void SelectContextualNode(TreeNode treeNode)
        {
            if (this.tvwAccount.SelectedNode != treeNode)
            {
                this.FireSelectedChangedEventFromContextualNode = true;
                this.tvwAccount.SelectedNode = treeNode;
            }

        }

        /// <summary>
        /// Gets the currently selected node.
        /// </summary>
        [Browsable(false)]
        public TreeNode SelectedNode
        {
            get { return this.GetSelectedNode(); }
        }

        /// <summary>
        /// Marshals the read to the tree's thread so SelectedNode can be read from any thread.
        /// </summary>
        private TreeNode GetSelectedNode()
        {
            if (this.tvwAccount.InvokeRequired)
            {
                return (TreeNode)this.tvwAccount.Invoke((Func<TreeNode>)GetSelectedNode);
            }

            return this.tvwAccount.SelectedNode;
        }

        /// <summary>
        /// Gets or sets the currently selected navigator node.
        /// </summary>
        [Browsable(false)]
        public NavigatorNode SelectedNavigatorNode
        {
            get { return this.SelectedNode as NavigatorNode; }
            // A node that belongs to another tree, or to none, is treated as null, and null
            // selects the root. Assignment is skipped when the node is already selected, so
            // BeforeSelect and AfterSelect do not fire again.
            set
            {
                this.SafeInvoke(() =>
                {
                    lock (SyncRoot)
                    {

                        if (value != null && value.TreeView != tvwAccount)
                        {
                            value = null;
                        }
                        var treeNode = value ?? this.RootNode;

                        if (this.tvwAccount.SelectedNode != treeNode)
                        {
                            this.tvwAccount.SelectedNode = treeNode;
                        }
                    }
                });
            }
        }

        #endregion

        #region internal methods

        internal void SetContextMenuBinderInternal(ContextMenuBinder binder)
        {
            this.binder = binder;
        }

        #endregion

        #region static fields

        /// <summary>
        /// Static, so the locks in Remove, the selection setter and WriteUpdateInfo are shared
        /// across every instance of the control.
        /// </summary>
        private static readonly object SyncRoot = new object();

        #endregion
    }

    /// <summary>
    /// Carries the node whose children were just loaded.
    /// </summary>
    public class ChildrenLoadedEventArgs : EventArgs
    {
        public ChildrenLoadedEventArgs(NavigatorNode parentNode)
        {
            this.ParentNode = parentNode;
        }

        public NavigatorNode ParentNode { get; private set; }
    }

    /// <summary>
    /// TargetNode is null when the selection is the root or another non-NavigatorNode.
    /// </summary>
    public class NavigatedEventArgs : EventArgs
    {
        public NavigatedEventArgs(NavigatorNode targetNode)
        {
            this.TargetNode = targetNode;
        }

        public NavigatorNode TargetNode { get; private set; }
    }

    /// <summary>
    /// Derives from CancelEventArgs so a handler can set Cancel, which BeforeSelect copies back to
    /// stop the selection.
    /// </summary>
    public class NavigatingEventArgs : CancelEventArgs
    {
        public NavigatingEventArgs(NavigatorNode targetNode)
        {
            this.TargetNode = targetNode;
        }

        public NavigatorNode TargetNode { get; private set; }
    }
}
