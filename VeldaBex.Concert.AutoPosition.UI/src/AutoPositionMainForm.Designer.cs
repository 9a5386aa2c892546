namespace VeldaBex.Concert.AutoPosition.UI
{
    partial class AutoPositionMainForm
    {
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.ribbonControl = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barButtonDeleteTask = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonRunTask = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonNewTask = new DevExpress.XtraBars.BarButtonItem();
            this.barEditDesiredPositionLeft = new DevExpress.XtraBars.BarEditItem();
            this.barEditCmbPositionLeft = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.barEditRegion = new DevExpress.XtraBars.BarEditItem();
            this.barEditCmbRegion = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.barEditMaxBidLeft = new DevExpress.XtraBars.BarEditItem();
            this.barEditTxtMaxBidLeft = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.barEditMinBid = new DevExpress.XtraBars.BarEditItem();
            this.barEditTxtMinBid = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.barEditSpillMode = new DevExpress.XtraBars.BarEditItem();
            this.barEditCmbSpillMode = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.barEditIgnoreSetting = new DevExpress.XtraBars.BarEditItem();
            this.barEditCmbIgnoreSetting = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.barEditLocalBidEnabled = new DevExpress.XtraBars.BarEditItem();
            this.barEditCmbLocalBidEnabled = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.barButtonScheduleSetting = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonNegativeKeywords = new DevExpress.XtraBars.BarButtonItem();
            this.barEditBidName = new DevExpress.XtraBars.BarEditItem();
            this.barEditTxtBidName = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.barEditDesiredPositionTop = new DevExpress.XtraBars.BarEditItem();
            this.barEditCmbDesiredPositionTop = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.barEditDesiredPositionRight = new DevExpress.XtraBars.BarEditItem();
            this.barEditCmbDesiredPositionRight = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.barEditMaxBidTop = new DevExpress.XtraBars.BarEditItem();
            this.barEditTxtMaxBidTop = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.barEditMaxBidRight = new DevExpress.XtraBars.BarEditItem();
            this.barEditTxtMaxBidRight = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.barEditAdjustMode = new DevExpress.XtraBars.BarEditItem();
            this.barEditSpinAdjustMode = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.barButtonGroupSetting = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonResetCookie = new DevExpress.XtraBars.BarButtonItem();
            this.barEditDevice = new DevExpress.XtraBars.BarEditItem();
            this.barEditCmbDevice = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.barButtonDeviceSettings = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonOneCookieInvalid = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonDomainSetting = new DevExpress.XtraBars.BarButtonItem();
            this.barEditReviewSetting = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemReviewSettingLink = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            this.barButtonBasicGlobalSettings = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonAccelerateSettings = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonSyncAccount = new DevExpress.XtraBars.BarButtonItem();
            this.ManagementAccountMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.btn_SyncAccount = new DevExpress.XtraBars.BarButtonItem();
            this.btn_SyncPerformance = new DevExpress.XtraBars.BarButtonItem();
            this.bbiOpenPath = new DevExpress.XtraBars.BarButtonItem();
            this.bbiOpenLog = new DevExpress.XtraBars.BarButtonItem();
            this.bsiVersion = new DevExpress.XtraBars.BarStaticItem();
            this.bbiAccountManager = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonRecord = new DevExpress.XtraBars.BarButtonItem();
            this.barEditRegionCity = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.bsiHelp = new DevExpress.XtraBars.BarButtonItem();
            this.barEditLinkItem = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemHyperLinkEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            this.barStaticItem1 = new DevExpress.XtraBars.BarStaticItem();
            this.barStaticItem2 = new DevExpress.XtraBars.BarStaticItem();
            this.ribbonPageInfo = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.rpgAccountManagement = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpgSystemPath = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpgVersion = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpgHelp = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageMain = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.pageGroupTask = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.pageGroupBidBase = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.pageGroupBidPosition = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.pageBidSetting = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.pageAccountSetting = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.pageTest = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.barEditCmbEnableAlert = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.repositoryItemImageComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.repositoryItemHyperLinkEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            this.repositoryItemHyperLinkEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            this.ribbonStatusBar1 = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.toolTipController = new DevExpress.Utils.ToolTipController(this.components);
            this.rpgEditors = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.nbcTasks = new DevExpress.XtraNavBar.NavBarControl();
            this.nbgTaskList = new DevExpress.XtraNavBar.NavBarGroup();
            this.nbgTasksControlContainer = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.taskMainControl = new VeldaBex.Concert.AutoPosition.UI.Controls.TaskMainControl();
            this.splitContainerCtrl = new DevExpress.XtraEditors.SplitContainerControl();
            this.versionUpgrade = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.versionUpgradeBtn = new DevExpress.XtraBars.BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barEditCmbPositionLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barEditCmbRegion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barEditTxtMaxBidLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barEditTxtMinBid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barEditCmbSpillMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barEditCmbIgnoreSetting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barEditCmbLocalBidEnabled)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barEditTxtBidName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barEditCmbDesiredPositionTop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barEditCmbDesiredPositionRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barEditTxtMaxBidTop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barEditTxtMaxBidRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barEditSpinAdjustMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barEditCmbDevice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemReviewSettingLink)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ManagementAccountMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barEditCmbEnableAlert)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nbcTasks)).BeginInit();
            this.nbcTasks.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerCtrl)).BeginInit();
            this.splitContainerCtrl.SuspendLayout();
            this.SuspendLayout();
            // 
            // ribbonControl
            // 
            this.ribbonControl.ApplicationButtonText = null;
            this.ribbonControl.ExpandCollapseItem.Id = 0;
            this.ribbonControl.ExpandCollapseItem.Name = "";
            this.ribbonControl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ribbonControl.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl.ExpandCollapseItem,
            this.barButtonDeleteTask,
            this.barButtonRunTask,
            this.barButtonNewTask,
            this.barEditDesiredPositionLeft,
            this.barEditRegion,
            this.barEditMaxBidLeft,
            this.barEditMinBid,
            this.barEditSpillMode,
            this.barEditIgnoreSetting,
            this.barEditLocalBidEnabled,
            this.barButtonScheduleSetting,
            this.barButtonNegativeKeywords,
            this.barEditBidName,
            this.barEditDesiredPositionTop,
            this.barEditDesiredPositionRight,
            this.barEditMaxBidTop,
            this.barEditMaxBidRight,
            this.barEditAdjustMode,
            this.barButtonGroupSetting,
            this.barButtonResetCookie,
            this.barEditDevice,
            this.barButtonDeviceSettings,
            this.barButtonOneCookieInvalid,
            this.barButtonDomainSetting,
            this.barEditReviewSetting,
            this.barButtonBasicGlobalSettings,
            this.barButtonAccelerateSettings,
            this.barButtonSyncAccount,
            this.btn_SyncAccount,
            this.btn_SyncPerformance,
            this.bbiOpenPath,
            this.bbiOpenLog,
            this.bsiVersion,
            this.bbiAccountManager,
            this.barButtonRecord,
            this.barEditRegionCity,
            this.barButtonItem1,
            this.barButtonItem2,
            this.bsiHelp,
            this.barEditLinkItem,
            this.barStaticItem1,
            this.barStaticItem2,
            this.versionUpgradeBtn});
            this.ribbonControl.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl.MaxItemId = 155;
            this.ribbonControl.Name = "ribbonControl";
            this.ribbonControl.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPageInfo,
            this.ribbonPageMain});
            this.ribbonControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.barEditCmbPositionLeft,
            this.barEditCmbRegion,
            this.barEditTxtMaxBidLeft,
            this.barEditTxtMinBid,
            this.barEditCmbSpillMode,
            this.barEditCmbIgnoreSetting,
            this.barEditCmbLocalBidEnabled,
            this.barEditTxtBidName,
            this.barEditCmbDesiredPositionTop,
            this.barEditCmbDesiredPositionRight,
            this.barEditTxtMaxBidTop,
            this.barEditTxtMaxBidRight,
            this.barEditSpinAdjustMode,
            this.barEditCmbEnableAlert,
            this.repositoryItemImageComboBox1,
            this.barEditCmbDevice,
            this.repositoryItemHyperLinkEdit1,
            this.repositoryItemReviewSettingLink,
            this.repositoryItemHyperLinkEdit2,
            this.repositoryItemComboBox1,
            this.repositoryItemHyperLinkEdit3});
            this.ribbonControl.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2010;
            this.ribbonControl.SelectedPage = this.ribbonPageInfo;
            this.ribbonControl.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl.ShowToolbarCustomizeItem = false;
            this.ribbonControl.Size = new System.Drawing.Size(1368, 151);
            this.ribbonControl.StatusBar = this.ribbonStatusBar1;
            this.ribbonControl.Toolbar.ShowCustomizeItem = false;
            this.ribbonControl.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            this.ribbonControl.ToolTipController = this.toolTipController;
            this.ribbonControl.Paint += new System.Windows.Forms.PaintEventHandler(this.ribbonControl_Paint);
            // 
            // barButtonDeleteTask
            // 
            this.barButtonDeleteTask.Caption = "删除竞价";
            this.barButtonDeleteTask.Id = 6;
            this.barButtonDeleteTask.Name = "barButtonDeleteTask";
            this.barButtonDeleteTask.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonDeleteTask_ItemClick);
            // 
            // barButtonRunTask
            // 
            this.barButtonRunTask.Caption = "运行";
            this.barButtonRunTask.Id = 7;
            this.barButtonRunTask.Name = "barButtonRunTask";
            this.barButtonRunTask.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonRunTask.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonRunTask_ItemClick);
            // 
            // barButtonNewTask
            // 
            this.barButtonNewTask.Caption = "新建竞价";
            this.barButtonNewTask.Id = 9;
            this.barButtonNewTask.Name = "barButtonNewTask";
            this.barButtonNewTask.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonNewTask_ItemClick);
            // 
            // barEditDesiredPositionLeft
            // 
            this.barEditDesiredPositionLeft.Caption = "左侧目标：";
            this.barEditDesiredPositionLeft.Edit = this.barEditCmbPositionLeft;
            this.barEditDesiredPositionLeft.Id = 11;
            this.barEditDesiredPositionLeft.Name = "barEditDesiredPositionLeft";
            // 
            // barEditCmbPositionLeft
            // 
            this.barEditCmbPositionLeft.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.barEditCmbPositionLeft.Appearance.BorderColor = System.Drawing.Color.Gainsboro;
            this.barEditCmbPositionLeft.Appearance.Options.UseBorderColor = true;
            this.barEditCmbPositionLeft.AutoHeight = false;
            this.barEditCmbPositionLeft.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.barEditCmbPositionLeft.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.barEditCmbPositionLeft.Name = "barEditCmbPositionLeft";
            this.barEditCmbPositionLeft.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // barEditRegion
            // 
            this.barEditRegion.Caption = "   竞价地域：";
            this.barEditRegion.Edit = this.barEditCmbRegion;
            this.barEditRegion.Id = 14;
            this.barEditRegion.Name = "barEditRegion";
            // 
            // barEditCmbRegion
            // 
            this.barEditCmbRegion.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.barEditCmbRegion.Appearance.BorderColor = System.Drawing.Color.Gainsboro;
            this.barEditCmbRegion.Appearance.Options.UseBorderColor = true;
            this.barEditCmbRegion.AutoHeight = false;
            this.barEditCmbRegion.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.barEditCmbRegion.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.barEditCmbRegion.Name = "barEditCmbRegion";
            this.barEditCmbRegion.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // barEditMaxBidLeft
            // 
            this.barEditMaxBidLeft.Caption = "   最高限价：";
            this.barEditMaxBidLeft.CausesValidation = true;
            this.barEditMaxBidLeft.Edit = this.barEditTxtMaxBidLeft;
            this.barEditMaxBidLeft.EditValue = 20D;
            this.barEditMaxBidLeft.Id = 15;
            this.barEditMaxBidLeft.Name = "barEditMaxBidLeft";
            // 
            // barEditTxtMaxBidLeft
            // 
            this.barEditTxtMaxBidLeft.Appearance.BorderColor = System.Drawing.Color.Gainsboro;
            this.barEditTxtMaxBidLeft.Appearance.Options.UseBorderColor = true;
            this.barEditTxtMaxBidLeft.AutoHeight = false;
            this.barEditTxtMaxBidLeft.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.barEditTxtMaxBidLeft.EditValueChangedDelay = 1000;
            this.barEditTxtMaxBidLeft.Mask.BeepOnError = true;
            this.barEditTxtMaxBidLeft.Mask.EditMask = "#########0.00;";
            this.barEditTxtMaxBidLeft.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.barEditTxtMaxBidLeft.Name = "barEditTxtMaxBidLeft";
            this.barEditTxtMaxBidLeft.NullText = "0.00";
            this.barEditTxtMaxBidLeft.Click += new System.EventHandler(this.barEditTextEdit_Click);
            this.barEditTxtMaxBidLeft.Leave += new System.EventHandler(this.barEditTxtMaxBidLeft_Leave);
            // 
            // barEditMinBid
            // 
            this.barEditMinBid.Caption = "   最低限价：";
            this.barEditMinBid.Edit = this.barEditTxtMinBid;
            this.barEditMinBid.EditValue = 1D;
            this.barEditMinBid.Id = 16;
            this.barEditMinBid.Name = "barEditMinBid";
            this.barEditMinBid.Width = 80;
            // 
            // barEditTxtMinBid
            // 
            this.barEditTxtMinBid.Appearance.BorderColor = System.Drawing.Color.Gainsboro;
            this.barEditTxtMinBid.Appearance.Options.UseBorderColor = true;
            this.barEditTxtMinBid.AutoHeight = false;
            this.barEditTxtMinBid.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.barEditTxtMinBid.Mask.BeepOnError = true;
            this.barEditTxtMinBid.Mask.EditMask = "#########0.00;";
            this.barEditTxtMinBid.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.barEditTxtMinBid.Name = "barEditTxtMinBid";
            this.barEditTxtMinBid.Click += new System.EventHandler(this.barEditTextEdit_Click);
            this.barEditTxtMinBid.Leave += new System.EventHandler(this.barEditTxtMinBid_Leave);
            // 
            // barEditSpillMode
            // 
            this.barEditSpillMode.Caption = "   高于限价：";
            this.barEditSpillMode.Edit = this.barEditCmbSpillMode;
            this.barEditSpillMode.Id = 17;
            this.barEditSpillMode.Name = "barEditSpillMode";
            this.barEditSpillMode.Width = 80;
            // 
            // barEditCmbSpillMode
            // 
            this.barEditCmbSpillMode.Appearance.BorderColor = System.Drawing.Color.Gainsboro;
            this.barEditCmbSpillMode.Appearance.Options.UseBorderColor = true;
            this.barEditCmbSpillMode.AutoHeight = false;
            this.barEditCmbSpillMode.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.barEditCmbSpillMode.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.barEditCmbSpillMode.Name = "barEditCmbSpillMode";
            this.barEditCmbSpillMode.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // barEditIgnoreSetting
            // 
            this.barEditIgnoreSetting.Caption = "   忽略设置：";
            this.barEditIgnoreSetting.Edit = this.barEditCmbIgnoreSetting;
            this.barEditIgnoreSetting.Id = 19;
            this.barEditIgnoreSetting.Name = "barEditIgnoreSetting";
            this.barEditIgnoreSetting.Width = 80;
            // 
            // barEditCmbIgnoreSetting
            // 
            this.barEditCmbIgnoreSetting.Appearance.BorderColor = System.Drawing.Color.Gainsboro;
            this.barEditCmbIgnoreSetting.Appearance.Options.UseBorderColor = true;
            this.barEditCmbIgnoreSetting.AutoHeight = false;
            this.barEditCmbIgnoreSetting.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.barEditCmbIgnoreSetting.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.barEditCmbIgnoreSetting.Name = "barEditCmbIgnoreSetting";
            this.barEditCmbIgnoreSetting.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // barEditLocalBidEnabled
            // 
            this.barEditLocalBidEnabled.Caption = "   本地调词：";
            this.barEditLocalBidEnabled.Edit = this.barEditCmbLocalBidEnabled;
            this.barEditLocalBidEnabled.Enabled = false;
            this.barEditLocalBidEnabled.Id = 20;
            this.barEditLocalBidEnabled.Name = "barEditLocalBidEnabled";
            this.barEditLocalBidEnabled.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barEditLocalBidEnabled.Width = 60;
            // 
            // barEditCmbLocalBidEnabled
            // 
            this.barEditCmbLocalBidEnabled.Appearance.BorderColor = System.Drawing.Color.Gainsboro;
            this.barEditCmbLocalBidEnabled.Appearance.Options.UseBorderColor = true;
            this.barEditCmbLocalBidEnabled.AutoHeight = false;
            this.barEditCmbLocalBidEnabled.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.barEditCmbLocalBidEnabled.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.barEditCmbLocalBidEnabled.Name = "barEditCmbLocalBidEnabled";
            this.barEditCmbLocalBidEnabled.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // barButtonScheduleSetting
            // 
            this.barButtonScheduleSetting.Caption = "定时设置";
            this.barButtonScheduleSetting.Id = 23;
            this.barButtonScheduleSetting.Name = "barButtonScheduleSetting";
            this.barButtonScheduleSetting.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonScheduleSetting_ItemClick);
            // 
            // barButtonNegativeKeywords
            // 
            this.barButtonNegativeKeywords.Caption = "禁止关键词";
            this.barButtonNegativeKeywords.Id = 24;
            this.barButtonNegativeKeywords.Name = "barButtonNegativeKeywords";
            this.barButtonNegativeKeywords.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnNegativeKeywords_ItemClick);
            // 
            // barEditBidName
            // 
            this.barEditBidName.Caption = "竞价名称：";
            this.barEditBidName.CausesValidation = true;
            this.barEditBidName.Edit = this.barEditTxtBidName;
            this.barEditBidName.Id = 28;
            this.barEditBidName.Name = "barEditBidName";
            // 
            // barEditTxtBidName
            // 
            this.barEditTxtBidName.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.barEditTxtBidName.Appearance.BorderColor = System.Drawing.Color.Gainsboro;
            this.barEditTxtBidName.Appearance.Options.UseBorderColor = true;
            this.barEditTxtBidName.AutoHeight = false;
            this.barEditTxtBidName.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.barEditTxtBidName.MaxLength = 50;
            this.barEditTxtBidName.Name = "barEditTxtBidName";
            this.barEditTxtBidName.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.barEditTxtBidName_EditValueChanging);
            // 
            // barEditDesiredPositionTop
            // 
            this.barEditDesiredPositionTop.Caption = "顶部：";
            this.barEditDesiredPositionTop.Edit = this.barEditCmbDesiredPositionTop;
            this.barEditDesiredPositionTop.Enabled = false;
            this.barEditDesiredPositionTop.Id = 29;
            this.barEditDesiredPositionTop.Name = "barEditDesiredPositionTop";
            this.barEditDesiredPositionTop.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // barEditCmbDesiredPositionTop
            // 
            this.barEditCmbDesiredPositionTop.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.barEditCmbDesiredPositionTop.Appearance.BorderColor = System.Drawing.Color.Gainsboro;
            this.barEditCmbDesiredPositionTop.Appearance.Options.UseBorderColor = true;
            this.barEditCmbDesiredPositionTop.AutoHeight = false;
            this.barEditCmbDesiredPositionTop.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.barEditCmbDesiredPositionTop.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.barEditCmbDesiredPositionTop.Name = "barEditCmbDesiredPositionTop";
            this.barEditCmbDesiredPositionTop.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // barEditDesiredPositionRight
            // 
            this.barEditDesiredPositionRight.Caption = "右侧目标：";
            this.barEditDesiredPositionRight.Edit = this.barEditCmbDesiredPositionRight;
            this.barEditDesiredPositionRight.Id = 30;
            this.barEditDesiredPositionRight.Name = "barEditDesiredPositionRight";
            // 
            // barEditCmbDesiredPositionRight
            // 
            this.barEditCmbDesiredPositionRight.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.barEditCmbDesiredPositionRight.Appearance.BorderColor = System.Drawing.Color.Gainsboro;
            this.barEditCmbDesiredPositionRight.Appearance.Options.UseBorderColor = true;
            this.barEditCmbDesiredPositionRight.AutoHeight = false;
            this.barEditCmbDesiredPositionRight.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.barEditCmbDesiredPositionRight.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.barEditCmbDesiredPositionRight.Name = "barEditCmbDesiredPositionRight";
            this.barEditCmbDesiredPositionRight.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // barEditMaxBidTop
            // 
            this.barEditMaxBidTop.Caption = "   最高限价：";
            this.barEditMaxBidTop.Edit = this.barEditTxtMaxBidTop;
            this.barEditMaxBidTop.EditValue = "20";
            this.barEditMaxBidTop.Enabled = false;
            this.barEditMaxBidTop.Id = 31;
            this.barEditMaxBidTop.Name = "barEditMaxBidTop";
            this.barEditMaxBidTop.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // barEditTxtMaxBidTop
            // 
            this.barEditTxtMaxBidTop.Appearance.BorderColor = System.Drawing.Color.Gainsboro;
            this.barEditTxtMaxBidTop.Appearance.Options.UseBorderColor = true;
            this.barEditTxtMaxBidTop.AutoHeight = false;
            this.barEditTxtMaxBidTop.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.barEditTxtMaxBidTop.Mask.BeepOnError = true;
            this.barEditTxtMaxBidTop.Mask.EditMask = "#########0.00;";
            this.barEditTxtMaxBidTop.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.barEditTxtMaxBidTop.Name = "barEditTxtMaxBidTop";
            this.barEditTxtMaxBidTop.Click += new System.EventHandler(this.barEditTextEdit_Click);
            this.barEditTxtMaxBidTop.Leave += new System.EventHandler(this.barEditTxtMaxBidTop_Leave);
            // 
            // barEditMaxBidRight
            // 
            this.barEditMaxBidRight.Caption = "   最高限价：";
            this.barEditMaxBidRight.CausesValidation = true;
            this.barEditMaxBidRight.Edit = this.barEditTxtMaxBidRight;
            this.barEditMaxBidRight.EditValue = 10D;
            this.barEditMaxBidRight.Id = 32;
            this.barEditMaxBidRight.Name = "barEditMaxBidRight";
            // 
            // barEditTxtMaxBidRight
            // 
            this.barEditTxtMaxBidRight.Appearance.BorderColor = System.Drawing.Color.Gainsboro;
            this.barEditTxtMaxBidRight.Appearance.Options.UseBorderColor = true;
            this.barEditTxtMaxBidRight.AutoHeight = false;
            this.barEditTxtMaxBidRight.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.barEditTxtMaxBidRight.Mask.BeepOnError = true;
            this.barEditTxtMaxBidRight.Mask.EditMask = "#########0.00;";
            this.barEditTxtMaxBidRight.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.barEditTxtMaxBidRight.Name = "barEditTxtMaxBidRight";
            this.barEditTxtMaxBidRight.Click += new System.EventHandler(this.barEditTextEdit_Click);
            this.barEditTxtMaxBidRight.Leave += new System.EventHandler(this.barEditTxtMaxBidRight_Leave);
            // 
            // barEditAdjustMode
            // 
            this.barEditAdjustMode.Caption = "   调价精度：";
            this.barEditAdjustMode.Edit = this.barEditSpinAdjustMode;
            this.barEditAdjustMode.EditValue = "0.5";
            this.barEditAdjustMode.Id = 34;
            this.barEditAdjustMode.Name = "barEditAdjustMode";
            this.barEditAdjustMode.Width = 60;
            // 
            // barEditSpinAdjustMode
            // 
            this.barEditSpinAdjustMode.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.barEditSpinAdjustMode.Appearance.BorderColor = System.Drawing.Color.Gainsboro;
            this.barEditSpinAdjustMode.Appearance.Options.UseBorderColor = true;
            this.barEditSpinAdjustMode.Appearance.Options.UseTextOptions = true;
            this.barEditSpinAdjustMode.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.barEditSpinAdjustMode.AutoHeight = false;
            this.barEditSpinAdjustMode.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.barEditSpinAdjustMode.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.barEditSpinAdjustMode.Increment = new decimal(new int[] {
            25,
            0,
            0,
            131072});
            this.barEditSpinAdjustMode.Mask.BeepOnError = true;
            this.barEditSpinAdjustMode.Mask.EditMask = "#########0.00;";
            this.barEditSpinAdjustMode.MaxValue = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.barEditSpinAdjustMode.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.barEditSpinAdjustMode.Name = "barEditSpinAdjustMode";
            this.barEditSpinAdjustMode.NullText = "0.25";
            this.barEditSpinAdjustMode.Click += new System.EventHandler(this.barEditTextEdit_Click);
            // 
            // barButtonGroupSetting
            // 
            this.barButtonGroupSetting.Caption = "集团竞价";
            this.barButtonGroupSetting.Enabled = false;
            this.barButtonGroupSetting.Id = 40;
            this.barButtonGroupSetting.Name = "barButtonGroupSetting";
            this.barButtonGroupSetting.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            this.barButtonGroupSetting.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barButtonGroupSetting.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonGroupSetting_ItemClick);
            // 
            // barButtonResetCookie
            // 
            this.barButtonResetCookie.Caption = "所有Cookie失效";
            this.barButtonResetCookie.Id = 41;
            this.barButtonResetCookie.Name = "barButtonResetCookie";
            this.barButtonResetCookie.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            this.barButtonResetCookie.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonResetCookie_ItemClick);
            // 
            // barEditDevice
            // 
            this.barEditDevice.Caption = "竞价设备：";
            this.barEditDevice.Edit = this.barEditCmbDevice;
            this.barEditDevice.Enabled = false;
            this.barEditDevice.Id = 43;
            this.barEditDevice.Name = "barEditDevice";
            this.barEditDevice.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barEditDevice.Width = 60;
            // 
            // barEditCmbDevice
            // 
            this.barEditCmbDevice.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.barEditCmbDevice.Appearance.BorderColor = System.Drawing.Color.Gainsboro;
            this.barEditCmbDevice.Appearance.Options.UseBorderColor = true;
            this.barEditCmbDevice.AutoHeight = false;
            this.barEditCmbDevice.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.barEditCmbDevice.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.barEditCmbDevice.Name = "barEditCmbDevice";
            this.barEditCmbDevice.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // barButtonDeviceSettings
            // 
            this.barButtonDeviceSettings.Caption = "多设备竞价";
            this.barButtonDeviceSettings.Enabled = false;
            this.barButtonDeviceSettings.Id = 44;
            this.barButtonDeviceSettings.Name = "barButtonDeviceSettings";
            this.barButtonDeviceSettings.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barButtonDeviceSettings.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonDeviceSettings_ItemClick);
            // 
            // barButtonOneCookieInvalid
            // 
            this.barButtonOneCookieInvalid.Caption = "一个Cookie失效";
            this.barButtonOneCookieInvalid.Id = 45;
            this.barButtonOneCookieInvalid.Name = "barButtonOneCookieInvalid";
            this.barButtonOneCookieInvalid.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            this.barButtonOneCookieInvalid.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonOneCookieInvalid_ItemClick);
            // 
            // barButtonDomainSetting
            // 
            this.barButtonDomainSetting.Caption = "医院名称设置";
            this.barButtonDomainSetting.Id = 46;
            this.barButtonDomainSetting.Name = "barButtonDomainSetting";
            this.barButtonDomainSetting.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barButtonDomainSetting.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonDomainSetting_ItemClick);
            // 
            // barEditReviewSetting
            // 
            this.barEditReviewSetting.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.barEditReviewSetting.Appearance.Options.UseBackColor = true;
            this.barEditReviewSetting.AppearanceDisabled.BackColor = System.Drawing.Color.Transparent;
            this.barEditReviewSetting.AppearanceDisabled.Options.UseBackColor = true;
            this.barEditReviewSetting.Caption = "   复查设置：";
            this.barEditReviewSetting.Edit = this.repositoryItemReviewSettingLink;
            this.barEditReviewSetting.Enabled = false;
            this.barEditReviewSetting.Id = 51;
            this.barEditReviewSetting.Name = "barEditReviewSetting";
            this.barEditReviewSetting.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barEditReviewSetting.Width = 60;
            // 
            // repositoryItemReviewSettingLink
            // 
            this.repositoryItemReviewSettingLink.AllowFocused = false;
            this.repositoryItemReviewSettingLink.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.repositoryItemReviewSettingLink.Appearance.BackColor2 = System.Drawing.Color.Transparent;
            this.repositoryItemReviewSettingLink.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.repositoryItemReviewSettingLink.Appearance.Options.UseBackColor = true;
            this.repositoryItemReviewSettingLink.Appearance.Options.UseFont = true;
            this.repositoryItemReviewSettingLink.AppearanceDisabled.BackColor = System.Drawing.Color.Transparent;
            this.repositoryItemReviewSettingLink.AppearanceDisabled.BackColor2 = System.Drawing.Color.Transparent;
            this.repositoryItemReviewSettingLink.AppearanceDisabled.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.repositoryItemReviewSettingLink.AppearanceDisabled.Options.UseBackColor = true;
            this.repositoryItemReviewSettingLink.AppearanceDisabled.Options.UseFont = true;
            this.repositoryItemReviewSettingLink.AppearanceFocused.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.repositoryItemReviewSettingLink.AppearanceFocused.Options.UseFont = true;
            this.repositoryItemReviewSettingLink.AppearanceReadOnly.BackColor = System.Drawing.Color.Transparent;
            this.repositoryItemReviewSettingLink.AppearanceReadOnly.BackColor2 = System.Drawing.Color.Transparent;
            this.repositoryItemReviewSettingLink.AppearanceReadOnly.Font = new System.Drawing.Font("宋体", 9F);
            this.repositoryItemReviewSettingLink.AppearanceReadOnly.Options.UseBackColor = true;
            this.repositoryItemReviewSettingLink.AppearanceReadOnly.Options.UseFont = true;
            this.repositoryItemReviewSettingLink.AutoHeight = false;
            this.repositoryItemReviewSettingLink.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.repositoryItemReviewSettingLink.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.repositoryItemReviewSettingLink.Name = "repositoryItemReviewSettingLink";
            this.repositoryItemReviewSettingLink.Click += new System.EventHandler(this.repositoryItemReviewSettingLink_Click);
            // 
            // barButtonBasicGlobalSettings
            // 
            this.barButtonBasicGlobalSettings.Caption = "全局设置";
            this.barButtonBasicGlobalSettings.Id = 54;
            this.barButtonBasicGlobalSettings.Name = "barButtonBasicGlobalSettings";
            this.barButtonBasicGlobalSettings.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonGlobalSettings_ItemClick);
            // 
            // barButtonAccelerateSettings
            // 
            this.barButtonAccelerateSettings.Caption = "竞价加速账户";
            this.barButtonAccelerateSettings.Id = 74;
            this.barButtonAccelerateSettings.Name = "barButtonAccelerateSettings";
            this.barButtonAccelerateSettings.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barButtonAccelerateSettings.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonAccelerateSettings_ItemClick);
            // 
            // barButtonSyncAccount
            // 
            this.barButtonSyncAccount.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.barButtonSyncAccount.Caption = "同步账户";
            this.barButtonSyncAccount.DropDownControl = this.ManagementAccountMenu;
            this.barButtonSyncAccount.Id = 81;
            this.barButtonSyncAccount.Name = "barButtonSyncAccount";
            this.barButtonSyncAccount.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            // 
            // ManagementAccountMenu
            // 
            this.ManagementAccountMenu.ItemLinks.Add(this.btn_SyncAccount);
            this.ManagementAccountMenu.ItemLinks.Add(this.btn_SyncPerformance);
            this.ManagementAccountMenu.Name = "ManagementAccountMenu";
            this.ManagementAccountMenu.Ribbon = this.ribbonControl;
            // 
            // btn_SyncAccount
            // 
            this.btn_SyncAccount.Caption = "下载账户物料";
            this.btn_SyncAccount.Id = 101;
            this.btn_SyncAccount.Name = "btn_SyncAccount";
            this.btn_SyncAccount.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonSyncAccount_ItemClick);
            // 
            // btn_SyncPerformance
            // 
            this.btn_SyncPerformance.Caption = "下载账户绩效";
            this.btn_SyncPerformance.Id = 102;
            this.btn_SyncPerformance.Name = "btn_SyncPerformance";
            this.btn_SyncPerformance.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonSyncPerformance_ItemClick);
            // 
            // bbiOpenPath
            // 
            this.bbiOpenPath.Caption = "打开系统所在路径";
            this.bbiOpenPath.Id = 96;
            this.bbiOpenPath.Name = "bbiOpenPath";
            this.bbiOpenPath.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiOpenPath_ItemClick);
            // 
            // bbiOpenLog
            // 
            this.bbiOpenLog.Caption = "打开竞价日志目录";
            this.bbiOpenLog.Enabled = false;
            this.bbiOpenLog.Id = 97;
            this.bbiOpenLog.Name = "bbiOpenLog";
            this.bbiOpenLog.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.bbiOpenLog.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiOpenLog_ItemClick);
            // 
            // bsiVersion
            // 
            this.bsiVersion.Caption = "软件版本";
            this.bsiVersion.Id = 104;
            this.bsiVersion.Name = "bsiVersion";
            this.bsiVersion.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // bbiAccountManager
            // 
            this.bbiAccountManager.Caption = "管理账户";
            this.bbiAccountManager.Id = 105;
            this.bbiAccountManager.LargeGlyph = global::VeldaBex.Concert.AutoPosition.UI.Resource.Account_32;
            this.bbiAccountManager.Name = "bbiAccountManager";
            this.bbiAccountManager.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.bbiAccountManager.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_AccountManagement_ItemClick);
            // 
            // barButtonRecord
            // 
            this.barButtonRecord.Caption = "不记录出价";
            this.barButtonRecord.Enabled = false;
            this.barButtonRecord.Id = 120;
            this.barButtonRecord.Name = "barButtonRecord";
            this.barButtonRecord.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barButtonRecord.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonRecord_ItemClick);
            // 
            // barEditRegionCity
            // 
            this.barEditRegionCity.Edit = this.repositoryItemComboBox1;
            this.barEditRegionCity.Id = 135;
            this.barEditRegionCity.Name = "barEditRegionCity";
            // 
            // repositoryItemComboBox1
            // 
            this.repositoryItemComboBox1.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.repositoryItemComboBox1.Appearance.BorderColor = System.Drawing.Color.Gainsboro;
            this.repositoryItemComboBox1.Appearance.Options.UseBorderColor = true;
            this.repositoryItemComboBox1.AutoHeight = false;
            this.repositoryItemComboBox1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.repositoryItemComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox1.Name = "repositoryItemComboBox1";
            this.repositoryItemComboBox1.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Enabled = false;
            this.barButtonItem1.Id = 136;
            this.barButtonItem1.Name = "barButtonItem1";
            // 
            // barButtonItem2
            // 
            this.barButtonItem2.Enabled = false;
            this.barButtonItem2.Id = 137;
            this.barButtonItem2.Name = "barButtonItem2";
            // 
            // bsiHelp
            // 
            this.bsiHelp.Caption = "关于软件";
            this.bsiHelp.Id = 146;
            this.bsiHelp.Name = "bsiHelp";
            this.bsiHelp.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.bsiHelp.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiHelp_ItemClick);
            // 
            // barEditLinkItem
            // 
            this.barEditLinkItem.Caption = "  更多：";
            this.barEditLinkItem.Edit = this.repositoryItemHyperLinkEdit3;
            this.barEditLinkItem.EditValue = "http://soft.vendor.example";
            this.barEditLinkItem.Id = 151;
            this.barEditLinkItem.Name = "barEditLinkItem";
            this.barEditLinkItem.Width = 150;
            // 
            // repositoryItemHyperLinkEdit3
            // 
            this.repositoryItemHyperLinkEdit3.AllowFocused = false;
            this.repositoryItemHyperLinkEdit3.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.repositoryItemHyperLinkEdit3.Appearance.BackColor2 = System.Drawing.Color.Transparent;
            this.repositoryItemHyperLinkEdit3.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.repositoryItemHyperLinkEdit3.Appearance.Options.UseBackColor = true;
            this.repositoryItemHyperLinkEdit3.Appearance.Options.UseFont = true;
            this.repositoryItemHyperLinkEdit3.AppearanceDisabled.BackColor = System.Drawing.Color.Transparent;
            this.repositoryItemHyperLinkEdit3.AppearanceDisabled.BackColor2 = System.Drawing.Color.Transparent;
            this.repositoryItemHyperLinkEdit3.AppearanceDisabled.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.repositoryItemHyperLinkEdit3.AppearanceDisabled.Options.UseBackColor = true;
            this.repositoryItemHyperLinkEdit3.AppearanceDisabled.Options.UseFont = true;
            this.repositoryItemHyperLinkEdit3.AppearanceFocused.BackColor = System.Drawing.Color.Transparent;
            this.repositoryItemHyperLinkEdit3.AppearanceFocused.BackColor2 = System.Drawing.Color.Transparent;
            this.repositoryItemHyperLinkEdit3.AppearanceFocused.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.repositoryItemHyperLinkEdit3.AppearanceFocused.Options.UseBackColor = true;
            this.repositoryItemHyperLinkEdit3.AppearanceFocused.Options.UseFont = true;
            this.repositoryItemHyperLinkEdit3.AppearanceReadOnly.BackColor = System.Drawing.Color.Transparent;
            this.repositoryItemHyperLinkEdit3.AppearanceReadOnly.BackColor2 = System.Drawing.Color.Transparent;
            this.repositoryItemHyperLinkEdit3.AppearanceReadOnly.Font = new System.Drawing.Font("宋体", 9F);
            this.repositoryItemHyperLinkEdit3.AppearanceReadOnly.Options.UseBackColor = true;
            this.repositoryItemHyperLinkEdit3.AppearanceReadOnly.Options.UseFont = true;
            this.repositoryItemHyperLinkEdit3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.repositoryItemHyperLinkEdit3.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.repositoryItemHyperLinkEdit3.HideSelection = false;
            this.repositoryItemHyperLinkEdit3.LinkColor = System.Drawing.Color.Blue;
            this.repositoryItemHyperLinkEdit3.Name = "repositoryItemHyperLinkEdit3";
            this.repositoryItemHyperLinkEdit3.Click += new System.EventHandler(this.repositoryItemWebsiteLink_Click);
            // 
            // barStaticItem1
            // 
            this.barStaticItem1.Caption = "示例公司企业电话：4000000000";
            this.barStaticItem1.Id = 152;
            this.barStaticItem1.Name = "barStaticItem1";
            this.barStaticItem1.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // barStaticItem2
            // 
            this.barStaticItem2.Caption = "技术支持企业QQ：10000000";
            this.barStaticItem2.Id = 153;
            this.barStaticItem2.Name = "barStaticItem2";
            this.barStaticItem2.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // ribbonPageInfo
            // 
            this.ribbonPageInfo.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.rpgAccountManagement,
            this.rpgSystemPath,
            this.rpgVersion,
            this.versionUpgrade,
            this.rpgHelp});
            this.ribbonPageInfo.Name = "ribbonPageInfo";
            this.ribbonPageInfo.Text = "主页";
            // 
            // rpgAccountManagement
            // 
            this.rpgAccountManagement.ItemLinks.Add(this.bbiAccountManager);
            this.rpgAccountManagement.Name = "rpgAccountManagement";
            this.rpgAccountManagement.Text = "账户管理";
            // 
            // rpgSystemPath
            // 
            this.rpgSystemPath.ItemLinks.Add(this.bbiOpenPath);
            this.rpgSystemPath.ItemLinks.Add(this.bbiOpenLog);
            this.rpgSystemPath.Name = "rpgSystemPath";
            this.rpgSystemPath.Text = "系统路径";
            // 
            // rpgVersion
            // 
            this.rpgVersion.ItemLinks.Add(this.bsiVersion);
            this.rpgVersion.Name = "rpgVersion";
            this.rpgVersion.Text = "版本信息";
            // 
            // rpgHelp
            // 
            this.rpgHelp.ItemLinks.Add(this.barStaticItem1);
            this.rpgHelp.ItemLinks.Add(this.barStaticItem2);
            this.rpgHelp.ItemLinks.Add(this.barEditLinkItem);
            this.rpgHelp.ItemLinks.Add(this.bsiHelp);
            this.rpgHelp.Name = "rpgHelp";
            this.rpgHelp.Text = "购买专业版";
            // 
            // ribbonPageMain
            // 
            this.ribbonPageMain.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.pageGroupTask,
            this.pageGroupBidBase,
            this.pageGroupBidPosition,
            this.pageBidSetting,
            this.pageAccountSetting,
            this.pageTest});
            this.ribbonPageMain.Name = "ribbonPageMain";
            this.ribbonPageMain.Text = "自动竞价";
            // 
            // pageGroupTask
            // 
            this.pageGroupTask.ItemLinks.Add(this.barButtonSyncAccount);
            this.pageGroupTask.ItemLinks.Add(this.barButtonNewTask);
            this.pageGroupTask.ItemLinks.Add(this.barButtonDeleteTask);
            this.pageGroupTask.ItemLinks.Add(this.barButtonRunTask);
            this.pageGroupTask.Name = "pageGroupTask";
            this.pageGroupTask.ShowCaptionButton = false;
            this.pageGroupTask.Text = "任务控制";
            // 
            // pageGroupBidBase
            // 
            this.pageGroupBidBase.ItemLinks.Add(this.barEditDevice);
            this.pageGroupBidBase.Name = "pageGroupBidBase";
            this.pageGroupBidBase.ShowCaptionButton = false;
            this.pageGroupBidBase.Text = "竞价基本设置";
            this.pageGroupBidBase.Visible = false;
            // 
            // pageGroupBidPosition
            // 
            this.pageGroupBidPosition.ItemLinks.Add(this.barEditBidName);
            this.pageGroupBidPosition.ItemLinks.Add(this.barEditDesiredPositionLeft);
            this.pageGroupBidPosition.ItemLinks.Add(this.barEditDesiredPositionRight);
            this.pageGroupBidPosition.ItemLinks.Add(this.barEditRegion);
            this.pageGroupBidPosition.ItemLinks.Add(this.barEditMaxBidLeft);
            this.pageGroupBidPosition.ItemLinks.Add(this.barEditMaxBidRight);
            this.pageGroupBidPosition.ItemLinks.Add(this.barEditRegionCity);
            this.pageGroupBidPosition.ItemLinks.Add(this.barButtonItem1);
            this.pageGroupBidPosition.ItemLinks.Add(this.barButtonItem2);
            this.pageGroupBidPosition.ItemLinks.Add(this.barEditDesiredPositionTop);
            this.pageGroupBidPosition.ItemLinks.Add(this.barEditMaxBidTop);
            this.pageGroupBidPosition.Name = "pageGroupBidPosition";
            this.pageGroupBidPosition.ShowCaptionButton = false;
            this.pageGroupBidPosition.Text = "竞价排位设置";
            // 
            // pageBidSetting
            // 
            this.pageBidSetting.ItemLinks.Add(this.barEditSpillMode);
            this.pageBidSetting.ItemLinks.Add(this.barEditIgnoreSetting);
            this.pageBidSetting.ItemLinks.Add(this.barEditMinBid);
            this.pageBidSetting.ItemLinks.Add(this.barEditLocalBidEnabled);
            this.pageBidSetting.ItemLinks.Add(this.barEditAdjustMode);
            this.pageBidSetting.ItemLinks.Add(this.barEditReviewSetting);
            this.pageBidSetting.ItemLinks.Add(this.barButtonNegativeKeywords);
            this.pageBidSetting.ItemLinks.Add(this.barButtonScheduleSetting);
            this.pageBidSetting.ItemLinks.Add(this.barButtonDeviceSettings);
            this.pageBidSetting.Name = "pageBidSetting";
            this.pageBidSetting.ShowCaptionButton = false;
            this.pageBidSetting.Text = "竞价策略设置";
            // 
            // pageAccountSetting
            // 
            this.pageAccountSetting.ItemLinks.Add(this.barButtonAccelerateSettings);
            this.pageAccountSetting.ItemLinks.Add(this.barButtonDomainSetting);
            this.pageAccountSetting.ItemLinks.Add(this.barButtonBasicGlobalSettings);
            this.pageAccountSetting.ItemLinks.Add(this.barButtonGroupSetting);
            this.pageAccountSetting.Name = "pageAccountSetting";
            this.pageAccountSetting.ShowCaptionButton = false;
            this.pageAccountSetting.Text = "账户设置";
            this.pageAccountSetting.Visible = false;
            // 
            // pageTest
            // 
            this.pageTest.ItemLinks.Add(this.barButtonResetCookie);
            this.pageTest.ItemLinks.Add(this.barButtonOneCookieInvalid);
            this.pageTest.ItemLinks.Add(this.barButtonRecord);
            this.pageTest.Name = "pageTest";
            this.pageTest.Text = "测试用";
            this.pageTest.Visible = false;
            // 
            // barEditCmbEnableAlert
            // 
            this.barEditCmbEnableAlert.AutoHeight = false;
            this.barEditCmbEnableAlert.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.barEditCmbEnableAlert.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("启用异常预警", true, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("不启用异常预警", false, -1)});
            this.barEditCmbEnableAlert.Name = "barEditCmbEnableAlert";
            // 
            // repositoryItemImageComboBox1
            // 
            this.repositoryItemImageComboBox1.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.repositoryItemImageComboBox1.Appearance.BorderColor = System.Drawing.Color.Gainsboro;
            this.repositoryItemImageComboBox1.Appearance.Options.UseBorderColor = true;
            this.repositoryItemImageComboBox1.AutoHeight = false;
            this.repositoryItemImageComboBox1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.repositoryItemImageComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemImageComboBox1.Name = "repositoryItemImageComboBox1";
            // 
            // repositoryItemHyperLinkEdit1
            // 
            this.repositoryItemHyperLinkEdit1.AutoHeight = false;
            this.repositoryItemHyperLinkEdit1.Name = "repositoryItemHyperLinkEdit1";
            // 
            // repositoryItemHyperLinkEdit2
            // 
            this.repositoryItemHyperLinkEdit2.AutoHeight = false;
            this.repositoryItemHyperLinkEdit2.Name = "repositoryItemHyperLinkEdit2";
            // 
            // ribbonStatusBar1
            // 
            this.ribbonStatusBar1.Location = new System.Drawing.Point(0, 744);
            this.ribbonStatusBar1.Name = "ribbonStatusBar1";
            this.ribbonStatusBar1.Ribbon = this.ribbonControl;
            this.ribbonStatusBar1.Size = new System.Drawing.Size(1368, 31);
            // 
            // toolTipController
            // 
            this.toolTipController.ToolTipType = DevExpress.Utils.ToolTipType.SuperTip;
            this.toolTipController.GetActiveObjectInfo += new DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventHandler(this.toolTipController_GetActiveObjectInfo);
            // 
            // rpgEditors
            // 
            this.rpgEditors.AllowMinimize = false;
            this.rpgEditors.Name = "rpgEditors";
            this.rpgEditors.ShowCaptionButton = false;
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
            this.nbcTasks.Size = new System.Drawing.Size(189, 593);
            this.nbcTasks.TabIndex = 2;
            // 
            // nbgTaskList
            // 
            this.nbgTaskList.Caption = "自动竞价";
            this.nbgTaskList.ControlContainer = this.nbgTasksControlContainer;
            this.nbgTaskList.Expanded = true;
            this.nbgTaskList.GroupClientHeight = 80;
            this.nbgTaskList.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.nbgTaskList.LargeImage = global::VeldaBex.Concert.AutoPosition.UI.Resource.AutoBid_32;
            this.nbgTaskList.Name = "nbgTaskList";
            // 
            // nbgTasksControlContainer
            // 
            this.nbgTasksControlContainer.Name = "nbgTasksControlContainer";
            this.nbgTasksControlContainer.Size = new System.Drawing.Size(189, 507);
            this.nbgTasksControlContainer.TabIndex = 0;
            // 
            // taskMainControl
            // 
            this.taskMainControl.BackColor = System.Drawing.Color.White;
            this.taskMainControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.taskMainControl.Location = new System.Drawing.Point(0, 0);
            this.taskMainControl.Name = "taskMainControl";
            this.taskMainControl.Padding = new System.Windows.Forms.Padding(1);
            this.taskMainControl.ParentControl = null;
            this.taskMainControl.Size = new System.Drawing.Size(1174, 593);
            this.taskMainControl.TabIndex = 0;
            // 
            // splitContainerCtrl
            // 
            this.splitContainerCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerCtrl.Location = new System.Drawing.Point(0, 151);
            this.splitContainerCtrl.Name = "splitContainerCtrl";
            this.splitContainerCtrl.Panel1.Controls.Add(this.nbcTasks);
            this.splitContainerCtrl.Panel2.Controls.Add(this.taskMainControl);
            this.splitContainerCtrl.Size = new System.Drawing.Size(1368, 593);
            this.splitContainerCtrl.SplitterPosition = 189;
            this.splitContainerCtrl.TabIndex = 9;
            this.splitContainerCtrl.Text = "splitContainerControl1";
            // 
            // versionUpgrade
            // 
            this.versionUpgrade.ItemLinks.Add(this.versionUpgradeBtn);
            this.versionUpgrade.Name = "versionUpgrade";
            this.versionUpgrade.Text = "升级专业版";
            // 
            // versionUpgradeBtn
            // 
            this.versionUpgradeBtn.Caption = "一键升级";
            this.versionUpgradeBtn.Id = 154;
            this.versionUpgradeBtn.Name = "versionUpgradeBtn";
            this.versionUpgradeBtn.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.versionUpgradeBtn_ItemClick);
            // 
            // AutoPositionMainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1368, 775);
            this.Controls.Add(this.splitContainerCtrl);
            this.Controls.Add(this.ribbonStatusBar1);
            this.Controls.Add(this.ribbonControl);
            this.MinimumSize = new System.Drawing.Size(1298, 726);
            this.Name = "AutoPositionMainForm";
            this.Ribbon = this.ribbonControl;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.StatusBar = this.ribbonStatusBar1;
            this.Text = "自动竞价";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AutoPositionMainForm_FormClosing);
            this.Load += new System.EventHandler(this.AutoPositionMainForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barEditCmbPositionLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barEditCmbRegion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barEditTxtMaxBidLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barEditTxtMinBid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barEditCmbSpillMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barEditCmbIgnoreSetting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barEditCmbLocalBidEnabled)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barEditTxtBidName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barEditCmbDesiredPositionTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barEditCmbDesiredPositionRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barEditTxtMaxBidTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barEditTxtMaxBidRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barEditSpinAdjustMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barEditCmbDevice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemReviewSettingLink)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ManagementAccountMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barEditCmbEnableAlert)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nbcTasks)).EndInit();
            this.nbcTasks.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerCtrl)).EndInit();
            this.splitContainerCtrl.ResumeLayout(false);
            this.ResumeLayout(false);

		}
    }
}
