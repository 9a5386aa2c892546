namespace VeldaBex.Concert.AutoPosition.UI.Controls
{
    partial class TaskViewTree
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TaskViewTree));
            this.treeListTasks = new DevExpress.XtraTreeList.TreeList();
            this.columnName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repItemNodeName = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.RunStatusPictureEdit = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.TriggerTypePictureEdit = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.imgCollection = new DevExpress.Utils.ImageCollection(this.components);
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barButtonNewTask = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonReName = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonDeleteTask = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonStartTask = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonStopTask = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonEnableSchedule = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonDisableSchedule = new DevExpress.XtraBars.BarButtonItem();
            this.popupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.treeListTasks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repItemNodeName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RunStatusPictureEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TriggerTypePictureEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu)).BeginInit();
            this.SuspendLayout();
            // 
            // treeListTasks
            // 
            this.treeListTasks.Appearance.Empty.BackColor = System.Drawing.Color.FromArgb(228, 230, 235);
            this.treeListTasks.Appearance.Empty.Options.UseBackColor = true;
            this.treeListTasks.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(164, 198, 231);
            this.treeListTasks.Appearance.FocusedCell.Options.UseBackColor = true;
            this.treeListTasks.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(164, 198, 231);
            this.treeListTasks.Appearance.FocusedRow.Options.UseBackColor = true;
            this.treeListTasks.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(164, 198, 231);
            this.treeListTasks.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.treeListTasks.Appearance.Row.BackColor = System.Drawing.Color.FromArgb(228, 230, 235);
            this.treeListTasks.Appearance.Row.Options.UseBackColor = true;
            this.treeListTasks.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(164, 198, 231);
            this.treeListTasks.Appearance.SelectedRow.Options.UseBackColor = true;
            this.treeListTasks.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.treeListTasks.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.columnName});
            this.treeListTasks.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeListTasks.Location = new System.Drawing.Point(0, 0);
            this.treeListTasks.Name = "treeListTasks";
            this.treeListTasks.OptionsBehavior.AutoFocusNewNode = true;
            this.treeListTasks.OptionsBehavior.MoveOnEdit = false;
            this.treeListTasks.OptionsMenu.EnableColumnMenu = false;
            this.treeListTasks.OptionsMenu.EnableFooterMenu = false;
            this.treeListTasks.OptionsPrint.AutoWidth = false;
            this.treeListTasks.OptionsPrint.PrintHorzLines = false;
            this.treeListTasks.OptionsPrint.PrintImages = false;
            this.treeListTasks.OptionsPrint.PrintPageHeader = false;
            this.treeListTasks.OptionsPrint.PrintReportFooter = false;
            this.treeListTasks.OptionsPrint.PrintTree = false;
            this.treeListTasks.OptionsPrint.PrintVertLines = false;
            this.treeListTasks.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.treeListTasks.OptionsView.ShowColumns = false;
            this.treeListTasks.OptionsView.ShowFocusedFrame = false;
            this.treeListTasks.OptionsView.ShowHorzLines = false;
            this.treeListTasks.OptionsView.ShowIndentAsRowStyle = true;
            this.treeListTasks.OptionsView.ShowIndicator = false;
            this.treeListTasks.OptionsView.ShowVertLines = false;
            this.treeListTasks.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.RunStatusPictureEdit,
            this.TriggerTypePictureEdit,
            this.repItemNodeName});
            this.treeListTasks.RootValue = -1;
            this.treeListTasks.SelectImageList = this.imgCollection;
            this.treeListTasks.Size = new System.Drawing.Size(199, 419);
            this.treeListTasks.TabIndex = 0;
            this.treeListTasks.TreeLevelWidth = 12;
            this.treeListTasks.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.treeListTasks_ValidatingEditor);
            this.treeListTasks.InvalidValueException += new DevExpress.XtraEditors.Controls.InvalidValueExceptionEventHandler(this.treeListTasks_InvalidValueException);
            this.treeListTasks.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.treeListTasks_KeyPress);
            this.treeListTasks.MouseUp += new System.Windows.Forms.MouseEventHandler(this.treeListTasks_MouseUp);
            // 
            // columnName
            // 
            this.columnName.Caption = "Name";
            this.columnName.ColumnEdit = this.repItemNodeName;
            this.columnName.FieldName = "Name";
            this.columnName.MinWidth = 33;
            this.columnName.Name = "columnName";
            this.columnName.OptionsColumn.AllowEdit = false;
            this.columnName.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.columnName.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
            this.columnName.Visible = true;
            this.columnName.VisibleIndex = 0;
            this.columnName.Width = 156;
            // 
            // repItemNodeName
            // 
            this.repItemNodeName.AutoHeight = false;
            this.repItemNodeName.MaxLength = 50;
            this.repItemNodeName.Name = "repItemNodeName";
            // 
            // RunStatusPictureEdit
            // 
            this.RunStatusPictureEdit.AutoHeight = false;
            this.RunStatusPictureEdit.GlyphAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.RunStatusPictureEdit.Name = "RunStatusPictureEdit";
            this.RunStatusPictureEdit.ReadOnly = true;
            // 
            // TriggerTypePictureEdit
            // 
            this.TriggerTypePictureEdit.AutoHeight = false;
            this.TriggerTypePictureEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.TriggerTypePictureEdit.GlyphAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.TriggerTypePictureEdit.Name = "TriggerTypePictureEdit";
            // 
            // imgCollection
            // 
            this.imgCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imgCollection.ImageStream")));
            // 
            // barManager
            // 
            this.barManager.AllowCustomization = false;
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonNewTask,
            this.barButtonReName,
            this.barButtonDeleteTask,
            this.barButtonStartTask,
            this.barButtonStopTask,
            this.barButtonEnableSchedule,
            this.barButtonDisableSchedule});
            this.barManager.MaxItemId = 13;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(199, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 419);
            this.barDockControlBottom.Size = new System.Drawing.Size(199, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 419);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(199, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 419);
            // 
            // barButtonNewTask
            // 
            this.barButtonNewTask.Caption = "新建";
            this.barButtonNewTask.Id = 0;
            this.barButtonNewTask.Name = "barButtonNewTask";
            this.barButtonNewTask.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonNewTask_ItemClick);
            // 
            // barButtonReName
            // 
            this.barButtonReName.Caption = "重命名";
            this.barButtonReName.Id = 2;
            this.barButtonReName.Name = "barButtonReName";
            this.barButtonReName.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonReName_ItemClick);
            // 
            // barButtonDeleteTask
            // 
            this.barButtonDeleteTask.Caption = "删除";
            this.barButtonDeleteTask.Id = 3;
            this.barButtonDeleteTask.Name = "barButtonDeleteTask";
            this.barButtonDeleteTask.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonDeleteTask_ItemClick);
            // 
            // barButtonStartTask
            // 
            this.barButtonStartTask.Caption = "开始竞价";
            this.barButtonStartTask.Id = 5;
            this.barButtonStartTask.Name = "barButtonStartTask";
            this.barButtonStartTask.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonStartTask_ItemClick);
            // 
            // barButtonStopTask
            // 
            this.barButtonStopTask.Caption = "停止竞价";
            this.barButtonStopTask.Id = 6;
            this.barButtonStopTask.Name = "barButtonStopTask";
            this.barButtonStopTask.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonStopTask_ItemClick);
            // 
            // barButtonEnableSchedule
            // 
            this.barButtonEnableSchedule.Caption = "启用定时";
            this.barButtonEnableSchedule.Id = 7;
            this.barButtonEnableSchedule.Name = "barButtonEnableSchedule";
            this.barButtonEnableSchedule.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonEnableSchedule_ItemClick);
            // 
            // barButtonDisableSchedule
            // 
            this.barButtonDisableSchedule.Caption = "禁用定时";
            this.barButtonDisableSchedule.Id = 8;
            this.barButtonDisableSchedule.Name = "barButtonDisableSchedule";
            this.barButtonDisableSchedule.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonDisableSchedule_ItemClick);
            // 
            // popupMenu
            // 
            this.popupMenu.Manager = this.barManager;
            this.popupMenu.Name = "popupMenu";
            // 
            // TaskViewTree
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.treeListTasks);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "TaskViewTree";
            this.Size = new System.Drawing.Size(199, 419);
            ((System.ComponentModel.ISupportInitialize)(this.treeListTasks)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repItemNodeName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RunStatusPictureEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TriggerTypePictureEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraTreeList.TreeList treeListTasks;
        private DevExpress.XtraTreeList.Columns.TreeListColumn columnName;
        private DevExpress.Utils.ImageCollection imgCollection;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox RunStatusPictureEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox TriggerTypePictureEdit;
        private DevExpress.XtraBars.BarManager barManager;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem barButtonNewTask;
        private DevExpress.XtraBars.BarButtonItem barButtonReName;
        private DevExpress.XtraBars.BarButtonItem barButtonDeleteTask;
        private DevExpress.XtraBars.BarButtonItem barButtonStartTask;
        private DevExpress.XtraBars.BarButtonItem barButtonStopTask;
        private DevExpress.XtraBars.BarButtonItem barButtonEnableSchedule;
        private DevExpress.XtraBars.BarButtonItem barButtonDisableSchedule;
        private DevExpress.XtraBars.PopupMenu popupMenu;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repItemNodeName;
    }
}
