/*
 * Shows the current user's current ad account as a lazily expanded tree of accounts, campaigns and
 * ad groups, with each node's font, colour and icon reflecting the object's local change and error
 * state. A public load starts a BackgroundWorker that reads all users and marshals tree building
 * back to the UI thread, and completion re-enables the tree and raises ObjectLoaded. Children are
 * created only when a node expands: a single untagged placeholder child marks a branch as not yet
 * loaded, and ExpendNode swaps it for real children. A shared ReloadTreeManager broadcasts either
 * a full rebuild or per-object refreshes, which locate nodes by walking a root-to-object path
 * through the tree.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Linq;
using System.ComponentModel;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Design;
using System.Data;

using VeldaBex.SEMObjects;
using VeldaBex.SEMObjects.Design;
using VeldaBex.SEMObjectManagement;
using VeldaBex.PhoenixManagementObjects;
using VeldaBex.OptionConfig;
using VeldaBex.Shared;
using VeldaBex.Shared.ConfigManage;
using VeldaBex.Search.Presentation;
using VeldaBex.Search.Presentation.Controls;

namespace VeldaBex.Search.AdManagement.Controls
{
    public class AdObjectThreeStateTree : SageUserControl
    {
        /// <summary>
        /// Unused by the code below.
        /// </summary>
        const string SPACE = " ";
        private System.ComponentModel.IContainer components;
        public ThreeStateTreeView AccountsTreeView;
        /// <summary>
        /// Deepest object type that gets child nodes; nodes of this type get no placeholder, so
        /// they never show an expand glyph.
        /// </summary>
        protected SEMObjectType _leafLevel = SEMObjectType.AdGroup;
        private ISEMObjectCacheService ObjectCache;

        /// <summary>
        /// Shown as the only root node while a load runs and removed in OnloadCompleted; it has no
        /// Tag, so the lookup and state-image methods skip it.
        /// </summary>
        TreeNode loadingNode = new TreeNode(SR.AccountView_Loading);
        private ReloadTreeManager reloadChanger;

        /// <summary>
        /// Maps an object's detail type to its normal icon index in the theme image list; used
        /// whenever GetImageStatus returns no status icon.
        /// </summary>
        protected IDictionary<SEMObjectDetailType, int> dicObjTypeImages;
        /// <summary>
        /// Maps a lock, transfer, error or warning status to its icon index; looked up with the
        /// value from GetImageStatus.
        /// </summary>
        private IDictionary<SEMObjectImageStatus, int> dicObjStatusImages;

        protected SearchEngineType? searchEngine = null;

        private EventHandler objectLoaded;
        /// <summary>
        /// Raised from OnloadCompleted on the UI thread with AccountsTreeView as the sender; the
        /// accessors lock on this instance while adding or removing handlers.
        /// </summary>
        public event EventHandler ObjectLoaded
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { objectLoaded += value; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { objectLoaded -= value; }
        }

        /// <summary>
        /// Non-null only while a background load is pending; its presence blocks a second load and
        /// makes WaitLoadWork wait.
        /// </summary>
        private BackgroundWorker loadWorkder;
        /// <summary>
        /// Root node added when no account node is built; its Tag holds an empty account object
        /// rather than null, so it is not taken for a placeholder.
        /// </summary>
        TreeNode emptyAccountNode = new TreeNode() { Text = SR.AccountView_NoAccount, Tag = new PhoenixAccount() };

        /// <summary>
        /// Initializes a new instance of the <see cref="AdObjectThreeStateTree"/> class.
        /// </summary>
        public AdObjectThreeStateTree()
        {
            this.InitializeComponent();
            // At design time the theme, cache and reload services are not used, so only the
            // designer layout is built.
            if (LicenseManager.UsageMode != LicenseUsageMode.Designtime)
            {
                this.InitializeControl();
            }
        }

        /// <summary>
        /// Builds the icon maps, hands the tree the theme's image list, looks up the object cache
        /// and subscribes to the shared reload manager; the subscription is undone in
        /// OnHandleDestroyed.
        /// </summary>
        private void InitializeControl()
        {
            this.dicObjTypeImages = new Dictionary<SEMObjectDetailType, int>();
            this.dicObjStatusImages = new Dictionary<SEMObjectImageStatus, int>();

            var theme = PresentationServiceContainer.GetService<ThemeService>().Theme;

            this.dicObjTypeImages.Add(SEMObjectDetailType.PhoenixAccount, theme.GetPixel16ImageIndex("Account_16.png"));
            this.dicObjTypeImages.Add(SEMObjectDetailType.Campaign, theme.GetPixel16ImageIndex("Campaign_16.png"));
            this.dicObjTypeImages.Add(SEMObjectDetailType.AdGroup, theme.GetPixel16ImageIndex("AdGroup_16.png"));

            this.dicObjStatusImages.Add(SEMObjectImageStatus.CampaignError, theme.GetPixel16ImageIndex("Campaign_Error_16.png"));
            this.dicObjStatusImages.Add(SEMObjectImageStatus.AdGroupError, theme.GetPixel16ImageIndex("AdGroup_Error_16.png"));
            this.dicObjStatusImages.Add(SEMObjectImageStatus.PhoenixAccountError, theme.GetPixel16ImageIndex("Account_Error_16.png"));

            this.dicObjStatusImages.Add(SEMObjectImageStatus.CampaignWarning, theme.GetPixel16ImageIndex("Campaign_Warning_16.png"));
            this.dicObjStatusImages.Add(SEMObjectImageStatus.AdGroupWarning, theme.GetPixel16ImageIndex("AdGroup_Warning_16.png"));
            this.dicObjStatusImages.Add(SEMObjectImageStatus.PhoenixAccountWarning, theme.GetPixel16ImageIndex("Account_16.png"));

            this.dicObjStatusImages.Add(SEMObjectImageStatus.Locked, theme.GetPixel16ImageIndex("Lock_16.png"));

            this.dicObjStatusImages.Add(SEMObjectImageStatus.Download, theme.GetPixel16ImageIndex("Download_16.png"));
            this.dicObjStatusImages.Add(SEMObjectImageStatus.DownloadError, theme.GetPixel16ImageIndex("Download_Error_16.png"));

            this.dicObjStatusImages.Add(SEMObjectImageStatus.Upload, theme.GetPixel16ImageIndex("Upload_16.png"));
            this.dicObjStatusImages.Add(SEMObjectImageStatus.UploadError, theme.GetPixel16ImageIndex("Upload_Error_16.png"));

            // The indexes stored above refer to this list, so the tree must use it for the icons
            // to match.
            this.AccountsTreeView.ImageList = theme.Pixel16ImageList;

            this.AccountsTreeView.ShowNodeToolTips = false;
            this.ObjectCache = (ISEMObjectCacheService)SEMObjectServicesContainer.GeneralServiceContainer.GetService(typeof(ISEMObjectCacheService));

            this.reloadChanger = ReloadTreeManager.Instance();
            this.reloadChanger.ReloadTreeChanged += this.reloadChanger_ReloadTreeChanged;
        }

        /// <summary>
        /// Handles broadcasts from the shared ReloadTreeManager, which may arrive on any thread, so
        /// each branch marshals to the UI thread with Invoke. A full reload rebuilds the root from
        /// the supplied users; otherwise each object is refreshed in place through
        /// ReloadTreeNodeOnDemand.
        /// </summary>
        private void reloadChanger_ReloadTreeChanged(object sender, TreeNodeEventArgs e)
        {
            if (e.IsReloadAll)
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action<TreeNode, IEnumerable<SEMObjectBase>>
                        (this.LoadAdObjects), null, e.ReloadObjects);
                }
                else
                {
                    this.LoadAdObjects(null, e.ReloadObjects);
                }
            }
            else
            {
                foreach (var obj in e.ReloadObjects)
                {
                    if (this.InvokeRequired)
                    {
                        this.Invoke(new UpdateNodeHandler(this.ReloadTreeNodeOnDemand), obj);
                    }
                    else
                    {
                        this.ReloadTreeNodeOnDemand(obj);
                    }
                }
            }
        }

        /// <summary>
        /// Pads the text of a changed node with trailing spaces so the label has room when
        /// UpdateAdObjectTreeNodeStateImage renders it in bold. Example: "Summer Sale" has 11
        /// characters and 2 space-separated pieces, so padCount = 11/6 + 2/4 = 1 + 0 = 1 and the
        /// text becomes "Summer Sale ".
        /// </summary>
        private void TreeNodeRegulator(ref TreeNode regulatorNode)
        {
            SEMObjectBase semObject = regulatorNode.Tag as SEMObjectBase;
            if (semObject != null && semObject.LocalStatus != SEMObjectStatus.NoChange)
            {
                // Existing padding is trimmed first, so repeated calls do not keep lengthening the
                // text.
                string taggedText = regulatorNode.Text.TrimEnd(' ');
                int pieceCount = taggedText.Split(new string[] { " " }, StringSplitOptions.None).Length;
                int padCount = (regulatorNode.Text.Length / 6) + (pieceCount / 4);
                StringBuilder builder = new StringBuilder(padCount);
                for (int i = 0; i < padCount; i++)
                {
                    builder.Append(" ");
                }
                regulatorNode.Text = taggedText + builder.ToString();
            }
        }

        /// <summary>
        /// Builds a node tagged with the object; the tooltip and state image are set before padding
        /// because the padding rule reads the same LocalStatus that picks the bold font.
        /// </summary>
        private TreeNode CreateAdObjectTreeNode(SEMObjectBase semObj, int imageIndex)
        {
            TreeNode treeNode = new TreeNode(semObj.Name, imageIndex, imageIndex);
            treeNode.Tag = semObj;

            this.UpdateAdObjectTreeNodeToolTipText(treeNode);
            this.UpdateAdObjectTreeNodeStateImage(treeNode);
            TreeNodeRegulator(ref treeNode);
            return treeNode;
        }

        /// <summary>
        /// The placeholder child is untagged; IsTreeNodeLoaded relies on exactly one untagged child
        /// to mean "children not loaded yet", and its presence makes the tree draw an expand glyph.
        /// </summary>
        private TreeNode CreateDelayLoadTreeNode()
        {
            return new TreeNode();
        }

        /// <summary>
        /// Marshals the root-level add to the UI thread because LoadAdObjects(TreeNode, ...) can be
        /// reached from non-UI threads.
        /// </summary>
        private void AddAccountTreeViewNode(TreeNode node)
        {
            if (this.AccountsTreeView.InvokeRequired)
            {
                this.AccountsTreeView.Invoke(new Func<TreeNode, int>(this.AccountsTreeView.Nodes.Add), node);
            }
            else
                this.AccountsTreeView.Nodes.Add(node);
        }

        /// <summary>
        /// Loads the ad objects.
        /// </summary>
        public void LoadAdObjects()
        {
            // Starts an asynchronous load of the whole tree; nothing happens if a load is already
            // running.
            BackGroundWorkLoadAdObjects(new LoadArgs(null, SEMObjectType.AdGroup));
        }

        /// <summary>
        /// Runs on the worker thread; the overload it calls marshals all tree changes back through
        /// Invoke.
        /// </summary>
        void loadWorkder_DoWork(object sender, DoWorkEventArgs e)
        {
            LoadArgs args = e.Argument as LoadArgs;
            SEMObjectType levelType = args.LoadLeafType;
            SearchEngineType? searchType = args.SearchType;
            LoadAdObjects(levelType, searchType, false);
        }

        /// <summary>
        /// Runs after DoWork ends, including when it threw; cleanup happens before any error is
        /// reported so the tree is never left disabled.
        /// </summary>
        void loadWorkder_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            OnloadCompleted();

            if (e.Error != null)
            {
                ExceptionHandler.HandleError(e.Error);
            }
        }

        /// <summary>
        /// Re-invokes itself on the UI thread if needed. Disposing and nulling the worker here is
        /// what allows the next BackGroundWorkLoadAdObjects call to start a new load.
        /// </summary>
        private void OnloadCompleted()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(OnloadCompleted));
            }
            else
            {
                this.AccountsTreeView.VisibleChanged -= AccountsTreeView_VisibleChanged;
                this.AccountsTreeView.Enabled = true;

                if (this.loadWorkder != null)
                {
                    this.loadWorkder.Dispose();
                    this.loadWorkder = null;
                }

                this.AccountsTreeView.Nodes.Remove(loadingNode);
                this.Cursor = Cursors.Default;

                if (objectLoaded != null)
                    objectLoaded(this.AccountsTreeView, EventArgs.Empty);
            }
        }

        /// <summary>
        /// When the control becomes visible with an empty tree, shows the loading node and a wait
        /// cursor, both undone in OnloadCompleted.
        /// </summary>
        private void AccountsTreeView_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                if (this.AccountsTreeView.Nodes.Count == 0)
                {
                    this.AccountsTreeView.Nodes.Add(loadingNode);
                    this.Cursor = Cursors.WaitCursor;
                }
            }
        }

        /// <summary>
        /// Only one load may run at a time: if a worker already exists the call is ignored. The
        /// tree is cleared and disabled before the worker starts, so the user cannot expand stale
        /// nodes meanwhile.
        /// </summary>
        public void BackGroundWorkLoadAdObjects(LoadArgs loadArg)
        {
            if (this.loadWorkder == null)
            {
                this.loadWorkder = new BackgroundWorker();
                this.loadWorkder.DoWork += loadWorkder_DoWork;
                this.loadWorkder.RunWorkerCompleted += loadWorkder_RunWorkerCompleted;
                this.AccountsTreeView.Nodes.Clear();
                this.AccountsTreeView.Enabled = false;
                this.loadWorkder.RunWorkerAsync(loadArg);
            }
        }

        /// <summary>
        /// Loads the ad objects.
        /// </summary>
        /// <param name="prentNode">The parent node.</param>
        /// <param name="users">The users.</param>
        protected virtual void LoadAdObjects(TreeNode prentNode, IEnumerable<SEMObjectBase> users)
        {
            TreeNode accountNode = null;

            // Without both a current user and a current account no account node is built, and the
            // empty-account node is shown instead.
            if (SEMObjectManagementManager.Manager.CurrentUser != null && SEMObjectManagementManager.Manager.CurrentAccount != null)
            {
                // Users are matched to the current user by hash code, and the account must be
                // among that user's children, matched by ID.
                foreach (var user in users.Where(u => u.GetHashCode() == SEMObjectManagementManager.Manager.CurrentUser.GetHashCode()))
                {
                    var accts = user.Children.Where(acc => acc.ID == SEMObjectManagementManager.Manager.CurrentAccount.ID);
                    if (accts.Count() > 0)
                    {
                        accountNode = CreateAdObjectTreeNode(SEMObjectManagementManager.Manager.CurrentAccount,
                                dicObjTypeImages[SEMObjectManagementManager.Manager.CurrentAccount.ObjectDetailType]);
                        // Accounts that are locked, or a leaf level of Account, get no
                        // placeholder, so they cannot be expanded.
                        if (_leafLevel != SEMObjectType.Account && (SEMObjectManagementManager.Manager.CurrentAccount.LocalState & ObjectState.Locked) != ObjectState.Locked)
                        {
                            accountNode.Nodes.Add(CreateDelayLoadTreeNode());
                            // Requests expansion; when BeforeExpand fires, ExpendNode replaces the
                            // placeholder with the account's campaigns.
                            accountNode.Expand();
                        }
                        if (prentNode != null)
                        {
                            prentNode.Nodes.Add(accountNode);
                        }
                        else
                        {
                            this.AddAccountTreeViewNode(accountNode);
                        }
                    }
                }
            }
            // A supplied parent is added to the tree root whether or not an account was found
            // under it.
            if (prentNode != null)
            {
                this.AddAccountTreeViewNode(prentNode);
            }
            else if (accountNode == null)
            {
                this.AddAccountTreeViewNode(emptyAccountNode);
            }

            // Selects the first root node, marshalled to the UI thread when needed, so the tree
            // starts with a selection.
            if (this.AccountsTreeView.Nodes.Count > 0)
            {
                Action action = () => this.AccountsTreeView.SelectedNode = this.AccountsTreeView.Nodes[0];

                if (this.InvokeRequired)
                {
                    this.Invoke(action);
                }
                else
                    action();
            }
        }

        /// <summary>
        /// Pumps the message loop while a background load is busy instead of blocking; the worker's
        /// Invoke calls and its completion handler need the UI thread to run, so a plain wait would
        /// never finish.
        /// </summary>
        private void WaitLoadWork()
        {
            while (this.loadWorkder != null && this.loadWorkder.IsBusy)
            {
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Accepts only types whose enum values lie from Account to AdGroup inclusive, the only
        /// types BuildSearchPath builds a path for.
        /// </summary>
        private bool IsEffectiveSEMObject(SEMObjectBase adObject)
        {
            return adObject != null && adObject.ObjectType >= SEMObjectType.Account
                && adObject.ObjectType <= SEMObjectType.AdGroup;
        }

        /// <summary>
        /// Root collection where lookups begin; overridable so a subclass can search under a
        /// different root.
        /// </summary>
        protected virtual TreeNodeCollection GetAccountsNodes()
        {
            return this.AccountsTreeView.Nodes;
        }

        /// <summary>
        /// Returns the chain from account down to the object by walking Parent links, e.g. an ad
        /// group yields [account, campaign, ad group]. Other object types yield null.
        /// </summary>
        private List<SEMObjectBase> BuildSearchPath(SEMObjectBase adObject)
        {
            List<SEMObjectBase> pathList = null;
            switch (adObject.ObjectType)
            {
                case SEMObjectType.Account:
                    pathList = new List<SEMObjectBase>(1);
                    pathList.Add(adObject);
                    break;

                case SEMObjectType.Campaign:
                    pathList = new List<SEMObjectBase>(2);
                    pathList.Add(adObject.Parent);
                    pathList.Add(adObject);
                    break;

                case SEMObjectType.AdGroup:
                    pathList = new List<SEMObjectBase>(3);
                    pathList.Add(adObject.Parent.Parent);
                    pathList.Add(adObject.Parent);
                    pathList.Add(adObject);
                    break;

                default:

                    break;
            }

            return pathList;
        }

        /// <summary>
        /// Scans one level only and returns the first node whose tagged object has the same detail
        /// type and ID, or null; untagged placeholder and loading nodes never match.
        /// </summary>
        private TreeNode FindAdObjectNode(SEMObjectBase adObject, TreeNodeCollection nodes)
        {
            TreeNode result = null;

            foreach (TreeNode node in nodes)
            {
                SEMObjectBase tagBaseObj = node.Tag as SEMObjectBase;

                if (tagBaseObj != null
                    && tagBaseObj.ObjectDetailType == adObject.ObjectDetailType
                    && tagBaseObj.ID == adObject.ID
                    )
                {
                    result = node;
                    break;
                }
            }

            return result;
        }

        /// <summary>
        /// Finds the ad object tree node.
        /// </summary>
        /// <param name="adObject">The ad object.</param>
        /// <param name="deepFind">if set to <c>false</c> [deep find].</param>
        /// <returns></returns>
        public TreeNode FindAdObjectTreeNode(SEMObjectBase adObject, bool deepFind)
        {
            TreeNode treeNode = null;
            TreeNodeCollection nodes = this.GetAccountsNodes();
            List<SEMObjectBase> searchPath = BuildSearchPath(adObject);

            foreach (SEMObjectBase objPath in searchPath)
            {
                treeNode = FindAdObjectNode(objPath, nodes);

                // Stops on a missing level, on a one-item path, or on reaching the object itself;
                // in the first case the result is null.
                if (treeNode == null || searchPath.Count == 1 || (objPath.ID == adObject.ID && objPath.ObjectDetailType == adObject.ObjectDetailType))
                {
                    break;
                }
                else if (deepFind == false && IsTreeNodeLoaded(treeNode) == false)
                {
                    treeNode = null;
                    break;
                }

                // With deepFind, loading the intermediate node here creates the children searched
                // at the next level.
                ExpendNode(treeNode);

                nodes = treeNode.Nodes;
            }

            return treeNode;
        }

        /// <summary>
        /// The tooltip is the bare object name, without the padding TreeNodeRegulator adds to the
        /// node text.
        /// </summary>
        private void UpdateAdObjectTreeNodeToolTipText(TreeNode node)
        {
            SEMObjectBase semObj = node.Tag as SEMObjectBase;
            if (semObj != null)
            {
                string tt = semObj.Name;
                node.ToolTipText = tt;
            }
        }

        /// <summary>
        /// Updates the ad object tree node state image.
        /// </summary>
        /// <param name="node">The node.</param>
        private void UpdateAdObjectTreeNodeStateImage(TreeNode node)
        {
            int imageIndex;

            SEMObjectBase semObj = node.Tag as SEMObjectBase;

            if (semObj != null)
            {
                if (semObj.LocalStatus != SEMObjectStatus.NoChange
                    && semObj.LocalStatus != SEMObjectStatus.Deleted)
                {
                    Font ft = new Font(this.AccountsTreeView.Font, FontStyle.Bold);
                    node.NodeFont = ft;
                }

                else if (semObj.LocalStatus == SEMObjectStatus.Deleted)
                {
                    Font ft = new Font(this.AccountsTreeView.Font, FontStyle.Bold | FontStyle.Strikeout);
                    node.ForeColor = System.Drawing.Color.Gray;
                    node.NodeFont = ft;
                }
                else if (semObj.IsServerDeleted)
                {
                    Font ft = new Font(this.AccountsTreeView.Font,FontStyle.Strikeout);
                    node.ForeColor = System.Drawing.Color.Gray;
                    node.NodeFont = ft;
                }

                else if (semObj.LocalStatus == SEMObjectStatus.NoChange)
                {
                    Font ft;

                    if (semObj.HasChangedChild)
                        ft= new Font(this.AccountsTreeView.Font, FontStyle.Bold);
                    else
                        ft = new Font(this.AccountsTreeView.Font, FontStyle.Regular);
                    
                    node.ForeColor = this.AccountsTreeView.ForeColor;
                    node.NodeFont = ft;
                }
                else
                {
                    Font ft = new Font(this.AccountsTreeView.Font, node.NodeFont == null ? FontStyle.Regular : node.NodeFont.Style);

                    node.ForeColor = this.AccountsTreeView.ForeColor;
                    node.NodeFont = ft;
                }
                

                // A status icon, when there is one, takes precedence over the object's type icon.
                SEMObjectImageStatus? imgStatus = GetImageStatus(semObj);

                if (imgStatus.HasValue)
                {
                    imageIndex = dicObjStatusImages[imgStatus.Value];
                }
                else
                {
                    imageIndex = dicObjTypeImages[semObj.ObjectDetailType];
                }
            }
            else
            {
                // A node without an object tag gets no icon.
                imageIndex = -1;
            }

            // Normal and selected images are set together so the icon does not change when the
            // node is selected.
            if (node.ImageIndex != imageIndex)
            {
                node.ImageIndex = node.SelectedImageIndex = imageIndex;
            }
        }

        /// <summary>
        /// Picks at most one status icon in priority order: locked, download error, upload error,
        /// contained error, then warning. Each check accepts either of two flags. Error and warning
        /// icons exist only for accounts, campaigns and ad groups; other detail types, and objects
        /// with no flags set, yield null.
        /// </summary>
        private SEMObjectImageStatus? GetImageStatus(SEMObjectBase semObj)
        {
            SEMObjectImageStatus? imgStatus = null;

            if ((semObj.LocalState & ObjectState.Locked) == ObjectState.Locked)
            {
                imgStatus = SEMObjectImageStatus.Locked;
            }
            else if ((semObj.LocalState & ObjectState.DownLoadError) == ObjectState.DownLoadError || (semObj.LocalState & ObjectState.DownErrorState) == ObjectState.DownErrorState)
            {
                imgStatus = SEMObjectImageStatus.DownloadError;
            }
            else if ((semObj.LocalState & ObjectState.UploadError) == ObjectState.UploadError || (semObj.LocalState & ObjectState.UpErrorState) == ObjectState.UpErrorState)
            {
                imgStatus = SEMObjectImageStatus.UploadError;
            }
            else if ((semObj.LocalState & ObjectState.ContainError) == ObjectState.ContainError || (semObj.LocalState & ObjectState.ContainErrorState) == ObjectState.ContainErrorState)
            {
                switch (semObj.ObjectDetailType)
                {
                    case SEMObjectDetailType.PhoenixAccount:
                        imgStatus = SEMObjectImageStatus.PhoenixAccountError;
                        break;
                    case SEMObjectDetailType.Campaign:
                        imgStatus = SEMObjectImageStatus.CampaignError;
                        break;
                    case SEMObjectDetailType.AdGroup:
                        imgStatus = SEMObjectImageStatus.AdGroupError;
                        break;
                    default:
                        break;
                }
            }
            else if ((semObj.LocalState & ObjectState.Warning) == ObjectState.Warning || (semObj.LocalState & ObjectState.WarnState) == ObjectState.WarnState)
            {
                switch (semObj.ObjectDetailType)
                {
                    case SEMObjectDetailType.PhoenixAccount:
                        imgStatus = SEMObjectImageStatus.PhoenixAccountWarning;
                        break;
                    case SEMObjectDetailType.Campaign:
                        imgStatus = SEMObjectImageStatus.CampaignWarning;
                        break;
                    case SEMObjectDetailType.AdGroup:
                        imgStatus = SEMObjectImageStatus.AdGroupWarning;
                        break;
                    default:
                        break;
                }
            }

            return imgStatus;
        }

        /// <summary>
        /// Reloads the tree node on demand.
        /// </summary>
        /// <param name="semObj">The sem obj.</param>
        protected virtual void ReloadTreeNodeOnDemand(SEMObjectBase semObj)
        {
            WaitLoadWork();

            if (IsEffectiveSEMObject(semObj))
            {
                TreeNode treeNode = FindAdObjectTreeNode(semObj, false);

                if (treeNode != null)
                {
                    string objName = semObj.Name;
                    // The text is replaced only when the name differs.
                    if (treeNode.Text != objName)
                    {
                        treeNode.Text = objName;
                        this.UpdateAdObjectTreeNodeToolTipText(treeNode);
                    }

                    UpdateAdObjectTreeNodeStateImage(treeNode);

                    // Old children are discarded; non-leaf nodes get a fresh placeholder and are
                    // re-expanded, so their children are rebuilt from the current object graph.
                    treeNode.Nodes.Clear();

                    if (semObj.ObjectType != _leafLevel)
                    {
                        treeNode.Nodes.Add(CreateDelayLoadTreeNode());
                        ExpendNode(treeNode);
                    }
                }
            }
        }

        /// <summary>
        /// A node counts as unloaded only when its sole child is untagged; nodes with no children
        /// or with real children count as loaded.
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
        /// Adds one node per child object, sorted by name. Each child's detail type must have an
        /// entry in dicObjTypeImages. Children below the leaf level that are not locked get a
        /// placeholder so they can be expanded later.
        /// </summary>
        private void LoadChildren(TreeNode parentNode)
        {
            SEMObjectBase parentObj = parentNode.Tag as SEMObjectBase;
            var children = parentObj.Children.OrderBy(chd => chd.Name);

            if (children.Count() > 0)
            {
                TreeNode childNode;

                foreach (var item in children)
                {
                    childNode = CreateAdObjectTreeNode(item, dicObjTypeImages[item.ObjectDetailType]);

                    if (item.ObjectType != _leafLevel && (item.LocalState & ObjectState.Locked) != ObjectState.Locked)
                    {
                        childNode.Nodes.Add(CreateDelayLoadTreeNode());    
                    }

                    parentNode.Nodes.Add(childNode);
                }
            }
        }

        /// <summary>
        /// Expends the node.
        /// </summary>
        /// <param name="expandNode">The expand node.</param>
        protected virtual void ExpendNode(TreeNode expandNode)
        {
            if (!IsTreeNodeLoaded(expandNode))
            {
                expandNode.Nodes.Clear();
                if (expandNode.Tag as SEMObjectBase != null && !(expandNode.Tag is SEMAdGroupBase))
                {
                    LoadChildren(expandNode);
                }
            }
        }

        /// <summary>
        /// Records the leaf level and search engine, then gathers all users ordered by search
        /// engine ID. On reload it drops each user's cached descendants under a lock on the cache,
        /// reloads their children and restores the saved current user and account. Tree updates are
        /// marshalled to the UI thread.
        /// </summary>
        public virtual void LoadAdObjects(SEMObjectType leafLevel, SearchEngineType? searchType, bool isReload)
        {
            this._leafLevel = leafLevel;
            this.searchEngine = searchType;
            var users = VeldaBex.SEMObjectManagement.SEMObjectManagementManager.Manager.GetAllUsers().OrderBy(obj => obj.SearchEngineID).ToList();

            foreach (SEMObjectBase user in users)
            {
                if (isReload)
                {
                    lock (this.ObjectCache)
                    {
                        this.ObjectCache.RemoveDescendant(user);                  
                    }
                    user.Children.Reload();
                }
            }

            if (isReload)
            {
                InitCurrentConfig(users);
            }

            if (this.InvokeRequired)
            {
                this.Invoke(new Action<bool, IEnumerable<SEMObjectBase>>(LoadUsers), isReload, users);
            }
            else
            {
                LoadUsers(isReload, users);
            }
        }

        /// <summary>
        /// A normal load builds the tree directly. A reload instead raises the shared manager's
        /// tree reload with the users, so its subscribers, this control included, rebuild through
        /// reloadChanger_ReloadTreeChanged.
        /// </summary>
        private void LoadUsers(bool isReload, IEnumerable<SEMObjectBase> users)
        {
            this.AccountsTreeView.Nodes.Clear();
            if (isReload)
            {
                reloadChanger.OnReloadTreeNodes(users, true);
            }
            else
            {
                LoadAdObjects(null, users);
            }
        }

        /// <summary>
        /// Reloads customer settings and reads the saved user and account IDs. The first user whose
        /// ID matches becomes current, and its matching child becomes the current account, or null
        /// if none matches. If no user matches, the current selection is left as it was.
        /// </summary>
        private void InitCurrentConfig(IEnumerable<SEMObjectBase> users)
        {
            CustomerSettingHelper.Load();
            IConfigService configService = DefaultConfigService.GetConfigService();
            CurrentAccountSection sandBoxSection = configService.GetUserConfig<CurrentAccountSection>();

            foreach (SEMObjectBase user in users)
            {
                if (user.ID == sandBoxSection.UserID && sandBoxSection.UserID != null)
                {
                    SEMObjectManagementManager.Manager.CurrentUser = user as SEMUserBase;
                    SEMObjectManagementManager.Manager.CurrentAccount = user.Children.FirstOrDefault(
                            account => account.ID == sandBoxSection.AccountID && sandBoxSection.AccountID != null) as SEMAccountBase;
                    break;
                }
            }
        }

        /// <summary>
        /// Unsubscribes from the shared reload manager when the window handle goes away, so later
        /// broadcasts no longer reach this control through Invoke.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            if (LicenseManager.UsageMode != LicenseUsageMode.Designtime)
            {
                this.DisposeEvents();
            }

            base.OnHandleDestroyed(e);
        }

        private void DisposeEvents()
        {
            if (this.reloadChanger != null)
            {
                this.reloadChanger.ReloadTreeChanged -= this.reloadChanger_ReloadTreeChanged;
            }
        }

        /// <summary>
        /// Loads children just before a node opens; failures are passed to ExceptionHandler instead
        /// of escaping the event.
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

        /// <summary>
        /// Disposes the designer component container before the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: docks the tree view to fill the control and wires BeforeExpand for lazy
        /// loading.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AccountsTreeView = new ThreeStateTreeView();
            this.SuspendLayout();
            // 
            // AccountsTreeView
            // 
            this.AccountsTreeView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.AccountsTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AccountsTreeView.Location = new System.Drawing.Point(0, 0);
            this.AccountsTreeView.Name = "AccountsTreeView";
            this.AccountsTreeView.Size = new System.Drawing.Size(237, 371);
            this.AccountsTreeView.TabIndex = 0;
            this.AccountsTreeView.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.AccountsTreeView_BeforeExpand);
            // 
            // AdObjectThreeStateTree
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.AccountsTreeView);
            this.Name = "AdObjectThreeStateTree";
            this.Size = new System.Drawing.Size(237, 371);
            this.ResumeLayout(false);
        }
    }
}
