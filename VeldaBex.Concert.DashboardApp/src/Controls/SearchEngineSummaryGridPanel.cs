/*
 * Shows per-account search-engine performance in a dashboard grid, grouped by search engine, with
 * a check box on each row for picking accounts. The constructor copies the engine parameters and
 * builds all columns once. BindingCore, when called, reloads PerformanceData, folds each account's
 * detail items into one summed row, rebinds and regroups the grid, then calls ResetSelectedData.
 * ResetSelectedData copies the row check marks back onto PerformanceData and raises
 * SelectedDataChanged with the checked collections; check box edits and double-clicks go through
 * the same path. Cell text uses each row's CultureInfo, while footer totals use one fixed culture.
 */
namespace VeldaBex.Concert.DashboardApp.Controls
{
    using VeldaBex.Concert.Reporting.Controls;
    using VeldaBex.Concert.SEMObjects;
    using DevExpress.Data;
    using DevExpress.Utils;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Globalization;
    using System.Linq;

    /// <summary>
    /// A dashboard panel whose content control is a DevExpress GridControl holding one
    /// AccountSummaryDataItem row per account collection.
    /// </summary>
    internal class SearchEngineSummaryGridPanel : DashboardPanel
    {
        /// <summary>The searchEngineParams.</summary>
        public List<SearchEngineParam> searchEngineParams;

        /// <summary>
        /// Is raised when the selected data is changed.
        /// </summary>
        public event EventHandler<AccountSummarySelectedSourceChangedEventArgs> SelectedDataChanged;

        /// <summary>
        /// Defines the default culture information of the summary values.
        /// </summary>
        private static CultureInfo defaultAccountSummaryCultureInfo = new CultureInfo("zh-CN");

        /// <summary>
        /// Defines the grid control.
        /// </summary>
        private GridControl gridControl;

        /// <summary>
        ///  Defines the grid view.
        /// </summary>
        private GridView gridView;

        /// <summary>
        /// Defines the column descriptions.
        /// </summary>
        private ColumnDescription[] columnDescriptions;

        /// <summary>
        /// Initializes a new instance of the SearchEngineSummaryGridPanel class.
        /// </summary>
        /// <param name="searchEngineParams">The searchEngineParams.</param>
        /// <param name="startDate">The start date.</param>
        /// <param name="endDate">The end date.</param>
        public SearchEngineSummaryGridPanel(IEnumerable<SearchEngineParam> searchEngineParams, DateTime startDate, DateTime endDate)
        {
            // The enumerable is copied into a new list; its order fixes the image indexes in
            // CreateSearchEngineImageComboBox, and BindingCore looks engine parameters up in it by
            // SearchEngineType.
            this.searchEngineParams = new List<SearchEngineParam>(searchEngineParams);
            this.StartDate = startDate;
            this.EndDate = endDate;
            // The panel title comes from the string resources, not from any engine parameter.
            this.Text = VeldaBex.Concert.StringManagement.Crossover.SR.GetString("DashboardReportControl_PerformanceByLabel");
            // InitializeGrid reads this.gridControl, which CreateContentControl assigns, so that
            // control must already exist by this point or CreateGridView fails on a null
            // reference.
            this.InitializeGrid();
        }

        /// <summary>
        /// Resets the date range.
        /// </summary>
        /// <param name="startDate">The start date.</param>
        /// <param name="endDate">The end date.</param>
        public override void ResetDateRange(DateTime startDate, DateTime endDate)
        {
            // Only forwards to the base implementation; the grid is not rebound here.
            base.ResetDateRange(startDate, endDate);
        }

        /// <summary>
        /// Binds the control.
        /// </summary>
        protected override void BindingCore()
        {
            // ensure that the in the creating thread
            if (this.gridControl.InvokeRequired)
            {
                // Invoke runs BindingCore again on the thread that created the grid and blocks
                // until it finishes; the return stops this call from also touching the grid from
                // the wrong thread.
                this.gridControl.Invoke(new Action(BindingCore));
                return;
            }

            // record the checked status of the data items before refreshing
            Dictionary<long, bool> accountIdExpandDic = new Dictionary<long, bool>();
            // Saves each account's current check state before the data is replaced, keyed by
            // AccountID only. If one AccountID appears twice, for example under two engines with
            // true then false, the later value (false) is what gets restored.
            if (this.PerformanceData != null)
            {
                lock (accountIdExpandDic)
                {
                    lock (this.PerformanceData)
                    {
                        foreach (AccountSummaryDataCollection item in this.PerformanceData)
                        {
                            if (accountIdExpandDic.ContainsKey(item.AccountID))
                            {
                                accountIdExpandDic[item.AccountID] = item.Checked;
                            }
                            else
                            {
                                accountIdExpandDic.Add(item.AccountID, item.Checked);
                            }
                        }
                    }
                }
            }

            // Replaces PerformanceData with freshly loaded collections; the saved dictionary is
            // what carries check marks across the reload.
            this.PerformanceData = DashboardProvider.GetAccountSummaryData(this.searchEngineParams, this.StartDate, this.EndDate);

            // generate the account summary data item for every data collection
            var resultCollection = new List<AccountSummaryDataItem>();
            // Groups the collections by engine so each group key can pick its SearchEngineParam.
            // First throws InvalidOperationException if searchEngineParams holds no entry for a
            // returned engine type.
            var dataCollections = this.PerformanceData.GroupBy(p => p.SearchEngineType);
            foreach (var item in dataCollections)
            {
                foreach (AccountSummaryDataCollection dataCollection in item)
                {
                    // One summary row is built for every collection, so an account appearing under
                    // two engines yields two rows.
                    AccountSummaryDataItem model = new AccountSummaryDataItem(this.searchEngineParams.First(p => p.SearchEngineType == item.Key));
                    // initialize basic information
                    model.AccountName = dataCollection.AccountName;
                    model.AccountID = dataCollection.AccountID;
                    // A saved check state takes precedence. Only accounts absent from the saved
                    // dictionary (the first bind, or newly returned accounts) take their Checked
                    // value from the freshly loaded collection further down.
                    if (accountIdExpandDic.ContainsKey(dataCollection.AccountID))
                    {
                        model.Checked = accountIdExpandDic[dataCollection.AccountID];
                    }

                    model.CultureInfo = dataCollection.CultureInfo;
                    if (!accountIdExpandDic.ContainsKey(dataCollection.AccountID))
                    {
                        model.Checked = dataCollection.Checked;
                    }

                    // calculate the sum data
                    model.Impressions = dataCollection.AccountSummaryItems.Sum(i => i.Impressions);
                    model.Clicks = dataCollection.AccountSummaryItems.Sum(i => i.Clicks);
                    model.TotalCost = dataCollection.AccountSummaryItems.Sum(i => i.TotalCost);
                    foreach (AccountSummaryDataItem datum in dataCollection.AccountSummaryItems)
                    {
                        // Merges conversion stats across all detail items by conversion id; for
                        // example, two items that both hold id 7 with counts 3 and 2 and revenues
                        // 10 and 4 give one entry with Count 5 and Revenue 14.
                        if (datum.ConversionStats != null && datum.ConversionStats.Any())
                        {
                            foreach (KeyValuePair<long, SEMConversionStats> conversion in datum.ConversionStats)
                            {
                                // initialize the conversion data
                                if (!model.ConversionStats.ContainsKey(conversion.Key))
                                {
                                    // The first time an id is seen, an empty entry is created so
                                    // the additions below always find a target.
                                    model.ConversionStats.Add(conversion.Key, new SEMConversionStats() { ConversionId = conversion.Key });
                                }

                                SEMConversionStats semConversionStats = model.ConversionStats[conversion.Key];
                                semConversionStats.Count += conversion.Value.Count;
                                semConversionStats.Revenue += conversion.Value.Revenue;
                            }
                        }
                    }

                    resultCollection.Add(model);
                }
            }

            // The grid is bound to this exact List type; ResetSelectedData casts DataSource back
            // to List<AccountSummaryDataItem>.
            this.gridControl.DataSource = resultCollection;

            // sort and group the summary search data
            this.gridView.BeginSort();
            try
            {
                this.gridView.ClearGrouping();
                // After ClearGrouping, GroupIndex 0 makes SearchEngineType the single grouping
                // level, so rows appear under one group row per engine.
                this.gridView.Columns["SearchEngineType"].GroupIndex = 0;
            }
            finally
            {
                this.gridView.EndSort();
            }

            // Groups are expanded so every account row is visible right after each bind.
            this.gridView.ExpandAllGroups();

            // Raises SelectedDataChanged with the restored selection, so listeners stay in step
            // after every reload.
            this.ResetSelectedData();
        }

        /// <summary>
        /// Creates the search engine image combo box.
        /// </summary>
        /// <returns>The image combo box.</returns>
        private RepositoryItemImageComboBox CreateSearchEngineImageComboBox()
        {
            // Builds the editor that renders a SearchEngineType value as its engine icon, used by
            // the hidden grouping column and shown in group rows.
            RepositoryItemImageComboBox repositoryItemImageComboBox = new RepositoryItemImageComboBox();
            List<DevExpress.XtraEditors.Controls.ImageComboBoxItem> all = new List<DevExpress.XtraEditors.Controls.ImageComboBoxItem>();

            ImageCollection imageCollection = new ImageCollection();

            // Image i is added in the same pass as the item that points to image index i, so item
            // and icon stay paired by their position in searchEngineParams.
            for (int i = 0; i < this.searchEngineParams.Count; i++)
            {
                imageCollection.AddImage(this.searchEngineParams[i].Icon);
                // The ImageComboBoxItem arguments are the description, the value matched against
                // cell values, and the image index.
                all.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem(this.searchEngineParams[i].SearchEngineType.ToString(), this.searchEngineParams[i].SearchEngineType, i));
            }

            repositoryItemImageComboBox.SmallImages = imageCollection;
            repositoryItemImageComboBox.Items.AddRange(all);
            return repositoryItemImageComboBox;
        }

        /// <summary>
        /// Invoke the event selected data changed.
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">The selected data.</param>
        protected void OnSelectedDataChanged(object sender, AccountSummarySelectedSourceChangedEventArgs e)
        {
            // Checking for null avoids a NullReferenceException when nothing has subscribed to
            // SelectedDataChanged.
            if (this.SelectedDataChanged != null)
            {
                this.SelectedDataChanged(sender, e);
            }
        }

        /// <summary>
        /// Creates the grid view.
        /// </summary>
        private void CreateGridView()
        {
            // The view is created and attached as the control's main view before InitializeGrid
            // adds any columns to it.
            this.gridView = new GridView();
            this.gridControl.MainView = this.gridView;
            this.gridControl.ViewCollection.Add(this.gridView);
            this.gridView.OptionsView.ShowGroupPanel = false;
            this.gridView.OptionsView.ShowIndicator = true;
            this.gridView.OptionsView.ShowFooter = true;
            this.gridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView.OptionsCustomization.AllowColumnMoving = false;
            this.gridView.OptionsCustomization.AllowFilter = false;
            this.gridView.OptionsDetail.EnableDetailToolTip = true;

            // no  filter panel
            this.gridView.OptionsFilter.AllowColumnMRUFilterList = false;
            this.gridView.OptionsFilter.AllowFilterEditor = false;
            this.gridView.OptionsFilter.AllowFilterIncrementalSearch = false;
            this.gridView.OptionsFilter.AllowMRUFilterList = false;
            this.gridView.OptionsFind.AllowFindPanel = false;
            this.gridView.OptionsFind.ShowCloseButton = false;

            // remove all the tool tip popups when mouse move over the grid-view
            this.gridView.OptionsHint.ShowCellHints = false;
            this.gridView.OptionsHint.ShowColumnHeaderHints = false;
            this.gridView.OptionsHint.ShowFooterHints = false;

            // remove the popup menu
            this.gridView.OptionsMenu.EnableColumnMenu = false;
            this.gridView.OptionsMenu.EnableFooterMenu = false;
            this.gridView.OptionsMenu.EnableGroupPanelMenu = false;

            // remove menu items
            this.gridView.OptionsMenu.ShowAddNewSummaryItem = DevExpress.Utils.DefaultBoolean.False;
            this.gridView.OptionsMenu.ShowAutoFilterRowItem = false;
            this.gridView.OptionsMenu.ShowDateTimeGroupIntervalItems = false;
            this.gridView.OptionsMenu.ShowGroupSortSummaryItems = false;

            // initialize the appearance
            this.gridView.Appearance.Empty.BackColor = Color.White;
            this.gridView.Appearance.Empty.Options.UseBackColor = true;
            this.gridView.Appearance.HeaderPanel.Font = new Font("Tahoma", 9.75f);
            this.gridView.Appearance.HeaderPanel.Options.UseFont = true;
            this.gridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.gridView.GridControl = this.gridControl;
            this.gridView.GroupFooterShowMode = GroupFooterShowMode.VisibleIfExpanded;
            // In the group row, [#image] draws the group column editor's icon, {1} is the group
            // value's display text and {2} is the group summary text, giving an engine icon, the
            // engine name and a row count such as "(3)".
            this.gridView.GroupFormat = "[#image]{1} {2}";

            // The double-click handler toggles the focused row's check mark; the display-text
            // handler supplies engine names and culture-specific numbers.
            this.gridView.DoubleClick += new EventHandler(this.gridView_DoubleClick);
            this.gridView.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gridView_CustomDrawCell);
            this.gridView.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.gridView_CustomColumnDisplayText);
        }

        /// <summary>
        /// The gridView custom column display text event handler.
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">The event arguments.</param>
        private void gridView_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            // The engine column shows a localized name instead of the enum's own name.
            if (e.Column.FieldName == "SearchEngineType")
            {
                e.DisplayText = GetSearchEngineDisplayText((SearchEngineType)e.Value);
            }
            else if ((e.Column.FieldName != "Checked") && (e.Column.FieldName != "AccountName"))
            {
                // initialize the culture information for every account
                AccountSummaryDataItem item = this.gridView.GetRow(e.RowHandle) as AccountSummaryDataItem;
                // The column's format provider is set to the row's culture, and the value is
                // formatted with that culture. For example, "{0:C2}" with 12.5 under en-US culture
                // gives "$12.50".
                e.Column.DisplayFormat.Format = item.CultureInfo;
                e.DisplayText = string.Format(item.CultureInfo, e.Column.DisplayFormat.FormatString, e.Value);
            }
        }

        /// <summary>
        /// Get the search engine display name by the original search engine type
        /// </summary>
        /// <param name="searchEngineType">the original search engine type</param>
        /// <returns>the display name for the search engine type</returns>
        private static string GetSearchEngineDisplayText(SearchEngineType searchEngineType)
        {
            // Maps each known engine to a resource string; any other SearchEngineType value throws
            // NotSupportedException, so a new engine needs a case here before its rows can be
            // displayed.
            switch (searchEngineType)
            {
                case SearchEngineType.Phoenix:
                    return VeldaBex.Concert.StringManagement.Common.SR.GetString("Phoenix");
                case SearchEngineType.Google:
                    return VeldaBex.Concert.StringManagement.Common.SR.GetString("Google");
                case SearchEngineType.Microsoft:
                    return VeldaBex.Concert.StringManagement.Common.SR.GetString("AdCenter");
                case SearchEngineType.Fenvitor:
                    return VeldaBex.Concert.StringManagement.Common.SR.GetString("Fenvitor");
                default:
                    throw new NotSupportedException(string.Format("Not support the searchEngineType: {0}", searchEngineType.ToString()));
            }
        }

        /// <summary>
        /// The gridView custom draw cell.
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">The event arguments.</param>
        private void gridView_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
        }

        /// <summary>
        /// Initialize the grid.
        /// </summary>
        private void InitializeGrid()
        {
            // The view must exist before columns, summaries and handlers are attached to it.
            this.CreateGridView();

            // The data source is detached and the columns cleared so the columns below are the
            // complete set.
            this.gridControl.DataSource = null;
            this.gridView.Columns.Clear();
            this.gridView.CustomDrawFooterCell += new FooterCellCustomDrawEventHandler(this.gridView_CustomDrawFooterCell);

            // VisibleIndex values are handed out in order: Checked gets 0, AccountName 1, the
            // hidden SearchEngineType 2, and the performance columns start at 3.
            int index = 0;
            RepositoryItemCheckEdit checkEdit = new RepositoryItemCheckEdit();
            // CheckStateChanged fires while the check box editor is still open; the handler
            // commits the value and recomputes the selection.
            checkEdit.CheckStateChanged += new EventHandler(this.checkEdit_CheckStateChanged);
            GridColumn checkColumn = new GridColumn()
            {
                FieldName = "Checked",
                Visible = true,
                Width = 20,
                VisibleIndex = index++,
                ColumnEdit = checkEdit
            };

            // The check column is fixed in place and size and cannot be hidden, but it can be
            // sorted.
            checkColumn.OptionsColumn.AllowMove = false;
            checkColumn.OptionsColumn.AllowShowHide = false;
            checkColumn.OptionsColumn.AllowSize = false;
            checkColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            checkColumn.OptionsColumn.ShowCaption = false;
            this.gridView.Columns.Add(checkColumn);

            GridColumn displayNameColumn = new GridColumn()
            {
                Caption = VeldaBex.Concert.StringManagement.Crossover.SR.GetString("Dashboard_AccountName"),
                FieldName = "AccountName",
                Visible = true,
                Width = 200,
                VisibleIndex = index++
            };
            displayNameColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            displayNameColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            displayNameColumn.AppearanceHeader.Options.UseTextOptions = true;
            displayNameColumn.AppearanceCell.Options.UseTextOptions = true;

            // add summary item
            GridColumnSummaryItem summaryItem = new GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Custom, displayNameColumn.FieldName, VeldaBex.Concert.StringManagement.Crossover.SR.GetString("Dashboard_Total"));
            // Attaching this summary is what places the label in the footer row.
            displayNameColumn.Summary.AddRange(new GridSummaryItem[] { summaryItem });
            this.gridView.Columns.Add(displayNameColumn);

            RepositoryItemImageComboBox repItem = this.CreateSearchEngineImageComboBox();
            // SearchEngineType is invisible as a column and used only for grouping; its image
            // combo box editor supplies the icon in group rows.
            GridColumn groupColumn = new GridColumn()
            {
                Caption = VeldaBex.Concert.StringManagement.Crossover.SR.GetString("Dashboard_MediaType"),
                FieldName = "SearchEngineType",
                Visible = false,
                Width = 20,
                SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom,
                VisibleIndex = index++,
                ColumnEdit = repItem
            };

            groupColumn.OptionsColumn.AllowShowHide = false;
            this.gridView.Columns.Add(groupColumn);

            // The group summary counts the rows in each engine group and formats the count as
            // "(n)", which fills the {2} slot of GroupFormat.
            GridGroupSummaryItem item = new GridGroupSummaryItem();
            item.SummaryType = DevExpress.Data.SummaryItemType.Count;
            item.FieldName = groupColumn.FieldName;
            item.DisplayFormat = "({0})";
            item.ShowInGroupColumnFooter = null;
            this.gridView.GroupSummary.Clear();
            this.gridView.GroupSummary.Add(item);

            // Sorts ascending by SearchEngineType, and the group count argument of 1 makes that
            // sorted column the grouping column too.
            this.gridView.SortInfo.ClearAndAddRange(
                new GridColumnSortInfo[] { new GridColumnSortInfo(
                    this.gridView.Columns["SearchEngineType"], DevExpress.Data.ColumnSortOrder.Ascending) }, 1);
            // All footer summaries of type Custom are resolved in this handler.
            this.gridView.CustomSummaryCalculate += new DevExpress.Data.CustomSummaryEventHandler(this.gridView_CustomSummaryCalculate);

            // Performance columns continue the visible index after the three columns above.
            this.InitializePerformanceColumns(index);

            // Every column except the check box is read-only, so checking is the only edit users
            // can make.
            foreach (GridColumn column in this.gridView.Columns)
            {
                if (column.FieldName != "Checked")
                {
                    column.OptionsColumn.AllowEdit = false;
                }
            }
        }

        /// <summary>
        /// Initialize the performance columns.
        /// </summary>
        /// <param name="index">The index for the visible column.</param>
        private void InitializePerformanceColumns(int index)
        {
            // ColumnDescriptions is virtual, so a derived panel can supply another set of metric
            // columns without changing this loop.
            foreach (ColumnDescription description in this.ColumnDescriptions)
            {
                GridColumn column = new GridColumn()
                {
                    Caption = description.Name,
                    FieldName = description.DataPropertyName,
                    Width = description.Width,
                    Visible = description.Visible,
                    VisibleIndex = index++
                };
                // The format string set here is applied with each row's culture in
                // gridView_CustomColumnDisplayText.
                column.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
                column.DisplayFormat.FormatString = description.Format;

                column.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
                column.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
                column.AppearanceHeader.Options.UseTextOptions = true;
                column.AppearanceCell.Options.UseTextOptions = true;

                // Additive metrics get a plain Sum footer. Ratio metrics get a Custom footer that
                // is derived from the other columns' totals, since summing per-row ratios would
                // give a wrong total.
                if (
                    (column.FieldName == "Impressions")
                    || (column.FieldName == "Clicks")
                    || (column.FieldName == "Conversions")
                    || (column.FieldName == "TotalCost"))
                {
                    GridColumnSummaryItem summaryItem = new GridColumnSummaryItem(
                        DevExpress.Data.SummaryItemType.Sum,
                        column.FieldName,
                        column.DisplayFormat.FormatString);

                    // sum and count use the same culture information
                    summaryItem.Format = defaultAccountSummaryCultureInfo;
                    column.Summary.AddRange(new GridSummaryItem[] { summaryItem });
                }
                else if ((column.FieldName == "CPC")
                    || (column.FieldName == "CostPerConversion")
                    || (column.FieldName == "CTR")
                    || (column.FieldName == "ConversionRate"))
                {
                    GridColumnSummaryItem summaryItem = new GridColumnSummaryItem(
                        DevExpress.Data.SummaryItemType.Custom,
                        column.FieldName,
                        column.DisplayFormat.FormatString);

                    // Custom footers start empty and are filled by CustomSummaryCalculate when the
                    // summary is finalized.
                    column.Summary.AddRange(new GridSummaryItem[] { summaryItem });
                }

                this.gridView.Columns.Add(column);
            }
        }

        /// <summary>
        /// The custom summary calculate event handler.
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">The event arguments.</param>
        private void gridView_CustomSummaryCalculate(object sender, DevExpress.Data.CustomSummaryEventArgs e)
        {
            // Only GridSummaryItem summaries are handled; any other item type is left to the
            // grid's default processing.
            GridSummaryItem item = e.Item as GridSummaryItem;
            if (item == null)
            {
                return;
            }

            // Work is done only in the Finalize stage, because the ratios read finished totals
            // from other footers rather than accumulating values row by row.
            if ((item.SummaryType == DevExpress.Data.SummaryItemType.Custom) && (e.SummaryProcess == DevExpress.Data.CustomSummaryProcess.Finalize))
            {
                // Passing the item lets an override in a derived panel add or change ratio
                // formulas.
                this.CustomSummaryCalculate(item, e);
            }
        }

        /// <summary>
        /// Calculate the special column.
        /// </summary>
        /// <param name="item">The summary item.</param>
        /// <param name="e">The event arguments.</param>
        protected virtual void CustomSummaryCalculate(GridSummaryItem item, CustomSummaryEventArgs e)
        {
            // Every custom footer is formatted with the fixed culture, matching the Sum footers.
            item.Format = defaultAccountSummaryCultureInfo;
            if (item.FieldName == "CPC")
            {
                if (e.TotalValue == null)
                {
                    e.TotalValue = 0;
                }

                // calculate CPC = totalCost / clicks
                object totalCost = this.gridView.Columns["TotalCost"].SummaryItem.SummaryValue;
                object clicks = this.gridView.Columns["Clicks"].SummaryItem.SummaryValue;
                if ((totalCost == null) || (clicks == null))
                {
                    e.TotalValue = 0;
                }

                double dTotalCost = Convert.ToDouble(totalCost);
                double dClicks = Convert.ToDouble(clicks);
                e.TotalValue = dClicks == 0 ? 0 : (dTotalCost / dClicks);
                e.TotalValueReady = true;
            }
            else if (item.FieldName == "CostPerConversion")
            {
                if (e.TotalValue == null)
                {
                    e.TotalValue = 0;
                }

                // calculate Cost-per-conversion
                object totalCost = this.gridView.Columns["TotalCost"].SummaryItem.SummaryValue;
                object conversions = this.gridView.Columns["Conversions"].SummaryItem.SummaryValue;
                if ((totalCost == null) || (conversions == null))
                {
                    e.TotalValue = 0;
                    return;
                }

                double dTotalCost = Convert.ToDouble(totalCost);
                double dConversions = Convert.ToDouble(conversions);
                e.TotalValue = dConversions == 0 ? 0 : (dTotalCost / dConversions);
                e.TotalValueReady = true;
            }
            else if (item.FieldName == "CTR")
            {
                if (e.TotalValue == null)
                {
                    e.TotalValue = 0;
                }

                // CTR divides the clicks total by the impressions total: 50 clicks over 2000
                // impressions gives 0.025, which the "{0:P2}" format shows as 2.50 percent; zero
                // impressions gives 0.
                object impressions = this.gridView.Columns["Impressions"].SummaryItem.SummaryValue;
                object clicks = this.gridView.Columns["Clicks"].SummaryItem.SummaryValue;
                if ((impressions == null) || (clicks == null))
                {
                    e.TotalValue = 0;
                    return;
                }

                double dClicks = Convert.ToDouble(clicks);
                double dImpressions = Convert.ToDouble(impressions);
                e.TotalValue = dImpressions == 0 ? 0 : (dClicks / dImpressions);
                e.TotalValueReady = true;
            }
            else if (item.FieldName == "ConversionRate")
            {
                if (e.TotalValue == null)
                {
                    e.TotalValue = 0;
                }

                // Conversion rate divides the conversions total by the clicks total: 5 over 100
                // gives 0.05, and zero clicks gives 0.
                object conversions = this.gridView.Columns["Conversions"].SummaryItem.SummaryValue;
                object clicks = this.gridView.Columns["Clicks"].SummaryItem.SummaryValue;
                if ((conversions == null) || (clicks == null))
                {
                    e.TotalValue = 0;
                    return;
                }

                double dConversions = Convert.ToDouble(conversions);
                double dClicks = Convert.ToDouble(clicks);
                e.TotalValue = dClicks == 0 ? 0 : (dConversions / dClicks);
                e.TotalValueReady = true;
            }
        }

        /// <summary>
        /// Gets the column descriptions.
        /// </summary>
        protected virtual ColumnDescription[] ColumnDescriptions
        {
            get
            {
                // The descriptions are built on first access and cached in the field, so the
                // resource strings are read only once per panel.
                if (this.columnDescriptions == null)
                {
                    // initialize the column descriptions.
                    this.columnDescriptions = new ColumnDescription[5];
                    // Counts use "{0:N0}", money uses "{0:C2}" and CTR uses "{0:P2}"; the
                    // DataPropertyName values must match AccountSummaryDataItem properties for the
                    // columns to bind.
                    this.columnDescriptions[0] = new ColumnDescription(VeldaBex.Concert.StringManagement.Common.SR.GetString("PerformanceColumn_Impressions"), "Impressions", 100, "{0:N0}", typeof(long), true, false);
                    this.columnDescriptions[1] = new ColumnDescription(VeldaBex.Concert.StringManagement.Common.SR.GetString("PerformanceColumn_Clicks"), "Clicks", 100, "{0:N0}", typeof(long), true, false);
                    this.columnDescriptions[2] = new ColumnDescription(VeldaBex.Concert.StringManagement.Common.SR.GetString("PerformanceColumn_TotalCost"), "TotalCost", 100, "{0:C2}", typeof(decimal), true, false);
                    this.columnDescriptions[3] = new ColumnDescription(VeldaBex.Concert.StringManagement.Common.SR.GetString("PerformanceColumn_CPC"), "CPC", 100, "{0:C2}", typeof(decimal), true, false);
                    this.columnDescriptions[4] = new ColumnDescription(VeldaBex.Concert.StringManagement.Common.SR.GetString("PerformanceColumn_CTR"), "CTR", 100, "{0:P2}", typeof(float), true, false);
                }

                return this.columnDescriptions;
            }
        }

        /// <summary>
        /// The double click event handler of gridView.
        /// </summary>
        /// <param name="sender">the event sender.</param>
        /// <param name="e">The event arguments.</param>
        private void gridView_DoubleClick(object sender, EventArgs e)
        {
            // The row under focus is used; a group row has no data object, so double-clicking one
            // does nothing.
            AccountSummaryDataItem model = this.gridView.GetRow(this.gridView.FocusedRowHandle) as AccountSummaryDataItem;
            if (model == null)
            {
                return;
            }

            // Toggles the row's check mark and then takes the same path as a check box click, so
            // the selection event fires either way.
            model.Checked = !model.Checked;
            this.checkEdit_CheckStateChanged(null, null);
        }

        /// <summary>
        /// Draws the summary data's separator line.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The event arguments.</param>
        private void gridView_CustomDrawFooterCell(object sender, FooterCellCustomDrawEventArgs e)
        {
            Rectangle bounds = e.Bounds;
            // A separator line is drawn at the right edge of every footer cell except the one for
            // the last column in the collection.
            if (e.Column != this.gridView.Columns[this.gridView.Columns.Count - 1])
            {
                e.Graphics.DrawLine(e.Cache.GetPen(Color.LightGray, 1), bounds.X + bounds.Width, bounds.Y, bounds.X + bounds.Width, bounds.Y + bounds.Height);
            }

            // The trailing space keeps the footer text clear of the separator line.
            e.Appearance.DrawString(e.Cache, e.Info.DisplayText + " ", bounds);
            // Setting Handled stops the grid from drawing the footer cell a second time over this
            // custom drawing.
            e.Handled = true;
        }

        /// <summary>
        /// Checks the edit state changed event handler.
        /// </summary>
        /// <param name="sender">the event sender.</param>
        /// <param name="e">the event arguments.</param>
        private void checkEdit_CheckStateChanged(object sender, EventArgs e)
        {
            // Closing the editor and updating the row write the pending check value into the data
            // object before ResetSelectedData reads it.
            this.gridView.CloseEditor();
            this.gridView.UpdateCurrentRow();
            this.ResetSelectedData();
        }

        /// <summary>
        /// Resets the selected data property and raise the SelectedDataChanged event.
        /// </summary>
        private void ResetSelectedData()
        {
            // This cast relies on BindingCore having bound a List<AccountSummaryDataItem>.
            List<AccountSummaryDataItem> dataSourse = this.gridControl.DataSource as List<AccountSummaryDataItem>;
            var selectedSource = new List<AccountSummaryDataCollection>();

            // All collections are unchecked first, so only collections matched by a currently
            // checked row end up with Checked set to true.
            foreach (AccountSummaryDataCollection data in PerformanceData)
            {
                data.Checked = false;
            }

            foreach (AccountSummaryDataItem item in dataSourse)
            {
                if (item.Checked)
                {
                    // Rows and collections are matched on both engine type and AccountID. For
                    // example, checking the Google row of account 5 marks Google's account 5
                    // collection but not a Microsoft collection for the same account.
                    var tmpData = this.PerformanceData.Where(i => i.SearchEngineType == item.SearchEngineType && i.AccountID == item.AccountID);
                    foreach (var data in tmpData)
                    {
                        data.Checked = true;
                    }

                    // The matched collections are also gathered for the event arguments, in row
                    // order.
                    selectedSource.AddRange(
                        this.PerformanceData.Where(
                            i => i.SearchEngineType == item.SearchEngineType && i.AccountID == item.AccountID));
                }
            }

            // The event is raised even when no row is checked, in which case it carries an empty
            // list.
            AccountSummarySelectedSourceChangedEventArgs e = new AccountSummarySelectedSourceChangedEventArgs(selectedSource);
            this.OnSelectedDataChanged(this, e);
        }

        /// <summary>
        /// Ensure a default implementation even during designtime or when no externaldependeny is configured.
        /// </summary>
        /// <param name="data">The data.</param>
        public override void InjectParam(List<AccountSummaryDataCollection> data)
        {
            // Do nothing
        }

        /// <summary>
        /// Create the content control.
        /// </summary>
        /// <returns>the content control</returns>
        protected override System.Windows.Forms.Control CreateContentControl()
        {
            // The control is kept in a field because the grid setup, binding and selection code
            // all work through it.
            this.gridControl = new GridControl();
            return this.gridControl;
        }

        /// <summary>
        /// Refreshs the grid data.
        /// </summary>
        public void RefreshGridData()
        {
            // Makes the grid re-read the current list, for example after row objects change in
            // place, without rebuilding the rows.
            this.gridControl.RefreshDataSource();
        }
    }
}
