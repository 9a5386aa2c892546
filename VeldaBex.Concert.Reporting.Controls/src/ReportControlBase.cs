/*
 * Provides a WinForms base control for performance reports, built on DevExpress charts and grids,
 * that subclasses extend through virtual hooks. The constructor runs a fixed chain of
 * initializers: it creates the chart initializers and series builders, then the eight metric
 * descriptions that reference those builders, then calls the menu, event and tooltip hooks.
 * Initialize checks its inputs, stores the provider, account, current object and executor, and
 * then calls Bind, which subclasses override. UpdateCache loads provider data into
 * performanceDataCache, and chart binding and tooltip formatting read that cache by metric name or
 * by date. Grid custom drawing records each help icon's rectangle in tooltips, and
 * GridViewMouseOver later hit-tests those rectangles to show help hints.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Linq;
using DevExpress.XtraCharts;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using VeldaBex.Search.Presentation;
using VeldaBex.Concert.StringManagement.Common;
using DevExpress.XtraGrid.Views.Base;
using System.ComponentModel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using ColorDepth = System.Windows.Forms.ColorDepth;
using System.Globalization;
using VeldaBex.Concert.Common;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Hosting.DateRange;
using VeldaBex.Concert.Static.Properties;
using VeldaBex.Concert.Connector.Providers;

namespace VeldaBex.Concert.Reporting.Controls
{
    /// <summary>
    /// The base class holds shared chart, tooltip and grid-drawing helpers, and leaves most of the
    /// binding to subclasses through empty virtual methods.
    /// </summary>
    public class ReportControlBase : UserControl
    {
        #region variable
        /// <summary>
        /// Plain-text tooltip format from resources. GetTooltipString(DateTime) fills it with the
        /// date as argument 0 and eight metric values as arguments 1 to 8, using the account's
        /// currency culture.
        /// </summary>
        private static readonly string TooltipTemplate = SR.GetString("Reporting_ReportControl_ToolTip");
        /// <summary>
        /// HTML counterpart of TooltipTemplate, assembled once in the static constructor. It
        /// references arguments 1 to 8 only, because OnPointHover puts the date in the tooltip
        /// title instead.
        /// </summary>
        protected static readonly string TooltipHtmlTemplate;
        /// <summary>
        /// One controller serves every hover handler in this class. Each handler either shows a
        /// hint through it or calls HideHint.
        /// </summary>
        protected ToolTipController toolTipController = new ToolTipController();

        static ReportControlBase()
        {
            // Each line pairs a bold grey localized label with a placeholder. N0 is used for
            // counts, so 12345 shows as 12,345 in an en-US culture. F2 plus a literal percent sign
            // is used for rates, so the value is not scaled and a CTR of 3.456 shows as 3.46%. C
            // is used for money in whatever culture string.Format receives.
            var builder = new StringBuilder();
            builder.AppendFormat("<b><color=136,136,136>{0}：</color></b>", SR.GetString("PerformanceColumn_Impressions")).Append(" {1:N0}").AppendLine();
            builder.AppendFormat("<b><color=136,136,136>{0}：</color></b>", SR.GetString("PerformanceColumn_Clicks")).Append(" {2:N0}").AppendLine();
            builder.AppendFormat("<b><color=136,136,136>{0}：</color></b>", SR.GetString("PerformanceColumn_CTR")).Append(" {3:F2}%").AppendLine();
            builder.AppendFormat("<b><color=136,136,136>{0}：</color></b>", SR.GetString("PerformanceColumn_Conversions")).Append(" {4:N0}").AppendLine();
            builder.AppendFormat("<b><color=136,136,136>{0}：</color></b>", SR.GetString("PerformanceColumn_ConversionRate")).Append(" {5:F2}%").AppendLine();
            builder.AppendFormat("<b><color=136,136,136>{0}：</color></b>", SR.GetString("PerformanceColumn_TotalCost")).Append(" {6:C}").AppendLine();
            builder.AppendFormat("<b><color=136,136,136>{0}：</color></b>", SR.GetString("PerformanceColumn_CPC")).Append(" {7:C}").AppendLine();
            // The last line has no AppendLine, so the tooltip does not end with an empty line.
            builder.AppendFormat("<b><color=136,136,136>{0}：</color></b>", SR.GetString("PerformanceColumn_CostPerConversion")).Append(" {8:C}");
            TooltipHtmlTemplate = builder.ToString();
        }

        /// <summary>
        /// One initializer per chart kind. InitializeCharts&lt;TChart&gt; chooses among these three
        /// by its type argument.
        /// </summary>
        protected ChartInitializer globalChartInitializer;
        protected ChartInitializer generalChartInitializer;
        protected ChartInitializer bubbleChartInitializer;

        /// <summary>
        /// 图表序列生成器
        /// </summary>
        protected ISeriesBuilder<string, double> pieSeriesBuilder;
        /// <summary>
        /// These builders take string arguments, such as slice or category names. The
        /// DateTime-keyed builders below serve trend series.
        /// </summary>
        protected ISeriesBuilder<string, double> areaStringSeriesBuilder;
        protected ISeriesBuilder<string, double> bubbleSeriesBuilder;

        /// <summary>
        /// Each trend metric in ChartSeriesItems keeps a reference to one of these builders, so
        /// they must be assigned before the metric list is built.
        /// </summary>
        protected SeriesBuilder<DateTime, double> lineSeriesBuilder;
        protected SeriesBuilder<DateTime, double> barSeriesBuilder;
        protected SeriesBuilder<DateTime, double> areaDateSeriesBuilder;

        /// <summary>
        /// Source of all report data. Only Initialize assigns it, and Initialize rejects null, so
        /// methods that read it belong after Initialize.
        /// </summary>
        protected IPerformance performanceProvider;

        /// <summary>
        /// 图表指标项
        /// </summary>
        protected IEnumerable<ChartSeriesItemDescription> ChartSeriesItems;

        /// <summary>
        /// Metric-by-date values loaded by UpdateCache. GetPerformance looks up by metric name, and
        /// the tooltip methods look up by date through Reverse(). The field stays null until
        /// UpdateCache has run.
        /// </summary>
        protected ParentChildrenItemCollection<string, DateTime, double> performanceDataCache;
        /// <summary>
        /// Localized text meant as the title of a blank selector entry.
        /// </summary>
        protected string EmptyItem = SR.GetString("Reporting_ReportControl_EmptyItemText");
        /// <summary>
        /// Callback given to Initialize. OnExecute invokes it with an item, the current date range
        /// and an object type. When it is null, OnExecute does nothing.
        /// </summary>
        protected Action<string, DateTime, DateTime, SEMObjectType> executor;

        private DateRangeInfo CacheDateRangeInfo;

        /// <summary>
        /// Container created in InitializeComponent and disposed in Dispose.
        /// </summary>
        private IContainer components;
        #endregion


        #region Initialize Methods
        /// <summary>
        /// 默认第一项
        /// </summary>
        protected virtual string DefaultFirstItem
        {
            // Item name from ChartSeriesItems offered as the first default metric. Subclasses
            // override it to change the default.
            get
            {
                return "Clicks";
            }
        }

        /// <summary>
        /// 默认第二项
        /// </summary>
        protected virtual string DefaultSecondItem
        {
            // Item name from ChartSeriesItems offered as the second default metric. It is a rate
            // metric, unlike the first default.
            get
            {
                return "CTR";
            }
        }

        /// <summary>
        /// The order matters because each metric description captures a builder reference. If
        /// InitializeChartSeriesItems ran before InitializeChartSeriesBuilder, every description
        /// would hold a null builder. The virtual hooks called here run during base construction,
        /// before any derived constructor body.
        /// </summary>
        public ReportControlBase()
        {
            InitializeComponent();
            InitializeChartInitializer();
            InitializeChartSeriesBuilder();
            InitializeChartSeriesItems();
            InitializeConversionSelectorMenuItems();
            InitializeDateSelectorMenuItems();
            InitializeEvents();
            InitializeToolTipStyle();
        }

        /// <summary>
        /// Empty hook for filling a conversion selector menu, called once from the constructor.
        /// </summary>
        public virtual void InitializeConversionSelectorMenuItems()
        {

        }

        /// <summary>
        /// Empty hook that Initialize calls on every call, before it checks its arguments.
        /// </summary>
        public virtual void InitializeConversionSelectorControl()
        {

        }

        /// <summary>
        /// Empty hook for filling a date selector menu, called once from the constructor.
        /// </summary>
        protected virtual void InitializeDateSelectorMenuItems()
        {

        }

        /// <summary>
        /// Empty hook that Initialize calls on every call, just before
        /// InitializeConversionSelectorControl.
        /// </summary>
        public virtual void InitializeDateSelectControl()
        {
        }

        /// <summary>
        /// 初始化图表
        /// </summary>
        protected virtual void InitializeCharts<TChart>(IEnumerable<ChartControl> charts) where TChart : ChartInitializer
        {
            // Matches the type argument by exact type against the three instances from
            // InitializeChartInitializer. A type derived from one of them is not matched and
            // raises NotSupportedException.
            ChartInitializer chartInitializer;
            if (typeof(TChart) == typeof(GlobalChartInitializer))
            {
                chartInitializer = globalChartInitializer;
            }
            else if (typeof(TChart) == typeof(GeneralChartInitializer))
            {
                chartInitializer = generalChartInitializer;
            }
            else if (typeof(TChart) == typeof(BubbleChartInitializer))
            {
                chartInitializer = bubbleChartInitializer;
            }
            else
            {
                throw new NotSupportedException();
            }
            // Every chart receives the same initializer instance. An empty sequence does nothing.
            foreach (var chart in charts)
            {
                chartInitializer.Initialize(chart);
            }
        }
        #endregion

        /// <summary>
        /// Empty hook for wiring control events. The constructor calls it after the menu hooks and
        /// before the tooltip style is set.
        /// </summary>
        protected virtual void InitializeEvents()
        {

        }

        /// <summary>
        /// A single list is shared by all instances and created on first use. Images are added in
        /// the order Area, Bar, Line, giving indices 0, 1 and 2. These match the ImageIndex values
        /// that InitializeChartSeriesItems assigns to area, bar and line metrics.
        /// </summary>
        private static ImageList comboBoxImageList;
        protected static ImageList GetComboBoxImageList()
        {
            if (comboBoxImageList == null)
            {
                comboBoxImageList = new ImageList();
                comboBoxImageList.ColorDepth = ColorDepth.Depth32Bit;
                comboBoxImageList.Images.Add(Resources.Area_16);
                comboBoxImageList.Images.Add(Resources.Bar_16);
                comboBoxImageList.Images.Add(Resources.Line_16);
                comboBoxImageList.TransparentColor = Color.Transparent;
            }
            return comboBoxImageList;
        }

        /// <summary>
        /// Replaces every entry with one image item per description, using Text as the caption,
        /// Item as the value and ImageIndex into the shared image list. The blank entry from
        /// AssociativeBind uses index -1.
        /// </summary>
        protected void BindImageComboBoxItems(ImageComboBoxEdit comboBox, IEnumerable<ChartSeriesItemDescription> items, string selectedValue)
        {
            comboBox.Properties.SmallImages = GetComboBoxImageList();
            comboBox.Properties.Items.Clear();
            comboBox.Properties.Items.AddRange(items.Select(p => new ImageComboBoxItem(p.Text, p.Item, p.ImageIndex)).ToArray());
            // The value is set after the items are added so that it can match one of them.
            comboBox.EditValue = selectedValue;
        }

        protected void BindComboBoxItems(ComboBox comboBox, IEnumerable<ChartSeriesItemDescription> items, string selectedValue)
        {
            // Binds by property name, so the bound objects must expose Title and Name properties.
            // SelectedValue then returns the Name.
            comboBox.DisplayMember = "Title";
            comboBox.ValueMember = "Name";
            comboBox.DataSource = items;
            // A null selection is skipped, so the box keeps the selection that the DataSource
            // binding gives it.
            if (selectedValue != null) { comboBox.SelectedValue = selectedValue; }
        }

        /// <summary>
        /// Builds a dashed average line at val. The title rounds val with Convert.ToInt32, which
        /// rounds halves to even, and then applies N0. For example, 1234.6 shows as 1,235 and 12.5
        /// shows as 12. Values outside the int range make Convert.ToInt32 throw OverflowException.
        /// </summary>
        protected ConstantLine CreateConstantLine(string item, double val)
        {
            string legendLabel = SR.GetString("AverageNameFormat", item);
            ConstantLine constantLine = new ConstantLine(legendLabel, val);
            constantLine.LineStyle.DashStyle = DashStyle.Dash;
            constantLine.LineStyle.Thickness = 2;
            constantLine.Title.Antialiasing = true;
            constantLine.Title.Text = string.Format("{0}: {1:N0}", legendLabel, Convert.ToInt32(val));
            constantLine.Title.Font = new Font("Tahoma", 8, FontStyle.Bold);
            constantLine.AxisValue = val;
            return constantLine;
        }

        /// <summary>
        /// GeneralChartInitializer receives the global initializer in its constructor, so
        /// globalChartInitializer must be created first.
        /// </summary>
        private void InitializeChartInitializer()
        {
            bubbleChartInitializer = new BubbleChartInitializer();
            globalChartInitializer = new GlobalChartInitializer();
            generalChartInitializer = new GeneralChartInitializer(globalChartInitializer);
        }

        /// <summary>
        /// 初始化图表指标生成器
        /// </summary>
        private void InitializeChartSeriesBuilder()
        {
            // InitializeChartSeriesItems reads three of these builders, which is why the
            // constructor calls this method before it.
            bubbleSeriesBuilder = new BubbleSeriesBuilder();
            pieSeriesBuilder = new PieSeriesWithToolTipBuilder();
            lineSeriesBuilder = new LineSeriesBuilder();
            barSeriesBuilder = new BarSeriesBuilder();
            areaStringSeriesBuilder = new AreaStringSeriesBuilder();
            areaDateSeriesBuilder = new AreaDateSeriesBuilder();
        }

        /// <summary>
        /// 初始化Tooltip样式
        /// </summary>
        private void InitializeToolTipStyle()
        {
            // Sets the baseline look for hints. GetToolTipControllerShowEventArgs sets beak and
            // location again on each hint it builds.
            toolTipController.ShowBeak = true;
            toolTipController.Rounded = true;
            toolTipController.ShowShadow = true;
            toolTipController.ToolTipLocation = ToolTipLocation.BottomCenter;
        }

        /// <summary>
        /// 初始化图表指标
        /// </summary>
        protected virtual void InitializeChartSeriesItems()
        {
            // The eight metrics fall into three groups. Counts use the area builder and image 0.
            // Money values use the bar builder and image 1. Rates use the line builder, image 2
            // and isPercent, so FormatAxisY adds a percent suffix. These Item names are also the
            // keys used for provider requests, cache lookups and both tooltip formatters, so
            // renaming one means changing those lookups too.
            ChartSeriesItems = new ChartSeriesItemDescription[]
			{
				new ChartSeriesItemDescription("Impressions", SR.GetString("PerformanceColumn_Impressions"), areaDateSeriesBuilder, 0),
				new ChartSeriesItemDescription("Clicks", SR.GetString("PerformanceColumn_Clicks"), areaDateSeriesBuilder, 0),
				new ChartSeriesItemDescription("Conversions", SR.GetString("PerformanceColumn_Conversions"), areaDateSeriesBuilder, 0),
				new ChartSeriesItemDescription("TotalCost", SR.GetString("PerformanceColumn_TotalCost"), barSeriesBuilder, 1),
				new ChartSeriesItemDescription("CPC", SR.GetString("PerformanceColumn_CPC"), barSeriesBuilder, 1),
				new ChartSeriesItemDescription("CPA", SR.GetString("PerformanceColumn_CostPerConversion"), barSeriesBuilder, 1),
				new ChartSeriesItemDescription("CTR", SR.GetString("PerformanceColumn_CTR"), lineSeriesBuilder, 2, isPercent: true),
				new ChartSeriesItemDescription("ConversionRate", SR.GetString("PerformanceColumn_ConversionRate"), lineSeriesBuilder, 2, isPercent: true)
			};
        }

        /// <summary>
        /// Builds super-tooltip arguments from a colored title item, a separator and an
        /// HTML-enabled content item. The separator is added only when both title and content are
        /// non-empty. Empty content still adds an empty content item, as happens for
        /// OnPiePointHover.
        /// </summary>
        protected virtual ToolTipControllerShowEventArgs GetToolTipControllerShowEventArgs(string title, string content)
        {
            var superTip = new SuperToolTip { FixedTooltipWidth = true };
            var titleItem = superTip.Items.AddTitle(title);
            titleItem.Appearance.ForeColor = Color.FromArgb(65, 65, 65);
            if (!string.IsNullOrEmpty(title) && !string.IsNullOrEmpty(content))
            {
                superTip.Items.AddSeparator();
            }
            superTip.Items.Add(new ToolTipItem { AllowHtmlText = DefaultBoolean.True, Text = content });
            var args = new ToolTipControllerShowEventArgs
            {
                AllowHtmlText = DefaultBoolean.True,
                ToolTipType = ToolTipType.SuperTip,
                ShowBeak = true,
                ToolTipLocation = ToolTipLocation.TopRight,
                SuperTip = superTip
            };
            return args;
        }

        /// <summary>
        /// Passes the current StartDate and EndDate. In the base class both are default(DateTime)
        /// unless a subclass overrides them.
        /// </summary>
        protected virtual void OnExecute(string item, SEMObjectType type)
        {
            if (executor != null)
            {
                executor(item, this.StartDate, this.EndDate, type);
            }
        }

        /// <summary>
        /// Thin wrapper around UIThreadWorker.Work that takes a work step, a completion step and
        /// the controls that show loading state.
        /// </summary>
        protected UIThreadWorker Work(Action workAction, Action completedAction, params Control[] loadingContainers)
        {
            return UIThreadWorker.Work(workAction, completedAction, loadingContainers);
        }

        /// <summary>
        /// Generic form of the same wrapper, in which the work step's result is handed to the
        /// completion step.
        /// </summary>
        protected UIThreadWorker Work<TData>(Func<TData> workFun, Action<TData> completedAction, params Control[] loadingContainers)
        {
            return UIThreadWorker.Work<TData>(workFun, completedAction, loadingContainers);
        }

        /// <summary>
        /// 更新绩效数据缓存
        /// </summary>
        protected void UpdateCache()
        {
            // 初始化绩效数据缓存
            performanceDataCache = performanceProvider.GetPerformance(GetTarget(), this.StartDate, this.EndDate,
                                ChartSeriesItems.Select(p => p.Item).ToArray());
        }

        /// <summary>
        /// Returns the date-to-value series for one metric name, or null when the cache holds no
        /// such metric. UpdateCache must have run first, because performanceDataCache starts out
        /// null.
        /// </summary>
        protected ItemValueCollection<DateTime, double> GetPerformance(string name)
        {
            var performance = performanceDataCache.GetItem(name);
            return performance == null ? null : performance.Items;
        }

        /// <summary>
        /// 获取绩效数据Tooltip字符串
        /// </summary>
        /// <param name="date"></param>
        /// <returns></returns>
        protected virtual string GetTooltipString(DateTime date)
        {
            // Reverse() makes dates the outer key. Looking up date.Date drops the time of day, so
            // a point at 2:30 PM finds that day's entry.
            var performances = performanceDataCache.Reverse().GetItem(date.Date);
            // A day without an entry yields an empty string instead of a partial tooltip.
            if (performances == null)
            {
                return string.Empty;
            }

            // The account culture drives the C placeholders, so costs show the account's currency.
            // All eight metric names are read from the day's entry by indexer.
            return string.Format(CurrentAccountCulture, TooltipTemplate, date, performances.Items["Impressions"].Value,
                                            performances.Items["Clicks"].Value, performances.Items["CTR"].Value,
                                            performances.Items["Conversions"].Value,
                                            performances.Items["ConversionRate"].Value,
                                            performances.Items["TotalCost"].Value, performances.Items["CPC"].Value,
                                            performances.Items["CPA"].Value);
        }

        protected virtual string GetTooltipHtmlString(DateTime date)
        {
            // This is the same date lookup as GetTooltipString, but it fills TooltipHtmlTemplate
            // for the HTML-enabled hint.
            var performances = performanceDataCache.Reverse().GetItem(date.Date);
            if (performances == null)
            {
                return string.Empty;
            }

            // The date is still passed as argument 0 so that the argument positions match
            // TooltipTemplate.
            return string.Format(CurrentAccountCulture, TooltipHtmlTemplate, date, performances.Items["Impressions"].Value,
                                            performances.Items["Clicks"].Value, performances.Items["CTR"].Value,
                                            performances.Items["Conversions"].Value,
                                            performances.Items["ConversionRate"].Value,
                                            performances.Items["TotalCost"].Value, performances.Items["CPC"].Value,
                                            performances.Items["CPA"].Value);
        }

        protected void Bind()
        {
            // Shortcut that treats the bind as not caused by a change of object.
            this.Bind(false);
        }

        /// <summary>
        /// Empty in the base class, where subclasses fill their charts and grids. Initialize calls
        /// it last, once every field is set.
        /// </summary>
        protected virtual void Bind(bool isObjectChanged)
        {
        }

        /// <summary>
        /// 组件初始化
        /// </summary>
        /// <param name="performanceProvider">绩效数据提供者</param>
        /// <param name="account">当前账户</param>
        /// <param name="currentObject">当前对象,作为绩效数据相对主体,可为账户、系列、组或实体</param>
        /// <param name="executor">返回到主界面，点击饼状图时，主界面绩效对象报表和趋势图报表改变</param>
        public virtual void Initialize(IPerformance performanceProvider, SEMAccountBase account,
                                        SEMObjectBase currentObject, Action<string, DateTime, DateTime, SEMObjectType> executor, bool isObjectChanged)
        {
            // The two selector hooks run before the argument checks, so they run even when
            // Initialize then throws.
            this.InitializeDateSelectControl();
            this.InitializeConversionSelectorControl();
            // A null executor is accepted. The provider, account and current object are required.
            if (performanceProvider == null) { throw new ArgumentNullException("performanceProvider"); }
            if (account == null) { throw new ArgumentNullException("account"); }
            if (currentObject == null) { throw new ArgumentNullException("currentObject"); }

            this.performanceProvider = performanceProvider;
            // The account is assigned before CurrentObject because the CurrentObject setter raises
            // the change event and hook. Anything they read through CurrentAccount or
            // CurrentAccountCulture then already sees the new account.
            this.CurrentAccount = account;
            // Assigning the same object again does nothing, so the change callbacks run only for a
            // different object.
            this.CurrentObject = currentObject;
            this.executor = executor;
            this.Bind(isObjectChanged);
        }

        protected Target GetTarget()
        {
            // The account target carries the account's ID and currency culture and serves as the
            // root. An account object returns it directly, and any other object is wrapped as a
            // child target with its own type and ID.
            var accountTarget = new Target(SEMObjectType.SEMAccountBase, this.CurrentAccountCulture, null, this.CurrentAccount.ID);
            if (this.CurrentObject.ObjectType == SEMObjectType.SEMAccountBase)
            {
                return accountTarget;
            }
            else
            {
                return new Target(this.CurrentObject.ObjectType, accountTarget, this.CurrentObject.ID);
            }
        }

        /// <summary>
        /// Picks a theme icon by sign: positive gives Greater_16, negative gives Lesser_16 and zero
        /// gives Equal_16.
        /// </summary>
        protected Image GetDiffImage(int value)
        {
            Image image = null;

            if (value > 0)
            {
                image = ThemeService.Default.Theme.GetPixel16Image("Greater_16");
            }
            else if (value < 0)
            {
                image = ThemeService.Default.Theme.GetPixel16Image("Lesser_16");
            }
            else
            {
                image = ThemeService.Default.Theme.GetPixel16Image("Equal_16");
            }

            return image;
        }

        /// <summary>
        /// Maps a localized caption back to its help text by comparing it with each localized
        /// metric name, ignoring case. The key is the grid display text stored in tooltips, so it
        /// is a caption, not an Item name. An unknown caption returns an empty string, and
        /// GridViewMouseOver then shows no hint.
        /// </summary>
        protected virtual string GetTooltipString(string key)
        {
            string tooltipString = string.Empty;
            if (string.Equals(key, SR.GetString("PerformanceColumn_Impressions"), StringComparison.InvariantCultureIgnoreCase))
            {
                tooltipString = SR.GetString("Reporting_ReportControl_ToolTips_Impressions");
            }
            else if (string.Equals(key, SR.GetString("PerformanceColumn_Clicks"), StringComparison.InvariantCultureIgnoreCase))
            {
                tooltipString = SR.GetString("Reporting_ReportControl_ToolTips_Clicks");
            }
            else if (string.Equals(key, SR.GetString("PerformanceColumn_TotalCost"), StringComparison.InvariantCultureIgnoreCase))
            {
                tooltipString = SR.GetString("Reporting_ReportControl_ToolTips_TotalCost");
            }
            else if (string.Equals(key, SR.GetString("PerformanceColumn_CPC"), StringComparison.InvariantCultureIgnoreCase))
            {
                tooltipString = SR.GetString("Reporting_ReportControl_ToolTips_CPC");
            }
            else if (string.Equals(key, SR.GetString("PerformanceColumn_CostPerConversion"), StringComparison.InvariantCultureIgnoreCase))
            {
                tooltipString = SR.GetString("Reporting_ReportControl_ToolTips_CPA");
            }
            else if (string.Equals(key, SR.GetString("PerformanceColumn_CTR"), StringComparison.InvariantCultureIgnoreCase))
            {
                tooltipString = SR.GetString("Reporting_ReportControl_ToolTips_CTR");
            }
            else if (string.Equals(key, SR.GetString("PerformanceColumn_Conversions"), StringComparison.InvariantCultureIgnoreCase))
            {
                tooltipString = SR.GetString("Reporting_ReportControl_ToolTips_Conversions");
            }
            else if (string.Equals(key, SR.GetString("PerformanceColumn_ConversionRate"), StringComparison.InvariantCultureIgnoreCase))
            {
                tooltipString = SR.GetString("Reporting_ReportControl_ToolTips_ConversionRate");
            }
            return tooltipString;
        }

        /// <summary>
        /// Keeps two metric selectors exclusive, since each list leaves out the value currently
        /// chosen in the other box. For example, with the sender on Clicks and the associative box
        /// on CTR, the sender list holds seven metrics without CTR and the associative list holds
        /// seven without Clicks.
        /// </summary>
        protected void AssociativeBind(ComboBox sender, ComboBox associative, bool senderAppendEmptyItem, bool associativeAppendEmptyItem, string emptyItemTitle)
        {
            // Both values are read before any rebinding, because setting a new DataSource changes
            // SelectedValue.
            string senderValue = (string)sender.SelectedValue;
            string associativeValue = (string)associative.SelectedValue;

            var senderItems = ChartSeriesItems.Where(p => !string.Equals(p.Item, associativeValue)).ToList();
            if (senderAppendEmptyItem)
            {
                // The optional blank entry goes first, with a null builder and image index 0.
                senderItems.Insert(0, new ChartSeriesItemDescription(string.Empty, emptyItemTitle, null, 0));
            }

            BindComboBoxItems(sender, senderItems, senderValue);

            var associativeItems = ChartSeriesItems.Where(p => !string.Equals(p.Item, senderValue)).ToList();
            if (associativeAppendEmptyItem)
            {
                associativeItems.Insert(0, new ChartSeriesItemDescription(string.Empty, emptyItemTitle, null, 0));
            }

            // When both boxes held the same value, the associative box is rebound with no
            // requested selection, and the sender keeps the value.
            BindComboBoxItems(associative, associativeItems, string.Equals(senderValue, associativeValue) ? null : associativeValue);
        }

        /// <summary>
        /// Same logic for DevExpress image combo boxes. Values come from EditValue, and the blank
        /// entry has a null value and image index -1.
        /// </summary>
        protected void AssociativeBind(ImageComboBoxEdit sender, ImageComboBoxEdit associative, bool senderAppendEmptyItem, bool associativeAppendEmptyItem, string emptyItemTitle)
        {
            string senderValue = (string)sender.EditValue;
            string associativeValue = (string)associative.EditValue;

            var senderItems = ChartSeriesItems.Where(p => !string.Equals(p.Item, associativeValue)).ToList();
            if (senderAppendEmptyItem)
            {
                senderItems.Insert(0, new ChartSeriesItemDescription(null, emptyItemTitle, null, -1));
            }
            BindImageComboBoxItems(sender, senderItems, senderValue);

            var associativeItems = ChartSeriesItems.Where(p => !string.Equals(p.Item, senderValue)).ToList();
            if (associativeAppendEmptyItem)
            {
                associativeItems.Insert(0, new ChartSeriesItemDescription(null, emptyItemTitle, null, -1));
            }
            BindImageComboBoxItems(associative, associativeItems, string.Equals(senderValue, associativeValue) ? null : associativeValue);
        }

        protected virtual void OnPieChartSelected(object sender, HotTrackEventArgs e, SEMObjectType type)
        {
            // Runs the executor only when the click lands on a slice or its label and a point is
            // resolved. The slice's argument, converted to string, becomes the item.
            if (e.HitInfo.InSeries || e.HitInfo.InSeriesLabel)
            {
                if (e.HitInfo.SeriesPoint != null)
                {
                    OnExecute(Convert.ToString(e.HitInfo.SeriesPoint.Argument), type);
                }
            }
        }

        protected virtual void OnPointHover(object sender, HotTrackEventArgs e)
        {
            // The && short-circuits, so Series is read only when a point was hit.
            var info = e.AdditionalObject as SeriesPoint;
            // Points of the series named by the Reporting_AccountPerformance resource get no date
            // tooltip. All other points show the date as the title and the day's metrics as the
            // HTML body.
            if (info != null && e.HitInfo.Series.Name != SR.GetString("Reporting_AccountPerformance"))
            {
                // The title's date is formatted by String.Format without the account culture,
                // whereas the body uses CurrentAccountCulture.
                var args = GetToolTipControllerShowEventArgs(String.Format("{0:M/dd/yyyy}", info.DateTimeArgument), GetTooltipHtmlString(info.DateTimeArgument));
                toolTipController.ShowHint(args);
            }
            else
            {
                toolTipController.HideHint();
            }
        }

        protected virtual void OnPiePointHover(object sender, HotTrackEventArgs e)
        {
            // The hint shows only the slice's ItemValue text as the title. Empty content means no
            // separator is added.
            var info = e.AdditionalObject as SeriesPoint;
            if (info != null)
            {
                var tag = info.Tag as ItemValue<string, double>;
                var args = GetToolTipControllerShowEventArgs(tag.Text, String.Empty);
                toolTipController.ShowHint(args);
            }
            else
            {
                toolTipController.HideHint();
            }
        }

        protected virtual void OnPieHover(object sender, HotTrackEventArgs e)
        {
            // Hovering explodes only the slice under the pointer, clearing any slice exploded
            // before, and shows a hand cursor. Anywhere else the cursor goes back to the default,
            // but the last slice stays exploded.
            var control = sender as ChartControl;
            if (e.HitInfo.InSeries || e.HitInfo.InSeriesLabel)
            {
                if (e.HitInfo.SeriesPoint != null)
                {
                    var pieSeriesView = e.HitInfo.Series.View as PieSeriesViewBase;
                    pieSeriesView.ExplodedPoints.Clear();
                    pieSeriesView.ExplodedPoints.Add(e.HitInfo.SeriesPoint);
                    control.Cursor = Cursors.Hand;
                    return;
                }
            }
            control.Cursor = Cursors.Default;
        }

        protected virtual void FormatAxisY(AxisYBase axisY, bool isPercent)
        {
            // Uses the general numeric format and appends a literal percent sign for rate metrics.
            // Values are not scaled, so a CTR stored as 3.5 shows as 3.5%.
            axisY.NumericOptions.Format = NumericFormat.General;
            axisY.Label.EndText = isPercent ? "%" : string.Empty;
        }

        /// <summary>
        /// Draws at most two metrics, the first on the primary Y axis and the last on a secondary
        /// axis. With one item, FirstOrDefault and LastOrDefault return the same description, and
        /// the secondary axis stays hidden. The chart's diagram must be an XYDiagram, and its
        /// palette must have two colors when a second metric is drawn.
        /// </summary>
        protected virtual void BindCostTrendChart(ChartControl costTrendChart, IEnumerable<ChartSeriesItemDescription> items)
        {
            costTrendChart.Series.Clear();
            var usedItem1 = items.FirstOrDefault();
            if (usedItem1 != null)
            {
                var series = usedItem1.Builder.BuildSeries(usedItem1.Text, GetPerformance(usedItem1.Item));
                costTrendChart.Series.Add(series);

                var diagram = costTrendChart.Diagram as XYDiagram;
                var palette = costTrendChart.PaletteRepository[costTrendChart.PaletteName];
                var axisY = diagram.AxisY;
                SecondaryAxisY secondaryAxisY;
                // Reusing the first existing secondary axis keeps repeated binds from adding
                // another axis each time.
                if (diagram.SecondaryAxesY.Count > 0)
                {
                    secondaryAxisY = diagram.SecondaryAxesY[0];
                }
                else
                {
                    secondaryAxisY = new SecondaryAxisY("SecondaryAxisY");
                    diagram.SecondaryAxesY.Add(secondaryAxisY);
                }

                axisY.Title.Visible = true;
                axisY.Title.Text = usedItem1.Text;
                axisY.Title.Alignment = StringAlignment.Far;
                axisY.Thickness = 3;
                // Axis colors come from the chart's own palette, in the same order as the series,
                // so each axis matches its series.
                axisY.Color = palette[0].Color;
                FormatAxisY(axisY, usedItem1.IsPercent);

                // The secondary axis starts hidden and is shown again only when a distinct second
                // metric is added below.
                secondaryAxisY.Visible = false;
                secondaryAxisY.Title.Alignment = StringAlignment.Far;
                secondaryAxisY.Title.Visible = true;

                var usedItem2 = items.LastOrDefault();
                // This compares references. SelectedCostTrendItems returns the same instance twice
                // when both names are equal, so Clicks selected twice draws one series.
                if (usedItem2 != null && usedItem1 != usedItem2)
                {
                    var series1 = usedItem2.Builder.BuildSeries(usedItem2.Text, GetPerformance(usedItem2.Item));
                    costTrendChart.Series.Add(series1);
                    secondaryAxisY.Visible = true;
                    secondaryAxisY.Title.Text = usedItem2.Text;
                    var view = series1.View as XYDiagramSeriesViewBase;
                    // Binding the view to the secondary axis gives the second metric its own
                    // scale, so a rate can sit beside a cost.
                    view.AxisY = secondaryAxisY;
                    secondaryAxisY.Thickness = 3;
                    secondaryAxisY.Color = palette[1].Color;
                    FormatAxisY(secondaryAxisY, usedItem2.IsPercent);
                }
            }
        }

        protected virtual void BindAccountPerformanceChart(ChartControl accountPerformanceChart, bool detailMode, bool isLogarithmic)
        {
            // Clears the chart and builds one pie from the provider's quality score data for
            // CurrentObject.
            accountPerformanceChart.Series.Clear();
            var performances = performanceProvider.GetQualityScoreReportData(this.CurrentObject);

            #region new method
            var pieSeries = pieSeriesBuilder.BuildSeries("QualityScoreReport", performances);
            SeriesPoint severePoint = null;
            // Finds the first point whose ItemValue has an inner Tag equal to 3. The loop stops
            // there, so at most one slice is marked.
            foreach (SeriesPoint point in pieSeries.Points)
            {
                ItemValue<string, double> info = point.Tag as ItemValue<string, double>;
                if ((int)info.Tag == 3)
                {
                    severePoint = point;
                    break;
                }
            }

            {
                var view = pieSeries.View as PieSeriesViewBase;
                // Only that slice is exploded. When no point matches, none is.
                view.ExplodedPoints.Clear();
                if (severePoint != null) { view.ExplodedPoints.Add(severePoint); }

                // Legend and point values use the percent format with zero decimals, and point
                // labels are hidden.
                pieSeries.LegendPointOptions.ValueNumericOptions.Format = NumericFormat.Percent;
                pieSeries.LegendPointOptions.ValueNumericOptions.Precision = 0;
                pieSeries.PointOptions.ValueNumericOptions.Format = NumericFormat.Percent;
                pieSeries.PointOptions.ValueNumericOptions.Precision = 0;
                pieSeries.Label.Visible = false;

                accountPerformanceChart.Series.Add(pieSeries);
            }
            #endregion
        }

        protected IEnumerable<ChartSeriesItemDescription> SelectedCostTrendItems
        {
            get
            {
                // Resolves SelectedName1 and SelectedName2 to descriptions and skips names that
                // match nothing. In the base class both names are null, so the list is empty.
                // SingleOrDefault would throw if two descriptions shared an Item name.
                var items = new List<ChartSeriesItemDescription>();
                var name1 = this.SelectedName1;
                var name2 = this.SelectedName2;

                var item1 = ChartSeriesItems.SingleOrDefault(p => string.Equals(p.Item, name1));
                var item2 = ChartSeriesItems.SingleOrDefault(p => string.Equals(p.Item, name2));

                if (item1 != null) { items.Add(item1); }
                if (item2 != null) { items.Add(item2); }

                return items;
            }
        }

        protected virtual string[] AccountPerformanceItems
        {
            get
            {
                // Default metric names for the account performance view, which subclasses can
                // override.
                return new[] { "Impressions", "Clicks", "Conversions" };
            }
        }

        /// <summary>
        /// 绩效指标1
        /// </summary>
        protected virtual string SelectedName1
        {
            get { return null; }
        }

        /// <summary>
        /// 绩效指标2
        /// </summary>
        protected virtual string SelectedName2
        {
            get { return null; }
        }

        #region 属性
        /// <summary>
        /// 当前账户
        /// </summary>
        public SEMAccountBase CurrentAccount
        {
            get;
            protected set;
        }

        /// <summary>
        /// Backing field for CurrentObject, compared by reference in the setter.
        /// </summary>
        SEMObjectBase currentObject;

        /// <summary>
        /// 当前元素
        /// </summary>
        public SEMObjectBase CurrentObject
        {
            get
            {
                return currentObject;
            }
            protected set
            {
                // When the object changes, ReportedObjectDetailType is updated first, and that
                // raises ReportedObjectDetailTypeChanged only if the stored type differs.
                // OnReportedCurrentObjectChanged is called after that, so event handlers run
                // before the hook.
                if (currentObject != value)
                {
                    currentObject = value;
                    this.ReportedObjectDetailType = currentObject != null ? currentObject.ObjectDetailType : SEMObjectDetailType.None;
                    OnReportedCurrentObjectChanged();
                }
            }
        }

        SEMObjectDetailType reportedObjectDetailType = SEMObjectDetailType.None;
        public SEMObjectDetailType ReportedObjectDetailType
        {
            // The getter reads the detail type from CurrentObject. The backing field serves only
            // the setter's comparison.
            get
            {
                if (this.CurrentObject == null)
                {
                    return SEMObjectDetailType.None;
                }
                return CurrentObject.ObjectDetailType;
            }
            private set
            {
                // The event fires only on a real change. For example, switching between two
                // objects of the same detail type raises nothing.
                if (reportedObjectDetailType != value)
                {
                    reportedObjectDetailType = value;
                    OnReportedObjectDetailTypeChanged(EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Static key under which each instance stores its handlers in the Component Events list.
        /// </summary>
        static readonly object EventReportedObjectDetailTypeChanged = new object();

        /// <summary>
        /// 绩效数据相关的SEMObject详细类型改变
        /// </summary>
        public event EventHandler ReportedObjectDetailTypeChanged
        {
            add
            {
                Events.AddHandler(EventReportedObjectDetailTypeChanged, value);
            }
            remove
            {
                Events.RemoveHandler(EventReportedObjectDetailTypeChanged, value);
            }
        }

        protected virtual void OnReportedObjectDetailTypeChanged(EventArgs e)
        {
            // The delegate is fetched from Events at raise time, so handlers added or removed
            // later are respected. With no handlers, nothing is raised.
            EventHandler eventReportedObjectDetailTypeChanged = Events[EventReportedObjectDetailTypeChanged] as EventHandler;
            if (eventReportedObjectDetailTypeChanged != null)
            {
                eventReportedObjectDetailTypeChanged(this, e);
            }
        }

        protected virtual void OnReportedCurrentObjectChanged()
        {

        }


        /// <summary>
        /// 当前账户货币符文化信息
        /// </summary>
        public CultureInfo CurrentAccountCulture
        {
            get
            {
                // Recomputed from the account currency on every access, so CurrentAccount must be
                // set. GetTarget and both tooltip formatters read it.
                return SEMObjectCurrencyEngine.GetCultureInfoByCurrency(this.CurrentAccount.Currency);
            }
        }

        /// <summary>
        /// 绩效起始日期
        /// </summary>
        protected virtual DateTime StartDate
        {
            // Both ends of the range default to default(DateTime). Subclasses supply real dates,
            // which UpdateCache and OnExecute pass on.
            get { return default(DateTime); }
        }

        /// <summary>
        /// 绩效结束日期
        /// </summary>
        protected virtual DateTime EndDate
        {
            get { return default(DateTime); }
        }
        #endregion

        #region Draw Custom Cell
        /// <summary>
        /// Custom drawing for two grid columns. In the Text column it draws the caption and a help
        /// icon after it, and records the icon's rectangle for hover hints. In the LastDisplay
        /// column it draws the comparison text, a sign icon and the difference percent in a
        /// sign-dependent color.
        /// </summary>
        protected virtual void DrawGridViewCustomCell(GridView gridView, RowCellCustomDrawEventArgs e)
        {
            Rectangle r = e.Bounds;

            #region 绘制【指标】
            if (e.Column.FieldName == "Text")
            {
                Image image = ThemeService.Default.Theme.GetPixel16Image("Help2_16");
                e.Appearance.DrawString(e.Cache, e.DisplayText, r);

                SizeF stringSize = e.Graphics.MeasureString(e.DisplayText, e.Appearance.Font);
                // The icon sits 3 pixels past the measured text and is centered vertically. For
                // example, in a cell 20 pixels high with a 16-pixel icon and text 50 pixels wide,
                // the icon's top is r.Y + 2 and its left is r.X + 53.
                Rectangle imageRect = new Rectangle(r.X + (int)stringSize.Width,
                    r.Y + (r.Height - image.Height) / 2, image.Width, image.Height);
                imageRect.Offset(3, 0);
                e.Graphics.DrawImage(image, imageRect);

                // Keyed by display text, so rows with the same caption share one entry, and the
                // most recently drawn rectangle is kept. The rectangles use the same coordinates
                // as e.Bounds.
                tooltips[e.DisplayText] = imageRect;
                e.Handled = true;
            }
            #endregion

            #region 绘制【比较数据】
            else if (e.Column.FieldName == "LastDisplay")
            {
                var item = gridView.GetRow(e.RowHandle) as StatisticsItem;
                // Rows that are not a StatisticsItem return before Handled is set, so the grid
                // draws them itself.
                if (item == null) { return; }
                int value = item.Difference;
                string differencePercent = item.DifferencePercent;

                var foreColor = this.GetDifferencePercentColor(value);
                var image = GetDiffImage(value);

                if (image != null)
                {
                    // The icon is centered in the cell and then moved 16 pixels right. The value
                    // text is right-aligned in the space from the cell's left edge up to the icon.
                    var rectangle = this.GetElementRectangle(image.Size, r, ContentAlignment.MiddleCenter);
                    rectangle.Offset(16, 0);

                    var textRectangle = this.GetElementRectangle(e.Graphics.MeasureString(e.DisplayText, e.Appearance.Font), new RectangleF(r.X, r.Y, rectangle.X - r.X, r.Height), ContentAlignment.MiddleRight);

                    var left = rectangle.X + rectangle.Width;
                    // The percent text starts right after the icon, left-aligned and vertically
                    // centered, in the smaller DifferencePercentFont.
                    var percentRectangle = this.GetElementRectangle(e.Graphics.MeasureString(differencePercent, DifferencePercentFont), new RectangleF(left, r.Y, r.Width - left, r.Height), ContentAlignment.MiddleLeft);

                    using (SolidBrush diffTextForeBrush = new SolidBrush(e.Appearance.ForeColor))
                    {
                        e.Graphics.DrawString(e.DisplayText, e.Appearance.Font, diffTextForeBrush, textRectangle);
                    }

                    using (SolidBrush percentTextForeBrush = new SolidBrush(foreColor))
                    {
                        e.Graphics.DrawString(differencePercent, DifferencePercentFont, percentTextForeBrush, percentRectangle);
                    }
                    e.Graphics.DrawImage(image, rectangle);
                }
                // Handled is set even when no icon was drawn, which suppresses the grid's own
                // drawing for this cell.
                e.Handled = true;
            }
            #endregion
        }

        /// <summary>
        /// 上涨百分比字体
        /// </summary>
        private static readonly Font DifferencePercentFont = new Font("Tahoma", 7, FontStyle.Regular);
        /// <summary>
        /// Positive differences use UpColor, negative ones use DownColor, and zero uses black.
        /// </summary>
        static readonly Color UpColor = Color.FromArgb(98, 176, 13);
        static readonly Color DownColor = Color.FromArgb(192, 6, 6);

        private Color GetDifferencePercentColor(int differenceValue)
        {
            if (differenceValue == 0)
            {
                return Color.Black;
            }
            return differenceValue > 0 ? UpColor : DownColor;
        }

        /// <summary>
        /// Masks for testing alignment in GetElementRectangle. Each ContentAlignment value is a
        /// distinct bit, so ANDing with a mask shows which column or row the value belongs to.
        /// </summary>
        static readonly ContentAlignment AnyRightAlign =
            ContentAlignment.BottomRight |
            ContentAlignment.MiddleRight |
            ContentAlignment.TopRight;

        static readonly ContentAlignment AnyBottomAlign =
            ContentAlignment.BottomLeft |
            ContentAlignment.BottomCenter |
            ContentAlignment.BottomRight;

        static readonly ContentAlignment AnyMiddleAlign =
            ContentAlignment.MiddleLeft |
            ContentAlignment.MiddleCenter |
            ContentAlignment.MiddleRight;

        static readonly ContentAlignment AnyCenterAlign =
            ContentAlignment.TopCenter |
            ContentAlignment.MiddleCenter |
            ContentAlignment.BottomCenter;

        /// <summary>
        /// Places an element in a container by alignment. x is 0 for left alignment, the full width
        /// difference for right, and half of it for center, and y works the same way. For example,
        /// a 16x16 icon in a 100x20 container aligned MiddleCenter gives x = 42 and y = 2, and then
        /// the container's location is added. An empty size returns an empty rectangle.
        /// </summary>
        private RectangleF GetElementRectangle(SizeF elementSize, RectangleF containerRectangle, ContentAlignment alignment)
        {
            if (elementSize == SizeF.Empty)
            {
                return Rectangle.Empty;
            }

            float x = 0;
            float y = 0;
            if ((alignment & AnyRightAlign) != 0)
            {
                x = containerRectangle.Width - elementSize.Width;
            }
            else if ((alignment & AnyCenterAlign) != 0)
            {
                x = (containerRectangle.Width - elementSize.Width) / 2;
            }

            if ((alignment & AnyBottomAlign) != 0)
            {
                y = containerRectangle.Height - elementSize.Height;
            }
            else if ((alignment & AnyMiddleAlign) != 0)
            {
                y = (containerRectangle.Height - elementSize.Height) / 2;
            }

            var rectangle = new RectangleF(x, y, elementSize.Width, elementSize.Height);
            rectangle.Offset(containerRectangle.Location);
            return rectangle;
        }
        #endregion

        #region GridViewMouseOver
        /// <summary>
        /// 鼠标指针经过事件
        /// </summary>
        protected virtual void GridViewMouseOver(GridView gridView, MouseEventArgs e)
        {
            // A help hint appears only when the pointer is over a Text-column cell and inside a
            // recorded icon rectangle. Everywhere else the hint is hidden.
            GridHitInfo hitInfo = gridView.CalcHitInfo(e.Location);

            if (hitInfo.InRowCell)
            {
                if (hitInfo.Column.FieldName == "Text")
                {
                    // Searches every recorded icon, and the first rectangle that contains the
                    // point wins. Rectangle is a struct, so no match yields Rectangle.Empty.
                    Rectangle hoverRectangle = tooltips.Values.FirstOrDefault(r => r.Contains(e.Location));
                    if (!hoverRectangle.IsEmpty)
                    {
                        // Recovers the caption from the matching rectangle value, which is the
                        // first pair equal to it.
                        string key = tooltips.FirstOrDefault(pair => pair.Value == hoverRectangle).Key;
                        string tooltipString = string.IsNullOrEmpty(key) ? string.Empty : GetTooltipString(key);
                        if (!string.IsNullOrEmpty(tooltipString))
                        {
                            var item = gridView.GetRow(hitInfo.RowHandle) as StatisticsItem;
                            // The hint title is the row's Text, and the body is the help string
                            // for the caption.
                            var args = GetToolTipControllerShowEventArgs(item.Text, tooltipString);
                            toolTipController.ShowHint(args);
                        }
                    }
                    else
                    {
                        toolTipController.HideHint();
                    }
                }
                else
                {
                    toolTipController.HideHint();
                }
            }
            else
            {
                toolTipController.HideHint();
            }
        }
        #endregion

        /// <summary>
        /// 储存布局信息
        /// </summary>
        private Dictionary<String, Rectangle> tooltips = new Dictionary<string, Rectangle>();

        protected override void Dispose(bool disposing)
        {
            // Only the components container is disposed here before the base disposal.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Virtual, and called first by the constructor, so an override runs before the derived
        /// constructor body and before the other initialization steps.
        /// </summary>
        protected virtual void InitializeComponent()
        {
            components = new Container();
            this.AutoScaleMode = AutoScaleMode.Font;
        }
    }
}
