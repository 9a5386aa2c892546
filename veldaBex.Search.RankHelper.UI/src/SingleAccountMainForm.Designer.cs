namespace veldaBex.Search.RankHelper.UI
{
    partial class SingleAccountMainForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SingleAccountMainForm));
            this.ribbon = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barBtnImport = new DevExpress.XtraBars.BarButtonItem();
            this.barEditRegion = new DevExpress.XtraBars.BarEditItem();
            this.barEditCmbSearchRegion = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.barEditLocal = new DevExpress.XtraBars.BarEditItem();
            this.barEditCmbLocal = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.barBtnItemDomain = new DevExpress.XtraBars.BarButtonItem();
            this.barEditDevice = new DevExpress.XtraBars.BarEditItem();
            this.barEditCmbDevice = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.barBtnNewTask = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonSeniorSetting = new DevExpress.XtraBars.BarButtonItem();
            this.barEditCity = new DevExpress.XtraBars.BarEditItem();
            this.barEditCmbCity = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.bbiAccountManager = new DevExpress.XtraBars.BarButtonItem();
            this.ManagementAccountMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.btn_AccountManagement = new DevExpress.XtraBars.BarButtonItem();
            this.btn_ChangedPassword = new DevExpress.XtraBars.BarButtonItem();
            this.bbiOpenPath = new DevExpress.XtraBars.BarButtonItem();
            this.bsiVersion = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonSyncAccount = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnDeleteTask = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonRunTask = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemGlobalSetting = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemDocFolder = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemTimeSetting = new DevExpress.XtraBars.BarButtonItem();
            this.barEditDataSource = new DevExpress.XtraBars.BarEditItem();
            this.barEditCmbDataSource = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.barEditItemTaskName = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemTxtTaskName = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.barEditItemPlatform = new DevExpress.XtraBars.BarEditItem();
            this.barEditCmbPlatform = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.ribbonPageInfo = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroupAccountManage = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupSystemPath = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupVersion = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageMain = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.pageGroupTask = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupTaskSetting = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupAreaSetting = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageSeniorSetting = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupGlobalSetting = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupImport = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPageGroupHealth = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.barBtnHealthTask = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnHealthDomain = new DevExpress.XtraBars.BarButtonItem();
            this.splitContainerCtrl = new DevExpress.XtraEditors.SplitContainerControl();
            this.nbcTasks = new DevExpress.XtraNavBar.NavBarControl();
            this.nbgTaskList = new DevExpress.XtraNavBar.NavBarGroup();
            this.nbgTasksControlContainer = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.taskMainControl = new veldaBex.Search.RankHelper.UI.Controls.TaskMainControl();
            this.rpgVersion = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpgSystemPath = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpgAccountManagement = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barEditCmbSearchRegion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barEditCmbLocal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barEditCmbDevice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barEditCmbCity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ManagementAccountMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barEditCmbDataSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTxtTaskName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barEditCmbPlatform)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerCtrl)).BeginInit();
            this.splitContainerCtrl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nbcTasks)).BeginInit();
            this.nbcTasks.SuspendLayout();
            this.SuspendLayout();
            // 
            // ribbon
            // 
            this.ribbon.AllowMinimizeRibbon = false;
            this.ribbon.ApplicationButtonText = "艾德排名助手";
            this.ribbon.ExpandCollapseItem.Id = 0;
            this.ribbon.ExpandCollapseItem.Name = "";
            this.ribbon.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbon.ExpandCollapseItem,
            this.barBtnImport,
            this.barEditRegion,
            this.barEditLocal,
            this.barBtnItemDomain,
            this.barEditDevice,
            this.barBtnNewTask,
            this.barButtonSeniorSetting,
            this.barEditCity,
            this.bbiAccountManager,
            this.bbiOpenPath,
            this.bsiVersion,
            this.btn_AccountManagement,
            this.btn_ChangedPassword,
            this.barButtonSyncAccount,
            this.barBtnDeleteTask,
            this.barButtonRunTask,
            this.barButtonItemGlobalSetting,
            this.barButtonItemDocFolder,
            this.barButtonItemTimeSetting,
            this.barEditDataSource,
            this.barEditItemTaskName,
            this.barEditItemPlatform});
            this.ribbon.Location = new System.Drawing.Point(0, 0);
            this.ribbon.MaxItemId = 38;
            this.ribbon.Name = "ribbon";
            this.ribbon.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPageInfo,
            this.ribbonPageMain});
            this.ribbon.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.barEditCmbLocal,
            this.barEditCmbSearchRegion,
            this.barEditCmbDevice,
            this.barEditCmbCity,
            this.barEditCmbDataSource,
            this.repositoryItemTxtTaskName,
            this.barEditCmbPlatform});
            this.ribbon.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2010;
            this.ribbon.SelectedPage = this.ribbonPageInfo;
            this.ribbon.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbon.ShowCategoryInCaption = false;
            this.ribbon.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbon.Size = new System.Drawing.Size(1298, 151);
            this.ribbon.StatusBar = this.ribbonStatusBar;
            this.ribbon.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            this.ribbon.Paint += new System.Windows.Forms.PaintEventHandler(this.ribbonControl_Paint);
            // 
            // barBtnImport
            // 
            this.barBtnImport.Caption = "导入关键词";
            this.barBtnImport.Id = 1;
            this.barBtnImport.LargeGlyph = Resource.barBtnImport_LargeGlyph;
            this.barBtnImport.Name = "barBtnImport";
            this.barBtnImport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnImport_ItemClick);
            // 
            // barEditRegion
            // 
            this.barEditRegion.Caption = "一级地域：";
            this.barEditRegion.Edit = this.barEditCmbSearchRegion;
            this.barEditRegion.Id = 2;
            this.barEditRegion.Name = "barEditRegion";
            this.barEditRegion.Width = 80;
            // 
            // barEditCmbSearchRegion
            // 
            this.barEditCmbSearchRegion.Appearance.BorderColor = System.Drawing.Color.Gainsboro;
            this.barEditCmbSearchRegion.Appearance.Options.UseBorderColor = true;
            this.barEditCmbSearchRegion.AutoHeight = false;
            this.barEditCmbSearchRegion.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.barEditCmbSearchRegion.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.barEditCmbSearchRegion.Name = "barEditCmbSearchRegion";
            this.barEditCmbSearchRegion.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // barEditLocal
            // 
            this.barEditLocal.Caption = "本地查询：";
            this.barEditLocal.Edit = this.barEditCmbLocal;
            this.barEditLocal.Id = 3;
            this.barEditLocal.Name = "barEditLocal";
            this.barEditLocal.Width = 80;
            // 
            // barEditCmbLocal
            // 
            this.barEditCmbLocal.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.barEditCmbLocal.Name = "barEditCmbLocal";
            this.barEditCmbLocal.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // barBtnItemDomain
            // 
            this.barBtnItemDomain.Caption = "广告域名";
            this.barBtnItemDomain.Glyph = Resource.barBtnItemDomain_Glyph;
            this.barBtnItemDomain.Id = 5;
            this.barBtnItemDomain.Name = "barBtnItemDomain";
            this.barBtnItemDomain.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnItemNewDomain_ItemClick);
            // 
            // barEditDevice
            // 
            this.barEditDevice.Caption = "设备类型：";
            this.barEditDevice.Edit = this.barEditCmbDevice;
            this.barEditDevice.Id = 8;
            this.barEditDevice.Name = "barEditDevice";
            this.barEditDevice.Width = 80;
            // 
            // barEditCmbDevice
            // 
            this.barEditCmbDevice.Appearance.BorderColor = System.Drawing.Color.Gainsboro;
            this.barEditCmbDevice.Appearance.Options.UseBorderColor = true;
            this.barEditCmbDevice.AutoHeight = false;
            this.barEditCmbDevice.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.barEditCmbDevice.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.barEditCmbDevice.Name = "barEditCmbDevice";
            this.barEditCmbDevice.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // barBtnNewTask
            // 
            this.barBtnNewTask.Caption = "新建任务";
            this.barBtnNewTask.Glyph = Resource.Add_16;
            this.barBtnNewTask.Id = 9;
            this.barBtnNewTask.Name = "barBtnNewTask";
            this.barBtnNewTask.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonNewTask_ItemClick);
            // 
            // barButtonSeniorSetting
            // 
            this.barButtonSeniorSetting.Caption = "高级设置";
            this.barButtonSeniorSetting.Id = 21;
            this.barButtonSeniorSetting.Name = "barButtonSeniorSetting";
            this.barButtonSeniorSetting.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonSeniorSetting_ItemClick);
            // 
            // barEditCity
            // 
            this.barEditCity.Caption = "二级地域：";
            this.barEditCity.Edit = this.barEditCmbCity;
            this.barEditCity.Id = 22;
            this.barEditCity.Name = "barEditCity";
            this.barEditCity.Width = 80;
            // 
            // barEditCmbCity
            // 
            this.barEditCmbCity.Appearance.BorderColor = System.Drawing.Color.Gainsboro;
            this.barEditCmbCity.Appearance.Options.UseBorderColor = true;
            this.barEditCmbCity.AutoHeight = false;
            this.barEditCmbCity.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.barEditCmbCity.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.barEditCmbCity.Name = "barEditCmbCity";
            this.barEditCmbCity.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // bbiAccountManager
            // 
            this.bbiAccountManager.ActAsDropDown = true;
            this.bbiAccountManager.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.bbiAccountManager.Caption = "管理账户";
            this.bbiAccountManager.DropDownControl = this.ManagementAccountMenu;
            this.bbiAccountManager.Id = 23;
            this.bbiAccountManager.LargeGlyph = global::veldaBex.Search.RankHelper.UI.Properties.Resources.Account_32;
            this.bbiAccountManager.Name = "bbiAccountManager";
            this.bbiAccountManager.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            // 
            // ManagementAccountMenu
            // 
            this.ManagementAccountMenu.ItemLinks.Add(this.btn_AccountManagement);
            this.ManagementAccountMenu.ItemLinks.Add(this.btn_ChangedPassword);
            this.ManagementAccountMenu.Name = "ManagementAccountMenu";
            this.ManagementAccountMenu.Ribbon = this.ribbon;
            // 
            // btn_AccountManagement
            // 
            this.btn_AccountManagement.Caption = "账户管理";
            this.btn_AccountManagement.Enabled = false;
            this.btn_AccountManagement.Glyph = global::veldaBex.Search.RankHelper.UI.Properties.Resources.Account_32;
            this.btn_AccountManagement.Id = 26;
            this.btn_AccountManagement.Name = "btn_AccountManagement";
            this.btn_AccountManagement.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.btn_AccountManagement.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_AccountManagement_ItemClick);
            // 
            // btn_ChangedPassword
            // 
            this.btn_ChangedPassword.Caption = "密码修改";
            this.btn_ChangedPassword.Glyph = global::veldaBex.Search.RankHelper.UI.Properties.Resources.UserPasswordEdit_32;
            this.btn_ChangedPassword.Id = 27;
            this.btn_ChangedPassword.Name = "btn_ChangedPassword";
            this.btn_ChangedPassword.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.btn_ChangedPassword.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_ChangedPassword_ItemClick);
            // 
            // bbiOpenPath
            // 
            this.bbiOpenPath.Caption = "打开系统所在路径";
            this.bbiOpenPath.Id = 24;
            this.bbiOpenPath.Name = "bbiOpenPath";
            this.bbiOpenPath.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiOpenPath_ItemClick);
            // 
            // bsiVersion
            // 
            this.bsiVersion.Caption = "软件版本: v 1.1.0.0";
            this.bsiVersion.Id = 25;
            this.bsiVersion.Name = "bsiVersion";
            // 
            // barButtonSyncAccount
            // 
            this.barButtonSyncAccount.Caption = "同步数据";
            this.barButtonSyncAccount.Glyph = global::veldaBex.Search.RankHelper.UI.Properties.Resources.SyncAccount;
            this.barButtonSyncAccount.Id = 28;
            this.barButtonSyncAccount.Name = "barButtonSyncAccount";
            this.barButtonSyncAccount.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonSyncAccount.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonSyncAccount_ItemClick);
            // 
            // barBtnDeleteTask
            // 
            this.barBtnDeleteTask.Caption = "删除任务";
            this.barBtnDeleteTask.Glyph = Resource.Delete_16;
            this.barBtnDeleteTask.Id = 29;
            this.barBtnDeleteTask.Name = "barBtnDeleteTask";
            this.barBtnDeleteTask.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnDeleteTask_ItemClick);
            // 
            // barButtonRunTask
            // 
            this.barButtonRunTask.Caption = "运行";
            this.barButtonRunTask.Glyph = Resource.StartTask_32;
            this.barButtonRunTask.Id = 30;
            this.barButtonRunTask.Name = "barButtonRunTask";
            this.barButtonRunTask.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonRunTask.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonRunTask_ItemClick);
            // 
            // barButtonItemGlobalSetting
            // 
            this.barButtonItemGlobalSetting.Caption = "全局设置";
            this.barButtonItemGlobalSetting.Glyph = Resource.Settings_16;
            this.barButtonItemGlobalSetting.Id = 31;
            this.barButtonItemGlobalSetting.Name = "barButtonItemGlobalSetting";
            this.barButtonItemGlobalSetting.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemGlobalSetting_ItemClick);
            // 
            // barButtonItemDocFolder
            // 
            this.barButtonItemDocFolder.Caption = "存档文件夹";
            this.barButtonItemDocFolder.Glyph = Resource.folder_16;
            this.barButtonItemDocFolder.Id = 32;
            this.barButtonItemDocFolder.Name = "barButtonItemDocFolder";
            this.barButtonItemDocFolder.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonDocFolder_ItemClick);
            // 
            // barButtonItemTimeSetting
            // 
            this.barButtonItemTimeSetting.Caption = "定时设置";
            this.barButtonItemTimeSetting.Glyph = Resource.Schedule_16;
            this.barButtonItemTimeSetting.Id = 33;
            this.barButtonItemTimeSetting.Name = "barButtonItemTimeSetting";
            this.barButtonItemTimeSetting.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonTimerSetting_ItemClick);
            // 
            // barEditDataSource
            // 
            this.barEditDataSource.Caption = "数据来源：";
            this.barEditDataSource.Edit = this.barEditCmbDataSource;
            this.barEditDataSource.Id = 35;
            this.barEditDataSource.Name = "barEditDataSource";
            this.barEditDataSource.Width = 80;
            // 
            // barEditCmbDataSource
            // 
            this.barEditCmbDataSource.Appearance.BorderColor = System.Drawing.Color.Gainsboro;
            this.barEditCmbDataSource.Appearance.Options.UseBorderColor = true;
            this.barEditCmbDataSource.AutoHeight = false;
            this.barEditCmbDataSource.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.barEditCmbDataSource.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.barEditCmbDataSource.Name = "barEditCmbDataSource";
            this.barEditCmbDataSource.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // barEditItemTaskName
            // 
            this.barEditItemTaskName.Caption = "任务名称：";
            this.barEditItemTaskName.Edit = this.repositoryItemTxtTaskName;
            this.barEditItemTaskName.Id = 36;
            this.barEditItemTaskName.Name = "barEditItemTaskName";
            this.barEditItemTaskName.Width = 80;
            // 
            // repositoryItemTxtTaskName
            // 
            this.repositoryItemTxtTaskName.Appearance.BorderColor = System.Drawing.Color.Gainsboro;
            this.repositoryItemTxtTaskName.Appearance.Options.UseBorderColor = true;
            this.repositoryItemTxtTaskName.AutoHeight = false;
            this.repositoryItemTxtTaskName.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.repositoryItemTxtTaskName.Name = "repositoryItemTxtTaskName";
            // 
            // barEditItemPlatform
            // 
            this.barEditItemPlatform.Caption = "数据平台：";
            this.barEditItemPlatform.Edit = this.barEditCmbPlatform;
            this.barEditItemPlatform.Id = 37;
            this.barEditItemPlatform.Name = "barEditItemPlatform";
            this.barEditItemPlatform.Width = 80;
            // 
            // barEditCmbPlatform
            // 
            this.barEditCmbPlatform.Appearance.BorderColor = System.Drawing.Color.Gainsboro;
            this.barEditCmbPlatform.Appearance.Options.UseBorderColor = true;
            this.barEditCmbPlatform.AutoHeight = false;
            this.barEditCmbPlatform.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.barEditCmbPlatform.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.barEditCmbPlatform.Name = "barEditCmbPlatform";
            this.barEditCmbPlatform.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // ribbonPageInfo
            // 
            this.ribbonPageInfo.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroupAccountManage,
            this.ribbonPageGroupSystemPath,
            this.ribbonPageGroupVersion});
            this.ribbonPageInfo.Name = "ribbonPageInfo";
            this.ribbonPageInfo.Text = "主页";
            // 
            // ribbonPageGroupAccountManage
            // 
            this.ribbonPageGroupAccountManage.ItemLinks.Add(this.bbiAccountManager);
            this.ribbonPageGroupAccountManage.Name = "ribbonPageGroupAccountManage";
            this.ribbonPageGroupAccountManage.ShowCaptionButton = false;
            this.ribbonPageGroupAccountManage.Text = "账户管理";
            this.ribbonPageGroupAccountManage.Visible = false;
            // 
            // ribbonPageGroupSystemPath
            // 
            this.ribbonPageGroupSystemPath.ItemLinks.Add(this.bbiOpenPath);
            this.ribbonPageGroupSystemPath.Name = "ribbonPageGroupSystemPath";
            this.ribbonPageGroupSystemPath.ShowCaptionButton = false;
            this.ribbonPageGroupSystemPath.Text = "系统路径";
            // 
            // ribbonPageGroupVersion
            // 
            this.ribbonPageGroupVersion.ItemLinks.Add(this.bsiVersion);
            this.ribbonPageGroupVersion.Name = "ribbonPageGroupVersion";
            this.ribbonPageGroupVersion.ShowCaptionButton = false;
            this.ribbonPageGroupVersion.Text = "版本信息";
            // 
            // ribbonPageMain
            // 
            this.ribbonPageMain.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.pageGroupTask,
            this.ribbonPageGroupTaskSetting,
            this.ribbonPageGroupAreaSetting,
            this.ribbonPageSeniorSetting,
            this.ribbonPageGroupGlobalSetting,
            this.ribbonPageGroupImport});
            this.ribbonPageMain.Name = "ribbonPageMain";
            this.ribbonPageMain.Text = "艾德排名助手";
            // 
            // pageGroupTask
            // 
            this.pageGroupTask.ItemLinks.Add(this.barButtonSyncAccount);
            this.pageGroupTask.ItemLinks.Add(this.barBtnNewTask);
            this.pageGroupTask.ItemLinks.Add(this.barBtnDeleteTask);
            this.pageGroupTask.ItemLinks.Add(this.barButtonRunTask);
            this.pageGroupTask.Name = "pageGroupTask";
            this.pageGroupTask.ShowCaptionButton = false;
            this.pageGroupTask.Text = "任务控制";
            // 
            // ribbonPageGroupTaskSetting
            // 
            this.ribbonPageGroupTaskSetting.ItemLinks.Add(this.barEditItemTaskName);
            this.ribbonPageGroupTaskSetting.ItemLinks.Add(this.barEditItemPlatform);
            this.ribbonPageGroupTaskSetting.ItemLinks.Add(this.barEditDevice);
            this.ribbonPageGroupTaskSetting.Name = "ribbonPageGroupTaskSetting";
            this.ribbonPageGroupTaskSetting.ShowCaptionButton = false;
            this.ribbonPageGroupTaskSetting.Text = "任务设置";
            // 
            // ribbonPageGroupAreaSetting
            // 
            this.ribbonPageGroupAreaSetting.ItemLinks.Add(this.barEditDataSource);
            this.ribbonPageGroupAreaSetting.ItemLinks.Add(this.barEditRegion);
            this.ribbonPageGroupAreaSetting.ItemLinks.Add(this.barEditCity);
            this.ribbonPageGroupAreaSetting.Name = "ribbonPageGroupAreaSetting";
            this.ribbonPageGroupAreaSetting.ShowCaptionButton = false;
            this.ribbonPageGroupAreaSetting.Text = "地域设置";
            // 
            // ribbonPageSeniorSetting
            // 
            this.ribbonPageSeniorSetting.ItemLinks.Add(this.barButtonItemTimeSetting);
            this.ribbonPageSeniorSetting.ItemLinks.Add(this.barBtnItemDomain);
            this.ribbonPageSeniorSetting.Name = "ribbonPageSeniorSetting";
            this.ribbonPageSeniorSetting.ShowCaptionButton = false;
            this.ribbonPageSeniorSetting.Text = "高级设置";
            // 
            // ribbonPageGroupGlobalSetting
            // 
            this.ribbonPageGroupGlobalSetting.ItemLinks.Add(this.barButtonItemDocFolder);
            this.ribbonPageGroupGlobalSetting.ItemLinks.Add(this.barButtonItemGlobalSetting);
            this.ribbonPageGroupGlobalSetting.Name = "ribbonPageGroupGlobalSetting";
            this.ribbonPageGroupGlobalSetting.ShowCaptionButton = false;
            this.ribbonPageGroupGlobalSetting.Text = "全局设置";
            // 
            // ribbonPageGroupImport
            // 
            this.ribbonPageGroupImport.ItemLinks.Add(this.barBtnImport);
            this.ribbonPageGroupImport.ItemLinks.Add(this.barButtonSeniorSetting);
            this.ribbonPageGroupImport.Name = "ribbonPageGroupImport";
            this.ribbonPageGroupImport.ShowCaptionButton = false;
            this.ribbonPageGroupImport.Text = "导入关键词";
            this.ribbonPageGroupImport.Visible = false;
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 695);
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbon;
            this.ribbonStatusBar.Size = new System.Drawing.Size(1298, 31);
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "barButtonItem1";
            this.barButtonItem1.Id = 7;
            this.barButtonItem1.Name = "barButtonItem1";
            // 
            // ribbonPageGroupHealth
            // 
            this.ribbonPageGroupHealth.ItemLinks.Add(this.barBtnHealthTask);
            this.ribbonPageGroupHealth.ItemLinks.Add(this.barBtnHealthDomain);
            this.ribbonPageGroupHealth.Name = "ribbonPageGroupHealth";
            this.ribbonPageGroupHealth.Text = "健康任务";
            // 
            // barBtnHealthTask
            // 
            this.barBtnHealthTask.Id = -1;
            this.barBtnHealthTask.Name = "barBtnHealthTask";
            // 
            // barBtnHealthDomain
            // 
            this.barBtnHealthDomain.Caption = "百度健康医院设置";
            this.barBtnHealthDomain.Glyph = Resource.barBtnItemDomain_Glyph;
            this.barBtnHealthDomain.Id = 5;
            this.barBtnHealthDomain.Name = "barBtnHealthDomain";
            this.barBtnHealthDomain.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnHealthDomain_ItemClick);
            // 
            // splitContainerCtrl
            // 
            this.splitContainerCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerCtrl.Location = new System.Drawing.Point(0, 151);
            this.splitContainerCtrl.Name = "splitContainerCtrl";
            this.splitContainerCtrl.Panel1.Controls.Add(this.nbcTasks);
            this.splitContainerCtrl.Panel2.Controls.Add(this.taskMainControl);
            this.splitContainerCtrl.Size = new System.Drawing.Size(1298, 544);
            this.splitContainerCtrl.SplitterPosition = 220;
            this.splitContainerCtrl.TabIndex = 0;
            this.splitContainerCtrl.Text = "splitContainerControl1";
            // 
            // nbcTasks
            // 
            this.nbcTasks.ActiveGroup = this.nbgTaskList;
            this.nbcTasks.AllowSelectedLink = true;
            this.nbcTasks.Controls.Add(this.nbgTasksControlContainer);
            this.nbcTasks.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nbcTasks.DragDropFlags = DevExpress.XtraNavBar.NavBarDragDrop.None;
            this.nbcTasks.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.nbgTaskList});
            this.nbcTasks.Location = new System.Drawing.Point(0, 0);
            this.nbcTasks.Name = "nbcTasks";
            this.nbcTasks.OptionsNavPane.AnimationFramesCount = 1;
            this.nbcTasks.OptionsNavPane.ExpandedWidth = 160;
            this.nbcTasks.OptionsNavPane.ShowOverflowButton = false;
            this.nbcTasks.OptionsNavPane.ShowOverflowPanel = false;
            this.nbcTasks.PaintStyleKind = DevExpress.XtraNavBar.NavBarViewKind.NavigationPane;
            this.nbcTasks.Size = new System.Drawing.Size(220, 544);
            this.nbcTasks.TabIndex = 12;
            this.nbcTasks.Text = "navBarControl1";
            // 
            // nbgTaskList
            // 
            this.nbgTaskList.Caption = "艾德排名助手";
            this.nbgTaskList.ControlContainer = this.nbgTasksControlContainer;
            this.nbgTaskList.Expanded = true;
            this.nbgTaskList.GroupClientHeight = 80;
            this.nbgTaskList.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.nbgTaskList.Name = "nbgTaskList";
            this.nbgTaskList.SmallImage = Resource.AutoBid_32;
            // 
            // nbgTasksControlContainer
            // 
            this.nbgTasksControlContainer.Name = "nbgTasksControlContainer";
            this.nbgTasksControlContainer.Size = new System.Drawing.Size(220, 458);
            this.nbgTasksControlContainer.TabIndex = 0;
            // 
            // taskMainControl
            // 
            this.taskMainControl.BackColor = System.Drawing.Color.White;
            this.taskMainControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.taskMainControl.Location = new System.Drawing.Point(0, 0);
            this.taskMainControl.Name = "taskMainControl";
            this.taskMainControl.ParentControl = null;
            this.taskMainControl.Size = new System.Drawing.Size(1073, 544);
            this.taskMainControl.TabIndex = 0;
            // 
            // rpgVersion
            // 
            this.rpgVersion.Name = "rpgVersion";
            this.rpgVersion.Text = "版本信息";
            // 
            // rpgSystemPath
            // 
            this.rpgSystemPath.Name = "rpgSystemPath";
            this.rpgSystemPath.Text = "系统路径";
            // 
            // rpgAccountManagement
            // 
            this.rpgAccountManagement.Name = "rpgAccountManagement";
            this.rpgAccountManagement.Text = "账户管理";
            // 
            // SingleAccountMainForm
            // 
            this.AutoHideRibbon = false;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1298, 726);
            this.Controls.Add(this.splitContainerCtrl);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbon);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(1298, 726);
            this.Name = "SingleAccountMainForm";
            this.Ribbon = this.ribbon;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "艾德排名助手";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.RankHelperMainForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barEditCmbSearchRegion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barEditCmbLocal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barEditCmbDevice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barEditCmbCity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ManagementAccountMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barEditCmbDataSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTxtTaskName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barEditCmbPlatform)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerCtrl)).EndInit();
            this.splitContainerCtrl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nbcTasks)).EndInit();
            this.nbcTasks.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private DevExpress.XtraBars.PopupMenu ManagementAccountMenu;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPageMain;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupImport;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private DevExpress.XtraBars.BarButtonItem barBtnImport;
        private DevExpress.XtraBars.BarEditItem barEditRegion;
        private DevExpress.XtraBars.BarEditItem barEditLocal;
        private DevExpress.XtraBars.BarButtonItem barBtnItemDomain;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupAreaSetting;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupGlobalSetting;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupHealth;
        private DevExpress.XtraBars.BarButtonItem barBtnHealthDomain;
        private DevExpress.XtraBars.BarButtonItem barBtnHealthTask;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageSeniorSetting;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox barEditCmbLocal;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox barEditCmbSearchRegion;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerCtrl;
        private DevExpress.XtraNavBar.NavBarControl nbcTasks;
        private DevExpress.XtraNavBar.NavBarGroup nbgTaskList;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer nbgTasksControlContainer;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarEditItem barEditDevice;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox barEditCmbDevice;
        private DevExpress.XtraBars.BarButtonItem barBtnNewTask;
        private DevExpress.XtraBars.BarButtonItem barButtonSeniorSetting;
        private DevExpress.XtraBars.BarEditItem barEditCity;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox barEditCmbCity;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPageInfo;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgVersion;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgSystemPath;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgAccountManagement;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupAccountManage;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupSystemPath;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupVersion;
        private DevExpress.XtraBars.BarButtonItem bbiAccountManager;
        private DevExpress.XtraBars.BarButtonItem bbiOpenPath;
        private DevExpress.XtraBars.BarButtonItem bsiVersion;
        private DevExpress.XtraBars.BarButtonItem btn_AccountManagement;
        private DevExpress.XtraBars.BarButtonItem btn_ChangedPassword;
        private DevExpress.XtraBars.BarButtonItem barButtonSyncAccount;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup pageGroupTask;
        private veldaBex.Search.RankHelper.UI.Controls.TaskMainControl taskMainControl;
        private DevExpress.XtraBars.BarButtonItem barBtnDeleteTask;
        private DevExpress.XtraBars.BarButtonItem barButtonRunTask;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupTaskSetting;
        private DevExpress.XtraBars.BarButtonItem barButtonItemGlobalSetting;
        private DevExpress.XtraBars.BarButtonItem barButtonItemDocFolder;
        private DevExpress.XtraBars.BarButtonItem barButtonItemTimeSetting;
        private DevExpress.XtraBars.BarEditItem barEditDataSource;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox barEditCmbDataSource;
        private DevExpress.XtraBars.BarEditItem barEditItemTaskName;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTxtTaskName;
        private DevExpress.XtraBars.BarEditItem barEditItemPlatform;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox barEditCmbPlatform;
        private veldaBex.Search.RankHelper.UI.Controls.TaskViewTree taskTree;
    }
}
