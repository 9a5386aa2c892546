/*
 * Turns the user's choices on a search toolbar (quick-search text, a status filter menu, a date
 * range, an order-by pick and an optional reporting filter entry) into a list of FilterCondition
 * objects in GlobalCachedObject.Instance.FilterConditions, and tells listeners through
 * FilterConditionChanged. The constructor builds the designer layout, stops early in the designer,
 * then sets up the filter menu, the date-range button and the order-by drop-down from the injected
 * initializer. State shared across methods includes currentMenuItem (the one checked filter
 * entry), reportingFilterItem with currentPerformanceFilter, and the static reportConditions.
 * InitFilterMenu must run before any CheckFilterMenu call, because CheckFilterMenu dereferences
 * currentMenuItem. InitCustomInformations is the entry point that re-syncs the menus with the
 * global filter list when a detail view is shown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using VeldaBex.Concert.SEMObjectManagement;
using VeldaBex.Search.Presentation.Controls;
using System.ComponentModel;
using VeldaBex.Concert.SEMObjectEditing.Utils;
using VeldaBex.Concert.Common;
using VeldaBex.Concert.Common.Static;
using System.Drawing;
using VeldaBex.Concert.Static;
using VeldaBex.Search.Presentation;
using VeldaBex.Concert.Configuration;
using VeldaBex.Concert.SEMObjects;

namespace VeldaBex.Concert.SEMObjectEditing.Controls
{
    public partial class SEMSearchPane : UserControl
    {
        /// <summary>
        /// Property names are compared case-insensitively with FilterCondition.Property in the
        /// global list: AnyTextField carries the quick-search text, and LocalStatus and LocalState
        /// carry the two built-in filter menu entries.
        /// </summary>
        private const string PropertyName_AnyTextField = "AnyTextField";
        private const string PropertyName_LocalStatus = "LocalStatus";
        private const string PropertyName_LocalState = "LocalState";

        /// <summary>
        /// UserSettings key for the editor-panel toggle; the getter reads true when nothing has
        /// been saved yet.
        /// </summary>
        private const string EDITING_SHOWEDITORPANEL = "Editing.ShowEditorPanel";

        #region Performance orderby mode

        /// <summary>
        /// Set by InitializePerformanceOrderbyItem; the drop-down lists the basic items first, then
        /// a separator, then the performance items.
        /// </summary>
        private Itemize<string>[] performanceOrderbyItems;
        private Itemize<string>[] basicOrderbyItems;

        /// <summary>
        /// Raised after the user picks an order-by entry; handlers read the new key from
        /// SelectedPerformanceOrderbyItem.
        /// </summary>
        public event EventHandler PerformanceOrderbySelectedItemChanged;

        public SEMSearchPane(ISEMSearchPanelArgumentsInitializer initializer)
        {
            InitializeComponent();
            // In the designer the method returns here, so Initializer stays null and no menus are
            // built.
            if (DesignMode || LicenseManager.UsageMode == LicenseUsageMode.Designtime) return;

            Initializer = initializer;
            TrackingType = TrackingProviderType.GoogleTrack;

            tsDdlDateRange.Image = ThemeService.Default.Theme.GetPixel16Image("Performance_16");
            buttonState.Image = ThemeService.Default.Theme.GetPixel16Image("EditorPanel_show_16");
            buttonState.ToolTipText = SR.SearchPanel_StateButton_Checked_TooltipText;
            // The designer has already set Checked to true before this subscription, so that
            // initial value never reaches the handler; later changes, such as the one in
            // InitCustomInformations, do.
            buttonState.CheckedChanged += buttonState_CheckStateChanged;

            // InitFilterMenu runs first because it sets currentMenuItem;
            // InitializePerformanceMenus reads Initializer, which was assigned above.
            InitFilterMenu();
            InitializePerformanceMenus();
            InitializePerformanceOrderbyItem(initializer.GetBasicOrderItems(), initializer.GetPerfromanceOrderItems());
        }

        /// <summary>
        /// Recomputes the relative ranges (Active, LastWeek, LastMonth) through GetDateRange so
        /// their text and Tag follow the current date; custom ranges keep their fixed dates, and
        /// separators and items without a Tag are skipped.
        /// </summary>
        public void RefreshSelectedDate()
        {
            foreach (var dateMenu in tsDdlDateRange.DropDownItems)
            {
                var menu = dateMenu as ToolStripMenuItem;
                if (menu == null || menu.Tag == null)
                {
                    continue;
                }

                // The Tag holds the DateRange that the item stands for; its RangeType decides
                // whether the item is relative.
                var dateRange = menu.Tag as DateRange;
                if (dateRange.RangeType == DateRangeType.LastWeek
                    || dateRange.RangeType == DateRangeType.LastMonth
                    || dateRange.RangeType == DateRangeType.Active)
                {
                    var range = GetDateRange(dateRange.RangeType);
                    var menuText = SEMEditingUtils.GetDateTypeDisplayText(range);
                    UpdateDateRangeMenuItem(menu, menuText, range);
                }
            }
        }

        /// <summary>
        /// The Name is the two short dates joined, e.g. start and end of a week give
        /// "startdateenddate"; a null range, as with the no-stats item, falls back to the text.
        /// </summary>
        private void UpdateDateRangeMenuItem(ToolStripMenuItem menuItem, string menuText, DateRange range)
        {
            menuItem.Text = menuText;
            menuItem.Tag = range;
            if (range != null)
            {
                menuItem.Name = range.StartDate.ToShortDateString() + range.EndDate.ToShortDateString();
            }
            else
            {
                menuItem.Name = menuItem.Text;
            }
        }

        /// <summary>
        /// Backed by UserSettings, so the toggle state outlives the control.
        /// </summary>
        private bool IsStateButtonChecked
        {
            get { return UserSettings.Instance.Get(EDITING_SHOWEDITORPANEL, true); }
            set { UserSettings.Instance.Set(EDITING_SHOWEDITORPANEL, value); }
        }

        public event Action<bool> OnStateButtonCheckChanged;

        /// <summary>
        /// Keeps the tooltip, the icon and the saved setting in step with the toggle, then passes
        /// the new state to OnStateButtonCheckChanged subscribers.
        /// </summary>
        private void buttonState_CheckStateChanged(object sender, EventArgs e)
        {
            bool bl = buttonState.Checked;

            buttonState.ToolTipText = bl ? SR.SearchPanel_StateButton_Checked_TooltipText : SR.SearchPanel_StateButton_UnChecked_TooltipText;
            buttonState.Image = ThemeService.Default.Theme.GetPixel16Image(bl ? "EditorPanel_show_16" : "EditorPanel_hide_16");
            IsStateButtonChecked = bl;

            if (OnStateButtonCheckChanged != null)
            {
                OnStateButtonCheckChanged(bl);
            }
        }

        public TrackingProviderType TrackingType
        {
            get;
            set;
        }

        /// <summary>
        /// Clears and rebuilds the drop-down; each entry's Name is the item key and its Tag is the
        /// Itemize itself, which the click handler reads back.
        /// </summary>
        internal void InitializePerformanceOrderbyItem(Itemize<string>[] basicOrderbyItems, Itemize<string>[] performanceOrderbyItems)
        {
            this.basicOrderbyItems = basicOrderbyItems;
            this.performanceOrderbyItems = performanceOrderbyItems;

            toolStripLabelPerformanceOrderby.Text = SR.Filter_Toolbar_MenuItem_Orderby;
            // Until a pick is made the button shows the empty-item text and
            // SelectedPerformanceOrderbyItem stays null.
            toolStripDropDownPerformanceOrderby.Text = SR.Filter_Toolbar_MenuItem_OrderbyEmptyItem;
            toolStripDropDownPerformanceOrderby.DropDownItems.Clear();
            toolStripDropDownPerformanceOrderby.DropDownItems.AddRange(
                basicOrderbyItems.Select(p => new ToolStripMenuItem(p.Text, null, null, p.Item) { Tag = p })
                .ToArray());
            toolStripDropDownPerformanceOrderby.DropDownItems.Add(new ToolStripSeparator());
            toolStripDropDownPerformanceOrderby.DropDownItems.AddRange(
                performanceOrderbyItems.Select(p => new ToolStripMenuItem(p.Text, null, null, p.Item) { Tag = p })
                .ToArray());
            toolStripDropDownPerformanceOrderby.DropDownItemClicked += (sender, e) =>
            {
                var itemize = e.ClickedItem.Tag as Itemize<string>;
                // The separator has no Itemize tag, so clicking it changes nothing.
                if (itemize == null) return;

                SelectedPerformanceOrderbyItem = itemize == null ? string.Empty : itemize.Item;
                toolStripDropDownPerformanceOrderby.Text = e.ClickedItem.Text;
                OnPerformanceOrderbySelectedItemChanged();
            };
        }

        private void BindPerformanceOrderByItems()
        {
        }

        /// <summary>
        /// In performance order-by mode the date button hides its extra menu entries and the Active
        /// range, and shows them again when the mode is left; from a worker thread, the same two
        /// calls are marshalled to the UI thread through Invoke.
        /// </summary>
        private void SwitchMode(bool showPerformanceMode)
        {
            if (InvokeRequired)
            {
                this.Invoke(new Action(() =>
                {
                    tsDdlDateRange.ChangeExtMenuItemVisible(!showPerformanceMode);
                    tsDdlDateRange.ChangeMenuItemVisible(new[] { DateRangeType.Active }, !showPerformanceMode);
                }));
                return;
            }
            tsDdlDateRange.ChangeExtMenuItemVisible(!showPerformanceMode);
            tsDdlDateRange.ChangeMenuItemVisible(new[] { DateRangeType.Active }, !showPerformanceMode);
        }


        private bool showPerformanceOrderbyMode = false;
        public bool ShowPerformanceOrderbyMode
        {
            get { return showPerformanceOrderbyMode; }
            set
            {
                // Only a real change calls SwitchMode, so assigning the current value leaves the
                // menus alone.
                if (showPerformanceOrderbyMode != value)
                {
                    showPerformanceOrderbyMode = value;
                    SwitchMode(showPerformanceOrderbyMode);
                }
            }
        }

        public string SelectedPerformanceOrderbyItem { get; private set; }

        protected virtual void OnPerformanceOrderbySelectedItemChanged()
        {
            if (PerformanceOrderbySelectedItemChanged != null) PerformanceOrderbySelectedItemChanged(this, EventArgs.Empty);
        }
        #endregion

        /// <summary>
        /// The date button allows one custom range and offers Active, LastWeek and LastMonth plus a
        /// no-stats entry with a null range; every selection is handled by SetPerformanceDateRange.
        /// </summary>
        private void InitializePerformanceMenus()
        {
            tsDdlDateRange.AllowCustomCount = 1;
            tsDdlDateRange.Initializer = Initializer;
            tsDdlDateRange.InitializeMenuButtons(new[] { DateRangeType.Active, DateRangeType.LastWeek, DateRangeType.LastMonth },
                    new List<CustomDateSelectMenuItem>()
                    {
                        new CustomDateSelectMenuItem(SR.Filter_Toolbar_MenuItem_NoShowStats, null),
                    });
            tsDdlDateRange.DateRangeChanged += SetPerformanceDateRange;
        }

        private DateRange GetDateRange(DateRangeType dateRangeType)
        {
            var range = Initializer.AdjustDateRange(new DateRange(dateRangeType));
            // The type is stamped again after adjustment so RefreshSelectedDate can still
            // recognise the item as relative on its next pass.
            range.RangeType = dateRangeType;
            return range;
        }

        private ISEMSearchPanelArgumentsInitializer Initializer { get; set; }

        /// <summary>
        /// For ad, keyword, sitelink and callout views the stats label and date button are hidden.
        /// The toggle is then restored from settings, the quick-search box is emptied and its
        /// AnyTextField condition dropped, and, unless the reporting entry is checked, the filter
        /// menu entry matching the remaining conditions is checked.
        /// </summary>
        public void InitCustomInformations(SEMObjectDetailType detailType)
        {
            switch (detailType)
            {
                case SEMObjectDetailType.AdGroupAds:
                case SEMObjectDetailType.KeywordList:
                case SEMObjectDetailType.Sitelink:
                case SEMObjectDetailType.Callout:
                    toolStripLabelShowStatsFor.Visible = false;
                    tsDdlDateRange.Visible = false;
                    break;
            }
            // Assigning Checked raises CheckedChanged only when the value differs, which then
            // forwards the restored state to OnStateButtonCheckChanged.
            buttonState.Checked = IsStateButtonChecked;

            if (detailType != SEMObjectDetailType.None)
            {
                tsDdlDateRange.RefreshMenuItems();
            }

            var filters = GlobalCachedObject.Instance.FilterConditions;

            if (!string.IsNullOrEmpty(quickSearchControl.QueryText))
            {
                quickSearchControl.QueryText = string.Empty;
            }

            if (filters != null)
            {
                // Find anyText
                var anyText = filters.FirstOrDefault(c => string.Compare(c.Property, PropertyName_AnyTextField, StringComparison.InvariantCultureIgnoreCase) == 0);
                if (anyText != null)
                {
                    // The search box has just been emptied, so its text condition is taken out of
                    // the shared list.
                    filters.Remove(anyText);
                }

                if (reportingFilterItem == null || !reportingFilterItem.Checked)
                {
                    bool setWithAllItem = true;

                    // Find LocalStatus
                    var localChanged = filters.FirstOrDefault(c => string.Compare(c.Property, PropertyName_LocalStatus, StringComparison.InvariantCultureIgnoreCase) == 0);
                    if (localChanged != null)
                    {
                        // If both LocalStatus and LocalState conditions are present, the
                        // LocalState entry ends up checked because it is checked last.
                        CheckFilterMenu(this.localChangedItemsToolStripMenuItem);
                        setWithAllItem = false;
                    }

                    // Find LocalState
                    var localState = filters.FirstOrDefault(c => string.Compare(c.Property, PropertyName_LocalState, StringComparison.InvariantCultureIgnoreCase) == 0);
                    if (localState != null)
                    {
                        CheckFilterMenu(this.erroringAndWarningItemsToolStripMenuItem);
                        setWithAllItem = false;
                    }

                    // With neither status condition present, the All entry is checked.
                    if (setWithAllItem) CheckFilterMenu(this.allToolStripMenuItem);
                }
            }

            // A text query from before the reset is replayed through SetFilter with the now-empty
            // box, which rebuilds the global list without it and notifies listeners; the flag is
            // then cleared.
            if (isTextQueried)
            {
                this.SetFilter(this.quickSearchControl);
                isTextQueried = false;
            }
        }

        #region For SEMReporting

        /// <summary>
        /// Extra filter menu entry for a reporting performance filter; its Tag holds the list of
        /// conditions. reportConditions is static and therefore shared by every instance of this
        /// pane.
        /// </summary>
        private ToolStripMenuItem reportingFilterItem;
        private static IEnumerable<FilterCondition> reportConditions = null;

        private DetailTypePerformanceFilter currentPerformanceFilter;

        /// <summary>
        /// Compared by reference: a new filter object rebuilds the reporting entry, records it,
        /// checks it and calls PerformClick, which goes through the drop-down click handler and so
        /// applies it via SetFilter.
        /// </summary>
        public void ApplyReportingPerformanceFilter(DetailTypePerformanceFilter performanceFilter, SEMObjectEditing.Filter.FilterCollection collection)
        {
            // When client clicked on the same grid, both status and performance filters need to stay unchanged
            if (!ReferenceEquals(performanceFilter, currentPerformanceFilter))
            {
                BuildReportFilterItem(performanceFilter, collection);
                currentPerformanceFilter = performanceFilter;

                if (reportingFilterItem != null)
                {
                    CheckFilterMenu(reportingFilterItem);
                    reportingFilterItem.PerformClick();
                }
            }
        }

        /// <summary>
        /// Forgets the current reporting filter and trims its conditions from the global list; if a
        /// reporting entry exists, it is removed from the menu and All is clicked, which rebuilds
        /// the filter without it.
        /// </summary>
        public void ClearReportingPerformanceFilter()
        {
            currentPerformanceFilter = null;

            ClearReportingStatusFilter();

            if (reportingFilterItem != null)
            {
                tsDdlFilter.DropDownItems.Remove(reportingFilterItem);
                reportingFilterItem = null;
                CheckFilterMenu(allToolStripMenuItem);
                allToolStripMenuItem.PerformClick();
            }
        }

        private void ClearReportingStatusFilter()
        {
            string PropertyName_LocalStatus = "LocalStatus";

            if (GlobalCachedObject.Instance.FilterConditions != null)
            {
                // Matches only a LocalStatus condition whose value prints as "1", which is the
                // NotEqual 1 condition that GetReportFilterCondition appends.
                var localStatus = GlobalCachedObject.Instance.FilterConditions
                    .FirstOrDefault(c => string.Compare(c.Property, PropertyName_LocalStatus, StringComparison.InvariantCultureIgnoreCase) == 0
                        && (c.Value ?? string.Empty).ToString() == "1");

                if (localStatus != null)
                {
                    GlobalCachedObject.Instance.FilterConditions.Remove(localStatus);
                }

                if (reportConditions != null)
                {
                    foreach (var condition in reportConditions)
                    {
                        // These are the same objects SetFilter copied in from the reporting
                        // entry's Tag, so they are found by reference.
                        if (GlobalCachedObject.Instance.FilterConditions.Contains(condition))
                            GlobalCachedObject.Instance.FilterConditions.Remove(condition);
                    }
                }
            }
        }

        /// <summary>
        /// Keeps only those filter elements whose property name is one of the collection's
        /// performance filters (case-insensitive), turns each into a condition, and appends
        /// LocalStatus NotEqual 1. A filter with no element list gives null.
        /// </summary>
        private IEnumerable<FilterCondition> GetReportFilterCondition(DetailTypePerformanceFilter performanceFilter
            , VeldaBex.Concert.SEMObjectEditing.Filter.FilterCollection collection)
        {
            var filterElements = performanceFilter.Filter.FilterElements;
            if (filterElements != null)
            {
                var conditions = new List<FilterCondition>();
                foreach (FilterElement element in filterElements)
                {
                    var propertyNames = collection.GetPerformanceFilters();
                    if (propertyNames.Any(obj => string.Compare(element.PropertyName, obj.PropertyName, StringComparison.InvariantCultureIgnoreCase) == 0))
                    {
                        conditions.Add(new FilterCondition() { Property = element.PropertyName, Value = element.PropertyValue, Operater = element.FilterComparer });
                    }
                }

                conditions.Add(new FilterCondition() { Property = "LocalStatus", Value = 1, Operater = FilterComparer.NotEqual });

                if (conditions.Count <= 0) return null;
                return conditions;
            }
            return null;
        }

        /// <summary>
        /// Uses the collection's display name when one matches DisplayPropertyName, otherwise the
        /// raw name, and picks the Has or No text by Direction, with the start and end dates in
        /// short form.
        /// </summary>
        private string GetReportFilterConditionText(DetailTypePerformanceFilter performanceFilter
            , VeldaBex.Concert.SEMObjectEditing.Filter.FilterCollection collection)
        {
            var items = collection.GetPerformanceFilters().Where(obj => performanceFilter.Filter.ContainElement(obj.PropertyName));
            var item = items.FirstOrDefault(obj => string.Compare(obj.PropertyName, performanceFilter.DisplayPropertyName, StringComparison.InvariantCultureIgnoreCase) == 0);
            var PropertyName = item == null ? performanceFilter.DisplayPropertyName : item.DisplayName;

            return performanceFilter.Direction != ReportFilterDirection.Has
                ? SR.Report_No_Filter_DisplayText(PropertyName, performanceFilter.StartTime.ToShortDateString(), performanceFilter.EndTime.ToShortDateString())
                : SR.Report_Has_Filter_DisplayText(PropertyName, performanceFilter.StartTime.ToShortDateString(), performanceFilter.EndTime.ToShortDateString());
        }

        /// <summary>
        /// The menu entry is created once and reused: each call refreshes its Tag and Text, adds it
        /// to the menu only if absent, and re-lays out the strip for the new text width.
        /// </summary>
        private void BuildReportFilterItem(DetailTypePerformanceFilter performanceFilter, VeldaBex.Concert.SEMObjectEditing.Filter.FilterCollection collection)
        {
            reportConditions = GetReportFilterCondition(performanceFilter, collection);
            if (reportingFilterItem == null)
            {
                reportingFilterItem = new ToolStripMenuItem();
                reportingFilterItem.Tag = reportConditions;
            }
            reportingFilterItem.Tag = reportConditions;
            reportingFilterItem.Text = GetReportFilterConditionText(performanceFilter, collection);
            if (!tsDdlFilter.DropDownItems.Contains(reportingFilterItem))
            {
                tsDdlFilter.DropDownItems.Add(reportingFilterItem);
            }
            this.TSSearch.PerformLayout();
        }
        #endregion

        /// <summary>
        /// Stores the chosen range with the tracking type in the global cache (null for the
        /// no-stats entry), then notifies listeners with isForce true.
        /// </summary>
        private void SetPerformanceDateRange(DateRange currentRange)
        {
            this.TSSearch.PerformLayout();
            GlobalCachedObject.Instance.PerformanceRange = currentRange == null ? null : new PerformanceRange(currentRange.StartDate, currentRange.EndDate,this.TrackingType);
            OnFilterConditionChanged(true);
        }

        #region filter menu

        /// <summary>
        /// The All entry has a null Tag, meaning no extra condition. The local-changed entry holds
        /// an In condition on LocalStatus listing four ItemState values joined by commas, and the
        /// error entry holds an In condition on LocalState listing three ItemLocalState values.
        /// </summary>
        public void InitFilterMenu()
        {
            this.tooFilter.Image = ThemeService.Default.Theme.GetPixel16Image("Filter_16");
            tooFilter.LoadData();
            this.tsDdlFilter.Image = ThemeService.Default.Theme.GetPixel16Image("Filter_16");
            this.allToolStripMenuItem.Tag = null;
            currentMenuItem = this.allToolStripMenuItem;
            this.allToolStripMenuItem.Checked = true;
            this.localChangedItemsToolStripMenuItem.Tag = new FilterCondition()
            {
                Property = PropertyName_LocalStatus,
                Value = string.Join(",",
                    ((int)ItemState.Pending),
                    ((int)ItemState.ModifiedLocally),
                    ((int)ItemState.DeletedLocally),
                    ((int)ItemState.New)),
                Operater = FilterComparer.In
            };
            this.erroringAndWarningItemsToolStripMenuItem.Tag = new FilterCondition()
            {
                Property = PropertyName_LocalState,
                Value = String.Join(",",
                    ((int)ItemLocalState.Error),
                    ((int)ItemLocalState.Modified),
                    ((int)ItemLocalState.Warning)),
                Operater = FilterComparer.In
            };
        }

        /// <summary>
        /// The one checked filter entry; SetFilter reads its Tag to build the conditions.
        /// </summary>
        ToolStripMenuItem currentMenuItem;
        private void tsDdlFilter_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Separators are ignored. Only a click on the reporting entry marks the global
            // performance filter active, and any menu pick clears the search text, so a menu
            // choice replaces a text query.
            if (e.ClickedItem.GetType() != typeof(ToolStripSeparator))
            {
                if (GlobalCachedObject.Instance.PerformanceFilter != null)
                {
                    GlobalCachedObject.Instance.PerformanceFilter.Active = e.ClickedItem == reportingFilterItem;
                }
                CheckFilterMenu(e.ClickedItem as ToolStripMenuItem);
                this.quickSearchControl.QueryText = string.Empty;
                SetFilter(e.ClickedItem);
            }
        }

        /// <summary>
        /// Unchecks the previous entry before checking the new one, so exactly one entry stays
        /// checked; the button shows a shortened text and the tooltip keeps the full one.
        /// </summary>
        private void CheckFilterMenu(ToolStripMenuItem menu)
        {
            currentMenuItem.Checked = false;
            currentMenuItem = menu;
            currentMenuItem.Checked = true;
            this.tsDdlFilter.Text = CutString(currentMenuItem.Text);
            this.tsDdlFilter.ToolTipText = currentMenuItem.Text;
            this.TSSearch.PerformLayout();
        }

        /// <summary>
        /// Texts up to 33 characters are kept; a 40-character text becomes its first 30 characters
        /// plus "...", 33 in all.
        /// </summary>
        private static string CutString(string text)
        {
            var newText = text;
            if (newText.Length > 33)
            {
                newText = newText.Substring(0, 30);
                newText += @"...";
            }
            return newText;
        }
        #endregion

        /// <summary>
        /// Blank or whitespace input gives null. Otherwise backslashes are removed and each % is
        /// wrapped in brackets, e.g. "50%\off" becomes "50%off" and then "50[%]off".
        /// </summary>
        private string GetQueryText(string searchText)
        {
            string queryText = null;
            if (!string.IsNullOrEmpty(searchText.Trim()))
            {
                queryText = searchText.Replace(@"\", string.Empty);
                queryText = queryText.Replace(@"%", @"[%]");
            }
            return queryText;
        }

        /// <summary>
        /// Undoes only the bracketing of %, for display; removed backslashes are not restored.
        /// </summary>
        private string GetQueryTextDisplay(string searchText)
        {
            string queryText = searchText;
            if (!string.IsNullOrEmpty(searchText.Trim()))
            {
                queryText = queryText.Replace(@"[%]", @"%");
            }
            return queryText;
        }

        private static string searchText = string.Empty;
        /// <summary>
        /// Rebuilds the whole condition list from scratch (text condition first, then the checked
        /// entry's Tag, either one condition or the reporting list) and replaces the global list,
        /// so conditions not produced here are dropped.
        /// </summary>
        private void SetFilter(object obj)
        {
            // Any source other than the reporting entry counts as a change; unless that source is
            // a date menu item, currentPerformanceFilter is forgotten, so a later
            // ApplyReportingPerformanceFilter with the same object builds its entry again.
            bool performanceFilterChanged = !ReferenceEquals(obj, this.reportingFilterItem);
            if (performanceFilterChanged)
            {
                var item = obj as ToolStripItem;
                if (item == null || !tsDdlDateRange.DropDownItems.Contains(item))
                {
                    currentPerformanceFilter = null;
                }
            }

            var conditions = new List<FilterCondition>();

            if (quickSearchControl.QueryText.Trim() != string.Empty)
            {
                conditions.Add(new FilterCondition() { Property = SEMSearchPane.PropertyName_AnyTextField, Operater = FilterComparer.MiddleLike, Value = GetQueryText(quickSearchControl.QueryText) });
                // Remembered so InitCustomInformations can replay the filter after it empties the
                // box.
                isTextQueried = true;
            }

            if (!ReferenceEquals(currentMenuItem, allToolStripMenuItem))
            {
                if (currentMenuItem.Tag is FilterCondition)
                {
                    conditions.Add(currentMenuItem.Tag as FilterCondition);
                }
                else if (currentMenuItem.Tag is IEnumerable<FilterCondition>)
                {
                    conditions.AddRange(currentMenuItem.Tag as IEnumerable<FilterCondition>);
                }
            }

            GlobalCachedObject.Instance.FilterConditions = conditions;

            OnFilterConditionChanged(performanceFilterChanged);
        }

        /// <summary>
        /// Arguments are (isPerfDateChanged, isForce); every raise from this class passes false for
        /// the first.
        /// </summary>
        public event Action<bool, bool> FilterConditionChanged;
        private bool isTextQueried;

        private void OnFilterConditionChanged(bool isForce)
        {
            OnFilterConditionChanged(false, isForce);
        }

        private void OnFilterConditionChanged(bool isPerfDateChanged, bool isForce)
        {
            if (FilterConditionChanged != null)
                FilterConditionChanged(isPerfDateChanged, isForce);
        }

        /// <summary>
        /// Typing a query goes through SetFilter with the search item as source, so it is treated
        /// as a performance-filter change and forces a refresh.
        /// </summary>
        private void quickSearchControl_QueryHandler(string queryText)
        {
            this.SetFilter(this.quickSearchControl);
        }

        /// <summary>
        /// Gives hosting code the inner strip, and FilterManager gives it the filter button.
        /// </summary>
        public ToolStrip ToolStrip
        {
            get
            {
                return this.TSSearch;
            }
        }

        public FilterToolButton FilterManager
        {
            get
            {
                return tooFilter;
            }
        }
    }
}
