/*
 * Binds a keyword DataTable into a DevExpress grid, keeps the focused row valid after rebinding,
 * shows or hides mobile bid and quality columns, and builds the control's panels, menus and event
 * wiring. Bind swaps the data source inside BeginDataUpdate/EndDataUpdate, applies the mapping to
 * the view, refocuses a row, then refreshes the count label through SetKeywordCount and
 * GetRefreshTips.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

using VeldaBex.Concert.Phoenix.PhoenixManagementObjects;


namespace veldaBex.Search.RankHelper.UI.Controls{
    public partial class KeywordDataControl : UserControl
    {
        public void FillRepository()
        { }

        /// <summary>
        /// For Phoenix data, the phone client account always hides the three mobile columns, while
        /// other accounts show them only when Session.SessionKeywordInfo is non-null; non-Phoenix
        /// data leaves MQualityScore as it is.
        /// </summary>
        void HideVisibleColumn()
        {
            if (InitData.DataManagerType == PromotionType.Phoenix)
            {
                if (AuthenticationEntity.Account.ClientID == National.ClientID_Phone)
                {
                    grvKeywords.Columns["MPriceFactor"].Visible = false;
                    grvKeywords.Columns["MCurrentBid"].Visible = false;
                    grvKeywords.Columns["MQualityScore"].Visible = false;
                }
                else
                {
                    grvKeywords.Columns["MPriceFactor"].Visible = Session.SessionKeywordInfo != null;
                    grvKeywords.Columns["MCurrentBid"].Visible = Session.SessionKeywordInfo != null;
                    grvKeywords.Columns["MQualityScore"].Visible = Session.SessionKeywordInfo != null;
                }
            }
            else
            {
                grvKeywords.Columns["MPriceFactor"].Visible = Session.SessionKeywordInfo != null;
                grvKeywords.Columns["MCurrentBid"].Visible = Session.SessionKeywordInfo != null;
            }
        }

        #region properties
        public DevGridView GridView
        {
            get
            {
                return grvKeywords;
            }
        }
        #endregion

        #region methods

        public void SetKeywordCount()
        {
            panelOperations.SuspendLayout();
            labKeywordCount.Text = GetRefreshTips();
            panelOperations.ResumeLayout();
        }

        public void Bind(DataTable source, IDataMapping mapping, bool isSetDataSource = true)
        {
            // Reset on every call, including calls that only reapply the mapping.
            InitData.KeywordInfoAccess.RelatedKeywordIdToAlign = 0;
            if (isSetDataSource)
            {
                grvKeywords.BeginDataUpdate();
                gridKeywordsInfo.DataSource = null;
                gridKeywordsInfo.DataSource = source;
                grvKeywords.EndDataUpdate();
            }
            // The mapping runs even when isSetDataSource is false, so column mapping can be
            // reapplied without rebinding; focus and the count label are then left untouched.
            mapping.Map(grvKeywords);
            if (!isSetDataSource) return;

            // The old focused handle's list index is reused as a row handle. A negative handle, or
            // an index outside 0..RowCount-1, falls back to the first row: with RowCount 5 and
            // index 7, MoveFirst is called.
            int index = grvKeywords.GetListSourceRowIndex(grvKeywords.FocusedRowHandle);

            if (grvKeywords.FocusedRowHandle < 0) grvKeywords.MoveFirst();
            else if (index >= 0 && index < grvKeywords.RowCount) grvKeywords.FocusedRowHandle = index;
            else grvKeywords.MoveFirst();
            if (!DesignMode)
            {
                SetKeywordCount();
            }
        }
        #endregion

        private void RefreshKeywordRank()
        {
            // Rows still marked Retrieving go back to Queued; rows in any other status are left
            // alone.
            foreach (DataRowView drv in grvKeywords.DataSource as DataView)
            {
                if ((int)drv["KeywordGetPosStatus"] == (int)KeywordRankStatus.Retrieving)
                {
                    drv["KeywordGetPosStatus"] = KeywordRankStatus.Queued;
                }
            }
        }

        private string GetRefreshTips()
        {
            // When repeated words are loaded the label mirrors the panel text; otherwise it reads
            // "focused/total", e.g. index 3 of 20 rows gives "3/20".
            if (InitData.IsRepeatedWordLoaded)
                return string.Format("{0}", panelOperations.Text);
            return string.Format("{0}/{1}", grvKeywords.FocusedLogicalIndex, grvKeywords.RowCount);
        }
        #region search
        bool isExactSearch = false;
        bool IsExactSearch
        {
            get { return isExactSearch; }
            set { isExactSearch = value; }
        }

        #endregion


        #region designer

        /// <summary>
        /// BeginInit calls bracket the property setup so the grid, editors, bar manager and popup
        /// menu take their settings together at EndInit.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            tableLayoutPanel1 = new TableLayoutPanel();
            panelOperations = new Panel();
            ddbSyncKeyword = new SimpleButton();
            ddbSetColumn = new DropDownButton();
            labKeywordCount = new LabelControl();
            checkEdit = new CheckEdit();
            ddbExportKwd = new DropDownButton();
            ddbRemoveKwd = new DropDownButton();
            ddbSelectKwd = new DropDownButton();
            ddbRefreshPosition = new SimpleButton();
            searchTextBox = new SearchTextBox();
            gridKeywordsInfo = new GridControl();
            grvKeywords = new DevGridView();
            gcKeyword = new GridColumn();
            gcGroup = new GridColumn();
            gcCampaignName = new GridColumn();
            gcMatchTypeString = new GridColumn();
            gcPauseInfo = new GridColumn();
            gcStatusInfo = new GridColumn();
            gcQualityScore = new GridColumn();
            gcMQualityScore = new GridColumn();
            gcPrice = new GridColumn();
            gcMPriceFactor = new GridColumn();
            gcMCurrentBid = new GridColumn();
            gcKeywordPosStatus = new GridColumn();
            gcRank = new GridColumn();
            gcIsSelected = new GridColumn();
            gcMatchType = new GridColumn();
            gcIsExactMatch = new GridColumn();
            repositoryKeywordPreviewEdit = new RepositoryItemButtonEdit();
            barManager = new BarManager(components);
            barDockControlTop = new BarDockControl();
            barDockControlBottom = new BarDockControl();
            barDockControlLeft = new BarDockControl();
            barDockControlRight = new BarDockControl();
            bbiSelectAll = new BarButtonItem();
            bbiSelectRevert = new BarButtonItem();
            bbiSelectCancel = new BarButtonItem();
            bbiRemoveFocused = new BarButtonItem();
            bbiRemoveAll = new BarButtonItem();
            bbiExportFocused = new BarButtonItem();
            bbiExportAll = new BarButtonItem();
            barButtonViewCurrPos = new BarButtonItem();
            BarButtonViewPreview = new BarButtonItem();
            barButtonCopy = new BarButtonItem();
            barButtonDelete = new BarButtonItem();
            bciColCampaignName = new BarCheckItem();
            bciColumnGroupName = new BarCheckItem();
            bciColumnMatchType = new BarCheckItem();
            bciColumnQualityScore = new BarCheckItem();
            bciColumnMQualityScore = new BarCheckItem();
            bciColumnCurrentBid = new BarCheckItem();
            bciColumnPauseInfo = new BarCheckItem();
            bciColumnStatusInfo = new BarCheckItem();
            bciColumnMPriceFactor = new BarCheckItem();
            bciColumnMCurrentBid = new BarCheckItem();
            bciColumnSelectAll = new BarCheckItem();
            bbiSelectRepeated = new BarCheckItem();
            bsiRemoveDuplicate = new BarButtonItem();
            bsiSelectQuality = new BarSubItem();
            bciSelectQuality1 = new BarCheckItem();
            bciSelectQuality1Hard = new BarCheckItem();
            bciSelectQuality1Good = new BarCheckItem();
            bciSelectQuality2Hard = new BarCheckItem();
            bciSelectQuality2Good = new BarCheckItem();
            bciSelectQuality3 = new BarCheckItem();
            bsiSelectMQuality = new BarSubItem();
            bciSelectMQuality1Hard = new BarCheckItem();
            bciSelectMQuality1 = new BarCheckItem();
            bciSelectMQuality1Good = new BarCheckItem();
            bciSelectMQuality2Hard = new BarCheckItem();
            bciSelectMQuality2Good = new BarCheckItem();
            bciSelectMQuality3 = new BarCheckItem();
            bsiSelectMatch = new BarSubItem();
            bciSelectMatchBroad = new BarCheckItem();
            bciSelectMatchExact = new BarCheckItem();
            bciSelectMatchSamePhrase = new BarCheckItem();
            bciSelectMatchExactPhrase = new BarCheckItem();
            bciSelectMatchCorePhrase = new BarCheckItem();
            bsiRemoveQuality = new BarSubItem();
            bciRemoveAllQuality1 = new BarCheckItem();
            bciRemoveAllQuality2 = new BarCheckItem();
            bciRemoveAllQuality3 = new BarCheckItem();
            bciRemoveQuality1 = new BarCheckItem();
            bciRemoveQuality1Hard = new BarCheckItem();
            bciRemoveQuality1Good = new BarCheckItem();
            bciRemoveQuality2Hard = new BarCheckItem();
            bciRemoveQuality2Good = new BarCheckItem();
            bciRemoveQuality3 = new BarCheckItem();
            bsiRemoveMQuality = new BarSubItem();
            bsiRemoveMatch = new BarSubItem();
            bciRemoveMatchBroad = new BarCheckItem();
            bciRemoveMatchExact = new BarCheckItem();
            bciRemoveMatchSamePhrase = new BarCheckItem();
            bciRemoveMatchCorePhrase = new BarCheckItem();
            bciRemoveMatchExactPhrase = new BarCheckItem();
            popupMenu = new PopupMenu(components);
            bbShowIdea = new BaseButton();
            tableLayoutPanel1.SuspendLayout();
            panelOperations.SuspendLayout();
            ((ISupportInitialize)checkEdit.Properties).BeginInit();
            ((ISupportInitialize)gridKeywordsInfo).BeginInit();
            ((ISupportInitialize)grvKeywords).BeginInit();
            ((ISupportInitialize)repositoryKeywordPreviewEdit).BeginInit();
            ((ISupportInitialize)barManager).BeginInit();
            ((ISupportInitialize)popupMenu).BeginInit();
            SuspendLayout();

            // tableLayoutPanel1
            tableLayoutPanel1.ColumnCount = 1;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.Controls.Add(panelOperations, 0, 0);
            tableLayoutPanel1.Controls.Add(gridKeywordsInfo, 0, 1);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new Point(0, 0);
            tableLayoutPanel1.Margin = new Padding(1);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 2;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.Size = new Size(826, 460);
            tableLayoutPanel1.TabIndex = 0;

            // panelOperations
            panelOperations.Controls.Add(ddbSyncKeyword);
            panelOperations.Controls.Add(ddbSetColumn);
            panelOperations.Controls.Add(labKeywordCount);
            panelOperations.Controls.Add(checkEdit);
            panelOperations.Controls.Add(ddbExportKwd);
            panelOperations.Controls.Add(ddbRemoveKwd);
            panelOperations.Controls.Add(ddbSelectKwd);
            panelOperations.Controls.Add(ddbRefreshPosition);
            panelOperations.Controls.Add(searchTextBox);
            panelOperations.Dock = DockStyle.Fill;
            panelOperations.Location = new Point(1, 1);
            panelOperations.Margin = new Padding(1);
            panelOperations.Name = "panelOperations";
            panelOperations.Size = new Size(824, 28);
            panelOperations.TabIndex = 0;

            // ddbSyncKeyword
            ddbSyncKeyword.Location = new Point(341, 6);
            ddbSyncKeyword.Name = "ddbSyncKeyword";
            ddbSyncKeyword.Size = new Size(74, 21);
            ddbSyncKeyword.TabIndex = 11;
            ddbSyncKeyword.Text = "同步关键词";
            ddbSyncKeyword.Click += new EventHandler(ddbSyncKeyword_Click);

            // ddbSetColumn
            ddbSetColumn.Location = new Point(197, 6);
            ddbSetColumn.Name = "ddbSetColumn";
            ddbSetColumn.Size = new Size(62, 21);
            ddbSetColumn.TabIndex = 10;
            ddbSetColumn.Text = "设置列";

            // labKeywordCount
            labKeywordCount.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            labKeywordCount.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            labKeywordCount.AutoEllipsis = true;
            labKeywordCount.AutoSizeMode = LabelAutoSizeMode.None;
            labKeywordCount.Location = new Point(560, 8);
            labKeywordCount.Name = "labKeywordCount";
            labKeywordCount.Size = new Size(60, 12);
            labKeywordCount.TabIndex = 8;
            labKeywordCount.Text = "0/0";
            labKeywordCount.Visible = false;

            // checkEdit
            checkEdit.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            checkEdit.Location = new Point(750, 5);
            checkEdit.Name = "checkEdit";
            checkEdit.Properties.Caption = "精确搜索";
            checkEdit.RightToLeft = RightToLeft.No;
            checkEdit.Size = new Size(104, 19);
            checkEdit.TabIndex = 7;
            checkEdit.CheckedChanged += new EventHandler(Checked_Changed);

            // ddbExportKwd
            ddbExportKwd.Location = new Point(132, 6);
            ddbExportKwd.Name = "ddbExportKwd";
            ddbExportKwd.Size = new Size(62, 21);
            ddbExportKwd.TabIndex = 3;
            ddbExportKwd.Text = "导出词";

            // ddbRemoveKwd
            ddbRemoveKwd.Location = new Point(67, 6);
            ddbRemoveKwd.Name = "ddbRemoveKwd";
            ddbRemoveKwd.Size = new Size(62, 21);
            ddbRemoveKwd.TabIndex = 2;
            ddbRemoveKwd.Text = "移除词";

            // ddbSelectKwd
            ddbSelectKwd.Location = new Point(2, 6);
            ddbSelectKwd.Margin = new Padding(0, 3, 0, 3);
            ddbSelectKwd.Name = "ddbSelectKwd";
            ddbSelectKwd.Size = new Size(62, 21);
            ddbSelectKwd.TabIndex = 1;
            ddbSelectKwd.Text = "选择词";

            // ddbRefreshPosition
            ddbRefreshPosition.Location = new Point(262, 6);
            ddbRefreshPosition.Name = "ddbRefreshPosition";
            ddbRefreshPosition.Size = new Size(75, 21);
            ddbRefreshPosition.TabIndex = 0;
            ddbRefreshPosition.Text = "获取排名";
            ddbRefreshPosition.Click += new EventHandler(ddbRefreshPosition_Click);

            // searchTextBox
            searchTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            searchTextBox.IsAlowSearchSpace = false;
            searchTextBox.Location = new Point(625, 5);
            searchTextBox.Name = "searchTextBox";
            searchTextBox.RightToLeft = RightToLeft.No;
            searchTextBox.Size = new Size(117, 21);
            searchTextBox.TabIndex = 6;
            searchTextBox.UseClearButton = false;
            searchTextBox.SearchButtonClicked += new Action<string>(SearchTextBox_SearchButtonClicked);

            // gridKeywordsInfo
            gridKeywordsInfo.Dock = DockStyle.Fill;
            gridKeywordsInfo.ImeMode = ImeMode.Disable;
            gridKeywordsInfo.Location = new Point(1, 31);
            gridKeywordsInfo.MainView = grvKeywords;
            gridKeywordsInfo.Margin = new Padding(1);
            gridKeywordsInfo.Name = "gridKeywordsInfo";
            gridKeywordsInfo.RepositoryItems.AddRange(new RepositoryItem[] { repositoryKeywordPreviewEdit });
            gridKeywordsInfo.Size = new Size(824, 428);
            gridKeywordsInfo.TabIndex = 25;
            gridKeywordsInfo.ViewCollection.AddRange(new BaseView[] { grvKeywords });

            // grvKeywords
            grvKeywords.Columns.AddRange(new GridColumn[] {
                gcKeyword, gcGroup, gcCampaignName, gcMatchTypeString, gcPauseInfo, gcStatusInfo,
                gcQualityScore, gcMQualityScore, gcPrice, gcMPriceFactor, gcMCurrentBid,
                gcKeywordPosStatus, gcRank, gcIsSelected, gcMatchType, gcIsExactMatch });
            grvKeywords.EnableSelectionChanged = true;
            grvKeywords.FixedLineWidth = 1;
            grvKeywords.GridControl = gridKeywordsInfo;
            grvKeywords.Name = "grvKeywords";
            grvKeywords.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.MouseDownFocused;
            grvKeywords.OptionsCustomization.AllowFilter = false;
            grvKeywords.OptionsCustomization.AllowGroup = false;
            grvKeywords.OptionsCustomization.AllowQuickHideColumns = false;
            grvKeywords.OptionsFind.AllowFindPanel = false;
            grvKeywords.OptionsLayout.Columns.StoreAllOptions = true;
            grvKeywords.OptionsLayout.StoreAllOptions = true;
            grvKeywords.OptionsLayout.StoreAppearance = true;
            grvKeywords.OptionsMenu.EnableColumnMenu = false;
            grvKeywords.OptionsSelection.EnableAppearanceFocusedCell = false;
            grvKeywords.OptionsSelection.MultiSelect = true;
            grvKeywords.OptionsView.ColumnAutoWidth = false;
            grvKeywords.OptionsView.ShowGroupPanel = false;
            grvKeywords.DragObjectOver += new DragObjectOverEventHandler(grvKeywords_DragObjectOver);
            grvKeywords.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(grvKeywords_SelectionChanged);
            grvKeywords.MouseUp += new MouseEventHandler(grvKeyword_MouseUp);
            grvKeywords.MouseMove += new MouseEventHandler(grvKeywords_MouseMove);
            grvKeywords.DoubleClick += new EventHandler(grvKeywords_DoubleClick);

            // gcKeyword
            gcKeyword.AppearanceCell.Options.UseTextOptions = true;
            gcKeyword.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            gcKeyword.Caption = "关键词名称";
            gcKeyword.FieldName = "Keyword";
            gcKeyword.Fixed = FixedStyle.Left;
            gcKeyword.MaxWidth = 400;
            gcKeyword.MinWidth = 150;
            gcKeyword.Name = "gcKeyword";
            gcKeyword.OptionsColumn.AllowEdit = false;
            gcKeyword.OptionsColumn.ReadOnly = true;
            gcKeyword.SortMode = ColumnSortMode.Custom;
            gcKeyword.Tag = "0";
            gcKeyword.Visible = true;
            gcKeyword.VisibleIndex = 0;
            gcKeyword.Width = 150;

            // gcGroup
            gcGroup.Caption = "推广单元名称";
            gcGroup.FieldName = "AdGroupName";
            gcGroup.Name = "gcGroup";
            gcGroup.OptionsColumn.AllowEdit = false;
            gcGroup.OptionsColumn.ReadOnly = true;
            gcGroup.SortMode = ColumnSortMode.Custom;
            gcGroup.Visible = true;
            gcGroup.VisibleIndex = 1;
            gcGroup.Width = 120;

            // gcCampaignName
            gcCampaignName.Caption = "推广计划名称";
            gcCampaignName.FieldName = "CampaignName";
            gcCampaignName.Name = "gcCampaignName";
            gcCampaignName.OptionsColumn.AllowEdit = false;
            gcCampaignName.OptionsColumn.ReadOnly = true;
            gcCampaignName.SortMode = ColumnSortMode.Custom;
            gcCampaignName.Tag = "";
            gcCampaignName.Visible = true;
            gcCampaignName.VisibleIndex = 2;
            gcCampaignName.Width = 120;

            // gcMatchTypeString
            gcMatchTypeString.Caption = "匹配类型";
            gcMatchTypeString.FieldName = "MatchTypeString";
            gcMatchTypeString.Name = "gcMatchTypeString";
            gcMatchTypeString.OptionsColumn.AllowEdit = false;
            gcMatchTypeString.OptionsColumn.ReadOnly = true;
            gcMatchTypeString.SortMode = ColumnSortMode.Custom;
            gcMatchTypeString.Visible = true;
            gcMatchTypeString.VisibleIndex = 3;

            // gcPauseInfo
            gcPauseInfo.Caption = "启用/暂停";
            gcPauseInfo.FieldName = "PauseInfo";
            gcPauseInfo.Name = "gcPauseInfo";
            gcPauseInfo.OptionsColumn.AllowEdit = false;
            gcPauseInfo.OptionsColumn.ReadOnly = true;
            gcPauseInfo.SortMode = ColumnSortMode.Custom;

            // gcStatusInfo
            gcStatusInfo.Caption = "关键词状态";
            gcStatusInfo.FieldName = "StatusInfo";
            gcStatusInfo.Name = "gcStatusInfo";
            gcStatusInfo.OptionsColumn.AllowEdit = false;
            gcStatusInfo.OptionsColumn.ReadOnly = true;
            gcStatusInfo.SortMode = ColumnSortMode.Custom;
            gcStatusInfo.Width = 100;

            // gcQualityScore
            gcQualityScore.Caption = "PC质量度";
            gcQualityScore.FieldName = "QualityScore";
            gcQualityScore.MaxWidth = 75;
            gcQualityScore.MinWidth = 75;
            gcQualityScore.Name = "gcQualityScore";
            gcQualityScore.OptionsColumn.AllowEdit = false;
            gcQualityScore.OptionsColumn.ReadOnly = true;
            gcQualityScore.SortMode = ColumnSortMode.Custom;
            gcQualityScore.Visible = true;
            gcQualityScore.VisibleIndex = 4;

            // gcMQualityScore
            gcMQualityScore.Caption = "移动质量度";
            gcMQualityScore.FieldName = "MQualityScore";
            gcMQualityScore.MaxWidth = 75;
            gcMQualityScore.MinWidth = 75;
            gcMQualityScore.Name = "gcMQualityScore";
            gcMQualityScore.OptionsColumn.AllowEdit = false;
            gcMQualityScore.OptionsColumn.ReadOnly = true;
            gcMQualityScore.SortMode = ColumnSortMode.Custom;

            // gcPrice
            gcPrice.Caption = "计算机出价";
            gcPrice.FieldName = "CurrentBid";
            gcPrice.Name = "gcPrice";
            gcPrice.OptionsColumn.AllowEdit = false;
            gcPrice.OptionsColumn.ReadOnly = true;
            gcPrice.SortMode = ColumnSortMode.Custom;
            gcPrice.Visible = true;
            gcPrice.VisibleIndex = 5;
            gcPrice.Width = 100;

            // gcMPriceFactor
            gcMPriceFactor.Caption = "移动出价比例";
            gcMPriceFactor.FieldName = "MPriceFactor";
            gcMPriceFactor.Name = "gcMPriceFactor";
            gcMPriceFactor.OptionsColumn.AllowEdit = false;
            gcMPriceFactor.OptionsColumn.ReadOnly = true;
            gcMPriceFactor.SortMode = ColumnSortMode.Custom;
            gcMPriceFactor.Width = 100;

            // gcMCurrentBid
            gcMCurrentBid.Caption = "移动出价";
            gcMCurrentBid.FieldName = "MCurrentBid";
            gcMCurrentBid.Name = "gcMCurrentBid";
            gcMCurrentBid.OptionsColumn.AllowEdit = false;
            gcMCurrentBid.OptionsColumn.ReadOnly = true;
            gcMCurrentBid.SortMode = ColumnSortMode.Custom;

            // gcKeywordPosStatus
            gcKeywordPosStatus.Caption = "获取状态";
            gcKeywordPosStatus.FieldName = "KeywordGetPosStatus";
            gcKeywordPosStatus.Name = "gcKeywordPosStatus";
            gcKeywordPosStatus.OptionsColumn.AllowEdit = false;
            gcKeywordPosStatus.OptionsColumn.ReadOnly = true;
            gcKeywordPosStatus.SortMode = ColumnSortMode.Custom;
            gcKeywordPosStatus.Visible = true;
            gcKeywordPosStatus.VisibleIndex = 6;
            gcKeywordPosStatus.Width = 100;

            // gcRank
            gcRank.Caption = "排名";
            gcRank.FieldName = "MaxRank";
            gcRank.Name = "gcRank";
            gcRank.OptionsColumn.AllowEdit = false;
            gcRank.OptionsColumn.ReadOnly = true;
            gcRank.SortMode = ColumnSortMode.Custom;
            gcRank.Visible = true;
            gcRank.VisibleIndex = 7;

            // gcIsSelected
            gcIsSelected.FieldName = "Checked";
            gcIsSelected.Name = "gcIsSelected";

            // gcMatchType
            gcMatchType.Caption = "匹配类型";
            gcMatchType.FieldName = "MatchType";
            gcMatchType.Name = "gcMatchType";
            gcMatchType.OptionsColumn.AllowEdit = false;
            gcMatchType.OptionsColumn.ReadOnly = true;
            gcMatchType.SortMode = ColumnSortMode.Custom;

            // gcIsExactMatch
            gcIsExactMatch.Caption = "IsExactMatch";
            gcIsExactMatch.FieldName = "IsExactMatch";
            gcIsExactMatch.Name = "gcIsExactMatch";
            gcIsExactMatch.OptionsColumn.AllowEdit = false;
            gcIsExactMatch.OptionsColumn.ReadOnly = true;
            gcIsExactMatch.SortMode = ColumnSortMode.Custom;

            // repositoryKeywordPreviewEdit
            repositoryKeywordPreviewEdit.AutoHeight = false;
            repositoryKeywordPreviewEdit.Name = "repositoryKeywordPreviewEdit";
            repositoryKeywordPreviewEdit.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            repositoryKeywordPreviewEdit.Click += new EventHandler(repositoryKeywordPreviewEdit_Click);

            // barManager
            barManager.Categories.AddRange(new BarManagerCategory[] {
                new BarManagerCategory("Select", new Guid("99490c06-2baf-4a3b-a332-54e21fb64a86")),
                new BarManagerCategory("Delete", new Guid("68fc8077-aeb1-4e2c-8a7e-ddc1c2cce6d9")),
                new BarManagerCategory("Export", new Guid("d96a7ac0-e3b5-43d0-bbdc-cfe34b961940")),
                new BarManagerCategory("ColumnSetting", new Guid("408b57d4-4aca-4e07-b198-6d2a080c9ab1")) });
            barManager.DockControls.Add(barDockControlTop);
            barManager.DockControls.Add(barDockControlBottom);
            barManager.DockControls.Add(barDockControlLeft);
            barManager.DockControls.Add(barDockControlRight);
            barManager.Form = this;
            barManager.Items.AddRange(new BarItem[] {
                bbiSelectAll, bbiSelectRevert, bbiSelectCancel, bbiRemoveFocused, bbiRemoveAll,
                bbiExportFocused, bbiExportAll, barButtonViewCurrPos, BarButtonViewPreview, barButtonCopy,
                barButtonDelete, bciColCampaignName, bciColumnGroupName, bciColumnMatchType,
                bciColumnQualityScore, bciColumnMQualityScore, bciColumnCurrentBid, bciColumnPauseInfo,
                bciColumnStatusInfo, bciColumnMPriceFactor, bciColumnMCurrentBid, bciColumnSelectAll,
                bbiSelectRepeated, bsiRemoveDuplicate, bsiSelectQuality, bciSelectQuality1,
                bciSelectQuality1Hard, bciSelectQuality1Good, bciSelectQuality2Hard, bciSelectQuality2Good,
                bciSelectQuality3, bsiSelectMQuality, bciSelectMQuality1, bciSelectMQuality1Good,
                bciSelectMQuality1Hard, bciSelectMQuality2Hard, bciSelectMQuality2Good, bciSelectMQuality3,
                bsiSelectMatch, bciSelectMatchSamePhrase, bciSelectMatchExactPhrase, bciSelectMatchCorePhrase,
                bciSelectMatchBroad, bciSelectMatchExact, bsiRemoveQuality, bsiRemoveMQuality, bsiRemoveMatch,
                bciRemoveAllQuality1, bciRemoveAllQuality2, bciRemoveAllQuality3, bciRemoveQuality1,
                bciRemoveQuality1Hard, bciRemoveQuality1Good, bciRemoveQuality2Hard, bciRemoveQuality2Good,
                bciRemoveQuality3, bciRemoveMatchBroad, bciRemoveMatchExact, bciRemoveMatchSamePhrase,
                bciRemoveMatchCorePhrase, bciRemoveMatchExactPhrase });
            barManager.MaxItemId = 50;

            // barDockControlTop
            barDockControlTop.CausesValidation = false;
            barDockControlTop.Dock = DockStyle.Top;
            barDockControlTop.Location = new Point(0, 0);
            barDockControlTop.Size = new Size(826, 0);

            // barDockControlBottom
            barDockControlBottom.CausesValidation = false;
            barDockControlBottom.Dock = DockStyle.Bottom;
            barDockControlBottom.Location = new Point(0, 460);
            barDockControlBottom.Size = new Size(826, 0);

            // barDockControlLeft
            barDockControlLeft.CausesValidation = false;
            barDockControlLeft.Dock = DockStyle.Left;
            barDockControlLeft.Location = new Point(0, 0);
            barDockControlLeft.Size = new Size(0, 460);

            // barDockControlRight
            barDockControlRight.CausesValidation = false;
            barDockControlRight.Dock = DockStyle.Right;
            barDockControlRight.Location = new Point(826, 0);
            barDockControlRight.Size = new Size(0, 460);

            // bbiSelectAll
            bbiSelectAll.Caption = "选择所有";
            bbiSelectAll.CategoryGuid = new Guid("99490c06-2baf-4a3b-a332-54e21fb64a86");
            bbiSelectAll.Id = 0;
            bbiSelectAll.Name = "bbiSelectAll";
            bbiSelectAll.ItemClick += new ItemClickEventHandler(bbiSelectButton_ItemClick);

            // bbiSelectRevert
            bbiSelectRevert.Caption = "反选选中词";
            bbiSelectRevert.CategoryGuid = new Guid("99490c06-2baf-4a3b-a332-54e21fb64a86");
            bbiSelectRevert.Id = 2;
            bbiSelectRevert.Name = "bbiSelectRevert";
            bbiSelectRevert.ItemClick += new ItemClickEventHandler(bbiSelectButton_ItemClick);

            // bbiSelectCancel
            bbiSelectCancel.Caption = "取消所有选择";
            bbiSelectCancel.CategoryGuid = new Guid("99490c06-2baf-4a3b-a332-54e21fb64a86");
            bbiSelectCancel.Id = 3;
            bbiSelectCancel.Name = "bbiSelectCancel";
            bbiSelectCancel.ItemClick += new ItemClickEventHandler(bbiSelectButton_ItemClick);

            // bbiRemoveFocused
            bbiRemoveFocused.Caption = "移除所选词";
            bbiRemoveFocused.CategoryGuid = new Guid("68fc8077-aeb1-4e2c-8a7e-ddc1c2cce6d9");
            bbiRemoveFocused.Id = 7;
            bbiRemoveFocused.Name = "bbiRemoveFocused";
            bbiRemoveFocused.ItemClick += new ItemClickEventHandler(bbiRemoveButton_ItemClick);

            // bbiRemoveAll
            bbiRemoveAll.Caption = "移除全部词";
            bbiRemoveAll.CategoryGuid = new Guid("68fc8077-aeb1-4e2c-8a7e-ddc1c2cce6d9");
            bbiRemoveAll.Id = 8;
            bbiRemoveAll.Name = "bbiRemoveAll";
            bbiRemoveAll.ItemClick += new ItemClickEventHandler(bbiRemoveButton_ItemClick);

            // bbiExportFocused
            bbiExportFocused.Caption = "导出所选词";
            bbiExportFocused.CategoryGuid = new Guid("d96a7ac0-e3b5-43d0-bbdc-cfe34b961940");
            bbiExportFocused.Id = 9;
            bbiExportFocused.Name = "bbiExportFocused";
            bbiExportFocused.ItemClick += new ItemClickEventHandler(bbiExportButton_ItemClick);

            // bbiExportAll
            bbiExportAll.Caption = "导出全部词";
            bbiExportAll.CategoryGuid = new Guid("d96a7ac0-e3b5-43d0-bbdc-cfe34b961940");
            bbiExportAll.Id = 10;
            bbiExportAll.Name = "bbiExportAll";
            bbiExportAll.ItemClick += new ItemClickEventHandler(bbiExportButton_ItemClick);

            // barButtonViewCurrPos
            barButtonViewCurrPos.Caption = "获取排名";
            barButtonViewCurrPos.Glyph = Resource.Rank_16;
            barButtonViewCurrPos.Id = 11;
            barButtonViewCurrPos.Name = "barButtonViewCurrPos";
            barButtonViewCurrPos.ItemClick += new ItemClickEventHandler(barButtonViewCurrPos_ItemClick);

            // BarButtonViewPreview
            BarButtonViewPreview.Caption = "查看实况";
            BarButtonViewPreview.Glyph = Resource.Search_16;
            BarButtonViewPreview.Id = 15;
            BarButtonViewPreview.Name = "BarButtonViewPreview";
            BarButtonViewPreview.ItemClick += new ItemClickEventHandler(BarButtonViewPreview_ItemClick);

            // barButtonCopy
            barButtonCopy.Caption = "复制所选词";
            barButtonCopy.Glyph = Resource.CopyKeywords_16;
            barButtonCopy.Id = 13;
            barButtonCopy.Name = "barButtonCopy";
            barButtonCopy.ItemClick += new ItemClickEventHandler(barButtonCopy_ItemClick);

            // barButtonDelete
            barButtonDelete.Caption = "移除所选词";
            barButtonDelete.Glyph = Resource.Delete_16;
            barButtonDelete.Id = 14;
            barButtonDelete.Name = "barButtonDelete";
            barButtonDelete.ItemClick += new ItemClickEventHandler(barButtonDelete_ItemClick);

            // bciColCampaignName
            bciColCampaignName.Caption = "推广计划";
            bciColCampaignName.CategoryGuid = new Guid("408b57d4-4aca-4e07-b198-6d2a080c9ab1");
            bciColCampaignName.Checked = true;
            bciColCampaignName.CloseSubMenuOnClick = false;
            bciColCampaignName.Id = 16;
            bciColCampaignName.Name = "bciColCampaignName";
            bciColCampaignName.ItemClick += new ItemClickEventHandler(grvKeywordSetColumnVisible_ItemClick);

            // bciColumnGroupName
            bciColumnGroupName.Caption = "推广单元";
            bciColumnGroupName.CategoryGuid = new Guid("408b57d4-4aca-4e07-b198-6d2a080c9ab1");
            bciColumnGroupName.Checked = true;
            bciColumnGroupName.CloseSubMenuOnClick = false;
            bciColumnGroupName.Id = 17;
            bciColumnGroupName.Name = "bciColumnGroupName";
            bciColumnGroupName.ItemClick += new ItemClickEventHandler(grvKeywordSetColumnVisible_ItemClick);

            // bciColumnMatchType
            bciColumnMatchType.Caption = "匹配类型";
            bciColumnMatchType.CategoryGuid = new Guid("408b57d4-4aca-4e07-b198-6d2a080c9ab1");
            bciColumnMatchType.Checked = true;
            bciColumnMatchType.CloseSubMenuOnClick = false;
            bciColumnMatchType.Id = 18;
            bciColumnMatchType.Name = "bciColumnMatchType";
            bciColumnMatchType.ItemClick += new ItemClickEventHandler(grvKeywordSetColumnVisible_ItemClick);

            // bciColumnQualityScore
            bciColumnQualityScore.Caption = "PC质量度";
            bciColumnQualityScore.CategoryGuid = new Guid("408b57d4-4aca-4e07-b198-6d2a080c9ab1");
            bciColumnQualityScore.Checked = true;
            bciColumnQualityScore.CloseSubMenuOnClick = false;
            bciColumnQualityScore.Id = 19;
            bciColumnQualityScore.Name = "bciColumnQualityScore";
            bciColumnQualityScore.ItemClick += new ItemClickEventHandler(grvKeywordSetColumnVisible_ItemClick);

            // bciColumnMQualityScore
            bciColumnMQualityScore.Caption = "移动质量度";
            bciColumnMQualityScore.CategoryGuid = new Guid("408b57d4-4aca-4e07-b198-6d2a080c9ab1");
            bciColumnMQualityScore.CloseSubMenuOnClick = false;
            bciColumnMQualityScore.Id = 20;
            bciColumnMQualityScore.Name = "bciColumnMQualityScore";
            bciColumnMQualityScore.ItemClick += new ItemClickEventHandler(grvKeywordSetColumnVisible_ItemClick);

            // bciColumnCurrentBid
            bciColumnCurrentBid.Caption = "计算机出价";
            bciColumnCurrentBid.CategoryGuid = new Guid("408b57d4-4aca-4e07-b198-6d2a080c9ab1");
            bciColumnCurrentBid.Checked = true;
            bciColumnCurrentBid.CloseSubMenuOnClick = false;
            bciColumnCurrentBid.Id = 21;
            bciColumnCurrentBid.Name = "bciColumnCurrentBid";
            bciColumnCurrentBid.ItemClick += new ItemClickEventHandler(grvKeywordSetColumnVisible_ItemClick);

            // bciColumnPauseInfo
            bciColumnPauseInfo.Caption = "启用/暂停";
            bciColumnPauseInfo.CategoryGuid = new Guid("408b57d4-4aca-4e07-b198-6d2a080c9ab1");
            bciColumnPauseInfo.CloseSubMenuOnClick = false;
            bciColumnPauseInfo.Id = 22;
            bciColumnPauseInfo.Name = "bciColumnPauseInfo";
            bciColumnPauseInfo.ItemClick += new ItemClickEventHandler(grvKeywordSetColumnVisible_ItemClick);

            // bciColumnStatusInfo
            bciColumnStatusInfo.Caption = "关键词状态";
            bciColumnStatusInfo.CategoryGuid = new Guid("408b57d4-4aca-4e07-b198-6d2a080c9ab1");
            bciColumnStatusInfo.CloseSubMenuOnClick = false;
            bciColumnStatusInfo.Id = 23;
            bciColumnStatusInfo.Name = "bciColumnStatusInfo";
            bciColumnStatusInfo.ItemClick += new ItemClickEventHandler(grvKeywordSetColumnVisible_ItemClick);

            // bciColumnMPriceFactor
            bciColumnMPriceFactor.Caption = "移动出价比例";
            bciColumnMPriceFactor.CategoryGuid = new Guid("408b57d4-4aca-4e07-b198-6d2a080c9ab1");
            bciColumnMPriceFactor.CloseSubMenuOnClick = false;
            bciColumnMPriceFactor.Id = 24;
            bciColumnMPriceFactor.Name = "bciColumnMPriceFactor";
            bciColumnMPriceFactor.ItemClick += new ItemClickEventHandler(grvKeywordSetColumnVisible_ItemClick);

            // bciColumnMCurrentBid
            bciColumnMCurrentBid.Caption = "移动出价";
            bciColumnMCurrentBid.CategoryGuid = new Guid("408b57d4-4aca-4e07-b198-6d2a080c9ab1");
            bciColumnMCurrentBid.CloseSubMenuOnClick = false;
            bciColumnMCurrentBid.Id = 25;
            bciColumnMCurrentBid.Name = "bciColumnMCurrentBid";
            bciColumnMCurrentBid.ItemClick += new ItemClickEventHandler(grvKeywordSetColumnVisible_ItemClick);

            // bciColumnSelectAll
            bciColumnSelectAll.Caption = "全选";
            bciColumnSelectAll.CategoryGuid = new Guid("408b57d4-4aca-4e07-b198-6d2a080c9ab1");
            bciColumnSelectAll.CloseSubMenuOnClick = false;
            bciColumnSelectAll.Id = 26;
            bciColumnSelectAll.Name = "bciColumnSelectAll";
            bciColumnSelectAll.ItemClick += new ItemClickEventHandler(grvKeywordSetColumnVisible_ItemClick);

            // bbiSelectRepeated
            bbiSelectRepeated.Caption = "选择重复词";
            bbiSelectRepeated.CategoryGuid = new Guid("99490c06-2baf-4a3b-a332-54e21fb64a86");
            bbiSelectRepeated.Id = 27;
            bbiSelectRepeated.Name = "bbiSelectRepeated";
            bbiSelectRepeated.ItemClick += new ItemClickEventHandler(bbiSelectButton_ItemClick);

            // bsiRemoveDuplicate
            bsiRemoveDuplicate.Caption = "移除重复词";
            bsiRemoveDuplicate.CategoryGuid = new Guid("68fc8077-aeb1-4e2c-8a7e-ddc1c2cce6d9");
            bsiRemoveDuplicate.Id = 28;
            bsiRemoveDuplicate.Name = "bsiRemoveDuplicate";
            bsiRemoveDuplicate.ItemClick += new ItemClickEventHandler(bbiRemoveButton_ItemClick);

            // bsiSelectQuality
            bsiSelectQuality.Caption = "按PC质量度";
            bsiSelectQuality.CategoryGuid = new Guid("99490c06-2baf-4a3b-a332-54e21fb64a86");
            bsiSelectQuality.Id = 29;
            bsiSelectQuality.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
                new LinkPersistInfo(bciSelectQuality1),
                new LinkPersistInfo(bciSelectQuality1Hard),
                new LinkPersistInfo(bciSelectQuality1Good),
                new LinkPersistInfo(bciSelectQuality2Hard),
                new LinkPersistInfo(bciSelectQuality2Good),
                new LinkPersistInfo(bciSelectQuality3) });
            bsiSelectQuality.Name = "bsiSelectQuality";

            // bciSelectQuality1
            bciSelectQuality1.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            bciSelectQuality1.Appearance.Options.UseFont = true;
            bciSelectQuality1.Caption = "质量度1星";
            bciSelectQuality1.CloseSubMenuOnClick = false;
            bciSelectQuality1.Hint = "质量度1星";
            bciSelectQuality1.Id = 30;
            bciSelectQuality1.Name = "bciSelectQuality1";
            bciSelectQuality1.ItemClick += new ItemClickEventHandler(bbiSelectButton_ItemClick);

            // bciSelectQuality1Hard
            bciSelectQuality1Hard.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            bciSelectQuality1Hard.Appearance.Options.UseFont = true;
            bciSelectQuality1Hard.Caption = "质量度1星 难优化";
            bciSelectQuality1Hard.CloseSubMenuOnClick = false;
            bciSelectQuality1Hard.Hint = "质量度1星 难优化";
            bciSelectQuality1Hard.Id = 31;
            bciSelectQuality1Hard.Name = "bciSelectQuality1Hard";
            bciSelectQuality1Hard.ItemClick += new ItemClickEventHandler(bbiSelectButton_ItemClick);

            // bciSelectQuality1Good
            bciSelectQuality1Good.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            bciSelectQuality1Good.Appearance.Options.UseFont = true;
            bciSelectQuality1Good.Caption = "质量度1星 易优化";
            bciSelectQuality1Good.CloseSubMenuOnClick = false;
            bciSelectQuality1Good.Hint = "质量度1星 易优化";
            bciSelectQuality1Good.Id = 32;
            bciSelectQuality1Good.Name = "bciSelectQuality1Good";
            bciSelectQuality1Good.ItemClick += new ItemClickEventHandler(bbiSelectButton_ItemClick);

            // bciSelectQuality2Hard
            bciSelectQuality2Hard.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            bciSelectQuality2Hard.Appearance.Options.UseFont = true;
            bciSelectQuality2Hard.Caption = "质量度2星 难优化";
            bciSelectQuality2Hard.CloseSubMenuOnClick = false;
            bciSelectQuality2Hard.Hint = "质量度2星 难优化";
            bciSelectQuality2Hard.Id = 33;
            bciSelectQuality2Hard.Name = "bciSelectQuality2Hard";
            bciSelectQuality2Hard.ItemClick += new ItemClickEventHandler(bbiSelectButton_ItemClick);

            // bciSelectQuality2Good
            bciSelectQuality2Good.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            bciSelectQuality2Good.Appearance.Options.UseFont = true;
            bciSelectQuality2Good.Caption = "质量度2星 易优化";
            bciSelectQuality2Good.CloseSubMenuOnClick = false;
            bciSelectQuality2Good.Hint = "质量度2星 易优化";
            bciSelectQuality2Good.Id = 34;
            bciSelectQuality2Good.Name = "bciSelectQuality2Good";
            bciSelectQuality2Good.ItemClick += new ItemClickEventHandler(bbiSelectButton_ItemClick);

            // bciSelectQuality3
            bciSelectQuality3.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            bciSelectQuality3.Appearance.Options.UseFont = true;
            bciSelectQuality3.Caption = "质量度3星";
            bciSelectQuality3.CloseSubMenuOnClick = false;
            bciSelectQuality3.Hint = "质量度3星";
            bciSelectQuality3.Id = 35;
            bciSelectQuality3.Name = "bciSelectQuality3";
            bciSelectQuality3.ItemClick += new ItemClickEventHandler(bbiSelectButton_ItemClick);

            // bsiSelectMQuality
            bsiSelectMQuality.Caption = "按移动质量度";
            bsiSelectMQuality.CategoryGuid = new Guid("99490c06-2baf-4a3b-a332-54e21fb64a86");
            bsiSelectMQuality.Id = 107;
            bsiSelectMQuality.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
                new LinkPersistInfo(bciSelectMQuality1Hard),
                new LinkPersistInfo(bciSelectMQuality1),
                new LinkPersistInfo(bciSelectMQuality1Good),
                new LinkPersistInfo(bciSelectMQuality2Hard),
                new LinkPersistInfo(bciSelectMQuality2Good),
                new LinkPersistInfo(bciSelectMQuality3) });
            bsiSelectMQuality.Name = "bsiSelectMQuality";

            // bciSelectMQuality1Hard
            bciSelectMQuality1Hard.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            bciSelectMQuality1Hard.Appearance.Options.UseFont = true;
            bciSelectMQuality1Hard.Caption = "移动质量度1星 难优化";
            bciSelectMQuality1Hard.CategoryGuid = new Guid("3e252b94-3c21-4ae3-b804-6c4dd9c2f7ad");
            bciSelectMQuality1Hard.CloseSubMenuOnClick = false;
            bciSelectMQuality1Hard.Hint = "移动质量度1星 难优化";
            bciSelectMQuality1Hard.Id = 110;
            bciSelectMQuality1Hard.Name = "bciSelectMQuality1Hard";
            bciSelectMQuality1Hard.ItemClick += new ItemClickEventHandler(bbiSelectButton_ItemClick);

            // bciSelectMQuality1
            bciSelectMQuality1.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            bciSelectMQuality1.Appearance.Options.UseFont = true;
            bciSelectMQuality1.Caption = "移动质量度1星";
            bciSelectMQuality1.CategoryGuid = new Guid("3e252b94-3c21-4ae3-b804-6c4dd9c2f7ad");
            bciSelectMQuality1.CloseSubMenuOnClick = false;
            bciSelectMQuality1.Hint = "移动质量度1星";
            bciSelectMQuality1.Id = 108;
            bciSelectMQuality1.Name = "bciSelectMQuality1";
            bciSelectMQuality1.ItemClick += new ItemClickEventHandler(bbiSelectButton_ItemClick);

            // bciSelectMQuality1Good
            bciSelectMQuality1Good.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            bciSelectMQuality1Good.Appearance.Options.UseFont = true;
            bciSelectMQuality1Good.Caption = "移动质量度1星 易优化";
            bciSelectMQuality1Good.CategoryGuid = new Guid("3e252b94-3c21-4ae3-b804-6c4dd9c2f7ad");
            bciSelectMQuality1Good.CloseSubMenuOnClick = false;
            bciSelectMQuality1Good.Hint = "移动质量度1星 易优化";
            bciSelectMQuality1Good.Id = 109;
            bciSelectMQuality1Good.Name = "bciSelectMQuality1Good";
            bciSelectMQuality1Good.ItemClick += new ItemClickEventHandler(bbiSelectButton_ItemClick);

            // bciSelectMQuality2Hard
            bciSelectMQuality2Hard.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            bciSelectMQuality2Hard.Appearance.Options.UseFont = true;
            bciSelectMQuality2Hard.Caption = "移动质量度2星 难优化";
            bciSelectMQuality2Hard.CategoryGuid = new Guid("3e252b94-3c21-4ae3-b804-6c4dd9c2f7ad");
            bciSelectMQuality2Hard.CloseSubMenuOnClick = false;
            bciSelectMQuality2Hard.Hint = "移动质量度2星 难优化";
            bciSelectMQuality2Hard.Id = 111;
            bciSelectMQuality2Hard.Name = "bciSelectMQuality2Hard";
            bciSelectMQuality2Hard.ItemClick += new ItemClickEventHandler(bbiSelectButton_ItemClick);

            // bciSelectMQuality2Good
            bciSelectMQuality2Good.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            bciSelectMQuality2Good.Appearance.Options.UseFont = true;
            bciSelectMQuality2Good.Caption = "移动质量度2星 易优化";
            bciSelectMQuality2Good.CategoryGuid = new Guid("3e252b94-3c21-4ae3-b804-6c4dd9c2f7ad");
            bciSelectMQuality2Good.CloseSubMenuOnClick = false;
            bciSelectMQuality2Good.Hint = "移动质量度2星 易优化";
            bciSelectMQuality2Good.Id = 112;
            bciSelectMQuality2Good.Name = "bciSelectMQuality2Good";
            bciSelectMQuality2Good.ItemClick += new ItemClickEventHandler(bbiSelectButton_ItemClick);

            // bciSelectMQuality3
            bciSelectMQuality3.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            bciSelectMQuality3.Appearance.Options.UseFont = true;
            bciSelectMQuality3.Caption = "移动质量度3星";
            bciSelectMQuality3.CategoryGuid = new Guid("3e252b94-3c21-4ae3-b804-6c4dd9c2f7ad");
            bciSelectMQuality3.CloseSubMenuOnClick = false;
            bciSelectMQuality3.Id = 113;
            bciSelectMQuality3.Name = "bciSelectMQuality3";
            bciSelectMQuality3.ItemClick += new ItemClickEventHandler(bbiSelectButton_ItemClick);

            // bsiSelectMatch
            bsiSelectMatch.Caption = "按匹配模式";
            bsiSelectMatch.CategoryGuid = new Guid("99490c06-2baf-4a3b-a332-54e21fb64a86");
            bsiSelectMatch.Id = 40;
            bsiSelectMatch.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
                new LinkPersistInfo(bciSelectMatchBroad),
                new LinkPersistInfo(bciSelectMatchExact),
                new LinkPersistInfo(bciSelectMatchSamePhrase),
                new LinkPersistInfo(bciSelectMatchExactPhrase),
                new LinkPersistInfo(bciSelectMatchCorePhrase) });
            bsiSelectMatch.Name = "bsiSelectMatch";

            // bciSelectMatchBroad
            bciSelectMatchBroad.Caption = "广泛匹配";
            bciSelectMatchBroad.CategoryGuid = new Guid("3e252b94-3c21-4ae3-b804-6c4dd9c2f7ad");
            bciSelectMatchBroad.CloseSubMenuOnClick = false;
            bciSelectMatchBroad.Id = 38;
            bciSelectMatchBroad.Name = "bciSelectMatchBroad";
            bciSelectMatchBroad.ItemClick += new ItemClickEventHandler(bbiSelectButton_ItemClick);

            // bciSelectMatchExact
            bciSelectMatchExact.Caption = "精确匹配";
            bciSelectMatchExact.CategoryGuid = new Guid("3e252b94-3c21-4ae3-b804-6c4dd9c2f7ad");
            bciSelectMatchExact.CloseSubMenuOnClick = false;
            bciSelectMatchExact.Id = 36;
            bciSelectMatchExact.Name = "bciSelectMatchExact";
            bciSelectMatchExact.ItemClick += new ItemClickEventHandler(bbiSelectButton_ItemClick);

            // bciSelectMatchSamePhrase
            bciSelectMatchSamePhrase.Caption = "短语-同义包含";
            bciSelectMatchSamePhrase.CategoryGuid = new Guid("3e252b94-3c21-4ae3-b804-6c4dd9c2f7ad");
            bciSelectMatchSamePhrase.CloseSubMenuOnClick = false;
            bciSelectMatchSamePhrase.Id = 37;
            bciSelectMatchSamePhrase.Name = "bciSelectMatchSamePhrase";
            bciSelectMatchSamePhrase.ItemClick += new ItemClickEventHandler(bbiSelectButton_ItemClick);

            // bciSelectMatchExactPhrase
            bciSelectMatchExactPhrase.Caption = "短语-精确包含";
            bciSelectMatchExactPhrase.CategoryGuid = new Guid("3e252b94-3c21-4ae3-b804-6c4dd9c2f7ad");
            bciSelectMatchExactPhrase.CloseSubMenuOnClick = false;
            bciSelectMatchExactPhrase.Id = 95;
            bciSelectMatchExactPhrase.Name = "bciSelectMatchExactPhrase";
            bciSelectMatchExactPhrase.ItemClick += new ItemClickEventHandler(bbiSelectButton_ItemClick);

            // bciSelectMatchCorePhrase
            bciSelectMatchCorePhrase.Caption = "短语-核心包含";
            bciSelectMatchCorePhrase.CategoryGuid = new Guid("3e252b94-3c21-4ae3-b804-6c4dd9c2f7ad");
            bciSelectMatchCorePhrase.CloseSubMenuOnClick = false;
            bciSelectMatchCorePhrase.Id = 96;
            bciSelectMatchCorePhrase.Name = "bciSelectMatchCorePhrase";
            bciSelectMatchCorePhrase.ItemClick += new ItemClickEventHandler(bbiSelectButton_ItemClick);

            // bsiRemoveQuality
            bsiRemoveQuality.Caption = "移除PC质量度";
            bsiRemoveQuality.CategoryGuid = new Guid("68fc8077-aeb1-4e2c-8a7e-ddc1c2cce6d9");
            bsiRemoveQuality.Id = 8;
            bsiRemoveQuality.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
                new LinkPersistInfo(bciRemoveAllQuality1),
                new LinkPersistInfo(bciRemoveAllQuality2),
                new LinkPersistInfo(bciRemoveAllQuality3),
                new LinkPersistInfo(bciRemoveQuality1),
                new LinkPersistInfo(bciRemoveQuality1Hard),
                new LinkPersistInfo(bciRemoveQuality1Good),
                new LinkPersistInfo(bciRemoveQuality2Hard),
                new LinkPersistInfo(bciRemoveQuality2Good),
                new LinkPersistInfo(bciRemoveQuality3) });
            bsiRemoveQuality.Name = "bsiRemoveQuality";
            bsiRemoveQuality.Popup += new EventHandler(bsiRemoveQuality_Popup);

            // bciRemoveAllQuality1
            bciRemoveAllQuality1.Caption = "移除一星词";
            bciRemoveAllQuality1.CategoryGuid = new Guid("3e252b94-3c21-4ae3-b804-6c4dd9c2f7ad");
            bciRemoveAllQuality1.Hint = "移除一星词";
            bciRemoveAllQuality1.Id = 10;
            bciRemoveAllQuality1.Name = "bciRemoveAllQuality1";
            bciRemoveAllQuality1.ItemClick += new ItemClickEventHandler(bbiRemoveButton_ItemClick);

            // bciRemoveAllQuality2
            bciRemoveAllQuality2.Caption = "移除二星词";
            bciRemoveAllQuality2.CategoryGuid = new Guid("3e252b94-3c21-4ae3-b804-6c4dd9c2f7ad");
            bciRemoveAllQuality2.Hint = "移除二星词";
            bciRemoveAllQuality2.Id = 10;
            bciRemoveAllQuality2.Name = "bciRemoveAllQuality2";
            bciRemoveAllQuality2.ItemClick += new ItemClickEventHandler(bbiRemoveButton_ItemClick);

            // bciRemoveAllQuality3
            bciRemoveAllQuality3.Caption = "移除三星词";
            bciRemoveAllQuality3.CategoryGuid = new Guid("3e252b94-3c21-4ae3-b804-6c4dd9c2f7ad");
            bciRemoveAllQuality3.Hint = "移除三星词";
            bciRemoveAllQuality3.Id = 10;
            bciRemoveAllQuality3.Name = "bciRemoveAllQuality3";
            bciRemoveAllQuality3.ItemClick += new ItemClickEventHandler(bbiRemoveButton_ItemClick);

            // bciRemoveQuality1
            bciRemoveQuality1.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            bciRemoveQuality1.Appearance.Options.UseFont = true;
            bciRemoveQuality1.Caption = "质量度1星";
            bciRemoveQuality1.CategoryGuid = new Guid("3e252b94-3c21-4ae3-b804-6c4dd9c2f7ad");
            bciRemoveQuality1.Hint = "质量度1星";
            bciRemoveQuality1.Id = 10;
            bciRemoveQuality1.Name = "bciRemoveQuality1";
            bciRemoveQuality1.ItemClick += new ItemClickEventHandler(bbiRemoveButton_ItemClick);

            // bciRemoveQuality1Hard
            bciRemoveQuality1Hard.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            bciRemoveQuality1Hard.Appearance.Options.UseFont = true;
            bciRemoveQuality1Hard.Caption = "质量度1星 难优化";
            bciRemoveQuality1Hard.CategoryGuid = new Guid("1a8affbb-1a07-4fe3-8b7c-bfd6ad1612df");
            bciRemoveQuality1Hard.Hint = "质量度1星 难优化";
            bciRemoveQuality1Hard.Id = 13;
            bciRemoveQuality1Hard.Name = "bciRemoveQuality1Hard";
            bciRemoveQuality1Hard.ItemClick += new ItemClickEventHandler(bbiRemoveButton_ItemClick);

            // bciRemoveQuality1Good
            bciRemoveQuality1Good.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            bciRemoveQuality1Good.Appearance.Options.UseFont = true;
            bciRemoveQuality1Good.Caption = "质量度1星 易优化";
            bciRemoveQuality1Good.CategoryGuid = new Guid("1a8affbb-1a07-4fe3-8b7c-bfd6ad1612df");
            bciRemoveQuality1Good.Hint = "质量度1星 易优化";
            bciRemoveQuality1Good.Id = 11;
            bciRemoveQuality1Good.Name = "bciRemoveQuality1Good";
            bciRemoveQuality1Good.ItemClick += new ItemClickEventHandler(bbiRemoveButton_ItemClick);

            // bciRemoveQuality2Hard
            bciRemoveQuality2Hard.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            bciRemoveQuality2Hard.Appearance.Options.UseFont = true;
            bciRemoveQuality2Hard.Caption = "质量度2星 难优化";
            bciRemoveQuality2Hard.CategoryGuid = new Guid("1a8affbb-1a07-4fe3-8b7c-bfd6ad1612df");
            bciRemoveQuality2Hard.Hint = "质量度2星 难优化";
            bciRemoveQuality2Hard.Id = 12;
            bciRemoveQuality2Hard.Name = "bciRemoveQuality2Hard";
            bciRemoveQuality2Hard.ItemClick += new ItemClickEventHandler(bbiRemoveButton_ItemClick);

            // bciRemoveQuality2Good
            bciRemoveQuality2Good.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            bciRemoveQuality2Good.Appearance.Options.UseFont = true;
            bciRemoveQuality2Good.Caption = "质量度2星 易优化";
            bciRemoveQuality2Good.CategoryGuid = new Guid("1a8affbb-1a07-4fe3-8b7c-bfd6ad1612df");
            bciRemoveQuality2Good.Hint = "质量度2星 易优化";
            bciRemoveQuality2Good.Id = 14;
            bciRemoveQuality2Good.Name = "bciRemoveQuality2Good";
            bciRemoveQuality2Good.ItemClick += new ItemClickEventHandler(bbiRemoveButton_ItemClick);

            // bciRemoveQuality3
            bciRemoveQuality3.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            bciRemoveQuality3.Appearance.Options.UseFont = true;
            bciRemoveQuality3.Caption = "质量度3星";
            bciRemoveQuality3.CategoryGuid = new Guid("1a8affbb-1a07-4fe3-8b7c-bfd6ad1612df");
            bciRemoveQuality3.Hint = "质量度3星";
            bciRemoveQuality3.Id = 15;
            bciRemoveQuality3.Name = "bciRemoveQuality3";
            bciRemoveQuality3.ItemClick += new ItemClickEventHandler(bbiRemoveButton_ItemClick);

            // bsiRemoveMQuality
            bsiRemoveMQuality.Caption = "移除移动质量度";
            bsiRemoveMQuality.CategoryGuid = new Guid("68fc8077-aeb1-4e2c-8a7e-ddc1c2cce6d9");
            bsiRemoveMQuality.Id = 114;
            bsiRemoveMQuality.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
                new LinkPersistInfo(bciRemoveAllQuality1),
                new LinkPersistInfo(bciRemoveAllQuality2),
                new LinkPersistInfo(bciRemoveAllQuality3),
                new LinkPersistInfo(bciRemoveQuality1),
                new LinkPersistInfo(bciRemoveQuality1Hard),
                new LinkPersistInfo(bciRemoveQuality1Good),
                new LinkPersistInfo(bciRemoveQuality2Hard),
                new LinkPersistInfo(bciRemoveQuality2Good),
                new LinkPersistInfo(bciRemoveQuality3) });
            bsiRemoveMQuality.Name = "bsiRemoveMQuality";
            bsiRemoveMQuality.Popup += new EventHandler(bsiRemoveMQuality_Popup);

            // bsiRemoveMatch
            bsiRemoveMatch.Caption = "移除匹配模式";
            bsiRemoveMatch.CategoryGuid = new Guid("68fc8077-aeb1-4e2c-8a7e-ddc1c2cce6d9");
            bsiRemoveMatch.Id = 9;
            bsiRemoveMatch.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
                new LinkPersistInfo(bciRemoveMatchBroad),
                new LinkPersistInfo(bciRemoveMatchExact),
                new LinkPersistInfo(bciRemoveMatchSamePhrase),
                new LinkPersistInfo(bciRemoveMatchCorePhrase),
                new LinkPersistInfo(bciRemoveMatchExactPhrase) });
            bsiRemoveMatch.Name = "bsiRemoveMatch";

            // bciRemoveMatchBroad
            bciRemoveMatchBroad.Caption = "广泛匹配";
            bciRemoveMatchBroad.CategoryGuid = new Guid("1a8affbb-1a07-4fe3-8b7c-bfd6ad1612df");
            bciRemoveMatchBroad.Id = 38;
            bciRemoveMatchBroad.Name = "bciRemoveMatchBroad";
            bciRemoveMatchBroad.ItemClick += new ItemClickEventHandler(bbiRemoveButton_ItemClick);

            // bciRemoveMatchExact
            bciRemoveMatchExact.Caption = "精确匹配";
            bciRemoveMatchExact.CategoryGuid = new Guid("1a8affbb-1a07-4fe3-8b7c-bfd6ad1612df");
            bciRemoveMatchExact.Id = 36;
            bciRemoveMatchExact.Name = "bciRemoveMatchExact";
            bciRemoveMatchExact.ItemClick += new ItemClickEventHandler(bbiRemoveButton_ItemClick);

            // bciRemoveMatchSamePhrase
            bciRemoveMatchSamePhrase.Caption = "短语-同义包含";
            bciRemoveMatchSamePhrase.CategoryGuid = new Guid("1a8affbb-1a07-4fe3-8b7c-bfd6ad1612df");
            bciRemoveMatchSamePhrase.Id = 37;
            bciRemoveMatchSamePhrase.Name = "bciRemoveMatchSamePhrase";
            bciRemoveMatchSamePhrase.ItemClick += new ItemClickEventHandler(bbiRemoveButton_ItemClick);

            // bciRemoveMatchCorePhrase
            bciRemoveMatchCorePhrase.Caption = "短语-核心包含";
            bciRemoveMatchCorePhrase.CategoryGuid = new Guid("1a8affbb-1a07-4fe3-8b7c-bfd6ad1612df");
            bciRemoveMatchCorePhrase.Id = 37;
            bciRemoveMatchCorePhrase.Name = "bciRemoveMatchCorePhrase";
            bciRemoveMatchCorePhrase.ItemClick += new ItemClickEventHandler(bbiRemoveButton_ItemClick);

            // bciRemoveMatchExactPhrase
            bciRemoveMatchExactPhrase.Caption = "短语-精确包含";
            bciRemoveMatchExactPhrase.CategoryGuid = new Guid("1a8affbb-1a07-4fe3-8b7c-bfd6ad1612df");
            bciRemoveMatchExactPhrase.Id = 94;
            bciRemoveMatchExactPhrase.Name = "bciRemoveMatchExactPhrase";
            bciRemoveMatchExactPhrase.ItemClick += new ItemClickEventHandler(bbiRemoveButton_ItemClick);

            // popupMenu
            popupMenu.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
                new LinkPersistInfo(barButtonCopy),
                new LinkPersistInfo(barButtonDelete),
                new LinkPersistInfo(barButtonViewCurrPos),
                new LinkPersistInfo(BarButtonViewPreview) });
            popupMenu.Manager = barManager;
            popupMenu.Name = "popupMenu";

            // bbShowIdea
            bbShowIdea.Location = new Point(220, 6);
            bbShowIdea.Name = "bbShowIdea";
            bbShowIdea.Size = new Size(62, 21);
            bbShowIdea.TabIndex = 3;
            bbShowIdea.Text = "创意统计";
            bbShowIdea.Visible = false;

            // KeywordDataControl
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(tableLayoutPanel1);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            Name = "KeywordDataControl";
            Size = new Size(826, 460);
            tableLayoutPanel1.ResumeLayout(false);
            panelOperations.ResumeLayout(false);
            ((ISupportInitialize)checkEdit.Properties).EndInit();
            ((ISupportInitialize)gridKeywordsInfo).EndInit();
            ((ISupportInitialize)grvKeywords).EndInit();
            ((ISupportInitialize)repositoryKeywordPreviewEdit).EndInit();
            ((ISupportInitialize)barManager).EndInit();
            ((ISupportInitialize)popupMenu).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
