/*
 * The main editing window. On load it restores the stored user and account, the saved window
 * geometry and the splitter position, and builds the account tree, the search pane, the editor
 * pane and the confirm bar. Menu and toolbar items are bound to command IDs, and each ID runs a
 * begin/end handler pair from a command map. A tree selection or a filter change is written into
 * the shared QuickEditorSourceObject (current parent and filter), which the editor pane reads when
 * SetParent or SetFilter is called. The ignoreEvent flag is raised around programmatic changes so
 * the chained handlers don't reload the editor more than once. Download and upload pass through
 * confirmation and campaign-selection dialogs. Closing is refused while a server sync runs, and an
 * auto-update check starts after an account is available.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.ComponentModel;
using System.Linq;
using ExceptionHandler = VeldaBex.Shared.ExceptionHandler;

using VeldaBex.Search.Presentation;
using VeldaBex.Search.Presentation.Controls;

using VeldaBex.SEMObjects;
using VeldaBex.SEMObjects.Design;
using VeldaBex.SEMObjectManagement;
using VeldaBex.PhoenixManagementObjects;
using VeldaBex.PhoenixManagementObjects.Design;

using VeldaBex.Search.AdManagement.Filter;
using VeldaBex.Search.AdManagement.Controls;
using VeldaBex.Search.AdManagement.AccountManagement;
using VeldaBex.Search.AdManagement.Export;

using VeldaBex.Shared.ConfigManage;
using VeldaBex.Shared.MenuManage;
using MenuCommandService = VeldaBex.Shared.MenuManage.MenuCommandService;
using System.ComponentModel.Design;
using VeldaBex.Shared;
using System.Diagnostics;
using VeldaBex.AutoUpdate;
using VeldaBex.PhoenixManagementObjects.Design.EditTool;
using VeldaBex.Search.AdManagement.Import;
using VeldaBex.Search.AdManagement.Import.Wizard;
using VeldaBex.OptionConfig;
using System.Threading;
namespace VeldaBex.Search.AdManagement
{
    public partial class QuickEditor : SageForm, ICommandHandler
    {
        /// <summary>
        /// Opened in the default browser when the logo label on the top toolbar is clicked.
        /// </summary>
        const string URLBaiduLogo = "http://editor.baidu.com/index.do";
        /// <summary>
        /// Opened in the default browser by the Support item of the Help menu.
        /// </summary>
        const string URLBaiduOnlineSupport = "http://support.baidu.com/?module=default&controller=index&action=node&nodeid=3791";

        /// <summary>
        /// Milliseconds between auto-update timer ticks. With 3000, the timer checks every three
        /// seconds whether a server sync is still running before it starts the background update
        /// check.
        /// </summary>
        const int UpdateTimerInterval = 3000;

        /// <summary>
        /// Created by InitAutoUpdate and set back to null by CleanTimer. It is null whenever no
        /// timed update check is pending, which lets CleanTimer be called repeatedly without
        /// effect.
        /// </summary>
        System.Windows.Forms.Timer updateTimer;
        /// <summary>
        /// Holds the shared AutoUpdate instance that StarAutoUpdate last started.
        /// </summary>
        VeldaBex.AutoUpdate.AutoUpdate autoUpdate;

        /// <summary>
        /// Bar docked above the search pane. It is visible only while the current account has
        /// server-side changes that have not been reviewed. Confirming it marks the account
        /// reviewed and reloads the tree.
        /// </summary>
        PhoenixConfirmChangeControl confirmControl;
        /// <summary>
        /// Left panel whose account tree drives the current parent. Its tree events are the main
        /// entry into OnSEMObjectTreeNodeChanged.
        /// </summary>
        QuickEditorTaskPanel taskPane;
        /// <summary>
        /// Singleton search pane. Its FilterItemChanged event feeds sourceObject.Filter, and its
        /// duplicate-keyword mode changes how tree and filter changes are shown.
        /// </summary>
        SEMSearchPane searchPane;
        /// <summary>
        /// Editor pane built on sourceObject. Its current page's grid and editor are the targets of
        /// nearly every command handler, so most handlers assume a current page exists.
        /// </summary>
        SEMObjectEditorPane editorPane;
        /// <summary>
        /// Maps command IDs to begin/end handler pairs. It is built in InitializeEventHandler
        /// during OnLoad, so Invoke can only dispatch after the form has loaded.
        /// </summary>
        CommandHandlerMap commandHandlers;
        /// <summary>
        /// Singleton shared by the tree, the search pane and the editor pane. It carries the
        /// current parent, the active filter, the lock state and the least object type that can be
        /// created.
        /// </summary>
        QuickEditorSourceObject sourceObject;
        SingletonService singletonService;
        /// <summary>
        /// Singleton panel that starts hidden. While it is visible, AddSEMObject ignores the
        /// requested types and creates sourceObject.LeastCreateSEMObjectType instead.
        /// </summary>
        ParentCreator parentCreater;
        /// <summary>
        /// Theme from the presentation service container. It supplies the logo image at load.
        /// </summary>
        Theme theme;
        /// <summary>
        /// Re-entrancy guard. It is set to true around programmatic changes of the tree selection,
        /// the search item or the editor page, so that the handlers those changes trigger skip
        /// their editor reload. It is a plain flag and not a counter: a nested set/reset pair
        /// clears it at the innermost reset.
        /// </summary>
        bool ignoreEvent;

        /// <summary>
        /// Only the designer controls are built here. Everything that needs services, settings or
        /// the current account is deferred to OnLoad.
        /// </summary>
        public QuickEditor()
        {
            InitializeComponent();
        }

        #region event handler

        /// <summary>
        /// load
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            // The order matters. InitCurrentConfig loads the customer settings that InitFormState
            // reads. InitializeMember reloads the tree only if an account was restored. InitMenu
            // sets images on items created by the designer. InitializeEventHandler must run before
            // any command can dispatch. CheckCurrentAccount comes last because it may open the
            // account dialog.
            try
            {
                this.InitCurrentConfig();
                this.InitFormState();
                this.InitializeMember();
                this.InitMenu();
                this.InitializeEventHandler();
                CheckCurrentAccount();
            }
            catch (Exception ex)
            {
                // Any exception skips the remaining initialization steps. The form then stays open
                // with only the steps completed so far.
                ExceptionHandler.HandleError(ex);
            }
        }

        private void InitCurrentConfig()
        {
            // Loads the customer settings first. InitFormState, OnResize, the splitter handler and
            // the close handler all read or write QuickEditorSettings from them.
            CustomerSettingHelper.Load();

            // Looks up the stored current-account section. The user whose account ID and user ID
            // both match becomes the current user. If nothing matches, the current user and
            // account are left unset here, and CheckCurrentAccount then opens the account dialog.
            IConfigService configService = DefaultConfigService.GetConfigService();
            CurrentAccountSection currentSection = configService.GetUserConfig<CurrentAccountSection>();
            foreach (SEMObjectBase userobj in SEMObjectManagementManager.Manager.GetAllUsers())
            {
                // The null check follows the equality test, so a stored section with a null
                // AccountID never selects any user, even one whose AccountId is also null.
                if (userobj.AccountId == currentSection.AccountID && currentSection.AccountID != null)
                {
                    // Both IDs must match. A user of the right account but with another user ID is
                    // skipped, and the loop goes on.
                    if (userobj.ID == currentSection.UserID && currentSection.UserID != null)
                    {
                        SEMObjectManagementManager.Manager.CurrentUser = userobj as SEMUserBase;
                        // The user's first child is taken as the account. If the user has no
                        // children, or the first child is not a SEMAccountBase, CurrentAccount
                        // becomes null.
                        SEMObjectManagementManager.Manager.CurrentAccount = userobj.Children.FirstOrDefault() as SEMAccountBase;
                        // Stops at the first matching user, so duplicate entries after it are
                        // ignored.
                        break;
                    }
                }
            }
        }

        private void InitFormState()
        {
            // A stored width of 0 is treated as "no saved geometry", for example on a first run.
            // The designer defaults, a maximized window with the resource layout, then stay in
            // place.
            if (CustomerSettingHelper.QuickEditorSettings.QuickEditorForm.Width != 0)
            {
                // If the window was stored as maximized, it is maximized. The stored width and
                // height are assigned after this in either case.
                if (CustomerSettingHelper.QuickEditorSettings.QuickEditorForm.IsMaximum)
                {
                    WindowState = FormWindowState.Maximized;
                }
                // Width and height are written only by OnResize while the window is Normal, so
                // this is the last restored size and not a maximized size.
                Size = new System.Drawing.Size(CustomerSettingHelper.QuickEditorSettings.QuickEditorForm.Width, CustomerSettingHelper.QuickEditorSettings.QuickEditorForm.Height);
                // Restores the splitter position. SCMainLayout_SplitterMoved then writes any later
                // move back into the same setting, which is saved when the form closes.
                this.splitMainLayout.SplitterDistance = CustomerSettingHelper.QuickEditorSettings.QuickEditorForm.SplitDistance;
            }
        }

        private void CheckCurrentAccount()
        {
            // With no account, the update check starts immediately. It receives a callback that
            // clicks Open Account, passed as the cancelUpdateCallback argument, so the account
            // dialog can follow the update step.
            if (SEMObjectManagementManager.Manager.CurrentAccount == null)
            {
                // PerformClick runs toolStripMenuItemOpenAccount_Click through the normal menu
                // path, including its download offer.
                StarAutoUpdate(new Action(toolStripMenuItemOpenAccount.PerformClick), false);
            }
            else
            {
                // With an account loaded, the update check waits for the timer. updateTimer_Tick
                // starts it only once no server sync is running.
                InitAutoUpdate();
            }
        }

        private void InitializeMember()
        {
            // The dialog service is bound to this form's window handle. Reading Handle here
            // creates the handle if it does not exist yet.
            DialogService dialogService = new DialogService(this.Handle);
            PresentationServiceContainer.AddService(dialogService);

            theme = PresentationServiceContainer.GetService<ThemeService>().Theme;
            // The logo image comes from the theme and not from the designer resources.
            BaiduLogo.Image = theme.GetNonstandardImage("Logo_Baidu.png");

            singletonService = PresentationServiceContainer.GetService<SingletonService>();
            // The singleton source object is shared. The editor pane is built on it, and the tree
            // and search handlers below write into it.
            sourceObject = QuickEditorSourceObject.Instance;

            taskPane = new QuickEditorTaskPanel();
            taskPane.Dock = DockStyle.Fill;
            searchPane = SEMSearchPane.Instance;
            // Docks at the top of the right panel, above the editor, which fills the rest.
            searchPane.Dock = DockStyle.Top;
            editorPane = new SEMObjectEditorPane(sourceObject);
            editorPane.Dock = DockStyle.Fill;

            parentCreater = ParentCreator.Instance;
            // Hidden at start. Its visibility later decides whether AddSEMObject uses the
            // requested type or the least creatable type.
            parentCreater.Visible = false;

            confirmControl = new PhoenixConfirmChangeControl();
            // The 8-pixel top and bottom margins separate the confirm bar from the controls docked
            // next to it.
            confirmControl.Margin = new Padding(0, 8, 0, 8);
            confirmControl.Dock = DockStyle.Top;
            // Stays hidden until OnSEMObjectTreeNodeChanged finds an account with unreviewed
            // server-side changes.
            confirmControl.Visible = false;
            confirmControl.ConfirmChanged += new EventHandler(confirmControl_ConfirmChanged);

            // Panel2 receives the Fill editor first and the Top-docked controls after it. WinForms
            // docks the last-added control outermost, so the confirm bar sits above the search
            // pane and the editor fills what remains.
            splitMainLayout.Panel1.Controls.Add(taskPane);
            splitMainLayout.Panel2.Controls.Add(editorPane);
            splitMainLayout.Panel2.Controls.Add(searchPane);
            splitMainLayout.Panel2.Controls.Add(parentCreater);
            splitMainLayout.Panel2.Controls.Add(confirmControl);
            // IsLink makes the label render and behave as a link. Its Click handler is wired by
            // the designer.
            BaiduLogo.IsLink = true;

            // Tree selection, double-click and drag-move are the three tree events that change the
            // editor's parent or page.
            taskPane.AdObjTree.SEMObjectTreeNodeChanged += new Action<SEMObjectBase>(AdObjTree_SEMObjectTreeNodeChanged);
            taskPane.AdObjTree.NodeDoubleClicked += new MouseEventHandler(AdObjTree_NodeDoubleClicked);
            taskPane.AdObjTree.NodeMoved += new EventHandler<DragArgs>(AdObjTree_NodeMoved);

            // The filter from the search pane and the page and selection changes from the editor
            // are synchronized through the handlers in the Signals region.
            searchPane.FilterItemChanged += new Action<FilterExpression>(searchPane_FilterItemChanged);
            editorPane.SelectedTabPageChanged += new Action<SEMObjectType, SEMObjectDetailType>(editorPane_SelectedTabPageChanged);
            editorPane.SelectObjectsChanged += new Action<String, Int32, Int32>(editorPane_SelectObjectsChanged);

            // The tree is filled now only if InitCurrentConfig restored an account. Otherwise it
            // is filled later by Manager_CurrentAccountChanged.
            if (SEMObjectManagementManager.Manager.CurrentAccount != null)
            {
                taskPane.ReloadTree();
            }

            // TaskRunner is a singleton whose events can be raised off the UI thread. That is why
            // all three handlers marshal their status-bar update with Invoke.
            TaskRunner.TaskRunnerInstance.RunWorkerCompleted += new EventHandler<RunWorkerCompletedEventArgs>(TaskRunnerInstance_RunWorkerCompleted);
            TaskRunner.TaskRunnerInstance.MessageReported += new Action<string>(TaskRunnerInstance_MessageReported);
            TaskRunner.TaskRunnerInstance.RunWorderStarted += new EventHandler<DoWorkEventArgs>(TaskRunnerInstance_RunWorderStarted);

            // Switching accounts resets the search item and reloads the tree through
            // Manager_CurrentAccountChanged.
            SEMObjectManagementManager.Manager.CurrentAccountChanged += new EventHandler<CurrentAccountEventArg>(Manager_CurrentAccountChanged);
        }

        /// <summary>
        /// Runs when the user confirms the server-side changes shown in the confirm bar.
        /// </summary>
        void confirmControl_ConfirmChanged(object sender, EventArgs e)
        {
            // Marks the account reviewed first. UploadSEMObject refuses to upload until
            // ReviewedServerSideChange is true.
            SEMObjectManagementManager.Manager.UpdateCurrentAccountReviewed(true);
            // Resets the server status of the account's objects before the reload, so the tree
            // shows them without the pending server markers.
            SEMObjectManagementManager.Manager.ResetServerStatus(SEMObjectManagementManager.Manager.CurrentAccount);
            // The forced reload (true) rebuilds the tree. Its selection event then runs
            // OnSEMObjectTreeNodeChanged, which re-evaluates whether the confirm bar stays
            // visible.
            this.taskPane.AdObjTree.LoadAdObjects(true);
        }

        void Manager_CurrentAccountChanged(object sender, CurrentAccountEventArg e)
        {
            // SetCurrentAllItem can raise FilterItemChanged. With the guard set, that handler only
            // stores the filter and skips editorPane.SetFilter, because the tree reload below
            // refreshes the editor anyway.
            this.ignoreEvent = true;
            this.searchPane.SetCurrentAllItem();
            this.ignoreEvent = false;
            // Reloads the tree for the new account at ad-group level, with the final flag false.
            this.taskPane.AdObjTree.LoadAdObjects(SEMObjectType.AdGroup, SearchEngineType.Baidu_Search, false);
        }

        /// <summary>
        /// True only when the download manager has an account and it equals the current one. A
        /// download running for another account therefore doesn't reopen a dialog here.
        /// </summary>
        private bool HasDownload()
        {
            return DownloadManager.Manager.CurrentAccount != null && SEMObjectManagementManager.Manager.CurrentAccount == DownloadManager.Manager.CurrentAccount;
        }

        /// <summary>
        /// Same test as HasDownload, for the upload manager's account.
        /// </summary>
        private bool HasUpload()
        {
            return UploadManager.Manager.CurrentAccount != null && SEMObjectManagementManager.Manager.CurrentAccount == UploadManager.Manager.CurrentAccount;
        }

        /// <summary>
        /// Reattaches a progress dialog to a sync that is already running, for example after the
        /// close attempt or the account dialog. Only the Download and Upload statuses show a
        /// dialog, and only when the sync belongs to the current account. Any other status does
        /// nothing.
        /// </summary>
        private void CheckDownloadAndUpload()
        {
            SyncStatus status;
            // IsServerSync returns whether a sync is running and, through status, which kind.
            if (ServerSycnUtils.IsServerSync(out status))
            {
                if (HasDownload() || HasUpload())
                {
                    switch (status)
                    {
                        case SyncStatus.Download:
                            using (var downloadDialog = new DownloadDialog())
                            {
                                // The dialog is modal. Control returns only when the user closes
                                // it, whether or not the download has finished.
                                downloadDialog.ShowDialog();
                            }
                            break;
                        case SyncStatus.Upload:
                            bool isPublishComplete = false;

                            using (var uploaddialog = new UploadDialog())
                            {
                                uploaddialog.ShowDialog();
                                // The flag is read inside the using block, while the dialog is not
                                // yet disposed.
                                isPublishComplete = uploaddialog.IsPublishComplete;
                            }
                            // After a completed publish, the current parent goes back to the
                            // account. Its tree node is then reloaded and selected, so the tree
                            // and grid reflect the uploaded state.
                            if (isPublishComplete)
                            {
                                sourceObject.CurrentParent = SEMObjectManagementManager.Manager.CurrentAccount;
                                this.taskPane.AdObjTree.ReloadTreeNode(sourceObject.CurrentParent);
                                this.taskPane.AdObjTree.SelectTreeNode(sourceObject.CurrentParent);
                            }
                            break;
                        default:
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Records the maximized state on every resize. The size is stored only in Normal state, so
        /// a maximized or minimized size never overwrites the restore size. Example: resize to
        /// 1200×800 and then maximize. The stored size stays 1200×800 with IsMaximum true, so the
        /// next start maximizes and keeps 1200×800 as the size.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            CustomerSettingHelper.QuickEditorSettings.QuickEditorForm.IsMaximum = this.WindowState == FormWindowState.Maximized;
            if (this.WindowState == FormWindowState.Normal)
            {
                CustomerSettingHelper.QuickEditorSettings.QuickEditorForm.Width = this.Width;
                CustomerSettingHelper.QuickEditorSettings.QuickEditorForm.Height = this.Height;
            }
        }

        private void InitMenu()
        {
            // Every menu image comes from the shared DicContextMenuImages set, keyed by
            // ContextMenuImage. The same icon therefore appears here and in the grid context
            // menus.
            this.toolStripMenuItemOpenAccount.Image = SEMObjectDesignUtils.DicContextMenuImages[ContextMenuImage.ImportData];
            this.toolStripMenuItemExit.Image = SEMObjectDesignUtils.DicContextMenuImages[ContextMenuImage.Exit];//退出

            // Edit menu images: clipboard items first, then the advanced-edit submenu.
            this.toolStripMenuItemCopy.Image = SEMObjectDesignUtils.DicContextMenuImages[ContextMenuImage.Copy];
            this.toolStripMenuItemCut.Image = SEMObjectDesignUtils.DicContextMenuImages[ContextMenuImage.Cut];
            this.toolStripMenuItemPaste.Image = SEMObjectDesignUtils.DicContextMenuImages[ContextMenuImage.Paste];
            this.toolStripMenuItemDelete.Image = SEMObjectDesignUtils.DicContextMenuImages[ContextMenuImage.Delete];
            this.toolStripMenuItemAdvanceEdit.Image = SEMObjectDesignUtils.DicContextMenuImages[ContextMenuImage.AdvancedEditor];
            this.toolStripMenuItemAppendText.Image = SEMObjectDesignUtils.DicContextMenuImages[ContextMenuImage.AppendedText];
            this.toolStripMenuItemReplaceText.Image = SEMObjectDesignUtils.DicContextMenuImages[ContextMenuImage.ReplacedText];
            this.toolStripMenuItemAdvancedBid.Image = SEMObjectDesignUtils.DicContextMenuImages[ContextMenuImage.AdvancedBid];
            this.toolStripMenuItemAdvancedUrl.Image = SEMObjectDesignUtils.DicContextMenuImages[ContextMenuImage.AdvancedUrl];

            // Download/upload menu images. The toolbar buttons below reuse the same keys, so each
            // button matches its menu item.
            this.toolStripMenuItemGetRecentChanged.Image = SEMObjectDesignUtils.DicContextMenuImages[ContextMenuImage.DownloadRC];
            this.toolStripMenuItemDownload.Image = SEMObjectDesignUtils.DicContextMenuImages[ContextMenuImage.Download];
            this.toolStripMenuItemUpload.Image = SEMObjectDesignUtils.DicContextMenuImages[ContextMenuImage.Upload];
            this.toolStripMenuItemShowProgress.Image = SEMObjectDesignUtils.DicContextMenuImages[ContextMenuImage.ViewProgress];

            this.toolStripMenuItemFindDuplicateKeyword.Image = SEMObjectDesignUtils.DicContextMenuImages[ContextMenuImage.SearchDuplicateKeyword];
            this.toolStripMenuItemAdvancedSearch.Image = SEMObjectDesignUtils.DicContextMenuImages[ContextMenuImage.AdvancedSearch];
            this.toolStripMenuItemSetting.Image = SEMObjectDesignUtils.DicContextMenuImages[ContextMenuImage.Setting];

            this.toolStripMenuItemFeedback.Image = SEMObjectDesignUtils.DicContextMenuImages[ContextMenuImage.Feedback];

            // Operation menu: each object-level submenu and its add, delete and revert items get
            // their own images.
            this.toolStripMenuItemAccount.Image = SEMObjectDesignUtils.DicContextMenuImages[ContextMenuImage.Account];
            this.menuItemRevertAccount.Image = SEMObjectDesignUtils.DicContextMenuImages[ContextMenuImage.RevertAccount];
            this.toolStripMenuItemPlan.Image = SEMObjectDesignUtils.DicContextMenuImages[ContextMenuImage.Campaign];
            this.menuItemAddCampaign.Image = SEMObjectDesignUtils.DicContextMenuImages[ContextMenuImage.AddCampaign];
            this.menuItemDeleteCampaign.Image = SEMObjectDesignUtils.DicContextMenuImages[ContextMenuImage.DeleteCampaign];
            this.menuItemRevertCampaign.Image = SEMObjectDesignUtils.DicContextMenuImages[ContextMenuImage.RevertCampaign];
            this.toolStripMenuItemUnit.Image = SEMObjectDesignUtils.DicContextMenuImages[ContextMenuImage.AdGroup];
            this.menuItemAddAdGroup.Image = SEMObjectDesignUtils.DicContextMenuImages[ContextMenuImage.AddAdGroup];
            this.menuItemAddAdGroups.Image = SEMObjectDesignUtils.DicContextMenuImages[ContextMenuImage.AddAdGroups];
            this.menuItemDeleteAdGroup.Image = SEMObjectDesignUtils.DicContextMenuImages[ContextMenuImage.DeleteAdGroup];
            this.menuItemRevertAdGroup.Image = SEMObjectDesignUtils.DicContextMenuImages[ContextMenuImage.RevertAdGroup];
            this.toolStripMenuItemKeyword.Image = SEMObjectDesignUtils.DicContextMenuImages[ContextMenuImage.Keyword];
            this.menuItemAddKeyword.Image = SEMObjectDesignUtils.DicContextMenuImages[ContextMenuImage.AddKeyword];
            this.menuItemAddKeywords.Image = SEMObjectDesignUtils.DicContextMenuImages[ContextMenuImage.AddKeywords];
            this.menuItemDeleteKeyword.Image = SEMObjectDesignUtils.DicContextMenuImages[ContextMenuImage.DeleteKeyword];
            this.menuItemDeleteKeywords.Image = SEMObjectDesignUtils.DicContextMenuImages[ContextMenuImage.DeleteKeywords];
            this.menuItemRevertKeyword.Image = SEMObjectDesignUtils.DicContextMenuImages[ContextMenuImage.RevertKeyword];
            this.toolStripMenuItemIdea.Image = SEMObjectDesignUtils.DicContextMenuImages[ContextMenuImage.Creative];
            this.menuItemAddAd.Image = SEMObjectDesignUtils.DicContextMenuImages[ContextMenuImage.AddCreative];
            this.menuItemAddAds.Image = SEMObjectDesignUtils.DicContextMenuImages[ContextMenuImage.AddCreatives];
            this.menuItemDeleteAd.Image = SEMObjectDesignUtils.DicContextMenuImages[ContextMenuImage.DeleteCreative];
            this.menuItemRevertAd.Image = SEMObjectDesignUtils.DicContextMenuImages[ContextMenuImage.RevertCreative];

            // Toolbar buttons share both images and command IDs with the Download/Upload menu
            // items.
            this.toolStripButtonDownloadAccount.Image = SEMObjectDesignUtils.DicContextMenuImages[ContextMenuImage.Download];
            this.toolStripButtonGetRecentChanged.Image = SEMObjectDesignUtils.DicContextMenuImages[ContextMenuImage.DownloadRC];
            this.toolStripButtonUpload.Image = SEMObjectDesignUtils.DicContextMenuImages[ContextMenuImage.Upload];
            this.toolStripButtonShowProgress.Image = SEMObjectDesignUtils.DicContextMenuImages[ContextMenuImage.ViewProgress];
        }

        private void InitializeEventHandler()
        {
            // Each CommandHandlerInfo pairs a command ID with a begin handler, which does the
            // work, and an end handler. The delete and revert IDs for every object type share one
            // begin handler that acts on the current grid selection; they differ only in
            // UpdateCommand, where each is enabled only on its matching page. The bulk entries use
            // an inline end handler that returns true.
            commandHandlers = new CommandHandlerMap(
                // Add监听
                new CommandHandlerInfo(SEMObjectDesignUtils.ADD_CAMPAIGN_ADGROUP_COMMAND, new CommandHandler(Begin_AddCampaign), new CommandHandler(End_AddCampaign)),
                new CommandHandlerInfo(SEMObjectDesignUtils.ADD_ADGROUP_COMMAND, new CommandHandler(Begin_AddAdGroup), new CommandHandler(End_AddAdGroup)),
                new CommandHandlerInfo(SEMObjectDesignUtils.ADD_KEYWORD_COMMAND, new CommandHandler(Begin_AddKeyword), new CommandHandler(End_AddKeyword)),
                new CommandHandlerInfo(SEMObjectDesignUtils.ADD_AD_COMMAND, new CommandHandler(Begin_AddTextAd), new CommandHandler(End_AddTextAd)),
                // Delete监听
                new CommandHandlerInfo(SEMObjectDesignUtils.DELETE_SEMOBJECT_COMMAND, new CommandHandler(Begin_DeleteSEMObject), new CommandHandler(End_DeleteSEMObject)),
                new CommandHandlerInfo(SEMObjectDesignUtils.DELETE_CAMPAIGN_COMMAND, new CommandHandler(Begin_DeleteSEMObject), new CommandHandler(End_DeleteSEMObject)),
                new CommandHandlerInfo(SEMObjectDesignUtils.DELETE_ADGROUP_COMMAND, new CommandHandler(Begin_DeleteSEMObject), new CommandHandler(End_DeleteSEMObject)),
                new CommandHandlerInfo(SEMObjectDesignUtils.DELETE_KEYWORD_COMMAND, new CommandHandler(Begin_DeleteSEMObject), new CommandHandler(End_DeleteSEMObject)),
                new CommandHandlerInfo(SEMObjectDesignUtils.DELETE_AD_COMMAND, new CommandHandler(Begin_DeleteSEMObject), new CommandHandler(End_DeleteSEMObject)),
                // Revert监听
                new CommandHandlerInfo(SEMObjectDesignUtils.REVERT_ACCOUNT_COMMAND, new CommandHandler(Begin_RevertSEMObject), new CommandHandler(End_RevertSEMObject)),
                new CommandHandlerInfo(SEMObjectDesignUtils.REVERT_CAMPAIGN_COMMAND, new CommandHandler(Begin_RevertSEMObject), new CommandHandler(End_RevertSEMObject)),
                new CommandHandlerInfo(SEMObjectDesignUtils.REVERT_ADGROUP_COMMAND, new CommandHandler(Begin_RevertSEMObject), new CommandHandler(End_RevertSEMObject)),
                new CommandHandlerInfo(SEMObjectDesignUtils.REVERT_KEYWORD_COMMAND, new CommandHandler(Begin_RevertSEMObject), new CommandHandler(End_RevertSEMObject)),
                new CommandHandlerInfo(SEMObjectDesignUtils.REVERT_AD_COMMAND, new CommandHandler(Begin_RevertSEMObject), new CommandHandler(End_RevertSEMObject)),
                new CommandHandlerInfo(SEMObjectDesignUtils.REVERT_SEMOBJECT_COMMAND, new CommandHandler(Begin_RevertSEMObject), new CommandHandler(End_RevertSEMObject)),
                // 启用关键词、创意
                new CommandHandlerInfo(SEMObjectDesignUtils.ACTIVE_SEMOBJECT_COMMAND, new CommandHandler(Begin_ActiveSEMObject), new CommandHandler(End_ActiveSEMObject)),
                // Copy、Cut、Paste监听
                new CommandHandlerInfo(StandardCommands.Copy, new CommandHandler(Begin_Copy), new CommandHandler(End_Copy)),
                new CommandHandlerInfo(StandardCommands.Cut, new CommandHandler(Begin_Cut), new CommandHandler(End_Cut)),
                new CommandHandlerInfo(StandardCommands.Paste, new CommandHandler(Begin_PasteSEMObject), new CommandHandler(End_PasteSEMObject)),
                // Download、Upload监听
                new CommandHandlerInfo(SEMObjectDesignUtils.DOWNLOAD_SEMOBJECT, new CommandHandler(Begin_DownLoadSEMObject), new CommandHandler(End_DownLoadSEMObject)),
                new CommandHandlerInfo(SEMObjectDesignUtils.DOWNLOAD_SEMOBJECT_RECENT_CHANGED, new CommandHandler(Begin_DownLoadSEMObjectRecentChanged), new CommandHandler(End_DownLoadSEMObjectRecentChanged)),
                new CommandHandlerInfo(SEMObjectDesignUtils.UPLOAD_SEMOBJECT, new CommandHandler(Begin_UpLoadSEMObject), new CommandHandler(End_UpLoadSEMObject)),
                new CommandHandlerInfo(SEMObjectDesignUtils.SHOW_PROGRESS_COMMAND, new CommandHandler(Begin_ShowProgress),new CommandHandler(End_ShowProgress)),
                //添加推广计划+推广单元
                new CommandHandlerInfo(SEMObjectDesignUtils.ADD_CAMPAIGN_ADGROUP_COMMAND, new CommandHandler(Begin_AddCampaignAdGroup),new CommandHandler(End_AddCampaignAdGroup)),
                // 批量操作
                new CommandHandlerInfo(SEMObjectDesignUtils.BULK_ADD_ADGROUP_COMMAND, new CommandHandler(Begin_BulkAddAdGroup), new CommandHandler(e => true)),
                new CommandHandlerInfo(SEMObjectDesignUtils.BULK_ADD_KEYWORD_COMMAND, new CommandHandler(Begin_BulkAddKeyoword), new CommandHandler(e => true)),
                new CommandHandlerInfo(SEMObjectDesignUtils.BULK_ADD_AD_COMMAND, new CommandHandler(Begin_BulkAddAd), new CommandHandler(e => true)),
                new CommandHandlerInfo(SEMObjectDesignUtils.BULK_DELETE_KEYWORD_COMMAND, new CommandHandler(Begin_BulkDeleteKeyoword), new CommandHandler(e => true)),
                // 搜索重复的关键词
                new CommandHandlerInfo(SEMObjectDesignUtils.FIND_DUPLICATE_KEYWORD_COMMAND, new CommandHandler(Begin_FindDuplicateKeyword), new CommandHandler(End_FindDuplicateKeyword)),
                // 批量编辑
                new CommandHandlerInfo(SEMObjectDesignUtils.ADVANCED_REPLACE_TEXT_COMMAND, new CommandHandler(Begin_AdvancedReplaceText), new CommandHandler(End_AdvancedReplaceText)),
                new CommandHandlerInfo(SEMObjectDesignUtils.ADVANCED_APPEND_TEXT_COMMAND, new CommandHandler(Begin_AdvancedAppendText), new CommandHandler(End_AdvancedAppendText)),
                new CommandHandlerInfo(SEMObjectDesignUtils.ADVANCED_SEARCH_COMMAND, new CommandHandler(Begin_AdvancedSearch), new CommandHandler(End_AdvancedSearch)),
                new CommandHandlerInfo(SEMObjectDesignUtils.REVERT_ACCOUNT_COMMAND, new CommandHandler(Begin_RevertAccount), new CommandHandler(End_RevertAccount)),
                new CommandHandlerInfo(SEMObjectDesignUtils.ADVANCED_BID_COMMAND, new CommandHandler(Begin_AdvancedBid), new CommandHandler(End_AdvancedAppendText)),
                new CommandHandlerInfo(SEMObjectDesignUtils.ADVANCED_URL_COMMAND, new CommandHandler(Begin_AdvancedURL), new CommandHandler(End_AdvancedAppendText))
                );

            // The form is passed to the command service as its handler. Items bound here therefore
            // get their enabled state from UpdateCommand and run through Invoke, both of which
            // this form implements as ICommandHandler.
            MenuCommandService menuService = new MenuCommandService(this);
            // The Add Campaign menu item is bound to the combined campaign-plus-ad-group command,
            // not to a campaign-only ID.
            menuService.AddUICommand(menuItemAddCampaign, SEMObjectDesignUtils.ADD_CAMPAIGN_ADGROUP_COMMAND);
            menuService.AddUICommand(menuItemAddAdGroup, SEMObjectDesignUtils.ADD_ADGROUP_COMMAND);
            menuService.AddUICommand(menuItemAddKeyword, SEMObjectDesignUtils.ADD_KEYWORD_COMMAND);
            menuService.AddUICommand(menuItemAddAd, SEMObjectDesignUtils.ADD_AD_COMMAND);
            // The plural Add items open the import wizard through the bulk commands. The singular
            // items add one row in the grid.
            menuService.AddUICommand(menuItemAddAdGroups, SEMObjectDesignUtils.BULK_ADD_ADGROUP_COMMAND);
            menuService.AddUICommand(menuItemAddKeywords, SEMObjectDesignUtils.BULK_ADD_KEYWORD_COMMAND);
            menuService.AddUICommand(menuItemAddAds, SEMObjectDesignUtils.BULK_ADD_AD_COMMAND);
            menuService.AddUICommand(menuItemDeleteKeywords, SEMObjectDesignUtils.BULK_DELETE_KEYWORD_COMMAND);
            // Object-specific delete items. UpdateCommand enables each one only while the editor
            // shows a page of that object type.
            menuService.AddUICommand(menuItemDeleteCampaign, SEMObjectDesignUtils.DELETE_CAMPAIGN_COMMAND);
            menuService.AddUICommand(menuItemDeleteAdGroup, SEMObjectDesignUtils.DELETE_ADGROUP_COMMAND);
            menuService.AddUICommand(menuItemDeleteKeyword, SEMObjectDesignUtils.DELETE_KEYWORD_COMMAND);
            menuService.AddUICommand(menuItemDeleteAd, SEMObjectDesignUtils.DELETE_AD_COMMAND);

            // Object-specific revert items, enabled by the same page-type rule as the delete
            // items.
            menuService.AddUICommand(menuItemRevertAccount, SEMObjectDesignUtils.REVERT_ACCOUNT_COMMAND);
            menuService.AddUICommand(menuItemRevertCampaign, SEMObjectDesignUtils.REVERT_CAMPAIGN_COMMAND);
            menuService.AddUICommand(menuItemRevertAdGroup, SEMObjectDesignUtils.REVERT_ADGROUP_COMMAND);
            menuService.AddUICommand(menuItemRevertKeyword, SEMObjectDesignUtils.REVERT_KEYWORD_COMMAND);
            menuService.AddUICommand(menuItemRevertAd, SEMObjectDesignUtils.REVERT_AD_COMMAND);
            // The Edit menu's clipboard items use the standard Copy, Cut and Paste IDs, so the map
            // entries above handle them.
            menuService.AddUICommand(toolStripMenuItemCopy, StandardCommands.Copy);
            menuService.AddUICommand(toolStripMenuItemCut, StandardCommands.Cut);
            menuService.AddUICommand(toolStripMenuItemPaste, StandardCommands.Paste);
            // The generic Delete item is enabled by the grid's CanDelete on any page type.
            menuService.AddUICommand(toolStripMenuItemDelete, SEMObjectDesignUtils.DELETE_SEMOBJECT_COMMAND);
            // A toolbar button and a menu item share an ID in several cases here, so both run the
            // same handler and are enabled or disabled together.
            menuService.AddUICommand(toolStripButtonUpload, SEMObjectDesignUtils.UPLOAD_SEMOBJECT);
            menuService.AddUICommand(toolStripButtonDownloadAccount, SEMObjectDesignUtils.DOWNLOAD_SEMOBJECT);

            menuService.AddUICommand(toolStripMenuItemDownload, SEMObjectDesignUtils.DOWNLOAD_SEMOBJECT);
            menuService.AddUICommand(toolStripMenuItemUpload, SEMObjectDesignUtils.UPLOAD_SEMOBJECT);
            menuService.AddUICommand(toolStripButtonGetRecentChanged, SEMObjectDesignUtils.DOWNLOAD_SEMOBJECT_RECENT_CHANGED);
            menuService.AddUICommand(toolStripMenuItemGetRecentChanged, SEMObjectDesignUtils.DOWNLOAD_SEMOBJECT_RECENT_CHANGED);
            menuService.AddUICommand(toolStripButtonShowProgress, SEMObjectDesignUtils.SHOW_PROGRESS_COMMAND);
            menuService.AddUICommand(toolStripMenuItemShowProgress, SEMObjectDesignUtils.SHOW_PROGRESS_COMMAND);
            // Enabled whenever a user, an account and a generic page exist; its handler opens the
            // duplicate-keyword dialog.
            menuService.AddUICommand(toolStripMenuItemFindDuplicateKeyword, SEMObjectDesignUtils.FIND_DUPLICATE_KEYWORD_COMMAND);

            // Advanced edit items. Replace, Append and URL are enabled by the page editor's
            // CanAdvancedEditor; Bid is additionally limited to the Keyword page.
            menuService.AddUICommand(toolStripMenuItemReplaceText, SEMObjectDesignUtils.ADVANCED_REPLACE_TEXT_COMMAND);
            menuService.AddUICommand(toolStripMenuItemAppendText, SEMObjectDesignUtils.ADVANCED_APPEND_TEXT_COMMAND);
            menuService.AddUICommand(toolStripMenuItemAdvancedSearch, SEMObjectDesignUtils.ADVANCED_SEARCH_COMMAND);
            menuService.AddUICommand(toolStripMenuItemAdvancedBid, SEMObjectDesignUtils.ADVANCED_BID_COMMAND);
            menuService.AddUICommand(toolStripMenuItemAdvancedUrl, SEMObjectDesignUtils.ADVANCED_URL_COMMAND);
        }

        /// <summary>
        /// Uses the same type for the child objects and the editor page, with isLongAd false.
        /// </summary>
        private Boolean AddSEMObject(SEMObjectType targetChildrenType)
        {
            return AddSEMObject(targetChildrenType, targetChildrenType, false);
        }


        /// <summary>
        /// Adds one object to the current page. It may first move the tree to a suitable parent and
        /// switch pages, and it keeps a wait cursor for the whole operation. It returns false only
        /// when the user cancels the parent exchange. A locked parent shows an error but still
        /// returns true.
        /// </summary>
        private Boolean AddSEMObject(SEMObjectType targetChildrenType, SEMObjectType targetPageType, Boolean isLongAd)
        {
            using (new WaitCursor(this))
            {
                // While the parent-creator panel is visible, the requested types are replaced by
                // the least type that can be created here. Both the new object's type and the
                // target page type follow it.
                if (parentCreater.Visible)
                {
                    targetChildrenType = sourceObject.LeastCreateSEMObjectType;
                    targetPageType = sourceObject.LeastCreateSEMObjectType;
                }

                //新增时未选择了对应的子对象类型，新增一个父级对象
                if (ExchangParent(targetChildrenType, targetPageType))
                {
                    try
                    {
                        // The least parent type is raised before the object is added.
                        sourceObject.LeastParentTypeLevelup();

                        // Ads are added through the union ad page, with isLongAd passed through.
                        // Every other type uses the generic AddSEMObject of the current page.
                        if (targetChildrenType == SEMObjectType.Ad)
                        {
                            (editorPane.CurrentPage as PhoenixUnionAdTabPage).AddPhoenixAd(isLongAd);
                        }
                        else
                        {
                            editorPane.CurrentPage.AddSEMObject();
                        }
                    }
                    catch (ParentLockedException locked)
                    {
                        // The error is shown and execution falls through to return true, so a
                        // locked parent doesn't count as a command failure.
                        SageMessageBox.Show(this, locked.Message, SR.MessageBox_Caption_Error);
                    }
                }
                else
                {
                    // Reached only when ExchangParent reported that the user cancelled choosing a
                    // parent.
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Copy and Cut only mark the current grid selection into the clipboard with the given
        /// type. Nothing moves until PasteSEMObject runs. The method always returns true.
        /// </summary>
        private Boolean CopySEMObject(ClipboardType type)
        {
            (this.editorPane.CurrentPage.PageGridView as SEMObjectGenericGridViewBase).SetClipboardObjects(type);
            return true;
        }

        /// <summary>
        /// Pastes the clipboard objects into the current parent after making sure a parent of the
        /// right level exists. It returns false when the clipboard holds nothing usable, when the
        /// user declines to create a parent, when the parent exchange is cancelled, and when a cut
        /// would be pasted back into its own parent.
        /// </summary>
        private Boolean PasteSEMObject()
        {//粘贴类型通过页面的类型来判断
            var clipboard = ClipboardObject.SingletonInstance;
            // Nothing to paste means no further work and false.
            if (ClipboardEngine.IsClipboardEffective())
            {
                #region 控制生成父类逻辑
                // The parent check runs only when the least creatable type is not User.
                if (sourceObject.LeastCreateSEMObjectType != SEMObjectType.User)
                {
                    // When the least creatable type compares lower than the clipboard's object
                    // type, the user is offered to create an object of that type first. Cancel
                    // aborts the paste.
                    if (sourceObject.LeastCreateSEMObjectType < clipboard.ObjectType)
                    {
                        if (DialogResult.OK == SageMessageBox.Show(SR.QuickEdit_Paste_NullParentMessage(SEMObjectUtils.GetObjectTypeText(sourceObject.LeastCreateSEMObjectType)), SR.MessageBox_Caption_Question, MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
                        {
                            // The result of the add is not checked; the paste continues with
                            // whatever parent the add left selected.
                            this.AddSEMObject(sourceObject.LeastCreateSEMObjectType);
                        }
                        else
                        {
                            return false;
                        }
                    }
                }
                #endregion
                // Both types come from the clipboard, so ExchangParent switches the editor to the
                // page that matches the copied objects.
                SEMObjectType targetChildrenType = clipboard.ObjectType;
                SEMObjectType targetPageType = clipboard.ObjectType;

                //在粘贴时也要判断父对象是否一致，相同的父对象已经锁定的话则不进行处理
                if (ExchangParent(targetChildrenType, targetPageType))
                {
                    // Cutting and pasting into the same parent would change nothing, so it returns
                    // false without pasting. Only the parent of the clipboard's active object is
                    // compared.
                    if (clipboard.ClipboardType == ClipboardType.Cut && sourceObject.CurrentParent == clipboard.CopiedObjects.ActiveObject.Parent)
                    {
                        return false;
                    }
                    (this.editorPane.CurrentPage.PageGridView as SEMObjectGenericGridViewBase).PasteObjects();
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Deletes the current grid's selection. The page grid is cast with as, so a grid of
        /// another type yields null and the call throws. It always returns true.
        /// </summary>
        private Boolean DeleteSEMObject()
        {
            SEMObjectGenericGridViewBase control = this.editorPane.CurrentPage.PageGridView as SEMObjectGenericGridViewBase;
            control.DeleteObjects();
            return true;
        }

        /// <summary>
        /// Reverts the current grid's selection, with the same cast and return rules as
        /// DeleteSEMObject.
        /// </summary>
        private Boolean RevertSEMObject()
        {
            SEMObjectGenericGridViewBase control = this.editorPane.CurrentPage.PageGridView as SEMObjectGenericGridViewBase;
            control.RevertObjects();
            return true;
        }

        /// <summary>
        /// Activates the current grid's selection, with the same cast and return rules as
        /// DeleteSEMObject.
        /// </summary>
        private Boolean ActiveSEMObject()
        {
            SEMObjectGenericGridViewBase control = this.editorPane.CurrentPage.PageGridView as SEMObjectGenericGridViewBase;
            control.ActiveObjects();
            return true;
        }

        /// <summary>
        /// Makes the editor show a parent and page suitable for adding or pasting objects of the
        /// target type. TryExchangeParent proposes a parent for that type starting from the current
        /// one and may let the user cancel. It returns false only on cancel, and true even when
        /// nothing had to change.
        /// </summary>
        private Boolean ExchangParent(SEMObjectType targetChildrenType, SEMObjectType targetPageType)
        {
            SEMObjectBase currentParent = sourceObject.CurrentParent;
            SEMObjectBase parent;
            Boolean cancel;
            SEMObjectDesignUtils.TryExchangeParent(currentParent, targetChildrenType, out parent, out cancel);
            if (cancel)
            {
                return false;
            }
            // The tree and page are touched only when the parent or the page type actually
            // differs. This avoids an editor reload when both already match.
            if (currentParent != parent || editorPane.CurrentPage.PageType != targetPageType)
            {
                // The guard suppresses the reloads that selecting a tree node and switching the
                // page would otherwise trigger one by one.
                ignoreEvent = true;
                if (currentParent != parent)
                {
                    SetTreeParent(parent);
                }
                editorPane.SwitchCurrentPage(targetPageType);
                ignoreEvent = false;
                // A single reload with the final parent and page, run after the guard is cleared
                // so it is not skipped.
                OnSEMObjectTreeNodeChanged(parent);
            }
            return true;
        }

        /// <summary>
        /// Selects the given parent in the tree without reloading the editor while ignoreEvent is
        /// set. A null parent selects the first root node.
        /// </summary>
        private void SetTreeParent(SEMObjectBase parent)
        {
            // Spins the message loop until the tree finishes initializing. DoEvents lets other
            // queued events run in the meantime, including handlers that can re-enter this form.
            while (!this.taskPane.AdObjTree.AdObjectTreeInitialized)
            {
                Application.DoEvents();
            }
            // A null parent with an empty tree has no node to select, so nothing happens.
            if (parent == null && this.taskPane.AdObjTree.AccountsTreeView.Nodes.Count == 0)
            {
                return;
            }
            // OnSEMObjectTreeNodeChanged always stores the object as the current parent, even when
            // ignoreEvent makes it skip the reload.
            AdObjTree_SEMObjectTreeNodeChanged(parent);
            if (parent == null)
            {
                // With a null parent, the first root node is selected.
                this.taskPane.AdObjTree.AccountsTreeView.SelectedNode = this.taskPane.AdObjTree.AccountsTreeView.Nodes[0];
            }
            else
            {
                sourceObject.CurrentParent = parent;
                this.taskPane.AdObjTree.SelectTreeNode(sourceObject.CurrentParent);
            }
        }

        /// <summary>
        /// NeedSelectParent returns a level distance. A value of 0 or less walks up that many
        /// parents and reports that no parent needs to be chosen. A positive value leaves the
        /// parent unchanged and sets needParent. Example: -2 runs the loop twice, so the
        /// grandparent of the current parent is returned with needParent false.
        /// </summary>
        private void GetTargetParent(out bool needParent, out SEMObjectBase currentParentObject, out SEMObjectType targetChildrenType)
        {
            currentParentObject = this.editorPane.SourceObj.CurrentParent;
            targetChildrenType = this.editorPane.CurrentPage.PageType;
            needParent = true;
            int dis = SEMObjectDesignUtils.NeedSelectParent(currentParentObject, targetChildrenType);

            if (dis <= 0)
            {
                needParent = false;
                while (dis != 0)
                {
                    currentParentObject = currentParentObject.Parent;
                    dis++;
                }
            }
            else
            {
                needParent = true;
            }
        }

        /// <summary>
        /// Starts a full download (isOverwrite true) or a recent-changes download (false) for the
        /// current account, after the confirmations. It always returns true, including every abort
        /// path. Three cases decide the mode: an empty account forces an initial full download, an
        /// overwrite asks for confirmation with a warning that depends on local changes, and a
        /// recent-changes request may fall back to a full download.
        /// </summary>
        private Boolean DownloadSEMObject(Boolean isAll, Boolean isOverwrite)
        {
            // If the account confirmation fails, nothing is downloaded.
            if (!AccountConfirmManagement.ConfirmAccount())
            {
                return true;
            }
            SEMAccountBase account = SEMObjectManagementManager.Manager.CurrentAccount;
            // The null-account check applies only when isAll is false. Both shown callers pass
            // false.
            if (!isAll)
            {
                if (account == null)
                {
                    return true;
                }
            }

            string curSyncMessage;
            // A download that is already running is reported and not started again.
            if (ServerSycnUtils.IsServerSync(SyncStatus.Download, out curSyncMessage))
            {
                SageMessageBox.Show(curSyncMessage, SR.MessageBox_Caption_Information, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return true;
            }
            // A。当前账号无数据时，强制下载
            Boolean isInitialAccount = false;
            // An account without campaigns is always downloaded in full, after a Yes. The prompt
            // text depends on which command was used.
            if (account.Children.Count == 0)
            {
                if (SageMessageBox.Show(isOverwrite ? SR.Download_Init_Account : SR.Download_Recent_Chnaged_Init_Account, SR.MessageBox_Caption_Question, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return true;
                }
                // An initial download skips the campaign selection further down and downloads
                // everything.
                isOverwrite = true;
                isInitialAccount = true;
            }
            else if (isOverwrite)
            {
                // B。
                Boolean hasNew = account.Children.Any(campaign => campaign.LocalStatus != SEMObjectStatus.Normal);

                // A locally modified account, or any campaign not in Normal status, makes the
                // stronger overwrite warning appear below.
                Boolean accountChanged = account.LocalStatus != SEMObjectStatus.Normal;

                // HasSuchDescendants yields one flag per campaign. Array.Find returns the first
                // true, or false when there is none, so this is true when any campaign has such
                // descendants.
                Boolean hasChilrenServerChanged = Array.Find(SEMObjectManagementManager.Manager.HasSuchDescendants(account.Children, SEMObjectStatus.Normal, true).ToArray(), item => item == true);

                // B说明：如下报警信息对应的情况是如果客户端的账号推广计划中有数据，则判断是否存在新增，修改等情况，如果新增修改情况不存在，则直接下推，不需要报警
                if (SageMessageBox.Show(hasNew || accountChanged || hasChilrenServerChanged ? SR.Download_Overwrite : SR.Download_Replace, SR.MessageBox_Caption_Warning, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.No)
                {
                    return true;
                }
            }
            else // C
            {
                // When recent changes may not be downloaded for this account, the request becomes
                // a full download, with a message that depends on whether the account was ever
                // downloaded.
                if (!PhoenixOnlineService.OnlineService.AllowDownloadRecentChanged(account))
                {
                    if (account.LastDownloadDate == null)
                    {
                        curSyncMessage = SR.Download_Recent_Chnaged_Init_Account;
                        isInitialAccount = true;
                    }
                    else
                    {
                        // The days since the last download are formatted with "0", which rounds.
                        // For example, 12.6 days is shown as 13.
                        curSyncMessage = SR.Download_Long_Time((DateTime.Now - account.LastDownloadDate.Value).TotalDays.ToString("0"));
                    }
                    if (SageMessageBox.Show(curSyncMessage, SR.MessageBox_Caption_Question, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        return true;
                    }
                    // The full download chosen here still goes through campaign selection, unless
                    // the account was flagged as initial above.
                    isOverwrite = true;
                }
                else if (SageMessageBox.Show(SR.Download_Recent_Changed, SR.MessageBox_Caption_Question, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return true;
                }
            }
            // A full download of an existing account lets the user choose campaigns. An initial
            // download and a recent-changes download take all campaigns (null) and start on a
            // worker thread.
            if (!isInitialAccount && isOverwrite)
            {
                using (var campaignSelect = new CampaignSelectDialog(true))
                {
                    var result = campaignSelect.ShowDialog(this);
                    if (result == DialogResult.OK)
                    {
                        // The selection dialog is hidden before the modal progress dialog appears.
                        campaignSelect.Hide();
                        using (var downloadDialog = new DownloadDialog())
                        {
                            // The selected campaigns are downloaded, and the progress dialog is
                            // shown only if it has not been disposed by the time Download returns.
                            DownloadManager.Manager.Download(SEMObjectManagementManager.Manager.CurrentAccount, campaignSelect.Campaigns, isOverwrite);
                            if (!downloadDialog.IsDisposed)
                            {
                                downloadDialog.ShowDialog(this);
                            }
                        }
                    }
                }
            }
            else
            {
                using (var downloadDialog = new DownloadDialog())
                {
                    // The download runs on its own thread while the progress dialog runs modally
                    // on the UI thread. The lambda captures the final value of isOverwrite.
                    new Thread(() =>
                    {
                        DownloadManager.Manager.Download(SEMObjectManagementManager.Manager.CurrentAccount, null, isOverwrite);
                    }).Start();

                    if (!downloadDialog.IsDisposed)
                    {
                        downloadDialog.ShowDialog(this);
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Uploads selected campaigns of the current account. It always returns true. The upload is
        /// refused while an upload sync runs and until the account's server-side changes have been
        /// reviewed.
        /// </summary>
        private Boolean UploadSEMObject()
        {
            if (!AccountConfirmManagement.ConfirmAccount())
            {
                return true;
            }

            string curSyncMessage;
            if (ServerSycnUtils.IsServerSync(SyncStatus.Upload, out curSyncMessage))
            {
                SageMessageBox.Show(curSyncMessage, SR.MessageBox_Caption_Information, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return true;
            }

            // The account is cast with as, so a current account of another type yields null and
            // throws here. The reviewed flag is the condition under which the confirm bar is
            // hidden.
            if (!(SEMObjectManagementManager.Manager.CurrentAccount as PhoenixAccount).ReviewedServerSideChange)
            {
                SageMessageBox.Show(SR.Upload_AccountIsNotReviewedServerSideChange, SR.MessageBox_Caption_Information, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return true;
            }

            bool isPublishComplete = false;

            using (CampaignSelectDialog campaignSelect = new CampaignSelectDialog(false))
            {
                // Cancelling campaign selection ends the command without uploading.
                if (campaignSelect.ShowDialog(this) != DialogResult.OK)
                {
                    return true;
                }
                using (UploadDialog uploaddialog = new UploadDialog())
                {
                    // The upload starts before the modal progress dialog. IsPublishComplete is
                    // read before the dialog is disposed.
                    UploadManager.Manager.Upload(SEMObjectManagementManager.Manager.CurrentAccount, campaignSelect.Campaigns);
                    uploaddialog.ShowDialog();
                    isPublishComplete = uploaddialog.IsPublishComplete;
                }
            }

            // After a completed publish, the tree returns to the account node and reloads it, the
            // same refresh that CheckDownloadAndUpload performs.
            if (isPublishComplete)
            {
                sourceObject.CurrentParent = SEMObjectManagementManager.Manager.CurrentAccount;
                this.taskPane.AdObjTree.ReloadTreeNode(sourceObject.CurrentParent);
                this.taskPane.AdObjTree.SelectTreeNode(sourceObject.CurrentParent);
            }

            return true;
        }

        private Boolean ShowProgress()
        {
            // A modal view of running downloads and uploads. It starts nothing itself.
            using (var progress = new DownloadUploadProgressDialog())
            {
                progress.ShowDialog(this);
            }
            return true;
        }
        /// <summary>
        /// 新增推广组＋推广单元
        /// </summary>
        /// <returns></returns>
        private bool AddCampaignAdGroup()
        {
            // The create dialog reports success with Yes, not OK. On success, the new ad group is
            // selected in the tree and the editor switches to its keywords.
            using (CampaignAdGroupCreateDialog dialog = new CampaignAdGroupCreateDialog())
            {
                if (DialogResult.Yes == dialog.ShowDialog())
                {
                    this.taskPane.AdObjTree.SelectTreeNode(dialog.AdGroup);
                    this.editorPane.SwitchCurrentPage(SEMObjectType.Keyword);
                }
            }
            return true;
        }
        /// <summary>
        /// 批量编辑
        /// </summary>
        /// <param name="ObjectType">批量编辑时所选中的数据类型</param>
        /// <returns></returns>
        private bool BulkAddSEMObject(SEMObjectType ObjectType, SEMObjectDetailType detailType)
        {
            // Bulk add runs the import wizard in Import mode for the given type and detail page.
            return BulkProcessSEMObject(ObjectType, detailType, DestinationType.Import);
        }

        private bool BulkDeleteKeyword()
        {
            // Bulk keyword delete runs the same wizard in Delete mode on the keyword page.
            return BulkProcessSEMObject(SEMObjectType.Keyword, SEMObjectDetailType.KeywordPage, DestinationType.Delete);
        }

        private bool BulkProcessSEMObject(SEMObjectType ObjectType, SEMObjectDetailType detailType, DestinationType destinationType)
        {
            // The wizard gets the current account and the current tree parent as its destination,
            // plus the object type and detail page to import or delete.
            var paramObject = new TitleObject()
            {
                Account = SEMObjectManagementManager.Manager.CurrentAccount,
                DestParent = QuickEditorSourceObject.Instance.CurrentParent,
                ObjectType = ObjectType,
                DetailType = detailType
            };

            using (var wiz = new ImportWizard(paramObject, destinationType))
            {
                // Only an OK result switches the editor to the imported type and reloads it from
                // the current parent.
                if (DialogResult.OK == wiz.ShowDialog())
                {
                    this.editorPane.SwitchCurrentPage(ObjectType);
                    this.editorPane.SetParent();
                }
            }
            return true;
        }

        private bool FindDuplicateKeyword()
        {
            using (var dialog = new FindDuplicateKeywordDialog())
            {
                // A Yes result switches to the keyword page and selects the duplicate item in the
                // search pane. In duplicate mode, searchPane_FilterItemChanged and
                // OnSEMObjectTreeNodeChanged show duplicates instead of the normal rows.
                var result = dialog.ShowDialog();
                if (result == DialogResult.Yes)
                {
                    this.editorPane.SwitchCurrentPage(SEMObjectType.Keyword);
                    this.searchPane.SetCurrentDuplicateItem();
                }
            }
            return true;
        }

        private void ShowDuplicateKeyword()
        {
            SEMObjectGenericGridViewBase control = this.editorPane.CurrentPage.PageGridView as SEMObjectGenericGridViewBase;
            // The duplicate conditions stored in the custom filter are passed to the grid: match
            // type, type, and whether deleted or paused keywords count.
            control.ShowDuplicateKeywords(sourceObject, FilterHelper.CustomFilter.DuplicateCondition.IsMatchType, FilterHelper.CustomFilter.DuplicateCondition.Type, FilterHelper.CustomFilter.DuplicateCondition.isMatchDeleted, FilterHelper.CustomFilter.DuplicateCondition.isMatchPaused);
        }
        #endregion

        #region Signals
        /// <summary>
        /// 选择数据发生变化
        /// </summary>
        /// <param name="arg1">选择的数据类型</param>
        /// <param name="arg2">选择的全部数据量</param>
        /// <param name="arg3">显示的数据量</param>
        void editorPane_SelectObjectsChanged(String arg1, int arg2, int arg3)
        {
            // The status text shows the object type, the selected count and the displayed count,
            // in that order.
            this.statusBarCount.Text = SR.QuickEdit_StatusStrip_SelectedCount(arg1, arg2.ToString(), arg3.ToString());
        }
        /// <summary>
        /// 日期变化
        /// </summary>
        /// <param name="show"></param>
        void searchPane_DateRangeChanged(bool show)
        {
            // Waits, while pumping messages, until the tree is initialized, then re-activates the
            // current page.
            while (!this.taskPane.AdObjTree.AdObjectTreeInitialized)
            {
                Application.DoEvents();
            }
            this.editorPane.CurrentPage.ActiveControl();

        }
        /// <summary>
        /// 树形数据选择事件，此事件在数据状态栏，切换账户时会出发
        /// </summary>
        /// <param name="semObject"></param>
        void AdObjTree_SEMObjectTreeNodeChanged(SEMObjectBase semObject)
        {
            // The tree event and the internal calls from ExchangParent and the double-click
            // handler all pass through OnSEMObjectTreeNodeChanged.
            OnSEMObjectTreeNodeChanged(semObject);
        }

        private void OnSEMObjectTreeNodeChanged(SEMObjectBase semObject)
        {
            // The handler may be called from another thread. It re-runs itself synchronously on
            // the UI thread through Invoke, with the same object.
            if (InvokeRequired)
            {
                MethodInvoker method = delegate
                {
                    OnSEMObjectTreeNodeChanged(semObject);
                };
                Invoke(method);
                return;
            }

            // The parent is stored before the guard check, so even suppressed calls keep
            // sourceObject in step with the tree.
            sourceObject.CurrentParent = semObject;
            if (!ignoreEvent)
            {
                // The guard stays set while the editor reloads, so filter or page events raised
                // during the reload don't start a second reload.
                ignoreEvent = true;
                if (!this.searchPane.IsDuplicateKeywordMenuItem)
                {
                    // In normal mode the editor reloads rows for the new parent. In duplicate mode
                    // the duplicate list is rebuilt for it instead.
                    editorPane.SetParent();
                }
                else
                {
                    ShowDuplicateKeyword();
                }
                ignoreEvent = false;

                var currentAccount = SEMObjectManagementManager.Manager.CurrentAccount as PhoenixAccount;
                // The confirm bar is shown only for an account that has unreviewed server-side
                // changes. A null or other account type hides it.
                confirmControl.Visible = currentAccount != null && !currentAccount.ReviewedServerSideChange;

                // A locked parent disables searching and shows a count of zero selected and
                // displayed objects for the current page type.
                searchPane.Enabled = !sourceObject.LockedParent;
                editorPane.SetTabControlStatus();
                if (sourceObject.LockedParent)
                {
                    editorPane_SelectObjectsChanged(SEMObjectUtils.GetObjectTypeText((editorPane.CurrentPage as SEMObjectGenericTabPage).PageType), 0, 0);
                }
                // Without a parent, the current page is cleared rather than left showing the
                // previous rows.
                if (semObject == null)
                {
                    editorPane.ClearCurrentAdPagePage();
                }
            }
        }
        /// <summary>
        /// 编辑页面状态更改
        /// </summary>
        /// <param name="arg1"></param>
        /// <param name="arg2"></param>
        void editorPane_SelectedTabPageChanged(SEMObjectType arg1, SEMObjectDetailType arg2)
        {
            // SetCurrentObjectType can raise a filter change. The guard keeps that change from
            // reloading the editor while the page itself is switching.
            ignoreEvent = true;
            searchPane.SetCurrentObjectType(arg1, arg2);
            ignoreEvent = false;
            editorPane.CurrentPage.ActiveControl();
            if (QuickEditorSourceObject.Instance.CurrentParent != null && this.editorPane != null && this.editorPane.CurrentPage != null && this.editorPane.CurrentPage.PageGridView != null)
            {
                // Passes 0 as the selected count for an empty grid and 1 otherwise, with
                // TotalCount as the displayed count. For example, a grid of 25 rows shows 1 and
                // 25, and an empty grid shows 0 and 0.
                this.editorPane_SelectObjectsChanged(this.editorPane.CurrentPage.Text, this.editorPane.CurrentPage.PageGridView.TotalCount == 0 ? 0 : 1, this.editorPane.CurrentPage.PageGridView.TotalCount);
            }
        }
        /// <summary>
        /// 当TaskRunner报告消息的时候被触发
        /// </summary>
        /// <param name="text"></param>
        void TaskRunnerInstance_MessageReported(string text)
        {
            // Invoke blocks the reporting thread until the UI thread has set the message. The
            // form's handle must still exist.
            Action meuthod = delegate
            {
                this.statusBarMessage.Text = text;
            };
            Invoke(meuthod);
        }
        /// <summary>
        /// TaskRunner开始运行时执行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void TaskRunnerInstance_RunWorderStarted(object sender, DoWorkEventArgs e)
        {
            Action method = delegate
            {
                // Shows the start text for as long as the task runs.
                this.statusBarMessage.Text = SR.TaskRunner_Start;
            };
            this.Invoke(method);
        }
        /// <summary>
        /// TaskRunner运行结束时执行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void TaskRunnerInstance_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            Action method = delegate
            {
                // Clears the message when the task ends, whatever its result.
                this.statusBarMessage.Text = string.Empty;
            };
            this.Invoke(method);
        }

        /// <summary>
        /// 过滤条件发生改变
        /// </summary>
        /// <param name="filter"></param>
        private void searchPane_FilterItemChanged(FilterExpression filter)
        {
            // In normal mode the filter is always stored, and the editor is refreshed only when no
            // programmatic change is in progress.
            if (!this.searchPane.IsDuplicateKeywordMenuItem)
            {
                sourceObject.Filter = filter;
                if (!ignoreEvent)
                {
                    ignoreEvent = true;
                    editorPane.SetFilter();
                    ignoreEvent = false;
                }
            }
            else
            {
                // In duplicate mode a guarded change is ignored entirely, without storing the
                // filter. Otherwise the filter is stored, the keyword page is shown and the
                // duplicates are rebuilt.
                if (!ignoreEvent)
                {
                    ignoreEvent = true;
                    this.sourceObject.Filter = filter;
                    editorPane.SwitchCurrentPage(SEMObjectType.Keyword);
                    ShowDuplicateKeyword();
                    ignoreEvent = false;
                }
            }
        }
        #endregion

        #region  commandHandlers private delegates

        /// <summary>
        /// add计划
        /// </summary>
        /// <param name="command"></param>
        /// <returns></returns>
        Boolean Begin_AddCampaign(MenuCommand command)
        {
            // Each singular add command goes through AddSEMObject. Its result, false only on a
            // cancelled parent exchange, is returned to the command map.
            return AddSEMObject(SEMObjectType.Campaign);
        }
        Boolean End_AddCampaign(MenuCommand command)
        {
            return true;
        }
        /// <summary>
        /// add单元
        /// </summary>
        /// <param name="command"></param>
        /// <returns></returns>
        Boolean Begin_AddAdGroup(MenuCommand command)
        {
            return AddSEMObject(SEMObjectType.AdGroup);
        }
        Boolean End_AddAdGroup(MenuCommand command)
        {
            return true;
        }
        /// <summary>
        /// add创意
        /// </summary>
        /// <param name="command"></param>
        /// <returns></returns>
        Boolean Begin_AddTextAd(MenuCommand command)
        {
            return AddSEMObject(SEMObjectType.Ad);
        }
        Boolean End_AddTextAd(MenuCommand command)
        {
            return true;
        }
        /// <summary>
        /// add关键词
        /// </summary>
        /// <param name="command"></param>
        /// <returns></returns>
        Boolean Begin_AddKeyword(MenuCommand command)
        {
            return AddSEMObject(SEMObjectType.Keyword);
        }
        Boolean End_AddKeyword(MenuCommand command)
        {
            return true;
        }

        /// <summary>
        /// Delete
        /// </summary>
        /// <param name="command"></param>
        /// <returns></returns>
        Boolean Begin_DeleteSEMObject(MenuCommand command)
        {
            // All delete IDs reach this handler. The object type is decided by the page showing,
            // not by the command.
            return DeleteSEMObject();
        }
        Boolean End_DeleteSEMObject(System.ComponentModel.Design.MenuCommand command)
        {
            return true;
        }
        /// <summary>
        /// Revert
        /// </summary>
        /// <param name="command"></param>
        /// <returns></returns>
        Boolean Begin_RevertSEMObject(MenuCommand command)
        {
            // All revert IDs reach this handler and act on the current page's selection.
            return RevertSEMObject();
        }
        Boolean End_RevertSEMObject(MenuCommand command)
        {
            return true;
        }
        /// <summary>
        /// 激活关键词、创意
        /// </summary>
        /// <param name="command"></param>
        /// <returns></returns>
        Boolean Begin_ActiveSEMObject(MenuCommand command)
        {
            return ActiveSEMObject();
        }
        Boolean End_ActiveSEMObject(MenuCommand command)
        {
            return false;
        }

        Boolean Begin_Copy(MenuCommand command)
        {
            // Copy and Cut differ only in the clipboard type they record.
            return CopySEMObject(ClipboardType.Copy);
        }
        Boolean End_Copy(MenuCommand command)
        {
            return true;
        }

        Boolean Begin_Cut(MenuCommand command)
        {
            return CopySEMObject(ClipboardType.Cut);
        }
        Boolean End_Cut(MenuCommand command)
        {
            return true;
        }

        Boolean Begin_PasteSEMObject(MenuCommand command)
        {
            // Returns false when the paste was skipped. See PasteSEMObject for the cases.
            return PasteSEMObject();
        }
        Boolean End_PasteSEMObject(MenuCommand command)
        {
            return true;
        }

        Boolean Begin_DownLoadSEMObject(MenuCommand command)
        {
            // The Download command runs a full download with overwrite.
            return this.DownloadSEMObject(false, true);
        }
        Boolean End_DownLoadSEMObject(MenuCommand command)
        {
            return true;
        }
        Boolean Begin_DownLoadSEMObjectRecentChanged(MenuCommand command)
        {
            // The recent-changes command runs an incremental download. DownloadSEMObject may still
            // turn it into a full one.
            return this.DownloadSEMObject(false, false);
        }
        Boolean End_DownLoadSEMObjectRecentChanged(MenuCommand command)
        {
            return true;
        }

        Boolean Begin_UpLoadSEMObject(MenuCommand command)
        {
            return UploadSEMObject();
        }
        Boolean End_UpLoadSEMObject(MenuCommand command)
        {
            return true;
        }
        /// <summary>
        /// 显示进度界面
        /// </summary>
        /// <param name="command"></param>
        /// <returns></returns>
        Boolean Begin_ShowProgress(MenuCommand command)
        {
            return ShowProgress();
        }
        Boolean End_ShowProgress(MenuCommand command)
        {
            return true;
        }
        /// <summary>
        /// 新增推广组＋推广单元
        /// </summary>
        /// <param name="command"></param>
        /// <returns></returns>
        Boolean Begin_AddCampaignAdGroup(MenuCommand command)
        {
            return AddCampaignAdGroup();
        }
        Boolean End_AddCampaignAdGroup(MenuCommand command)
        {
            return true;
        }

        Boolean Begin_BulkAddAdGroup(MenuCommand command)
        {
            // Bulk ad-group add, importing onto the ad-group detail page.
            return BulkAddSEMObject(SEMObjectType.AdGroup, SEMObjectDetailType.AddGroupPage);
        }

        Boolean Begin_BulkAddKeyoword(MenuCommand command)
        {
            // Bulk keyword add, importing onto the keyword detail page.
            return BulkAddSEMObject(SEMObjectType.Keyword, SEMObjectDetailType.KeywordPage);
        }

        Boolean Begin_BulkAddAd(MenuCommand command)
        {
            // Bulk ad add, importing onto the ad detail page.
            return BulkAddSEMObject(SEMObjectType.Ad, SEMObjectDetailType.AdPage);
        }
        Boolean Begin_BulkDeleteKeyoword(MenuCommand command)
        {
            return BulkDeleteKeyword();
        }
        /// <summary>
        /// 搜索账户下重复的关键词
        /// </summary>
        /// <param name="command"></param>
        /// <returns></returns>
        Boolean Begin_FindDuplicateKeyword(MenuCommand command)
        {
            return FindDuplicateKeyword();
        }

        Boolean End_FindDuplicateKeyword(MenuCommand command)
        {
            return true;
        }

        Boolean Begin_AdvancedReplaceText(MenuCommand command)
        {
            // The advanced-edit commands use the page's editor, not its grid, and always return
            // true.
            SEMObjectGenericEditorBase control = this.editorPane.CurrentPage.PageEditor as SEMObjectGenericEditorBase;
            control.ShowAdvancedReplaceText();
            return true;
        }
        Boolean End_AdvancedReplaceText(MenuCommand command)
        {
            return true;
        }

        Boolean Begin_AdvancedAppendText(MenuCommand command)
        {
            SEMObjectGenericEditorBase control = this.editorPane.CurrentPage.PageEditor as SEMObjectGenericEditorBase;
            control.ShowAdvancedAppendText();
            return true;
        }
        Boolean End_AdvancedAppendText(MenuCommand command)
        {
            return true;
        }

        Boolean Begin_AdvancedBid(MenuCommand command)
        {
            SEMObjectGenericEditorBase control = this.editorPane.CurrentPage.PageEditor as SEMObjectGenericEditorBase;
            // Opens the advanced bid editor. UpdateCommand enables this only on the Keyword page.
            control.ShowAdvancedBid();
            return true;
        }

        Boolean Begin_AdvancedURL(MenuCommand command)
        {
            SEMObjectGenericEditorBase control = this.editorPane.CurrentPage.PageEditor as SEMObjectGenericEditorBase;
            control.ShowAdvancedUrl();
            return true;
        }

        Boolean Begin_AdvancedSearch(MenuCommand command)
        {
            // Opens advanced search by clicking the search pane's own button, so the pane keeps
            // its usual behaviour.
            searchPane.AdvancedSearchButton.PerformClick();
            return true;
        }

        Boolean End_AdvancedSearch(MenuCommand command)
        {
            return true;
        }

        Boolean Begin_RevertAccount(MenuCommand command)
        {
            // Reverting the account uses the same grid-selection revert as the other revert
            // commands.
            return RevertSEMObject();
        }

        Boolean End_RevertAccount(MenuCommand command)
        {
            return true;
        }
        #endregion

        #region ICommandHandler Members
        /// <summary>
        /// The MenuCommand parameter keeps this separate from Control.Invoke. The calls with a
        /// delegate elsewhere in this class still resolve to Control.Invoke. The map's result is
        /// returned unchanged.
        /// </summary>
        public bool Invoke(MenuCommand command)
        {
            if (commandHandlers.Invoke(command))
            {
                return true;
            }

            return false;
        }

        public bool UpdateCommand(MenuCommand command)
        {
            // Commands are enabled only with a current user, a current account and a generic tab
            // page. Otherwise every command is disabled in the final else.
            if (SEMObjectManagementManager.Manager.CurrentUser != null
                && SEMObjectManagementManager.Manager.CurrentAccount != null
                && editorPane.CurrentPage as SEMObjectGenericTabPage != null)
            {
                // Enabled is the default. A command ID not tested below, such as the add, bulk,
                // upload or download commands, stays enabled.
                command.Enabled = true;
                SEMObjectGenericGridViewBase control = this.editorPane.CurrentPage.PageGridView as SEMObjectGenericGridViewBase;

                if (command.CommandID == SEMObjectDesignUtils.ACTIVE_SEMOBJECT_COMMAND)
                {
                    command.Enabled = true;
                    // Activate is enabled only if the page is Keyword and some selected keyword is
                    // inactive, or the page is Ad and some selected ad is inactive, and no
                    // selected object is deleted on the server. Example: two keywords, one
                    // inactive and neither server-deleted, give enabled. Every other case falls
                    // through to disabled.
                    if (control.SelectedObject.SEMObjects != null)
                    {
                        // Cast throws if a selected object is not of the page's item type.
                        if (editorPane.CurrentPage.PageType == SEMObjectType.Keyword && control.SelectedObject.SEMObjects.Cast<PhoenixOrderItem>().Any(obj => !obj.IsActive)
                            || editorPane.CurrentPage.PageType == SEMObjectType.Ad && control.SelectedObject.SEMObjects.Cast<PhoenixAd>().Any(obj => !obj.IsActive))
                        {
                            if (!control.SelectedObject.SEMObjects.Exists(obj => obj.ServerStatus == SEMObjectServerStatus.Deleted))
                            {
                                command.Enabled = true;
                                return true;
                            }
                        }
                    }
                    command.Enabled = false;
                }
                else if (command.CommandID == SEMObjectDesignUtils.DELETE_SEMOBJECT_COMMAND)
                {
                    // The generic Delete and Revert depend only on the grid, on any page type.
                    command.Enabled = control.CanDelete();
                }
                else if (command.CommandID == SEMObjectDesignUtils.REVERT_SEMOBJECT_COMMAND)
                {
                    command.Enabled = control.CanRevert();
                }
                else if (command.CommandID == StandardCommands.Paste)
                {
                    // Paste depends only on whether the clipboard holds usable objects, not on the
                    // current page or selection.
                    command.Enabled = ClipboardEngine.IsClipboardEffective();
                }
                else if (command.CommandID == StandardCommands.Copy)
                {
                    command.Enabled = control.CanCopy();
                }
                else if (command.CommandID == StandardCommands.Cut)
                {
                    command.Enabled = control.CanCut();
                }
                else if (command.CommandID == SEMObjectDesignUtils.ADVANCED_REPLACE_TEXT_COMMAND)
                {
                    SEMObjectGenericEditorBase editorControl = this.editorPane.CurrentPage.PageEditor as SEMObjectGenericEditorBase;
                    command.Enabled = editorControl.CanAdvancedEditor();
                }
                else if (command.CommandID == SEMObjectDesignUtils.ADVANCED_APPEND_TEXT_COMMAND)
                {
                    SEMObjectGenericEditorBase editorControl = this.editorPane.CurrentPage.PageEditor as SEMObjectGenericEditorBase;
                    command.Enabled = editorControl.CanAdvancedEditor();
                }
                else if (command.CommandID == SEMObjectDesignUtils.ADVANCED_BID_COMMAND)
                {
                    // Advanced bid also requires the Keyword page. Replace, Append and URL need
                    // only the editor's CanAdvancedEditor.
                    command.Enabled = this.editorPane.CurrentPage.PageType == SEMObjectType.Keyword && (this.editorPane.CurrentPage.PageEditor as SEMObjectGenericEditorBase).CanAdvancedEditor();
                }
                else if (command.CommandID == SEMObjectDesignUtils.ADVANCED_URL_COMMAND)
                {
                    SEMObjectGenericEditorBase editorControl = this.editorPane.CurrentPage.PageEditor as SEMObjectGenericEditorBase;
                    command.Enabled = editorControl.CanAdvancedEditor();
                }
                else if (command.CommandID == SEMObjectDesignUtils.DELETE_CAMPAIGN_COMMAND)
                {
                    // Each type-specific delete and revert is enabled only when the page type
                    // matches. It then follows CanDelete or CanRevert of the grid.
                    if (SEMObjectType.Campaign == this.editorPane.CurrentPage.PageType)
                    {
                        command.Enabled = control.CanDelete();
                    }
                    else
                    {
                        command.Enabled = false;
                    }
                }
                else if (command.CommandID == SEMObjectDesignUtils.DELETE_ADGROUP_COMMAND)
                {
                    if (SEMObjectType.AdGroup == this.editorPane.CurrentPage.PageType)
                    {
                        command.Enabled = control.CanDelete();
                    }
                    else
                    {
                        command.Enabled = false;
                    }
                }
                else if (command.CommandID == SEMObjectDesignUtils.DELETE_KEYWORD_COMMAND)
                {
                    if (SEMObjectType.Keyword == this.editorPane.CurrentPage.PageType)
                    {
                        command.Enabled = control.CanDelete();
                    }
                    else
                    {
                        command.Enabled = false;
                    }
                }
                else if (command.CommandID == SEMObjectDesignUtils.DELETE_AD_COMMAND)
                {
                    if (SEMObjectType.Ad == this.editorPane.CurrentPage.PageType)
                    {
                        command.Enabled = control.CanDelete();
                    }
                    else
                    {
                        command.Enabled = false;
                    }
                }
                else if (command.CommandID == SEMObjectDesignUtils.REVERT_ACCOUNT_COMMAND)
                {
                    if (SEMObjectType.Account == this.editorPane.CurrentPage.PageType)
                    {
                        command.Enabled = control.CanRevert();
                    }
                    else
                    {
                        command.Enabled = false;
                    }
                }
                else if (command.CommandID == SEMObjectDesignUtils.REVERT_CAMPAIGN_COMMAND)
                {
                    if (SEMObjectType.Campaign == this.editorPane.CurrentPage.PageType)
                    {
                        command.Enabled = control.CanRevert();
                    }
                    else
                    {
                        command.Enabled = false;
                    }
                }
                else if (command.CommandID == SEMObjectDesignUtils.REVERT_ADGROUP_COMMAND)
                {
                    if (SEMObjectType.AdGroup == this.editorPane.CurrentPage.PageType)
                    {
                        command.Enabled = control.CanRevert();
                    }
                    else
                    {
                        command.Enabled = false;
                    }
                }
                else if (command.CommandID == SEMObjectDesignUtils.REVERT_KEYWORD_COMMAND)
                {
                    if (SEMObjectType.Keyword == this.editorPane.CurrentPage.PageType)
                    {
                        command.Enabled = control.CanRevert();
                    }
                    else
                    {
                        command.Enabled = false;
                    }
                }
                else if (command.CommandID == SEMObjectDesignUtils.REVERT_AD_COMMAND)
                {
                    if (SEMObjectType.Ad == this.editorPane.CurrentPage.PageType)
                    {
                        command.Enabled = control.CanRevert();
                    }
                    else
                    {
                        command.Enabled = false;
                    }
                }
                else if (command.CommandID == SEMObjectDesignUtils.FIND_DUPLICATE_KEYWORD_COMMAND)
                {
                    // Duplicate search needs no selection; the guard at the top is enough.
                    command.Enabled = true;
                }
            }
            else
            {
                // With no user, account or generic page, every command is disabled.
                command.Enabled = false;
            }
            // The method returns true whether the command was enabled or disabled.
            return true;
        }
        #endregion

        #region private delegates
        void taskPane_PasteObjectOnTree()
        {
            // Refreshes the current grid from sourceObject on the UI thread, and only while the
            // form is visible and a page exists.
            Action meuthod = () =>
            {
                if (this.Visible && this.editorPane.CurrentPage != null)
                {
                    this.editorPane.CurrentPage.PageGridView.ShowSEMObjects(sourceObject);
                }
            };
            Invoke(meuthod);
        }
        /// <summary>
        /// 树形数据节点双击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AdObjTree_NodeDoubleClicked(object sender, MouseEventArgs e)
        {
            // A double-click does nothing without a current parent.
            if (QuickEditorSourceObject.Instance.CurrentParent == null)
            {
                return;
            }
            // Only campaign and ad-group nodes react. They switch to the page of their own type,
            // select its first row and reload for the node. Other node types are ignored.
            switch (QuickEditorSourceObject.Instance.CurrentParent.ObjectType)
            {
                case SEMObjectType.Campaign:
                    this.editorPane.SwitchCurrentPage(SEMObjectType.Campaign);
                    (this.editorPane.CurrentPage as SEMObjectGenericTabPage).PageGridView.SelecFirstRow();
                    OnSEMObjectTreeNodeChanged(QuickEditorSourceObject.Instance.CurrentParent);
                    break;
                case SEMObjectType.AdGroup:
                    this.editorPane.SwitchCurrentPage(SEMObjectType.AdGroup);
                    (this.editorPane.CurrentPage as SEMObjectGenericTabPage).PageGridView.SelecFirstRow();
                    OnSEMObjectTreeNodeChanged(QuickEditorSourceObject.Instance.CurrentParent);
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// 拖动账户节点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AdObjTree_NodeMoved(object sender, DragArgs e)
        {
            // Dropping an object onto its own parent changes nothing, so the move stops here.
            if (e.FromObject.Parent == e.ToObject)
            {
                return;
            }
            // The move runs through TaskRunner with progress reports. The parent exchange and the
            // tree selection are marshalled to the UI thread with Invoke.
            Action method = () =>
            {
                // The target becomes the current parent before ExchangParent, so the exchange
                // starts from the drop target.
                sourceObject.CurrentParent = e.ToObject;
                SEMObjectType targetChildrenType = e.FromObject.ObjectType;
                SEMObjectType targetPageType = e.FromObject.ObjectType;

                bool exchange = false;
                Action invokemethod = () =>
                {
                    // Runs on the UI thread. It may ask the user for a parent, and cancelling
                    // stops the move.
                    exchange = ExchangParent(targetChildrenType, targetPageType);
                };
                this.Invoke(invokemethod);

                if (exchange)
                {
                    TaskRunner.TaskRunnerInstance.ReportMessage(this, SR.TaskRunner_MoveingObjects);
                    TaskRunner.TaskRunnerInstance.ReportProgress(this, 40, 100);
                    // The move is a copy under the drop target followed by marking the original.
                    // Progress is reported at 40, 70 and 100 of 100.
                    SEMObjectManagementManager.Manager.CopyObjects(e.ToObject, e.FromObject.Parent, e.FromObject.ObjectDetailType, new SEMObjectBase[] { e.FromObject }, false);
                    TaskRunner.TaskRunnerInstance.ReportProgress(this, 70, 100);
                    // The original is not removed. Its local status is set to Deleted.
                    SEMObjectManagementManager.Manager.UpdateObject(e.FromObject, "LocalStatus", SEMObjectStatus.Deleted);
                    Action refreshtree = () =>
                    {
                        // The drop target is reselected in the tree so the editor shows the moved
                        // object.
                        taskPane.AdObjTree.SelectTreeNode(sourceObject.CurrentParent);
                    };
                    this.Invoke(refreshtree);
                    TaskRunner.TaskRunnerInstance.ReportProgress(this, 100, 100);
                }
            };
            TaskRunner.TaskRunnerInstance.RunAction(method, false, true);
        }

        private void SCMainLayout_SplitterMoved(object sender, SplitterEventArgs e)
        {
            // Stores the new splitter distance in the settings, which are saved when the form
            // closes.
            CustomerSettingHelper.QuickEditorSettings.QuickEditorForm.SplitDistance = this.splitMainLayout.SplitterDistance;
        }

        private void QuickEditor_FormClosing(object sender, FormClosingEventArgs e)
        {
            SyncStatus status;
            // While a sync runs, closing is refused. The user is warned, the running sync's dialog
            // is reopened when it belongs to the current account, and the close is cancelled.
            if (ServerSycnUtils.IsServerSync(out status))
            {
                SageMessageBox.Show(SR.Application_Close_But_Server_Sync(ServerSycnUtils.ToText(status)), SR.MessageBox_Caption_Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                CheckDownloadAndUpload();
                e.Cancel = true;
                return;
            }
        }

        private void toolStripMenuItemFeedback_Click(object sender, EventArgs e)
        {
            // Opens the feedback page in the default browser.
            System.Diagnostics.Process.Start("http://support.baidu.com/fc/?action=message");
        }

        private void QuickEditor_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Saves the settings that OnResize and the splitter handler kept up to date.
            CustomerSettingHelper.Save(CustomerSettingHelper.QuickEditorSettings);//保存用户登入状态下的配置信息
            // Closing this form ends the whole application.
            Application.Exit();
        }

        private void toolStripMenuItemOpenAccount_Click(object sender, EventArgs e)
        {
            using (AccountManagementDialog dialog = new AccountManagementDialog())
            {
                // The download offer needs all four conditions, tested in order. The confirmation
                // box appears only when the dialog returned OK, a download is needed and no sync
                // is running. In every other case, a running sync's dialog is reopened instead.
                if (dialog.ShowDialog(this) == DialogResult.OK
                    && dialog.IsNeedDownload && !ServerSycnUtils.IsServerSync()
                    && SageMessageBox.Show(SR.Question_Adjust_Download, SR.MessageBox_Caption_Question, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // The account dialog is hidden before the modal progress dialog appears.
                    dialog.Hide();
                    using (var downloadDialog = new DownloadDialog())
                    {
                        // Full overwrite download of the account chosen in the dialog, for all
                        // campaigns (null).
                        DownloadManager.Manager.Download(dialog.Account, null, true);
                        downloadDialog.ShowDialog(this);
                    }
                }
                else
                {
                    CheckDownloadAndUpload();
                }
            }
        }

        private void toolStripMenuItemExit_Click(object sender, EventArgs e)
        {
            // Close goes through QuickEditor_FormClosing, so a running sync still blocks the exit.
            this.Close();
        }

        private void toolStripMenuItemAbout_Click(object sender, EventArgs e)
        {
            using (BaiduEditorAboutBox dialog = new BaiduEditorAboutBox())
            {
                dialog.ShowDialog(this);
            }
        }

        private void toolStripMenuItemCheckUpdate_Click(object sender, EventArgs e)
        {
            SyncStatus status;
            // A manual update check is refused while a sync runs.
            if (ServerSycnUtils.IsServerSync(out status))
            {
                SageMessageBox.Show(SR.CheckUpdate_But_Server_Sync(ServerSycnUtils.ToText(status)), SR.MessageBox_Caption_Information, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // A manual check runs in the foreground (backgroundCheck false) with no callback. Any
            // pending timer is cleared first.
            StarAutoUpdate(null, false);
        }

        private void toolStripMenuItemExport_Click(object sender, EventArgs e)
        {
            using (ExportAccountDialog dialog = new ExportAccountDialog())
            {
                dialog.ShowDialog();
            }
        }

        private void InitAutoUpdate()
        {
            // A WinForms timer raises Tick on the UI thread, so the tick handler can start the
            // update directly.
            updateTimer = new System.Windows.Forms.Timer();
            updateTimer.Interval = UpdateTimerInterval;
            updateTimer.Tick += new EventHandler(updateTimer_Tick);
            updateTimer.Start();
        }

        private void updateTimer_Tick(object sender, EventArgs e)
        {
            // Each tick does nothing while a sync runs. The first tick without a sync stops the
            // timer and starts a background update check once.
            if (!ServerSycnUtils.IsServerSync())//此时防止任何情况发生。有时自动升级比账户更早，此时还需要再启动下载。
            {
                CleanTimer();
                StarAutoUpdate(null, true);
            }
        }

        private void CleanTimer()
        {
            // The null check makes repeated calls harmless. The timer is stopped before disposal
            // and the field is cleared afterwards.
            if (updateTimer != null)
            {
                updateTimer.Stop();
                updateTimer.Dispose();
                updateTimer = null;
            }
        }

        private void StarAutoUpdate(Action cancelUpdateCallback, bool backgroundCheck)
        {
            // Clearing the timer first keeps a manual or no-account start from being followed by a
            // second, timed start.
            CleanTimer();
            autoUpdate = VeldaBex.AutoUpdate.AutoUpdate.Instance;
            // The form is passed to the update as its owner, together with the callback and the
            // background flag.
            autoUpdate.StartUpdate(this, cancelUpdateCallback, backgroundCheck);
        }

        private void BaiduLogo_Click(object sender, EventArgs e)
        {
            // Opens the logo's page in the default browser.
            Process.Start(URLBaiduLogo);
        }

        private void toolStripMenuItemLicense_Click(object sender, EventArgs e)
        {
            using (var license = new UserAgreementDialog())
            {
                // Shows the user agreement modally, owned by this form.
                license.ShowDialog(this);
            }
        }

        private void toolStripMenuItemSupport_Click(object sender, EventArgs e)
        {
            // Opens the online support page in the default browser.
            Process.Start(URLBaiduOnlineSupport);
        }
        #endregion
    }
}
