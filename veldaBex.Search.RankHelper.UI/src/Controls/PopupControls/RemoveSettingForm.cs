/*
 * Lets the user choose which duplicate-filter criteria to apply, in what order, and for some
 * criteria whether the lower- or higher-click keyword is removed; the caller reads the result
 * through ValidFilterTypes and IsStayOne. LoadNodes builds tree nodes whose Tag is a
 * DuplicateFilterTypeInfo from DuplicateFilterTypeInfo.DicDuplicateFilterInfos, and check, focus
 * and radio handlers write changes straight back onto those objects. Focus changes drive the
 * right-hand detail panel and the up/down buttons. On every close, the node order, check states,
 * remove modes and the stay-one flag are packed into per-user settings, which the next LoadNodes
 * restores.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using veldaBex.Search.RankHelper.Entity;
using VeldaBex.Concert.Configuration;
using VeldaBex.Concert.Security;
using VeldaBex.Concert.Static.Properties;
using VeldaBex.Search.Presentation.Controls;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.ViewInfo;
using System.Linq;

namespace veldaBex.Search.RankHelper.UI.Controls.PopupControls
{
    /// <summary>
    /// 移除重复关键词依据控制窗体。
    /// </summary>
    public class RemoveSettingForm : SageForm
    {
        private System.ComponentModel.IContainer components;
        private SimpleButton btnCancel;
        private SimpleButton btnOK;
        /// <summary>
        /// Each root node carries a DuplicateFilterTypeInfo in Tag, and node order is the order the
        /// criteria are applied and saved in.
        /// </summary>
        private TreeList treeList1;
        private TreeListColumn columnRemoveType;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labelDescription;
        private SimpleButton simpleButtonUp;
        private SimpleButton simpleButtonDown;
        /// <summary>
        /// Enabled only while every known filter type is checked (see RefreshControlStatus);
        /// IsStayOne ignores its check mark while it is disabled.
        /// </summary>
        private CheckEdit checkEditStayOne;
        private RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private ToolTipController toolTipController1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label labelFilterName;
        /// <summary>
        /// Shares RadioGroupIndex 1 with checkEdit1, so checking one unchecks the other; the remove
        /// mode is written only from checkEdit1's state.
        /// </summary>
        private CheckEdit checkEdit2;
        private CheckEdit checkEdit1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region WindowsFormGenerated
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.treeList1 = new DevExpress.XtraTreeList.TreeList();
            this.columnRemoveType = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.toolTipController1 = new DevExpress.Utils.ToolTipController(this.components);
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.labelDescription = new System.Windows.Forms.Label();
            this.simpleButtonUp = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonDown = new DevExpress.XtraEditors.SimpleButton();
            this.checkEditStayOne = new DevExpress.XtraEditors.CheckEdit();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.checkEdit2 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit1 = new DevExpress.XtraEditors.CheckEdit();
            this.labelFilterName = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.treeList1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditStayOne.Properties)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(255, 263);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(87, 27);
            this.btnCancel.TabIndex = 12;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(153, 263);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(87, 27);
            this.btnOK.TabIndex = 11;
            this.btnOK.Text = "移除重复词";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // treeList1
            // 
            this.treeList1.Appearance.FocusedRow.BackColor = System.Drawing.Color.SkyBlue;
            this.treeList1.Appearance.FocusedRow.Options.UseBackColor = true;
            this.treeList1.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.SkyBlue;
            this.treeList1.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.treeList1.Appearance.SelectedRow.BackColor = System.Drawing.Color.SkyBlue;
            this.treeList1.Appearance.SelectedRow.Options.UseBackColor = true;
            this.treeList1.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.columnRemoveType});
            this.treeList1.Location = new System.Drawing.Point(12, 34);
            this.treeList1.Name = "treeList1";
            this.treeList1.OptionsBehavior.Editable = false;
            this.treeList1.OptionsMenu.EnableColumnMenu = false;
            this.treeList1.OptionsMenu.EnableFooterMenu = false;
            this.treeList1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.treeList1.OptionsView.ShowCheckBoxes = true;
            this.treeList1.OptionsView.ShowIndicator = false;
            this.treeList1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit1});
            this.treeList1.Size = new System.Drawing.Size(157, 200);
            this.treeList1.TabIndex = 13;
            this.treeList1.ToolTipController = this.toolTipController1;
            this.treeList1.AfterCheckNode += new DevExpress.XtraTreeList.NodeEventHandler(this.treeList1_AfterCheckNode);
            this.treeList1.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.treeList1_FocusedNodeChanged);
            // 
            // columnRemoveType
            // 
            this.columnRemoveType.Caption = "       去重依据";
            this.columnRemoveType.FieldName = "DisplayText";
            this.columnRemoveType.MinWidth = 32;
            this.columnRemoveType.Name = "columnRemoveType";
            this.columnRemoveType.OptionsColumn.AllowEdit = false;
            this.columnRemoveType.OptionsColumn.AllowFocus = false;
            this.columnRemoveType.OptionsColumn.AllowMove = false;
            this.columnRemoveType.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.columnRemoveType.OptionsColumn.AllowSize = false;
            this.columnRemoveType.OptionsColumn.AllowSort = false;
            this.columnRemoveType.OptionsColumn.ReadOnly = true;
            this.columnRemoveType.OptionsColumn.ShowInCustomizationForm = false;
            this.columnRemoveType.Visible = true;
            this.columnRemoveType.VisibleIndex = 0;
            this.columnRemoveType.Width = 78;
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // toolTipController1
            // 
            this.toolTipController1.GetActiveObjectInfo += new DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventHandler(this.toolTipController1_GetActiveObjectInfo);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(104, 247);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(16, 16);
            this.pictureBox1.TabIndex = 19;
            this.pictureBox1.TabStop = false;
            this.toolTipController1.SetTitle(this.pictureBox1, "当勾选左侧全部依据后，可再勾选此选项。");
            this.toolTipController1.SetToolTip(this.pictureBox1, "作用：对于去重后仍然重复的关键词随机保留一个。");
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(9, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(307, 17);
            this.label1.TabIndex = 14;
            this.label1.Text = "将根据以下属性及其顺序，移除重复词：";
            // 
            // labelDescription
            // 
            this.labelDescription.Location = new System.Drawing.Point(18, 48);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new System.Drawing.Size(104, 80);
            this.labelDescription.TabIndex = 15;
            this.labelDescription.Text = "依次去除广泛、短语、精确的关键词直至无法区分。";
            // 
            // simpleButtonUp
            // 
            this.simpleButtonUp.Enabled = false;
            this.simpleButtonUp.Location = new System.Drawing.Point(22, 158);
            this.simpleButtonUp.Name = "simpleButtonUp";
            this.simpleButtonUp.Size = new System.Drawing.Size(42, 30);
            this.simpleButtonUp.TabIndex = 16;
            this.simpleButtonUp.Text = "上移";
            this.simpleButtonUp.ToolTip = "上移";
            this.simpleButtonUp.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // simpleButtonDown
            // 
            this.simpleButtonDown.Location = new System.Drawing.Point(91, 158);
            this.simpleButtonDown.Name = "simpleButtonDown";
            this.simpleButtonDown.Size = new System.Drawing.Size(42, 30);
            this.simpleButtonDown.TabIndex = 17;
            this.simpleButtonDown.Text = "下移";
            this.simpleButtonDown.ToolTip = "下移";
            this.simpleButtonDown.Click += new System.EventHandler(this.simpleButtonDown_Click);
            // 
            // checkEditStayOne
            // 
            this.checkEditStayOne.EditValue = true;
            this.checkEditStayOne.Enabled = false;
            this.checkEditStayOne.Location = new System.Drawing.Point(23, 244);
            this.checkEditStayOne.Name = "checkEditStayOne";
            this.checkEditStayOne.Properties.Caption = "确保唯一";
            this.checkEditStayOne.Size = new System.Drawing.Size(75, 19);
            this.checkEditStayOne.TabIndex = 18;
            this.checkEditStayOne.ToolTip = "作用：对于去重后仍然重复的关键词随机保留一个。";
            this.checkEditStayOne.ToolTipTitle = "当勾选左侧全部依据后，可再勾选此选项。";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.checkEdit2);
            this.groupBox1.Controls.Add(this.checkEdit1);
            this.groupBox1.Controls.Add(this.labelFilterName);
            this.groupBox1.Controls.Add(this.simpleButtonUp);
            this.groupBox1.Controls.Add(this.simpleButtonDown);
            this.groupBox1.Controls.Add(this.labelDescription);
            this.groupBox1.Location = new System.Drawing.Point(183, 29);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(157, 205);
            this.groupBox1.TabIndex = 20;
            this.groupBox1.TabStop = false;
            // 
            // checkEdit2
            // 
            this.checkEdit2.Location = new System.Drawing.Point(19, 84);
            this.checkEdit2.Name = "checkEdit2";
            this.checkEdit2.Properties.Caption = "移除点击较高的词";
            this.checkEdit2.Properties.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)((((((((DevExpress.XtraEditors.Controls.CheckStyles.Style3D | DevExpress.XtraEditors.Controls.CheckStyles.UserDefined) 
            | DevExpress.XtraEditors.Controls.CheckStyles.UserDefined01) 
            | DevExpress.XtraEditors.Controls.CheckStyles.UserDefined02) 
            | DevExpress.XtraEditors.Controls.CheckStyles.UserDefined03) 
            | DevExpress.XtraEditors.Controls.CheckStyles.UserDefined04) 
            | DevExpress.XtraEditors.Controls.CheckStyles.UserDefined05) 
            | DevExpress.XtraEditors.Controls.CheckStyles.UserDefined06)));
            this.checkEdit2.Properties.RadioGroupIndex = 1;
            this.checkEdit2.Size = new System.Drawing.Size(134, 19);
            this.checkEdit2.TabIndex = 20;
            this.checkEdit2.TabStop = false;
            this.checkEdit2.CheckedChanged += new System.EventHandler(this.checkEdit2_CheckedChanged);
            // 
            // checkEdit1
            // 
            this.checkEdit1.EditValue = true;
            this.checkEdit1.Location = new System.Drawing.Point(19, 50);
            this.checkEdit1.Name = "checkEdit1";
            this.checkEdit1.Properties.Caption = "移除点击较低的词";
            this.checkEdit1.Properties.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)((((((((DevExpress.XtraEditors.Controls.CheckStyles.Style3D | DevExpress.XtraEditors.Controls.CheckStyles.UserDefined) 
            | DevExpress.XtraEditors.Controls.CheckStyles.UserDefined01) 
            | DevExpress.XtraEditors.Controls.CheckStyles.UserDefined02) 
            | DevExpress.XtraEditors.Controls.CheckStyles.UserDefined03) 
            | DevExpress.XtraEditors.Controls.CheckStyles.UserDefined04) 
            | DevExpress.XtraEditors.Controls.CheckStyles.UserDefined05) 
            | DevExpress.XtraEditors.Controls.CheckStyles.UserDefined06)));
            this.checkEdit1.Properties.RadioGroupIndex = 1;
            this.checkEdit1.Size = new System.Drawing.Size(134, 19);
            this.checkEdit1.TabIndex = 19;
            this.checkEdit1.CheckedChanged += new System.EventHandler(this.checkEdit1_CheckedChanged);
            // 
            // labelFilterName
            // 
            this.labelFilterName.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFilterName.Location = new System.Drawing.Point(18, 18);
            this.labelFilterName.Name = "labelFilterName";
            this.labelFilterName.Size = new System.Drawing.Size(133, 14);
            this.labelFilterName.TabIndex = 18;
            this.labelFilterName.Text = "有效性";
            // 
            // RemoveSettingForm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(352, 302);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.checkEditStayOne);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.treeList1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Font = new System.Drawing.Font("Tahoma", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RemoveSettingForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "移除重复词";
            ((System.ComponentModel.ISupportInitialize)(this.treeList1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditStayOne.Properties)).EndInit();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit1.Properties)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Checked criteria in current tree order, top to bottom; unchecked nodes are skipped, so
        /// an empty array means nothing is selected.
        /// </summary>
        public DuplicateFilterTypeInfo[] ValidFilterTypes
        {
            get
            {
                List<DuplicateFilterTypeInfo> ret = new List<DuplicateFilterTypeInfo>(DuplicateFilterTypeInfo.DicDuplicateFilterInfos.Count);
                foreach (TreeListNode node in treeList1.Nodes)
                {
                    if (node.Checked)
                    {
                        ret.Add(node.Tag as DuplicateFilterTypeInfo);
                    }
                }
                return ret.ToArray();
            }
        }

        /// <summary>
        /// Every node's info in tree order, checked or not; SaveFilterSettings persists this so the
        /// user's ordering survives even for unchecked criteria.
        /// </summary>
        private DuplicateFilterTypeInfo[] CurrentUserSettings
        {
            get
            {
                List<DuplicateFilterTypeInfo> ret = new List<DuplicateFilterTypeInfo>(DuplicateFilterTypeInfo.DicDuplicateFilterInfos.Count);
                foreach (TreeListNode node in treeList1.Nodes)
                {
                    ret.Add(node.Tag as DuplicateFilterTypeInfo);
                }
                return ret.ToArray();
            }
        }

        /// <summary>
        /// True only when the box is checked and also enabled, so the caller never gets true unless
        /// all filter types are checked.
        /// </summary>
        public bool IsStayOne
        {
            get
            {
                return checkEditStayOne.Enabled && checkEditStayOne.Checked;
            }
        }

        public DuplicateFilterTypeInfo CurrentFocusedInfo
        {
            get
            {
                return treeList1.FocusedNode.Tag as DuplicateFilterTypeInfo;
            }
        }
        
        /// <summary>
        /// InitializeComponent must run first because InitializeControl and LoadNodes touch the
        /// designer-created controls; LoadNodes comes last so the detail panel and buttons are
        /// refreshed against the loaded nodes.
        /// </summary>
        public RemoveSettingForm()
        {
            InitializeComponent();
            this.pictureBox1.Image = Resources.Message_Help_16;
            InitializeControl();
            LoadNodes();
        }

        /// <summary>
        /// The current user's id is appended so each user keeps separate saved criteria.
        /// </summary>
        string DefaultFilterTypeSettingKey
        {
            get
            {
                return "RankHelperTool_DuplicateFilter_DefaultSettings_" + SecurityService.Default.CurrentUser.Id.ToString();
            }
        }

        string DefaultStayOneSettingKey
        {
            get
            {
                return "RankHelperTool_DuplicateFilter_DefaultStayOneSettings_" + SecurityService.Default.CurrentUser.Id.ToString();
            }
        }

        /// <summary>
        /// Start state of the detail panel: the plain description shows and the radio pair stays
        /// hidden until a focused criterion allows detail settings.
        /// </summary>
        private void InitializeControl()
        {
            this.labelDescription.Visible = true;
            this.checkEdit1.Visible = false;
            this.checkEdit2.Visible = false;
        }

        /// <summary>
        /// Fills the right-hand panel from the given info; criteria for which IsCanSettingDetail is
        /// true show the lower/higher radio pair with texts from GetRemoveModeDescription in place
        /// of the description, and a null info clears and hides everything. Setting
        /// checkEdit1.Checked here raises checkEdit1_CheckedChanged, which writes the same mode
        /// back onto the focused info.
        /// </summary>
        private void RefreshDetailSetting(DuplicateFilterTypeInfo currentInfo)
        {
            if (currentInfo != null)
            {
                this.labelFilterName.Text = currentInfo.Name;
                this.labelDescription.Text = currentInfo.Description;
                this.checkEdit1.Checked = currentInfo.DuplicateRemoveMode == DuplicateRemoveMode.RemoveLowerValue;
                this.checkEdit2.Checked = currentInfo.DuplicateRemoveMode == DuplicateRemoveMode.RemoveHigherValue;
                if (DuplicateFilterTypeInfo.IsCanSettingDetail(currentInfo.FilterType))
                {
                    this.labelDescription.Visible = false;
                    this.checkEdit1.Visible = true;
                    this.checkEdit2.Visible = true;
                    this.checkEdit1.Text = DuplicateFilterTypeInfo.GetRemoveModeDescription(currentInfo.FilterType, DuplicateRemoveMode.RemoveLowerValue);
                    this.checkEdit2.Text = DuplicateFilterTypeInfo.GetRemoveModeDescription(currentInfo.FilterType, DuplicateRemoveMode.RemoveHigherValue);
                }
                else
                {
                    labelDescription.Visible = true;
                    this.checkEdit1.Visible = false;
                    this.checkEdit2.Visible = false;
                }
            }
            else
            {
                labelFilterName.Text = string.Empty;
                labelDescription.Text = string.Empty;
                labelDescription.Visible = false;
                this.checkEdit1.Visible = false;
                this.checkEdit2.Visible = false;
            }
        }

        private void LoadNodes()
        {
            try
            {
                // The stay-one flag defaults to true when nothing has been saved for this user.
                bool isStayOne = UserSettings.Instance.Get<bool>(DefaultStayOneSettingKey, true);
                this.checkEditStayOne.Checked = isStayOne;

                List<DuplicateFilterTypeInfo> checkStates = GetFilterSettings();

                DuplicateFilterTypeInfo[] infos;
                // Saved settings are dropped in favour of the dictionary's own order and states
                // when nothing was stored or decoding failed, when the saved count differs from
                // the number of known types, or when no saved entry names a known type.
                if (checkStates == null
                    || checkStates.Count != DuplicateFilterTypeInfo.DicDuplicateFilterInfos.Count
                    || !checkStates.Any(t=>DuplicateFilterTypeInfo.DicDuplicateFilterInfos.ContainsKey(t.FilterType)))
                {
                    checkStates = null;
                    infos = DuplicateFilterTypeInfo.DicDuplicateFilterInfos.Values.ToArray();
                }
                else
                {
                    infos = checkStates.ToArray();
                }
                treeList1.BeginUpdate();
                for (int i = 0; i < infos.Length; i++)
                {
                    DuplicateFilterTypeInfo info = infos[i];
                    // Initial check state comes from the info object, which GetFilterSettings may
                    // already have updated from the saved value.
                    TreeListNode node = treeList1.AppendNode(new object[] { info.Name }, i, info.CheckState ? CheckState.Checked : CheckState.Unchecked);
                    node.Tag = info;
                }
            }
            finally
            {
                // Runs even if loading throws, so the tree always leaves update mode and the
                // panel, up/down buttons and OK/stay-one state reflect whatever nodes were added.
                treeList1.EndUpdate();
                RefreshDetailSetting(CurrentFocusedInfo);
                RefreshUpDownEnable(treeList1.FocusedNode);
                RefreshControlStatus();
            }
        }

        /// <summary>
        /// Decodes the saved int array, one value per criterion in saved order: bits 0–3 are the
        /// DuplicateFilterType, 0x10 means checked, 0x20 means RemoveHigherValue, otherwise
        /// RemoveLowerValue. Example: 51 (0x33) gives type 3, checked, RemoveHigherValue. Returns
        /// null when nothing is saved or the array is empty.
        /// </summary>
        private List<DuplicateFilterTypeInfo> GetFilterSettings()
        {
            List<DuplicateFilterTypeInfo> infos = null;
            int[] checkStates = UserSettings.Instance.Get<int[]>(DefaultFilterTypeSettingKey, null);
            if (checkStates != null && checkStates.Length > 0)
            {
                try
                {
                    foreach (int val in checkStates)
                    {
                        DuplicateFilterType type = (DuplicateFilterType)(val & 0xF);
                        bool isChecked = (val & 0x10) > 0;
                        DuplicateRemoveMode removeMode = (val & 0x20) == 0x20 ? DuplicateRemoveMode.RemoveHigherValue : DuplicateRemoveMode.RemoveLowerValue;
                        // The indexer throws for a type not in the dictionary; the catch below
                        // then turns the whole result into null so LoadNodes falls back to
                        // defaults.
                        DuplicateFilterTypeInfo info = DuplicateFilterTypeInfo.DicDuplicateFilterInfos[type];
                        // This changes the shared info object held by the dictionary, not a copy.
                        info.CheckState = isChecked;
                        info.DuplicateRemoveMode = removeMode;
                        if (infos == null)
                        {
                            infos = new List<DuplicateFilterTypeInfo>();
                        }
                        infos.Add(info);
                    }
                }
                catch
                {
                    infos = null;
                }
            }
            return infos;
        }

        /// <summary>
        /// Packs each criterion as FilterType | 0x10 if checked | 0x20 if RemoveHigherValue; a
        /// checked type 3 removing lower values is stored as 3 | 0x10 = 19. Only type values up to
        /// 15 survive the 0xF mask on reload. The raw checkbox value is saved, not IsStayOne.
        /// </summary>
        private void SaveFilterSettings()
        {
            List<int> filterInfos = new List<int>();
            foreach (DuplicateFilterTypeInfo info in CurrentUserSettings)
            {
                int preferData = 0;
                int checkedFlag = (info.CheckState ? 0x10 : 0);
                int modeFlag = (info.DuplicateRemoveMode == DuplicateRemoveMode.RemoveHigherValue ? 0x20 : 0);
                preferData = (int)info.FilterType | checkedFlag | modeFlag;
                filterInfos.Add(preferData);
            }
            UserSettings.Instance.Set<int[]>(DefaultFilterTypeSettingKey, filterInfos.ToArray());
            UserSettings.Instance.Set<bool>(DefaultStayOneSettingKey, checkEditStayOne.Checked);
            UserSettings.Instance.Save();
        }

        /// <summary>
        /// Settings are saved on every close, whether the dialog ends with OK or Cancel.
        /// </summary>
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            base.OnClosing(e);
            SaveFilterSettings();
        }

        /// <summary>
        /// Moves the focused criterion up one place by swapping contents with the node above and
        /// moving focus with it, so the selection stays on the same criterion.
        /// </summary>
        private void simpleButton1_Click(object sender, System.EventArgs e)
        {
            TreeListNode currentNode = treeList1.FocusedNode;
            if (currentNode != null)
            {
                TreeListNode prevNode = currentNode.PrevNode;
                if (prevNode != null)
                {
                    try
                    {
                        treeList1.BeginUpdate();
                        SwapNodeData(currentNode, prevNode);
                        treeList1.FocusedNode = prevNode;
                    }
                    finally
                    {
                        treeList1.EndUpdate();
                    }
                }
            }
        }

        /// <summary>
        /// Swaps check state, Tag and displayed text between two nodes instead of moving the nodes
        /// themselves, so node positions stay fixed while the criteria trade places.
        /// </summary>
        private void SwapNodeData(TreeListNode node1, TreeListNode node2)
        {
            bool tempChecked = node1.Checked;
            object tempTag = node1.Tag;
            string tempText = node1.GetDisplayText("DisplayText");
            node1.Checked = node2.Checked;
            node1.Tag = node2.Tag;
            node1.SetValue("DisplayText", node2.GetDisplayText("DisplayText"));
            node2.Checked = tempChecked;
            node2.Tag = tempTag;
            node2.SetValue("DisplayText", tempText);
        }

        /// <summary>
        /// Mirror of the up button: swaps with the following node and moves focus down; nothing
        /// happens on the last node.
        /// </summary>
        private void simpleButtonDown_Click(object sender, System.EventArgs e)
        {
            TreeListNode currentNode = treeList1.FocusedNode;
            if (currentNode != null)
            {
                TreeListNode nextNode = currentNode.NextNode;
                if (nextNode != null)
                {
                    try
                    {
                        treeList1.BeginUpdate();
                        SwapNodeData(currentNode, nextNode);
                        treeList1.FocusedNode = nextNode;
                    }
                    finally
                    {
                        treeList1.EndUpdate();
                    }
                }
            }
        }

        /// <summary>
        /// Keeps the info's CheckState in step with the node, re-evaluates OK and stay-one
        /// availability, then focuses the node so the detail panel shows the criterion just
        /// toggled.
        /// </summary>
        private void treeList1_AfterCheckNode(object sender, DevExpress.XtraTreeList.NodeEventArgs e)
        {
            DuplicateFilterTypeInfo info = e.Node.Tag as DuplicateFilterTypeInfo;
            info.CheckState = e.Node.Checked;
            RefreshControlStatus();
            this.treeList1.SetFocusedNode(e.Node);
        }

        /// <summary>
        /// Compares checked count with the number of known filter types: zero checked disables OK,
        /// some but not all disables stay-one, and all checked enables both. Example: with 3 known
        /// types, 2 checked gives OK enabled and stay-one disabled.
        /// </summary>
        private void RefreshControlStatus()
        {
            int enabledInfoCount = ValidFilterTypes.Count();
            if (enabledInfoCount < DuplicateFilterTypeInfo.DicDuplicateFilterInfos.Count)
            {
                checkEditStayOne.Enabled = false;
                if (enabledInfoCount == 0)
                {
                    btnOK.Enabled = false;
                }
                else
                {
                    btnOK.Enabled = true;
                }
            }
            else
            {
                checkEditStayOne.Enabled = true;
                btnOK.Enabled = true;
            }
        }

        /// <summary>
        /// Refreshes the detail panel and up/down buttons for the newly focused node.
        /// </summary>
        private void treeList1_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            RefreshDetailSetting(this.CurrentFocusedInfo);
            RefreshUpDownEnable(e.Node);
        }

        /// <summary>
        /// Up is disabled on the first node and Down on the last; both are off when nothing is
        /// focused.
        /// </summary>
        private void RefreshUpDownEnable(TreeListNode currentNode)
        {
            this.simpleButtonUp.Enabled = currentNode != null && currentNode.PrevNode != null;
            this.simpleButtonDown.Enabled = currentNode != null && currentNode.NextNode != null;
        }

        private void btnOK_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Shows a tooltip only over a data cell, with text chosen by that node's filter type; an
        /// empty or null tip leaves e.Info unset so no tooltip appears.
        /// </summary>
        private void toolTipController1_GetActiveObjectInfo(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e)
        {
            if (e.SelectedControl is TreeList)
            {
                TreeList currentList = e.SelectedControl as TreeList;
                TreeListHitInfo hitInfo = currentList.CalcHitInfo(e.ControlMousePosition);
                if (hitInfo.HitInfoType == HitInfoType.Cell)
                {
                    DuplicateFilterTypeInfo currentInfo = (DuplicateFilterTypeInfo)hitInfo.Node.Tag;
                    string tip = DuplicateFilterTypeInfo.GetToolTipByFilterType(currentInfo.FilterType);
                    if (!string.IsNullOrEmpty(tip))
                    {
                        TreeListCellToolTipInfo info = new
                            TreeListCellToolTipInfo(hitInfo.Node, hitInfo.Column, null);
                        e.Info = new ToolTipControlInfo(info, tip);
                    }
                }
            }
        }

        /// <summary>
        /// Because the two radio boxes share a group, this handler also fires when checkEdit2 is
        /// picked, so checkEdit1's state alone decides the mode stored on the focused criterion.
        /// </summary>
        private void checkEdit1_CheckedChanged(object sender, System.EventArgs e)
        {
            CurrentFocusedInfo.DuplicateRemoveMode = checkEdit1.Checked ? DuplicateRemoveMode.RemoveLowerValue : DuplicateRemoveMode.RemoveHigherValue;
        }

        private void checkEdit2_CheckedChanged(object sender, System.EventArgs e)
        {
        }
    }
}
