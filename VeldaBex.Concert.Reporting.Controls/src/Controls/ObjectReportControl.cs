/*
 * Loads daily performance rows for a selection of ad objects from the reports provider and shows
 * them as a grid of per-object totals, a day-by-day trend chart for one chosen metric, four share
 * pies and a point chart. Refresh(objects, range) filters out repeat requests, cancels running
 * workers, swaps the object cache and range under basicDataTableLocker, then starts a load worker
 * that fills BasicDataTable. Its completion starts the grid, trend and pie workers. Each of them
 * copies rows out of BasicDataTable, sums impressions, clicks, conversions and cost, and derives
 * CTR, CPC, CPA and conversion rate from those sums. Results reach the controls through Invoke,
 * and each view's completion hides its own spinner and counts down AllLoadingPrintSwitch.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using VeldaBex.Concert.Common;
using VeldaBex.Concert.Configuration;
using VeldaBex.Concert.Connector.Providers;
using VeldaBex.Concert.Core;
using VeldaBex.Concert.SEMObjectEditing;
using VeldaBex.Concert.SEMObjectManagement;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Hosting.DateRange;
using VeldaBex.Hosting.Services.PersistenceService;
using VeldaBex.Search.Presentation.Controls;
using VeldaBex.Threading;
using DevExpress.Utils;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using telriVan.Concert.Reporting.Controls.Controls;

namespace VeldaBex.Concert.Reporting.Controls.Controls
{
    /// <summary>
    /// Reports up to ten selected objects over a date range. Daily rows load on a worker, then the
    /// grid, trend line and share pies each rebuild on their own worker and report back to a shared
    /// wait switch.
    /// </summary>
    public class ObjectReportControl : XtraUserControl
    {
        /// <summary>
        /// Set only by the constructors that take an app, and exposed through OwnerApp. The
        /// provider-only constructor leaves it null.
        /// </summary>
        private ICustomContent app;
        /// <summary>
        /// Source of the daily report readers in GetPerformanceReader. The constructors also hand
        /// it to the point chart.
        /// </summary>
        private IReportsProvider provider;
        /// <summary>
        /// Receives the objects picked in the point chart. It is null with the provider-only
        /// constructor, which also never attaches the quadrant handler that uses it.
        /// </summary>
        private ISEMObjectEditing ownerEdting;
        /// <summary>
        /// Created in InitializeData: one spinner for each view and one over the whole control.
        /// Loading shows or hides any of them on the owning control's thread.
        /// </summary>
        private LoadingCircleDriver gridLoading;
        private LoadingCircleDriver totalChartLoading;
        private LoadingCircleDriver detailChartLoading;
        private LoadingCircleDriver allLoading;
        /// <summary>
        /// When set, GetObjID maps each object to the ID used in report rows and provider calls.
        /// When null, obj.ID is used as is.
        /// </summary>
        private ObjectReportControlAdjustorBase adjustor;

        /// <summary>
        /// Written only by Refresh, under basicDataTableLocker. SelectedDateRange wraps it for the
        /// report readers and the point chart.
        /// </summary>
        private DateRange performanceDateRange;

        /// <summary>
        /// Kept from the constructor. The same detail type decides whether the pies are dropped.
        /// </summary>
        private SEMObjectDetailType objectDetailType;

        /// <summary>
        /// DataPropertyName is the column name in both tables, the dictionary key and the grid
        /// FieldName, and Name fills the trend combo. The position in this list is the index saved
        /// as "DefaultShowItemForObjectReport", so reordering changes which metric a saved setting
        /// selects.
        /// </summary>
        private static readonly List<ColumnDescription> IndicatorList = new List<ColumnDescription>()
        {
            new ColumnDescription("Impressions","Impressions",50,"{0:N0}",typeof(int),true,false),
            new ColumnDescription("Clicks","Clicks",50,"{0:N0}",typeof(int),true,false),
            new ColumnDescription("Conversions","Conversions",50,"{0:N0}",typeof(int),true,false),
            new ColumnDescription("Cost","TotalCost",50,"{0:N2}",typeof(double),true,false),
            new ColumnDescription("Avg.CPC","CPC",50,"{0:N2}",typeof(double),true,false),
            new ColumnDescription("CPA","CPA",50,"{0:N2}",typeof(double),true,false),
            new ColumnDescription("CTR","CTR",50,"{0:P2}",typeof(double),true,false),
            new ColumnDescription("Conv.Rate","ConversionRate",50,"{0:P2}",typeof(double),true,false)
        };

        /// <summary>
        /// Handles to the latest worker of each kind. ChancelAllThread cancels and nulls those
        /// still running, and finished ones stay referenced until the next Start overwrites the
        /// field.
        /// </summary>
        private ThreadWorker RefreshGridThread;
        private ThreadWorker RefreshTotalChartThread;
        private ThreadWorker RefreshDetailChartThread;
        /// <summary>
        /// The load worker whose completion starts the other three.
        /// </summary>
        private ThreadWorker LoadBasicDataThread;

        /// <summary>
        /// The host content passed to the constructor, or null when the provider-only constructor
        /// was used.
        /// </summary>
        public ICustomContent OwnerApp
        {
            get
            {
                return app;
            }
        }

        /// <summary>
        /// A new DateRangeInfo is built on every read; it is null until Refresh sets a range.
        /// </summary>
        private DateRangeInfo SelectedDateRange
        {
            get
            {
                // Before the first Refresh this is null. Any path that reads StartDate from it,
                // such as GetPerformanceReader or GetObjectReportPoints, must therefore run only
                // after a range has been set.
                if (performanceDateRange == null) return null;
                    return new DateRangeInfo(performanceDateRange.StartDate, performanceDateRange.EndDate);
            }
        }


        /// <summary>
        /// Replaced on each Refresh(bool) by GetNewPrintSwitch. The view completions count it down
        /// only while IsRunning is true, so a view refreshed on its own, such as the trend chart
        /// after a combo change, does not disturb it.
        /// </summary>
        private ThreadWaitSwitch AllLoadingPrintSwitch;

        /// <summary>
        /// Display name of the selected trend metric, read on the trend worker thread.
        /// RefreshTotalChart maps it back to a DataPropertyName.
        /// </summary>
        private string showItem
        {
            get
            {
                return comboBoxShowItem.SelectedItem.ToString();
            }
        }

        /// <summary>
        /// The name is chosen from the first cached object's type only. Any other type, or an empty
        /// cache, gives "Consolidated Objects".
        /// </summary>
        private string showType
        {
            get
            {
                if (ObjectCache != null && ObjectCache.Count > 0)
                {
                    if (ObjectCache[0].ObjectType == SEMObjectType.Campaign) return "Consolidated Campaigns";
                    if (ObjectCache[0].ObjectType == SEMObjectType.AdGroup) return "Consolidated AdGroups";
                    if (ObjectCache[0].ObjectType == SEMObjectType.Keyword) return "Consolidated Keywords";
                    if (ObjectCache[0].ObjectType == SEMObjectType.Placement) return "Consolidated Placements";
                    if (ObjectCache[0].ObjectType == SEMObjectType.Ad) return "Consolidated Ads";
                }
                return "Consolidated Objects";
            }
        }

        /// <summary>
        /// Empty when there is no current account or its currency has no culture.
        /// </summary>
        private string currency
        {
            get
            {
                if (GlobalCachedObject.Instance.CurrentAccount != null)
                {
                    // The account's currency is mapped to a culture, and that culture's symbol is
                    // returned.
                    var cultureInfo = SEMObjectCurrencyEngine.GetCultureInfoByCurrency(GlobalCachedObject.Instance.CurrentAccount.Currency);
                    if(cultureInfo==null) return string.Empty;
                    return cultureInfo.NumberFormat.CurrencySymbol;
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Null when there is no current account.
        /// </summary>
        private CultureInfo CurrentCultureInfo
        {
            get
            {
                if (GlobalCachedObject.Instance.CurrentAccount != null)
                {
                    // The result can also be null when the currency engine finds no culture for
                    // the currency.
                    return SEMObjectCurrencyEngine.GetCultureInfoByCurrency(GlobalCachedObject.Instance.CurrentAccount.Currency);
                }
                return null;
            }
        }

        /// <summary>
        /// Backing list for ObjectCache. ClearObjectCache and AddObjectCache change it only under a
        /// lock on the list itself, and readers get copies through the property.
        /// </summary>
        private List<SEMObjectBase> objectCache;
        private List<SEMObjectBase> ObjectCache
        {
            get
            {
                // Returns a fresh copy under the lock so callers can iterate while Refresh clears
                // and refills the list. Each read copies again, so two reads may differ.
                lock (objectCache)
                {
                    if (objectCache == null) objectCache = new List<SEMObjectBase>();
                    return new List<SEMObjectBase>(objectCache);
                }
            }
            set
            {
                    // Replaces the list reference without taking a lock. InitializeData is the
                    // only caller.
                    objectCache = value;
            }
        }

        /// <summary>
        /// Empties the list in place, so the object that other threads lock on stays the same
        /// instance.
        /// </summary>
        private void ClearObjectCache()
        {
                if (objectCache != null)
                {
                    lock (objectCache)
                    {
                        objectCache.Clear();
                    }
                }
                else
                    objectCache = new List<SEMObjectBase>();
        }

        /// <summary>
        /// A null array adds nothing. Refresh passes at most ten objects here, right after
        /// clearing.
        /// </summary>
        private void AddObjectCache(SEMObjectBase[] objs)
        {
                if (objs != null)
                {
                    lock (objectCache)
                    {
                        objectCache.AddRange(objs);
                    }
                }
        }

        /// <summary>
        /// Highest and lowest grid value for each indicator, keyed by DataPropertyName. A null
        /// entry means the column is not coloured. LoadObjectData writes them on the grid worker
        /// and gridView1_CustomDrawCell reads them while painting.
        /// </summary>
        private Dictionary<string, double?> dicMaxItemValue = new Dictionary<string, double?>();
        private Dictionary<string, double?> dicMinItemValue = new Dictionary<string, double?>();
        /// <summary>
        /// Daily rows with ID, ObjectName, Date and one column per indicator, filled by
        /// LoadBasicData. It is read only through copies taken under basicDataTableLocker.
        /// </summary>
        private DataTable BasicDataTable;
        /// <summary>
        /// One row per cached object, with typed indicator columns. LoadObjectData replaces it with
        /// an empty clone on each run, and RefreshGridInvoke binds whichever instance is current.
        /// </summary>
        private DataTable ObjectsTable;

        /// <summary>
        /// The general initializer wraps the global one and styles totalChart in
        /// InitializeTotalChart.
        /// </summary>
        private ChartInitializer globalChartInitializer;
        private ChartInitializer generalChartInitializer;
        /// <summary>
        /// Turns one object's daily points into one trend line series, named after the object.
        /// </summary>
        private SeriesBuilder<DateTime, double> lineSeriesBuilder;

        //传递false将不启用详细饼图
        private bool isContainDetailChart = true;

        /// <summary>
        /// Guards RefreshCacheKey, which holds the last requested selection and date range as text.
        /// </summary>
        private object KeyLocker=new object();
        private string RefreshCacheKey = string.Empty;
        private object objectCacheLocker=new object();

        /// <summary>
        /// Held while LoadBasicData fills BasicDataTable, while readers copy its rows, and while
        /// Refresh swaps the cache and the range.
        /// </summary>
        private object basicDataTableLocker = new object();
        /// <summary>
        /// Held around LoadObjectData on the grid worker and around binding in RefreshGridInvoke.
        /// LoadObjectData takes basicDataTableLocker inside it.
        /// </summary>
        private object objectTableLocker = new object();

        /// <summary>
        /// Shows the HTML hint for hovered trend points from OnPointHover. Its look is set in
        /// InitializeData.
        /// </summary>
        protected ToolTipController toolTipController = new ToolTipController();

        /// <summary>
        /// Builds the control with the pies kept. It has no owner app or editor, and the
        /// point-chart selection handler is not attached.
        /// </summary>
        public ObjectReportControl(IReportsProvider provider)
        {
            // This comes first because every later step works on the designer's controls.
            InitializeComponent();

            this.provider = provider;
            this.customPointChart1.Provider = provider;
            this.InitializeData();
            this.InitializeDateSelect();
            this.InitializeGrid();
            this.InitializeTotalChart();
            this.InitializeDetailChart();
        }

        /// <summary>
        /// Builds the control for a host and an editor. The detail type decides whether the pie
        /// section is kept, and point-chart selections go to the editor.
        /// </summary>
        public ObjectReportControl(ICustomContent app, IReportsProvider provider,SEMObjectDetailType detailType,ISEMObjectEditing editing)
        {
            this.app = app;

            InitializeComponent();

            this.provider = provider;
            this.customPointChart1.Provider = provider;
            // The point chart is told which detail level it plots.
            this.customPointChart1.DetailType = detailType;
            this.ownerEdting = editing;

            this.objectDetailType = detailType;

            if (detailType == SEMObjectDetailType.Campaign || detailType == SEMObjectDetailType.AdGroup || detailType == SEMObjectDetailType.Keyword || detailType == SEMObjectDetailType.Ad || detailType == SEMObjectDetailType.Placement)
            {
                // The pies are dropped for these detail types. The constructor without a detail
                // type keeps them.
                isContainDetailChart = false;
            }

            // InitializeData must run first, because it creates the tables, highlight dictionaries
            // and chart initializers that the later steps use.
            this.InitializeData();
            // The date selector is hidden, so ranges arrive only through Refresh.
            this.InitializeDateSelect();

            // The grid is formatted before any data is bound.
            this.InitializeGrid();

            // Fills the metric combo and styles the trend chart.
            this.InitializeTotalChart();

            // Removes the pie section when isContainDetailChart was cleared above.
            this.InitializeDetailChart();

            // Attaches the quadrant handler, which needs ownerEdting to be set.
            this.InitializePointChart();
        }

        /// <summary>
        /// Runs the full constructor first, so the ID mapping is only in place once every
        /// Initialize step has run. It applies from the first Refresh on.
        /// </summary>
        public ObjectReportControl(ICustomContent app, IReportsProvider provider, SEMObjectDetailType detailType, ISEMObjectEditing editing, ObjectReportControlAdjustorBase adjustor)
            : this(app,provider,detailType, editing)
        {
            this.adjustor = adjustor;
            // The same adjustor is passed to the point chart.
            this.customPointChart1.SetAdjustor(adjustor);
        }

        /// <summary>
        /// The point chart raises QuadrantSelected when a region is picked, and the handler
        /// forwards the chosen objects.
        /// </summary>
        private void InitializePointChart()
        {
            this.customPointChart1.QuadrantSelected += new EventHandler<CustomPointChart.PointChartRegionSelectedEventArgs>(customPointChart1_QuadrantSelected);
        }

        /// <summary>
        /// Points picked in the point chart become the selection in the owning editor. The handler
        /// is attached only by the constructor that receives editing.
        /// </summary>
        void customPointChart1_QuadrantSelected(object sender, CustomPointChart.PointChartRegionSelectedEventArgs e)
        {
            this.ownerEdting.SelectItems(e.SEMObjects.ToArray());
        }
        
        /// <summary>
        /// Returning the current scroll origin keeps the auto-scrolled control from jumping when a
        /// child takes focus.
        /// </summary>
        protected override System.Drawing.Point ScrollToControl(Control activeControl)
        {
            return this.DisplayRectangle.Location;
        }

        /// <summary>
        /// Only hides the date selector, because ranges come from the caller through Refresh.
        /// </summary>
        private void InitializeDateSelect()
        {
                this.reportDateSelectControl.Visible = false;
        }

        /// <summary>
        /// Called from the constructors and from RefreshGrid. When called off the UI thread it
        /// reruns itself there through Invoke.
        /// </summary>
        private void InitializeGrid()
        {
            // When marshalled, the invoked call resets the highlight bounds, and the caller resets
            // them again after Invoke returns, because that loop sits outside the else.
            if (gridControl1.InvokeRequired)
                gridControl1.Invoke(new Action(InitializeGrid));
            else
            {
                // Every column gets the culture-aware formatter; the three currency totals then
                // use "{0:C}".
                CustomColumnFormat customColumnFormat = new CustomColumnFormat(this.CurrentCultureInfo);

                foreach (GridColumn c in gridView1.Columns)
                {
                    ((GridColumn)c).DisplayFormat.Format = customColumnFormat;
                    ((GridColumn)c).DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
                    ((GridColumn)c).SummaryItem.Format = customColumnFormat;
                }
                // These three columns are the ones whose footer totals are amounts of money.
                gridView1.Columns["TotalCost"].SummaryItem.DisplayFormat = "{0:C}";
                gridView1.Columns["CPA"].SummaryItem.DisplayFormat = "{0:C}";
                gridView1.Columns["CPC"].SummaryItem.DisplayFormat = "{0:C}";
                // Column 0 is captioned from the first cached object's type.
                gridView1.Columns[0].Caption = showType;
            }

            // Clearing the bounds before the grid worker starts means no column keeps the previous
            // selection's colours unless LoadObjectData sets new ones.
            foreach (var desc in IndicatorList)
            {
                dicMaxItemValue[desc.DataPropertyName] = null;
                dicMinItemValue[desc.DataPropertyName] = null;
            }
        }

        /// <summary>
        /// The combo lists the indicator names in IndicatorList order, so a saved index maps
        /// straight back to a ColumnDescription.
        /// </summary>
        private void InitializeTotalChart()
        {
            // Replaces the designer's placeholder items with the indicator names, in IndicatorList
            // order.
            comboBoxShowItem.Properties.Items.Clear();
            // Only the display names go into the combo. RefreshTotalChart finds the matching
            // ColumnDescription by Name.
            foreach (string s in (from d in IndicatorList select d.Name))
            {
                comboBoxShowItem.Properties.Items.Add(s);
            }
            // A saved index outside the indicator list falls back to 0.
            var index = UserSettings.Instance.Get<int>("DefaultShowItemForObjectReport", 0);
            if (index < 0 || index >= comboBoxShowItem.Properties.Items.Count)
            {
                index = 0;
            }
            // The saved or fallback index is applied before the chart is styled.
            comboBoxShowItem.SelectedIndex = index;
            comboBoxShowItem.SelectedIndexChanged += comboBoxShowItem_SelectedIndexChanged;
            // generalChartInitializer is created in InitializeData, which must run earlier.
            generalChartInitializer.Initialize(totalChart);
            // The legend above the plot names one line for each object.
            totalChart.Legend.AlignmentVertical = LegendAlignmentVertical.TopOutside;
            totalChart.Legend.Visible = true;
            // Hot-tracking drives the HTML hint in OnPointHover.
            totalChart.ObjectHotTracked += OnPointHover;
        }

        /// <summary>
        /// Saves the chosen metric index at once, so the next control created starts with it.
        /// </summary>
        private void comboBoxShowItem_SelectedIndexChanged(object sender, EventArgs e)
        {
            UserSettings.Instance.Set<int>("DefaultShowItemForObjectReport", comboBoxShowItem.SelectedIndex);
            UserSettings.Instance.Save();
            // RefreshTotalChart does not read isReLoad. Only the trend lines are rebuilt, from the
            // daily rows already loaded.
            this.RefreshTotalChart(false);
        }

        /// <summary>
        /// Runs once from the constructors. Without pies, RefreshDetailChart returns early and
        /// Refresh(bool) starts the switch with 2.
        /// </summary>
        private void InitializeDetailChart()
        {
            // The designer's panel holding the pies is removed along with them.
            if (!isContainDetailChart)
            {
                this.basicIndicatorPieChartControl1.Visible = false;
                this.basicIndicatorPieChartControl2.Visible = false;
                this.basicIndicatorPieChartControl3.Visible = false;
                this.basicIndicatorPieChartControl4.Visible = false;
                this.Controls.Remove(this.basicIndicatorPieChartControl1);
                this.Controls.Remove(this.basicIndicatorPieChartControl2);
                this.Controls.Remove(this.basicIndicatorPieChartControl3);
                this.Controls.Remove(this.basicIndicatorPieChartControl4);
                this.Controls.Remove(this.tableLayoutPanel1);
                // Both rows of pies are gone, so the control shrinks by two pie heights: at
                // designer sizes, 1457 − 2 × 302 = 853.
                var height = this.Height - basicIndicatorPieChartControl1.Height * 2;
                this.Height = height;
            }
        }

        /// <summary>
        /// Creates the spinners, the wait switch, both tables, the highlight dictionaries, the
        /// chart helpers and the object cache. Every later Initialize step uses these.
        /// </summary>
        private void InitializeData()
        {
            gridLoading = LoadingCircleDriver.GetLoadingCircle(gridControl1);
            totalChartLoading = LoadingCircleDriver.GetLoadingCircle(totalChart);

            // The pie spinner covers the layout panel that holds all four pies.
            detailChartLoading = LoadingCircleDriver.GetLoadingCircle(tableLayoutPanel1);

            // The overall spinner covers the whole control and is shown by Refresh.
            allLoading = LoadingCircleDriver.GetLoadingCircle(this);

            // A first switch exists before any Refresh, so view completions that test IsRunning
            // have an object to test, for example after a combo change.
            AllLoadingPrintSwitch = new ThreadWaitSwitch();

            lock (basicDataTableLocker)
            {
                // The three key columns are added before the indicator columns.
                BasicDataTable = new DataTable("BasicDataTable");
                BasicDataTable.Columns.Add("ID");
                BasicDataTable.Columns.Add("ObjectName");
                BasicDataTable.Columns.Add("Date");
            }

            lock (objectTableLocker)
            {
                // ObjectsTable has ObjectName plus typed indicator columns, matching the grid's
                // FieldNames.
                ObjectsTable = new DataTable("ObjectTable");
                ObjectsTable.Columns.Add("ObjectName");
            }

            foreach (var desc in IndicatorList)
            {
                lock (basicDataTableLocker)
                {
                    // Added without a type, unlike the typed ObjectsTable columns below.
                    BasicDataTable.Columns.Add(desc.DataPropertyName);
                }
                lock (objectTableLocker)
                {
                    // The typed columns let the highlight loop in LoadObjectData convert every
                    // cell to double.
                    ObjectsTable.Columns.Add(desc.DataPropertyName, desc.DataType);
                }
                // Add throws on a duplicate key, so this must run once and before InitializeGrid,
                // which only overwrites these entries through the indexer.
                dicMaxItemValue.Add(desc.DataPropertyName, null);
                dicMinItemValue.Add(desc.DataPropertyName, null);
            }

            // The general initializer is built on the global one.
            this.globalChartInitializer = new GlobalChartInitializer();
            this.generalChartInitializer = new GeneralChartInitializer(this.globalChartInitializer);
            // One builder is shared by every trend line.
            this.lineSeriesBuilder = new LineSeriesBuilder();

            lock (basicDataTableLocker)
            {
                // InitializeGrid reads ObjectCache through showType, and that getter locks this
                // list, so the list has to exist before then.
                this.ObjectCache = new List<SEMObjectBase>();
            }

            // Hint look for the trend chart. OnPointHover sets its own location for each hint.
            toolTipController.ShowBeak = true;
            toolTipController.Rounded = true;
            toolTipController.ShowShadow = true;
            toolTipController.ToolTipLocation = ToolTipLocation.LeftBottom;
        }

        /// <summary>
        /// Entry point for the host. It takes the objects to report and a date range, returns at
        /// once, and the views then fill in as their workers finish.
        /// </summary>
        public void Refresh(SEMObjectBase[] objects, DateRange dateRange)
        {
            // Nothing is refreshed without a date range and at least one object.
            if(dateRange==null)
                return;
            // Holds the trimmed selection that is cached and loaded.
            SEMObjectBase[] objs=null;
            if (objects!=null && objects.Any())
            {
                // Take keeps the input order, so objects from the eleventh onward are dropped
                // without notice.
                objs = objects.Take(10).ToArray();
                if (objs == null || !objs.Any()) return;
                // Only the first ten objects are reported, and an unchanged selection and date
                // range skips reloading.
                if (CompareRefreshCasheKey(objs, dateRange)) return;
            }
            else
                return;
            // The overall spinner is shown before running workers are cancelled. It is hidden only
            // in the completion of Refresh(bool).
            Loading(this, allLoading, true);
            // Workers from an earlier request are cancelled before the shared state they read is
            // replaced.
            ChancelAllThread();
            // A load in progress holds this lock, so the swap waits until that load has finished
            // reading.
            lock (basicDataTableLocker)
            {
                // The cache and date range are swapped under the lock that LoadBasicData holds, so
                // a load in progress never reads the new objects with the old range.
                this.ClearObjectCache();
                this.AddObjectCache(objs);
                this.performanceDateRange = dateRange;
            }
            // A new DateRangeInfo copy of the range goes to the point chart.
            customPointChart1.DateRange = SelectedDateRange;
            // In Total mode the point chart binds here. In Daily mode it binds after the daily
            // rows load, in the completion of Refresh(bool).
            if (customPointChart1.ChartType == ChartType.Total)
            {
                // This binds with the full objects array, not the ten-object slice, so in Total
                // mode the point chart can show more objects than the grid.
                customPointChart1.BindTotalChart(objects);
            }
            // Always a reload, since repeat requests were already filtered out by the key check.
            Refresh(true);
        }

        /// <summary>
        /// Key example: objects (12, "A") and (3, "B") give "12A3B" followed by both short dates in
        /// the current culture. The new key is stored before comparing, so a repeat call with the
        /// same objects and dates returns true.
        /// </summary>
        private bool CompareRefreshCasheKey(SEMObjectBase[] objects, DateRange dateRange)
        {
            // Refresh calls this before any worker starts.
            lock (this.KeyLocker)
            {
                string key = string.Empty;
                foreach (var obj in objects)
                {
                    key += obj.ID.ToString();
                    key += obj.Name;
                }
                string refreshCacheKey = key + dateRange.StartDate.ToShortDateString() + dateRange.EndDate.ToShortDateString();
                string oldKey = RefreshCacheKey;
                RefreshCacheKey = refreshCacheKey;
                return refreshCacheKey == oldKey;
            }
        }

        /// <summary>
        /// Only workers still running are cancelled and dropped. Their completions skip all UI work
        /// when they report IsCancelled.
        /// </summary>
        private void ChancelAllThread()
        {
            // Each of the four workers is checked on its own. A finished worker is left in place.
            if (LoadBasicDataThread != null && LoadBasicDataThread.Status == ThreadWorkerStatus.Running)
            {
                LoadBasicDataThread.Cancel();
                LoadBasicDataThread = null;
            }
            if (RefreshGridThread != null && RefreshGridThread.Status == ThreadWorkerStatus.Running)
            {
                RefreshGridThread.Cancel();
                RefreshGridThread = null;
            }
            if (RefreshTotalChartThread != null && RefreshTotalChartThread.Status == ThreadWorkerStatus.Running)
            {
                RefreshTotalChartThread.Cancel();
                RefreshTotalChartThread = null;
            }
            if (RefreshDetailChartThread != null && RefreshDetailChartThread.Status == ThreadWorkerStatus.Running)
            {
                RefreshDetailChartThread.Cancel();
                RefreshDetailChartThread = null;
            }
        }

        /// <summary>
        /// Builds a fresh wait switch. Both hooks it attaches are empty, so the switch only counts
        /// completions.
        /// </summary>
        private ThreadWaitSwitch GetNewPrintSwitch()
        {
            ThreadWaitSwitch sw = new ThreadWaitSwitch();
            Action finishBackAction = delegate()
                {
                };

            Action finishAction = delegate
                {
                };

            sw.BeforeStartAction += finishAction;
            sw.CallBackAction += finishBackAction;
            return sw;
        }

        //// 刷新图表
        private void Refresh(bool isReLoad)
        {
            // A new switch replaces the previous one on each round.
            AllLoadingPrintSwitch = GetNewPrintSwitch();
            // The grid, trend chart and, when present, pie chart completions each call
            // SetBackWork(1) once. The count here must equal the number of those refreshes: 3 with
            // the pies, 2 without.
            if (isContainDetailChart)
                AllLoadingPrintSwitch.SetStart(3); 
            else
                AllLoadingPrintSwitch.SetStart(2);
            // The load runs on a worker and its completion starts the views. The whole sequence is
            // load first, then grid, trend and pies.
            LoadBasicDataThread = ThreadWorker.Start(
                 delegate
                     {
                         // Loading under basicDataTableLocker keeps GetObjectReportPoints and
                         // GetObjectDetailReportPoints, which copy rows under the same lock, from
                         // seeing a half-filled table.
                         lock (basicDataTableLocker)
                         {
                             // isReLoad true clears and refetches. False keeps rows that are
                             // already loaded.
                             LoadBasicData( isReLoad);
                         }
                     },
                     delegate(ThreadWorkerCompletedEventArg arg)
                     {
                         // A cancelled load skips every view, and the overall spinner stays shown
                         // until a later round hides it.
                         if (!arg.IsCancelled)
                         {
                             if (arg.Error == null) // 如果补有异常，则刷新界面
                             {
                                 // The three views start only after the daily rows are loaded,
                                 // since all of them read BasicDataTable.
                                 RefreshGrid( isReLoad);
                                 RefreshTotalChart(isReLoad);
                                 RefreshDetailChart(isReLoad);

                                 if (customPointChart1.ChartType == ChartType.Daily)
                                 {
                                     // Daily mode binds the loaded BasicDataTable itself together
                                     // with a copy of the current selection.
                                     customPointChart1.BindDailyChart(BasicDataTable, ObjectCache.ToArray());
                                 }
                             }
                             else // 否则对异常进行处理
                             {
                                 // A failed load is rethrown from the completion callback instead
                                 // of refreshing the views.
                                 throw arg.Error;
                             }
                             // This runs once the three view workers have been started, not when
                             // they finish. Each view keeps its own spinner until its completion.
                             Loading(this, allLoading, false);

                         }
                     }
                     );
        }

        // 刷新表格
        private void RefreshGrid(bool isReLoad)
        {
            // The grid spinner stays until the grid completion hides it.
            Loading(gridControl1, gridLoading, true);

            // Resets the highlight bounds and reapplies culture formats before the worker
            // recomputes the rows.
            InitializeGrid();

            // The worker builds the per-object rows, and the completion binds them on the UI
            // thread.
            RefreshGridThread = ThreadWorker.Start(
                 delegate
                 {
                     // LoadObjectData takes basicDataTableLocker while this lock is held. Keep
                     // that order anywhere both locks are needed.
                     lock (objectTableLocker)
                     {
                         LoadObjectData();
                     }
                 },
                     delegate(ThreadWorkerCompletedEventArg arg)
                     {
                         if (!arg.IsCancelled)
                         {
                             if (arg.Error == null) // 如果补有异常，则刷新界面
                             {
                                 // Binding happens only for a successful run. A failed run leaves
                                 // the previous table bound.
                                 RefreshGridInvoke();
                             }
                             // The spinner is hidden and the switch counted even when
                             // LoadObjectData failed, so a failed grid still counts as finished.
                             Loading(gridControl1, gridLoading, false);
                             if (AllLoadingPrintSwitch.IsRunning)
                                 AllLoadingPrintSwitch.SetBackWork(1);
                         }
                     }
                     );
        }

        /// <summary>
        /// Marshals itself to the grid's thread, then binds under objectTableLocker so the table is
        /// not replaced while it is being bound.
        /// </summary>
        private void RefreshGridInvoke()
        {
            if (gridControl1.InvokeRequired)
            {
                gridControl1.Invoke(new Action(RefreshGridInvoke));
                return;
            }

            lock (objectTableLocker)
            {
                // Sorting is cleared so rows show in table order, which follows the cached object
                // order.
                GridView view = gridControl1.MainView as GridView;
                if (view != null)
                    view.ClearSorting();
                // The newly cloned and filled table is bound, not the instance that was bound
                // before.
                gridControl1.DataSource = ObjectsTable;
            }
        }

        /// <summary>
        /// The adjustor, when present, supplies the ID that report rows and provider calls use. The
        /// same mapping must be used everywhere rows are matched to objects.
        /// </summary>
        private long GetObjID(SEMObjectBase obj)
        {
            if (adjustor == null)
                return obj.ID;
            else
                return adjustor.GetObjID(obj);
        }

        /// <summary>
        /// Runs on the grid worker with objectTableLocker held. It builds one totals row per cached
        /// object in cache order, then sets the highlight bounds.
        /// </summary>
        private void LoadObjectData()
        {
            // Clone copies only the schema, so each run starts with an empty table of the same
            // typed columns.
            ObjectsTable = ObjectsTable.Clone();

            List<DataRow> basicRows = null;
            lock (this.basicDataTableLocker)
            {
                // Rows are copied under the lock, so the sums below work on a fixed snapshot.
                basicRows = BasicDataTable.Rows.Cast<DataRow>().ToList();
            }
            // With an empty cache, the new empty table is what gets bound.
            if (ObjectCache == null || ObjectCache.Count == 0) return;

            // Objects with the same mapped ID each get their own row with identical sums.
            foreach (SEMObjectBase obj in ObjectCache)
            {
                // Report rows carry the ID from GetObjID, so matching must use the same mapping.
                // An object with no matching rows still gets a row of zeros.
                IEnumerable<DataRow> rows = basicRows.Where(r => Convert.ToInt64(r["ID"]) == GetObjID(obj));
                double impressions = 0;
                double clicks = 0;
                double totalcost = 0;
                double conversions = 0;
                double ctr = 0;
                double cpa = 0;
                double conversionrate = 0;
                double cpc = 0;

                // Where is deferred, so the ID filter runs again for Any and for the loop that
                // follows.
                if (rows != null && rows.Any())
                {
                    foreach (DataRow row in rows)
                    {
                        // Lowercase names such as "clicks" still resolve because
                        // DataColumnCollection falls back to a case-insensitive match. Adding a
                        // column that differs from another only by case would make these lookups
                        // fail.
                        impressions += Convert.ToDouble(row["Impressions"] == DBNull.Value ? "0" : row["Impressions"]);
                        clicks += Convert.ToDouble(row["clicks"] == DBNull.Value ? "0" : row["clicks"]);
                        totalcost += Convert.ToDouble(row["totalcost"] == DBNull.Value ? "0" : row["totalcost"]);
                        conversions += Convert.ToDouble(row["conversions"] == DBNull.Value ? "0" : row["conversions"]);
                    }

                    // Each ratio is 0 when its denominator is 0. For example, 25 clicks over 1,000
                    // impressions gives CTR 0.025 (2.50%). CPC is cost / clicks, CPA is cost /
                    // conversions, and Conv.Rate is conversions / clicks.
                    ctr = impressions == 0 ? 0 : clicks / impressions;
                    cpa = conversions == 0 ? 0 : totalcost / conversions;
                    conversionrate = clicks == 0 ? 0 : conversions / clicks;
                    cpc = clicks == 0 ? 0 : totalcost / clicks;
                }

                // All eight indicator columns are filled, so the highlight loop never meets
                // DBNull.
                DataRow newRow = ObjectsTable.NewRow();
                newRow["ObjectName"] = obj.Name;
                newRow["Impressions"] = impressions;
                // These lowercase keys resolve to Clicks, TotalCost, Conversions and the ratio
                // columns through the case-insensitive lookup noted earlier.
                newRow["clicks"] = clicks;
                newRow["totalcost"] = totalcost;
                newRow["conversions"] = conversions;
                newRow["ctr"] = ctr;
                newRow["cpa"] = cpa;
                newRow["conversionrate"] = conversionrate;
                newRow["cpc"] = cpc;

                // Rows are added in cache order, which is the order the grid shows once sorting is
                // cleared.
                ObjectsTable.Rows.Add(newRow);
            }

            // Highlight bounds are set only when there are at least two objects, and only for
            // columns whose values differ. RefreshGrid resets them to null through InitializeGrid
            // first, so a single object or a column of equal values gets no colouring.
            if (ObjectsTable.Rows.Count > 1)
            {
                // Each indicator is scanned on its own, so one column can be coloured while
                // another is not.
                foreach (var desc in IndicatorList)
                {
                    // Example: Clicks of 5, 9 and 9 give max 9 and min 5, so both 9 cells draw
                    // green and the 5 cell draws red.
                    double max = double.MinValue;
                    double min = double.MaxValue;
                    foreach (DataRow row in ObjectsTable.Rows)
                    {
                        // Values come from typed columns, so the conversion to double always
                        // succeeds here.
                        var itemValue = Convert.ToDouble(row[desc.DataPropertyName]);
                        if (itemValue > max)
                        {
                            max = itemValue;
                        }
                        if (itemValue < min)
                        {
                            min = itemValue;
                        }
                    }
                    // Equal extremes leave the entries null, as InitializeGrid set them.
                    if (max != min)
                    {
                        this.dicMaxItemValue[desc.DataPropertyName] = max;
                        this.dicMinItemValue[desc.DataPropertyName] = min;
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the trend lines for the metric chosen in the combo, one line per cached object
        /// over the selected range.
        /// </summary>
        private void RefreshTotalChart(bool isReLoad)
        {
            Loading(totalChart, totalChartLoading, true);

            // Filled on the worker and handed to the chart on the UI thread in the completion.
            List<DevExpress.XtraCharts.Series> reportLines = new List<DevExpress.XtraCharts.Series>();
            // Captured by both delegates, so the completion knows which metric was plotted.
            string item = string.Empty;
            RefreshTotalChartThread = ThreadWorker.Start(
                delegate
                {
                    // showItem is the combo's display name. It is mapped here to the
                    // DataPropertyName that GetObjectReportPoints and the axis check expect.
                    foreach (var desc in IndicatorList)
                    {
                        // If no Name matches, item stays empty, and GetObjectReportPoints then
                        // gives 0 on days with data.
                        if (desc.Name == showItem)
                        {
                            item = desc.DataPropertyName;
                        }
                    }
                    // Each object's points are looked up by its mapped ID.
                    foreach (SEMObjectBase obj in ObjectCache)
                    {
                        ItemValueCollection<DateTime, double> reportPoints = GetObjectReportPoints(
                                GetObjID(obj),
                                item,
                                this.SelectedDateRange);
                        // A blank name becomes five spaces, so the series still has a legend
                        // label.
                        reportLines.Add(lineSeriesBuilder.BuildSeries(string.IsNullOrEmpty(obj.Name) ? "     " : obj.Name, reportPoints));
                    }
                },
                delegate(ThreadWorkerCompletedEventArg arg)
                {
                    // A cancelled trend worker leaves the chart and its spinner as they are.
                    if (!arg.IsCancelled)
                    {
                        if (arg.Error == null) // 如果补有异常，则刷新界面
                        {
                            // Only the two rate metrics switch the Y axis to percent format.
                            if (item == "CTR" || item == "ConversionRate")
                            {
                                // CTR and ConversionRate are ratios between 0 and 1, so the Y axis
                                // shows them as percentages.
                                RefreshTotalChartInvoke(reportLines, true);
                            }
                            else
                            {
                                RefreshTotalChartInvoke(reportLines, false);
                            }
                        }
                        // Hidden and counted whether or not the series were built.
                        Loading(totalChart, totalChartLoading, false);
                        if(AllLoadingPrintSwitch.IsRunning)
                        AllLoadingPrintSwitch.SetBackWork(1);
                    }
                }
                );
        }

        /// <summary>
        /// Marshals itself to the chart's thread, then swaps the series and sets the axis format.
        /// </summary>
        private void RefreshTotalChartInvoke(List<DevExpress.XtraCharts.Series> reportLines, bool isPercent)
        {
            if (totalChart.InvokeRequired)
            {
                totalChart.Invoke(new Action<List<DevExpress.XtraCharts.Series>, bool>(RefreshTotalChartInvoke), new object[] { reportLines, isPercent });
                return;
            }

            // Clearing first replaces the previous lines instead of adding to them.
            totalChart.Series.Clear();
            totalChart.Series.AddRange(reportLines.ToArray());
            XYDiagram diagram = totalChart.Diagram as XYDiagram;
            if(diagram!=null)
            {
                // Only an XY diagram has the axis format set, and other diagram kinds are left
                // alone.
                diagram.AxisY.NumericOptions.Format = isPercent ? NumericFormat.Percent : NumericFormat.General;
            }
        }

        /// <summary>
        /// Eight placeholders in a fixed order, shared by trend points and pie slices. The color
        /// tags are DevExpress HTML text formatting.
        /// </summary>
        protected static readonly string TooltipHtmlTemplate = @"<b><color=136,136,136>Impressions:</color></b> {0:N0}
<b><color=136,136,136>Clicks:</color></b> {1:N0}
<b><color=136,136,136>Conversions:</color></b> {2:N0}
<b><color=136,136,136>Cost:</color></b> {3:C}
<b><color=136,136,136>Avg.CPC:</color></b> {4:C}
<b><color=136,136,136>CPA:</color></b> {5:C}
<b><color=136,136,136>CTR:</color></b> {6:P2}
<b><color=136,136,136>Conv.Rate:</color></b> {7:P2}";

        /// <summary>
        /// Every tooltip in this control goes through here, so all money fields use the same
        /// culture.
        /// </summary>
        private string GetTooltipHtmlString(object[] args)
        {
            // The {0:C} fields take the account culture's currency. With no account culture the
            // provider is null, and string.Format then uses the thread's current culture.
            return string.Format(CurrentCultureInfo, TooltipHtmlTemplate, args);
        }
        
        /// <summary>
        /// Builds one trend point for each day of the range for one object ID and metric. Each
        /// point carries the day's value and an HTML tooltip.
        /// </summary>
        private ItemValueCollection<DateTime, double> GetObjectReportPoints(long id, string item, DateRangeInfo dateRange)
        {
            List<DataRow> rows;
            lock (this.basicDataTableLocker)
            {
                // Only this object's rows are copied, under the lock.
                rows = BasicDataTable.Rows.Cast<DataRow>().Where(r => Convert.ToInt64(r["ID"]) == id).ToList();
            }

            ItemValueCollection<DateTime, double> reportPoints = new ItemValueCollection<DateTime, double>();
            // There is one point per calendar day, with both ends included: the 1st to the 7th
            // yields 7 points. Days with no rows get a zero value and an all-zero tooltip.
            for (DateTime time = dateRange.StartDate; time <= dateRange.EndDate; time = time.AddDays(1))
            {
                // Dates are compared by their short date text, so time of day is ignored. A null
                // Date is read as DateTime.MinValue.
                IEnumerable<DataRow> objRows = rows.Where(r => Convert.ToDateTime(r["Date"] == DBNull.Value ? DateTime.MinValue : r["Date"]).ToShortDateString().Equals(time.ToShortDateString()));
                // A day with no rows still gets a point, so every line covers the whole range.
                if (objRows == null || !objRows.Any())
                {
                    var str = GetTooltipHtmlString(new object[] { 0, 0, 0, 0, 0, 0, 0, 0 });
                    reportPoints.Add(new ItemValue<DateTime, double>(time, str, 0));
                }
                else
                {
                    // value stays 0 unless item names one of the eight metrics below.
                    double value = 0;
                    double impressions = 0;
                    double clicks = 0;
                    double totalcost = 0;
                    double conversions = 0;
                    double ctr = 0;
                    double cpa = 0;
                    double conversionrate = 0;
                    double cpc = 0;
                    // Several rows on one day are summed before the ratios are taken.
                    foreach (DataRow row in objRows)
                    {
                        impressions += Convert.ToDouble(row["Impressions"] == DBNull.Value ? "0" : row["Impressions"]);
                        clicks += Convert.ToDouble(row["clicks"] == DBNull.Value ? "0" : row["clicks"]);
                        totalcost += Convert.ToDouble(row["totalcost"] == DBNull.Value ? "0" : row["totalcost"]);
                        conversions += Convert.ToDouble(row["conversions"] == DBNull.Value ? "0" : row["conversions"]);
                    }
                    // For example, a cost of 12.00 over 8 clicks gives a CPC of 1.50, and 2
                    // conversions over 8 clicks gives a conversion rate of 0.25.
                    ctr = impressions == 0 ? 0 : clicks / impressions;
                    cpa = conversions == 0 ? 0 : totalcost / conversions;
                    conversionrate = clicks == 0 ? 0 : conversions / clicks;
                    cpc = clicks == 0 ? 0 : totalcost / clicks;
                    // This is a case-insensitive match against DataPropertyName. An unrecognised
                    // item leaves the value at 0.
                    if (item.ToLowerInvariant() == "ctr")
                    {
                        value = ctr;
                    }
                    else if (item.ToLowerInvariant() == "conversionrate")
                    {
                        value = conversionrate;
                    }
                    else if (item.ToLowerInvariant() == "cpa")
                    {
                        value = cpa;
                    }
                    else if (item.ToLowerInvariant() == "cpc")
                    {
                        value = cpc;
                    }
                    else if (item.ToLowerInvariant() == "impressions")
                    {
                        value = impressions;
                    }
                    else if (item.ToLowerInvariant() == "clicks")
                    {
                        value = clicks;
                    }
                    else if (item.ToLowerInvariant() == "conversions")
                    {
                        value = conversions;
                    }
                    else if (item.ToLowerInvariant() == "totalcost")
                    {
                        value = totalcost;
                    }
                    // The argument order must follow the placeholders in TooltipHtmlTemplate: {3}
                    // is cost, {4} CPC, {5} CPA, {6} CTR, {7} Conv.Rate.
                    var str = GetTooltipHtmlString(new object[] { impressions, clicks, conversions, totalcost, cpc, cpa, ctr, conversionrate });
                    // The point's value is the chosen metric, and its text is the full tooltip for
                    // that day.
                    reportPoints.Add(new ItemValue<DateTime, double>(time, str, value));
                }
            }
            // Points are in ascending date order.
            return reportPoints;
        }

        /// <summary>
        /// Rebuilds the four share pies, one each for impressions, clicks, conversions and cost,
        /// from the loaded rows.
        /// </summary>
        private void RefreshDetailChart(bool isReLoad)
        {
            // There is nothing to do when the pies were removed; the print switch was started with
            // 2 in that case.
            if (!isContainDetailChart) return;
            // The spinner covers the pie panel until the completion.
            Loading(tableLayoutPanel1, detailChartLoading, true);
            // Filled on the worker and read in the completion.
            ItemValueCollection<string, double> pieImpressionsPoints = null;
            ItemValueCollection<string, double> pieClicksPoints = null;
            ItemValueCollection<string, double> pieConversionsPoints = null;
            ItemValueCollection<string, double> pieCostPoints = null;
            RefreshDetailChartThread = ThreadWorker.Start(
                 delegate
                 {
                     // The ids follow the cache order and use GetObjID.
                     long[] objIds = ObjectCache.Select(a => GetObjID(a)).ToArray();
                     // These names match the dictionary keys in GetObjectDetailReportPoints
                     // exactly, since that method indexes kv.Value by item.
                     pieImpressionsPoints = GetObjectDetailReportPoints(objIds, "Impressions");
                     pieClicksPoints = GetObjectDetailReportPoints(objIds, "Clicks");
                     pieConversionsPoints = GetObjectDetailReportPoints(objIds, "Conversions");
                     pieCostPoints = GetObjectDetailReportPoints(objIds, "TotalCost");
                 },
                     delegate(ThreadWorkerCompletedEventArg arg)
                     {
                         if (!arg.IsCancelled)
                         {
                             if (arg.Error == null) // 如果补有异常，则刷新界面
                             {
                                 // Each pie gets its points, the consolidated type name from
                                 // showType, a title and a format. The cost pie takes a currency
                                 // format, while the others take N0.
                                 basicIndicatorPieChartControl1.Refresh(pieImpressionsPoints, showType, "Impressions", "N0");
                                 basicIndicatorPieChartControl2.Refresh(pieClicksPoints, showType, "Clicks", "N0");
                                 basicIndicatorPieChartControl3.Refresh(pieConversionsPoints, showType, "Conversions", "N0");
                                 basicIndicatorPieChartControl4.Refresh(pieCostPoints, showType, "Cost", "{0:C}");
                             }
                             // Hidden and counted even when building the points failed.
                             Loading(tableLayoutPanel1, detailChartLoading, false);
                             if (AllLoadingPrintSwitch.IsRunning)
                                 AllLoadingPrintSwitch.SetBackWork(1);   
                         }
                     }
                     );
        }

        private void RefreshDetailChartInvoke(BasicIndicatorPieChartControl control, ItemValueCollection<string, double> points, string showType, string name, string format)
        {
        }
        
        /// <summary>
        /// Sums each cached object's daily rows into one slice per object for the given metric,
        /// with an optional Others slice. Each slice carries a tooltip with all eight metrics.
        /// </summary>
        private ItemValueCollection<string, double> GetObjectDetailReportPoints(long[] ids, string item)
        {
            // Slices are added in the order objects first appear in the cache, with Others last.
            ItemValueCollection<string, double> reportPoints = new ItemValueCollection<string, double>();
            
            // Entries are keyed by obj.ID while ids holds GetObjID values. An object gets its own
            // slice only when its obj.ID is among ids; otherwise its sums go into "Others". When
            // IDs repeat, the first object's name is kept.
            Dictionary<long, string> namesDic = new Dictionary<long, string>(); 
            // Per-object sums keyed by obj.ID, with all eight indicator keys set to 0.
            Dictionary<long, Dictionary<string, double>> rptDetailDic = new Dictionary<long, Dictionary<string, double>>();
            // Running sums for objects whose obj.ID is not among ids.
            Dictionary<string, double> allObjectsOfIdsDetail = new Dictionary<string, double>();

            foreach (var desc in IndicatorList)
            {
                // All eight keys are set up front, so the ratio keys can be written without Add.
                allObjectsOfIdsDetail.Add(desc.DataPropertyName, 0);
            }

            foreach (SEMObjectBase obj in ObjectCache)
            {
                if (!namesDic.ContainsKey(obj.ID))
                {
                    namesDic.Add(obj.ID, string.IsNullOrEmpty(obj.Name) ? " " : obj.Name);
                    Dictionary<string, double> rptDetailItem = new Dictionary<string, double>();
                    foreach (var desc in IndicatorList)
                    {
                        rptDetailItem.Add(desc.DataPropertyName, 0);
                    }
                    rptDetailDic.Add(obj.ID, rptDetailItem);
                }
            }

            List<DataRow> rows;
            lock (this.basicDataTableLocker)
            {
                // All rows are copied under the lock, and matching by ID happens on the copy.
                rows = BasicDataTable.Rows.Cast<DataRow>().ToList();
            }

            foreach (DataRow row in rows)
            {
                // A row whose ID matches no cached obj.ID is skipped.
                long id = Convert.ToInt64(row["ID"]);
                if (rptDetailDic.ContainsKey(id))
                {
                    // Only the four base metrics are summed here; the ratios are derived after all
                    // rows are in.
                    rptDetailDic[id]["Impressions"] += Convert.ToDouble(row["Impressions"] == DBNull.Value ? "0" : row["Impressions"]);
                    rptDetailDic[id]["Clicks"] += Convert.ToDouble(row["Clicks"] == DBNull.Value ? "0" : row["Clicks"]);
                    rptDetailDic[id]["Conversions"] += Convert.ToDouble(row["Conversions"] == DBNull.Value ? "0" : row["Conversions"]);
                    rptDetailDic[id]["TotalCost"] += Convert.ToDouble(row["TotalCost"] == DBNull.Value ? "0" : row["TotalCost"]);
                }
            }
            foreach (var kv in rptDetailDic)
            {
                // Ratios are derived only for slices that are shown, from that object's summed
                // base metrics.
                if (ids.Any(id => id == kv.Key))
                {
                    kv.Value["CPC"] = kv.Value["Clicks"] == 0 ? 0 : kv.Value["TotalCost"] / kv.Value["Clicks"];
                    kv.Value["CPA"] = kv.Value["Conversions"] == 0 ? 0 : kv.Value["TotalCost"] / kv.Value["Conversions"];
                    kv.Value["CTR"] = kv.Value["Impressions"] == 0 ? 0 : kv.Value["Clicks"] / kv.Value["Impressions"];
                    kv.Value["ConversionRate"] = kv.Value["Clicks"] == 0 ? 0 : kv.Value["Conversions"] / kv.Value["Clicks"];
                    var str = GetTooltipHtmlString(new object[] { 
                                                                    kv.Value["Impressions"],
                                                                    kv.Value["Clicks"],
                                                                    kv.Value["Conversions"],
                                                                    kv.Value["TotalCost"],
                                                                    kv.Value["CPC"],
                                                                    kv.Value["CPA"],
                                                                    kv.Value["CTR"],
                                                                    kv.Value["ConversionRate"] 
                                                                });
                    // The slice value is whichever metric item names, such as TotalCost for the
                    // cost pie.
                    reportPoints.Add(
                        new ItemValue<string, double>(
                        namesDic[kv.Key],
                        str,
                        kv.Value[item]));
                }
                else
                {
                    // Only the base sums are collected here, and the Others ratios are derived
                    // from them further down.
                    allObjectsOfIdsDetail["Impressions"] += kv.Value["Impressions"];
                    allObjectsOfIdsDetail["Clicks"] += kv.Value["Clicks"];
                    allObjectsOfIdsDetail["Conversions"] += kv.Value["Conversions"];
                    allObjectsOfIdsDetail["TotalCost"] += kv.Value["TotalCost"];
                }
            }

            // "Others" is added only when ids and the cache differ in count. Its ratios are
            // recomputed from the summed base metrics, not averaged.
            if (ids.Count() != ObjectCache.Count)
            {
                allObjectsOfIdsDetail["CPC"] = allObjectsOfIdsDetail["Clicks"] == 0 ? 0 : allObjectsOfIdsDetail["TotalCost"] / allObjectsOfIdsDetail["Clicks"];
                allObjectsOfIdsDetail["CPA"] = allObjectsOfIdsDetail["Conversions"] == 0 ? 0 : allObjectsOfIdsDetail["TotalCost"] / allObjectsOfIdsDetail["Conversions"];
                allObjectsOfIdsDetail["CTR"] = allObjectsOfIdsDetail["Impressions"] == 0 ? 0 : allObjectsOfIdsDetail["Clicks"] / allObjectsOfIdsDetail["Impressions"];
                allObjectsOfIdsDetail["ConversionRate"] = allObjectsOfIdsDetail["Clicks"] == 0 ? 0 : allObjectsOfIdsDetail["Conversions"] / allObjectsOfIdsDetail["Clicks"];
                var str = GetTooltipHtmlString(new object[] { 
                                                                allObjectsOfIdsDetail["Impressions"],
                                                                allObjectsOfIdsDetail["Clicks"],
                                                                allObjectsOfIdsDetail["Conversions"],
                                                                allObjectsOfIdsDetail["TotalCost"],
                                                                allObjectsOfIdsDetail["CPC"],
                                                                allObjectsOfIdsDetail["CPA"],
                                                                allObjectsOfIdsDetail["CTR"],
                                                                allObjectsOfIdsDetail["ConversionRate"] 
                                                            });
                // The Others slice uses the same tooltip layout as the object slices.
                reportPoints.Add(
                    new ItemValue<string, double>(
                    "Others", 
                    str,
                    allObjectsOfIdsDetail[item]));
            }

            // An empty cache gives an empty collection, since ids and the cache then both have
            // zero entries.
            return reportPoints;
        }

        /// <summary>
        /// All objects are reported with the first object's type, search engine and ancestor.
        /// Campaign uses its ParentID, AdGroup its parent's, and Keyword and Ad their
        /// grandparent's. Other types get null, and LoadBasicData then adds no rows.
        /// </summary>
        private AFSCommandResultReader GetPerformanceReader(SEMObjectType type)
        {
            AFSCommandResultReader reader = null;
            if (ObjectCache == null || ObjectCache.Count == 0) return null;
            // The mapped IDs are passed to the provider, so report rows match what GetObjID gives
            // for each object.
            long[] ids = ObjectCache.Select(a => GetObjID(a)).ToArray();
            // The first object alone supplies the scope ID and the search engine for every
            // request.
            var cache = ObjectCache[0];
            if (type == SEMObjectType.Campaign)
            {
                // Requests Daily granularity over the selected range with the tracking provider
                // for the first object's search engine.
                reader = provider.GetBasicCampaignReport(
                    cache.ParentID,
                    SelectedDateRange.StartDate, SelectedDateRange.EndDate, DateTimeGranularity.Daily,
                    SelectedDateRange.RangeType, GetTrackingProvider(cache.SearchEngineID),
                    null, ids, null );
            }
            else if (type == SEMObjectType.AdGroup)
            {
                // The scope is the parent's ParentID, one level above the Campaign case.
                reader = provider.GetBasicAdGroupReport(cache.Parent.ParentID,
                    SelectedDateRange.StartDate, SelectedDateRange.EndDate, DateTimeGranularity.Daily,
                    SelectedDateRange.RangeType, GetTrackingProvider(cache.SearchEngineID),
                    null, null, ids, null);
            }
            else if (type == SEMObjectType.Keyword)
            {
                // The scope is two levels above the parent of the first keyword.
                reader = provider.GetBasicKeywordReport(cache.Parent.Parent.ParentID,
                    SelectedDateRange.StartDate, SelectedDateRange.EndDate, DateTimeGranularity.Daily,
                    SelectedDateRange.RangeType, GetTrackingProvider(cache.SearchEngineID),
                    null, null, null, ids, null);
            }
            else if (type == SEMObjectType.Ad)
            {
                // Same scope depth as keywords.
                reader = provider.GetBasicAdReport(cache.Parent.Parent.ParentID,
                    SelectedDateRange.StartDate, SelectedDateRange.EndDate, DateTimeGranularity.Daily,
                    SelectedDateRange.RangeType, GetTrackingProvider(cache.SearchEngineID),
                    null, null, null, ids, null);
            }
            return reader;
        }

        /// <summary>
        /// Called on the load worker while basicDataTableLocker is held, so readers never see a
        /// half-filled table.
        /// </summary>
        private void LoadBasicData(bool isReLoad)
        {
            // With an empty cache the table keeps its rows.
            if (ObjectCache == null || ObjectCache.Count == 0) return;
            // Rows are refetched when the table is empty or a reload is asked for; otherwise the
            // existing rows are kept. A using block accepts a null reader, and the table then
            // stays empty.
            if (BasicDataTable.Rows.Count == 0 || isReLoad)
            {
                // Rows from the previous selection are dropped before the new reader fills the
                // table.
                BasicDataTable.Rows.Clear();
                // The type of the first cached object picks the report call for all of them.
                using (AFSCommandResultReader reader = GetPerformanceReader(ObjectCache[0].ObjectType))
                {
                    if (reader != null)
                    {
                        while (reader.Read())
                        {
                            DataRow row = BasicDataTable.NewRow();
                            // The reader's Id and Name map onto the table's ID and ObjectName, and
                            // each row is one object on one day.
                            row["ID"] = reader["Id"];
                            row["ObjectName"] = reader["Name"];
                            row["Date"] = reader["Date"];
                            row["Impressions"] = reader["Impressions"];
                            row["Clicks"] = reader["Clicks"];
                            row["Conversions"] = reader["Conversions"];
                            row["TotalCost"] = reader["TotalCost"];
                            BasicDataTable.Rows.Add(row);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Scans the whole cache, so the last object with a matching obj.ID wins. Returns an empty
        /// string when there is no match.
        /// </summary>
        private string GetNameByID(long id)
        {
            string name = string.Empty;
            if (ObjectCache != null && ObjectCache.Count > 0)
            {
                foreach (SEMObjectBase obj in ObjectCache)
                {
                    if (obj.ID == id)
                        name = obj.Name;
                }
            }
            return name;
        }

        /// <summary>
        /// Search engines other than the four listed map to None.
        /// </summary>
        private TrackingProviderType GetTrackingProvider(SearchEngineType searchEngineType)
        {
            switch (searchEngineType)
            {
                case SearchEngineType.Google:
                    return TrackingProviderType.Google;
                case SearchEngineType.MSN:
                    return TrackingProviderType.MSN;
                case SearchEngineType.Yahoo:
                    return TrackingProviderType.Yahoo;
                case SearchEngineType.Baidu:
                    return TrackingProviderType.Baidu;
                default:
                    return TrackingProviderType.None;
            }
        }

        /// <summary>
        /// Returns the first cached object with a matching obj.ID. Name is empty and the result is
        /// false when there is none.
        /// </summary>
        private bool GetObjectNameByID(long id, out string Name)
        {
            foreach (SEMObjectBase obj in ObjectCache)
            {
                if (obj.ID == id)
                {
                    Name = obj.Name;
                    return true;
                }
            }
            Name = "";
            return false;
        }

        /// <summary>
        /// 传入相应控件以及相关的显示层次对象和是否显示状态对应的方法
        /// </summary>
        private void Loading(Control control, LoadingCircleDriver driver, bool isShow)
        {
            // Workers call this from their own threads, so the call is marshalled to the control's
            // UI thread.
            if (control.InvokeRequired)
            {
                // Invoke blocks the worker until the UI thread has shown or hidden the spinner.
                control.Invoke(new Action<Control, LoadingCircleDriver, bool>(Loading), new object[] { control, driver, isShow });
                return;
            }

            // The driver decides how the spinner is drawn over its control.
            if (isShow)
            {
                driver.ShowLoading();
            }
            else
            {
                driver.HideLoading();
            }
        }

        private void gridView1_CustomSummaryCalculate(object sender, DevExpress.Data.CustomSummaryEventArgs e)
        {
            // Only custom summaries are computed here, and only in their Finalize stage. The Sum
            // columns they read are totalled by the grid itself.
            GridSummaryItem item = e.Item as GridSummaryItem;
            // Summaries that are not GridSummaryItem are ignored.
            if (item == null) return;
            if (item.SummaryType == DevExpress.Data.SummaryItemType.Custom && e.SummaryProcess == DevExpress.Data.CustomSummaryProcess.Finalize)
            {
                if (item.FieldName == "CPC")
                {
                    // A null running total is set to 0 before the Sum totals are checked.
                    if (e.TotalValue == null)
                    {
                        e.TotalValue = 0;
                    }
                    // The footer ratio is rebuilt from the column Sum totals, not summed from row
                    // ratios. Rows with TotalCost 10 over 4 clicks and 30 over 16 clicks give
                    // Avg.CPC 40 / 20 = 2.00, not 2.50 + 1.875.
                    object tmp0 = gridView1.Columns["TotalCost"].SummaryItem.SummaryValue;
                    object tmp1 = gridView1.Columns["Clicks"].SummaryItem.SummaryValue;
                    // If either Sum total is missing, the footer shows 0 and TotalValueReady is
                    // left unset.
                    if (tmp0 == null || tmp1 == null)
                    {
                        e.TotalValue = 0;
                        return;
                    }
                    double v0 = Convert.ToDouble(tmp0);
                    double v1 = Convert.ToDouble(tmp1);
                    e.TotalValue = v1 == 0 ? 0 : v0 / v1;
                    e.TotalValueReady = true;
                }
                else if (item.FieldName == "CPA")
                {
                    if (e.TotalValue == null)
                    {
                        e.TotalValue = 0;
                    }
                    // CPA is TotalCost over Conversions, so a cost of 40.00 over 5 conversions
                    // gives 8.00.
                    object tmp0 = gridView1.Columns["TotalCost"].SummaryItem.SummaryValue;
                    object tmp1 = gridView1.Columns["Conversions"].SummaryItem.SummaryValue;
                    if (tmp0 == null || tmp1 == null)
                    {
                        e.TotalValue = 0;
                        return;
                    }
                    double v0 = Convert.ToDouble(tmp0);
                    double v1 = Convert.ToDouble(tmp1);
                    e.TotalValue = v1 == 0 ? 0 : v0 / v1;
                    e.TotalValueReady = true;
                }
                else if (item.FieldName == "CTR")
                {
                    if (e.TotalValue == null)
                    {
                        e.TotalValue = 0;
                    }
                    // Both operands are Sum totals of the bound rows.
                    object tmp0 = gridView1.Columns["Impressions"].SummaryItem.SummaryValue;
                    object tmp1 = gridView1.Columns["Clicks"].SummaryItem.SummaryValue;
                    if (tmp0 == null || tmp1 == null)
                    {
                        e.TotalValue = 0;
                        return;
                    }
                    // The operands are read in swapped order so CTR is Clicks over Impressions: 11
                    // clicks over 1,000 impressions gives 0.011, shown as 1.10%.
                    double v0 = Convert.ToDouble(tmp1);
                    double v1 = Convert.ToDouble(tmp0);
                    e.TotalValue = v1 == 0 ? 0 : v0 / v1;
                    e.TotalValueReady = true;
                }
                else if (item.FieldName == "ConversionRate")
                {
                    if (e.TotalValue == null)
                    {
                        e.TotalValue = 0;
                    }
                    // ConversionRate is Conversions over Clicks, so 6 conversions over 40 clicks
                    // gives 0.15, shown as 15.00%.
                    object tmp0 = gridView1.Columns["Conversions"].SummaryItem.SummaryValue;
                    object tmp1 = gridView1.Columns["Clicks"].SummaryItem.SummaryValue;
                    if (tmp0 == null || tmp1 == null)
                    {
                        e.TotalValue = 0;
                        return;
                    }
                    double v0 = Convert.ToDouble(tmp0);
                    double v1 = Convert.ToDouble(tmp1);
                    e.TotalValue = v1 == 0 ? 0 : v0 / v1;
                    e.TotalValueReady = true;
                }
            }
        }

        private void gridView1_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
        }

        /// <summary>
        /// Colours indicator cells using the bounds LoadObjectData set for the current rows.
        /// </summary>
        private void gridView1_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            // The ObjectName column is never coloured.
            if (isIndicator(e.Column.FieldName))
            {
                // Both bounds are set together in LoadObjectData, so they are either both null or
                // both present.
                if (dicMaxItemValue[e.Column.FieldName] != null && dicMinItemValue[e.Column.FieldName] != null)
                {
                    // Cells are compared as doubles, so integer and ratio columns are tested the
                    // same way.
                    double value = Convert.ToDouble(e.CellValue);
                    // Both tests run, so red is applied after green. The largest value is green
                    // and the smallest is red for every indicator alike.
                    if (value >= dicMaxItemValue[e.Column.FieldName].Value)
                    {
                        e.Appearance.ForeColor = Color.Green;
                    }
                    if (value <= dicMinItemValue[e.Column.FieldName].Value)
                    {
                        e.Appearance.ForeColor = Color.Red;
                    }
                }
            }
        }

        /// <summary>
        /// The comparison is case-sensitive. ObjectName is the only grid FieldName it rejects.
        /// </summary>
        private bool isIndicator(string fieldName)
        {
            foreach (var desc in IndicatorList)
            {
                if (desc.DataPropertyName == fieldName)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Paints every footer cell itself, including the Total caption under ObjectName.
        /// </summary>
        private void gridView1_CustomDrawFooterCell(object sender, DevExpress.XtraGrid.Views.Grid.FooterCellCustomDrawEventArgs e)
        {
            Rectangle r = e.Bounds;
            // A light gray divider is drawn on the right edge of every footer cell except the
            // last. The trailing space keeps right-aligned totals off that line, and Handled stops
            // the default drawing.
            if (e.Column != gridView1.Columns[gridView1.Columns.Count - 1])
            {
                // The line sits on the cell's right edge and is one pixel wide.
                e.Graphics.DrawLine(e.Cache.GetPen(Color.LightGray, 1), r.X + r.Width, r.Y, r.X + r.Width, r.Y + r.Height);
            }

            // Text goes through the cell's own appearance, so its alignment and font still apply.
            e.Appearance.DrawString(e.Cache, e.Info.DisplayText + " ", r);
            e.Handled = true;
        }

        /// <summary>
        /// Virtual, so derived controls can change what the trend chart shows on hover.
        /// </summary>
        protected virtual void OnPointHover(object sender, HotTrackEventArgs e)
        {
            // Tag is expected to hold the ItemValue whose Text is the HTML tooltip; without it
            // only the date title shows.
            SeriesPoint seriesPoint = e.AdditionalObject as SeriesPoint;
            if(seriesPoint!=null)
            {
                var itemValue = seriesPoint.Tag as ItemValue<DateTime, double>;
                // The date title uses M/dd/yyyy, where "/" is replaced by the current culture's
                // date separator.
                var args = GetToolTipControllerShowEventArgs(string.Format("{0:M/dd/yyyy}", seriesPoint.DateTimeArgument), (itemValue == null ? string.Empty : itemValue.Text));
                toolTipController.ShowHint(args);
            }
            else
            {
                // Moving off a point hides the hint.
                toolTipController.HideHint();
            }
        }

        /// <summary>
        /// Builds a super tooltip with a gray title, a separator and an HTML body.
        /// </summary>
        protected virtual ToolTipControllerShowEventArgs GetToolTipControllerShowEventArgs(string title, string content)
        {
            SuperToolTip superToolTip = new SuperToolTip();
            // A fixed width keeps hints from resizing as the text changes.
            superToolTip.FixedTooltipWidth = true; // make width of superlip fixed, 

            ToolTipTitleItem titleItem = superToolTip.Items.AddTitle(title);
            titleItem.Appearance.ForeColor = Color.FromArgb(65, 65, 65);
            superToolTip.Items.AddSeparator();
            // HTML is enabled on both the item and the show args, so the color tags in the
            // template render.
            superToolTip.Items.Add(new ToolTipItem(){ AllowHtmlText = DefaultBoolean.True, Text = content } );

            // This location is set on the show args, while InitializeData set LeftBottom on the
            // controller.
            ToolTipControllerShowEventArgs showArgs = new ToolTipControllerShowEventArgs()
            {
                AllowHtmlText = DefaultBoolean.True,
                ToolTipType = ToolTipType.SuperTip,
                ShowBeak = true,
                ToolTipLocation = ToolTipLocation.RightCenter,
                SuperTip = superToolTip
            };
            return showArgs;
        }

        public void AfterShow(ICustomContent app)
        {
        }

        public void BeforeHide(ICustomContent app)
        {
        }

        /// <summary>
        /// Designer fields, created and laid out in InitializeComponent.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private ReportDateSelectControl reportDateSelectControl;
        private LockOnPrintDevGridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn Impressions;
        private DevExpress.XtraGrid.Columns.GridColumn Clicks;
        private DevExpress.XtraGrid.Columns.GridColumn Conversions;
        private DevExpress.XtraGrid.Columns.GridColumn Cost;
        private DevExpress.XtraGrid.Columns.GridColumn CPC;
        private DevExpress.XtraGrid.Columns.GridColumn CPA;
        private DevExpress.XtraGrid.Columns.GridColumn CTR;
        private DevExpress.XtraGrid.Columns.GridColumn ConversionRate;
        private DevExpress.XtraGrid.Columns.GridColumn ObjectName;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private BasicIndicatorPieChartControl basicIndicatorPieChartControl4;
        private BasicIndicatorPieChartControl basicIndicatorPieChartControl3;
        private BasicIndicatorPieChartControl basicIndicatorPieChartControl2;
        private BasicIndicatorPieChartControl basicIndicatorPieChartControl1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labelControl2;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxShowItem;
        private DevExpress.XtraCharts.ChartControl totalChart;
        private System.Windows.Forms.Panel panel1;
        private CustomPointChart customPointChart1;

        /// <summary>
        /// The designer container is disposed first, then the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the date selector, grid, trend header and chart are docked to the top
        /// and fill, and the pie panel and point chart are docked to the bottom. The pies are built
        /// with CurrentCultureInfo, so they use the account culture in effect when the control is
        /// created.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.XtraCharts.SideBySideBarSeriesLabel sideBySideBarSeriesLabel1 = new DevExpress.XtraCharts.SideBySideBarSeriesLabel();
            this.reportDateSelectControl = new ReportDateSelectControl();
            this.gridControl1 = new LockOnPrintDevGridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.ObjectName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Impressions = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Clicks = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Conversions = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Cost = new DevExpress.XtraGrid.Columns.GridColumn();
            this.CPC = new DevExpress.XtraGrid.Columns.GridColumn();
            this.CPA = new DevExpress.XtraGrid.Columns.GridColumn();
            this.CTR = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ConversionRate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.basicIndicatorPieChartControl4 = new BasicIndicatorPieChartControl(CurrentCultureInfo);
            this.basicIndicatorPieChartControl3 = new BasicIndicatorPieChartControl(CurrentCultureInfo);
            this.basicIndicatorPieChartControl2 = new BasicIndicatorPieChartControl(CurrentCultureInfo);
            this.basicIndicatorPieChartControl1 = new BasicIndicatorPieChartControl(CurrentCultureInfo);
            this.label2 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.labelControl2 = new System.Windows.Forms.Label();
            this.comboBoxShowItem = new DevExpress.XtraEditors.ComboBoxEdit();
            this.totalChart = new DevExpress.XtraCharts.ChartControl();
            this.panel1 = new System.Windows.Forms.Panel();
            this.customPointChart1 = new CustomPointChart();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxShowItem.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.totalChart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel1)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // reportDateSelectControl
            // 
            this.reportDateSelectControl.AllowSelectToday = false;
            this.reportDateSelectControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.reportDateSelectControl.Location = new System.Drawing.Point(3, 0);
            this.reportDateSelectControl.LookAndFeel.SkinName = "Caramel";
            this.reportDateSelectControl.Name = "reportDateSelectControl";
            this.reportDateSelectControl.Size = new System.Drawing.Size(597, 33);
            this.reportDateSelectControl.TabIndex = 2;
            // 
            // gridControl1
            // 
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.gridControl1.Font = new System.Drawing.Font("Tahoma", 9F);
            this.gridControl1.Location = new System.Drawing.Point(3, 33);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(597, 160);
            this.gridControl1.TabIndex = 3;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Appearance.Empty.BackColor = System.Drawing.Color.White;
            this.gridView1.Appearance.Empty.Options.UseBackColor = true;
            this.gridView1.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.gridView1.Appearance.HeaderPanel.Options.UseFont = true;
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.ObjectName,
            this.Impressions,
            this.Clicks,
            this.Conversions,
            this.Cost,
            this.CPC,
            this.CPA,
            this.CTR,
            this.ConversionRate});
            this.gridView1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.ReadOnly = true;
            this.gridView1.OptionsCustomization.AllowColumnMoving = false;
            this.gridView1.OptionsCustomization.AllowFilter = false;
            this.gridView1.OptionsHint.ShowCellHints = false;
            this.gridView1.OptionsHint.ShowColumnHeaderHints = false;
            this.gridView1.OptionsHint.ShowFooterHints = false;
            this.gridView1.OptionsMenu.EnableColumnMenu = false;
            this.gridView1.OptionsMenu.EnableFooterMenu = false;
            this.gridView1.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridView1.OptionsMenu.ShowAddNewSummaryItem = DevExpress.Utils.DefaultBoolean.False;
            this.gridView1.OptionsMenu.ShowAutoFilterRowItem = false;
            this.gridView1.OptionsMenu.ShowDateTimeGroupIntervalItems = false;
            this.gridView1.OptionsMenu.ShowGroupSortSummaryItems = false;
            this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView1.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.gridView1.OptionsSelection.EnableAppearanceHideSelection = false;
            this.gridView1.OptionsView.ShowFooter = true;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.OptionsView.ShowIndicator = false;
            this.gridView1.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gridView1_CustomDrawCell);
            this.gridView1.CustomDrawFooterCell += new DevExpress.XtraGrid.Views.Grid.FooterCellCustomDrawEventHandler(this.gridView1_CustomDrawFooterCell);
            this.gridView1.CustomSummaryCalculate += new DevExpress.Data.CustomSummaryEventHandler(this.gridView1_CustomSummaryCalculate);
            this.gridView1.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.gridView1_CustomColumnDisplayText);
            // 
            // ObjectName
            // 
            this.ObjectName.AppearanceCell.Options.UseTextOptions = true;
            this.ObjectName.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.ObjectName.AppearanceHeader.Options.UseTextOptions = true;
            this.ObjectName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.ObjectName.Caption = "ObjectName";
            this.ObjectName.FieldName = "ObjectName";
            this.ObjectName.Name = "ObjectName";
            this.ObjectName.OptionsColumn.AllowEdit = false;
            this.ObjectName.OptionsColumn.AllowFocus = false;
            this.ObjectName.OptionsColumn.ReadOnly = true;
            this.ObjectName.OptionsFilter.AllowAutoFilter = false;
            this.ObjectName.OptionsFilter.AllowFilter = false;
            this.ObjectName.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Custom, "ObjectName", "Total")});
            this.ObjectName.Visible = true;
            this.ObjectName.VisibleIndex = 0;
            this.ObjectName.Width = 180;
            // 
            // Impressions
            // 
            this.Impressions.AppearanceCell.Options.UseTextOptions = true;
            this.Impressions.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.Impressions.AppearanceHeader.Options.UseTextOptions = true;
            this.Impressions.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.Impressions.Caption = "Impressions";
            this.Impressions.DisplayFormat.FormatString = "{0:N0}";
            this.Impressions.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.Impressions.FieldName = "Impressions";
            this.Impressions.Name = "Impressions";
            this.Impressions.OptionsColumn.AllowEdit = false;
            this.Impressions.OptionsColumn.AllowFocus = false;
            this.Impressions.OptionsColumn.ReadOnly = true;
            this.Impressions.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Impressions", "{0:N0}")});
            this.Impressions.Visible = true;
            this.Impressions.VisibleIndex = 1;
            this.Impressions.Width = 63;
            // 
            // Clicks
            // 
            this.Clicks.AppearanceCell.Options.UseTextOptions = true;
            this.Clicks.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.Clicks.AppearanceHeader.Options.UseTextOptions = true;
            this.Clicks.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.Clicks.Caption = "Clicks";
            this.Clicks.DisplayFormat.FormatString = "{0:N0}";
            this.Clicks.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.Clicks.FieldName = "Clicks";
            this.Clicks.Name = "Clicks";
            this.Clicks.OptionsColumn.AllowEdit = false;
            this.Clicks.OptionsColumn.AllowFocus = false;
            this.Clicks.OptionsColumn.ReadOnly = true;
            this.Clicks.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Clicks", "{0:N0}")});
            this.Clicks.Visible = true;
            this.Clicks.VisibleIndex = 2;
            this.Clicks.Width = 63;
            // 
            // Conversions
            // 
            this.Conversions.AppearanceCell.Options.UseTextOptions = true;
            this.Conversions.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.Conversions.AppearanceHeader.Options.UseTextOptions = true;
            this.Conversions.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.Conversions.Caption = "Conversions";
            this.Conversions.DisplayFormat.FormatString = "{0:N0}";
            this.Conversions.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.Conversions.FieldName = "Conversions";
            this.Conversions.Name = "Conversions";
            this.Conversions.OptionsColumn.AllowEdit = false;
            this.Conversions.OptionsColumn.AllowFocus = false;
            this.Conversions.OptionsColumn.ReadOnly = true;
            this.Conversions.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Conversions", "{0:N0}")});
            this.Conversions.Visible = true;
            this.Conversions.VisibleIndex = 3;
            this.Conversions.Width = 63;
            // 
            // Cost
            // 
            this.Cost.AppearanceCell.Options.UseTextOptions = true;
            this.Cost.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.Cost.AppearanceHeader.Options.UseTextOptions = true;
            this.Cost.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.Cost.Caption = "Cost";
            this.Cost.FieldName = "TotalCost";
            this.Cost.DisplayFormat.FormatString = "{0:C}";
            this.Cost.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.Cost.Name = "Cost";
            this.Cost.OptionsColumn.AllowEdit = false;
            this.Cost.OptionsColumn.AllowFocus = false;
            this.Cost.OptionsColumn.ReadOnly = true;
            this.Cost.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "TotalCost", "{0:C}")});
            this.Cost.Visible = true;
            this.Cost.VisibleIndex = 4;
            this.Cost.Width = 63;
            // 
            // CPC
            // 
            this.CPC.AppearanceCell.Options.UseTextOptions = true;
            this.CPC.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.CPC.AppearanceHeader.Options.UseTextOptions = true;
            this.CPC.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.CPC.Caption = "Avg.CPC";
            this.CPC.FieldName = "CPC";
            this.CPC.DisplayFormat.FormatString = "{0:C}";
            this.CPC.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.CPC.Name = "CPC";
            this.CPC.OptionsColumn.AllowEdit = false;
            this.CPC.OptionsColumn.AllowFocus = false;
            this.CPC.OptionsColumn.ReadOnly = true;
            this.CPC.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Custom, "CPC", "{0:C}")});
            this.CPC.Visible = true;
            this.CPC.VisibleIndex = 5;
            this.CPC.Width = 63;
            // 
            // CPA
            // 
            this.CPA.AppearanceCell.Options.UseTextOptions = true;
            this.CPA.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.CPA.AppearanceHeader.Options.UseTextOptions = true;
            this.CPA.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.CPA.Caption = "CPA";
            this.CPA.FieldName = "CPA";
            this.CPA.DisplayFormat.FormatString = "{0:C}";
            this.CPA.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.CPA.Name = "CPA";
            this.CPA.OptionsColumn.AllowEdit = false;
            this.CPA.OptionsColumn.AllowFocus = false;
            this.CPA.OptionsColumn.ReadOnly = true;
            this.CPA.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Custom, "CPA", "{0:C}")});
            this.CPA.Visible = true;
            this.CPA.VisibleIndex = 6;
            this.CPA.Width = 63;
            // 
            // CTR
            // 
            this.CTR.AppearanceCell.Options.UseTextOptions = true;
            this.CTR.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.CTR.AppearanceHeader.Options.UseTextOptions = true;
            this.CTR.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.CTR.Caption = "CTR";
            this.CTR.DisplayFormat.FormatString = "{0:P2}";
            this.CTR.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.CTR.FieldName = "CTR";
            this.CTR.Name = "CTR";
            this.CTR.OptionsColumn.AllowEdit = false;
            this.CTR.OptionsColumn.AllowFocus = false;
            this.CTR.OptionsColumn.ReadOnly = true;
            this.CTR.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Custom, "CTR", "{0:P2}")});
            this.CTR.Visible = true;
            this.CTR.VisibleIndex = 7;
            this.CTR.Width = 63;
            // 
            // ConversionRate
            // 
            this.ConversionRate.AppearanceCell.Options.UseTextOptions = true;
            this.ConversionRate.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.ConversionRate.AppearanceHeader.Options.UseTextOptions = true;
            this.ConversionRate.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.ConversionRate.Caption = "Conv.Rate";
            this.ConversionRate.DisplayFormat.FormatString = "{0:P2}";
            this.ConversionRate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.ConversionRate.FieldName = "ConversionRate";
            this.ConversionRate.Name = "ConversionRate";
            this.ConversionRate.OptionsColumn.AllowEdit = false;
            this.ConversionRate.OptionsColumn.AllowFocus = false;
            this.ConversionRate.OptionsColumn.ReadOnly = true;
            this.ConversionRate.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Custom, "ConversionRate", "{0:P2}")});
            this.ConversionRate.Visible = true;
            this.ConversionRate.VisibleIndex = 8;
            this.ConversionRate.Width = 77;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.basicIndicatorPieChartControl4, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.basicIndicatorPieChartControl3, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.basicIndicatorPieChartControl2, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.basicIndicatorPieChartControl1, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tableLayoutPanel1.Font = new System.Drawing.Font("Tahoma", 9F);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 484);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(0, 9, 0, 0);
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(597, 625);
            this.tableLayoutPanel1.TabIndex = 56;
            // 
            // basicIndicatorPieChartControl4
            // 
            this.basicIndicatorPieChartControl4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.basicIndicatorPieChartControl4.Font = new System.Drawing.Font("Tahoma", 9F);
            this.basicIndicatorPieChartControl4.Location = new System.Drawing.Point(301, 320);
            this.basicIndicatorPieChartControl4.MinimumSize = new System.Drawing.Size(0, 300);
            this.basicIndicatorPieChartControl4.Name = "basicIndicatorPieChartControl4";
            this.basicIndicatorPieChartControl4.Size = new System.Drawing.Size(293, 302);
            this.basicIndicatorPieChartControl4.TabIndex = 3;
            // 
            // basicIndicatorPieChartControl3
            // 
            this.basicIndicatorPieChartControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.basicIndicatorPieChartControl3.Font = new System.Drawing.Font("Tahoma", 9F);
            this.basicIndicatorPieChartControl3.Location = new System.Drawing.Point(3, 320);
            this.basicIndicatorPieChartControl3.MinimumSize = new System.Drawing.Size(0, 300);
            this.basicIndicatorPieChartControl3.Name = "basicIndicatorPieChartControl3";
            this.basicIndicatorPieChartControl3.Size = new System.Drawing.Size(292, 302);
            this.basicIndicatorPieChartControl3.TabIndex = 2;
            // 
            // basicIndicatorPieChartControl2
            // 
            this.basicIndicatorPieChartControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.basicIndicatorPieChartControl2.Font = new System.Drawing.Font("Tahoma", 9F);
            this.basicIndicatorPieChartControl2.Location = new System.Drawing.Point(301, 12);
            this.basicIndicatorPieChartControl2.MinimumSize = new System.Drawing.Size(0, 300);
            this.basicIndicatorPieChartControl2.Name = "basicIndicatorPieChartControl2";
            this.basicIndicatorPieChartControl2.Size = new System.Drawing.Size(293, 302);
            this.basicIndicatorPieChartControl2.TabIndex = 1;
            // 
            // basicIndicatorPieChartControl1
            // 
            this.basicIndicatorPieChartControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.basicIndicatorPieChartControl1.Font = new System.Drawing.Font("Tahoma", 9F);
            this.basicIndicatorPieChartControl1.Location = new System.Drawing.Point(3, 12);
            this.basicIndicatorPieChartControl1.MinimumSize = new System.Drawing.Size(0, 300);
            this.basicIndicatorPieChartControl1.Name = "basicIndicatorPieChartControl1";
            this.basicIndicatorPieChartControl1.Size = new System.Drawing.Size(292, 302);
            this.basicIndicatorPieChartControl1.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.Dock = System.Windows.Forms.DockStyle.Top;
            this.label2.Location = new System.Drawing.Point(3, 193);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(597, 9);
            this.label2.TabIndex = 58;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(142, 175, 218);
            this.panel3.Controls.Add(this.label1);
            this.panel3.Controls.Add(this.labelControl2);
            this.panel3.Controls.Add(this.comboBoxShowItem);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Font = new System.Drawing.Font("Tahoma", 9F);
            this.panel3.Location = new System.Drawing.Point(3, 202);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(597, 27);
            this.panel3.TabIndex = 59;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.FromArgb(82, 112, 174);
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(597, 1);
            this.label1.TabIndex = 58;
            // 
            // labelControl2
            // 
            this.labelControl2.Font = new System.Drawing.Font("Tahoma", 10.5F, System.Drawing.FontStyle.Bold);
            this.labelControl2.ForeColor = System.Drawing.Color.White;
            this.labelControl2.Location = new System.Drawing.Point(3, 5);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.AutoSize = true;
            this.labelControl2.TabIndex = 55;
            this.labelControl2.Text = "Trends of";
            // 
            // comboBoxShowItem
            // 
            this.comboBoxShowItem.Location = new System.Drawing.Point(92, 2);
            this.comboBoxShowItem.Name = "comboBoxShowItem";
            this.comboBoxShowItem.Properties.AllowFocused = false;
            this.comboBoxShowItem.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxShowItem.Properties.Appearance.Options.UseFont = true;
            this.comboBoxShowItem.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxShowItem.Properties.Items.AddRange(new object[] {
            "Media",
            "Accounts"});
            this.comboBoxShowItem.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxShowItem.Size = new System.Drawing.Size(129, 23);
            this.comboBoxShowItem.TabIndex = 53;
            this.comboBoxShowItem.SelectedIndexChanged += new System.EventHandler(this.comboBoxShowItem_SelectedIndexChanged);
            // 
            // totalChart
            // 
            this.totalChart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.totalChart.Location = new System.Drawing.Point(3, 229);
            this.totalChart.Name = "totalChart";
            this.totalChart.SeriesSerializable = new DevExpress.XtraCharts.Series[0];
            sideBySideBarSeriesLabel1.LineVisible = true;
            this.totalChart.SeriesTemplate.Label = sideBySideBarSeriesLabel1;
            this.totalChart.Size = new System.Drawing.Size(597, 255);
            this.totalChart.TabIndex = 60;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.customPointChart1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(3, 1109);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(597, 348);
            this.panel1.TabIndex = 61;
            // 
            // customPointChart1
            // 
            this.customPointChart1.DetailType = SEMObjectDetailType.None;
            this.customPointChart1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.customPointChart1.Location = new System.Drawing.Point(0, 0);
            this.customPointChart1.Name = "customPointChart1";
            this.customPointChart1.Provider = null;
            this.customPointChart1.Size = new System.Drawing.Size(597, 348);
            this.customPointChart1.TabIndex = 0;
            // 
            // ObjectReportControl
            // 
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoScrollMinSize = new System.Drawing.Size(0, 450);
            this.Controls.Add(this.totalChart);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.reportDateSelectControl);
            this.Name = "ObjectReportControl";
            this.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.Size = new System.Drawing.Size(603, 1457);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxShowItem.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.totalChart)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
