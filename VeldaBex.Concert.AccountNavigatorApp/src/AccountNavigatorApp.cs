/*
 * Shows accounts and their child objects in a lazily created tree control, keeps that tree in step
 * with the create, delete, update, validate and refresh events of the global object handler, and
 * starts the matching app whenever the user navigates to a node. Selecting an object first loads
 * every level of its parent chain, up to the enclosing Search-type object, so the node exists
 * before it is chosen. A change in the current account infos refreshes the tree at once when this
 * is the current navigator; otherwise the Invalidated flag defers the refresh to the next
 * OnActivated. Several commands return their results by writing them into their own Tag.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using VeldaBex.Concert.AccountNavigatorApp.Binders;
using VeldaBex.Concert.AccountNavigatorApp.Controls;
using VeldaBex.Concert.AccountNavigatorApp.Providers;
using VeldaBex.Concert.Common;
using VeldaBex.Concert.Common.UI;
using VeldaBex.Concert.Configuration;
using VeldaBex.Concert.Core;
using VeldaBex.Concert.Core.Command;
using VeldaBex.Concert.Handlers;
using VeldaBex.Concert.SEMObjectEditing;
using VeldaBex.Concert.SEMObjectEditing.Utils;
using VeldaBex.Concert.SEMObjectManagement;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.Security;
using VeldaBex.Concert.StringManagement.Crossover;
using VeldaBex.Search.Presentation;
using VeldaBex.Concert.Static.Properties;

namespace VeldaBex.Concert.AccountNavigatorApp
{
    [AppInfo("A790B43B-BC2D-42AC-8390-D393CE300440", AppName, "1.0", "veldaBex LLC", "navigatorGroup|1")]
    public partial class AccountNavigatorApp : Navigator
    {
        #region constant

        /// <summary>
        /// Must stay a compile-time constant because the AppInfo attribute on the class takes it as
        /// the app name.
        /// </summary>
        public const string AppName = "AccountNavigator";

        #endregion

        #region field

        /// <summary>
        /// Backing field for NavigatorControl, null until that property is first read; Select
        /// returns early while it is null, and the handler event methods use this field directly.
        /// </summary>
        private AccountNavigatorControl control;
        /// <summary>
        /// Created in RegisterCommands; its Enabled flag is recomputed every time the context menu
        /// is about to show.
        /// </summary>
        private CommandBag pastePhoniex;
        /// <summary>
        /// Created once in the constructor and installed as the CustomContentService content host
        /// on every activation.
        /// </summary>
        AccountNavigatorContentHost contentHost;
        /// <summary>
        /// Like GetCurrentObjectNameCommand, this command's handler stores its answer in the
        /// command's own Tag, so a caller executes the command and then reads Tag.
        /// </summary>
        private CommandBag GetCurrentAccountNameCommand;
        private CommandBag GetCurrentObjectNameCommand;
        #endregion

        public AccountNavigatorApp()
        {
            this.contentHost = new AccountNavigatorContentHost();
        }

        /// <summary>
        /// Refreshes immediately only when this instance is the host's current navigator; otherwise
        /// it just marks the data stale for OnActivated.
        /// </summary>
        private void SecurityService_CurrentAccountInfosChanged(object sender, EventArgs e)
        {
            if (ReferenceEquals(NavigatorService.Default.NavigatorHost.CurrentNavigator, this))
            {
                NavigatorControl.RefreshData();
            }
            else
            {
                this.Invalidated = true;
            }
        }

        #region helper property

        /// <summary>
        /// Set when account infos change while another navigator is shown; OnActivated refreshes
        /// once and clears it.
        /// </summary>
        bool Invalidated { get; set; }

        public override string Title
        {
            get { return SR.GetString("AccountNavigator_AppTitle"); }
        }

        public override string Description
        {
            get { return SR.GetString("AccountNavigator_AppDescription"); }
        }

        public override Image SmallImage
        {
            get { return Resources.Accounts_24; }
        }

        public Theme Theme
        {
            get { return ThemeService.Default.Theme; }
        }

        protected ContextMenuBinder ContextMenuBinder { get; private set; }

        protected IAccountNavigatorProvider Provider
        {
            get { return AccountNavigatorProvider.Default; }
        }

        protected GlobalObjectHandler Handler
        {
            get { return GlobalObjectHandler.Instance; }
        }
        #endregion

        #region Override Method

        /// <summary>
        /// Returns early when the control does not exist yet, when obj is not a SEMObjectBase, or,
        /// if a node is already selected, when that node already holds an equal object or obj is
        /// not navigable. The navigability check is skipped when nothing is selected.
        /// </summary>
        public override void Select(object obj)
        {
            SEMObjectBase currentObject = obj as SEMObjectBase;
            if (control == null || currentObject == null) return;

            NavigatorNode selectedNode = control.SelectedNavigatorNode as NavigatorNode;
            if (selectedNode != null && (currentObject.Equals(selectedNode.EditingObject) || !Utils.IsNavigable(currentObject))) return;

            // Loads children along the whole path so that FindNode below can see the target node.
            EnsureNavigatorNode(currentObject);

            NavigatorNode node = control.FindNode(currentObject);
            if (node != null)
            {
                control.SelectedNavigatorNode = node;
            }
        }

        /// <summary>
        /// Walks the path top-down so that each parent's children exist before the next level is
        /// loaded.
        /// </summary>
        private void EnsureNavigatorNode(SEMObjectBase targetObject)
        {
            foreach (SEMObjectBase item in GetObjectPath(targetObject))
            {
                control.LoadChildren(item, false);
            }
        }

        /// <summary>
        /// Collects the object and its ancestors, stopping after the first Search-type object or at
        /// a null Parent, then reverses the list into top-down order. Example: C with parent B,
        /// whose parent A is of type Search, gives [C, B, A], which is returned as [A, B, C]. A
        /// null target gives an empty array.
        /// </summary>
        private SEMObjectBase[] GetObjectPath(SEMObjectBase targetObject)
        {
            List<SEMObjectBase> list = new List<SEMObjectBase>();

            if (targetObject != null)
            {
                SEMObjectBase parent;
                do
                {
                    list.Add(targetObject);

                    if (targetObject.ObjectType == SEMObjectType.Search)
                    {
                        break;
                    }

                    parent = targetObject.Parent;
                    targetObject = parent;
                } while (parent != null);

                list.Reverse();
            }

            return list.ToArray();
        }

        #endregion

        #region override
        /// <summary>
        /// Reading NavigatorControl here creates the control if it does not exist yet; the binder's
        /// ShowingCommandShell event drives the paste command's enabled state.
        /// </summary>
        protected override void AddBinders()
        {
            ContextMenuBinder binder = new ContextMenuBinder(this.NavigatorControl);
            binder.ShowingCommandShell += new EventHandler<ShowingCommandShellEventArgs>(binder_ShowingCommandShell);
            CommandService.Default.AddBinder(binder);
        }

        /// <summary>
        /// Paste is enabled only when the menu's object is a SEMObjectBase whose detail type
        /// AppUtils.CanPaste accepts; a null or other object disables it.
        /// </summary>
        private void binder_ShowingCommandShell(object sender, ShowingCommandShellEventArgs e)
        {
            SEMObjectBase obj = e.Object as SEMObjectBase;
            pastePhoniex.Enabled = !ReferenceEquals(obj, null) && AppUtils.CanPaste(obj.ObjectDetailType);
        }

        protected override void RegisterCommands()
        {
            // Paste is bound to the AccountNavigatorContextMenu for the Account detail type.
            this.pastePhoniex = (CommandBag)RegisterConstantCommand()
                .Text("Paste")
                .Image(Theme.GetPixel16Image("Paste_16"), null)
                .OnEvent(AppUtils.SelectionalPaste)
                .Bind("AccountNavigatorContextMenu", SEMObjectDetailType.Account.ToString(), 2)
                .Tag(true);

            // These commands get fresh unique IDs and are reached through their name strings,
            // which are kept exactly as spelled.
            CommandService.Default.RegisterConstantCommand(CommandID.NewUnique(), "GetAccoutsInformation")
                .OnEvent(GetAccountInfomation);

            this.GetCurrentAccountNameCommand = (CommandBag)CommandService.Default.RegisterConstantCommand(CommandID.NewUnique(), "GetCurrentAccoutName").OnEvent(GetCurrentAccountName);
            this.GetCurrentObjectNameCommand = (CommandBag)CommandService.Default.RegisterConstantCommand(CommandID.NewUnique(), "GetCurrentObjectName").OnEvent(GetCurrentObjectName);

        }

        /// <summary>
        /// Tag becomes an empty string rather than null when there is no current account.
        /// </summary>
        private void GetCurrentAccountName(object sender, EventArgs args)
        {
            var name = GlobalCachedObject.Instance.CurrentAccount == null ? string.Empty : GlobalCachedObject.Instance.CurrentAccount.Name;
            this.GetCurrentAccountNameCommand.Tag = name;
        }

        /// <summary>
        /// Publishes the current object's FullName, or an empty string when none is cached.
        /// </summary>
        private void GetCurrentObjectName(object sender, EventArgs args)
        {
            var name = GlobalCachedObject.Instance.CurrentObject == null ? string.Empty : GlobalCachedObject.Instance.CurrentObject.FullName;
            this.GetCurrentObjectNameCommand.Tag = name;
        }
        private void GetAccountInfomation(object sender, EventArgs args)
        {
            TagEventArgs t = args as TagEventArgs;
        }
        #endregion

        #region override

        protected override List<NavigatorItem> CreateItems()
        {
            return null;
        }

        /// <summary>
        /// Returns the lazily created tree control, creating and wiring it on first call.
        /// </summary>
        protected override Control CreateControl()
        {
            return NavigatorControl;
        }
        #endregion

        #region private method

        /// <summary>
        /// Maps each object to its nearest navigable self-or-ancestor, dropping nulls and
        /// duplicates by Equals. Example: two non-navigable children of the same navigable parent P
        /// give [P]. A null array gives an empty one.
        /// </summary>
        private SEMObjectBase[] GetNavigableObjects(SEMObjectBase[] objects)
        {
            List<SEMObjectBase> list = new List<SEMObjectBase>();

            if (objects != null)
            {
                SEMObjectBase temp;
                foreach (SEMObjectBase t in objects)
                {
                    temp = GetNavigableObject(t);
                    if (temp != null && !list.Contains(temp))
                    {
                        list.Add(temp);
                    }
                }
            }

            return list.Distinct().ToArray();
        }

        /// <summary>
        /// Recurses up Parent until a navigable object is found; returns null when the chain ends
        /// without one.
        /// </summary>
        private SEMObjectBase GetNavigableObject(SEMObjectBase obj)
        {
            SEMObjectBase result = null;
            if (obj != null)
            {
                result = Utils.IsNavigable(obj) ? obj : GetNavigableObject(obj.Parent);
            }

            return result;
        }

        /// <summary>
        /// When one of the objects equals the globally cached current object but is a different
        /// instance, its data is copied into the cached instance. The cached reference itself stays
        /// the same and only its contents change; LocalStatus is assigned explicitly after CopyTo.
        /// </summary>
        private void ResetCachedObject(SEMObjectBase[] objects)
        {
            if (objects != null)
            {
                SEMObjectBase current = objects.FirstOrDefault(p => p.Equals(GlobalCachedObject.Instance.CurrentObject));
                if (current != null && !ReferenceEquals(current, GlobalCachedObject.Instance.CurrentObject))
                {
                    current.CopyTo(GlobalCachedObject.Instance.CurrentObject);
                    GlobalCachedObject.Instance.CurrentObject.LocalStatus = current.LocalStatus;
                }
            }
        }

        private void Bind()
        {
            NavigatorControl.RefreshData();
        }

        private void Bind(SEMObjectBase obj)
        {
            NavigatorControl.RefreshData(obj);
        }

        /// <summary>
        /// Expands each navigable node along the object's path, top-down, then selects the deepest
        /// node found. Navigated is detached meanwhile so that expansion cannot run
        /// NavigatorControl_Navigated, which would select and start an app for intermediate nodes;
        /// finally re-attaches it even on an exception.
        /// </summary>
        private void Expand(SEMObjectBase obj)
        {
            if (obj != null)
            {
                NavigatorNode currentNode = null;
                NavigatorControl.Navigated -= NavigatorControl_Navigated;
                try
                {
                    NavigatorNode oldNode = null;
                    foreach (SEMObjectBase so in GetObjectPath(obj))
                    {
                        oldNode = currentNode;
                        currentNode = NavigatorControl.FindNode(so);
                        if (currentNode == null)
                        {
                            break;
                        }

                        if (Utils.IsNavigable(so)) currentNode.Expand();
                    }

                    // The loop broke on a missing node, so the last found node is used instead; if
                    // the very first node was missing, both are null and nothing is selected.
                    if (currentNode == null)
                    {
                        currentNode = oldNode;
                    }
                }
                finally
                {
                    NavigatorControl.Navigated += NavigatorControl_Navigated;
                }

                // Select runs after the handler is re-attached, outside the try block.
                if (currentNode != null) Select((currentNode).EditingObject);
            }
        }

        /// <summary>
        /// Hands the object to the registered DownloadAccountsCommand as a single selected item;
        /// does nothing for a null object or when no command is registered under that name.
        /// </summary>
        private void DownloadAccount(SEMObjectBase targetObject)
        {
            if (targetObject != null)
            {
                CommandBag command = CommandService.Default.GetConstantCommand("DownloadAccountsCommand");
                if (command != null)
                {
                    command.Execute(this, new SelectedItemEventArgs(new[] { targetObject }));
                }
            }
        }

        #endregion

        #region override event


        /// <summary>
        /// Activates the ribbon's Home context tab, installs this app's content host, applies any
        /// deferred refresh and only then calls the base.
        /// </summary>
        protected override void OnActivated(EventArgs e)
        {
            IRibbonCommandBinder homeBinder = CommandService.Default.GetBinder("MainRibbon") as IRibbonCommandBinder;
            if (homeBinder != null)
            {
                homeBinder.ActivateContextTab("Home", VeldaBex.Concert.StringManagement.Framework.SR.GetString("CommandBinders_Home"));
            }

            CustomContentService.Default.ContentHost = contentHost;

            if (this.Invalidated)
            {
                NavigatorControl.RefreshData();
                this.Invalidated = false;
            }

            base.OnActivated(e);
        }

        /// <summary>
        /// Mirrors OnActivated by deactivating the ribbon's Home context tab before the base runs.
        /// </summary>
        protected override void OnInactivated(EventArgs e)
        {
            IRibbonCommandBinder homeBinder = CommandService.Default.GetBinder("MainRibbon") as IRibbonCommandBinder;
            if (homeBinder != null)
            {
                homeBinder.InactivateContextTab("Home");
            }

            base.OnInactivated(e);
        }

        /// <summary>
        /// The five handlers subscribed here all work on the control field, so they expect the tree
        /// to exist by the time the global handler raises events.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            Handler.Created += new EventHandler<CreatedHandleResultEventArgs<SEMObjectBase>>(HandleCreate);
            Handler.Deleted += new EventHandler<DeletedHandleResultEventArgs<SEMObjectBase>>(HandleDelete);
            Handler.Updated += new EventHandler<UpdatedHandleResultEventArgs<SEMObjectBase>>(HandleUpdate);
            Handler.Validated += new EventHandler<ValidatedResultEventArgs<SEMObjectBase>>(HandleValidate);
            Handler.Refreshed += new EventHandler<RefreshHandleResultEventArgs<SEMObjectBase>>(HandleRefresh);
        }

        /// <summary>
        /// Only navigable objects are selected; any other object is ignored.
        /// </summary>
        private void Instance_OnCachedObjectChanged(SEMObjectBase obj)
        {
            if (Utils.IsNavigable(obj))
            {
                Select(obj);
            }
        }

        /// <summary>
        /// Search-type items are added as account roots and cached once each; the foreach casts
        /// each of them to SEMAccountBase.
        /// </summary>
        private void HandleCreate(object sender, CreatedHandleResultEventArgs<SEMObjectBase> e)
        {
            IEnumerable<SEMObjectBase> objects = e.Items.Where(p => p.ObjectType == SEMObjectType.Search);
            foreach (SEMAccountBase account in objects)
            {
                control.Add(account);
                if (!GlobalCachedObject.Instance.CachedAccounts.Contains(account))
                {
                    GlobalCachedObject.Instance.CachedAccounts.Add(account);
                }
            }

            IEnumerable<SEMObjectBase> objs = e.Items.Except(objects);
            // Navigable items are added in ObjectDetailType order. Non-navigable ones are not
            // added; instead their nearest navigable ancestors are refreshed.
            IEnumerable<SEMObjectBase> navigatableObjects = objs.Where(p => Utils.IsNavigable(p)).OrderBy(p => (int)p.ObjectDetailType);
            control.AddRange(navigatableObjects.ToArray());
            control.RefreshRange(GetNavigableObjects(objs.Except(navigatableObjects).ToArray()));
            // Selection only follows creation from Create or None, moving to the navigable
            // self-or-ancestor of the first item.
            if (e.UpdatingFrom == UpdatingFromType.Create || e.UpdatingFrom == UpdatingFromType.None)
            {
                Select(GetNavigableObject(e.Items.FirstOrDefault()));
            }
        }

        /// <summary>
        /// Accounts are removed from both the tree and the cache. Among the other navigable items,
        /// those still in New status are removed from the tree and the rest are refreshed;
        /// non-navigable items are filtered out.
        /// </summary>
        private void HandleDelete(object sender, DeletedHandleResultEventArgs<SEMObjectBase> e)
        {
            IEnumerable<SEMObjectBase> objects = e.Items.Where(p => p.ObjectType == SEMObjectType.Search);
            foreach (SEMAccountBase account in objects)
            {
                control.Remove(account);
                if (GlobalCachedObject.Instance.CachedAccounts.Contains(account))
                {
                    GlobalCachedObject.Instance.CachedAccounts.Remove(account);
                }
            }

            IEnumerable<SEMObjectBase> objs = e.Items.Except(objects);
            IEnumerable<SEMObjectBase> navigatableObjects = objs.Where(p => Utils.IsNavigable(p));
            IEnumerable<SEMObjectBase> newObjects = navigatableObjects.Where(p => p.LocalStatus == SEMObjectStatus.New && Utils.IsNavigable(p)).OrderBy(p => (int)p.ObjectDetailType);
            control.RemoveRange(newObjects.ToArray());
            objs = navigatableObjects.Except(newObjects);
            IEnumerable<SEMObjectBase> temp = this.GetNavigableObjects(objs.ToArray());
            if (temp.Any())
            {
                control.RefreshRange(temp.ToArray());
            }
            else
            {
                if (e.Items.Length > 0)
                {
                    SEMObjectBase obj = e.Items[0];
                    Action refreshApps = new Action(() =>
                        {
                            AppUtils.RefreshApps(obj.SearchEngineID, true, true);
                        });
                    // Runs the refresh on the control's synchronization context: it is posted when
                    // the calling context differs and runs inline otherwise.
                    SynchronizationContext current = SynchronizationContext.Current;
                    if (current != this.NavigatorControl.SynchronizationContext)
                    {
                        this.NavigatorControl.SynchronizationContext.Post(state =>
                        {
                            refreshApps();
                        }, null);
                    }
                    else
                    {
                        refreshApps();
                    }
                }
            }
        }

        /// <summary>
        /// Update and validate are handled the same way: the cached current object is synced, then
        /// the nodes of navigable items are refreshed.
        /// </summary>
        private void HandleUpdate(object sender, UpdatedHandleResultEventArgs<SEMObjectBase> e)
        {
            this.ResetCachedObject(e.Items);

            IEnumerable<SEMObjectBase> objects = e.Items.Where(p => Utils.IsNavigable(p));
            control.RefreshRange(objects.ToArray());
        }

        private void HandleValidate(object sender, ValidatedResultEventArgs<SEMObjectBase> e)
        {
            this.ResetCachedObject(e.Items);

            IEnumerable<SEMObjectBase> objects = e.Items.Where(p => Utils.IsNavigable(p));
            control.RefreshRange(objects.ToArray());
        }

        /// <summary>
        /// The first delegate records the selected node's object and its account, which is the
        /// object itself when it is Search-type and otherwise its SEMAccountBase parent. The second
        /// delegate uses those captured values to restore that selection after the account nodes
        /// are rebuilt.
        /// </summary>
        private void HandleRefresh(object sender, RefreshHandleResultEventArgs<SEMObjectBase> e)
        {
            SEMAccountBase account = null;
            SEMObjectBase semObj = null;

            UIThreadWorker.Work(() =>
            {
                NavigatorNode node = this.control.SelectedNode as NavigatorNode;
                if ((node) != null)
                {
                    semObj = node.EditingObject;
                    if (null != semObj)
                    {
                        if (semObj.ObjectType == SEMObjectType.Search)
                        {
                            account = semObj as SEMAccountBase;
                        }
                        else
                        {
                            account = semObj.GetParent<SEMAccountBase>();
                        }
                    }
                }                                
            }, () =>
            {
                this.ResetCachedObject(e.Items);

                // Fresh account instances are taken from the provider's local managed accounts,
                // matched by ID rather than by Equals.
                var accounts = this.GetToParent<SEMAccountBase>(e.Items);
                List<long> lstAccountId = accounts.Select(p => p.ID).ToList();
                accounts = Provider.GetLocalManagedAccounts().Where(p => lstAccountId.Contains(p.ID));

                NavigatorNode selectedNode = null;
                NavigatorControl.Navigated -= NavigatorControl_Navigated;

                try
                {
                    foreach (SEMAccountBase item in accounts)
                    {
                        NavigatorNode node = control.FindNode(item);
                        if (node != null)
                        {
                            // The node of the previously selected account is reset before it gets
                            // the new instance and its selection is cleared; other nodes get the
                            // new instance first and are reset with false.
                            if (node.EditingObject.Equals(account))
                            {
                                node.Reset(true);
                                node.EditingObject = item;
                                selectedNode = node;
                                NavigatorControl.SelectedNavigatorNode = null;
                            }
                            else
                            {
                                node.EditingObject = item;
                                node.Reset(false);
                            }
                        }
                    }
                }
                finally
                {
                    NavigatorControl.Navigated += NavigatorControl_Navigated;
                }

                // After Navigated is re-attached, apps are refreshed for the old selection's
                // search engine, and Expand re-selects it, with layout suspended meanwhile.
                if (null != selectedNode)
                {
                    control.SuspendLayout();
                    AppUtils.RefreshApps(semObj.SearchEngineID);
                    this.Expand(semObj);
                    control.ResumeLayout();
                }
            }, NavigatorControl);
        }

        #endregion

        #region private control method
        /// <summary>
        /// Double-checked locking on this ensures the control is built, filled and wired only once.
        /// The security service subscription sits inside that block, so it too is made once.
        /// </summary>
        protected AccountNavigatorControl NavigatorControl
        {
            get
            {
                if (control == null)
                {
                    lock (this)
                    {
                        if (control == null)
                        {
                            control = new AccountNavigatorControl(this);
                            control.RefreshData();
                            control.Navigating += new NavigatingEventHandler(NavigatorControl_Navigating);
                            control.Navigated += new NavigatedEventHandler(NavigatorControl_Navigated);
                            control.ChildrenLoaded += new ChildrenLoadedEventHandler(NavigatorControl_ChildrenLoaded);
                            SecurityService.Default.CurrentAccountInfosChanged += new EventHandler(SecurityService_CurrentAccountInfosChanged);
                        }
                    }
                }
                return control;
            }
        }

        private void NavigatorControl_Navigating(object sender, NavigatingEventArgs e)
        {
        }

        /// <summary>
        /// A null target node passes null account and object: Select then returns early, while
        /// AppStarter still receives the nulls.
        /// </summary>
        private void NavigatorControl_Navigated(object sender, NavigatedEventArgs e)
        {
            NavigatorControl.Invalidate();

            NavigatorNode node = e.TargetNode;
            SEMAccountBase account = (node != null) ? node.EditingAccount : null;
            SEMObjectBase item = (node != null) ? node.EditingObject : null;
            Select(item);
            AppStarter.Instance.Start(account, item, NavigatorControl);
        }

        /// <summary>
        /// When an account node ends up with no children, the user setting keyed by SearchEngineID,
        /// ID and "IsDownloaded" (default false) decides whether to ask. Example: engine 3 and ID
        /// 42 read "342IsDownloaded". Answering Yes starts the download command for that account.
        /// </summary>
        private void NavigatorControl_ChildrenLoaded(object sender, ChildrenLoadedEventArgs e)
        {
            if (e.ParentNode != null)
            {
                SEMObjectBase obj = e.ParentNode.EditingObject;
                if (obj is SEMAccountBase && e.ParentNode.Nodes.Count <= 0)
                {
                    bool isDownloaded = UserSettings.Instance.Get<bool>(obj.SearchEngineID.ToString() + obj.ID + "IsDownloaded", false);
                    if (!isDownloaded)
                    {
                        string text = SEMObjectUtils.GetObjectDetailTypeDisplayText(obj.ChildObjectDetailType);
                        if (SimpleMessageBox.Show(SR.GetString("AccountNavigator_ConfirmDownloadObject", text), SR.GetString("Question"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            DownloadAccount(obj);
                        }
                    }
                }
            }
        }
    }
    #endregion
}
