/*
 * Manages the date range and distribution filter that decide which performance statistics are
 * shown. It builds matching drop-downs under a context menu item and on a toolbar, and saves
 * choices per account in CustomerSettingHelper.QuickEditorSettings. Selection state lives in
 * static members, so every instance and the static SetPerformance helper share one range, show
 * flag and filter. Picking a range or filter first asks the subclass's EnsurePerformanceExist. It
 * then updates and persists the shared state, raises CancelLoading, deletes loaded performance
 * through SEMObjectManagementManager, rebuilds the drop-downs and raises RefreshPerformance. Range
 * text is current-culture short dates joined by " - ", and it is parsed back with the same
 * culture.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using VeldaBex.Shared.CultureChanger;
using VeldaBex.SEMObjects;
using VeldaBex.SEMObjectManagement;
using VeldaBex.Search.Presentation;
using System.Globalization;
using System.Threading;
using System.ComponentModel;
using VeldaBex.Shared;

namespace VeldaBex.SEMObjects.Design.Performance
{
    /// <summary>
    /// Subclasses supply EnsurePerformanceExist. Hosts call one of the BuildStatisticsMenuAndFilter
    /// overloads to place the controls, set CurrentSEMObjectDetailType as the view changes, call
    /// CurrentAccountChanged when the account switches, and listen to RefreshPerformance and
    /// CancelLoading.
    /// </summary>
    public abstract class PerformanceBase
    {
        /// <summary>
        /// Separator between start and end dates in every range string; ConvertToDate and
        /// BuildCustomizedStatisticMenu split on it by first replacing it with a tab.
        /// </summary>
        private const string SplitDateString = " - ";
        /// <summary>
        /// Caps the remembered custom ranges. RemoveHistoryDateRange prunes once the history holds
        /// this many entries and a new range arrives, and BuildCustomizedStatisticMenu stops adding
        /// items by this count.
        /// </summary>
        private const int MAX_CUSTOMIZE_DATE_RANGE_SIZE = 5;

        #region fields

        /// <summary>
        /// Remembered custom ranges for the current account, keyed by range text. The value is an
        /// age rank: pruning drops entries at 0 and decrements the rest, and a newly added range
        /// gets the highest rank. After Initialize this may be the very dictionary object held in
        /// the saved settings.
        /// </summary>
        private Dictionary<string, int> showDateDictionary;
        /// <summary>
        /// Each control is null until the matching BuildStatisticsMenuAndFilter overload runs;
        /// RebuildStatisticsMenuItem acts only once both statistics controls exist.
        /// </summary>
        private ToolStripMenuItem menuItemStatistics, menuItem_Filter;
        private ToolStripDropDownButton toolStripItemStatistics, toolStripItem_Filter;
        /// <summary>
        /// Items currently in each statistics drop-down. GetSystemPerformanceIndex and
        /// RefreshToolStripItemText index into the toolbar list. Both lists come from
        /// BuildMenuItem_Statistics, so their positions match.
        /// </summary>
        private ToolStripItem[] menuItemStatisticsList, toolBarItemStatisticsList;

        /// <summary>
        /// Static, so shared by all instances. It holds either the formatted range of a custom
        /// selection or the menu label of a fixed range, and RefreshUI saves it as the account's
        /// selected range.
        /// </summary>
        private static string selectedDateRangeText = string.Empty;
        /// <summary>
        /// Static start/end array behind SelectedDateRange, StartDate and EndDate; an empty array
        /// means no range is selected.
        /// </summary>
        private static DateTime[] selectedDateRange = null;

        /// <summary>
        /// Raised last after a range or filter change, once loaded performance has been deleted and
        /// the menus rebuilt.
        /// </summary>
        public event EventHandler<EventArgs> RefreshPerformance;
        /// <summary>
        /// Raised before loaded performance is deleted, so subscribers can stop any loading still
        /// in progress.
        /// </summary>
        public event EventHandler<EventArgs> CancelLoading;

        #endregion

        #region own method

        /// <summary>
        /// Background of the customize item; the colour below marks the remembered ranges listed
        /// after it.
        /// </summary>
        private static Color MENU_CUSTOMIZE_DATE_RANGE_COLOR = Color.FromArgb(174, 209, 244);
        private static Color CUSTOMIZE_DATE_RANGE_COLOR = Color.FromArgb(206, 227, 250);

        /// <summary>
        /// True whenever an account is loaded; statistics items take their Enabled state from this
        /// when they are built.
        /// </summary>
        private bool Enabled
        {
            get { return SEMObjectManagementManager.Manager.CurrentAccount != null; }
        }

        /// <summary>
        /// Filtering is offered only with an account and for detail types other than Campaign,
        /// Keyword and BiddingKeyword; the CurrentSEMObjectDetailType setter forces those three to
        /// the Search filter.
        /// </summary>
        private bool FilterEnabled 
        { 
            get { 
                return (SEMObjectManagementManager.Manager.CurrentAccount != null) && 
                    (CurrentSEMObjectDetailType != SEMObjectDetailType.Campaign) && (CurrentSEMObjectDetailType != SEMObjectDetailType.Keyword) && (CurrentSEMObjectDetailType != SEMObjectDetailType.BiddingKeyword); } 
        }

        /// <summary>
        /// At construction no controls exist yet, so the rebuild calls inside Initialize find null
        /// controls and do nothing; only state and history are loaded.
        /// </summary>
        protected PerformanceBase()
        {
            Initialize();
            SubscribeCultureChangedEvent();
        }

        ~PerformanceBase()
        {
            UnsubscribeCultureChangedEvent();
        }

        private void UnsubscribeCultureChangedEvent()
        {
            CultureChanger.Instance.cultureChanged -= new CultureChangedEventHandler(CultureChangedHandler);
        }

        private void SubscribeCultureChangedEvent()
        {
            CultureChanger.Instance.cultureChanged += new CultureChangedEventHandler(CultureChangedHandler);
        }

        /// <summary>
        /// Resource strings and culture-formatted dates change with the culture, so the texts are
        /// reset and both drop-downs rebuilt. All four controls are used directly, so both
        /// BuildStatisticsMenuAndFilter overloads must have run before the culture changes.
        /// </summary>
        private void CultureChangedHandler(object sender, CultureChangeEvent e)
        {
            toolStripItemStatistics.Text = toolStripItemStatistics.ToolTipText = SR.ToolStripItem_StatisticsView;
            menuItemStatistics.Text = SR.ToolStripMenuItem_StatisticsView;
            menuItem_Filter.Text = SR.MenuItem_FilterText;
            toolStripItem_Filter.Text = toolStripItem_Filter.ToolTipText = SR.ToolStripItem_Filter_All;
            RebuildStatisticsMenuItem();
            RefreshFilter();
        }

        /// <summary>
        /// Resets the static selection state and reloads it from the current account's settings;
        /// with no account (id -1) only the reset happens. Because the state is static, the reset
        /// also changes what other instances see.
        /// </summary>
        private void Initialize()
        {
            ShowPerformance = false;
            SelectedDateRange = new DateTime[0];
            SelectedDistributionType = DistributionTypes.All;
            showDateDictionary = new Dictionary<string, int>();
            IsSystemPerformance = false;
            SystemPerformanceIndex = -1;
            selectedDateRangeText = string.Empty;

            if (CurrentAccountId > 0)
            {
                if (CustomerSettingHelper.QuickEditorSettings.ShowPerfDateRanges.ContainsKey(CurrentAccountId))
                {
                    // Takes the saved dictionary itself rather than a copy, so later in-place
                    // changes also show up in the settings.
                    showDateDictionary = CustomerSettingHelper.QuickEditorSettings.ShowPerfDateRanges[CurrentAccountId];
                }

                if (CustomerSettingHelper.QuickEditorSettings.ShowPerformance.ContainsKey(CurrentAccountId))
                {
                    ShowPerformance = CustomerSettingHelper.QuickEditorSettings.ShowPerformance[CurrentAccountId];
                }

                if (CustomerSettingHelper.QuickEditorSettings.IsSystemPerformance.ContainsKey(CurrentAccountId))
                {
                    IsSystemPerformance = CustomerSettingHelper.QuickEditorSettings.IsSystemPerformance[CurrentAccountId];
                    // A fixed range such as last week is not restored on load. Statistics are
                    // switched off instead, so only a custom range comes back shown.
                    if (IsSystemPerformance)
                    {
                        ShowPerformance = false;
                    }
                }

                if (ShowPerformance && !IsSystemPerformance)
                {
                    if (CustomerSettingHelper.QuickEditorSettings.SelectedPerfDateRange.ContainsKey(CurrentAccountId))
                    {
                        // The saved text is parsed with the current culture; ConvertToDate always
                        // returns two elements, and any part it cannot parse stays
                        // DateTime.MinValue.
                        selectedDateRange = ConvertToDate(CustomerSettingHelper.QuickEditorSettings.SelectedPerfDateRange[CurrentAccountId]);
                    }

                    if (CustomerSettingHelper.QuickEditorSettings.SelectedDistributionType.ContainsKey(CurrentAccountId))
                    {
                        // Enum.Parse needs the stored value to be a DistributionTypes name, which
                        // is the form StatisticsFilterMenu_Click saves.
                        SelectedDistributionType = (DistributionTypes)Enum.Parse(typeof(DistributionTypes),
                            CustomerSettingHelper.QuickEditorSettings.SelectedDistributionType[CurrentAccountId]);
                    }

                    // Re-formats the parsed range so the text matches the form used as keys in
                    // showDateDictionary.
                    selectedDateRangeText = ConvertToString(selectedDateRange);

                    // Showing is switched off when the manager reports the data for the saved
                    // range as incomplete.
                    if (!PerformanceIsComplete(SelectedDateRange[0], SelectedDateRange[1]))
                    {
                        ShowPerformance = false;
                    }
                }
            }

            // Adds a restored custom range to the history if it is missing, then rebuilds whatever
            // drop-downs already exist.
            RefreshShowDateRange();
            RebuildStatisticsMenuItem();
            RefreshFilter();
        }

        /// <summary>
        /// Asks the manager whether the data for the range is complete, and mirrors the answer into
        /// QuickEditorSourceObject.Instance.PerformanceIsComplete before returning it.
        /// </summary>
        protected bool PerformanceIsComplete(DateTime startDate, DateTime endDate)
        {
            bool result = SEMObjectManagementManager.Manager.CheckPerformanceIsComplete(startDate, endDate);
            QuickEditorSourceObject.Instance.PerformanceIsComplete = result;
            return result;
        }

        /// <summary>
        /// Makes room only when the selected range is new and the history is at the cap. Entries
        /// ranked 0 are dropped, the rest move down one, and the copy stops at the cap. Example:
        /// five entries ranked 0 to 4 become four ranked 0 to 3, and RefreshShowDateRange then adds
        /// the new range with rank 4.
        /// </summary>
        private void RemoveHistoryDateRange(ref Dictionary<string, int> dict)
        {
            if (!dict.ContainsKey(selectedDateRangeText) && dict.Count >= MAX_CUSTOMIZE_DATE_RANGE_SIZE)
            {
                Dictionary<string, int> _tmp = new Dictionary<string, int>(dict.Count);

                foreach (KeyValuePair<string, int> item in dict)
                {
                    if (item.Value >= 1 && _tmp.Count < MAX_CUSTOMIZE_DATE_RANGE_SIZE)
                    {
                        _tmp.Add(item.Key, item.Value - 1);
                    }
                }

                dict = _tmp;
            }
        }

        /// <summary>
        /// Records the current custom selection in the history. It returns early when there is no
        /// selection text, for a fixed range (whose text is a menu label, not dates), or when the
        /// text is already listed. Otherwise it copies, prunes, appends the new text, normalizes
        /// the keys and saves.
        /// </summary>
        private void RefreshShowDateRange()
        {
            if (!string.IsNullOrEmpty(selectedDateRangeText))
            {
                if (IsSystemPerformance)
                {
                    return;
                }

                if (showDateDictionary.ContainsKey(selectedDateRangeText))
                {
                    return;
                }

                Dictionary<string, int> _tmp = new Dictionary<string, int>(showDateDictionary.Count);
                foreach (KeyValuePair<string, int> item in showDateDictionary)
                {
                    _tmp.Add(item.Key, item.Value);
                }

                RemoveHistoryDateRange(ref _tmp);

                List<string> newkeyList = _tmp.Keys.ToList<string>();
                if (!_tmp.ContainsKey(selectedDateRangeText))
                {
                    newkeyList.Add(selectedDateRangeText);
                }

                // Cleared in place, so when this is the dictionary held by the settings those
                // entries change too, until SaveDateRanges stores the replacement.
                showDateDictionary.Clear();

                foreach (string item in newkeyList)
                {
                    if (!_tmp.ContainsKey(item))
                    {
                        // Only the appended selection is absent from _tmp. It gets _tmp.Count, the
                        // rank just after the pruned ones.
                        showDateDictionary.Add(item, _tmp.Count);
                    }
                    else
                    {
                        showDateDictionary.Add(item, _tmp[item]);
                    }
                }

                // Normalizing must come before saving, because it replaces showDateDictionary with
                // a new object, and SaveDateRanges then stores that object.
                EnsureNoDuplicate();
                SaveDateRanges();
            }
        }

        /// <summary>
        /// Re-keys every entry through ConvertToDate and ConvertToString, so texts naming the same
        /// dates in different forms collapse into one entry and the first one enumerated keeps its
        /// rank. Keys that fail to parse all map to the MinValue range text, so they collapse
        /// together as well.
        /// </summary>
        private void EnsureNoDuplicate()
        {
            Dictionary<string, int> _tmp = new Dictionary<string, int>(showDateDictionary.Count);
            foreach (KeyValuePair<string, int> item in showDateDictionary)
            {
                DateTime[] value = ConvertToDate(item.Key);
                string key = ConvertToString(value);

                int k = -1;
                if (!_tmp.TryGetValue(key, out k))
                {
                    _tmp.Add(key, item.Value);
                }
            }

            showDateDictionary = _tmp;
        }

        /// <summary>
        /// Stores the history object under the current account, replacing an existing entry or
        /// adding a new one.
        /// </summary>
        private void SaveDateRanges()
        {
            if (CustomerSettingHelper.QuickEditorSettings.ShowPerfDateRanges.ContainsKey(CurrentAccountId))
            {
                CustomerSettingHelper.QuickEditorSettings.ShowPerfDateRanges[CurrentAccountId] = showDateDictionary;
            }
            else
            {
                CustomerSettingHelper.QuickEditorSettings.ShowPerfDateRanges.Add(CurrentAccountId, showDateDictionary);
            }
        }

        /// <summary>
        /// Commits a new range as shown. Callers set IsSystemPerformance and selectedDateRangeText
        /// first, because this method persists both along with the show flag. The argument becomes
        /// SelectedDateRange. Then, under a wait cursor, CancelLoading is raised before the loaded
        /// performance is deleted, the history and drop-downs are refreshed, and RefreshPerformance
        /// tells listeners to load the new range.
        /// </summary>
        public void RefreshUI(DateTime[] selectedDateRange)
        {
            ShowPerformance = true;

            if (CustomerSettingHelper.QuickEditorSettings.ShowPerformance.ContainsKey(CurrentAccountId))
            {
                CustomerSettingHelper.QuickEditorSettings.ShowPerformance[CurrentAccountId] = ShowPerformance;
            }
            else
            {
                CustomerSettingHelper.QuickEditorSettings.ShowPerformance.Add(CurrentAccountId, ShowPerformance);
            }

            SelectedDateRange = selectedDateRange;

            if (CustomerSettingHelper.QuickEditorSettings.SelectedPerfDateRange.ContainsKey(CurrentAccountId))
            {
                CustomerSettingHelper.QuickEditorSettings.SelectedPerfDateRange[CurrentAccountId] = selectedDateRangeText;
            }
            else
            {
                CustomerSettingHelper.QuickEditorSettings.SelectedPerfDateRange.Add(CurrentAccountId, selectedDateRangeText);
            }

            if (CustomerSettingHelper.QuickEditorSettings.IsSystemPerformance.ContainsKey(CurrentAccountId))
            {
                CustomerSettingHelper.QuickEditorSettings.IsSystemPerformance[CurrentAccountId] = IsSystemPerformance;
            }
            else
            {
                CustomerSettingHelper.QuickEditorSettings.IsSystemPerformance.Add(CurrentAccountId, IsSystemPerformance);
            }

            using (new WaitCursor())
            {
                OnCancelLoading();
                SEMObjectManagementManager.Manager.DeletePerformance();
                // The history is updated before the rebuild so a new custom range already appears
                // in the rebuilt drop-downs.
                RefreshShowDateRange();
                RebuildStatisticsMenuItem();
                RefreshFilter();
                OnRefreshPerformance();
            }
        }

        /// <summary>
        /// Saves the formatted range as the selected range for the given account, which need not be
        /// the current one; no static state or menu is touched.
        /// </summary>
        public void CompleteDownload(long accountId, DateTime startDate, DateTime endDate)
        {
            string selectedDateRange = ConvertToString(new DateTime[] { startDate, endDate });

            if (CustomerSettingHelper.QuickEditorSettings.SelectedPerfDateRange.ContainsKey(accountId))
            {
                CustomerSettingHelper.QuickEditorSettings.SelectedPerfDateRange[accountId] = selectedDateRange;
            }
            else
            {
                CustomerSettingHelper.QuickEditorSettings.SelectedPerfDateRange.Add(accountId, selectedDateRange);
            }
        }

        /// <summary>
        /// Static helper for an object that has no performance data while statistics are shown. It
        /// reaches ISEMObjectManagementExt through the object's IComponent site and requests the
        /// object with the shared filter, StartDate and EndDate. Objects that are not sited
        /// components are left alone.
        /// </summary>
        public static void SetPerformance(SEMObjectBase semObj)
        {
            if (ShowPerformance)
            {
                if (semObj.PerformanceObject == null)
                {
                    IComponent obj = semObj as IComponent;
                    if (obj != null && obj.Site != null)
                    {
                        ISEMObjectManagementExt sem = obj.Site.GetService(typeof(ISEMObjectManagementExt)) as ISEMObjectManagementExt;
                        if (sem != null)
                        {
                            semObj = sem.GetObject(semObj, semObj.ID, semObj.ObjectDetailType, SelectedDistributionType, StartDate, EndDate);
                        }
                    }
                }
            }
        }

        #endregion

        #region Statistics Menu

        /// <summary>
        /// Context-menu variant: appends a separator and a statistics submenu to the given item.
        /// </summary>
        private void BuildStatisticsMenuItem(ToolStripMenuItem menuItem)
        {
            menuItem.DropDownItems.Add(new ToolStripSeparator());
            menuItemStatistics = new ToolStripMenuItem();
            menuItemStatistics.Text = SR.ToolStripMenuItem_StatisticsView;
            menuItemStatistics.Image = SEMObjectDesignUtils.DicContextMenuImages[ContextMenuImage.ShowStatistics];
            // Builds a separate item list, because in WinForms a ToolStripItem can belong to only
            // one ToolStrip at a time, so the menu and the toolbar cannot share items.
            menuItemStatisticsList = BuildMenuItem_Statistics();
            menuItemStatistics.DropDownItems.AddRange(menuItemStatisticsList);
            menuItem.DropDownItems.Add(menuItemStatistics);
        }

        /// <summary>
        /// Toolbar variant: adds a drop-down button whose caption reflects the current selection.
        /// </summary>
        private void BuildStatisticsMenuItem(ToolStrip toolStrip)
        {
            toolStripItemStatistics = new ToolStripDropDownButton();
            toolStripItemStatistics.Enabled = Enabled;
            toolStripItemStatistics.Text = toolStripItemStatistics.ToolTipText = SR.ToolStripItem_StatisticsView;
            toolStripItemStatistics.ImageScaling = ToolStripItemImageScaling.None;
            toolStripItemStatistics.Image = SEMObjectDesignUtils.DicContextMenuImages[ContextMenuImage.ShowStatistics];
            toolBarItemStatisticsList = BuildMenuItem_Statistics();
            toolStripItemStatistics.DropDownItems.AddRange(toolBarItemStatisticsList);
            toolStripItemStatistics.Margin = new Padding(35, 4, 0, 4);
            toolStrip.Items.Add(toolStripItemStatistics);

            RefreshToolStripItemText();
        }

        /// <summary>
        /// Index-based code depends on this layout: 0 off, 1 separator, 2 to 5 the four fixed
        /// ranges, 6 separator, 7 customize, then the remembered custom ranges. Check states,
        /// labels and dates are fixed at build time, so the list is rebuilt whenever the selection
        /// changes.
        /// </summary>
        private ToolStripItem[] BuildMenuItem_Statistics()
        {
            List<ToolStripItem> menuItems = new List<ToolStripItem>();

            ToolStripMenuItem toolStripOFF = new ToolStripMenuItem(SR.ToolStripMenuItem_NotShowStatistics);
            toolStripOFF.Enabled = Enabled;
            // Checked when statistics are off; SetMenuItemCheckState may clear it and then set it
            // again.
            toolStripOFF.Checked = !ShowPerformance;
            toolStripOFF.Click += new EventHandler(notShowStatistics_Click);
            menuItems.Add(toolStripOFF);
            menuItems.Add(new ToolStripSeparator());

            BuildSystemStatisticMenu(menuItems);

            menuItems.Add(new ToolStripSeparator());
            ToolStripMenuItem toolStripItemCustomize = new ToolStripMenuItem(SR.ToolStripMenuItem_Customize);
            toolStripItemCustomize.Enabled = Enabled;
            toolStripItemCustomize.Click += new EventHandler(customize_Click);
            toolStripItemCustomize.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            toolStripItemCustomize.ImageScaling = ToolStripItemImageScaling.None;
            toolStripItemCustomize.ImageAlign = ContentAlignment.MiddleLeft;
            toolStripItemCustomize.Image = SEMObjectDesignUtils.DicContextMenuImages[ContextMenuImage.CustomizeStatisticDateRange];
            toolStripItemCustomize.BackColor = MENU_CUSTOMIZE_DATE_RANGE_COLOR;
            menuItems.Add(toolStripItemCustomize);

            BuildCustomizedStatisticMenu(menuItems);

            return menuItems.ToArray();
        }

        /// <summary>
        /// Each fixed range keeps its range text as tooltip and the parsed start/end array in Tag.
        /// Both are computed from DateTime.Now at build time and keep those values until the next
        /// rebuild.
        /// </summary>
        private void BuildSystemStatisticMenu(List<ToolStripItem> menuItems)
        {
            ToolStripMenuItem toolStripItemLast7Days = new ToolStripMenuItem(SR.ToolStripMenuItem_Last7Days);
            toolStripItemLast7Days.ToolTipText = GetLast7DaysStr();
            toolStripItemLast7Days.Enabled = Enabled;
            toolStripItemLast7Days.Click += new EventHandler(SystemStatisticMenuHandler);
            toolStripItemLast7Days.Tag = ConvertToDate(toolStripItemLast7Days.ToolTipText);
            menuItems.Add(toolStripItemLast7Days);

            ToolStripMenuItem toolStripItemLastWeek = new ToolStripMenuItem(SR.ToolStripMenuItem_LastWeek);
            toolStripItemLastWeek.ToolTipText = GetLastWeekStr();
            toolStripItemLastWeek.Enabled = Enabled;
            toolStripItemLastWeek.Click += new EventHandler(SystemStatisticMenuHandler);
            toolStripItemLastWeek.Tag = ConvertToDate(toolStripItemLastWeek.ToolTipText);
            menuItems.Add(toolStripItemLastWeek);

            ToolStripMenuItem toolStripItemThisMonth = new ToolStripMenuItem(SR.ToolStripMenuItem_ThisMonth);
            string thisMonthStr = GetThisMonthStr();
            // On the first day of a month no day of it has finished, so the item is disabled with
            // an explanatory tooltip and gets no Tag or click handler.
            if (string.IsNullOrEmpty(thisMonthStr))
            {
                toolStripItemThisMonth.Enabled = false;
                toolStripItemThisMonth.ToolTipText = SR.ToolStripMenuItem_ThisMonth_Invalid;
            }
            else
            {
                toolStripItemThisMonth.ToolTipText = thisMonthStr;
                toolStripItemThisMonth.Enabled = Enabled;
                toolStripItemThisMonth.Click += new EventHandler(SystemStatisticMenuHandler);
                toolStripItemThisMonth.Tag = ConvertToDate(toolStripItemThisMonth.ToolTipText);
            }
            menuItems.Add(toolStripItemThisMonth);

            ToolStripMenuItem toolStripItemLastMonth = new ToolStripMenuItem(SR.ToolStripMenuItem_LastMonth);
            toolStripItemLastMonth.ToolTipText = GetLastMonthStr();
            toolStripItemLastMonth.Enabled = Enabled;
            toolStripItemLastMonth.Click += new EventHandler(SystemStatisticMenuHandler);
            toolStripItemLastMonth.Tag = ConvertToDate(toolStripItemLastMonth.ToolTipText);
            menuItems.Add(toolStripItemLastMonth);

            // Runs while the list holds only the off item, a separator and the four fixed ranges,
            // whose indices already match their final positions.
            SetMenuItemCheckState(menuItems);
        }

        /// <summary>
        /// First pass, when there is selection text: every menu item is unchecked except the one at
        /// SystemPerformanceIndex in fixed-range mode. Second pass, if that checked nothing in
        /// fixed-range mode: items are matched by their Tag range. Last, if statistics are off,
        /// item 0 is checked. The index takes precedence because on a Monday, Last 7 Days and Last
        /// Week both cover the seven days ending yesterday.
        /// </summary>
        private void SetMenuItemCheckState(List<ToolStripItem> menuItems)
        {
            if (menuItems == null)
            {
                return;
            }

            bool haveChecked = false;

            if (!string.IsNullOrEmpty(selectedDateRangeText))
            {
                for (int i = 0; i < menuItems.Count; i++)
                {
                    ToolStripMenuItem tool = menuItems[i] as ToolStripMenuItem;
                    if (tool != null)
                    {
                        if (tool != null && IsSystemPerformance && i == SystemPerformanceIndex)
                        {
                            tool.Checked = ShowPerformance;
                            haveChecked = true;
                        }
                        else
                        {
                            tool.Checked = false;
                        }
                    }
                }
            }

            if (!haveChecked && selectedDateRange != null && IsSystemPerformance)
            {
                foreach (ToolStripItem item in menuItems)
                {
                    ToolStripMenuItem temp = item as ToolStripMenuItem;
                    if (temp != null)
                    {
                        DateTime[] range = temp.Tag as DateTime[];
                        if (range != null && ConvertToString(range).Equals(ConvertToString(selectedDateRange)))
                        {
                            temp.Checked = ShowPerformance;
                        }
                        else
                        {
                            temp.Checked = false;
                        }
                    }
                }
            }

            if (!ShowPerformance && menuItems.Count >= 1 && (menuItems[0] as ToolStripMenuItem) != null)
            {
                (menuItems[0] as ToolStripMenuItem).Checked = true;
            }
        }

        /// <summary>
        /// Context-menu variant. The submenu itself always stays visible, but its items are
        /// disabled unless statistics are shown and filtering is allowed.
        /// </summary>
        private void BuildStatisticsFilterMenuItem(ToolStripMenuItem menuItem)
        {
            menuItem_Filter = new ToolStripMenuItem();
            menuItem_Filter.Text = SR.MenuItem_FilterText;
            menuItem_Filter.Image = SEMObjectDesignUtils.DicContextMenuImages[ContextMenuImage.StatisticsFilter];
            menuItem_Filter.DropDownItems.AddRange(BuildMenuItem_Filter());
            menuItem.DropDownItems.Add(menuItem_Filter);
        }

        /// <summary>
        /// Toolbar variant: visible only while statistics are shown, and RefreshFilter keeps it in
        /// step afterwards.
        /// </summary>
        private void BuildStatisticsFilterMenuItem(ToolStrip toolStrip)
        {
            toolStripItem_Filter = new ToolStripDropDownButton();
            toolStripItem_Filter.Enabled = FilterEnabled;
            toolStripItem_Filter.Text = toolStripItem_Filter.ToolTipText = SR.ToolStripItem_Filter_All;
            toolStripItem_Filter.ImageScaling = ToolStripItemImageScaling.None;
            toolStripItem_Filter.Image = SEMObjectDesignUtils.DicContextMenuImages[ContextMenuImage.StatisticsFilter];
            toolStripItem_Filter.Visible = ShowPerformance;
            toolStripItem_Filter.DropDownItems.AddRange(BuildMenuItem_Filter());
            toolStrip.Items.Add(toolStripItem_Filter);
            toolStripItem_Filter.Margin = new Padding(35, 4, 0, 4);
        }

        /// <summary>
        /// Builds three items, All, Search and Placement, each with its DistributionTypes in Tag
        /// and checked when it matches SelectedDistributionType. When the toolbar button exists,
        /// its caption is set to the checked item's label as a side effect.
        /// </summary>
        private ToolStripItem[] BuildMenuItem_Filter()
        {
            List<ToolStripItem> menuItems = new List<ToolStripItem>();

            ToolStripMenuItem toolStripMenuItemAll = new ToolStripMenuItem(SR.ToolStripItem_Filter_All);
            toolStripMenuItemAll.Enabled = ShowPerformance && FilterEnabled;
            toolStripMenuItemAll.Tag = DistributionTypes.All;
            toolStripMenuItemAll.Checked = SelectedDistributionType == DistributionTypes.All;
            toolStripMenuItemAll.Click += new EventHandler(StatisticsFilterMenu_Click);
            menuItems.Add(toolStripMenuItemAll);

            if (toolStripItem_Filter != null && toolStripMenuItemAll.Checked == true)
            {
                toolStripItem_Filter.Text = toolStripItem_Filter.ToolTipText = SR.ToolStripItem_Filter_All;
            }

            ToolStripMenuItem toolStripMenuItemAdCenter = new ToolStripMenuItem(SR.ToolStripItem_Filter_Search);
            toolStripMenuItemAdCenter.Enabled = ShowPerformance && FilterEnabled;
            toolStripMenuItemAdCenter.Tag = DistributionTypes.Search;
            toolStripMenuItemAdCenter.Checked = SelectedDistributionType == DistributionTypes.Search;
            toolStripMenuItemAdCenter.Click += new EventHandler(StatisticsFilterMenu_Click);
            menuItems.Add(toolStripMenuItemAdCenter);

            if (toolStripItem_Filter != null && toolStripMenuItemAdCenter.Checked == true)
            {
                toolStripItem_Filter.Text = toolStripItem_Filter.ToolTipText = SR.ToolStripItem_Filter_Search;
            }

            ToolStripMenuItem toolStripMenuItemContentNetwork = new ToolStripMenuItem(SR.ToolStripItem_Filter_Placement);
            toolStripMenuItemContentNetwork.Enabled = ShowPerformance && FilterEnabled;
            toolStripMenuItemContentNetwork.Tag = DistributionTypes.Placement;
            toolStripMenuItemContentNetwork.Checked = SelectedDistributionType == DistributionTypes.Placement;
            toolStripMenuItemContentNetwork.Click += new EventHandler(StatisticsFilterMenu_Click);
            menuItems.Add(toolStripMenuItemContentNetwork);

            if (toolStripItem_Filter != null && toolStripMenuItemContentNetwork.Checked == true)
            {
                toolStripItem_Filter.Text = toolStripItem_Filter.ToolTipText = SR.ToolStripItem_Filter_Placement;
            }

            return menuItems.ToArray();
        }
        #endregion

        #region customized menu

        /// <summary>
        /// Adds an item for each remembered range. Each key is trimmed of line breaks and spaces,
        /// split on the separator, and each part is parsed and re-formatted as a current-culture
        /// short date, so history saved in another format is relabeled. Keys with an unparseable
        /// part or more than two parts are skipped.
        /// </summary>
        private void BuildCustomizedStatisticMenu(List<ToolStripItem> menuItems)
        {
            if (menuItems == null || showDateDictionary == null || showDateDictionary.Count <= 0)
            {
                return;
            }

            CultureInfo currentCulture = Thread.CurrentThread.CurrentCulture;
           
            int menuCount = 0;

            foreach (string datetime in showDateDictionary.Keys)
            {
                if (!string.IsNullOrEmpty(datetime))
                {
                    char[] remove = new char[] { '\r', '\n', ' ' };

                    string valueStr = datetime.Trim(remove);
                    string[] splitStr = valueStr.Replace(SplitDateString, "\t").Split('\t');
                    if (splitStr != null && splitStr.Length > 0)
                    {
                        bool isValidDt = true;

                        try
                        {
                            for (int i = 0; i < splitStr.Length; i++)
                            {
                                splitStr[i] = splitStr[i].Trim(remove);
                                // DateTime.Parse throws on text it cannot read; the catch turns
                                // that into skipping the whole key.
                                splitStr[i] = DateTime.Parse(splitStr[i]).ToString("d", currentCulture);
                            }
                        }
                        catch (Exception)
                        {
                            isValidDt = false;
                        }

                        if (isValidDt)
                        {
                            string semString = string.Empty;

                            if (splitStr.Length == 1 || splitStr.Length == 2)
                            {
                                if (splitStr.Length == 1)
                                {
                                    semString = splitStr[0];
                                }
                                else
                                {
                                    semString = splitStr[0] + SplitDateString + splitStr[1];
                                }

                                if (!string.IsNullOrEmpty(semString))
                                {
                                    try
                                    {
                                        ToolStripMenuItem tempTool = new ToolStripMenuItem(semString);
                                        tempTool.BackColor = CUSTOMIZE_DATE_RANGE_COLOR;
                                        tempTool.Enabled = Enabled;
                                        tempTool.Text = tempTool.ToolTipText = semString;
                                        tempTool.Tag = ConvertToDate(semString);
                                        tempTool.Click += new EventHandler(ToolStripMenuItemShowDateRange_Click);
                                        if (selectedDateRange != null && ConvertToString(selectedDateRange).Equals(ConvertToString(tempTool.Tag as DateTime[])))
                                        {
                                            // Checked only for the selected range in custom mode
                                            // while statistics are shown.
                                            tempTool.Checked = ShowPerformance && !IsSystemPerformance;
                                        }

                                        menuItems.Add(tempTool);

                                        // The count is compared before it is incremented. After
                                        // the first item 0 >= 5 is false, and the break comes
                                        // after the sixth item, when the value read is 5.
                                        if (menuCount++ >= MAX_CUSTOMIZE_DATE_RANGE_SIZE)
                                        {
                                            break;
                                        }
                                    }
                                    catch (Exception err)
                                    {
                                        // A failure while building one item is logged, and the
                                        // loop moves on to the next key.
                                        ExceptionHandler.LogError(err);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets the toolbar caption. When statistics are off it shows the plain label. For a custom
        /// range it shows the label wrapped around the range text, with the range as tooltip. For a
        /// fixed range it uses the label of the item among the first six whose Tag matches and
        /// whose index is SystemPerformanceIndex; with no such item the caption stays unchanged.
        /// </summary>
        private void RefreshToolStripItemText()
        {
            if (ShowPerformance)
            {
                string toolsStripText = string.Empty;
                if (IsSystemPerformance && toolBarItemStatisticsList != null)
                {
                    for (int i = 0; i < toolBarItemStatisticsList.Length && i < 6; i ++)
                    {
                        DateTime[] dateTime = toolBarItemStatisticsList[i].Tag as DateTime[];
                        if (dateTime != null && selectedDateRange != null && ConvertToString(dateTime).Equals(ConvertToString(selectedDateRange)))
                        {
                            if (i == SystemPerformanceIndex)
                            {
                                toolStripItemStatistics.Text = SR.ToolStripItem_StatisticsViewText(toolBarItemStatisticsList[i].Text);
                                toolStripItemStatistics.ToolTipText = ConvertToString(selectedDateRange);
                                return;
                            }
                        }
                    }
                }
                else if (!IsSystemPerformance)
                {
                    // Set first with empty text, so a null range still gets a caption and a
                    // cleared tooltip.
                    toolStripItemStatistics.Text = SR.ToolStripItem_StatisticsViewText(toolsStripText);
                    toolStripItemStatistics.ToolTipText = string.Empty;
                    if (selectedDateRange != null)
                    {
                        toolsStripText = ConvertToString(selectedDateRange);
                        toolStripItemStatistics.Text = SR.ToolStripItem_StatisticsViewText(toolsStripText);
                        toolStripItemStatistics.ToolTipText = toolsStripText;
                    }
                }
            }
            else
            {
                toolStripItemStatistics.Text = toolStripItemStatistics.ToolTipText = SR.ToolStripItem_StatisticsView;
            }
        }

        /// <summary>
        /// Rebuilds both statistics drop-downs from scratch, but only when both the menu and
        /// toolbar variants exist; otherwise nothing happens, including the caption refresh.
        /// </summary>
        private void RebuildStatisticsMenuItem()
        {
            if (menuItemStatistics != null && toolStripItemStatistics != null)
            {
                menuItemStatistics.DropDownItems.Clear();
                menuItemStatisticsList = BuildMenuItem_Statistics();
                menuItemStatistics.DropDownItems.AddRange(menuItemStatisticsList);

                toolStripItemStatistics.Enabled = Enabled;
                toolStripItemStatistics.DropDownItems.Clear();
                toolBarItemStatisticsList = BuildMenuItem_Statistics();
                toolStripItemStatistics.DropDownItems.AddRange(toolBarItemStatisticsList);
                RefreshToolStripItemText();
            }
        }


        /// <summary>
        /// The toolbar button is shown only while statistics are, and its items are rebuilt only
        /// when it is visible. The context submenu is always rebuilt, so its items' enabled and
        /// checked states follow the selection.
        /// </summary>
        private void RefreshFilter()
        {
            if (toolStripItem_Filter != null)
            {
                toolStripItem_Filter.Visible = ShowPerformance;

                if (toolStripItem_Filter.Visible)
                {
                    toolStripItem_Filter.Enabled = FilterEnabled;
                    toolStripItem_Filter.DropDownItems.Clear();
                    toolStripItem_Filter.DropDownItems.AddRange(BuildMenuItem_Filter());
                }
            }

            if (menuItem_Filter != null)
            {
                menuItem_Filter.DropDownItems.Clear();
                menuItem_Filter.DropDownItems.AddRange(BuildMenuItem_Filter());
            }
        }

        /// <summary>
        /// Click on a remembered range. It proceeds only when the subclass confirms data for the
        /// Tag range without a forced download, then switches to custom mode and commits with the
        /// normalized range text.
        /// </summary>
        private void ToolStripMenuItemShowDateRange_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem tempTool = sender as ToolStripMenuItem;

            if (tempTool != null && tempTool.Tag != null)
            {
                if (EnsurePerformanceExist(tempTool.Tag as DateTime[], false))
                {
                    IsSystemPerformance = false;
                    selectedDateRangeText = ConvertToString(tempTool.Tag as DateTime[]);
                    RefreshUI(tempTool.Tag as DateTime[]);
                }
            }
        }

        /// <summary>
        /// Position of the chosen fixed range in the toolbar list, shared statically; -1 means
        /// none. The DefaultValue attribute does not assign the value; Initialize sets it to -1.
        /// </summary>
        [DefaultValue(-1)]
        private static int SystemPerformanceIndex
        {
            get;
            set;
        }

        /// <summary>
        /// Click on a fixed range. The item's label, not its dates, becomes the selection text. Its
        /// position is looked up by label in the toolbar list, so the menu and toolbar copies
        /// resolve to the same index.
        /// </summary>
        private void SystemStatisticMenuHandler(object sender, EventArgs e)
        {
            ToolStripMenuItem item = sender as ToolStripMenuItem;
            if (item != null && item.Tag != null)
            {
                if (EnsurePerformanceExist(item.Tag as DateTime[], false))
                {
                    IsSystemPerformance = true;
                    SystemPerformanceIndex = GetSystemPerformanceIndex(item.Text);
                    selectedDateRangeText = item.Text;
                    RefreshUI(item.Tag as DateTime[]);
                }
            }
        }

        /// <summary>
        /// Returns the index of the first toolbar item whose text equals the label. It returns -1
        /// when the label is empty, the list is missing or empty, or nothing matches.
        /// </summary>
        private int GetSystemPerformanceIndex(string menuText)
        {
            int index = -1;
            if (string.IsNullOrEmpty(menuText) || toolBarItemStatisticsList == null || toolBarItemStatisticsList.Length <= 0)
            {
                return index;
            }

            for (int i = 0; i < toolBarItemStatisticsList.Length; i++)
            {
                if (toolBarItemStatisticsList[i].Text.Equals(menuText))
                {
                    index = i;
                    break;
                }
            }

            return index;
        }

        /// <summary>
        /// After OK, the dialog's Tag is read as an array of start date, end date and a flag passed
        /// on as compelDownload; the casts assume exactly that shape. Cancel leaves everything
        /// unchanged.
        /// </summary>
        private void customize_Click(object sender, EventArgs e)
        {
            using (SelectDateRange2 dlg = new SelectDateRange2())
            {
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    object[] obj = dlg.Tag as object[];
                    DateTime[] selectedDateRange = new DateTime[] { (DateTime)obj[0], (DateTime)obj[1] };

                    if (EnsurePerformanceExist(selectedDateRange, (bool)obj[2]))
                    {
                        IsSystemPerformance = false;
                        selectedDateRangeText = ConvertToString(selectedDateRange);
                        RefreshUI(selectedDateRange);
                    }
                }
            }
        }

        /// <summary>
        /// Switches statistics off and persists the flag. It then cancels loading, deletes loaded
        /// performance and empties the range, so StartDate and EndDate fall back to DateTime.Now.
        /// IsSystemPerformance, the selection text and the history are kept.
        /// </summary>
        private void notShowStatistics_Click(object sender, EventArgs e)
        {
            ShowPerformance = false;

            if (CustomerSettingHelper.QuickEditorSettings.ShowPerformance.ContainsKey(CurrentAccountId))
            {
                CustomerSettingHelper.QuickEditorSettings.ShowPerformance[CurrentAccountId] = ShowPerformance;
            }
            else
            {
                CustomerSettingHelper.QuickEditorSettings.ShowPerformance.Add(CurrentAccountId, ShowPerformance);
            }
            using (new WaitCursor())
            {
                OnCancelLoading();
                SEMObjectManagementManager.Manager.DeletePerformance();
                SelectedDateRange = new DateTime[0];
                RebuildStatisticsMenuItem();
                RefreshFilter();
                OnRefreshPerformance();
            }
        }

        /// <summary>
        /// A filter change re-checks data for the current range first. On success the type from the
        /// item's Tag is saved as its enum name, the form Initialize and the detail type setter
        /// parse back, and then loaded performance is discarded and RefreshPerformance raised.
        /// </summary>
        private void StatisticsFilterMenu_Click(object sender, EventArgs e)
        {
            if (EnsurePerformanceExist(SelectedDateRange, false))
            {
                ToolStripMenuItem tempTool = sender as ToolStripMenuItem;
                if (tempTool != null && tempTool.Tag != null)
                {
                    SelectedDistributionType = (DistributionTypes)tempTool.Tag;
                    toolStripItem_Filter.Text = tempTool.Text;
                    toolStripItem_Filter.ToolTipText = tempTool.Text;

                    if (CustomerSettingHelper.QuickEditorSettings.SelectedDistributionType.ContainsKey(CurrentAccountId))
                    {
                        CustomerSettingHelper.QuickEditorSettings.SelectedDistributionType[CurrentAccountId] = SelectedDistributionType.ToString();
                    }
                    else
                    {
                        CustomerSettingHelper.QuickEditorSettings.SelectedDistributionType.Add(CurrentAccountId, SelectedDistributionType.ToString());
                    }
                }
                OnCancelLoading();
                SEMObjectManagementManager.Manager.DeletePerformance();
                RefreshFilter();
                OnRefreshPerformance();
            }
        }

        #endregion

        #region DateTime API

        /// <summary>
        /// Covers the previous calendar month. Going back as many days as today's day number lands
        /// on the previous month's last day, whose Day is that month's length. Example: on day 10
        /// after a 30-day month, today = -10, begin = -10 - 30 + 1 = -39 (day 1 of last month) and
        /// end = -10 (its day 30).
        /// </summary>
        private string GetLastMonthStr()
        {
            int begin, end;
            int today = DateTime.Now.Day * -1;
            int lastMonthEndDay = DateTime.Now.AddDays((double)today).Day;

            begin = today - lastMonthEndDay + 1;
            end = today;

            return ConvertToDate(begin) + SplitDateString + ConvertToDate(end);
        }

        /// <summary>
        /// Runs from the first of this month to yesterday, and is empty on day 1. Example: on day 5
        /// the offsets are -4 and -1, giving days 1 to 4.
        /// </summary>
        private string GetThisMonthStr()
        {
            int today = DateTime.Now.Day * -1;

            if (today == -1)
            {
                return string.Empty;
            }

            return ConvertToDate(today + 1) + SplitDateString + ConvertToDate(-1);
        }

        /// <summary>
        /// Covers Monday to Sunday of the previous week. With DayOfWeek numbered from Sunday = 0,
        /// (n + 6) % 7 counts days since Monday; one day further back is last Sunday, and six
        /// before that is its Monday. Example: Wednesday is 3, (3 + 6) % 7 = 2, so the range is -9
        /// to -3.
        /// </summary>
        private string GetLastWeekStr()
        {
            DayOfWeek today = DateTime.Now.DayOfWeek;
            int todayNum = Convert.ToInt32(today);

            todayNum = ((todayNum + 6) % 7) * -1 - 1;
            return ConvertToDate(todayNum - 6) + SplitDateString + ConvertToDate(todayNum);
        }

        /// <summary>
        /// Seven days ending yesterday; today is excluded.
        /// </summary>
        private string GetLast7DaysStr()
        {
            return ConvertToDate(-7) + SplitDateString + ConvertToDate(-1);
        }

        /// <summary>
        /// Day offset from now as a current-culture short date; ConvertToDate(string) parses it
        /// back with the same culture.
        /// </summary>
        private string ConvertToDate(int addDays)
        {
            DateTime now = DateTime.Now;
            return now.AddDays(addDays).ToShortDateString();
        }

        /// <summary>
        /// Parses range text into a start/end pair, always of length two; value must not be null. A
        /// trailing bracketed part, in ASCII or full-width parentheses, is reduced to its contents,
        /// so a label followed by (start - end) yields just the dates. One date fills both ends and
        /// two fill each end; a part that fails to parse, or more than two parts, leaves
        /// DateTime.MinValue.
        /// </summary>
        private DateTime[] ConvertToDate(string value)
        {
            string valueStr = value.Trim();
            if (valueStr.EndsWith("）") || valueStr.EndsWith(")"))
            {
                string s1 = valueStr.Substring((valueStr.IndexOf('（') >= 0 ? valueStr.IndexOf('（') : valueStr.IndexOf('(')) + 1).TrimEnd(new char[] { '）' });
                valueStr = s1.TrimEnd(new char[] { ')' });
            }

            DateTime[] ret = new DateTime[2];
            string[] splitStr = valueStr.Replace(SplitDateString, "\t").Split('\t');
            if (splitStr.Length == 1)
            {
                DateTime date;
                if (TryGetDate(splitStr[0], out date))
                {
                    ret[0] = ret[1] = date;
                }
            }
            else if (splitStr.Length == 2)
            {
                DateTime date;
                if (TryGetDate(splitStr[0], out date))
                {
                    ret[0] = date;
                }
                if (TryGetDate(splitStr[1], out date))
                {
                    ret[1] = date;
                }
            }
            return ret;
        }

        private bool TryGetDate(string value, out DateTime date)
        {
            return DateTime.TryParse(value.Trim(), out date);
        }

        /// <summary>
        /// Joins the two ends as current-culture short dates. Arrays shorter than two give an empty
        /// string, and value must not be null.
        /// </summary>
        public static string ConvertToString(DateTime[] value)
        {
            if (value.Length >= 2)
            {
                return value[0].ToShortDateString() + SplitDateString + value[1].ToShortDateString();
            }
            return string.Empty;
        }

        /// <summary>
        /// Null-tolerant display form: a single date when both ends fall on the same day or only
        /// one element is present.
        /// </summary>
        public static string ConvertToShortString(DateTime[] value)
        {
            if (value == null || value.Length == 0)
            {
                return string.Empty;
            }

            if (value.Length >= 2)
            {
                if (value[0].Date == value[1].Date)
                {
                    return value[0].ToShortDateString();
                }

                return value[0].ToShortDateString() + SplitDateString + value[1].ToShortDateString();
            }

            return value[0].ToShortDateString();
        }
        #endregion

        /// <summary>
        /// Static handler that drops a removed account's saved history, selected range, filter and
        /// show flag from the settings.
        /// </summary>
        public static void DeletedAccount(object sender, CurrentAccountEventArg e)
        {
            if (CustomerSettingHelper.QuickEditorSettings.ShowPerfDateRanges.ContainsKey(e.Account.AccountId))
            {
                CustomerSettingHelper.QuickEditorSettings.ShowPerfDateRanges.Remove(e.Account.AccountId);
            }

            if (CustomerSettingHelper.QuickEditorSettings.SelectedPerfDateRange.ContainsKey(e.Account.AccountId))
            {
                CustomerSettingHelper.QuickEditorSettings.SelectedPerfDateRange.Remove(e.Account.AccountId);
            }

            if (CustomerSettingHelper.QuickEditorSettings.SelectedDistributionType.ContainsKey(e.Account.AccountId))
            {
                CustomerSettingHelper.QuickEditorSettings.SelectedDistributionType.Remove(e.Account.AccountId);
            }

            if (CustomerSettingHelper.QuickEditorSettings.ShowPerformance.ContainsKey(e.Account.AccountId))
            {
                CustomerSettingHelper.QuickEditorSettings.ShowPerformance.Remove(e.Account.AccountId);
            }
        }

        /// <summary>
        /// Reloads the shared selection for the new account and rebuilds any existing drop-downs;
        /// it does not subscribe to culture changes again.
        /// </summary>
        public void CurrentAccountChanged()
        {
            Initialize();
        }

        /// <summary>
        /// -1 when no account is loaded; Initialize reads settings only for ids above 0.
        /// </summary>
        public long CurrentAccountId
        {
            get { 
                if (SEMObjectManagementManager.Manager.CurrentAccount != null)
                {
                    return SEMObjectManagementManager.Manager.CurrentAccount.AccountId;
                }
                return -1;
            }
        }

        protected string CurrentAccount
        {
            get { 
                if (SEMObjectManagementManager.Manager.CurrentAccount != null)
                {
                    return SEMObjectManagementManager.Manager.CurrentAccount.Name;
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Static like the other selection properties, so all instances and SetPerformance read the
        /// same value; only this class sets them.
        /// </summary>
        public static bool ShowPerformance
        {
            get;
            private set;
        }

        public static bool IsSystemPerformance
        {
            get;
            private set;
        }

        public static DistributionTypes SelectedDistributionType
        {
            get;
            private set;
        }

        public static DateTime[] SelectedDateRange
        {
            get { return PerformanceBase.selectedDateRange; }
            private set { PerformanceBase.selectedDateRange = value; }
        }

        /// <summary>
        /// Start of the selected range, or the current time when no range is set; EndDate does the
        /// same for the second element.
        /// </summary>
        public static DateTime StartDate
        {
            get
            {
                if (selectedDateRange != null && selectedDateRange.Length > 0)
                {
                    return selectedDateRange[0];
                }
                return DateTime.Now;
            }
        }

        public static DateTime EndDate
        {
            get
            {
                if (selectedDateRange != null && selectedDateRange.Length > 1)
                {
                    return selectedDateRange[1];
                }
                return DateTime.Now;
            }
        }

        public SEMObjectType CurrentSEMObjectType
        {
            get;
            set;
        }

        /// <summary>
        /// Setting it forces the Search filter for Campaign, Keyword and BiddingKeyword. For other
        /// types it restores the saved filter when one exists and otherwise keeps the current one.
        /// The filter controls are refreshed in every case.
        /// </summary>
        public SEMObjectDetailType CurrentSEMObjectDetailType
        {
            get {
                return currentSEMObjectDetailType;
            }
            set
            {
                currentSEMObjectDetailType = value;
                if (currentSEMObjectDetailType == SEMObjectDetailType.Campaign || currentSEMObjectDetailType == SEMObjectDetailType.Keyword || currentSEMObjectDetailType == SEMObjectDetailType.BiddingKeyword)
                {
                    SelectedDistributionType = DistributionTypes.Search;
                }
                else if (CustomerSettingHelper.QuickEditorSettings.SelectedDistributionType.ContainsKey(CurrentAccountId))
                {
                    SelectedDistributionType = (DistributionTypes)Enum.Parse(typeof(DistributionTypes), CustomerSettingHelper.QuickEditorSettings.SelectedDistributionType[CurrentAccountId]);
                }
                RefreshFilter();
            }
        }

        /// <summary>
        /// Call once per host control. The toolbar overload is needed for captions and index
        /// lookups, and culture changes expect both overloads to have run.
        /// </summary>
        public void BuildStatisticsMenuAndFilter(ToolStripMenuItem toolStripMenuItem)
        {
            BuildStatisticsMenuItem(toolStripMenuItem);
            BuildStatisticsFilterMenuItem(toolStripMenuItem);
        }

        public void BuildStatisticsMenuAndFilter(ToolStrip toolStrip)
        {
            BuildStatisticsMenuItem(toolStrip);
            BuildStatisticsFilterMenuItem(toolStrip);
        }

        private SEMObjectDetailType currentSEMObjectDetailType;

        /// <summary>
        /// Only clears and persists the flag. Unlike the off item, it leaves the range, menus and
        /// loaded data untouched and raises no events.
        /// </summary>
        public void NotShowPerformance()
        {
            if (ShowPerformance)
            {
                ShowPerformance = false;
                if (CustomerSettingHelper.QuickEditorSettings.ShowPerformance.ContainsKey(CurrentAccountId))
                {
                    CustomerSettingHelper.QuickEditorSettings.ShowPerformance[CurrentAccountId] = ShowPerformance;
                }
                else
                {
                    CustomerSettingHelper.QuickEditorSettings.ShowPerformance.Add(CurrentAccountId, ShowPerformance);
                }
            }
        }

        /// <summary>
        /// Callers go on with a selection only when this returns true. compelDownload carries the
        /// customize dialog's flag; every other caller passes false.
        /// </summary>
        protected abstract bool EnsurePerformanceExist(DateTime[] dateRange, bool compelDownload);

        /// <summary>
        /// Both raisers skip the call when there are no subscribers.
        /// </summary>
        private void OnRefreshPerformance()
        {
            if (RefreshPerformance != null)
            {
                RefreshPerformance(this, EventArgs.Empty);
            }
        }

        private void OnCancelLoading()
        {
            if (CancelLoading != null)
            {
                CancelLoading(this, EventArgs.Empty);
            }
        }
    }
}
