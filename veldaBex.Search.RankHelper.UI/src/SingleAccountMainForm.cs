/*
 * Runs the main ribbon window for a single account and keeps the task tree, the ribbon editors,
 * the task panel and RankTaskManagement.Instance in step. On load it upgrades the local databases
 * once per process, fills DataTempQueue.TaskList for the account held in the cookie, and then
 * builds the tree from that list. Choosing a task copies its settings into the ribbon editors, and
 * a user edit in an editor is written back to CurrentTask and passed on to the manager. Keyword
 * imports from text, Excel or CSV files are filtered and deduplicated, then replace the task's
 * stored keywords. Run-state events switch ribbon items on or off, and change handlers are
 * detached whenever the form sets an editor value itself.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using veldaBex.Search.RankHelper.Business;
using VeldaBex.Concert.Common;
using VeldaBex.Concert.Common.UI;
using VeldaBex.Concert.Configuration;
using VeldaBex.Concert.DbUpgradeManager;
using VeldaBex.Concert.Phoenix.OnlineProvider;
using VeldaBex.Concert.Phoenix.PhoenixManagementObjects;
using VeldaBex.Concert.PermissionManagement;
using VeldaBex.Concert.RankHelper.Management;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.SQLiteManager;
using VeldaBex.Concert.Static;
using VeldaBex.Concert.StringManagement;
using VeldaBex.Search.Presentation;
using VeldaBex.Search.Presentation.Controls;
using VeldaBex.Threading;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars.Ribbon.ViewInfo;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using veldaBex.Search.RankHelper.Data;
using veldaBex.Search.RankHelper.UI.Comm;
using veldaBex.Search.RankHelper.UI.Controls;
using veldaBex.Search.RankHelper.UI.Controls.PopupControls;
using veldaBex.Search.RankHelper.Entity;



namespace veldaBex.Search.RankHelper.UI
{
    public partial class SingleAccountMainForm : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// Comes straight from taskTree. That control is created in InitTaskTree during
        /// construction, so this property works only once the constructor has run.
        /// </summary>
        public PhoenixAccount CurrentAccount
        {
            get { return this.taskTree.CurrentAccount; }
        }
        /// <summary>
        /// Static, so it is shared by every instance of the form in the process. Init sets it after
        /// CheckDB returns, and later calls to Init skip the database upgrade.
        /// </summary>
        private static bool _isCheckDb = false;
        /// <summary>
        /// Static like _isCheckDb. CheckTaskIsLoad sets it only when an account cookie exists and
        /// its tasks were loaded, so a missing cookie leaves it false and the next call tries
        /// again.
        /// </summary>
        private static bool _isLoadAllTask = false;
        /// <summary>
        /// One dialog for the whole form, so the filter and the last folder carry over between
        /// imports. AddKeywordToTask also reuses it when it asks the user to pick a smaller file.
        /// </summary>
        private OpenFileDialog openFileDialog = new OpenFileDialog();
        public TaskMainControl TaskMainControl => this.taskMainControl;
        public TaskViewTree TaskTree => this.taskTree;

        /// <summary>
        /// Holds the last task the tree returned. Each read of CurrentTask and each run of
        /// OnSelectedTaskChanged overwrites it.
        /// </summary>
        private TaskEntity _currentTask= null;
        /// <summary>
        /// 获取当前任务，从任务树上
        /// </summary>
        public TaskEntity CurrentTask
        {
            get
            {
                // Every read calls the tree again rather than returning the cached field. Handlers
                // that need one stable reference copy the result into a local, as the region
                // handler does with task.
                _currentTask = taskTree.GetCurrentTask();
                return _currentTask;
            }
        }

        /// <summary>
        /// Region tree loaded by LoadArea. The top-level items fill the first-level region combo,
        /// and each item's ChildrenBarItemBindModel lists its cities.
        /// barEditRegion_EditValueChanged finds an entry by Caption.
        /// </summary>
        List<BarItemBindModel> listBarItemBindModel;
        /// <summary>
        /// Instance used for the domain and keyword storage calls (delete, insert, get). The
        /// task-name handler calls RankHelperBusiness.Default instead.
        /// </summary>
        RankHelperBusiness rankHelper = new RankHelperBusiness();
        public SingleAccountMainForm()
        {
            // Theme images and string resources are registered before InitializeComponent, so the
            // designer-created controls can use them when they are built.
            ThemeService.Default.Theme.AddImageResource(typeof(VeldaBex.Concert.Static.Properties.Resources));
            VeldaBex.Concert.StringManagement.Config.Instance.LoadResource();

            InitializeComponent();
            // InitControls must come before anything that reads taskTree, because the designer
            // declares that field but never creates it. InitRibbonEditItems then fills the combos
            // and selects their first items before it attaches the change handlers.
            InitControls();
            InitRibbonEditItems();

            // Uses this.Size.Width as it stands straight after InitializeComponent. At that point
            // the form has not yet been maximized, so the right panel's minimum is about half of
            // the designer width of 1298.
            splitContainerCtrl.Panel2.MinSize = this.Size.Width / 2;
            openFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);


            // Whenever the crawler engine needs a new cookie it calls CheckPromtionCookie with the
            // old one and uses whatever string comes back.
            Veldabex.Net.CrawlerEngine.GetNewCookieHandler = this.CheckPromtionCookie;
            // The designer selects ribbonPageInfo; this switches the window to the task page at
            // startup.
            ribbon.SelectedPage = ribbonPageMain;
            AccountManagement.BaseForm = this;
            // The handler routes its work through RunMethod, which invokes onto the UI thread when
            // needed, so the manager may raise this event from a worker thread.
            RankTaskManagement.Instance.TaskRunStatesChange += Instance_TaskRunStatesChange;

            // Empties the ribbon's right-click customization menu and cancels it, so that menu
            // never opens.
            this.ribbon.ShowCustomizationMenu += delegate(object s, RibbonCustomizationMenuEventArgs e)
            {
                e.CustomizationMenu.ItemLinks.Clear();
                e.ShowCustomizationMenu = false;
            };

            // When the task-name editor loses focus, the new text is checked by
            // taskTree.validateRibbonTaskName. If it is rejected, the editor goes back to
            // OldEditValue. With no task selected nothing is checked.
            barEditItemTaskName.Edit.Leave += delegate(object s, EventArgs e)
            {
                if (CurrentTask == null) return;
                TextEdit txtInput = s as TextEdit;

                if (!taskTree.validateRibbonTaskName(txtInput.EditValue.ToString()))
                {
                    barEditItemTaskName.EditValue = txtInput.OldEditValue;
                }
            };
        }

        private void Init()
        {
            // The loading circle is passed to UIThreadWorker.Work along with both delegates, so it
            // covers the time the database work takes.
            LoadingCircleDriver loading = LoadingCircleDriver.GetLoadingCircle(this);
            loading.SetLoadingText("加载中...");

            UIThreadWorker.Work(() =>
            {
                // Only the first Init in the process upgrades the databases; later forms reuse
                // that result through the static flag.
                if (!_isCheckDb)
                {
                    this.CheckDB();
                    _isCheckDb = true;
                }
                return true;
            }, (arg) =>
            {
                // arg is the bool returned by the first delegate. False shows a warning and exits
                // the application; true loads the tasks and builds the tree.
                if (!arg)
                {
                    SimpleMessageBox.Show(this, "本地数据库无法打开，软件即将关闭。请重启软件或联系艾德技术人员解决！", "系统异常", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    Application.Exit();
                }
                else
                {
                    // CheckTaskIsLoad fills DataTempQueue.TaskList before InitTaskTreeControl
                    // runs, so the tree is built after the list is loaded.
                    this.CheckTaskIsLoad();
                    this.taskTree.InitTaskTreeControl();
                }
            }, loading);
        }

        private void CheckTaskIsLoad()
        {
            // Runs only until the first successful load. Later calls keep the list as it is.
            if (!_isLoadAllTask)
            {//第一次加载，加载所有任务
                // The list is cleared even when no cookie is found, so in that case it stays empty
                // and the flag stays false.
                DataTempQueue.TaskList.Clear();
                PhoenixAccountCookie phCookie = PhoenixAccountCookie.GetSingleAccountCookie();
                if (phCookie != null)
                {
                    // Tasks are loaded only for the account ID stored in the single-account
                    // cookie.
                    RankTaskManagement.InitalizeTaskList(phCookie.BaiduAccount.ID);
                    _isLoadAllTask = true;
                }
            }
        }

        private void CheckDB()
        {
            // Upgrades the databases that do not belong to an account first. Account-specific work
            // follows only if a cookie exists.
            DbUpgraderFacade dbUpgrader = new DbUpgraderFacade();
            dbUpgrader.UpgradeExceptAccountDb();
            //判断账户是否合法

            var phCookie = PhoenixAccountCookie.GetSingleAccountCookie();
            // With no cookie, only the shared databases are upgraded and no connection string is
            // cached.
            if (phCookie == null)
            {
                return;
            }
            var user = phCookie.BaiduAccount;
            // The same argument 4 and the same account ID build the path and pick the upgrade, so
            // the upgrade and the cached connection refer to one database file.
            string dbFilePath_Phoenix = SQLiteHelper.GetConnectionString(CommonDbHelper.DbRootFolder, 4, user.ID);
            dbUpgrader.UpgradeAccountDb(4, dbFilePath_Phoenix);
            // Caches the path under the account ID, so later account-level data access can find
            // it.
            ConnectionStringsCache.Add_Phoenix(user.ID, dbFilePath_Phoenix);
        }
        protected override void OnLoad(EventArgs e)
        {
            // base.OnLoad runs first, so Load subscribers run before Init starts. RunScheduleTask
            // is called as soon as Init returns.
            base.OnLoad(e);
            this.Init();
            RankTaskManagement.Instance.RunScheduleTask();
        }

        private void InitControls()
        {
            this.InitTaskTree();
        }

        /// <summary>
        /// 初始化任务树
        /// </summary>
        private void InitTaskTree()
        {
            if (this.taskTree == null)
            {
                // Created here because InitializeComponent only declares taskTree. Guarded with a
                // null check so an existing instance is reused.
                this.taskTree = new TaskViewTree();
            }
            this.taskTree.Dock = DockStyle.Fill;
            // The tree fills the navigation group's control container in the split container's
            // left panel.
            this.nbgTasksControlContainer.Controls.Add(this.taskTree);

            int taskCount = DataTempQueue.TaskList.Count;
         
            // Selecting a task and deleting one both go through OnSelectedTaskChanged. After a
            // delete that no longer finds the task in the list, the ribbon is reset to the empty
            // task.
            taskTree.SelectedTaskChanged += task => OnSelectedTaskChanged(task);
            this.taskTree.AfterDeleteTask += task => { this.OnSelectedTaskChanged(task);};
            // After a rename, the ribbon name editor and the information bar show the new name.
            // The settings are saved only when the task is also in DataTempQueue.TaskList, matched
            // by both ID and AccountID.
            this.taskTree.TaskNameChanged += s =>
            {
                TaskEntity currentTask = this.CurrentTask;
                if (currentTask != null)
                {
                    this.barEditItemTaskName.EditValue = currentTask.TaskName;
                    this.taskMainControl.RefreshInformationBar(CurrentAccount);
                    TaskEntity task = DataTempQueue.TaskList.Find(t => t.ID == currentTask.ID&&t.AccountID==currentTask.AccountID);
                    if(task!=null)
                    RankHelperBusiness.Default.SaveTaskCurrentSetting(currentTask);
                }
            };
        }
        private void InitRibbonEditItems()
        {
            // Combos are filled and set to their first item before their change handlers are
            // attached. This keeps the first selections from running the write-back logic while no
            // task is loaded.
            LoadArea();
            this.barEditCmbSearchRegion.Items.AddRange(this.listBarItemBindModel);
            // Items[0] requires the region file to hold at least one top-level entry.
            this.barEditRegion.EditValue = this.barEditCmbSearchRegion.Items[0];
            barEditRegion.EditValueChanged += new EventHandler(barEditRegion_EditValueChanged);
            this.barEditCity.EditValueChanged += new EventHandler(barEditCity_EditValueChanged);

            // Combo index and task Device differ by one: Device 1 is index 0 and Device 2 is index
            // 1. OnSelectedTaskChanged reads with Device - 1, and OnSelectedDeviceChanged writes
            // SelectedIndex + 1.
            barEditCmbDevice.Items.Add(new BarItemBindModel("1", "计算机"));
            barEditCmbDevice.Items.Add(new BarItemBindModel("2", "移动设备"));
            barEditDevice.EditValue = barEditCmbDevice.Items[0];
            barEditCmbDevice.SelectedValueChanged += OnSelectedDeviceChanged;

            // The platform combo has a single item, and OnSelectPlatformChanged sets one engine
            // type whatever is chosen.
            this.barEditCmbPlatform.Items.Add(new BarItemBindModel("1", "百度"));
            this.barEditItemPlatform.EditValue = this.barEditCmbPlatform.Items[0];
            this.barEditCmbPlatform.SelectedValueChanged += OnSelectPlatformChanged;

            // The item index is the task's TaskLocal value, 0 or 1. OnSelectedTaskChanged and
            // ResetMainForm index this combo with TaskLocal, so the item order must stay as it is.
            this.barEditCmbDataSource.Items.Add(new BarItemBindModel("1", "百度实况"));
            this.barEditCmbDataSource.Items.Add(new BarItemBindModel("2", "百度前台"));
            this.barEditDataSource.EditValue = this.barEditCmbDataSource.Items[0];
            // This combo listens to SelectedIndexChanged, unlike the device and platform combos,
            // which use SelectedValueChanged. ResetMainForm detaches the same event.
            this.barEditCmbDataSource.SelectedIndexChanged += OnSelectDataSourceChanged;

            // Replaces the fixed version caption set in the designer with the version that
            // ProgramInfo reports at run time.
            this.bsiVersion.Caption = string.Format("软件版本：v" + ProgramInfo.GetAppVersion());
        }
        private void LoadArea()
        {
            // This first list only supplies the type for the call to Deserialize; the result then
            // takes its place.
            this.listBarItemBindModel = new List<BarItemBindModel>();
            // The appSettings value under the key Territoty is added directly onto
            // Application.StartupPath, so it must begin with a path separator. The file is read
            // with Encoding.Default.
            using (StreamReader sr = new StreamReader(Application.StartupPath + ConfigurationManager.AppSettings["Territoty"].ToString(), Encoding.Default))
            {
                listBarItemBindModel = (List<BarItemBindModel>)Serializer.Deserialize(this.listBarItemBindModel.GetType(), sr.ReadToEnd());
                sr.Close();
                sr.Dispose();
            }
        }

        /// <summary>
        /// 手工登录
        /// </summary>
        /// <returns></returns>
        public bool ManualLogin(BaiduLoginAccount user)
        {
            // Stays false unless the dialog closes with OK. If the form's handle does not exist
            // yet, RunMethod does nothing and false is returned.
            bool loginSuccess = false;

            // RunMethod shows the dialog on the UI thread and waits for it, so loginSuccess is set
            // before it is returned.
            this.RunMethod(() =>
            {
                using (var form = new PhoenixAccountLoginForm(user))
                {
                    DialogResult dialogResult = form.ShowDialog(this);
                    loginSuccess = dialogResult == DialogResult.OK ? true : false;
                }
            }, this);

            return loginSuccess;
        }

        private void bbiOpenPath_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // Opens Explorer at the application directory. Any failure, such as a missing
                // path, is caught and its message shown.
                string filePath = ProgramInfo.GetAppDictionary();
                System.Diagnostics.Process.Start("explorer.exe", filePath);
            }
            catch (Exception ex)
            {
                SimpleMessageBox.Show(string.Format("操作失败,错误如下：\r\n{0}", ex.Message), "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btn_AccountManagement_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Modal account management dialog. Its button starts disabled in the designer, and its
            // ribbon group starts hidden.
            VeldaBex.Concert.PermissionManagement.SEMUserManagement.AccountManagementDialog dialog = new VeldaBex.Concert.PermissionManagement.SEMUserManagement.AccountManagementDialog();
            dialog.ShowDialog();
        }


        private void btn_ChangedPassword_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Modal password change dialog; the form does nothing with its result.
            ChangePasswordDialog dialog = new ChangePasswordDialog();
            dialog.ShowDialog();
        }

        private void barButtonSyncAccount_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Modal sync dialog, disposed as soon as it closes.
            using (var dialog = new SynchonizeAccountForm())
            {
                dialog.ShowDialog();
            }
        }

        #region 控件事件

        private void ribbonControl_Paint(object sender, PaintEventArgs e)
        {
            // Draws the logo at the right end of the ribbon panel, unless it would overlap the
            // last group. Any exception is swallowed, so painting never fails because of it.
            try
            {

                RibbonViewInfo info = ribbon.ViewInfo;
                if (info == null) return;

                var panel = info.Panel;
                if (panel == null) return;

                Rectangle bounds = panel.Bounds;
                int left = bounds.X;


                var groups = panel.Groups;

                if (groups == null) return;

                if (groups.Count > 0)
                {
                    // left becomes the right edge of the last group, the smallest X where the logo
                    // can start. With no groups it stays at the panel's left edge.
                    left = groups[groups.Count - 1].Bounds.Right;
                }

                Image img = Properties.Resources.Logo_adRankHelper;
                // Centers the logo vertically. A panel 90 high and an image 40 high give y = 25.
                int y = (bounds.Height - img.Height) / 2;

                int width = img.Width + 15;
                // X is measured from the panel's width, and 15 pixels are left as a margin. For a
                // panel 1298 wide and an image 100 wide, width is 115 and X is 1183. A last group
                // ending at 1200 means the logo is not drawn.
                bounds.X = bounds.Width - width;
                if (bounds.X < left) return;

                bounds.Width = width;

                bounds.Y += y;
                bounds.Height = img.Height;


                e.Graphics.DrawImage(img, bounds.Location);
            }
            catch
            {

            }
        }


        private void barButtonNewTask_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // Every new task is created as RankAndMonitor. Any exception from the tree is
                // replaced by a generic error message.
                taskTree.NewTask(TaskEntityType.RankAndMonitor);
            }
            catch (Exception)
            {
                SimpleMessageBox.Show(this, "新建任务发生错误!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void barBtnDeleteTask_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // The tree decides which task to delete and raises AfterDeleteTask, which
                // refreshes the ribbon.
                taskTree.DeleteTask();
            }
            catch (Exception)
            {
                SimpleMessageBox.Show(this, "删除任务发生错误!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void barButtonRunTask_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The tag is set to ManualRun before the checks, so it is set even when no task is
            // selected.
            this.barButtonRunTask.Tag = TagStatus.ManualRun;
            var currentTask = CurrentTask;
            if (currentTask == null)
                return;
            // The object that runs is the one in DataTempQueue.TaskList with the same ID and
            // AccountID, not the tree's copy. If that entry is missing, nothing runs.
            var currentRunTask = DataTempQueue.TaskList.Find(t => t.ID == currentTask.ID && t.AccountID == currentTask.AccountID);
            if (currentRunTask != null)
                this.RunRankerTask(currentRunTask);
        }

        private void barButtonTimerSetting_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Uses the tree's selection directly. The status panel and the node icon are refreshed
            // after the dialog closes, whatever result it returns.
            TaskEntity curTask = taskTree.GetCurrentTask();
            if (curTask == null) return;
            RankTimerSettingHourForm forSeetting = new RankTimerSettingHourForm();
            forSeetting.InitTask(curTask);
            forSeetting.ShowDialog();
            this.taskMainControl.RefreshTaskRunStatus();
            this.taskTree.RefreshNodeImage(curTask);
        }

        private void barButtonItemGlobalSetting_ItemClick(object sender, ItemClickEventArgs e)
        {
            using (RankGlobalSettingForm frm = new RankGlobalSettingForm())
            {
                // The dialog opens with the stored global settings. After it closes, whatever
                // result it returns, its auto-save choice, save type and path are copied into
                // every loaded task.
                frm.ShowRankGlobalSetting(RankGlobalSettingHelper.Instance.GetRankGlobalSetting());
                frm.ShowDialog();

                DataTempQueue.TaskList.ForEach(task =>
                {
                    task.IsAutoSave = frm.isAutoSave;
                    task.AutoSaveType = frm.SaveType;
                    task.AutoSavePath = frm.FilePath;
                });
            }
        }

        public void RunRankerTask(TaskEntity task)
        {
            // IsCount is cleared on every run that goes through this method, manual or otherwise,
            // before the task is passed to the manager.
            task.IsCount = false;
            RankTaskManagement.Instance.RunTask(task);
        }

        private void barButtonDocFolder_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // An empty or null path means no archive folder is set, so the user is told where
                // to set one and Explorer is not started.
                string filePath = RankGlobalSettingHelper.Instance.GetRankSaveFolderPath();
                if (string.IsNullOrEmpty(filePath))
                {
                    SimpleMessageBox.Show(this, "未设置存档文件夹,您可以在[全局设置]中进行设置!", "提示", MessageBoxButtons.OK,
                        MessageBoxIcon.Information);
                    return;
                }
                System.Diagnostics.Process.Start("explorer.exe", filePath);
            }
            catch (Exception ex)
            {
                SimpleMessageBox.Show(string.Format("操作失败,错误如下：\r\n{0}", ex.Message), "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        private void barBtnItemNewDomain_ItemClick(object sender, ItemClickEventArgs e)
        {
            // This handler is wired to the domain button. Nothing happens when no task is
            // selected, when the selected task is running, or when it is a Health task.
            TaskEntity task = this.CurrentTask;
            if (task == null)
                return;

            TaskEntity refreshTask = DataTempQueue.TaskList.Find(d => d.ID == task.ID);
            if (refreshTask.RunStatus == TaskRunStatus.Running)
                return;
            if (refreshTask.Type == TaskEntityType.Health)
                return;

            List<TaskEntity> tasks = DataTempQueue.TaskList.FindAll(d => d.AccountID == refreshTask.AccountID);
            // Domains are shared across an account, so editing is refused while any task of the
            // same account is running.
            if (tasks.Count(t => t.RunStatus == TaskRunStatus.Running) > 0)
            {
                SimpleMessageBox.Show(this, "当前账户下有任务正在运行,稍后再试...", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            ConfigurationForm configurationForm = new ConfigurationForm(task);
            if (configurationForm.ShowDialog() == DialogResult.OK)
            {
                // After OK, the account's domain list is rebuilt from the store. Every loaded task
                // of that account is given the same list instance, so they all see the new
                // domains.
                List<DomainEntity> accountDomains = RankTaskManagement.BuildGetPositionDomains(refreshTask.AccountID);
                DataTempQueue.TaskList.FindAll(t => t.AccountID == refreshTask.AccountID).ForEach(t => t.Domains = accountDomains);
                // Only the selected task is set to Waiting, and the grid refreshes its domain
                // display for that task.
                refreshTask.RunStatus = TaskRunStatus.Waiting;
                this.taskMainControl.KeywordDataControl.RefreshDomain(refreshTask);
            }
           
        }

        //广告域名
        private void barBtnItemDomain_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Edits the domains of one task. The stored rows for this task and account are deleted
            // and the dialog's list inserted, then the list is read back so the in-memory task
            // matches the store.
            TaskEntity task = this.CurrentTask;
            if (task == null)
                return;

            TaskEntity refreshTask = DataTempQueue.TaskList.Find(d => d.ID == task.ID);
            if (refreshTask.RunStatus == TaskRunStatus.Running)
                return;
            if (refreshTask.Type == TaskEntityType.Health)
                return;
            // Domain strings are taken from the loaded task. A null Domains list gives the dialog
            // an empty list.
            List<DomainEntity> domains = DataTempQueue.TaskList.Find(d => d.ID == task.ID).Domains;
            List<string> domainList = new List<string>();
            if (domains != null)
            {
                domains.ForEach(i => { domainList.Add(i.Domain); });
            }

            using (Domain domain = new Domain(domainList))
            {
                if (domain.ShowDialog() == DialogResult.OK)
                {
                    domainList = new List<string>();
                    domainList = domain.Domains;
                    this.rankHelper.DeleteDoamin(task.ID,task.AccountID);
                    this.rankHelper.InsertDomains(task.ID, domain.Domains, task.AccountID);
                    // Reading back after the insert means refreshTask.Domains holds what the store
                    // returned, not the dialog's plain strings.
                    var currentDomains = rankHelper.GetDomains(task.ID, task.AccountID).ToList();
                    refreshTask.Domains = currentDomains;
                    refreshTask.RunStatus = TaskRunStatus.Waiting;
                    this.taskMainControl.KeywordDataControl.RefreshDomain(refreshTask);
                }
            }
        }

        



        private void barBtnHealthDomain_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Follows the same delete, insert and read-back order as the domain editor, using the
            // Hospital dialog's list. It does not check for a running or Health task and does not
            // reset RunStatus.
            TaskEntity task = this.CurrentTask;
            if (task == null)
                return;
            TaskEntity refreshTask = DataTempQueue.TaskList.Find(d => d.ID == task.ID);

            List<DomainEntity> domains = DataTempQueue.TaskList.Find(d => d.ID == task.ID).Domains;
            List<string> domainList = new List<string>();
            if (domains != null)
            {
                domains.ForEach(i => { domainList.Add(i.Domain); });
            }

            using (Hospital hospital = new Hospital(domainList))
            {
                if (hospital.ShowDialog() == DialogResult.OK)
                {
                    domainList = new List<string>();
                    domainList = hospital.Hospitals;
                    this.rankHelper.DeleteDoamin(task.ID, task.AccountID);
                    this.rankHelper.InsertDomains(task.ID, hospital.Hospitals, task.AccountID);
                    var currentDomains = rankHelper.GetDomains(task.ID, task.AccountID).ToList();
                    refreshTask.Domains = currentDomains;
                    this.taskMainControl.KeywordDataControl.RefreshDomain(refreshTask);
                }
            }
        }

        /// <summary>
        /// 导入关键词
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barBtnImport_ItemClick(object sender, ItemClickEventArgs e)
        {

            var task = this.CurrentTask;

            openFileDialog.Filter = "文本文档|*.txt|Excel 工作薄|*.xlsx|CSV文件|*.csv";
            // The parser is chosen by file suffix. Files ending in .txt or .xlsx get their own
            // readers, and any other name goes to the CSV reader.
            if (DialogResult.OK == openFileDialog.ShowDialog())
            {
                string fileNameAndPoath = openFileDialog.FileName;
                if (fileNameAndPoath.EndsWith(".txt"))
                {
                    this.HandleTextData(fileNameAndPoath);
                }
                else
                    if (fileNameAndPoath.EndsWith(".xlsx"))
                    {
                        this.HandleExcelData(fileNameAndPoath);
                    }
                    else
                    {
                        this.HandleCSVData(fileNameAndPoath);
                    }
            }     
        }

        private void HandleTextData(string fileName)
        {
            // The task is read again here, so the import goes to whichever task is selected once
            // the file has been chosen.
            var task = this.CurrentTask;
            List<KeywordEntity> listKeywords = new List<KeywordEntity>();
            List<string> listStrs = new List<string>();
            string readText = string.Empty;
            if (!System.IO.File.Exists(fileName))
            {
                XtraMessageBox.Show("请指定有效的数据文件路径！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            try
            {
                // The whole file is read with Encoding.Default, the system's ANSI code page, so
                // text saved in another encoding may not decode correctly.
                using (StreamReader sr = new StreamReader(fileName, Encoding.Default))
                {
                    readText = sr.ReadToEnd();
                    sr.Close();
                }
                //移除重复的关键词和网址
                List<string> listResult = readText.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries).Distinct().ToList();
                foreach (var str in listResult)
                {
                    if (!string.IsNullOrEmpty(str.Trim()) && !str.EndsWith("cpr") && !str.StartsWith("http") && !str.StartsWith("www") && !str.StartsWith("WWW") && !str.StartsWith("\"www") && !str.StartsWith("\"WWW") && !str.StartsWith("\"http"))
                    {
                        listStrs.Add(str);
                    }
                }
                // An empty result becomes an exception so that the catch below shows the same
                // import-error dialog as other failures.
                if (readText == null || listStrs.Count <= 0)
                {
                    throw new Exception("不能导入空的TXT文件！");
                }

                this.AddKeywordToTask(task, listKeywords, listStrs);

            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(this, "导入数据文件发生错误!" + Environment.NewLine + ex.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        /// <summary>
        /// 导入EXCEL关键词
        /// </summary>
        /// <param name="fileName">EXCEL文件路径</param>
        private void HandleExcelData(string fileName)
        {
            // A missing file shows a warning and returns without throwing, so the import-error
            // dialog is not shown.
            if (!System.IO.File.Exists(fileName))
            {
                XtraMessageBox.Show("请指定有效的数据文件路径！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            try
            {

                var task = this.CurrentTask;
                List<KeywordEntity> listKeywords = new List<KeywordEntity>();
                List<string> listStrs = new List<string>();
                // Needs a column named 搜索词. Lines are filtered first and deduplicated afterwards,
                // which gives the same set as the text path's dedupe-then-filter order.
                DataTable table = ExcelManager.ReadFromExcel(fileName);
                if (table.Rows.Count <= 0)
                {
                    throw new Exception("不能导入空的Excel文件！");
                }
                // A file that has rows but no column with that exact header is rejected before any
                // row is read.
                if (!table.Columns.Contains("搜索词"))
                {
                    throw new Exception("导入的Excel文件不包含“搜索词”这一列！");
                }
                foreach (DataRow dr in table.Rows)
                {
                    string info = dr["搜索词"].ToString();
                    if (!string.IsNullOrEmpty(info.Trim()) && !info.EndsWith("cpr") && !info.StartsWith("http") && !info.StartsWith("www") && !info.StartsWith("WWW") && !info.StartsWith("\"www") && !info.StartsWith("\"WWW") && !info.StartsWith("\"http"))
                    {
                        listStrs.Add(info);
                    }
                }
                listStrs = listStrs.Distinct().ToList();
                if (listStrs.Count == 0)
                {
                    throw new Exception("导入的Excel文件不包含有效关键词！");
                }
                this.AddKeywordToTask(task, listKeywords, listStrs);

            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(this, "导入数据文件发生错误!" + Environment.NewLine + ex.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 导入关键词
        /// </summary>
        /// <param name="fileName"></param>
        private void HandleCSVData(string fileName)
        {
            if (!System.IO.File.Exists(fileName))
            {
                XtraMessageBox.Show("请指定有效的数据文件路径！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            try
            {
                var task = this.CurrentTask;
                List<KeywordEntity> listKeywords = new List<KeywordEntity>();
                List<string> listStrs = new List<string>();
                // A null table is reported as an empty file. A table with the column but no usable
                // rows is caught by the later count check instead.
                DataTable dt = RankHelperUIHelper.ReadCSVFile(fileName);
                if (dt == null)
                {
                    throw new Exception("不能导入空的CSV文件！");
                }
                if (!dt.Columns.Contains("搜索词"))
                {
                    throw new Exception("导入的CSV文件不包含“搜索词”这一列！");
                }
                foreach (DataRow dr in dt.Rows)
                {
                    string info = dr["搜索词"].ToString();
                    // Uses the same keep rules as the text and Excel imports, so every file type
                    // filters keywords the same way.
                    if (!string.IsNullOrEmpty(info.Trim()) && !info.EndsWith("cpr") && !info.StartsWith("http") && !info.StartsWith("www") && !info.StartsWith("WWW") && !info.StartsWith("\"www") && !info.StartsWith("\"WWW") && !info.StartsWith("\"http"))
                    {
                        listStrs.Add(info);
                    }
                }
                listStrs = listStrs.Distinct().ToList();
                if (listStrs.Count == 0)
                {
                    throw new Exception("导入的CSV文件不包含有效关键词！");
                }
                this.AddKeywordToTask(task, listKeywords, listStrs);

            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(this, "导入数据文件发生错误!" + Environment.NewLine + ex.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// 添加关键词到任务中
        /// </summary>
        private void AddKeywordToTask(TaskEntity task, List<KeywordEntity> listKeywords, List<string> listStrs)
        {//判断每次导入的不得超过2万
            // At most 20000 keywords per import: 20000 pass and 20001 are refused. When refused,
            // the user picks another file, it is parsed through the same handlers (which call back
            // here), and this call then returns without importing anything.
            if (listStrs.Count() > 20000)
            {
                MessageBox.Show("导入关键词的最大数目是2万，您导入的关键词过多，请重新导入", "提示");
                if (DialogResult.OK == openFileDialog.ShowDialog())
                {
                    string fileNameAndPoath = openFileDialog.FileName;
                if (fileNameAndPoath.EndsWith(".txt"))
                {
                    this.HandleTextData(fileNameAndPoath);
                }
                else
                        if (fileNameAndPoath.EndsWith(".xlsx"))
                        {
                            this.HandleExcelData(fileNameAndPoath);
                        }
                        else
                        {
                            this.HandleCSVData(fileNameAndPoath);
                        }
                }
                return;
            }
            // listKeywords comes in empty from every caller. Each keyword becomes an entity tied
            // to the task's ID.
            listKeywords.AddRange(listStrs.Select(word => new KeywordEntity() { Keyword = word, TaskID = task.ID }));

            // Keywords are replaced, not added to. The task is looked up in the store by ID, all
            // its keywords are deleted, and the new list is inserted.
            var tasks = this.rankHelper.GetTasks(task.AccountID);
            TaskEntity firstTask = tasks.Find(d => d.ID == task.ID);
            if (firstTask != null)
            {
                this.rankHelper.DeleteKeywords(firstTask.ID, firstTask.AccountID);

                this.rankHelper.InsertKeyword(firstTask.ID, listKeywords, task.AccountID);
            }
            // The keywords are read back from the store and put on the loaded task. The task is
            // set to Waiting, and OnSelectedTaskChanged redraws the form for it.
            var currentKeywords = rankHelper.GetKeywords(firstTask.ID, task.AccountID).ToList();
            TaskEntity refreshTask = DataTempQueue.TaskList.Find(d => d.ID == firstTask.ID);
            if (refreshTask != null)
            {
                refreshTask.Keywords = currentKeywords;
            }
            refreshTask.RunStatus = TaskRunStatus.Waiting;
            this.OnSelectedTaskChanged(refreshTask);
        }
        #endregion


        private bool AutoLogin()
        {
            using (PhoenixAccountLoginForm form = new PhoenixAccountLoginForm())
            {
                // After a successful login, this.Show() makes the main window visible in either
                // case.
                bool loginSuccess = form.ShowDialog(this) == DialogResult.OK;
                this.Show();
                return loginSuccess;
            }
        }
        /// <summary>
        /// 当前选中任务变化处理
        /// </summary>
        /// <param name="task"></param>
        private void OnSelectedTaskChanged(TaskEntity task)
        {
            // The task is matched by ID and AccountID, so tasks with the same ID under different
            // accounts are not confused.
            this._currentTask = this.taskTree.GetCurrentTask();
            TaskEntity refreshTask = DataTempQueue.TaskList.Find(d => d.ID == task.ID&&d.AccountID==task.AccountID);
            if (refreshTask != null)
            {
                // The panel and the run-state display are updated before the ribbon editors are
                // set, so the enabled states already match the task when its values appear.
                this.taskMainControl.ChangeTask(refreshTask);
                this.Instance_TaskRunStatesChange(refreshTask);
                RankTaskManagement.Instance.ChangeTask(refreshTask,this.taskMainControl.KeywordDataControl);

                this.barEditItemTaskName.EditValue = refreshTask.TaskName;//taskName
                this.barEditItemPlatform.EditValue = this.barEditCmbPlatform.Items[0];//platform
                // Device 1 selects item 0 (computer), and Device 2 selects item 1 (mobile).
                this.barEditDevice.EditValue = this.barEditCmbDevice.Items[refreshTask.Device - 1];//device
                this.barEditDataSource.EditValue = this.barEditCmbDataSource.Items[refreshTask.TaskLocal];//dataFrom
                // A local-query task shows --- in both area editors and disables them. The
                // handlers are detached so the placeholder is not written back to the task.
                if (refreshTask.TaskLocal == 1)
                {//本地查询
                    this.barEditRegion.EditValueChanged -= new EventHandler(barEditRegion_EditValueChanged);
                    this.barEditRegion.EditValue = "---";
                    this.barEditRegion.EditValueChanged += new EventHandler(barEditRegion_EditValueChanged);
                    this.barEditCity.EditValueChanged-=new EventHandler(barEditCity_EditValueChanged);
                    this.barEditCity.EditValue = "---";
                    this.barEditCity.EditValueChanged+=new EventHandler(barEditCity_EditValueChanged);
                    this.barEditRegion.Enabled = false;
                    this.barEditCity.Enabled = false;
                }
                else
                {
                    // A live-data task shows its stored region and city. The handlers are detached
                    // so this does not re-run the region logic or rebuild the city list.
                    this.barEditRegion.EditValueChanged -= new EventHandler(barEditRegion_EditValueChanged);
                    this.barEditRegion.EditValue = refreshTask.TaskRegion;
                    this.barEditRegion.EditValueChanged += new EventHandler(barEditRegion_EditValueChanged);
                    this.barEditCity.EditValueChanged -= new EventHandler(barEditCity_EditValueChanged);
                    this.barEditCity.EditValue = refreshTask.TaskCity;
                    this.barEditCity.EditValueChanged += new EventHandler(barEditCity_EditValueChanged);
                 }
                this.taskMainControl.RefreshInformationBar(CurrentAccount);
            }
            else
            {//当前无任务，主界面reset
                // No match, for example after a delete, puts the placeholder task into the form.
                ResetMainForm();
            }
        }

        private void OnSelectPlatformChanged(object sender, EventArgs e)
        {
            if (this.CurrentTask == null) return;
            // Sets the one engine type the form supports, whichever item is chosen.
            CurrentTask.SearchEngineType = EngineType.Baidu;
            RankTaskManagement.Instance.ChangePlatform(CurrentTask);
        }
        /// <summary>
        /// 设备类型变更处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnSelectedDeviceChanged(object sender, EventArgs e)
        {
            var device = sender as DevExpress.XtraEditors.ComboBoxEdit;
            if (this.CurrentTask == null) return;
            // The combo index becomes the stored device: index 1 gives Device 2. The grid and the
            // manager are updated to match.
            this.CurrentTask.Device = device.SelectedIndex + 1;
            this.taskMainControl.KeywordDataControl.ChangeDevice(this.CurrentTask.Device);
            RankTaskManagement.Instance.ChangeDevice(this.CurrentTask);
        }
        /// <summary>
        /// 数据来源发生变更处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnSelectDataSourceChanged(object sender, EventArgs e)
        {
            var dataSource = sender as DevExpress.XtraEditors.ComboBoxEdit;
            if (this.CurrentTask == null) return;
            // Index 0 gives TaskLocal 0: the task's region and city come back, and the area
            // editors are enabled again. Index 1 gives TaskLocal 1: both show --- and are
            // disabled, and a notice about how local ranks are obtained is shown. The grid and the
            // manager are told in both cases.
            if (dataSource.SelectedIndex == 0)
            {//实况
                this.CurrentTask.TaskLocal = 0;
                this.barEditRegion.EditValueChanged -= new EventHandler(barEditRegion_EditValueChanged);
                this.barEditRegion.EditValue = this.CurrentTask.TaskRegion;
                this.barEditRegion.EditValueChanged += new EventHandler(barEditRegion_EditValueChanged);
                this.barEditCity.EditValueChanged-=new EventHandler(barEditCity_EditValueChanged);
                this.barEditCity.EditValue = this.CurrentTask.TaskCity;
                this.barEditCity.EditValueChanged += new EventHandler(barEditCity_EditValueChanged);
                this.barEditCity.Enabled = true;
                this.barEditRegion.Enabled = true;
            }
            else
            {//本地
                this.CurrentTask.TaskLocal = 1;
                this.barEditRegion.EditValueChanged -= new EventHandler(barEditRegion_EditValueChanged);
                this.barEditRegion.EditValue = "---";
                this.barEditRegion.EditValueChanged += new EventHandler(barEditRegion_EditValueChanged);
                this.barEditCity.EditValueChanged-= new EventHandler(barEditCity_EditValueChanged);
                this.barEditCity.EditValue = "---";
                this.barEditCity.EditValueChanged += new EventHandler(barEditCity_EditValueChanged);
                this.barEditCity.Enabled = false;
                this.barEditRegion.Enabled = false;
                SimpleMessageBox.Show(this, "按照IE 6.0内核浏览器获取排名。若使用VPN或者其它浏览器查看，结果可能有一定差异。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            this.taskMainControl.KeywordDataControl.ChangeLocal(this.CurrentTask.TaskLocal);
            RankTaskManagement.Instance.ChangeDataSource(this.CurrentTask);
        }

        private void barEditRegion_EditValueChanged(object sender, EventArgs e)
        {
            // The region name is the editor value's ToString, which for a BarItemBindModel is its
            // caption.
            BarEditItem barEditItem = sender as BarEditItem;
            string currentRegion = barEditItem.EditValue.ToString();
            if (this.CurrentTask == null) return;
            this.CurrentTask.TaskRegion = currentRegion;
            TaskEntity task = this.CurrentTask;
            //任务城市要跟随绑定变化
            this.barEditCmbCity.Items.Clear();
            // Cities are found by matching the region caption in the tree loaded by LoadArea. The
            // region shown must therefore be one of the file's top-level captions.
            List<BarItemBindModel> barItemBindModels = listBarItemBindModel.Find(d => d.Caption == currentRegion).ChildrenBarItemBindModel;
            this.barEditCmbCity.Items.AddRange(barItemBindModels);

            // Keeps the city whose value equals the task's stored area code. With no match,
            // IndexOf returns -1 and the next line falls back to the first city.
            int defaultIndex = barItemBindModels.IndexOf(barItemBindModels.Find(d => task != null && d.Value == task.TaskAreaCode));
            if (defaultIndex < 0) defaultIndex = 0;
            // The city handler stays attached here, so choosing the default city also runs
            // barEditCity_EditValueChanged when the value changes, which stores TaskCity and
            // TaskAreaCode.
            this.barEditCity.EditValue = barEditCmbCity.Items[defaultIndex];
            this.taskMainControl.KeywordDataControl.ChangeRegion(currentRegion);

            // The manager gets the task only after its region, and possibly its city, have been
            // updated.
            RankTaskManagement.Instance.ChangeTaskRegion(task);
        }

        private void barEditCity_EditValueChanged(object sender, EventArgs e)
        {
            BarEditItem barEditItem = sender as BarEditItem;
            string currentCity = barEditItem.EditValue.ToString();
            // The editor value must be a BarItemBindModel. The city name comes from its caption
            // and the area code from Value.
            BarItemBindModel barModel = barEditItem.EditValue as BarItemBindModel;
            int taskAreaCode = barModel.Value;

            if (this.CurrentTask == null) return;
            this.CurrentTask.TaskCity = currentCity;
            // TaskAreaCode is the code barEditRegion_EditValueChanged later matches to choose a
            // city again.
            this.CurrentTask.TaskAreaCode = taskAreaCode;
            this.taskMainControl.KeywordDataControl.ChangeCity(currentCity, taskAreaCode);

            RankTaskManagement.Instance.ChangeTaskCity(CurrentTask);
        }

        public void ResetMainForm()
        {
            // The placeholder task has ID 0 and default settings. The ribbon handlers are detached
            // while it is shown, so its values are never written to a real task.
            var emptyTask = new TaskEntity()
            {
                ID = 0,
                TaskLocal = 0,
                TaskRegion = "北京",
                TaskCity = "北京",
                TaskAreaCode = 1,
                Device = 1,
                IsAutoSave = false,
                AutoSavePath = "",
                AutoSaveType = 0,
                SearchEngineType = EngineType.Baidu,
                TaskName = string.Empty,
                IsAutoRunTask = false,
                Domains = new List<DomainEntity>(),
                Keywords = new List<KeywordEntity>()
            };
            taskMainControl.ChangeTask(emptyTask);
            taskMainControl.keywordDataChangeTask(emptyTask);

            this.barEditItemTaskName.EditValue = emptyTask.TaskName;

            this.barEditCmbPlatform.SelectedValueChanged -= new EventHandler(OnSelectPlatformChanged);
            this.barEditItemPlatform.EditValue = this.barEditCmbPlatform.Items[0];
            this.barEditCmbPlatform.SelectedValueChanged += new EventHandler(OnSelectPlatformChanged);

            this.barEditCmbDevice.SelectedValueChanged -= new EventHandler(OnSelectedDeviceChanged);
            // Device 1 selects item 0, and TaskLocal 0 selects the first data-source item.
            this.barEditDevice.EditValue = this.barEditCmbDevice.Items[emptyTask.Device - 1];
            this.barEditCmbDevice.SelectedValueChanged += new EventHandler(OnSelectedDeviceChanged);

            this.barEditCmbDataSource.SelectedIndexChanged -= new EventHandler(OnSelectDataSourceChanged);
            this.barEditDataSource.EditValue = this.barEditCmbDataSource.Items[emptyTask.TaskLocal];
            this.barEditCmbDataSource.SelectedIndexChanged += new EventHandler(OnSelectDataSourceChanged);
            
            this.barEditRegion.EditValueChanged -= new EventHandler(barEditRegion_EditValueChanged);
            // Region and city are set as plain strings rather than list items, and because the
            // handlers are detached the city list is not rebuilt.
            this.barEditRegion.EditValue = emptyTask.TaskRegion;
            this.barEditRegion.EditValueChanged += new EventHandler(barEditRegion_EditValueChanged);
            this.barEditCity.EditValueChanged -= new EventHandler(barEditCity_EditValueChanged);
            this.barEditCity.EditValue = emptyTask.TaskCity;
            this.barEditCity.EditValueChanged += new EventHandler(barEditCity_EditValueChanged);
            this.taskMainControl.RefreshInformationBar(CurrentAccount);
        }

        private void barButtonSeniorSetting_ItemClick(object sender, EventArgs e)
        {
            var task = this.CurrentTask;
            if (task == null)
                return;
            // The dialog gets the task object held in DataTempQueue.TaskList, matched by ID only.
            TaskEntity refreshTask = DataTempQueue.TaskList.Find(d => d.ID == task.ID);
            using (SeniorSetting seniorSetting = new SeniorSetting(refreshTask))
            {
                seniorSetting.ShowDialog();
            }

        }

        public void Instance_TaskRunStatesChange(TaskEntity task, int  totalCount = 0)
        {
            // Runs on the UI thread through RunMethod. The tree icon and the status panel are
            // refreshed for every task, but ribbon items change only when the event is about the
            // selected task.
            this.RunMethod(() =>
            {
                //刷新任务状态图片
                this.taskTree.RefreshNodeImage(task);
                //刷新任务状态显示，页面右上角控件显示
                this.taskMainControl.ChangeTaskRunStatus((int)task.ID, task.RunStatus);
                if (this.CurrentTask != null && this.CurrentTask.ID == task.ID)
                {
                    //改变当前选中任务的排名状态
                    if (task.RunStatus == TaskRunStatus.Running)
                    {
                        this.barBtnItemDomain.Enabled = false;
                        this.barBtnImport.Enabled = false;
                        this.barEditRegion.Enabled = false;
                        this.barEditCity.Enabled = false;
                        this.barEditDevice.Enabled = false;
                        this.barButtonSeniorSetting.Enabled = false;
                        this.barBtnDeleteTask.Enabled = false;
                        this.barButtonSyncAccount.Enabled = false;
                        this.barEditItemPlatform.Enabled = false;
                        this.barEditDataSource.Enabled = false;
                        this.barButtonRunTask.Enabled = false; 
                    }
                    else if (task.RunStatus == TaskRunStatus.Loading)
                    {
                        this.barBtnDeleteTask.Enabled = false;
                        this.barButtonSyncAccount.Enabled = false;
                        this.barButtonRunTask.Enabled = false;
                    }
                    else
                    {
                        this.barBtnItemDomain.Enabled = true;
                        this.barBtnImport.Enabled = true;
                        if (task.TaskLocal==0)
                        {
                            this.barEditCity.Enabled = true;
                            this.barEditRegion.Enabled = true;
                        }
                        this.barEditDevice.Enabled = true;
                        this.barButtonSeniorSetting.Enabled = true;
                        this.barBtnDeleteTask.Enabled = true;
                        this.barButtonSyncAccount.Enabled = true;
                        this.barEditItemPlatform.Enabled = true;
                        this.barEditDataSource.Enabled = true;
                        this.barButtonRunTask.Enabled = true;
                        
                    }
                }
            }, this);
        }

        private string CheckPromtionCookie(string oldCookie)
        {
            // A valid cookie is returned unchanged. Otherwise automatic login is tried up to 5
            // times, and the first success stores the cookie, sets up the engine with it and
            // returns it.
            if (!CookieManagement.HasValidCookie())
            {
                string cookie = null;
                for (int i = 0; i < 5; ++i)
                {
                    if (Veldabex.Net.PhoenixLogin.BaiduPhoenixAutoLoginManager.Login(CookieManagement.AutoBaiduLoginAccount.UserName,
                        CookieManagement.AutoBaiduLoginAccount.Password, questionList =>
                        {
                            // For a security question, the first offered question is used if none
                            // is stored; otherwise the one whose Value matches the stored
                            // question. The stored answer goes with it. No questions at all raises
                            // an exception.
                            if (questionList.Count > 0)
                            {
                                return new KeyValuePair<KeyValuePair<string, string>, string>(string.IsNullOrEmpty(CookieManagement.AutoBaiduLoginAccount.Question) ? questionList[0] :
                                    questionList.First(q => q.Value == CookieManagement.AutoBaiduLoginAccount.Question), CookieManagement.AutoBaiduLoginAccount.Answer);
                            }

                            throw new Exception("密码保护问题不能为空!");
                        }, out cookie).Key)
                    {
                        CookieManagement.CurrentCookie = cookie;
                        Veldabex.Net.CrawlerEngine.InitPromotionLive(cookie);
                        return cookie;
                    }
                }

                // After 5 failed attempts the login dialog is shown, and whatever
                // CookieManagement.CurrentCookie holds afterwards is returned.
                this.ManualLogin();
                return CookieManagement.CurrentCookie;
            }

            return oldCookie;
        }

        private bool ManualLogin()
        {
            using (PhoenixAccountLoginForm form = new PhoenixAccountLoginForm())
            {
                bool result = false;
                this.RunMethod(() =>
                {
                    // The dialog has no close box and no taskbar button, and it is shown on the UI
                    // thread. result stays false unless it closes with OK.
                    form.ControlBox = false;
                    form.ShowInTaskbar = false;
                    result = form.ShowDialog(this) == DialogResult.OK;
                    this.Show();
                }, this);
                return result;
            }
        }

        private void RunMethod(Action action, Control contol)
        {
            // Before the handle exists nothing runs. After that, the action runs at once on the UI
            // thread or is invoked there synchronously, and an InvalidOperationException during
            // the call is ignored.
            if (this.IsHandleCreated)
            {
                try 
                {
                    if (this.InvokeRequired)
                        contol.Invoke(action);
                    else
                        action();
                }
                catch (System.InvalidOperationException)
                {
                }
            }
        }
        private void RankHelperMainForm_FormClosing(object sender, EventArgs e)
        {

        }

        public void OnClosing()
        {
            // The task settings are saved on a worker thread, and the application exits only in
            // the completion callback, after the save.
            ThreadWorker.Start(() => RankTaskManagement.SaveTaskSetting(), (agrs) => Application.Exit());
        }

        /// <summary>
        /// Serializable tree node used for the area file and every ribbon combo. ToString returns
        /// the caption, so combos show captions and handlers use ToString as the region or city
        /// name.
        /// </summary>
        [Serializable]
        public class BarItemBindModel
        {
            private object _value;
            private string _caption;
            private List<BarItemBindModel> _childernBarItemBindModel;
            private int? _parentBarItemBindModelId;

            public BarItemBindModel()
            {
            }

            public BarItemBindModel(object value, string caption)
            {
                _value = value;
                _caption = caption;
            }

            public string Caption
            {
                get { return _caption; }
                set { _caption = value; }
            }

            public int Value
            {
                // The value is kept as an object and parsed each time it is read, so the
                // constructor's string 2 reads back as 2. A value that does not parse as an int
                // throws.
                get { return int.Parse(_value.ToString()); }
                set { _value = value; }
            }

            public List<BarItemBindModel> ChildrenBarItemBindModel
            {
                get { return _childernBarItemBindModel; }
                set { _childernBarItemBindModel = value; }
            }

            public int? ParentBarItemBindModel
            {
                get { return _parentBarItemBindModelId; }
                set { _parentBarItemBindModelId = value; }
            }

            public override string ToString()
            {
                return _caption;
            }
        }
    }
}
