namespace veldaBex.Search.RankHelper.UI.Controls
{
    partial class KeywordsAddControl
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraTreeList.StyleFormatConditions.StyleFormatCondition styleFormatCondition1 = new DevExpress.XtraTreeList.StyleFormatConditions.StyleFormatCondition();
            DevExpress.XtraTreeList.StyleFormatConditions.StyleFormatCondition styleFormatCondition2 = new DevExpress.XtraTreeList.StyleFormatConditions.StyleFormatCondition();
            DevExpress.XtraTreeList.StyleFormatConditions.StyleFormatCondition styleFormatCondition3 = new DevExpress.XtraTreeList.StyleFormatConditions.StyleFormatCondition();
            this.treeColumnIsFitFindText = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeColumnFitFindText = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tabMainControl = new DevExpress.XtraTab.XtraTabControl();
            this.xtpObjectTree = new DevExpress.XtraTab.XtraTabPage();
            this.btnRefresh = new DevExpress.XtraEditors.SimpleButton();
            this.searchTextBox = new SearchTextBox();
            this.treeListAccounts = new DevExpress.XtraTreeList.TreeList();
            this.treeColumnName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.xtpSearch = new DevExpress.XtraTab.XtraTabPage();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnRefreshSearchScope = new DevExpress.XtraEditors.SimpleButton();
            this.label1 = new System.Windows.Forms.Label();
            this.treeListSearchScope = new DevExpress.XtraTreeList.TreeList();
            this.scopeTreeListColumnName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtKeywords = new DevExpress.XtraEditors.MemoEdit();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblInputKeywordsCount = new System.Windows.Forms.Label();
            this.btnSearchAdd = new DevExpress.XtraEditors.SimpleButton();
            this.xtpMonitorFolder = new DevExpress.XtraTab.XtraTabPage();
            this.labelNoFolder = new System.Windows.Forms.Label();
            this.treeListMonitorFolder = new DevExpress.XtraTreeList.TreeList();
            this.treeColumnFolderName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.btnRefreshFolder = new DevExpress.XtraEditors.SimpleButton();
            this.searchTextBoxFolder = new SearchTextBox();
            this.xtpImport = new DevExpress.XtraTab.XtraTabPage();
            this.picHelp = new DevExpress.XtraEditors.PictureEdit();
            this.btnFileAdd = new DevExpress.XtraEditors.SimpleButton();
            this.btnImport = new DevExpress.XtraEditors.SimpleButton();
            this.gridKeywords = new DevExpress.XtraGrid.GridControl();
            this.grvKeywords = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.ColumnKeywordName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ColumnCampaignName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ColumnAdGroup = new DevExpress.XtraGrid.Columns.GridColumn();
            this.label4 = new System.Windows.Forms.Label();
            this.xtpObjectManualInput = new DevExpress.XtraTab.XtraTabPage();
            this.panel5 = new System.Windows.Forms.Panel();
            this.lblManualKeywordsCount = new System.Windows.Forms.Label();
            this.btnManualAdd = new DevExpress.XtraEditors.SimpleButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.txtManualKeywords = new DevExpress.XtraEditors.MemoEdit();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.tabMainControl)).BeginInit();
            this.tabMainControl.SuspendLayout();
            this.xtpObjectTree.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeListAccounts)).BeginInit();
            this.xtpSearch.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeListSearchScope)).BeginInit();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtKeywords.Properties)).BeginInit();
            this.panel1.SuspendLayout();
            this.xtpMonitorFolder.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeListMonitorFolder)).BeginInit();
            this.xtpImport.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picHelp.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridKeywords)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvKeywords)).BeginInit();
            this.xtpObjectManualInput.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtManualKeywords.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // treeColumnIsFitFindText
            // 
            this.treeColumnIsFitFindText.Caption = "FitFindText";
            this.treeColumnIsFitFindText.FieldName = "FitFindText";
            this.treeColumnIsFitFindText.Name = "treeColumnIsFitFindText";
            // 
            // treeColumnFitFindText
            // 
            this.treeColumnFitFindText.Caption = "FitFindText";
            this.treeColumnFitFindText.FieldName = "FitFindText";
            this.treeColumnFitFindText.Name = "treeColumnFitFindText";
            // 
            // tabMainControl
            // 
            this.tabMainControl.Appearance.BackColor = System.Drawing.Color.White;
            this.tabMainControl.Appearance.Options.UseBackColor = true;
            this.tabMainControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMainControl.Font = new System.Drawing.Font("Tahoma", 9F);
            this.tabMainControl.Location = new System.Drawing.Point(0, 0);
            this.tabMainControl.Name = "tabMainControl";
            this.tabMainControl.SelectedTabPage = this.xtpObjectTree;
            this.tabMainControl.Size = new System.Drawing.Size(309, 628);
            this.tabMainControl.TabIndex = 0;
            this.tabMainControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtpObjectTree,
            this.xtpSearch,
            this.xtpMonitorFolder,
            this.xtpImport,
            this.xtpObjectManualInput});
            this.tabMainControl.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.tabMainControl_SelectedPageChanged);
            // 
            // xtpObjectTree
            // 
            this.xtpObjectTree.Controls.Add(this.btnRefresh);
            this.xtpObjectTree.Controls.Add(this.searchTextBox);
            this.xtpObjectTree.Controls.Add(this.treeListAccounts);
            this.xtpObjectTree.Name = "xtpObjectTree";
            this.xtpObjectTree.Size = new System.Drawing.Size(303, 601);
            this.xtpObjectTree.Text = "账户选择";
            // 
            // btnRefresh
            // 
            this.btnRefresh.AllowFocus = false;
            this.btnRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefresh.Image = Resource.Refresh_16;
            this.btnRefresh.Location = new System.Drawing.Point(269, 3);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(26, 23);
            this.btnRefresh.TabIndex = 20;
            this.toolTip.SetToolTip(this.btnRefresh, "刷新帐户结构");
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // searchTextBox
            // 
            this.searchTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.searchTextBox.IsAlowSearchSpace = false;
            this.searchTextBox.Location = new System.Drawing.Point(3, 3);
            this.searchTextBox.Name = "searchTextBox";
            this.searchTextBox.Size = new System.Drawing.Size(259, 27);
            this.searchTextBox.TabIndex = 18;
            this.searchTextBox.UseClearButton = false;
            // 
            // treeListAccounts
            // 
            this.treeListAccounts.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.treeListAccounts.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeColumnName,
            this.treeColumnIsFitFindText});
            styleFormatCondition1.Appearance.ForeColor = System.Drawing.Color.FromArgb(204, 0, 0);
            styleFormatCondition1.Appearance.Options.UseForeColor = true;
            styleFormatCondition1.ApplyToRow = true;
            styleFormatCondition1.Column = this.treeColumnIsFitFindText;
            styleFormatCondition1.Condition = DevExpress.XtraGrid.FormatConditionEnum.Equal;
            styleFormatCondition1.Value1 = true;
            this.treeListAccounts.FormatConditions.AddRange(new DevExpress.XtraTreeList.StyleFormatConditions.StyleFormatCondition[] {
            styleFormatCondition1});
            this.treeListAccounts.Location = new System.Drawing.Point(3, 36);
            this.treeListAccounts.Name = "treeListAccounts";
            this.treeListAccounts.OptionsBehavior.AllowIndeterminateCheckState = true;
            this.treeListAccounts.OptionsMenu.EnableColumnMenu = false;
            this.treeListAccounts.OptionsMenu.EnableFooterMenu = false;
            this.treeListAccounts.OptionsPrint.AutoWidth = false;
            this.treeListAccounts.OptionsPrint.PrintHorzLines = false;
            this.treeListAccounts.OptionsPrint.PrintImages = false;
            this.treeListAccounts.OptionsPrint.PrintPageHeader = false;
            this.treeListAccounts.OptionsPrint.PrintReportFooter = false;
            this.treeListAccounts.OptionsPrint.PrintTree = false;
            this.treeListAccounts.OptionsPrint.PrintVertLines = false;
            this.treeListAccounts.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.treeListAccounts.OptionsView.ShowCheckBoxes = true;
            this.treeListAccounts.OptionsView.ShowColumns = false;
            this.treeListAccounts.OptionsView.ShowFocusedFrame = false;
            this.treeListAccounts.OptionsView.ShowHorzLines = false;
            this.treeListAccounts.OptionsView.ShowIndentAsRowStyle = true;
            this.treeListAccounts.OptionsView.ShowIndicator = false;
            this.treeListAccounts.OptionsView.ShowVertLines = false;
            this.treeListAccounts.PreviewFieldName = "ParentID";
            this.treeListAccounts.Size = new System.Drawing.Size(295, 556);
            this.treeListAccounts.TabIndex = 17;
            this.treeListAccounts.UseDisabledStatePainter = false;
            this.treeListAccounts.BeforeCheckNode += new DevExpress.XtraTreeList.CheckNodeEventHandler(this.treeListAccounts_BeforeCheckNode);
            this.treeListAccounts.AfterCheckNode += new DevExpress.XtraTreeList.NodeEventHandler(this.treeListAccounts_AfterCheckNode);
            // 
            // treeColumnName
            // 
            this.treeColumnName.Caption = "Name";
            this.treeColumnName.FieldName = "Name";
            this.treeColumnName.MinWidth = 33;
            this.treeColumnName.Name = "treeColumnName";
            this.treeColumnName.OptionsColumn.AllowEdit = false;
            this.treeColumnName.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.treeColumnName.OptionsColumn.ReadOnly = true;
            this.treeColumnName.Visible = true;
            this.treeColumnName.VisibleIndex = 0;
            // 
            // xtpSearch
            // 
            this.xtpSearch.Controls.Add(this.tableLayoutPanel1);
            this.xtpSearch.Name = "xtpSearch";
            this.xtpSearch.Size = new System.Drawing.Size(303, 601);
            this.xtpSearch.Text = "账户搜索";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.panel3, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel4, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 57.14286F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 42.85714F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(303, 601);
            this.tableLayoutPanel1.TabIndex = 19;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.btnRefreshSearchScope);
            this.panel3.Controls.Add(this.label1);
            this.panel3.Controls.Add(this.treeListSearchScope);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(3, 3);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(297, 320);
            this.panel3.TabIndex = 22;
            // 
            // btnRefreshSearchScope
            // 
            this.btnRefreshSearchScope.AllowFocus = false;
            this.btnRefreshSearchScope.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefreshSearchScope.Image = Resource.Refresh_16;
            this.btnRefreshSearchScope.Location = new System.Drawing.Point(267, 3);
            this.btnRefreshSearchScope.Name = "btnRefreshSearchScope";
            this.btnRefreshSearchScope.Size = new System.Drawing.Size(26, 23);
            this.btnRefreshSearchScope.TabIndex = 21;
            this.toolTip.SetToolTip(this.btnRefreshSearchScope, "刷新帐户结构");
            this.btnRefreshSearchScope.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(3, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(122, 14);
            this.label1.TabIndex = 8;
            this.label1.Text = "选择搜索范围：";
            // 
            // treeListSearchScope
            // 
            this.treeListSearchScope.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.treeListSearchScope.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.scopeTreeListColumnName});
            styleFormatCondition2.Appearance.ForeColor = System.Drawing.Color.FromArgb(204, 0, 0);
            styleFormatCondition2.Appearance.Options.UseForeColor = true;
            styleFormatCondition2.ApplyToRow = true;
            styleFormatCondition2.Condition = DevExpress.XtraGrid.FormatConditionEnum.Equal;
            styleFormatCondition2.Value1 = true;
            this.treeListSearchScope.FormatConditions.AddRange(new DevExpress.XtraTreeList.StyleFormatConditions.StyleFormatCondition[] {
            styleFormatCondition2});
            this.treeListSearchScope.Location = new System.Drawing.Point(3, 30);
            this.treeListSearchScope.Name = "treeListSearchScope";
            this.treeListSearchScope.OptionsBehavior.AllowIndeterminateCheckState = true;
            this.treeListSearchScope.OptionsMenu.EnableColumnMenu = false;
            this.treeListSearchScope.OptionsMenu.EnableFooterMenu = false;
            this.treeListSearchScope.OptionsPrint.AutoWidth = false;
            this.treeListSearchScope.OptionsPrint.PrintHorzLines = false;
            this.treeListSearchScope.OptionsPrint.PrintImages = false;
            this.treeListSearchScope.OptionsPrint.PrintPageHeader = false;
            this.treeListSearchScope.OptionsPrint.PrintReportFooter = false;
            this.treeListSearchScope.OptionsPrint.PrintTree = false;
            this.treeListSearchScope.OptionsPrint.PrintVertLines = false;
            this.treeListSearchScope.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.treeListSearchScope.OptionsView.ShowCheckBoxes = true;
            this.treeListSearchScope.OptionsView.ShowColumns = false;
            this.treeListSearchScope.OptionsView.ShowFocusedFrame = false;
            this.treeListSearchScope.OptionsView.ShowHorzLines = false;
            this.treeListSearchScope.OptionsView.ShowIndentAsRowStyle = true;
            this.treeListSearchScope.OptionsView.ShowIndicator = false;
            this.treeListSearchScope.OptionsView.ShowVertLines = false;
            this.treeListSearchScope.PreviewFieldName = "ParentID";
            this.treeListSearchScope.Size = new System.Drawing.Size(294, 286);
            this.treeListSearchScope.TabIndex = 18;
            this.treeListSearchScope.UseDisabledStatePainter = false;
            this.treeListSearchScope.BeforeCheckNode += new DevExpress.XtraTreeList.CheckNodeEventHandler(this.treeListSearchScope_BeforeCheckNode);
            this.treeListSearchScope.AfterCheckNode += new DevExpress.XtraTreeList.NodeEventHandler(this.treeListSearchScope_AfterCheckNode);
            // 
            // scopeTreeListColumnName
            // 
            this.scopeTreeListColumnName.Caption = "Name";
            this.scopeTreeListColumnName.FieldName = "Name";
            this.scopeTreeListColumnName.MinWidth = 33;
            this.scopeTreeListColumnName.Name = "scopeTreeListColumnName";
            this.scopeTreeListColumnName.OptionsColumn.AllowEdit = false;
            this.scopeTreeListColumnName.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.scopeTreeListColumnName.OptionsColumn.ReadOnly = true;
            this.scopeTreeListColumnName.Visible = true;
            this.scopeTreeListColumnName.VisibleIndex = 0;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.label3);
            this.panel4.Controls.Add(this.label2);
            this.panel4.Controls.Add(this.txtKeywords);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(3, 329);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(297, 239);
            this.panel4.TabIndex = 22;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(27, 16);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(149, 14);
            this.label3.TabIndex = 17;
            this.label3.Text = "[整形]表示该词是模糊搜索";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(127, 14);
            this.label2.TabIndex = 8;
            this.label2.Text = "输入要添加的关键词：";
            // 
            // txtKeywords
            // 
            this.txtKeywords.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtKeywords.EditValue = "";
            this.txtKeywords.Location = new System.Drawing.Point(5, 33);
            this.txtKeywords.Name = "txtKeywords";
            this.txtKeywords.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this.txtKeywords.Properties.Appearance.Options.UseFont = true;
            this.txtKeywords.Properties.Appearance.Options.UseForeColor = true;
            this.txtKeywords.Properties.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtKeywords.Properties.WordWrap = false;
            this.txtKeywords.Size = new System.Drawing.Size(289, 202);
            this.txtKeywords.TabIndex = 16;
            this.txtKeywords.EditValueChanged += new System.EventHandler(this.txtKeywords_EditValueChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblInputKeywordsCount);
            this.panel1.Controls.Add(this.btnSearchAdd);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 574);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(297, 24);
            this.panel1.TabIndex = 19;
            // 
            // lblInputKeywordsCount
            // 
            this.lblInputKeywordsCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblInputKeywordsCount.Location = new System.Drawing.Point(1, 3);
            this.lblInputKeywordsCount.Name = "lblInputKeywordsCount";
            this.lblInputKeywordsCount.Size = new System.Drawing.Size(100, 21);
            this.lblInputKeywordsCount.TabIndex = 6;
            this.lblInputKeywordsCount.Text = "已输入0词";
            // 
            // btnSearchAdd
            // 
            this.btnSearchAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSearchAdd.Enabled = false;
            this.btnSearchAdd.Location = new System.Drawing.Point(224, 3);
            this.btnSearchAdd.Name = "btnSearchAdd";
            this.btnSearchAdd.Size = new System.Drawing.Size(70, 21);
            this.btnSearchAdd.TabIndex = 15;
            this.btnSearchAdd.Text = "添加";
            this.btnSearchAdd.Click += new System.EventHandler(this.btnSearchAdd_Click);
            // 
            // xtpMonitorFolder
            // 
            this.xtpMonitorFolder.Controls.Add(this.labelNoFolder);
            this.xtpMonitorFolder.Controls.Add(this.treeListMonitorFolder);
            this.xtpMonitorFolder.Controls.Add(this.btnRefreshFolder);
            this.xtpMonitorFolder.Controls.Add(this.searchTextBoxFolder);
            this.xtpMonitorFolder.Name = "xtpMonitorFolder";
            this.xtpMonitorFolder.Size = new System.Drawing.Size(303, 601);
            this.xtpMonitorFolder.Text = "监控文件夹";
            // 
            // labelNoFolder
            // 
            this.labelNoFolder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelNoFolder.Location = new System.Drawing.Point(16, 45);
            this.labelNoFolder.Name = "labelNoFolder";
            this.labelNoFolder.Size = new System.Drawing.Size(246, 62);
            this.labelNoFolder.TabIndex = 23;
            this.labelNoFolder.Text = "没有监控文件夹，若要重试请点击绿色刷新按钮。";
            // 
            // treeListMonitorFolder
            // 
            this.treeListMonitorFolder.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.treeListMonitorFolder.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeColumnFolderName,
            this.treeColumnFitFindText});
            styleFormatCondition3.Appearance.ForeColor = System.Drawing.Color.FromArgb(204, 0, 0);
            styleFormatCondition3.Appearance.Options.UseForeColor = true;
            styleFormatCondition3.ApplyToRow = true;
            styleFormatCondition3.Column = this.treeColumnFitFindText;
            styleFormatCondition3.Condition = DevExpress.XtraGrid.FormatConditionEnum.Equal;
            styleFormatCondition3.Value1 = true;
            this.treeListMonitorFolder.FormatConditions.AddRange(new DevExpress.XtraTreeList.StyleFormatConditions.StyleFormatCondition[] {
            styleFormatCondition3});
            this.treeListMonitorFolder.Location = new System.Drawing.Point(3, 36);
            this.treeListMonitorFolder.Name = "treeListMonitorFolder";
            this.treeListMonitorFolder.OptionsBehavior.AllowIndeterminateCheckState = true;
            this.treeListMonitorFolder.OptionsMenu.EnableColumnMenu = false;
            this.treeListMonitorFolder.OptionsMenu.EnableFooterMenu = false;
            this.treeListMonitorFolder.OptionsPrint.AutoWidth = false;
            this.treeListMonitorFolder.OptionsPrint.PrintHorzLines = false;
            this.treeListMonitorFolder.OptionsPrint.PrintImages = false;
            this.treeListMonitorFolder.OptionsPrint.PrintPageHeader = false;
            this.treeListMonitorFolder.OptionsPrint.PrintReportFooter = false;
            this.treeListMonitorFolder.OptionsPrint.PrintTree = false;
            this.treeListMonitorFolder.OptionsPrint.PrintVertLines = false;
            this.treeListMonitorFolder.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.treeListMonitorFolder.OptionsView.ShowCheckBoxes = true;
            this.treeListMonitorFolder.OptionsView.ShowColumns = false;
            this.treeListMonitorFolder.OptionsView.ShowFocusedFrame = false;
            this.treeListMonitorFolder.OptionsView.ShowHorzLines = false;
            this.treeListMonitorFolder.OptionsView.ShowIndentAsRowStyle = true;
            this.treeListMonitorFolder.OptionsView.ShowIndicator = false;
            this.treeListMonitorFolder.OptionsView.ShowVertLines = false;
            this.treeListMonitorFolder.PreviewFieldName = "ParentID";
            this.treeListMonitorFolder.Size = new System.Drawing.Size(295, 556);
            this.treeListMonitorFolder.TabIndex = 22;
            this.treeListMonitorFolder.UseDisabledStatePainter = false;
            this.treeListMonitorFolder.BeforeCheckNode += new DevExpress.XtraTreeList.CheckNodeEventHandler(this.treeListMonitorFolder_BeforeCheckNode);
            this.treeListMonitorFolder.AfterCheckNode += new DevExpress.XtraTreeList.NodeEventHandler(this.treeListMonitorFolder_AfterCheckNode);
            this.treeListMonitorFolder.CustomDrawNodeCell += new DevExpress.XtraTreeList.CustomDrawNodeCellEventHandler(this.treeListMonitorFolder_CustomDrawNodeCell);
            // 
            // treeColumnFolderName
            // 
            this.treeColumnFolderName.Caption = "Name";
            this.treeColumnFolderName.FieldName = "Name";
            this.treeColumnFolderName.MinWidth = 33;
            this.treeColumnFolderName.Name = "treeColumnFolderName";
            this.treeColumnFolderName.OptionsColumn.AllowEdit = false;
            this.treeColumnFolderName.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.treeColumnFolderName.OptionsColumn.ReadOnly = true;
            this.treeColumnFolderName.Visible = true;
            this.treeColumnFolderName.VisibleIndex = 0;
            // 
            // btnRefreshFolder
            // 
            this.btnRefreshFolder.AllowFocus = false;
            this.btnRefreshFolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefreshFolder.Image = Resource.Refresh_16;
            this.btnRefreshFolder.Location = new System.Drawing.Point(269, 3);
            this.btnRefreshFolder.Name = "btnRefreshFolder";
            this.btnRefreshFolder.Size = new System.Drawing.Size(26, 23);
            this.btnRefreshFolder.TabIndex = 21;
            this.toolTip.SetToolTip(this.btnRefreshFolder, "刷新监控文件夹");
            this.btnRefreshFolder.Click += new System.EventHandler(this.btnRefreshFolder_Click);
            // 
            // searchTextBoxFolder
            // 
            this.searchTextBoxFolder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.searchTextBoxFolder.IsAlowSearchSpace = false;
            this.searchTextBoxFolder.Location = new System.Drawing.Point(3, 3);
            this.searchTextBoxFolder.Name = "searchTextBoxFolder";
            this.searchTextBoxFolder.Size = new System.Drawing.Size(259, 27);
            this.searchTextBoxFolder.TabIndex = 19;
            this.searchTextBoxFolder.UseClearButton = false;
            // 
            // xtpImport
            // 
            this.xtpImport.Controls.Add(this.picHelp);
            this.xtpImport.Controls.Add(this.btnFileAdd);
            this.xtpImport.Controls.Add(this.btnImport);
            this.xtpImport.Controls.Add(this.gridKeywords);
            this.xtpImport.Controls.Add(this.label4);
            this.xtpImport.Name = "xtpImport";
            this.xtpImport.Size = new System.Drawing.Size(303, 601);
            this.xtpImport.Text = "导入";
            // 
            // picHelp
            // 
            this.picHelp.Location = new System.Drawing.Point(205, 14);
            this.picHelp.Name = "picHelp";
            this.picHelp.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.picHelp.Properties.ShowMenu = false;
            this.picHelp.Size = new System.Drawing.Size(21, 20);
            this.picHelp.TabIndex = 18;
            // 
            // btnFileAdd
            // 
            this.btnFileAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFileAdd.Enabled = false;
            this.btnFileAdd.Location = new System.Drawing.Point(229, 568);
            this.btnFileAdd.Name = "btnFileAdd";
            this.btnFileAdd.Size = new System.Drawing.Size(70, 21);
            this.btnFileAdd.TabIndex = 17;
            this.btnFileAdd.Text = "添加";
            this.btnFileAdd.Click += new System.EventHandler(this.btnFileAdd_Click);
            // 
            // btnImport
            // 
            this.btnImport.Location = new System.Drawing.Point(128, 10);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(70, 21);
            this.btnImport.TabIndex = 11;
            this.btnImport.Text = "浏览";
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // gridKeywords
            // 
            this.gridKeywords.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridKeywords.Location = new System.Drawing.Point(6, 41);
            this.gridKeywords.MainView = this.grvKeywords;
            this.gridKeywords.Name = "gridKeywords";
            this.gridKeywords.Size = new System.Drawing.Size(293, 520);
            this.gridKeywords.TabIndex = 10;
            this.gridKeywords.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grvKeywords});
            // 
            // grvKeywords
            // 
            this.grvKeywords.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.ColumnKeywordName,
            this.ColumnCampaignName,
            this.ColumnAdGroup});
            this.grvKeywords.GridControl = this.gridKeywords;
            this.grvKeywords.HorzScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Always;
            this.grvKeywords.Name = "grvKeywords";
            this.grvKeywords.OptionsBehavior.Editable = false;
            this.grvKeywords.OptionsCustomization.AllowColumnMoving = false;
            this.grvKeywords.OptionsCustomization.AllowFilter = false;
            this.grvKeywords.OptionsCustomization.AllowGroup = false;
            this.grvKeywords.OptionsCustomization.AllowQuickHideColumns = false;
            this.grvKeywords.OptionsMenu.EnableColumnMenu = false;
            this.grvKeywords.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.grvKeywords.OptionsSelection.MultiSelect = true;
            this.grvKeywords.OptionsView.ShowGroupPanel = false;
            this.grvKeywords.OptionsView.ShowIndicator = false;
            // 
            // ColumnKeywordName
            // 
            this.ColumnKeywordName.Caption = "关键词名称";
            this.ColumnKeywordName.FieldName = "关键词名称";
            this.ColumnKeywordName.MinWidth = 75;
            this.ColumnKeywordName.Name = "ColumnKeywordName";
            this.ColumnKeywordName.Visible = true;
            this.ColumnKeywordName.VisibleIndex = 2;
            // 
            // ColumnCampaignName
            // 
            this.ColumnCampaignName.Caption = "推广计划名称";
            this.ColumnCampaignName.FieldName = "推广计划名称";
            this.ColumnCampaignName.MinWidth = 75;
            this.ColumnCampaignName.Name = "ColumnCampaignName";
            this.ColumnCampaignName.Visible = true;
            this.ColumnCampaignName.VisibleIndex = 0;
            // 
            // ColumnAdGroup
            // 
            this.ColumnAdGroup.Caption = "推广单元名称";
            this.ColumnAdGroup.FieldName = "推广单元名称";
            this.ColumnAdGroup.MinWidth = 75;
            this.ColumnAdGroup.Name = "ColumnAdGroup";
            this.ColumnAdGroup.Visible = true;
            this.ColumnAdGroup.VisibleIndex = 1;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(2, 14);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(115, 14);
            this.label4.TabIndex = 13;
            this.label4.Text = "选择要导入的文件：";
            // 
            // xtpObjectManualInput
            // 
            this.xtpObjectManualInput.Controls.Add(this.panel5);
            this.xtpObjectManualInput.Controls.Add(this.panel2);
            this.xtpObjectManualInput.Name = "xtpObjectManualInput";
            this.xtpObjectManualInput.Size = new System.Drawing.Size(303, 601);
            this.xtpObjectManualInput.Text = "输入";
            // 
            // panel5
            // 
            this.panel5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel5.Controls.Add(this.lblManualKeywordsCount);
            this.panel5.Controls.Add(this.btnManualAdd);
            this.panel5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.panel5.Location = new System.Drawing.Point(3, 574);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(297, 24);
            this.panel5.TabIndex = 24;
            // 
            // lblManualKeywordsCount
            // 
            this.lblManualKeywordsCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblManualKeywordsCount.Location = new System.Drawing.Point(1, 4);
            this.lblManualKeywordsCount.Name = "lblManualKeywordsCount";
            this.lblManualKeywordsCount.Size = new System.Drawing.Size(100, 21);
            this.lblManualKeywordsCount.TabIndex = 6;
            this.lblManualKeywordsCount.Text = "已输入0词";
            // 
            // btnManualAdd
            // 
            this.btnManualAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnManualAdd.Enabled = false;
            this.btnManualAdd.Location = new System.Drawing.Point(224, 2);
            this.btnManualAdd.Name = "btnManualAdd";
            this.btnManualAdd.Size = new System.Drawing.Size(70, 21);
            this.btnManualAdd.TabIndex = 15;
            this.btnManualAdd.Text = "添加";
            this.btnManualAdd.Click += new System.EventHandler(this.btnManualAdd_Click);
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.Controls.Add(this.label6);
            this.panel2.Controls.Add(this.txtManualKeywords);
            this.panel2.Location = new System.Drawing.Point(3, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(297, 568);
            this.panel2.TabIndex = 23;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(3, 6);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(264, 14);
            this.label6.TabIndex = 8;
            this.label6.Text = "输入要添加的关键词：(每行只能输入1个关键词)";
            // 
            // txtManualKeywords
            // 
            this.txtManualKeywords.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtManualKeywords.EditValue = "";
            this.txtManualKeywords.Location = new System.Drawing.Point(5, 28);
            this.txtManualKeywords.Name = "txtManualKeywords";
            this.txtManualKeywords.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this.txtManualKeywords.Properties.Appearance.Options.UseFont = true;
            this.txtManualKeywords.Properties.Appearance.Options.UseForeColor = true;
            this.txtManualKeywords.Properties.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtManualKeywords.Properties.WordWrap = false;
            this.txtManualKeywords.Size = new System.Drawing.Size(287, 542);
            this.txtManualKeywords.TabIndex = 16;
            this.txtManualKeywords.EditValueChanged += new System.EventHandler(this.txtManualKeywords_EditValueChanged);
            // 
            // KeywordsAddControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.tabMainControl);
            this.Font = new System.Drawing.Font("Tahoma", 9F);
            this.Name = "KeywordsAddControl";
            this.Size = new System.Drawing.Size(309, 628);
            ((System.ComponentModel.ISupportInitialize)(this.tabMainControl)).EndInit();
            this.tabMainControl.ResumeLayout(false);
            this.xtpObjectTree.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeListAccounts)).EndInit();
            this.xtpSearch.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeListSearchScope)).EndInit();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtKeywords.Properties)).EndInit();
            this.panel1.ResumeLayout(false);
            this.xtpMonitorFolder.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeListMonitorFolder)).EndInit();
            this.xtpImport.ResumeLayout(false);
            this.xtpImport.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picHelp.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridKeywords)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvKeywords)).EndInit();
            this.xtpObjectManualInput.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtManualKeywords.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraTab.XtraTabControl tabMainControl;
        private DevExpress.XtraTab.XtraTabPage xtpSearch;
        private DevExpress.XtraTab.XtraTabPage xtpObjectTree;
        private DevExpress.XtraTab.XtraTabPage xtpImport;
        private System.Windows.Forms.Label lblInputKeywordsCount;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ToolTip toolTip;
        private DevExpress.XtraEditors.SimpleButton btnSearchAdd;
        private DevExpress.XtraTreeList.TreeList treeListAccounts;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeColumnName;
        private System.Windows.Forms.Label label4;
        private DevExpress.XtraEditors.SimpleButton btnImport;
        private DevExpress.XtraGrid.GridControl gridKeywords;
        private DevExpress.XtraGrid.Views.Grid.GridView grvKeywords;
        private DevExpress.XtraGrid.Columns.GridColumn ColumnKeywordName;
        private DevExpress.XtraGrid.Columns.GridColumn ColumnCampaignName;
        private DevExpress.XtraGrid.Columns.GridColumn ColumnAdGroup;
        private DevExpress.XtraEditors.SimpleButton btnFileAdd;
        private DevExpress.XtraEditors.MemoEdit txtKeywords;
        private SearchTextBox searchTextBox;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeColumnIsFitFindText;
        private DevExpress.XtraEditors.PictureEdit picHelp;
        private DevExpress.XtraEditors.SimpleButton btnRefresh;
        private System.Windows.Forms.Label label1;
        private DevExpress.XtraTreeList.TreeList treeListSearchScope;
        private DevExpress.XtraTreeList.Columns.TreeListColumn scopeTreeListColumnName;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.SimpleButton btnRefreshSearchScope;
        private System.Windows.Forms.Label label3;
        private DevExpress.XtraTab.XtraTabPage xtpObjectManualInput;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label6;
        private DevExpress.XtraEditors.MemoEdit txtManualKeywords;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label lblManualKeywordsCount;
        private DevExpress.XtraEditors.SimpleButton btnManualAdd;
        private DevExpress.XtraTab.XtraTabPage xtpMonitorFolder;
        private SearchTextBox searchTextBoxFolder;
        private DevExpress.XtraTreeList.TreeList treeListMonitorFolder;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeColumnFolderName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeColumnFitFindText;
        private DevExpress.XtraEditors.SimpleButton btnRefreshFolder;
        private System.Windows.Forms.Label labelNoFolder;
    }
}
