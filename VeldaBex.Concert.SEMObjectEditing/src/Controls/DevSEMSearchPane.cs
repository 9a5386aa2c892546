/*
 * Builds the search toolbar for SEM object lists and turns its clicks into events and shared
 * state, leaving the searching and filtering to the host. The constructor takes an initializer
 * that supplies order-by items, conversion definitions and date-range adjustment, and it must run
 * before the menus are built. Date-range changes are written to
 * GlobalCachedObject.Instance.PerformanceRange and then raise FilterConditionChanged; conversion
 * choices go to SEMObjectPerformance and UserSettings. Report filters are merged into and removed
 * from GlobalCachedObject.Instance.FilterConditions. The host calls InitCustomInformations for
 * each detail type to bring the toolbar back in line with that cached state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using VeldaBex.Concert.SEMObjectEditing.Utils;
using VeldaBex.Concert.SEMObjectManagement;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Search.Presentation.Controls;
using VeldaBex.Concert.SEMObjectEditing.Filter;
using VeldaBex.Concert.Static;
using VeldaBex.Concert.StringManagement.Common;
using COMMONSR = VeldaBex.Concert.StringManagement.Common.SR;
using VeldaBex.Concert.Configuration;
using VeldaBex.Hosting.TrackingObjectModel;

namespace VeldaBex.Concert.SEMObjectEditing.Controls
{
    public partial class DevSEMSearchPane : UserControl
    {
        #region constant definition
        /// <summary>
        /// These property names are matched case-insensitively against FilterCondition.Property in
        /// the global filter conditions. AnyTextField is stripped on init, while LocalStatus and
        /// LocalState decide which predefined filter menu item gets selected.
        /// </summary>
        const string PropertyName_AnyTextField = "AnyTextField";
        const string PropertyName_LocalStatus = "LocalStatus";
        const string PropertyName_LocalState = "LocalState";
        /// <summary>
        /// UserSettings key for the state button's checked value; an unset key reads as true.
        /// </summary>
        const string EDITING_SHOWEDITORPANEL = "Editing.ShowEditorPanel";
        #endregion


        #region Delegate region
        public event Action<object> PerformanceOrderbySelectedItemChanged;
        public event Action ConversionsTypeSelectedItemChanged;
        /// <summary>
        /// Arguments are (isPerfDateChanged, isForce); the only raise path here, a date-range
        /// change, passes true for both.
        /// </summary>
        public event Action<bool, bool> FilterConditionChanged;
        /// <summary>
        /// Raised with the new checked value, after that value has been written to UserSettings.
        /// </summary>
        public event Action<bool> OnStateButtonCheckChanged;
        #endregion

        private static string searchText = string.Empty;

        public CustomDateSelectButton DateSelectButton { get { return tsDdlDateRange; } }
        public string[] FindFilterColumns { get { return Initializer.FindFilterColumns; } }

        /// <summary>
        /// Menu entry built from a report's performance filter. While it is checked,
        /// InitCustomInformations leaves the current filter selection alone.
        /// </summary>
        private FilterToolItem reportingFilterItem = null;
        /// <summary>
        /// Static, so all panes share the conditions last taken from a report filter;
        /// ClearReportingStatusFilter removes exactly these from the global filter conditions.
        /// </summary>
        private static IEnumerable<FilterCondition> reportConditions = null;


        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="initializer"></param>
        public DevSEMSearchPane(ISEMSearchPanelArgumentsInitializer initializer)
        {
            // Must run first, since every later step touches items that the designer code creates.
            InitializeComponent();
            ApplyStringSourse();
            // DesignMode is not yet set while a constructor runs, so the LicenseManager check is
            // what keeps the designer from running the initializer-dependent setup below.
            if (!this.DesignMode && LicenseManager.UsageMode != LicenseUsageMode.Designtime)
            {

                // Assigned before the menus are built, because the date button is handed this
                // initializer and the conversion list is read from it.
                Initializer = initializer;

                // This value is copied into every PerformanceRange the pane builds.
                TrackingType = TrackingProviderType.Default;
                tsDdlDateRange.Image = VeldaBex.Concert.Static.Properties.Resources.Calendar_16;
                btnState.Image = VeldaBex.Search.Presentation.ThemeService.Default.Theme.GetPixel16Image("EditorPanel_show_16");
                btnReport.Image = VeldaBex.Search.Presentation.ThemeService.Default.Theme.GetPixel16Image("CampareReport_16");
                btnState.ToolTipText = SR.GetString("SearchPanel_StateButton_Checked_TooltipText");
                btnReport.ToolTipText = SR.GetString("SearchPanel_ReportButton_UnChecked_TooltipText");
                // Hooked to CheckedChanged rather than Click, so setting Checked from code also
                // persists the value and raises OnStateButtonCheckChanged.
                btnState.CheckedChanged += buttonState_CheckStateChanged;
                this.InitFilterMenu();
                this.InitializePerformanceMenus();

                //转化部分的初始化
                this.InitConversionsTypes();
            }
        }

        /// <summary>
        /// Only the stats label gets a localized string here; the other captions come from the
        /// resource file or from literals in the designer code.
        /// </summary>
        private void ApplyStringSourse()
        {
            this.toolStripLabelShowStatsFor.Text = SR.GetString("Editing_ShowingStatsFor");
        }
        /// <summary>
        /// Recomputes the relative presets (yesterday, last week, last month) so their dates and
        /// captions follow the current day. Last seven days and items without a Tag are left as
        /// they are. Each matching item is rebuilt through GetDateRange, so the initializer's
        /// adjustment is applied again.
        /// </summary>
        public void RefreshSelectedDate()
        {
            foreach (object obj in tsDdlDateRange.DropDownItems)
            {
                ToolStripMenuItem menuItem = obj as ToolStripMenuItem;
                if (menuItem != null && menuItem.Tag != null)
                {
                    DateRange range = menuItem.Tag as DateRange;
                    if (range.RangeType == DateRangeType.LastMonth || range.RangeType == DateRangeType.LastWeek || range.RangeType == DateRangeType.Yesterday)
                    {
                        DateRange newRange = this.GetDateRange(range.RangeType);
                        string newDateTypeText = SEMEditingUtils.GetDateTypeDisplayText(newRange);
                        UpdateDateRangeMenuItem(menuItem, newDateTypeText, newRange);
                    }
                }
            }
        }

        /// <summary>
        /// With a range, Name is the short start date followed by the short end date, so two items
        /// covering the same dates get the same Name. With a null range, Name falls back to the
        /// caption.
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
        /// Backed by UserSettings instead of a field, so every pane reads and writes the same
        /// value.
        /// </summary>
        private bool IsStateButtonChecked
        {
            get
            {
                return UserSettings.Instance.Get<bool>(EDITING_SHOWEDITORPANEL, true);
            }
            set
            {
                UserSettings.Instance.Set<bool>(EDITING_SHOWEDITORPANEL, value);
            }
        }

        private void buttonState_CheckStateChanged(object sender, EventArgs e)
        {
            bool checkedState = btnState.Checked;
            btnState.ToolTipText = checkedState ? SR.GetString("SearchPanel_StateButton_Checked_TooltipText") : SR.GetString("SearchPanel_StateButton_UnChecked_TooltipText");
            this.IsStateButtonChecked = checkedState;
            if (OnStateButtonCheckChanged != null)
            {
                OnStateButtonCheckChanged(checkedState);
            }
        }

        public event Action<CheckableMenuCancelEventArgs> ReportCheckStateChanged;

        /// <summary>
        /// CheckOnClick has already flipped Checked when Click fires, so isChecked holds the new
        /// state. A handler can set Cancel to undo the flip. Otherwise the state button is set to
        /// the opposite value: turning the report on turns the state button off, which stores false
        /// and raises OnStateButtonCheckChanged(false).
        /// </summary>
        private void buttonReport_Click(object sender, EventArgs e)
        {
            bool isChecked = btnReport.Checked;
            btnReport.ToolTipText = isChecked ? SR.GetString("SearchPanel_ReportButton_Checked_TooltipText") : SR.GetString("SearchPanel_ReportButton_UnChecked_TooltipText");
            var eVENT = new CheckableMenuCancelEventArgs() { Checked = isChecked };
            if (ReportCheckStateChanged != null)
                ReportCheckStateChanged(eVENT);
            if (eVENT.Cancel)
            {
                // Setting Checked from code does not raise Click, so this revert does not re-enter
                // the handler.
                btnReport.Checked = !isChecked;
                return;
            }

            this.SetEditorButtonCheckState(!isChecked);
        }

        /// <summary>
        /// Marshals onto the toolbar's UI thread when called from elsewhere. Any change still goes
        /// through buttonState_CheckStateChanged.
        /// </summary>
        private void SetEditorButtonCheckState(bool isCheck)
        {
            if (this.TSSearch.InvokeRequired)
            {
                this.TSSearch.Invoke(new Action(() => { this.btnState.Checked = isCheck; }));
            }
            else
            {
                btnState.Checked = isCheck;
            }
        }

        /// <summary>
        /// Keeps the two buttons opposite, as a user click does, but raises no
        /// ReportCheckStateChanged, because no Click occurs.
        /// </summary>
        public void SetReportCheckState(bool isCheck)
        {
            if (this.TSSearch.InvokeRequired)
            {
                this.TSSearch.Invoke(new Action(() => { btnReport.Checked = isCheck; this.SetEditorButtonCheckState(!isCheck); }));
            }
            else
            {
                btnReport.Checked = isCheck;
                this.SetEditorButtonCheckState(!isCheck);
            }
        }

        public void SetReportEnabledState(bool isEnable)
        {
            if (this.TSSearch.InvokeRequired)
            {
                this.TSSearch.Invoke(new Action(() => { btnReport.Enabled = isEnable; }));
            }
            else
            {
                btnReport.Enabled = isEnable;
            }
        }

        #region conversions
        public TrackingProviderType TrackingType
        {
            get;
            set;
        }

        /// <summary>
        /// Rebuilds the conversion menu from the initializer's definitions and publishes the full
        /// list to SEMObjectPerformance, or null when there is none. It resets the displayed
        /// conversion to null and then lets RefreshConversionsType re-select the type stored in
        /// user settings.
        /// </summary>
        public void InitConversionsTypes()
        {
            // Cleared first so a rebuild replaces the old items instead of adding to them, and the
            // caption goes back to its placeholder.
            this.ConversionTypeSelector.DropDownItems.Clear();
            this.ConversionTypeSelector.Text = "- 选择转化 -";
            var conversionDefinitions = this.Initializer.GetTrackingConversionDefinitions();
            if (conversionDefinitions != null && conversionDefinitions.Any())
            {
                SEMObjectPerformance.CurrentAdvertiserAllConversionTypeExtension = conversionDefinitions;
                foreach (var d in conversionDefinitions)
                {
                    var menuItem = new ToolStripMenuItem(d.Name, null, null, d.Name);
                    menuItem.Tag = d;
                    menuItem.ToolTipText = d.Name;
                    menuItem.AutoToolTip = true;
                    this.ConversionTypeSelector.DropDownItems.Add(menuItem);
                }
            }
            else
            {
                // With no definitions, a single placeholder item with a null Tag is added. The
                // click handler and RefreshConversionsType both skip tagless items, so it can
                // never be selected.
                SEMObjectPerformance.CurrentAdvertiserAllConversionTypeExtension = null;
                var menuItem = new ToolStripMenuItem("没有定义转化", null, null, "没有定义转化");
                menuItem.Tag = null;
                this.ConversionTypeSelector.DropDownItems.Add(menuItem);
            }
            //设置默认的转化类型，默认是没有设置转化类型
            SEMObjectPerformance.DisplayConversionsTypeExtension = null;
            //注册menu item 的单击事件
            this.ConversionTypeSelector.DropDownItemClicked += ConversionTypeSelector_DropDownItemClicked;

            //添加打开首选项的时候，选中默认的转化类型
            this.RefreshConversionsType();
        }

        /// <summary>
        /// 刷新默认的转化类型
        /// </summary>
        public void RefreshConversionsType()
        {
            // A stored value of 0 means no default type. Otherwise the item whose
            // TrackingConversionStepObject Id matches is clicked in code. For example, a stored 42
            // clicks the item tagged with Id 42, and it then takes the same path as a user click
            // through ConversionTypeSelector_DropDownItemClicked.
            var defaultConversionType = UserSettings.Instance.Get<long>(SEMEditingUtils.DefaultConversionsTypeConfigKey, 0);
            if (defaultConversionType != 0 && ConversionTypeSelector.DropDownItems.Count > 0)
            {
                ToolStripMenuItem defaultMeuItem = null;
                foreach (var item in ConversionTypeSelector.DropDownItems)
                {
                    var menuItem = item as ToolStripMenuItem;
                    if (menuItem.Tag != null && ((TrackingConversionStepObject)menuItem.Tag).Id == defaultConversionType)
                    {
                        defaultMeuItem = menuItem;
                        break;
                    }
                }

                if (defaultMeuItem != null)
                {
                    defaultMeuItem.PerformClick();
                }
            }
        }

        /// <summary>
        /// Ignores the placeholder and the item that is already checked, so picking the current
        /// selection again raises nothing. Otherwise it sets the caption and keeps exactly one item
        /// checked.
        /// </summary>
        private void ConversionTypeSelector_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            var item = e.ClickedItem as ToolStripMenuItem;
            if (e.ClickedItem.Tag != null && !item.Checked)
            {//点击了一个未被选中的item的时候设置最新的状态
                //标题赋值
                this.ConversionTypeSelector.Text = e.ClickedItem.Text;

                //将点击的menu item改变为选中状态
                item.Checked = true;
                //遍历其他menu item， 消除掉其他的已经被选中的
                foreach (var menuItem in this.ConversionTypeSelector.DropDownItems)
                {
                    var temporaryItem = menuItem as ToolStripMenuItem;
                    if (temporaryItem.Checked && temporaryItem != item)
                    {
                        temporaryItem.Checked = false;
                    }
                }

                // The chosen definition becomes the displayed conversion for SEMObjectPerformance.
                // Its Id is saved at once, and RefreshConversionsType reads it back on the next
                // init.
                var definition = e.ClickedItem.Tag as TrackingConversionStepObject;
                SEMObjectPerformance.DisplayConversionsTypeExtension = definition;
                UserSettings.Instance.Set<long>(SEMEditingUtils.DefaultConversionsTypeConfigKey, definition.Id);
                UserSettings.Instance.Save();
                if (this.ConversionsTypeSelectedItemChanged != null)
                    this.ConversionsTypeSelectedItemChanged();
            }
        }

        #endregion

        #region Performance & Orderby control
        /// <summary>
        /// Fills the order-by menu with the basic items, a separator and then the performance
        /// items, each tagged with its source item. It ends by hiding the order-by controls through
        /// SwitchMode(false).
        /// </summary>
        internal void InitializePerformanceOrderbyItem<T>() where T : SEMObjectBase
        {
            this.toolStripLabelPerformanceOrderby.Text = SR.GetString("Filter_Toolbar_MenuItem_Orderby");
            this.toolStripDropDownPerformanceOrderby.Text = SR.GetString("Filter_Toolbar_MenuItem_OrderbyEmptyItem");
            toolStripDropDownPerformanceOrderby.DropDownItems.Clear();
            toolStripDropDownPerformanceOrderby.DropDownItems.AddRange(Initializer.GetBasicOrderMemberItems().
                Select(p => new ToolStripMenuItem(p.Text, null, null, p.Text) { Tag = p }).ToArray());
            toolStripDropDownPerformanceOrderby.DropDownItems.Add(new ToolStripSeparator());
            toolStripDropDownPerformanceOrderby.DropDownItems.AddRange(Initializer.GetPerformanceOrderMemberItems().
                Select(p => new ToolStripMenuItem(p.Text, null, null, p.Text) { Tag = p }).ToArray());
            // The separator has no Tag, so the cast yields null and the click is ignored.
            // PerformLayout re-lays the toolbar because the new caption can change the button's
            // width.
            toolStripDropDownPerformanceOrderby.DropDownItemClicked += (sender, e) =>
            {
                var itemize = e.ClickedItem.Tag as Common.Itemize<KeyValuePair<string, int>>;
                if (itemize == null)
                    return;
                toolStripDropDownPerformanceOrderby.Text = e.ClickedItem.Text;
                this.TSSearch.PerformLayout();
                this.OnPerformanceOrderbySelectedItemChanged(itemize);
            };

            SwitchMode(false);
        }
        private void BindPerformanceOrderByItems()
        {

        }

        /// <summary>
        /// Performance mode shows the order-by label and menu and hides the date button's extra
        /// menu items; the opposite mode reverses both. Runs on the UI thread through Invoke when
        /// needed.
        /// </summary>
        private void SwitchMode(bool showPerformanceMode)
        {
            Action method = () =>
                {
                    this.toolStripDropDownPerformanceOrderby.Visible = showPerformanceMode;
                    this.toolStripLabelPerformanceOrderby.Visible = showPerformanceMode;
                    this.tsDdlDateRange.ChangeExtMenuItemVisible(!showPerformanceMode);
                };
            if (this.InvokeRequired)
            {
                this.Invoke(method);
            }
            else
                method();
        }


        /// <summary>
        /// Gets or sets a value indicating whether [show performance orderby mode].
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [show performance orderby mode]; otherwise, <c>false</c>.
        /// </value>
        public bool ShowPerformanceOrderbyMode
        {
            get
            {
                return showPerformanceOrderbyMode;
            }
            set
            {
                // SwitchMode runs only on an actual change of value, so assigning the same value
                // twice does nothing.
                if (showPerformanceOrderbyMode != value)
                {
                    showPerformanceOrderbyMode = value;
                    SwitchMode(showPerformanceOrderbyMode);
                }
            }
        }

        /// <summary>
        /// Starts false, which matches the SwitchMode(false) call made when the order-by menu is
        /// built.
        /// </summary>
        private bool showPerformanceOrderbyMode = false;

        protected virtual void OnPerformanceOrderbySelectedItemChanged(object tag)
        {
            if (PerformanceOrderbySelectedItemChanged != null)
                PerformanceOrderbySelectedItemChanged(tag);
        }
        #endregion

        #region Performance & Filter control
        /// <summary>
        /// The date button offers four preset ranges plus one extra item that has no range
        /// attached. Every range change is routed to SetPerformanceDateRange.
        /// </summary>
        private void InitializePerformanceMenus()
        {
            this.tsDdlDateRange.AllowCustomCount = 1;
            this.tsDdlDateRange.Initializer = Initializer;
            this.tsDdlDateRange.InitializeMenuButtons(new DateRangeType[] { DateRangeType.Yesterday, DateRangeType.LastSevenDays, DateRangeType.LastMonth, DateRangeType.LastWeek }, new List<CustomDateSelectMenuItem>() { new CustomDateSelectMenuItem("不显示绩效", null) });
            tsDdlDateRange.DateRangeChanged += SetPerformanceDateRange;
        }

        /// <summary>
        /// The initializer may shift the dates. The requested type is stamped onto the result so
        /// the range still carries it, which RefreshSelectedDate depends on when it matches types
        /// on later passes.
        /// </summary>
        private DateRange GetDateRange(DateRangeType dateRangeType)
        {
            DateRange range = this.Initializer.AdjustDateRange(new DateRange(dateRangeType));
            range.RangeType = dateRangeType;
            return range;
        }

        private ISEMSearchPanelArgumentsInitializer Initializer { get; set; }

        /// <summary>
        /// Syncs the toolbar with the global cache for a detail type. It hides the performance UI
        /// for feed, spider and creative views, restores the state button, seeds PerformanceRange
        /// and clears the quick-search text. It also drops any any-text condition, picks the
        /// predefined filter that matches the cached conditions, and rebuilds conversions for every
        /// type except Default.
        /// </summary>
        public void InitCustomInformations(SEMObjectDetailType detailType)
        {
            switch (detailType)
            {
                case SEMObjectDetailType.FeedItemPage:
                case SEMObjectDetailType.Feed:
                case SEMObjectDetailType.Spider:
                case SEMObjectDetailType.Creative:
                    // One chained assignment hides all four items together.
                    this.toolStripLabelShowStatsFor.Visible = this.tsDdlDateRange.Visible = this.btnReport.Visible = this.toolStripSeparator1.Visible = false;
                    break;
                default:
                    break;
            }

            // Setting Checked raises buttonState_CheckStateChanged only if the value actually
            // changes.
            this.btnState.Checked = IsStateButtonChecked;

            //初始化SemObjectGlobalCachedObject 这个对象的PerformanceRange 属性值
            if (detailType != SEMObjectDetailType.Default)
            {
                this.tsDdlDateRange.RefreshMenuItems(null);
                var range = this.tsDdlDateRange.CurrentDateRange;
                // A null current range clears PerformanceRange instead of building one.
                GlobalCachedObject.Instance.PerformanceRange = null == range ? null : new PerformanceRange(range.StartDate, range.EndDate, this.TrackingType);
            }

            var filterConditions = GlobalCachedObject.Instance.FilterConditions;
            // Clearing the text and raising QueryHandler with an empty string lets listeners drop
            // the previous text query.
            if (!string.IsNullOrEmpty(quickSearchControl.QueryText))
            {
                quickSearchControl.QueryText = string.Empty;
                quickSearchControl_QueryHandler(string.Empty);
            }
            if (filterConditions != null)
            {
                var anyTextfilterCondition = filterConditions.FirstOrDefault(c => string.Compare(c.Property, PropertyName_AnyTextField, StringComparison.InvariantCultureIgnoreCase) == 0);
                if (anyTextfilterCondition != null)
                {
                    // Only the first any-text condition found is removed, so the old quick-search
                    // text no longer filters the new view.
                    filterConditions.Remove(anyTextfilterCondition);
                }
                if (reportingFilterItem != null && reportingFilterItem.Checked)
                { }
                else
                {
                    // Both checks run. If LocalStatus and LocalState conditions are both present,
                    // ExceptionsItem is selected second and stays selected. NoFilterItem is chosen
                    // only when neither is found.
                    bool isFilterReset = true;
                    var statusFilterCondition = filterConditions.FirstOrDefault(c => string.Compare(c.Property, PropertyName_LocalStatus, StringComparison.InvariantCultureIgnoreCase) == 0);
                    if (statusFilterCondition != null)
                    {
                        ClickToolFilterMenu(toolFilter.LocalChangesItem);
                        isFilterReset = false;
                    }
                    statusFilterCondition = filterConditions.FirstOrDefault(c => string.Compare(c.Property, PropertyName_LocalState, StringComparison.InvariantCultureIgnoreCase) == 0);
                    if (statusFilterCondition != null)
                    {
                        ClickToolFilterMenu(toolFilter.ExceptionsItem);
                        isFilterReset = false;
                    }
                    if (isFilterReset)
                        ClickToolFilterMenu(toolFilter.NoFilterItem);

                }
            }
            //--有文本查询需要查询的时候，设置查询
            if (this.isTextQueried)
            {
                this.QueryHandler(quickSearchControl.QueryText);
                // The flag is reset so the query is replayed only once.
                this.isTextQueried = false;
            }
            if (detailType != SEMObjectDetailType.Default)
            {
                this.InitConversionsTypes();
            }
        }

        /// <summary>
        /// Builds the report filter item, or refreshes an existing one, and selects it if one
        /// exists.
        /// </summary>
        public void ApplyReportingPerformanceFilter(DetailTypePerformanceFilter performanceFilter, FilterCollection collection)
        {
            BuildReportFilterItem(performanceFilter, collection);
            if (reportingFilterItem != null)
            {
                ClickToolFilterMenu(reportingFilterItem);
            }
        }
        /// <summary>
        /// Removes the report conditions from the global cache even when no report item exists.
        /// Only when an item does exist is it removed from the menu and the selection reset to
        /// NoFilterItem.
        /// </summary>
        public void ClearReportingPerformanceFilter()
        {
            this.ClearReportingStatusFilter();
            if (reportingFilterItem != null)
            {
                toolFilter.RemovePreDefinedFilter(reportingFilterItem);
                reportingFilterItem = null;
                ClickToolFilterMenu(toolFilter.NoFilterItem);
            }
        }
        /// <summary>
        /// Removes the first LocalStatus condition whose value reads "1" (a null value counts as
        /// empty text), then each remembered report condition that the global list still contains.
        /// </summary>
        private void ClearReportingStatusFilter()
        {
            if (GlobalCachedObject.Instance.FilterConditions != null)
            {
                var condition = GlobalCachedObject.Instance.FilterConditions.FirstOrDefault(c => string.Compare(c.Property, PropertyName_LocalStatus, StringComparison.InvariantCultureIgnoreCase) == 0 && (c.Value ?? string.Empty).ToString() == "1");
                if (condition != null)
                {
                    GlobalCachedObject.Instance.FilterConditions.Remove(condition);
                }

                if (reportConditions != null)
                {
                    foreach (var item in reportConditions)
                    {
                        if (GlobalCachedObject.Instance.FilterConditions.Contains(item))
                            GlobalCachedObject.Instance.FilterConditions.Remove(item);
                    }
                }
            }
        }
        /// <summary>
        /// Keeps only the elements whose property names match a performance filter in the
        /// collection, compared case-insensitively. For example, elements Clicks and Name with
        /// Clicks as the only performance filter give one condition. It returns null rather than an
        /// empty list when nothing matches.
        /// </summary>
        private IEnumerable<FilterCondition> GetReportFilterCondition(DetailTypePerformanceFilter performanceFilter, FilterCollection collection)
        {
            var filterElements = performanceFilter.Filter.FilterElements;
            if (filterElements != null)
            {
                List<FilterCondition> conditions = new List<FilterCondition>();
                foreach (var element in filterElements)
                {
                    //去掉老的FilterCondition绩效的过滤机制中添加绩效的过滤条件
                    if (collection.GetPerformanceFilters().Any(obj => string.Compare(element.PropertyName, obj.PropertyName, StringComparison.InvariantCultureIgnoreCase) == 0))
                    {
                        conditions.Add(new FilterCondition()
                        {
                            Property = element.PropertyName,
                            Value = element.PropertyValue,
                            Operater = element.FilterComparer,
                        });
                    }
                }
                if (conditions.Count > 0)
                    return conditions;
                else return null;
            }
            return null;
        }
        /// <summary>
        /// Joins the stored conditions with " and ", or returns an empty string when there are
        /// none. LocalStatus conditions are appended as they are; any other is appended as a new
        /// FilterCondition holding only its property, value and operator.
        /// </summary>
        private string GetReportFilterConditionString()
        {
            StringBuilder builder = new StringBuilder();
            if (reportConditions == null)
                return builder.ToString();
            foreach (var condition in reportConditions)
            {
                if (string.Compare(condition.Property, PropertyName_LocalStatus, StringComparison.InvariantCultureIgnoreCase) == 0)
                {
                    if (builder.Length > 0)
                        builder.Append(" and ");
                    builder.Append(condition);
                }
                else
                {
                    if (builder.Length > 0)
                        builder.Append(" and ");
                    builder.Append(new FilterCondition() { Property = condition.Property, Value = condition.Value, Operater = condition.Operater });
                }

            }

            return builder.ToString();
        }
        private string GetReportFilterConditionText(DetailTypePerformanceFilter performanceFilter, FilterCollection collection)
        {
            // filterObject is non-null only when some performance filter that the report filter
            // contains also has the report's display name, compared case-insensitively.
            var filterObjects = collection.GetPerformanceFilters().Where(obj => performanceFilter.Filter.ContainElement(obj.PropertyName));
            var filterObject = filterObjects.FirstOrDefault(obj => string.Compare(obj.DisplayName, performanceFilter.DisplayPropertyName, StringComparison.InvariantCultureIgnoreCase) == 0);
            string displayName = performanceFilter.DisplayPropertyName;

            // A direction other than Has uses the no-filter text. Has uses the has-filter text,
            // with "With " in front of the name when filterObject was found. Both texts show the
            // start and end dates in short date form.
            return performanceFilter.Direction != ReportFilterDirection.Has ? VeldaBex.Concert.Common.Static.SR.Report_No_Filter_DisplayText(displayName, performanceFilter.StartTime.ToShortDateString(), performanceFilter.EndTime.ToShortDateString()) :
                VeldaBex.Concert.Common.Static.SR.Report_Has_Filter_DisplayText(filterObject != null ? "With " + displayName : displayName, performanceFilter.StartTime.ToShortDateString(), performanceFilter.EndTime.ToShortDateString());
        }
        private void BuildReportFilterItem(DetailTypePerformanceFilter performanceFilter, FilterCollection collection)
        {
            reportConditions = GetReportFilterCondition(performanceFilter, collection);
            string reportconditionString = GetReportFilterConditionString();
            // For an Or filter, every " and " joiner is swapped, so "A and B" becomes "A or B".
            if (performanceFilter.Filter.ExternalLogicalOperator == FilterLogicalOperator.Or)
            {
                reportconditionString = reportconditionString.Replace(" and ", " or ");
            }
            // A report filter without a display name reuses the filter button's last unnamed item.
            // A new item is created, appended and captioned only when none is held, but Value is
            // refreshed on every call.
            if (String.IsNullOrEmpty(performanceFilter.DisplayPropertyName))
            {
                reportingFilterItem = FilterManager.LastUnnamedItem;
            }

            if (reportingFilterItem == null)
            {
                reportingFilterItem = new FilterToolItem();
                toolFilter.AppendPreDefinedFilter(reportingFilterItem);
                reportingFilterItem.Text = GetReportFilterConditionText(performanceFilter, collection);
            }

            reportingFilterItem.Value = reportconditionString;
        }
        /// <summary>
        /// Re-lays the toolbar, stores the new range globally (null clears it), then raises
        /// FilterConditionChanged(true, true).
        /// </summary>
        private void SetPerformanceDateRange(VeldaBex.Search.Presentation.Controls.DateRange currentRange)
        {
            this.TSSearch.PerformLayout();
            GlobalCachedObject.Instance.PerformanceRange = null == currentRange ? null : new PerformanceRange(currentRange.StartDate, currentRange.EndDate, this.TrackingType);
            OnFilterConditionChanged();
        }
        #endregion

        #region Filter control

        public void InitFilterMenu()
        {
            toolFilter.Image = VeldaBex.Search.Presentation.ThemeService.Default.Theme.GetPixel16Image("Filter_16");
            toolFilter.LoadData();
        }

        /// <summary>
        /// Selection is made by assigning SelectedFilter; a menu item that is not a FilterToolItem
        /// sets it to null.
        /// </summary>
        private void ClickToolFilterMenu(ToolStripMenuItem menu)
        {
            this.FilterManager.SelectedFilter = menu as FilterToolItem;
        }

        /// <summary>
        /// Text longer than 33 characters keeps its first 30 and gains "...". A 40-character string
        /// therefore becomes 33 characters, while a 33-character string is unchanged.
        /// </summary>
        private static string CutString(string text)
        {
            string result = text;
            if (result.Length > 33)
            {
                result = result.Substring(0, 30);
                result += "...";
            }
            return result;
        }

        #endregion

        #region QuickSearchControl
        /// <summary>
        /// 返回解决了通配符搜问题的querytext
        /// </summary>
        /// <param name="searchText"></param>
        /// <returns></returns>
        private string GetQueryText(string searchText)
        {
            // Whitespace-only input yields null. Otherwise every backslash is dropped and each %
            // is bracketed, so "50\%off" becomes "50%off" and then "50[%]off".
            string queryText = null;
            //移除\符号
            //如果 \的后面跟的是%, \ ->"", % -> [%], 这样看起来是去掉\
            if (!string.IsNullOrEmpty(searchText.Trim()))
            {
                queryText = searchText.Replace("\\", "");
                queryText = queryText.Replace("%", "[%]");
            }
            return queryText;

        }
        /// <summary>
        /// 说明是[%] 而不是%
        /// </summary>
        /// <param name="searchText"></param>
        /// <returns></returns>
        private string GetQueryTextDisplay(string searchText)
        {
            // Reverses the bracketing for display, so "50[%]off" becomes "50%off"; removed
            // backslashes are not put back.
            string resultQueryText = searchText;
            if (!string.IsNullOrEmpty(searchText.Trim()))
            {
                resultQueryText = resultQueryText.Replace("[%]", "%");
            }
            return resultQueryText;
        }

        /// <summary>
        /// The parameterless call used by SetPerformanceDateRange sends (true, true).
        /// </summary>
        private void OnFilterConditionChanged(bool isForce = true)
        {
            this.OnFilterConditionChanged(true, isForce);
        }

        private void OnFilterConditionChanged(bool isPerfDateChanged, bool isForce)
        {
            if (FilterConditionChanged != null)
                FilterConditionChanged(isPerfDateChanged, isForce);
        }

        /// <summary>
        /// Occurs when [query handler].
        /// </summary>
        public event Action<string> QueryHandler;

        /// <summary>
        /// Handles the QueryHandler event of the quickSearchControl control.
        /// </summary>
        /// <param name="queryText">The query text.</param>
        private void quickSearchControl_QueryHandler(string queryText)
        {
            // Passes the text through unchanged; GetQueryText is not applied on this path.
            if (QueryHandler != null)
            {
                QueryHandler(queryText);
            }
        }

        public ToolStrip ToolStrip { get { return TSSearch; } }
        public FilterToolButton FilterManager { get { return toolFilter; } }
        #endregion
        #region 绩效关闭与开放

        /// <summary>
        ///  禁用绩效和转化类型的下拉框
        /// </summary>
        public void HidePerformanceAndConversionConrol()
        {
            // Only the stats and conversion items are hidden; the order-by, report and filter
            // items keep their visibility.
            this.toolStripLabelShowStatsFor.Visible = false;
            this.tsDdlDateRange.Visible = false;
            this.LabelControl2.Visible = false;
            this.ConversionTypeSelector.Visible = false;
        }

        /// <summary>
        /// 开启绩效和转换的下拉框
        /// </summary>
        public void ShowPerformanceAndConversionConrol()
        {
            this.toolStripLabelShowStatsFor.Visible = true;
            this.tsDdlDateRange.Visible = true;
            this.LabelControl2.Visible = true;
            this.ConversionTypeSelector.Visible = true;
        }

        /// <summary>
        /// 开启绩效的下拉框，隐藏转换的下拉框
        /// </summary>
        public void ShowPerformanceButConversionConrol()
        {
            // Performance date selection stays available while the conversion label and selector
            // are hidden.
            this.toolStripLabelShowStatsFor.Visible = true;
            this.tsDdlDateRange.Visible = true;
            this.LabelControl2.Visible = false;
            this.ConversionTypeSelector.Visible = false;
        }

        #endregion

        #region 有文本查询的时候，如果被预定义的过滤条件干扰了，那么就设为128文本查询
        /// <summary>
        /// 如果文本查询的时候不是设置成128，通过绩效查询检测是否被干扰后，要设置成128
        /// </summary>
        private bool isTextQueried { get; set; }
        #endregion
    }
}
