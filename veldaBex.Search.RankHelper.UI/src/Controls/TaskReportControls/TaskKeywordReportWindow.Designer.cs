namespace veldaBex.Search.RankHelper.UI.Controls.TaskReportControls
{
    partial class TaskKeywordReportWindow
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lblTaskNameTitle = new DevExpress.XtraEditors.LabelControl();
            this.lblTaskName = new DevExpress.XtraEditors.LabelControl();
            this.gridKeywordsInfo = new DevExpress.XtraGrid.GridControl();
            this.grvKeywords = new DevGridView();
            this.gcGroup = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcKeyword = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcCampaignName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcMatchTypeString = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcPauseInfo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcStatusInfo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcQualityScore = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcMQualityScore = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcMPriceFactor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcMCurrentBid = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcKeywordPosStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcIsSelected = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcMatchType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcIsExactMatch = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryKeywordPreviewEdit = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.vgridKeywordRankInfo = new DevExpress.XtraVerticalGrid.VGridControl();
            this.editorRowCurrentBid = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.editorRowPosition = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.editorRowDate = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.panel1 = new System.Windows.Forms.Panel();
            this.comboBoxEditDeviceType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.keywordRankComparisonChart = new KeywordRankComparisonChart();
            ((System.ComponentModel.ISupportInitialize)(this.gridKeywordsInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvKeywords)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryKeywordPreviewEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vgridKeywordRankInfo)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditDeviceType.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTaskNameTitle
            // 
            this.lblTaskNameTitle.Location = new System.Drawing.Point(13, 12);
            this.lblTaskNameTitle.Name = "lblTaskNameTitle";
            this.lblTaskNameTitle.Size = new System.Drawing.Size(60, 14);
            this.lblTaskNameTitle.TabIndex = 0;
            this.lblTaskNameTitle.Text = "任务名称：";
            // 
            // lblTaskName
            // 
            this.lblTaskName.Location = new System.Drawing.Point(79, 12);
            this.lblTaskName.Name = "lblTaskName";
            this.lblTaskName.Size = new System.Drawing.Size(72, 14);
            this.lblTaskName.TabIndex = 1;
            this.lblTaskName.Text = "获取排名任务";
            // 
            // gridKeywordsInfo
            // 
            this.gridKeywordsInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridKeywordsInfo.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.gridKeywordsInfo.Location = new System.Drawing.Point(12, 34);
            this.gridKeywordsInfo.MainView = this.grvKeywords;
            this.gridKeywordsInfo.Margin = new System.Windows.Forms.Padding(1);
            this.gridKeywordsInfo.Name = "gridKeywordsInfo";
            this.gridKeywordsInfo.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryKeywordPreviewEdit});
            this.gridKeywordsInfo.Size = new System.Drawing.Size(672, 170);
            this.gridKeywordsInfo.TabIndex = 26;
            this.gridKeywordsInfo.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grvKeywords});
            // 
            // grvKeywords
            // 
            this.grvKeywords.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcCampaignName,
            this.gcGroup,
            this.gcKeyword,
            this.gcMatchTypeString,
            this.gcPauseInfo,
            this.gcStatusInfo,
            this.gcQualityScore,
            this.gcMQualityScore,
            this.gcPrice,
            this.gcMPriceFactor,
            this.gcMCurrentBid,
            this.gcKeywordPosStatus,
            this.gcIsSelected,
            this.gcMatchType,
            this.gcIsExactMatch});
            this.grvKeywords.EnableSelectionChanged = true;
            this.grvKeywords.FixedLineWidth = 1;
            this.grvKeywords.GridControl = this.gridKeywordsInfo;
            this.grvKeywords.Name = "grvKeywords";
            this.grvKeywords.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.MouseDownFocused;
            this.grvKeywords.OptionsCustomization.AllowFilter = false;
            this.grvKeywords.OptionsCustomization.AllowGroup = false;
            this.grvKeywords.OptionsCustomization.AllowQuickHideColumns = false;
            this.grvKeywords.OptionsLayout.Columns.StoreAllOptions = true;
            this.grvKeywords.OptionsLayout.StoreAllOptions = true;
            this.grvKeywords.OptionsLayout.StoreAppearance = true;
            this.grvKeywords.OptionsMenu.EnableColumnMenu = false;
            this.grvKeywords.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.grvKeywords.OptionsSelection.MultiSelect = true;
            this.grvKeywords.OptionsView.ShowGroupPanel = false;
            this.grvKeywords.OptionsView.ShowIndicator = false;
            // 
            // gcGroup
            // 
            this.gcGroup.Caption = "推广单元名称";
            this.gcGroup.FieldName = "AdGroupName";
            this.gcGroup.Name = "gcGroup";
            this.gcGroup.OptionsColumn.AllowEdit = false;
            this.gcGroup.OptionsColumn.ReadOnly = true;
            this.gcGroup.Visible = true;
            this.gcGroup.VisibleIndex = 0;
            this.gcGroup.Width = 120;
            // 
            // gcKeyword
            // 
            this.gcKeyword.AppearanceCell.Options.UseTextOptions = true;
            this.gcKeyword.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gcKeyword.Caption = "关键词名称";
            this.gcKeyword.FieldName = "Keyword";
            this.gcKeyword.MaxWidth = 400;
            this.gcKeyword.MinWidth = 150;
            this.gcKeyword.Name = "gcKeyword";
            this.gcKeyword.OptionsColumn.AllowEdit = false;
            this.gcKeyword.OptionsColumn.ReadOnly = true;
            this.gcKeyword.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            this.gcKeyword.Tag = "0";
            this.gcKeyword.Visible = true;
            this.gcKeyword.VisibleIndex = 1;
            this.gcKeyword.Width = 150;
            // 
            // gcCampaignName
            // 
            this.gcCampaignName.Caption = "推广计划名称";
            this.gcCampaignName.FieldName = "CampaignName";
            this.gcCampaignName.Name = "gcCampaignName";
            this.gcCampaignName.OptionsColumn.AllowEdit = false;
            this.gcCampaignName.OptionsColumn.ReadOnly = true;
            this.gcCampaignName.Tag = "";
            this.gcCampaignName.Visible = true;
            this.gcCampaignName.VisibleIndex = 0;
            this.gcCampaignName.Width = 120;
            // 
            // gcMatchTypeString
            // 
            this.gcMatchTypeString.Caption = "匹配类型";
            this.gcMatchTypeString.FieldName = "MatchTypeString";
            this.gcMatchTypeString.Name = "gcMatchTypeString";
            this.gcMatchTypeString.OptionsColumn.AllowEdit = false;
            this.gcMatchTypeString.OptionsColumn.ReadOnly = true;
            this.gcMatchTypeString.Visible = true;
            this.gcMatchTypeString.VisibleIndex = 2;
            // 
            // gcPauseInfo
            // 
            this.gcPauseInfo.Caption = "启用/暂停";
            this.gcPauseInfo.FieldName = "PauseInfo";
            this.gcPauseInfo.Name = "gcPauseInfo";
            this.gcPauseInfo.OptionsColumn.AllowEdit = false;
            this.gcPauseInfo.OptionsColumn.ReadOnly = true;
            // 
            // gcStatusInfo
            // 
            this.gcStatusInfo.Caption = "关键词状态";
            this.gcStatusInfo.FieldName = "StatusInfo";
            this.gcStatusInfo.Name = "gcStatusInfo";
            this.gcStatusInfo.OptionsColumn.AllowEdit = false;
            this.gcStatusInfo.OptionsColumn.ReadOnly = true;
            this.gcStatusInfo.Width = 100;
            // 
            // gcQualityScore
            // 
            this.gcQualityScore.Caption = "PC质量度";
            this.gcQualityScore.FieldName = "QualityScore";
            this.gcQualityScore.MaxWidth = 75;
            this.gcQualityScore.MinWidth = 75;
            this.gcQualityScore.Name = "gcQualityScore";
            this.gcQualityScore.OptionsColumn.AllowEdit = false;
            this.gcQualityScore.OptionsColumn.ReadOnly = true;
            this.gcQualityScore.Visible = true;
            this.gcQualityScore.VisibleIndex = 3;
            // 
            // gcMQualityScore
            // 
            this.gcMQualityScore.Caption = "移动质量度";
            this.gcMQualityScore.FieldName = "MQualityScore";
            this.gcMQualityScore.MaxWidth = 75;
            this.gcMQualityScore.MinWidth = 75;
            this.gcMQualityScore.Name = "gcMQualityScore";
            this.gcMQualityScore.OptionsColumn.AllowEdit = false;
            this.gcMQualityScore.OptionsColumn.ReadOnly = true;
            // 
            // gcPrice
            // 
            this.gcPrice.Caption = "计算机出价";
            this.gcPrice.FieldName = "CurrentBid";
            this.gcPrice.Name = "gcPrice";
            this.gcPrice.OptionsColumn.AllowEdit = false;
            this.gcPrice.OptionsColumn.ReadOnly = true;
            this.gcPrice.Width = 100;
            // 
            // gcMPriceFactor
            // 
            this.gcMPriceFactor.Caption = "移动出价比例";
            this.gcMPriceFactor.FieldName = "MPriceFactor";
            this.gcMPriceFactor.Name = "gcMPriceFactor";
            this.gcMPriceFactor.OptionsColumn.AllowEdit = false;
            this.gcMPriceFactor.OptionsColumn.ReadOnly = true;
            this.gcMPriceFactor.Width = 100;
            // 
            // gcMCurrentBid
            // 
            this.gcMCurrentBid.Caption = "移动出价";
            this.gcMCurrentBid.FieldName = "MCurrentBid";
            this.gcMCurrentBid.Name = "gcMCurrentBid";
            this.gcMCurrentBid.OptionsColumn.AllowEdit = false;
            this.gcMCurrentBid.OptionsColumn.ReadOnly = true;
            // 
            // gcKeywordPosStatus
            // 
            this.gcKeywordPosStatus.Caption = "获取状态";
            this.gcKeywordPosStatus.FieldName = "KeywordGetPosStatus";
            this.gcKeywordPosStatus.Name = "gcKeywordPosStatus";
            this.gcKeywordPosStatus.OptionsColumn.AllowEdit = false;
            this.gcKeywordPosStatus.OptionsColumn.ReadOnly = true;
            this.gcKeywordPosStatus.Width = 100;
            // 
            // gcIsSelected
            // 
            this.gcIsSelected.FieldName = "Checked";
            this.gcIsSelected.Name = "gcIsSelected";
            // 
            // gcMatchType
            // 
            this.gcMatchType.Caption = "匹配类型";
            this.gcMatchType.FieldName = "MatchType";
            this.gcMatchType.Name = "gcMatchType";
            this.gcMatchType.OptionsColumn.AllowEdit = false;
            this.gcMatchType.OptionsColumn.ReadOnly = true;
            // 
            // gcIsExactMatch
            // 
            this.gcIsExactMatch.Caption = "IsExactMatch";
            this.gcIsExactMatch.FieldName = "IsExactMatch";
            this.gcIsExactMatch.Name = "gcIsExactMatch";
            this.gcIsExactMatch.OptionsColumn.AllowEdit = false;
            this.gcIsExactMatch.OptionsColumn.ReadOnly = true;
            // 
            // repositoryKeywordPreviewEdit
            // 
            this.repositoryKeywordPreviewEdit.AutoHeight = false;
            this.repositoryKeywordPreviewEdit.Name = "repositoryKeywordPreviewEdit";
            this.repositoryKeywordPreviewEdit.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // vgridKeywordRankInfo
            // 
            this.vgridKeywordRankInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.vgridKeywordRankInfo.Appearance.ReadOnlyRecordValue.BorderColor = System.Drawing.Color.Black;
            this.vgridKeywordRankInfo.Appearance.ReadOnlyRecordValue.ForeColor = System.Drawing.Color.Black;
            this.vgridKeywordRankInfo.Appearance.ReadOnlyRecordValue.Options.UseBorderColor = true;
            this.vgridKeywordRankInfo.Appearance.ReadOnlyRecordValue.Options.UseForeColor = true;
            this.vgridKeywordRankInfo.Appearance.ReadOnlyRow.BorderColor = System.Drawing.Color.Black;
            this.vgridKeywordRankInfo.Appearance.ReadOnlyRow.ForeColor = System.Drawing.Color.Black;
            this.vgridKeywordRankInfo.Appearance.ReadOnlyRow.Options.UseBorderColor = true;
            this.vgridKeywordRankInfo.Appearance.ReadOnlyRow.Options.UseForeColor = true;
            this.vgridKeywordRankInfo.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.vgridKeywordRankInfo.Location = new System.Drawing.Point(12, 469);
            this.vgridKeywordRankInfo.Name = "vgridKeywordRankInfo";
            this.vgridKeywordRankInfo.OptionsView.ShowButtons = false;
            this.vgridKeywordRankInfo.RecordWidth = 85;
            this.vgridKeywordRankInfo.RowHeaderWidth = 65;
            this.vgridKeywordRankInfo.Rows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.editorRowCurrentBid,
            this.editorRowPosition,
            this.editorRowDate});
            this.vgridKeywordRankInfo.Size = new System.Drawing.Size(887, 73);
            this.vgridKeywordRankInfo.TabIndex = 28;
            this.vgridKeywordRankInfo.CustomDrawRowValueCell += new DevExpress.XtraVerticalGrid.Events.CustomDrawRowValueCellEventHandler(this.vgridKeywordRankInfo_CustomDrawRowValueCell);
            // 
            // editorRowCurrentBid
            // 
            this.editorRowCurrentBid.Appearance.BackColor = System.Drawing.Color.White;
            this.editorRowCurrentBid.Appearance.BorderColor = System.Drawing.Color.Black;
            this.editorRowCurrentBid.Appearance.ForeColor = System.Drawing.Color.Black;
            this.editorRowCurrentBid.Appearance.Options.UseBackColor = true;
            this.editorRowCurrentBid.Appearance.Options.UseBorderColor = true;
            this.editorRowCurrentBid.Appearance.Options.UseForeColor = true;
            this.editorRowCurrentBid.Appearance.Options.UseTextOptions = true;
            this.editorRowCurrentBid.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.editorRowCurrentBid.Name = "editorRowCurrentBid";
            this.editorRowCurrentBid.OptionsRow.AllowFocus = false;
            this.editorRowCurrentBid.OptionsRow.AllowMove = false;
            this.editorRowCurrentBid.Properties.Caption = "出价";
            this.editorRowCurrentBid.Properties.FieldName = "CurrentBid";
            this.editorRowCurrentBid.Properties.ReadOnly = true;
            // 
            // editorRowPosition
            // 
            this.editorRowPosition.Appearance.BorderColor = System.Drawing.Color.Black;
            this.editorRowPosition.Appearance.ForeColor = System.Drawing.Color.Black;
            this.editorRowPosition.Appearance.Options.UseBorderColor = true;
            this.editorRowPosition.Appearance.Options.UseForeColor = true;
            this.editorRowPosition.Appearance.Options.UseTextOptions = true;
            this.editorRowPosition.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.editorRowPosition.Name = "editorRowPosition";
            this.editorRowPosition.OptionsRow.AllowFocus = false;
            this.editorRowPosition.OptionsRow.AllowMove = false;
            this.editorRowPosition.Properties.Caption = "排名";
            this.editorRowPosition.Properties.FieldName = "Position";
            this.editorRowPosition.Properties.ReadOnly = true;
            // 
            // editorRowDate
            // 
            this.editorRowDate.Appearance.BorderColor = System.Drawing.Color.Black;
            this.editorRowDate.Appearance.Options.UseBorderColor = true;
            this.editorRowDate.Appearance.Options.UseTextOptions = true;
            this.editorRowDate.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.editorRowDate.Name = "editorRowDate";
            this.editorRowDate.OptionsRow.AllowFocus = false;
            this.editorRowDate.OptionsRow.AllowMove = false;
            this.editorRowDate.Properties.Caption = "时间";
            this.editorRowDate.Properties.FieldName = "Date";
            this.editorRowDate.Properties.Format.FormatString = "HH:mm";
            this.editorRowDate.Properties.Format.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.editorRowDate.Properties.ReadOnly = true;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.comboBoxEditDeviceType);
            this.panel1.Location = new System.Drawing.Point(13, 208);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(886, 23);
            this.panel1.TabIndex = 34;
            // 
            // comboBoxEditDeviceType
            // 
            this.comboBoxEditDeviceType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxEditDeviceType.Location = new System.Drawing.Point(785, 1);
            this.comboBoxEditDeviceType.Name = "comboBoxEditDeviceType";
            this.comboBoxEditDeviceType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditDeviceType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditDeviceType.Size = new System.Drawing.Size(101, 21);
            this.comboBoxEditDeviceType.TabIndex = 31;
            // 
            // keywordRankComparisonChart
            // 
            this.keywordRankComparisonChart.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.keywordRankComparisonChart.Location = new System.Drawing.Point(13, 232);
            this.keywordRankComparisonChart.Name = "keywordRankComparisonChart";
            this.keywordRankComparisonChart.Size = new System.Drawing.Size(886, 231);
            this.keywordRankComparisonChart.TabIndex = 35;
            // 
            // TaskKeywordReportWindow
            // 
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(913, 550);
            this.Controls.Add(this.keywordRankComparisonChart);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.vgridKeywordRankInfo);
            this.Controls.Add(this.gridKeywordsInfo);
            this.Controls.Add(this.lblTaskName);
            this.Controls.Add(this.lblTaskNameTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TaskKeywordReportWindow";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "任务报告";
            ((System.ComponentModel.ISupportInitialize)(this.gridKeywordsInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvKeywords)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryKeywordPreviewEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vgridKeywordRankInfo)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditDeviceType.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl lblTaskNameTitle;
        private DevExpress.XtraEditors.LabelControl lblTaskName;
        private DevExpress.XtraGrid.GridControl gridKeywordsInfo;
        private DevGridView grvKeywords;
        private DevExpress.XtraGrid.Columns.GridColumn gcKeyword;
        private DevExpress.XtraGrid.Columns.GridColumn gcGroup;
        private DevExpress.XtraGrid.Columns.GridColumn gcCampaignName;
        private DevExpress.XtraGrid.Columns.GridColumn gcMatchTypeString;
        private DevExpress.XtraGrid.Columns.GridColumn gcPauseInfo;
        private DevExpress.XtraGrid.Columns.GridColumn gcStatusInfo;
        private DevExpress.XtraGrid.Columns.GridColumn gcQualityScore;
        private DevExpress.XtraGrid.Columns.GridColumn gcMQualityScore;
        private DevExpress.XtraGrid.Columns.GridColumn gcPrice;
        private DevExpress.XtraGrid.Columns.GridColumn gcMPriceFactor;
        private DevExpress.XtraGrid.Columns.GridColumn gcMCurrentBid;
        private DevExpress.XtraGrid.Columns.GridColumn gcKeywordPosStatus;
        private DevExpress.XtraGrid.Columns.GridColumn gcIsSelected;
        private DevExpress.XtraGrid.Columns.GridColumn gcMatchType;
        private DevExpress.XtraGrid.Columns.GridColumn gcIsExactMatch;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryKeywordPreviewEdit;
        private DevExpress.XtraVerticalGrid.VGridControl vgridKeywordRankInfo;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow editorRowCurrentBid;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow editorRowPosition;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow editorRowDate;
        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditDeviceType;
        private KeywordRankComparisonChart keywordRankComparisonChart;
    }
}
