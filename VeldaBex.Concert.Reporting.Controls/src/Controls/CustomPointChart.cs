/*
 * Shows advertising objects as a scatter chart with cost on X and a chosen metric, Clicks or
 * Impressions, on Y, in one of two modes chosen through DetailType. In Daily mode BindDailyChart
 * takes a table from the caller and plots one series per object, one point per row, plus an
 * account-average triangle fetched from the provider; hovering a series outlines its points. In
 * Total mode BindTotalChart queries daily reports for each object, sums each object's rows, takes
 * the mean as a center point and splits the objects into four quadrants drawn as shaded
 * rectangles; clicking a non-empty quadrant raises QuadrantSelected with that quadrant's objects.
 * Both bind methods lock syncObj, build series inside a ThreadWorker and pass the finished series
 * to BindPointChart, which marshals to the UI thread. Refresh replays the last stored inputs, for
 * example when the metric combo changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using VeldaBex.Concert.Common.UI;
using VeldaBex.Concert.Connector.Providers;
using VeldaBex.Concert.SEMObjectManagement;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Hosting.DateRange;
using VeldaBex.Hosting.Services.PersistenceService;
using VeldaBex.Search.Presentation.Controls;
using VeldaBex.Threading;
using DevExpress.Utils;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors.Controls;
using ComboBoxItem = DevExpress.XtraEditors.Controls.ComboBoxItem;
using ImageComboBoxItem = DevExpress.XtraEditors.Controls.ImageComboBoxItem;


namespace VeldaBex.Concert.Reporting.Controls.Controls
{
    /// <summary>
    /// User control holding a metric selector panel above a DevExpress chart; callers set Provider,
    /// DateRange and DetailType, then call BindTotalChart or BindDailyChart depending on the mode.
    /// </summary>
    public class CustomPointChart : UserControl
    {
        /// <summary>
        /// Payload of QuadrantSelected: the metric that was plotted and the objects in the clicked
        /// quadrant.
        /// </summary>
        public class PointChartRegionSelectedEventArgs : EventArgs
        {
            public PointChartRegionSelectedEventArgs()
            {
            }

            /// <summary>
            /// The objects sequence comes from a LINQ projection over the quadrant's point list, so
            /// it is evaluated only when the handler enumerates it.
            /// </summary>
            public PointChartRegionSelectedEventArgs(SelectedType selectedType, IEnumerable<SEMObjectBase> semObjects)
            {
                Type = selectedType;
                SEMObjects = semObjects;
            }

            public SelectedType Type { get; private set; }
            public IEnumerable<SEMObjectBase> SEMObjects { get; private set; }
        }

        /// <summary>
        /// Tag attached to each Daily-mode point so the tooltip can show the owning object and the
        /// date of the report row behind that point.
        /// </summary>
        private class SEMObjectPerformance
        {
            public SEMObjectPerformance(SEMObjectBase semObj, DateTime performanceTime)
            {
                SEMObject = semObj;
                PerformanceTime = performanceTime;
            }

            public SEMObjectBase SEMObject { get; set; }

            public DateTime PerformanceTime { get; set; }
        }

        /// <summary>
        /// Axis title for cost when the object's search engine is Yandex; every other engine gets
        /// "Cost" from GetSpentText.
        /// </summary>
        private const String SPENT = "Spent";

        #region ideally, quadrant color should follow the information-intensive rule: light -> deep, attention -> alert, but currently we have to give each quadrant with different hue

        /// <summary>
        /// Each quadrant's fill and border use the same RGB with different alpha; the border is
        /// always 10 units more opaque than the fill, e.g. 59 fill against 69 border for the first
        /// quadrant.
        /// </summary>
        private static readonly Color quadrant1Color = Color.FromArgb(59, Color.FromArgb(0x9ec0ed));
        private static readonly Color quadrant1BorderColor = Color.FromArgb(69, Color.FromArgb(0x9ec0ed));
        private static readonly Color quadrant2Color = Color.FromArgb(39, Color.FromArgb(0xe89ca6));
        private static readonly Color quadrant2BorderColor = Color.FromArgb(49, Color.FromArgb(0xe89ca6));
        private static readonly Color quadrant3Color = Color.FromArgb(79, Color.FromArgb(0xcfa0d9));
        private static readonly Color quadrant3BorderColor = Color.FromArgb(89, Color.FromArgb(0xcfa0d9));
        private static readonly Color quadrant4Color = Color.FromArgb(99, Color.FromArgb(0xa7a1e1));
        private static readonly Color quadrant4BorderColor = Color.FromArgb(109, Color.FromArgb(0xa7a1e1));

        #endregion

        /// <summary>
        /// Light-yellow pair used by DrawQuadrant as fore and back colors of a cross-hatch brush
        /// when a quadrant is highlighted under the mouse.
        /// </summary>
        private static readonly Color selectionRectColor = Color.FromArgb(69, Color.FromArgb(0xffffca));
        private static readonly Color selectionRectBorderColor = Color.FromArgb(79, Color.FromArgb(0xffffca));
        /// <summary>
        /// Marker colors for the four quadrant series built in BindTotalChart, in quadrant order 1
        /// to 4.
        /// </summary>
        private static readonly Color series1Color = Color.Maroon;
        private static readonly Color series2Color = Color.Olive;
        private static readonly Color series3Color = Color.Salmon;
        private static readonly Color series4Color = Color.Violet;
        /// <summary>
        /// Source of report readers and account averages; it must be assigned before either bind
        /// method runs, because both query it.
        /// </summary>
        private VeldaBex.Concert.Connector.Providers.IReportsProvider provider;
        /// <summary>
        /// Defaults to Daily; DetailType overwrites this field directly, which is the only place
        /// the shown code changes it.
        /// </summary>
        private ChartType chartType = ChartType.Daily;
        /// <summary>
        /// Mean of all plotted (cost, metric) points in Total mode; it places the crosshair lines,
        /// the center triangle and the quadrant borders.
        /// </summary>
        private CustomPoint centerPoint;
        /// <summary>
        /// Four quadrants rebuilt on every Total bind; read by the mouse and paint handlers.
        /// </summary>
        private List<Quadrant> quadrants;
        private XYDiagram diagram;
        /// <summary>
        /// Objects from the last bind, kept so Refresh can rebind them with a new metric.
        /// </summary>
        private SEMObjectBase[] bindingObjects = null;
        /// <summary>
        /// Copied from DateRange and used only for the account-average query in GetCenterPointKPI.
        /// </summary>
        private DateTime startDate;
        private DateTime endDate;
        private SeriesPoint maxSeriesPoint;
        /// <summary>
        /// Maps each Daily object series to its creation index, which selects its palette color;
        /// only series in this map can be hot-tracked and outlined.
        /// </summary>
        private Dictionary<Series, int> seriesOrderMapping;
        private bool isInitialized;
        /// <summary>
        /// Raised on a click inside a non-empty quadrant while the chart is in Total mode.
        /// </summary>
        public event EventHandler<PointChartRegionSelectedEventArgs> QuadrantSelected;

        /// <summary>
        /// Copies nothing and checks for subscribers first, so a click with no listeners does
        /// nothing.
        /// </summary>
        private void OnQuadrantSelected(object sender, PointChartRegionSelectedEventArgs e)
        {
            if (QuadrantSelected != null)
            {
                QuadrantSelected(sender, e);
            }
        }

        /// <summary>
        /// Flattens report rows for the given objects into a table with one row per object per
        /// report row; returns null for a null or empty array, and an empty table when no reader is
        /// available.
        /// </summary>
        private DataTable BuildCustomPointTable(SEMObjectBase[] semObjs)
        {
            if (semObjs == null || semObjs.Length == 0) return null;
            DataTable dtBase = new DataTable();
            // ID is typed Int64 so the numeric filter "ID=123" in InitializeCustomPoints compares
            // numbers, not strings.
            dtBase.Columns.Add("ID", typeof(Int64));
            dtBase.Columns.Add("ObjectName");
            dtBase.Columns.Add("Date");
            dtBase.Columns.Add("Impressions", typeof(Double));
            dtBase.Columns.Add("Clicks", typeof(Double));
            dtBase.Columns.Add("TotalCost", typeof(Double));

            // The report type comes from the first object only, so every object in the array is
            // queried as that type.
            using (var reader = GetPerformanceReader(semObjs[0].ObjectType, semObjs))
            {
                // GetPerformanceReader returns null for object types it does not handle; the table
                // then stays empty and every object ends up at (0, 0).
                if (reader != null)
                {
                    while (reader.Read())
                    {
                        var row = dtBase.NewRow();
                        row["ID"] = reader["Id"];
                        row["ObjectName"] = reader["Name"];
                        row["Date"] = reader["Date"];
                        row["Impressions"] = reader["Impressions"];
                        row["Clicks"] = reader["Clicks"];
                        row["TotalCost"] = reader["TotalCost"];
                        dtBase.Rows.Add(row);
                    }
                }
            }

            return dtBase;
        }

        /// <summary>
        /// Builds the Total-mode model: for each object, sums its selected metric and its cost over
        /// all table rows, averages those sums into centerPoint, and files each object into one of
        /// four quadrants. It relies on semObjs being non-empty, which BindTotalChart checks before
        /// calling it.
        /// </summary>
        private void InitializeCustomPoints(SEMObjectBase[] semObjs)
        {
            // The list is reused rather than replaced, so handlers already holding the reference
            // see the new quadrants.
            if (quadrants == null)
            {
                quadrants = new List<Quadrant>();
            }
            else
            {
                quadrants.Clear();
            }

            var points = new List<ObjectPointMap>(semObjs.Length);
            var dt = BuildCustomPointTable(semObjs);

            foreach (var obj in semObjs)
            {
               // Rows are matched through GetObjID, the same ID source GetPerformanceReader used
               // to request them, so an adjustor keeps both sides consistent.
               var rows= dt.Select("ID=" + GetObjID(obj));
               double value = 0.0, cost = 0.0;
               if (rows.Length > 0)
               {
                   // The enum name picks the column, so SelectedType.Clicks reads "Clicks"; DBNull
                   // counts as 0. For example, daily clicks 4, DBNull and 6 sum to 10.
                   value = rows.Sum(r => r[SelectedType.ToString()] == DBNull.Value ? 0d : Convert.ToDouble(r[SelectedType.ToString()]));
                   cost = rows.Sum(r => r["TotalCost"] == DBNull.Value ? 0d : Convert.ToDouble(r["TotalCost"]));
               }
               
                // An object with no report rows keeps value and cost at 0 and is plotted at the
                // origin.
                points.Add(new ObjectPointMap(obj, SelectedType,value, cost));
            }

            //calculate center point. center point is the average of all kpi values
            var centerSeriesPoint = CalculateCenterPoint(points);
            // centerPoint's X is rounded to two decimals by CalculateCenterPoint, while Y keeps
            // full precision.
            centerPoint = new CustomPoint(centerSeriesPoint.NumericalArgument, centerSeriesPoint.Values[0]);

            //calculate quadrants
            var quadrantPoints = GetObjectPoints(points, centerPoint);

            // The quadrants are added in order 1 to 4; the paint and bind code look each one up by
            // type, so this order is not relied on.
            var quadrant = new Quadrant(QuadrantType.FirstQuadrant, centerPoint, diagram);
            quadrant.Points.AddRange(quadrantPoints[quadrant.QuadrantType]);
            quadrants.Add(quadrant);

            quadrant = new Quadrant(QuadrantType.SecondQuadrant, centerPoint, diagram);
            quadrant.Points.AddRange(quadrantPoints[quadrant.QuadrantType]);
            quadrants.Add(quadrant);

            quadrant = new Quadrant(QuadrantType.ThirdQuadrant, centerPoint, diagram);
            quadrant.Points.AddRange(quadrantPoints[quadrant.QuadrantType]);
            quadrants.Add(quadrant);

            quadrant = new Quadrant(QuadrantType.FourthQuadrant, centerPoint, diagram);
            quadrant.Points.AddRange(quadrantPoints[quadrant.QuadrantType]);
            quadrants.Add(quadrant);
        }

        private Rectangle GetQuadrantRec(QuadrantType type)
        {
            var centerPoint = diagram.DiagramToPoint(this.centerPoint.X, this.centerPoint.Y).Point;
            var minXPoint = diagram.DiagramToPoint(0, 0).Point;
            var maxPoint = diagram.DiagramToPoint(maxSeriesPoint.NumericalArgument, maxSeriesPoint.Values[0]).Point;
            int x = 0, y = 0, width = 0, height = 0;
            switch (type)
            {
                case QuadrantType.FirstQuadrant:
                    width = maxPoint.X - centerPoint.X;
                    height = centerPoint.Y - maxPoint.Y;
                    x = centerPoint.X;
                    y = centerPoint.Y - height;
                    break;
                case QuadrantType.SecondQuadrant:
                    width = centerPoint.X - minXPoint.X;
                    height = centerPoint.Y - maxPoint.Y;
                    x = minXPoint.X;
                    y = maxPoint.Y;
                    break;
                case QuadrantType.ThirdQuadrant:
                    width = centerPoint.X - minXPoint.X;
                    height = minXPoint.Y - centerPoint.Y;
                    x = minXPoint.X;
                    y = centerPoint.Y;
                    break;
                case QuadrantType.FourthQuadrant:
                    width = maxPoint.X - centerPoint.X;
                    height = minXPoint.Y - centerPoint.Y;
                    x = centerPoint.X;
                    y = centerPoint.Y;
                    break;
            }

            return new Rectangle(x,y,width,height);
        }

        /// <summary>
        /// Splits points around the center: first is X &gt;= cx and Y &gt;= cy, second X &lt; cx
        /// and Y &gt;= cy, third X &lt; cx and Y &lt; cy, fourth X &gt;= cx and Y &lt; cy. The
        /// tests cover every case, so each point falls into exactly one list. Example with center
        /// (10, 50): (10, 50) goes to the first, (10, 49) to the fourth, (9.99, 50) to the second.
        /// </summary>
        private static Dictionary<QuadrantType, List<ObjectPointMap>> GetObjectPoints(List<ObjectPointMap> allPoints, CustomPoint centerPoint)
        {
            var dictionary = new Dictionary<QuadrantType, List<ObjectPointMap>>();
            var points = new List<ObjectPointMap>();

            #region first quadrant

            // Each quadrant gets a fresh list, so the four dictionary entries never share storage.
            points.AddRange(allPoints.Where(obj =>
            {
                var p = obj.Point;
                return p.X >= centerPoint.X && obj.Point.Y >= centerPoint.Y;
            }));
            dictionary.Add(QuadrantType.FirstQuadrant, points);

            #endregion

            #region second quadrant

           points=new List<ObjectPointMap>();
            points.AddRange(allPoints.Where(obj =>
            {
                var p = obj.Point;
                return p.X < centerPoint.X && obj.Point.Y >= centerPoint.Y;
            }));
            dictionary.Add(QuadrantType.SecondQuadrant, points);

            #endregion

            #region third quadrant

            points = new List<ObjectPointMap>();
            points.AddRange(allPoints.Where(obj =>
            {
                var p = obj.Point;
                return p.X < centerPoint.X && obj.Point.Y < centerPoint.Y;
            }));
            dictionary.Add(QuadrantType.ThirdQuadrant, points);

            #endregion

            #region fourth quadrant
            points = new List<ObjectPointMap>();
            points.AddRange(allPoints.Where(obj =>
            {
                var p = obj.Point;
                return p.X >= centerPoint.X && obj.Point.Y < centerPoint.Y;
            }));
            dictionary.Add(QuadrantType.FourthQuadrant, points);
            #endregion

            return dictionary;
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            if (isInitialized)
                Refresh(false);
        }

        /// <summary>
        /// Arithmetic mean of X (cost) and Y (metric) over all points. With costs 3, 4, 4 and
        /// values 10, 20, 31 the result is X = 11/3 rounded to 3.67 and Y = 20.333.... Because X is
        /// rounded before GetObjectPoints compares against it, an object with cost 3.666 counts as
        /// below center.
        /// </summary>
        private static SeriesPoint CalculateCenterPoint(IEnumerable<ObjectPointMap> points)
        {
            double sumCost = 0, sumValue = 0;
            // With zero points both divisions would give NaN; the only caller passes a non-empty
            // list.
            int count = points.Count(); ;
            foreach (var point in points)
            {
                sumCost += point.Point.X;
                sumValue += point.Point.Y;
            }

            double X = Math.Round(sumCost / count, 2), Y = sumValue / count;
            return new SeriesPoint(X, new[] {Y});
        }

        /// <summary>
        /// Fills the metric and aggregation combos, each item carrying its enum value in Value, and
        /// preselects Clicks and Daily.
        /// </summary>
        private void InitializeShowTypes()
        {
            //Init Clicks and Impression combobox
            cmbShowType.Properties.Items.Add(new ImageComboBoxItem(SelectedType.Clicks.ToString(), SelectedType.Clicks));
            cmbShowType.Properties.Items.Add(new ImageComboBoxItem(SelectedType.Impressions.ToString(),
                                                                   SelectedType.Impressions));
            // This runs before InitializeEvents wires SelectedIndexChanged, so choosing the
            // default does not trigger a Refresh.
            cmbShowType.EditValue = SelectedType.Clicks;

            //Init Daily and Total combobox
            cmbAggregationType.Properties.Items.Add(new ImageComboBoxItem(ChartType.Daily.ToString(), ChartType.Daily));
            cmbAggregationType.Properties.Items.Add(new ImageComboBoxItem(ChartType.Total.ToString(), ChartType.Total));
            cmbAggregationType.EditValue = ChartType.Daily;
        }

        /// <summary>
        /// Order matters: InitializeComponent creates the controls, Initialize reads the diagram
        /// they create, default selections are set before handlers exist, and the loading circle
        /// attaches to the already created chart.
        /// </summary>
        public CustomPointChart()
        {
            InitializeComponent();
            Initialize();
            InitializeShowTypes();
            InitializeEvents();
            circle = LoadingCircleDriver.GetLoadingCircle(chartCtrCustomPointChart);
        }

        private ObjectReportControlAdjustorBase adjustor;

        /// <summary>
        /// Once set, the adjustor supplies the IDs used both to request report rows and to match
        /// rows back to objects.
        /// </summary>
        public void SetAdjustor(ObjectReportControlAdjustorBase adjustor)
        {
            this.adjustor = adjustor;
        }

        private DateRangeInfo dateRange;

        /// <summary>
        /// Must be set to a non-null value before binding; the setter copies start and end into
        /// fields for the average query, while report readers read DateRange directly.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DateRangeInfo DateRange
        {
            get
            {
                return dateRange;
            }
            set
            {
                dateRange = value;
                startDate = value.StartDate;
                endDate = value.EndDate;
            }
        }

        /// <summary>
        /// Exposes the inner chart so the host can reach it directly, e.g. for printing or export.
        /// </summary>
        public ChartControl MainPointChart
        {
            get
            {
                return chartCtrCustomPointChart;
            }
        }

        /// <summary>
        /// Label text plus the selected metric, e.g. "Metric: Clicks".
        /// </summary>
        public string MetricText
        {
            get
            {
                return labelControl42.Text + " " + cmbShowType.Text;
            }
        }

        private bool isQuadrantSelected = false;
        /// <summary>
        /// Series currently under the mouse in Daily mode; CustomPaint outlines its points, and
        /// null means no outline.
        /// </summary>
        private Series hottrackedSeries;
        /// <summary>
        /// Shared by Refresh, both bind methods and MouseClick. Monitor locks are reentrant, so
        /// Refresh can call a bind method that takes the same lock on the same thread.
        /// </summary>
        private object syncObj = new object();
        /// <summary>
        /// Last table given to BindDailyChart, replayed by Refresh.
        /// </summary>
        private DataTable performanceTable;
        private SEMObjectDetailType detailType;

        /// <summary>
        /// In Total mode, finds the first quadrant rectangle containing the click and raises
        /// QuadrantSelected if that quadrant holds points. Rectangles are computed during
        /// CustomPaint, so before the first paint they are empty and no click matches.
        /// </summary>
        private void chartCtrCustomPointChart_MouseClick(object sender, MouseEventArgs e)
        {
            // Skips clicks while BindPointChart is swapping series, so stale quadrants are not
            // hit-tested.
            if (isChartInitiazing)
                return;
            lock (syncObj)
            {
                try
                {
                    if (ChartType == ChartType.Total)
                    {
                        var quadrant = quadrants.FirstOrDefault(q => q.QuadrantRec.Contains(e.Location));
                        if (quadrant != null && quadrant.QuadrantType != QuadrantType.CenterPoint && quadrant.Points != null && quadrant.Points.Count != 0)
                        {
                            OnQuadrantSelected(this, new PointChartRegionSelectedEventArgs(
                                SelectedType,
                                quadrant.Points.Select<ObjectPointMap, SEMObjectBase>(p => p.SEMObject)));
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Errors during hit-testing or in event handlers are shown to the user instead
                    // of escaping the mouse event.
                    SimpleMessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Clears any quadrant highlight when the mouse leaves the chart, and asks for a repaint
        /// once for each highlighted quadrant it clears.
        /// </summary>
        private void chartCtrCustomPointChart_MouseLeave(object sender, EventArgs e)
        {
            if (isChartInitiazing)
                return;
            if (ChartType == ChartType.Total)
            {
                foreach (var quadrant in quadrants)
                {
                    if (quadrant.IsQuadrantSelected)
                    {
                        quadrant.IsQuadrantSelected = false;
                        chartCtrCustomPointChart.Invalidate();
                    }
                }
            }
        }

        /// <summary>
        /// Builds a super-tooltip with a gray title, a separator and an HTML-enabled body, placed
        /// to the right of the point with a beak. Virtual so subclasses can restyle hints.
        /// </summary>
        protected virtual ToolTipControllerShowEventArgs GetToolTipControllerShowEventArgs(string title, string content)
        {
            var toolTip = new SuperToolTip() { FixedTooltipWidth = true };
            var titleItem = toolTip.Items.AddTitle(title);
            titleItem.Appearance.ForeColor = Color.FromArgb(65, 65, 65);
            toolTip.Items.AddSeparator();
            toolTip.Items.Add(new ToolTipItem()
            {
                AllowHtmlText = DefaultBoolean.True,
                Text = content
            });

            var args = new ToolTipControllerShowEventArgs
            {
                AllowHtmlText = DefaultBoolean.True,
                ToolTipType = ToolTipType.SuperTip,
                ShowBeak = true,
                ToolTipLocation = ToolTipLocation.RightCenter,
                SuperTip = toolTip
            };
            return args;
        }
        /// <summary>
        /// Shows a tooltip for the point under the mouse and, in Daily mode, records the hovered
        /// series for outlining. Metrics format with N0 and cost with N2 after the account's
        /// currency symbol, so in an en-US culture clicks 1234 and cost 56.7 read "1,234" and
        /// "$56.70".
        /// </summary>
        private void chartCtrCustomPointChart_ObjectHotTracked(object sender, HotTrackEventArgs e)
        {
            if (isChartInitiazing)
                return;

            var point = e.HitInfo.SeriesPoint;

            if (ChartType == ChartType.Daily)
            {
                // The AccountAverage series is not in seriesOrderMapping, so hovering it clears
                // the outline instead of drawing one.
                var series = e.HitInfo.Series as Series;

                if (series != null && seriesOrderMapping.ContainsKey(series))
                    hottrackedSeries = series;
                else
                    hottrackedSeries = null;

                // Daily points carry a SEMObjectPerformance tag, which adds the row date to the
                // title; GetParentLabelText throws for parent types it does not know.
                if (point != null)
                {
                    var obj = point.Tag as SEMObjectPerformance;
                    if (obj != null)
                    {
                        tooltipPoint.ShowHint(GetToolTipControllerShowEventArgs(string.Format("Name: {0}\n{1}: {2}\nDate: {3:yyyy-MM-dd}",
                            obj.SEMObject.Name, GetParentLabelText(obj.SEMObject), obj.SEMObject.Parent.Name, obj.PerformanceTime),
                                                                            string.Format("{0}: {1:N0}\n{2}: {3}{4:N2}",
                                                                                        cmbShowType.Text,
                                                                                        point.Values[0],
                                                                                          GetSpentText(obj.SEMObject.SearchEngineID), currency,
                                                                                        point.NumericalArgument)));
                    }
                    else
                    {

                        // Points without that tag, such as the AccountAverage point, get an
                        // "Average" title and only the metric and cost lines.
                        tooltipPoint.ShowHint(GetToolTipControllerShowEventArgs("Average", string.Format("{0}: {1:N0}\n{2}: {3}{4:N2}",
                                                                                         cmbShowType.Text,
                                                                                        point.Values[0],
                                                                                         GetSpentText(searchEngineType), currency,
                                                                                        point.NumericalArgument)));
                    }
                }
                else
                    tooltipPoint.HideHint();

                // Repaints on every hot-track event in Daily mode so the series outline follows
                // the mouse.
                chartCtrCustomPointChart.Invalidate();
            }
            else
            {

                if (point != null)
                {
                    // In Total mode the tag is the object itself; the center-point series has no
                    // tag and falls through to the "Average" hint.
                    var semObject = point.Tag as SEMObjectBase;
                    if (semObject != null)
                    {
                        tooltipPoint.ShowHint(GetToolTipControllerShowEventArgs(
                            string.Format("Name: {0}\n{1}: {2}",
                                semObject.Name, GetParentLabelText(semObject), semObject.Parent.Name),
                            string.Format("{0}: {1:N0}\n{2}: {3}{4:N2}",
                                          cmbShowType.Text,
                                          point.Values[0],
                                          GetSpentText(semObject.SearchEngineID), currency,
                                          point.NumericalArgument)));
                    }
                    else
                    {
                        tooltipPoint.ShowHint(GetToolTipControllerShowEventArgs("Average",
                                                                                string.Format(
                                                                                    "{0}: {1:N0}\n{2}: {3}{4:N2}",
                                                                                    cmbShowType.Text,
                                                                                    point.Values[0],
                                                                                    GetSpentText(searchEngineType), currency,
                                                                                    point.NumericalArgument
                                                                                    )));
                    }
                }
                else
                {
                    tooltipPoint.HideHint();
                }
            }

            if (point == null)
            {
                tooltipPoint.HideHint();
            }
        }

        /// <summary>
        /// Maps the parent's detail type to the label shown before the parent name in tooltips;
        /// basic-report and breakdown variants share a label with their base type. Any other type
        /// throws NotSupportedException.
        /// </summary>
        private string GetParentLabelText(SEMObjectBase semObj)
        {
            switch (semObj.ParentObjectDetailType)
            {
                case SEMObjectDetailType.AdGroup:
                case SEMObjectDetailType.AdGroupBasicReport:
                    return "AdGroup";

                case SEMObjectDetailType.Campaign:
                case SEMObjectDetailType.CampaignBasicReport:
                case SEMObjectDetailType.MetricsBreakdown:
                    return "Campaign";
                case SEMObjectDetailType.Account:
                case SEMObjectDetailType.AccountBasicReport:
                case SEMObjectDetailType.AccountMetricsBreakdown:
                    return "account";

            }
            throw new NotSupportedException();
        }

        private void chartCtrCustomPointChart_CustomDrawSeriesPoint(object sender, CustomDrawSeriesPointEventArgs e)
        {
            if (ChartType == ChartType.Total)
            {
                if (e.Series == null) return;
                if (e.SeriesPoint.Tag == null) return;

                QuadrantType type = (QuadrantType) e.SeriesPoint.Tag;

                var color = Color.Empty;
                switch (type)
                {
                    case QuadrantType.FirstQuadrant:
                        color = Color.Yellow;
                        break;
                    case QuadrantType.SecondQuadrant:
                        color = Color.Green;
                        break;
                    case QuadrantType.ThirdQuadrant:
                        color = Color.OrangeRed;
                        break;
                    case QuadrantType.FourthQuadrant:
                        color = Color.DarkRed;
                        break;
                    case QuadrantType.CenterPoint:
                        color = Color.Black;
                        break;
                }

                e.SeriesDrawOptions.Color = color;
            }
        }

        /// <summary>
        /// In Total mode, keeps at most one quadrant highlighted under the pointer. Every
        /// quadrant's flag is cleared during the scan, and a quadrant is flagged again only when
        /// the pointer is inside it and it was not already flagged; a repaint is requested only
        /// when a quadrant is newly entered or a flagged one is left.
        /// </summary>
        private void chartCtrCustomPointChart_MouseMove(object sender, MouseEventArgs e)
        {
            if (isChartInitiazing)
                return;

            if (ChartType == ChartType.Total)
            {
                Quadrant curQuadrant = null;
                var needRedraw = false;
                foreach (var quadrant in quadrants)
                {
                    // Quadrants whose rectangle has not been computed yet are not hit-tested, but
                    // their flag is still cleared below.
                    if (!quadrant.QuadrantRec.IsEmpty)
                    {
                        if (quadrant.QuadrantRec.Contains(e.Location) && !quadrant.IsQuadrantSelected)
                        {
                            curQuadrant = quadrant;
                            needRedraw = true;
                        }
                        else if (!quadrant.QuadrantRec.Contains(e.Location) && quadrant.IsQuadrantSelected)
                        {
                            needRedraw = true;
                        }
                    }


                    quadrant.IsQuadrantSelected = false;
                }

                if (curQuadrant != null)
                {
                    curQuadrant.IsQuadrantSelected = true;
                }

                if (needRedraw)
                {
                    chartCtrCustomPointChart.Invalidate();
                }
            }
        }

        /// <summary>
        /// Draws overlays after the chart renders. In Total mode these are the four quadrant
        /// rectangles; in Daily mode, a filled outline around the hot-tracked series.
        /// </summary>
        private void chartCtrCustomPointChart_CustomPaint(object sender, CustomPaintEventArgs e)
        {
            if (isChartInitiazing)
                return;

            if (ChartType == ChartType.Total)
            {
                if (quadrants == null || quadrants.Count == 0)
                {
                    return;
                }
                // Rectangles are recomputed on every paint from the current axis ranges, so they
                // follow resizing and range changes without separate bookkeeping.
                InitializeQuadrantRectangles();

                var g = e.Graphics;
                g.SmoothingMode = SmoothingMode.AntiAlias;

                // Each quadrant is looked up by type; First throws if one is missing, which cannot
                // happen after InitializeCustomPoints adds all four.
                DrawQuadrant(quadrants.First(q => q.QuadrantType == QuadrantType.FirstQuadrant), g, quadrant1Color, quadrant1BorderColor);
                DrawQuadrant(quadrants.First(q => q.QuadrantType == QuadrantType.SecondQuadrant), g, quadrant2Color, quadrant2BorderColor);
                DrawQuadrant(quadrants.First(q => q.QuadrantType == QuadrantType.ThirdQuadrant), g, quadrant3Color, quadrant3BorderColor);
                DrawQuadrant(quadrants.First(q => q.QuadrantType == QuadrantType.FourthQuadrant), g, quadrant4Color, quadrant4BorderColor);
            }
            else
            {
                if (hottrackedSeries != null)
                {
                    // Chart values are converted to screen pixels first, so sorting and outline
                    // tests work in screen coordinates, where Y grows downward.
                    var diagramPoints = new List<Point>(hottrackedSeries.Points.Count);
                    for (int i = 0; i < hottrackedSeries.Points.Count; i++)
                    {
                        diagramPoints.Add(diagram.DiagramToPoint(hottrackedSeries.Points[i].Argument,
                                                                 hottrackedSeries.Points[i].Values[0]).Point);
                    }

                    HatchBrush brush = null;
                    var internalPoints = DiagramToPointHelper.CreateClosedCircuit(DiagramToPointHelper.Sort(diagramPoints));
                    // The series index wraps around the palette, matching the color the chart
                    // assigns: with 12 palette colors, series index 13 uses entry 1.
                    var colorCount = chartCtrCustomPointChart.PaletteRepository[chartCtrCustomPointChart.PaletteName].Count;
                    var seriesColor = chartCtrCustomPointChart.PaletteRepository[chartCtrCustomPointChart.PaletteName][
                        seriesOrderMapping[hottrackedSeries] % colorCount].Color;
                    // Alpha 89 keeps the fill translucent so points stay visible; the border uses
                    // alpha 150.
                    seriesColor = Color.FromArgb(89, seriesColor);
                    if (internalPoints != null && internalPoints.Count != 0)
                    {
                        // With equal fore and back colors the hatch brush paints a solid
                        // translucent fill.
                        brush = new HatchBrush(HatchStyle.ForwardDiagonal,
                                                   seriesColor, seriesColor);
                        e.Graphics.FillPolygon(brush, internalPoints.ToArray());
                        var pen = new Pen(Color.FromArgb(150, seriesColor), 2);
                        e.Graphics.DrawPolygon(pen, internalPoints.ToArray());

                    }
                }
            }
        }

        /// <summary>
        /// Caches the designer's XYDiagram, which every screen-coordinate conversion uses, and
        /// formats the X (cost) axis as a number with three decimals. Axis title texts are set
        /// later by BindPointChart.
        /// </summary>
        private void Initialize()
        {
            diagram = chartCtrCustomPointChart.Diagram as XYDiagram;

            seriesOrderMapping = new Dictionary<Series, int>();

            diagram.AxisX.Title.Visible = true;
            diagram.AxisX.NumericOptions.Format = NumericFormat.Number;
            diagram.AxisX.NumericOptions.Precision = 3;

            diagram.AxisY.Title.Visible = true;
        }

        /// <summary>
        /// Wires the metric combo and the chart mouse and paint handlers. The combo handler maps a
        /// null selection to Clicks, and it marshals through Invoke when raised off the UI thread.
        /// </summary>
        private void InitializeEvents()
        {
            cmbShowType.SelectedIndexChanged += delegate
                {
                    if (cmbShowType.InvokeRequired)
                    {
                        cmbShowType.Invoke(new MethodInvoker(
                                               delegate
                                               {
                                                   // Assigning SelectedType refreshes the chart only
                                                   // when the value actually changes.
                                                   SelectedType = cmbShowType.SelectedItem == null
                                                                      ? SelectedType.Clicks
                                                                      : (SelectedType)
                                                                        ((ImageComboBoxItem)
                                                                         cmbShowType.SelectedItem).Value;
                                               }));
                    }
                    else
                    {
                        SelectedType = cmbShowType.SelectedItem == null
                                           ? SelectedType.Clicks
                                           : (SelectedType)((ImageComboBoxItem)cmbShowType.SelectedItem).Value;
                    }
                };

            chartCtrCustomPointChart.CustomPaint += chartCtrCustomPointChart_CustomPaint;
            
            chartCtrCustomPointChart.MouseMove += chartCtrCustomPointChart_MouseMove;
            chartCtrCustomPointChart.ObjectHotTracked += chartCtrCustomPointChart_ObjectHotTracked;
            chartCtrCustomPointChart.MouseLeave += chartCtrCustomPointChart_MouseLeave;

            chartCtrCustomPointChart.MouseClick += chartCtrCustomPointChart_MouseClick;
        }
        public VeldaBex.Concert.Connector.Providers.IReportsProvider Provider
        {
            get { return provider; }
            set { provider = value;}
        }

        private SelectedType selectedType;

        /// <summary>
        /// The setter is private and is driven by the metric combo; a change rebinds the stored
        /// objects through Refresh(false).
        /// </summary>
        public SelectedType SelectedType
        {
            get { return selectedType; }
            private set
            {
                if (selectedType != value)
                {
                    selectedType = value;
                    Refresh(false);
                }
            }
        }

        public ChartType ChartType { get { return chartType; } private set { if (chartType != value) { chartType = value; Refresh(false);} } }
        
        /// <summary>
        /// Starts true so the mouse and paint handlers do nothing until the first BindPointChart
        /// completes; BindTotalChart and BindPointChart set it back to true, and only
        /// BindPointChart clears it.
        /// </summary>
        private bool isChartInitiazing = true;

        /// <summary>
        /// Rebuilds the Total-mode chart: aggregates each object's report rows, computes the center
        /// and quadrants, and builds one point series per quadrant plus a center marker and
        /// crosshair lines. Does nothing unless the control is in Total mode and the array is
        /// non-empty.
        /// </summary>
        public void BindTotalChart(SEMObjectBase[] semObjs)
        {
            // The lock covers only the setup; the worker delegates run after this method has
            // released it.
            lock (syncObj)
            {
              
                isChartInitiazing = true;
                if (ChartType == ChartType.Total)
                {
                    if (semObjs == null || semObjs.Length == 0)
                        return;
                    // Remembered so Refresh can rebind after a metric change.
                    bindingObjects = semObjs;
                    var series = new List<Series>();
                    // The lines are created here and filled in by the worker, so the completion
                    // delegate can pass them to BindPointChart.
                    var xLine = new ConstantLine();
                    var yLine = new ConstantLine();

                    //插入一点后台计算的工作
                    Loading(this, circle, true);

                    // The first delegate computes quadrants and series; the second binds them.
                    // BindPointChart and Loading marshal to the UI thread themselves, so the
                    // completion delegate does not need to run there.
                    refreshTotalChartThread = ThreadWorker.Start(() =>
                    {
                        // This also replaces the shared quadrants list that the mouse handlers
                        // read.
                        InitializeCustomPoints(semObjs);

                        #region prepare series

                        // One point series per quadrant, each with a fixed marker color, no labels
                        // and a numeric X scale so cost positions points.
                        var s1 = new Series("Quadrant1", ViewType.Point);
                        s1.View.Color = series1Color;
                        s1.ShowInLegend = false;
                        s1.Label.Visible = false;
                        s1.ArgumentScaleType = ScaleType.Numerical;

                        var s2 = new Series("Quadrant2", ViewType.Point);
                        s2.View.Color = series2Color;
                        s2.ShowInLegend = false;
                        s2.Label.Visible = false;
                        s2.ArgumentScaleType = ScaleType.Numerical;

                        var s3 = new Series("Quadrant3", ViewType.Point);
                        s3.View.Color = series3Color;
                        s3.ShowInLegend = false;
                        s3.Label.Visible = false;
                        s3.ArgumentScaleType = ScaleType.Numerical;

                        var s4 = new Series("Quadrant4", ViewType.Point);
                        s4.View.Color = series4Color;
                        s4.ShowInLegend = false;
                        s4.Label.Visible = false;
                        s4.ArgumentScaleType = ScaleType.Numerical;

                        // Each point's tag is its object, which the Total-mode tooltip reads.
                        foreach (var point in quadrants.First(obj => obj.QuadrantType == QuadrantType.FirstQuadrant).Points)
                            s1.Points.Add(new SeriesPoint(point.Point.X, point.Point.Y) { Tag = point.SEMObject });

                        foreach (var point in quadrants.First(obj => obj.QuadrantType == QuadrantType.SecondQuadrant).Points)
                            s2.Points.Add(new SeriesPoint(point.Point.X, point.Point.Y) { Tag = point.SEMObject });

                        foreach (var point in quadrants.First(obj => obj.QuadrantType == QuadrantType.ThirdQuadrant).Points)
                            s3.Points.Add(new SeriesPoint(point.Point.X, point.Point.Y) { Tag = point.SEMObject });

                        foreach (var point in quadrants.First(obj => obj.QuadrantType == QuadrantType.FourthQuadrant).Points)
                            s4.Points.Add(new SeriesPoint(point.Point.X, point.Point.Y) { Tag = point.SEMObject });

                        series.Add(s1);
                        series.Add(s2);
                        series.Add(s3);
                        series.Add(s4);

                        // The center marker is a size-14 purple triangle without a tag, so
                        // hovering it shows the "Average" hint.
                        var s0 = new Series("CenterPoint", ViewType.Point);
                        s0.ShowInLegend = false;
                        var s0View = s0.View as PointSeriesView;
                        s0View.PointMarkerOptions.Kind = MarkerKind.Triangle;
                        s0View.PointMarkerOptions.Size = 14;
                        s0View.Color = Color.Purple;
                        s0.Label.Visible = false;
                        s0.Points.Add(new SeriesPoint(centerPoint.X, centerPoint.Y));
                        s0.ArgumentScaleType = ScaleType.Numerical;
                        series.Add(s0);

                        // The crosshair lines sit at the center values and form the borders
                        // between quadrants.
                        xLine.AxisValue = centerPoint.X;
                        xLine.ShowInLegend = false;
                        yLine.AxisValue = centerPoint.Y;
                        yLine.ShowInLegend = false;

                        #endregion

                    }, completedArgs =>
                        {
                            // The X title is "Spent" or "Cost" depending on the first object's
                            // engine; the Y title is the metric combo's text.
                            BindPointChart(
                                series,
                                GetSpentText(semObjs.First().SearchEngineID),
                                cmbShowType.Text,
                                xLine,
                                yLine);
                            Loading(this, circle, false);
                        });
                }
            }
        }

        /// <summary>
        /// Only Yandex objects use "Spent" as the cost label; every other engine, including unknown
        /// ones, gets "Cost".
        /// </summary>
        private String GetSpentText(SearchEngineType type)
        {
            if (type == SearchEngineType.Yandex)
                return SPENT;
            else
                return "Cost";
        }

        /// <summary>
        /// Currency symbol of the current account's currency culture, or empty when no culture is
        /// found, so tooltips then show a bare number.
        /// </summary>
        private String currency
        {
            get
            {
                var cultureInfo =
                    SEMObjectCurrencyEngine.GetCultureInfoByCurrency(
                        GlobalCachedObject.Instance.CurrentAccount.Currency);
                return cultureInfo == null ? string.Empty : cultureInfo.NumberFormat.CurrencySymbol;
            }
        }

        /// <summary>
        /// Asks the provider for account averages over startDate and endDate and returns Key =
        /// average cost and Value = average of the given metric, matching the X and Y order of
        /// every plotted point. First throws if either key is missing.
        /// </summary>
        private KeyValuePair<Double, Double> GetCenterPointKPI(long accountId, SEMObjectDetailType type, string kpi)
        {
            var avgPerformance = provider.GetAveragePerformance(accountId, startDate, endDate, type);

            double avg = avgPerformance.First(k => k.Key == kpi).Value;
            double cost = avgPerformance.First(k => k.Key == "TotalCost").Value;
            return new KeyValuePair<double, double>(cost, avg);
        }

        // log diagram coordinates into screen coordinates.
        private void InitializeQuadrantRectangles()
        {
            // Any failure while converting axis values to screen points is shown in a message box,
            // leaving earlier rectangles in place.
            try
            {
                int width = 0, height = 0;
                // topPoint is the screen position of (min X, max Y), the plot's top-left corner;
                // rightPoint is (max X, min Y), its bottom-right.
                Point leftPoint = new Point(0, 0), topPoint = diagram.DiagramToPoint(Convert.ToDouble(diagram.AxisX.Range.MinValue), Convert.ToDouble(diagram.AxisY.Range.MaxValue)).Point;
                Point centerPoint = diagram.DiagramToPoint(this.centerPoint.X, this.centerPoint.Y).Point;
                Point rightPoint = diagram.DiagramToPoint(Convert.ToDouble(diagram.AxisX.Range.MaxValue), Convert.ToDouble(diagram.AxisY.Range.MinValue)).Point;
                foreach (var q in quadrants)
                {
                    switch (q.QuadrantType)
                    {
                        // Each rectangle is inset 2 px on every side from the center lines and the
                        // plot edges. With center (300, 200), top-left (50, 20) and bottom-right
                        // (650, 400), the first quadrant starts at (302, 22) with size 346 x 176.
                        case QuadrantType.FirstQuadrant:
                            leftPoint = new Point(centerPoint.X + 2, topPoint.Y + 2);
                            width = rightPoint.X - centerPoint.X - 4;
                            height = centerPoint.Y - topPoint.Y - 4;
                            break;
                        case QuadrantType.SecondQuadrant:
                            leftPoint = new Point(topPoint.X + 2, topPoint.Y + 2);
                            width = centerPoint.X - topPoint.X - 4;
                            height = centerPoint.Y - topPoint.Y - 4;
                            break;
                        case QuadrantType.ThirdQuadrant:
                            leftPoint = new Point(topPoint.X + 2, centerPoint.Y + 2);
                            width = centerPoint.X - topPoint.X - 4;
                            height = rightPoint.Y - centerPoint.Y - 4;
                            break;
                        case QuadrantType.FourthQuadrant:
                            leftPoint = new Point(centerPoint.X + 2, centerPoint.Y + 2);
                            width = rightPoint.X - centerPoint.X - 4;
                            height = rightPoint.Y - centerPoint.Y - 4;
                            break;
                    }

                    // Screen Y grows downward, so the first and second quadrants, which hold the
                    // higher metric values, lie above the center.
                    q.QuadrantRec = new Rectangle(leftPoint, new Size(width, height));
                }


            }
            catch (Exception e)
            {
                SimpleMessageBox.Show(e.Message);
            }

        }

        private void LoadData() { }

        /// <summary>
        /// Maps the engine to the tracking provider argument of the report calls; any other engine
        /// maps to None.
        /// </summary>
        private TrackingProviderType GetTrackingProvider(SearchEngineType searchEngineType)
        {
            switch (searchEngineType)
            {
                case SearchEngineType.Google:
                    return TrackingProviderType.Google;
                case SearchEngineType.MicroSoft:
                    return TrackingProviderType.MSN;
                case SearchEngineType.Yandex:
                    return TrackingProviderType.Yandex;
                case SearchEngineType.GoogleContentNetwork:
                    return TrackingProviderType.GoogleContentNetwork;
                default:
                    return TrackingProviderType.None;
            }
        }




        /// <summary>
        /// Without an adjustor the object's own ID is used; with one, the adjustor decides which ID
        /// identifies the object in reports.
        /// </summary>
        private long GetObjID(SEMObjectBase obj)
        {
            if (adjustor == null)
                return obj.ID;
            return adjustor.GetObjID(obj);
        }

        /// <summary>
        /// Chooses the report call by object type, using the first object for the parent ID and
        /// engine. The first argument climbs one Parent level for ad groups and two for keywords
        /// and ads. Every call requests daily rows over DateRange for the IDs of all objects.
        /// </summary>
        private AFSCommandResultReader GetPerformanceReader(SEMObjectType type, SEMObjectBase[] semObjs)
        {
            AFSCommandResultReader reader = null;

            if (semObjs == null || semObjs.Length == 0)
                return null;

            var semObjIds = semObjs.Select(a => GetObjID(a)).ToArray();

            var semObj = semObjs[0];

            if (type == SEMObjectType.Campaign)
                reader = provider.GetBasicCampaignReport(semObj.ParentID, DateRange.StartDate, DateRange.EndDate, DateTimeGranularity.Daily, DateRange.RangeType,
                                                GetTrackingProvider(semObj.SearchEngineID), null, semObjIds, null);

            else if (type == SEMObjectType.AdGroup)
                reader = provider.GetBasicAdGroupReport(semObj.Parent.ParentID, DateRange.StartDate, DateRange.EndDate, DateTimeGranularity.Daily, DateRange.RangeType,
                                                GetTrackingProvider(semObj.SearchEngineID), null, null, semObjIds, null);

            else if (type == SEMObjectType.Keyword)
                reader = provider.GetBasicKeywordReport(semObj.Parent.Parent.ParentID, DateRange.StartDate, DateRange.EndDate, DateTimeGranularity.Daily, DateRange.RangeType,
                                                GetTrackingProvider(semObj.SearchEngineID), null, null, null, semObjIds, null);

            else if (type == SEMObjectType.Ad)
                reader = provider.GetBasicAdReport(semObj.Parent.Parent.ParentID, DateRange.StartDate, DateRange.EndDate, DateTimeGranularity.Daily, DateRange.RangeType,
                                                GetTrackingProvider(semObj.SearchEngineID), null, null, null, semObjIds, null);

            // Object types not handled above leave the reader null.
            return reader;
        }

        /// <summary>
        /// Removes all series and both axes' constant lines, re-invoking itself on the UI thread
        /// when called from elsewhere, since the worker in BindDailyChart calls it.
        /// </summary>
        private void ClearSeries()
        {
            if (chartCtrCustomPointChart.InvokeRequired)
            {
                chartCtrCustomPointChart.Invoke(new MethodInvoker(() => ClearSeries()));
            }
            else
            {
                chartCtrCustomPointChart.Series.Clear();
                diagram.AxisX.ConstantLines.Clear();
                diagram.AxisY.ConstantLines.Clear();
            }
        }

        private Point[] GetScreenPoints(List<Point> closedPoints)
        {
            var points = new Point[closedPoints.Count];
            for (int i = 0; i < closedPoints.Count; i++)
            {
                points[i] = diagram.DiagramToPoint(closedPoints[i].X, closedPoints[i].Y).Point;
            }

            return points;
        }

        /// <summary>
        /// Skips quadrants whose rectangle is empty. A highlighted quadrant gets a light-yellow
        /// cross-hatch fill and a border drawn with that same hatch; otherwise it gets its solid
        /// translucent color and a 2 px border.
        /// </summary>
        private void DrawQuadrant(Quadrant quadrant, Graphics g, Color color, Color borderColor)
        {
            if (!quadrant.QuadrantRec.IsEmpty)
            {
                if (quadrant.IsQuadrantSelected)
                {
                    HatchBrush brush = null;
                    brush = new HatchBrush(HatchStyle.DiagonalCross, selectionRectColor, selectionRectBorderColor);
                    g.FillRectangle(brush, quadrant.QuadrantRec);
                 
                    g.DrawRectangle(new Pen(brush, 2), quadrant.QuadrantRec);
                }
                else
                {
                    g.FillRectangle(new SolidBrush(color), quadrant.QuadrantRec);
                    g.DrawRectangle(new Pen(borderColor, 2), quadrant.QuadrantRec);
                }
            }
        }

        /// <summary>
        /// maps a SEM object to its position on the chart
        /// </summary>
        internal struct ObjectPointMap
        {
            private SelectedType selectedType;
            private SEMObjectBase semObj;
            private CustomPoint point;

            /// <summary>
            /// The cost becomes X and the metric becomes Y: 120 clicks at a cost of 35.5 map to
            /// (35.5, 120).
            /// </summary>
            public ObjectPointMap(SEMObjectBase semObj, SelectedType type, double value, double cost)
            {
                this.semObj = semObj;
                this.selectedType = type;
                double diagramX = cost, diagramY = value;

                point = new CustomPoint(diagramX, diagramY);
            }

            public SEMObjectBase SEMObject
            {
                get { return semObj; }
            }

            public CustomPoint Point
            {
                get { return point; }
                set { point = value; }
            }


        }



        /// <summary>
        /// a logical replacement of SeriesPoint
        /// </summary>
        internal struct CustomPoint
        {
            /// <summary>
            /// Read-only pair; coordinates are fixed when the point is constructed.
            /// </summary>
            private double x;
            private double y;
            public CustomPoint(double x, double y)
            {
                this.x = x;
                this.y = y;
            }

            public double X
            {
                get { return x; }
            }

            public double Y
            {
                get { return y; }
            }
        }

        /// <summary>
        /// One region of the Total-mode chart: its points, its screen rectangle and its hover flag.
        /// </summary>
        internal class Quadrant
        {
            private XYDiagram diagram;
            private CustomPoint centerPoint;

            private List<ObjectPointMap> points = new List<ObjectPointMap>();
            private List<SEMObjectBase> containedObjects = new List<SEMObjectBase>();

            public Quadrant(QuadrantType type, CustomPoint centerPoint, XYDiagram diagram)
            {
                this.QuadrantType = type;
                this.diagram = diagram;
                //get center points
                this.centerPoint = centerPoint;
            }

            /// <summary>
            /// Set by MouseMove and cleared by MouseLeave; DrawQuadrant switches to the selection
            /// hatch while it is true.
            /// </summary>
            public bool IsQuadrantSelected { get; set; }

            /// <summary>
            /// Filled once by InitializeCustomPoints; MouseClick and BindTotalChart read it.
            /// </summary>
            public List<ObjectPointMap> Points { get { return points; } }

            public QuadrantType QuadrantType { get; private set; }

            public List<Point> ClosedPoints { get; set; }

            /// <summary>
            /// Screen rectangle set during each Total-mode paint; an empty rectangle means it has
            /// not been computed yet.
            /// </summary>
            public Rectangle QuadrantRec { get; set; }
        }

        /// <summary>
        /// Disposes the designer container, which owns the tooltip controller.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a top panel with the "Metric:" label and the metric combo, the
        /// aggregation label and combo hidden, and the chart filling the panel below. The two
        /// placeholder series are removed by the first BindPointChart.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            DevExpress.XtraCharts.XYDiagram xyDiagram1 = new DevExpress.XtraCharts.XYDiagram();
            DevExpress.XtraCharts.Series series1 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.PointSeriesLabel pointSeriesLabel2 = new DevExpress.XtraCharts.PointSeriesLabel();
            DevExpress.XtraCharts.PointSeriesView pointSeriesView1 = new DevExpress.XtraCharts.PointSeriesView();
            DevExpress.XtraCharts.Series series2 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.PointSeriesLabel pointSeriesLabel3 = new DevExpress.XtraCharts.PointSeriesLabel();
            DevExpress.XtraCharts.PointSeriesView pointSeriesView2 = new DevExpress.XtraCharts.PointSeriesView();
            DevExpress.XtraCharts.PointSeriesLabel pointSeriesLabel1 = new DevExpress.XtraCharts.PointSeriesLabel();
            DevExpress.XtraCharts.PointSeriesView pointSeriesView3 = new DevExpress.XtraCharts.PointSeriesView();
            this.chartCtrCustomPointChart = new DevExpress.XtraCharts.ChartControl();
            this.panelTop = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbAggregationType = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.cmbShowType = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl42 = new DevExpress.XtraEditors.LabelControl();
            this.panelChart = new System.Windows.Forms.Panel();
            this.tooltipPoint = new DevExpress.Utils.ToolTipController(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.chartCtrCustomPointChart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesView3)).BeginInit();
            this.panelTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbAggregationType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbShowType.Properties)).BeginInit();
            this.panelChart.SuspendLayout();
            this.SuspendLayout();
            // 
            // chartCtrCustomPointChart
            // 
            this.chartCtrCustomPointChart.AppearanceName = "In A Fog";
            this.chartCtrCustomPointChart.BorderOptions.Visible = false;
            xyDiagram1.AxisX.Range.ScrollingRange.SideMarginsEnabled = true;
            xyDiagram1.AxisX.Range.SideMarginsEnabled = true;
            xyDiagram1.AxisX.VisibleInPanesSerializable = "-1";
            xyDiagram1.AxisY.Range.ScrollingRange.SideMarginsEnabled = true;
            xyDiagram1.AxisY.Range.SideMarginsEnabled = true;
            xyDiagram1.AxisY.VisibleInPanesSerializable = "-1";
            this.chartCtrCustomPointChart.Diagram = xyDiagram1;
            this.chartCtrCustomPointChart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chartCtrCustomPointChart.Location = new System.Drawing.Point(0, 0);
            this.chartCtrCustomPointChart.Name = "chartCtrCustomPointChart";
            series1.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Numerical;
            pointSeriesLabel2.LineVisible = true;
            series1.Label = pointSeriesLabel2;
            series1.Name = "Series 1";
            series1.View = pointSeriesView1;
            pointSeriesLabel3.LineVisible = true;
            series2.Label = pointSeriesLabel3;
            series2.Name = "Series 2";
            series2.View = pointSeriesView2;
            this.chartCtrCustomPointChart.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
        series1,
        series2};
            pointSeriesLabel1.LineVisible = true;
            this.chartCtrCustomPointChart.SeriesTemplate.Label = pointSeriesLabel1;
            this.chartCtrCustomPointChart.SeriesTemplate.View = pointSeriesView3;
            this.chartCtrCustomPointChart.Size = new System.Drawing.Size(721, 479);
            this.chartCtrCustomPointChart.TabIndex = 0;
            // 
            // panelTop
            // 
            this.panelTop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(175)))), ((int)(((byte)(218)))));
            this.panelTop.Controls.Add(this.label1);
            this.panelTop.Controls.Add(this.cmbAggregationType);
            this.panelTop.Controls.Add(this.cmbShowType);
            this.panelTop.Controls.Add(this.labelControl1);
            this.panelTop.Controls.Add(this.labelControl42);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Font = new System.Drawing.Font("Tahoma", 9F);
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(721, 23);
            this.panelTop.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(82)))), ((int)(((byte)(112)))), ((int)(((byte)(174)))));
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(721, 1);
            this.label1.TabIndex = 58;
            // 
            // cmbAggregationType
            // 
            this.cmbAggregationType.Location = new System.Drawing.Point(356, 1);
            this.cmbAggregationType.Name = "cmbAggregationType";
            this.cmbAggregationType.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10.5F, System.Drawing.FontStyle.Bold);
            this.cmbAggregationType.Properties.Appearance.Options.UseFont = true;
            this.cmbAggregationType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbAggregationType.Size = new System.Drawing.Size(160, 23);
            this.cmbAggregationType.TabIndex = 51;
            this.cmbAggregationType.Visible = false;
            // 
            // cmbShowType
            // 
            this.cmbShowType.Location = new System.Drawing.Point(55, 2);
            this.cmbShowType.Name = "cmbShowType";
            this.cmbShowType.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10.5F, System.Drawing.FontStyle.Bold);
            this.cmbShowType.Properties.Appearance.Options.UseFont = true;
            this.cmbShowType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbShowType.Size = new System.Drawing.Size(160, 23);
            this.cmbShowType.TabIndex = 51;
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.labelControl1.Appearance.ForeColor = System.Drawing.Color.White;
            this.labelControl1.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.labelControl1.Location = new System.Drawing.Point(234, 5);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(116, 16);
            this.labelControl1.TabIndex = 2;
            this.labelControl1.Text = "Aggregation Type";
            this.labelControl1.Visible = false;
            // 
            // labelControl42
            // 
            this.labelControl42.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.labelControl42.Appearance.ForeColor = System.Drawing.Color.White;
            this.labelControl42.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.labelControl42.Location = new System.Drawing.Point(3, 5);
            this.labelControl42.Name = "labelControl42";
            this.labelControl42.Size = new System.Drawing.Size(46, 16);
            this.labelControl42.TabIndex = 2;
            this.labelControl42.Text = "Metric:";
            // 
            // panelChart
            // 
            this.panelChart.Controls.Add(this.chartCtrCustomPointChart);
            this.panelChart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelChart.Location = new System.Drawing.Point(0, 23);
            this.panelChart.Name = "panelChart";
            this.panelChart.Size = new System.Drawing.Size(721, 479);
            this.panelChart.TabIndex = 2;
            // 
            // CustomPointChart
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelChart);
            this.Controls.Add(this.panelTop);
            this.Name = "CustomPointChart";
            this.Size = new System.Drawing.Size(721, 502);
            ((System.ComponentModel.ISupportInitialize)(xyDiagram1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesView3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartCtrCustomPointChart)).EndInit();
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbAggregationType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbShowType.Properties)).EndInit();
            this.panelChart.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        private ThreadWorker loadDailyThread;
        /// <summary>
        /// Loading indicator over the chart, shown and hidden around each bind's background work.
        /// </summary>
        private LoadingCircleDriver circle;
        private SearchEngineType searchEngineType;
        /// <summary>
        /// Handle of the worker started by BindTotalChart.
        /// </summary>
        private ThreadWorker refreshTotalChartThread;
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraCharts.ChartControl chartCtrCustomPointChart;
        private System.Windows.Forms.Panel panelTop;
        private System.Windows.Forms.Panel panelChart;
        private DevExpress.XtraEditors.LabelControl labelControl42;
        private DevExpress.XtraEditors.ImageComboBoxEdit cmbAggregationType;
        private DevExpress.XtraEditors.ImageComboBoxEdit cmbShowType;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.Utils.ToolTipController tooltipPoint;
        private System.Windows.Forms.Label label1;

        #region helper class

        /// <summary>
        /// Turns a hovered series' screen points into a closed polygon outline for the Daily-mode
        /// overlay.
        /// </summary>
        private static class DiagramToPointHelper
        {

            /// <summary>
            /// Insertion sort by ascending X. With X values 5, 2, 8, 3 the list grows [5] → [2,5] →
            /// [2,5,8] → [2,3,5,8]. A point whose X equals the current first X goes to the front.
            /// </summary>
            public static List<Point> Sort(List<Point> cluster)
            {
                var sortedCluster = new List<Point>();
                // An empty input gives an empty list, which CustomPaint then does not draw.
                if (cluster.Count == 0)
                    return sortedCluster;
                sortedCluster.Add(cluster[0]);
                for (var i = 1; i < cluster.Count; i++)
                {
                    if (sortedCluster[0].X >= cluster[i].X)
                        sortedCluster.Insert(0, cluster[i]);
                    else if (sortedCluster[sortedCluster.Count - 1].X <= cluster[i].X)
                        sortedCluster.Insert(sortedCluster.Count, cluster[i]);
                    else
                    {
                        for (var idx = 0; idx < sortedCluster.Count - 1; idx++)
                        {
                            if (sortedCluster[idx].X <= cluster[i].X && sortedCluster[idx + 1].X >= cluster[i].X)
                            {
                                sortedCluster.Insert(idx + 1, cluster[i]);
                                break;
                            }
                        }
                    }
                }
                return sortedCluster;
            }

            /// <summary>
            /// Starts at the leftmost point, walks right along one arc and back left along the
            /// other, and ends at the leftmost point again. One point gives [p0, p0]; two points
            /// give [p0, p1, p0].
            /// </summary>
            public static List<Point> CreateClosedCircuit(List<Point> sortedCluster)
            {
                var points = new List<Point>();

                if (sortedCluster.Count == 0)
                    return points;

                points.Add(sortedCluster[0]);

                CreateUpperArc(sortedCluster, points);
                CreateBottomArc(sortedCluster, points);
                return points;
            }

            /// <summary>
            /// Here cluster is the sorted input and sortedCluster is the outline being built.
            /// Walking left to right, a point is kept only if every point after it has a Y smaller
            /// than the line from the last kept point to it, taken at that point's X. The rightmost
            /// point is always added.
            /// </summary>
            private static void CreateUpperArc(List<Point> cluster, List<Point> sortedCluster)
            {
                for (var i = 1; i < cluster.Count; i++)
                {
                    if (i + 1 == cluster.Count)
                    {
                        sortedCluster.Add(cluster[i]);
                        return;
                    }
                    var inLine = false;
                    float startX = sortedCluster[sortedCluster.Count - 1].X;
                    float startY = sortedCluster[sortedCluster.Count - 1].Y;
                    float endX = cluster[i].X;
                    float endY = cluster[i].Y;
                    // When the candidate shares the last kept point's X, no slope exists; it is
                    // kept only if its Y is larger.
                    if (endX == startX)
                    {
                        if (startY < endY)
                            inLine = true;
                    }
                    else
                    {
                        for (var idx = i + 1; idx < cluster.Count; idx++)
                        {
                            // The line's Y at the later point's X; the cast to double keeps the
                            // slope fractional for integer pixel coordinates.
                            if (cluster[idx].Y >= (double)(cluster[idx].X - startX) * (endY - startY) / (endX - startX) + startY)
                            {
                                inLine = false;
                                break;
                            }
                            // Set only after a later point passes the test, so the flag ends true
                            // only if none of the later points fails.
                            inLine = true;
                        }
                    }
                    if (inLine)
                        sortedCluster.Add(cluster[i]);
                }
            }

            /// <summary>
            /// Mirror of CreateUpperArc, walking right to left from the last point: a point is kept
            /// only if every point before it has a Y larger than the line from the last kept point
            /// to it. The leftmost point is always added, closing the polygon.
            /// </summary>
            private static void CreateBottomArc(List<Point> cluster, List<Point> sortedCluster)
            {
                for (var i = cluster.Count - 1; i >= 0; i--)
                {
                    if (i == 0)
                    {
                        sortedCluster.Add(cluster[i]);
                        return;
                    }
                    var inLine = false;
                    float startX = sortedCluster[sortedCluster.Count - 1].X;
                    float startY = sortedCluster[sortedCluster.Count - 1].Y;
                    float endX = cluster[i].X;
                    float endY = cluster[i].Y;
                    if (endX == startX)
                    {
                        // Here the same-X candidate is kept only if its Y is smaller than the last
                        // kept point's.
                        if (startY > endY)
                            inLine = true;
                    }
                    else
                    {
                        for (var idx = i - 1; idx >= 0; idx--)
                        {
                            if (cluster[idx].Y <=
                                (double)(cluster[idx].X - startX) * (endY - startY) / (endX - startX) + startY)
                            {
                                inLine = false;
                                break;
                            }
                            inLine = true;
                        }
                    }
                    if (inLine)
                        sortedCluster.Add(cluster[i]);
                }
            }

        }

        #endregion

        /// <summary>
        /// Shows or hides the loading circle, re-invoking itself on the control's thread when
        /// called from another thread.
        /// </summary>
        private static void Loading(Control control, LoadingCircleDriver driver, bool isShow)
        {
            if (control.InvokeRequired)
            {
                control.Invoke(new Action<Control, LoadingCircleDriver, bool>(Loading), control, driver, isShow);
                return;
            }
            if (isShow)
                driver.ShowLoading();
            else
            {
                driver.HideLoading();
            }
        }

        /// <summary>
        /// Rebuilds the Daily-mode chart from a caller-supplied table: one series per object with a
        /// point per matching row, plus an AccountAverage triangle from the provider. Does nothing
        /// unless the control is in Daily mode and both the table and a non-empty array are given.
        /// </summary>
        public void BindDailyChart(DataTable basicDataTable, SEMObjectBase[] semObjs)
        {
            lock (syncObj)
            {
                if (this.ChartType == ChartType.Daily)
                {
                    if (basicDataTable == null || semObjs == null || semObjs.Length == 0)
                    {
                        return;
                    }
                    if (bindingObjects != semObjs)
                        bindingObjects = semObjs;
                    // Stored so Refresh can rebind the same table after a metric change.
                    this.performanceTable = basicDataTable;
                    var seriesList = new List<Series>();

                    //插入一点后台计算的工作
                    Loading(this, circle, true);
                    loadDailyThread = ThreadWorker.Start(() =>
                    {
                        var firstObj = semObjs.First();
                        // The average comes from the first object's account and detail type, so
                        // all objects are assumed to share them.
                        var avageValues = GetCenterPointKPI(firstObj.AccountId, firstObj.ObjectDetailType, SelectedType.ToString());
                        ClearSeries();
                        hottrackedSeries = null;
                        // Cleared together with the series so indexes restart at 0 and match the
                        // new series order.
                        seriesOrderMapping.Clear();
                        int index = 0;

                        foreach (var semObj in semObjs)
                        {
                            var series = new Series(semObj.Name, ViewType.Point);
                            series.ArgumentScaleType = ScaleType.Numerical;
                            series.Label.Visible = false;

                            // The table must contain ID, TotalCost, the metric column named by
                            // SelectedType, and a date column; rows whose ID matches no object are
                            // ignored.
                            foreach (var row in basicDataTable.Select("ID = " + GetObjID(semObj)))
                            {
                                // The cost gives the numeric X and the metric gives Y, the same
                                // orientation as Total mode.
                                series.Points.Add(new SeriesPoint(row["TotalCost"], row[SelectedType.ToString()])
                                { Tag = new SEMObjectPerformance(semObj, Convert.ToDateTime(row["date"])) });
                            }
                            // Indexes follow the order of semObjs and decide each series' palette
                            // color in the hover outline.
                            seriesOrderMapping.Add(series, index++);
                            seriesList.Add(series);
                        }

                        var avgSeries = new Series("AccountAverage", ViewType.Point);
                        var seriesView = avgSeries.View as PointSeriesView;
                        seriesView.PointMarkerOptions.Kind = MarkerKind.Triangle;
                        // The average marker is a triangle two units larger than the default so it
                        // stands out.
                        seriesView.PointMarkerOptions.Size = seriesView.PointMarkerOptions.Size + 2;
                        avgSeries.ArgumentScaleType = ScaleType.Numerical;
                        avgSeries.Label.Visible = false;
                        avgSeries.Points.Add(new SeriesPoint(avageValues.Key, avageValues.Value));
                        seriesList.Add(avgSeries);
                    }, completedArgs =>
                    {
                        // No crosshair lines are passed; Daily mode has no quadrants.
                        BindPointChart(seriesList,
                            GetSpentText(semObjs.First().SearchEngineID),
                            cmbShowType.Text,
                            null,
                            null);
                        Loading(this, circle, false);
                    });
                }
            }
        }

        /// <summary>
        /// Swaps the chart contents on the UI thread: clears series and lines, sets axis titles,
        /// adds the new series and, when given, the constant lines. BeginInit and EndInit batch the
        /// changes into one redraw.
        /// </summary>
        private void BindPointChart(List<Series> series,
            String xText, String yText, ConstantLine xLine, ConstantLine yLine)
        {
            if (chartCtrCustomPointChart.InvokeRequired)
            {
                chartCtrCustomPointChart.Invoke(
                    new MethodInvoker(() => BindPointChart(series, xText, yText, xLine, yLine)));
                return;
            }
            // The mouse and paint handlers skip work while this flag is set, so they never see a
            // half-built chart.
            isChartInitiazing = true;
            chartCtrCustomPointChart.SuspendLayout();
            chartCtrCustomPointChart.BeginInit();
            ClearSeries();
            ClearSeries();
            diagram.AxisX.Title.Text = xText;
            diagram.AxisY.Title.Text = yText;
            chartCtrCustomPointChart.Series.AddRange(series.ToArray());
            if (xLine != null)
                diagram.AxisX.ConstantLines.Add(xLine);
            if (yLine != null)
                diagram.AxisY.ConstantLines.Add(yLine);
            // Cleared before EndInit so the paint that EndInit triggers draws the overlays.
            isChartInitiazing = false;
            chartCtrCustomPointChart.EndInit();
            chartCtrCustomPointChart.ResumeLayout();
        }

        /// <summary>
        /// Chooses the mode from the detail type: ad-, keyword- and placement-level types and the
        /// ad-group or ad breakdowns use Total, and every other type uses Daily.
        /// </summary>
        public SEMObjectDetailType DetailType
        {
            get { return detailType; }
            set
            {
                detailType = value;
                switch (value)
                {
                    case SEMObjectDetailType.TextAd:
                    case SEMObjectDetailType.Keyword:
                    case SEMObjectDetailType.Placement:
                    case SEMObjectDetailType.TextAdBasicReport:
                    case SEMObjectDetailType.KeywordBasicReport:
                    case SEMObjectDetailType.AdGroupMetricsBreakdown:
                    case SEMObjectDetailType.AdMetricsBreakdown:
                        {
                            // Writes the field directly, which skips the Refresh that the
                            // ChartType setter would run, so the caller must bind afterward.
                            chartType = ChartType.Total;
                            break;
                        }
                    default:
                        {
                            chartType = ChartType.Daily;
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Rebinds the last stored objects in the current mode; in Daily mode the stored table is
        /// reused.
        /// </summary>
        public void Refresh(bool needReload)
        {
            lock (syncObj)
            {
                if (needReload)
                    LoadData();

                // Reads the field rather than the property; both give the same value, and the bind
                // methods check the mode again themselves.
                if (chartType == ChartType.Total)
                    BindTotalChart(bindingObjects);
                else
                    BindDailyChart(performanceTable, bindingObjects);
            }
        }
    }
}
