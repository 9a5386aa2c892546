/*
 * Builds a WinForms user control that hosts one DevExpress ribbon page for creating, editing and
 * running auto-bid tasks. InitializeComponent, called from the constructor, creates each bar item
 * and repository editor and registers them with the ribbon. It then links the new, save and delete
 * buttons, the run button, the task editors and the schedule settings into four page groups. Each
 * BarEditItem shows its value through a repository item, so an editor appears only when both are
 * registered and the item is linked into a group.
 */
using System.ComponentModel;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors.Repository;

namespace VeldaBex.Concert.AutoPosition.UI.Controls
{
    public class AutoBidRibbonControl : System.Windows.Forms.UserControl
    {
        #region 初始化

        public AutoBidRibbonControl()
        {
            // Must run first, because every field below stays null until this call creates it.
            this.InitializeComponent();
        }
        #endregion //初始化

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Added to this control's Controls collection, so base.Dispose releases it along with the
        /// rest of the layout.
        /// </summary>
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPageMain;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgEditOperations;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgEditors;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgSettings;
        private DevExpress.XtraBars.BarButtonItem bbtnNewTask;
        private DevExpress.XtraBars.BarButtonItem bbtnSaveTask;
        private DevExpress.XtraBars.BarButtonItem bbtnDeleteTask;
        private DevExpress.XtraBars.BarButtonItem bbtnRunTask;
        /// <summary>
        /// A BarEditItem has no editor of its own; its Edit property points at the repository item
        /// declared after it, which InitializeComponent also adds to ribbonControl.RepositoryItems.
        /// </summary>
        private DevExpress.XtraBars.BarEditItem barEditTaskName;
        private RepositoryItemTextEdit rtxtTaskName;
        private DevExpress.XtraBars.BarEditItem barEditAdjustMode;
        private RepositoryItemComboBox rcmbAdjustMode;
        private DevExpress.XtraBars.BarEditItem barEditIgnoreSetting;
        private RepositoryItemComboBox rCmbIgnoreSetting;
        private DevExpress.XtraBars.BarEditItem barEditDesiredPosition;
        private RepositoryItemComboBox rcmbDesiredPosition;
        private DevExpress.XtraBars.BarEditItem barEditDesiredRank;
        private RepositoryItemComboBox rcmbDesiredRank;
        private DevExpress.XtraBars.BarEditItem barEditCheckPosition;
        /// <summary>
        /// The caption sits on this check edit, not on its bar item, which fixes its width at 100.
        /// </summary>
        private RepositoryItemCheckEdit rckCheckPosition;
        private DevExpress.XtraBars.BarEditItem barEditRegion;
        private RepositoryItemComboBox rcmbRegion;
        private DevExpress.XtraBars.BarEditItem barEditMaxBid;
        private RepositoryItemTextEdit rtxtMaxBid;
        private DevExpress.XtraBars.BarEditItem barEditMinBid;
        private RepositoryItemTextEdit rtxtMinBid;
        private RepositoryItemComboBox repositoryItemComboBox6;
        private DevExpress.XtraBars.BarButtonItem barButtonSchedule;
        private DevExpress.XtraBars.BarButtonItem barButtonNegativeKeywords;
        /// <summary>
        /// Edited through repositoryItemComboBox7, the combo box for the "above the price limit"
        /// behaviour, at width 105.
        /// </summary>
        private BarEditItem barEditSpillMode;
        private RepositoryItemComboBox repositoryItemComboBox7;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgOperations;
        private RepositoryItemTextEdit repositoryItemTextEdit4;
        private RepositoryItemComboBox repositoryItemComboBox8;
        private BarEditItem barEditScheduleEnabled;
        private RepositoryItemComboBox rcmbScheduleEnabled;
        /// <summary>
        /// Edited through repositoryItemCheckEdit1, the local keyword-adjust check box, at width
        /// 140.
        /// </summary>
        private BarEditItem barEdit;
        private RepositoryItemCheckEdit repositoryItemCheckEdit1;
        /// <summary>
        /// Edited through repositoryItemCheckEdit2, the check box for giving a suggested bid above
        /// the limit, at width 160.
        /// </summary>
        private BarEditItem barEditItem2;
        private RepositoryItemCheckEdit repositoryItemCheckEdit2;
        private BarCheckItem barCheckItem3;
        private BarCheckItem barCheckItem4;
        private BarButtonItem barButtonItem1;
        private BarButtonItem barButtonItem2;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // When disposing is false the call comes from finalization, so managed components are
            // left alone.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            // Runs in both paths, and the base UserControl disposes child controls such as
            // ribbonControl.
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.ribbonControl = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.bbtnNewTask = new DevExpress.XtraBars.BarButtonItem();
            this.bbtnSaveTask = new DevExpress.XtraBars.BarButtonItem();
            this.bbtnDeleteTask = new DevExpress.XtraBars.BarButtonItem();
            this.bbtnRunTask = new DevExpress.XtraBars.BarButtonItem();
            this.barEditTaskName = new DevExpress.XtraBars.BarEditItem();
            this.rtxtTaskName = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.barEditAdjustMode = new DevExpress.XtraBars.BarEditItem();
            this.rcmbAdjustMode = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.barEditIgnoreSetting = new DevExpress.XtraBars.BarEditItem();
            this.rCmbIgnoreSetting = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.barEditDesiredPosition = new DevExpress.XtraBars.BarEditItem();
            this.rcmbDesiredPosition = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.barEditDesiredRank = new DevExpress.XtraBars.BarEditItem();
            this.rcmbDesiredRank = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.barEditCheckPosition = new DevExpress.XtraBars.BarEditItem();
            this.rckCheckPosition = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.barEditRegion = new DevExpress.XtraBars.BarEditItem();
            this.rcmbRegion = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.barEditMaxBid = new DevExpress.XtraBars.BarEditItem();
            this.rtxtMaxBid = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.barEditMinBid = new DevExpress.XtraBars.BarEditItem();
            this.rtxtMinBid = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.rpgEditOperations = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageMain = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.barButtonSchedule = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonNegativeKeywords = new DevExpress.XtraBars.BarButtonItem();
            this.barEditSpillMode = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemComboBox7 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.rpgOperations = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpgEditors = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpgSettings = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.repositoryItemComboBox6 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.repositoryItemTextEdit4 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemComboBox8 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.barEditScheduleEnabled = new DevExpress.XtraBars.BarEditItem();
            this.rcmbScheduleEnabled = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.barEdit = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.barEditItem2 = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemCheckEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.barCheckItem3 = new DevExpress.XtraBars.BarCheckItem();
            this.barCheckItem4 = new DevExpress.XtraBars.BarCheckItem();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rtxtTaskName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rcmbAdjustMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rCmbIgnoreSetting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rcmbDesiredPosition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rcmbDesiredRank)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rckCheckPosition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rcmbRegion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rtxtMaxBid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rtxtMinBid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rcmbScheduleEnabled)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox8)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbonControl
            // 
            this.ribbonControl.ApplicationButtonText = null;
            this.ribbonControl.ExpandCollapseItem.Id = 0;
            this.ribbonControl.ExpandCollapseItem.Name = "";
            this.ribbonControl.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl.ExpandCollapseItem,
            this.bbtnNewTask,
            this.bbtnSaveTask,
            this.bbtnDeleteTask,
            this.bbtnRunTask,
            this.barEditTaskName,
            this.barEditAdjustMode,
            this.barEditIgnoreSetting,
            this.barEditDesiredPosition,
            this.barEditDesiredRank,
            this.barEditCheckPosition,
            this.barEditRegion,
            this.barEditMaxBid,
            this.barEditMinBid,
            this.barButtonSchedule,
            this.barButtonNegativeKeywords,
            this.barEditSpillMode,
            this.barEditScheduleEnabled,
            this.barEdit,
            this.barEditItem2,
            this.barCheckItem3,
            this.barCheckItem4,
            this.barButtonItem1,
            this.barButtonItem2});
            this.ribbonControl.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl.MaxItemId = 53;
            this.ribbonControl.Name = "ribbonControl";
            this.ribbonControl.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPageMain});
            this.ribbonControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rtxtTaskName,
            this.rcmbAdjustMode,
            this.rCmbIgnoreSetting,
            this.rcmbDesiredPosition,
            this.rcmbDesiredRank,
            this.rckCheckPosition,
            this.rcmbRegion,
            this.rtxtMaxBid,
            this.rtxtMinBid,
            this.repositoryItemComboBox6,
            this.repositoryItemComboBox7,
            this.repositoryItemTextEdit4,
            this.repositoryItemComboBox8,
            this.rcmbScheduleEnabled,
            this.repositoryItemCheckEdit1,
            this.repositoryItemCheckEdit2});
            this.ribbonControl.SelectedPage = this.ribbonPageMain;
            this.ribbonControl.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl.ShowCategoryInCaption = false;
            this.ribbonControl.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl.ShowToolbarCustomizeItem = false;
            this.ribbonControl.Size = new System.Drawing.Size(899, 149);
            this.ribbonControl.Toolbar.ShowCustomizeItem = false;
            // 
            // bbtnNewTask
            // 
            this.bbtnNewTask.Caption = "新建竞价";
            this.bbtnNewTask.Id = 1;
            this.bbtnNewTask.Name = "bbtnNewTask";
            // 
            // bbtnSaveTask
            // 
            this.bbtnSaveTask.Caption = "保存竞价";
            this.bbtnSaveTask.Id = 2;
            this.bbtnSaveTask.Name = "bbtnSaveTask";
            // 
            // bbtnDeleteTask
            // 
            this.bbtnDeleteTask.Caption = "删除竞价";
            this.bbtnDeleteTask.Id = 3;
            this.bbtnDeleteTask.Name = "bbtnDeleteTask";
            // 
            // bbtnRunTask
            // 
            this.bbtnRunTask.Caption = "运行";
            this.bbtnRunTask.Id = 4;
            this.bbtnRunTask.Name = "bbtnRunTask";
            this.bbtnRunTask.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)(DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large));
            // 
            // barEditTaskName
            // 
            this.barEditTaskName.Caption = "任务名称：";
            this.barEditTaskName.Edit = this.rtxtTaskName;
            this.barEditTaskName.Id = 5;
            this.barEditTaskName.Name = "barEditTaskName";
            // 
            // rtxtTaskName
            // 
            this.rtxtTaskName.AutoHeight = false;
            this.rtxtTaskName.Name = "rtxtTaskName";
            // 
            // barEditAdjustMode
            // 
            this.barEditAdjustMode.Caption = "调词模式：";
            this.barEditAdjustMode.Edit = this.rcmbAdjustMode;
            this.barEditAdjustMode.Id = 6;
            this.barEditAdjustMode.Name = "barEditAdjustMode";
            // 
            // rcmbAdjustMode
            // 
            this.rcmbAdjustMode.AutoHeight = false;
            this.rcmbAdjustMode.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rcmbAdjustMode.Name = "rcmbAdjustMode";
            // 
            // barEditIgnoreSetting
            // 
            this.barEditIgnoreSetting.Caption = "忽略设置：";
            this.barEditIgnoreSetting.Edit = this.rCmbIgnoreSetting;
            this.barEditIgnoreSetting.Id = 7;
            this.barEditIgnoreSetting.Name = "barEditIgnoreSetting";
            // 
            // rCmbIgnoreSetting
            // 
            this.rCmbIgnoreSetting.AutoHeight = false;
            this.rCmbIgnoreSetting.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rCmbIgnoreSetting.Name = "rCmbIgnoreSetting";
            // 
            // barEditDesiredPosition
            // 
            this.barEditDesiredPosition.Caption = "竞价位置：";
            this.barEditDesiredPosition.Edit = this.rcmbDesiredPosition;
            this.barEditDesiredPosition.Id = 8;
            this.barEditDesiredPosition.Name = "barEditDesiredPosition";
            // 
            // rcmbDesiredPosition
            // 
            this.rcmbDesiredPosition.AutoHeight = false;
            this.rcmbDesiredPosition.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rcmbDesiredPosition.Name = "rcmbDesiredPosition";
            // 
            // barEditDesiredRank
            // 
            this.barEditDesiredRank.Caption = "目标排名：";
            this.barEditDesiredRank.Edit = this.rcmbDesiredRank;
            this.barEditDesiredRank.Id = 10;
            this.barEditDesiredRank.Name = "barEditDesiredRank";
            // 
            // rcmbDesiredRank
            // 
            this.rcmbDesiredRank.AutoHeight = false;
            this.rcmbDesiredRank.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rcmbDesiredRank.Name = "rcmbDesiredRank";
            // 
            // barEditCheckPosition
            // 
            this.barEditCheckPosition.Edit = this.rckCheckPosition;
            this.barEditCheckPosition.Id = 11;
            this.barEditCheckPosition.Name = "barEditCheckPosition";
            this.barEditCheckPosition.Width = 100;
            // 
            // rckCheckPosition
            // 
            this.rckCheckPosition.AutoHeight = false;
            this.rckCheckPosition.Caption = "复查排名";
            this.rckCheckPosition.GlyphAlignment = DevExpress.Utils.HorzAlignment.Default;
            this.rckCheckPosition.Name = "rckCheckPosition";
            // 
            // barEditRegion
            // 
            this.barEditRegion.Caption = "竞价地域：";
            this.barEditRegion.Edit = this.rcmbRegion;
            this.barEditRegion.Id = 13;
            this.barEditRegion.Name = "barEditRegion";
            // 
            // rcmbRegion
            // 
            this.rcmbRegion.AutoHeight = false;
            this.rcmbRegion.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rcmbRegion.Name = "rcmbRegion";
            // 
            // barEditMaxBid
            // 
            this.barEditMaxBid.Caption = "最高限价：";
            this.barEditMaxBid.Edit = this.rtxtMaxBid;
            this.barEditMaxBid.Id = 14;
            this.barEditMaxBid.Name = "barEditMaxBid";
            // 
            // rtxtMaxBid
            // 
            this.rtxtMaxBid.AutoHeight = false;
            this.rtxtMaxBid.Name = "rtxtMaxBid";
            // 
            // barEditMinBid
            // 
            this.barEditMinBid.Caption = "最低限价：";
            this.barEditMinBid.Edit = this.rtxtMinBid;
            this.barEditMinBid.Id = 15;
            this.barEditMinBid.Name = "barEditMinBid";
            // 
            // rtxtMinBid
            // 
            this.rtxtMinBid.AutoHeight = false;
            this.rtxtMinBid.Name = "rtxtMinBid";
            // 
            // rpgEditOperations
            // 
            this.rpgEditOperations.Name = "rpgEditOperations";
            this.rpgEditOperations.AllowMinimize = false;
            this.rpgEditOperations.ItemLinks.Add(this.bbtnNewTask);
            this.rpgEditOperations.ItemLinks.Add(this.bbtnSaveTask);
            this.rpgEditOperations.ItemLinks.Add(this.bbtnDeleteTask);
            // 
            // ribbonPageMain
            // 
            this.ribbonPageMain.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.rpgEditOperations,
            this.rpgOperations,
            this.rpgEditors,
            this.rpgSettings});
            this.ribbonPageMain.Name = "ribbonPageMain";
            this.ribbonPageMain.Text = "自动竞价";
            // 
            // barButtonSchedule
            // 
            this.barButtonSchedule.Caption = "定时设置";
            this.barButtonSchedule.Id = 20;
            this.barButtonSchedule.Name = "barButtonSchedule";
            // 
            // barButtonNegativeKeywords
            // 
            this.barButtonNegativeKeywords.Caption = "设置禁止关键词";
            this.barButtonNegativeKeywords.Id = 21;
            this.barButtonNegativeKeywords.Name = "barButtonNegativeKeywords";
            // 
            // barEditSpillMode
            // 
            this.barEditSpillMode.Caption = "高于限价:";
            this.barEditSpillMode.Edit = this.repositoryItemComboBox7;
            this.barEditSpillMode.Id = 27;
            this.barEditSpillMode.Name = "barEditSpillMode";
            this.barEditSpillMode.Width = 105;
            // 
            // repositoryItemComboBox7
            // 
            this.repositoryItemComboBox7.AutoHeight = false;
            this.repositoryItemComboBox7.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox7.Name = "repositoryItemComboBox7";
            // 
            // rpgOperations
            // 
            this.rpgOperations.Name = "rpgOperations";
            this.rpgOperations.AllowMinimize = false;
            this.rpgOperations.ShowCaptionButton = false;
            this.rpgOperations.ItemLinks.Add(this.bbtnRunTask);
            // 
            // rpgEditors
            // 
            this.rpgEditors.Name = "rpgEditors";
            this.rpgEditors.AllowMinimize = false;
            this.rpgEditors.ShowCaptionButton = false;
            this.rpgEditors.ItemLinks.Add(this.barEditTaskName);
            this.rpgEditors.ItemLinks.Add(this.barEditAdjustMode);
            this.rpgEditors.ItemLinks.Add(this.barEditIgnoreSetting);
            this.rpgEditors.ItemLinks.Add(this.barEditDesiredPosition);
            this.rpgEditors.ItemLinks.Add(this.barEditDesiredRank);
            this.rpgEditors.ItemLinks.Add(this.barEditCheckPosition);
            this.rpgEditors.ItemLinks.Add(this.barEditRegion, true);
            this.rpgEditors.ItemLinks.Add(this.barEditMaxBid);
            this.rpgEditors.ItemLinks.Add(this.barEditMinBid);
            this.rpgEditors.ItemLinks.Add(this.barEdit);
            this.rpgEditors.ItemLinks.Add(this.barEditSpillMode);
            this.rpgEditors.ItemLinks.Add(this.barEditItem2);
            // 
            // rpgSettings
            // 
            this.rpgSettings.Name = "rpgSettings";
            this.rpgSettings.AllowMinimize = false;
            this.rpgSettings.ItemLinks.Add(this.barEditScheduleEnabled);
            this.rpgSettings.ItemLinks.Add(this.barButtonSchedule);
            this.rpgSettings.ItemLinks.Add(this.barButtonNegativeKeywords);
            // 
            // repositoryItemComboBox6
            // 
            this.repositoryItemComboBox6.AutoHeight = false;
            this.repositoryItemComboBox6.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox6.Name = "repositoryItemComboBox6";
            // 
            // repositoryItemTextEdit4
            // 
            this.repositoryItemTextEdit4.AutoHeight = false;
            this.repositoryItemTextEdit4.Name = "repositoryItemTextEdit4";
            // 
            // repositoryItemComboBox8
            // 
            this.repositoryItemComboBox8.AutoHeight = false;
            this.repositoryItemComboBox8.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox8.Name = "repositoryItemComboBox8";
            // 
            // barEditScheduleEnabled
            // 
            this.barEditScheduleEnabled.Caption = "定时运行";
            this.barEditScheduleEnabled.Edit = this.rcmbScheduleEnabled;
            this.barEditScheduleEnabled.Id = 37;
            this.barEditScheduleEnabled.Name = "barEditScheduleEnabled";
            // 
            // rcmbScheduleEnabled
            // 
            this.rcmbScheduleEnabled.AutoHeight = false;
            this.rcmbScheduleEnabled.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rcmbScheduleEnabled.Name = "rcmbScheduleEnabled";
            // 
            // barEdit
            // 
            this.barEdit.Edit = this.repositoryItemCheckEdit1;
            this.barEdit.Id = 38;
            this.barEdit.Name = "barEdit";
            this.barEdit.Width = 140;
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.Caption = "本地调词";
            this.repositoryItemCheckEdit1.GlyphAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // barEditItem2
            // 
            this.barEditItem2.Edit = this.repositoryItemCheckEdit2;
            this.barEditItem2.Id = 39;
            this.barEditItem2.Name = "barEditItem2";
            this.barEditItem2.Width = 160;
            // 
            // repositoryItemCheckEdit2
            // 
            this.repositoryItemCheckEdit2.AutoHeight = false;
            this.repositoryItemCheckEdit2.Caption = "高于限价时给出建议出价";
            this.repositoryItemCheckEdit2.GlyphAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.repositoryItemCheckEdit2.Name = "repositoryItemCheckEdit2";
            // 
            // barCheckItem3
            // 
            this.barCheckItem3.Caption = "左侧";
            this.barCheckItem3.Id = 45;
            this.barCheckItem3.Name = "barCheckItem3";
            // 
            // barCheckItem4
            // 
            this.barCheckItem4.Caption = "右侧";
            this.barCheckItem4.Id = 46;
            this.barCheckItem4.Name = "barCheckItem4";
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "barButtonItem1";
            this.barButtonItem1.Id = 51;
            this.barButtonItem1.Name = "barButtonItem1";
            // 
            // barButtonItem2
            // 
            this.barButtonItem2.Caption = "barButtonItem2";
            this.barButtonItem2.Id = 52;
            this.barButtonItem2.Name = "barButtonItem2";
            // 
            // AutoBidRibbonControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.ribbonControl);
            this.ForeColor = System.Drawing.Color.Red;
            this.Name = "AutoBidRibbonControl";
            this.Size = new System.Drawing.Size(899, 169);
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rtxtTaskName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rcmbAdjustMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rCmbIgnoreSetting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rcmbDesiredPosition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rcmbDesiredRank)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rckCheckPosition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rcmbRegion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rtxtMaxBid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rtxtMinBid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rcmbScheduleEnabled)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox8)).EndInit();
            this.ResumeLayout(false);

        }
        
        #endregion
    }
}
