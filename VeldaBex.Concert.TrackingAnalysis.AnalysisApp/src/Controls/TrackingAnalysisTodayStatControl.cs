/*
 * Shows the current account's hourly statistics for today next to yesterday's: a chart with one
 * series per day for a single chosen indicator, and a grid of today's 24 hourly rows with a footer
 * of totals. The Load handler calls BindData, which runs ReloadData on a ThreadWorker to fetch
 * both days and pad them to 24 hours. Its completion callback turns the tables into chart members
 * and a grid table, then binds both views. The radio buttons pick the chart indicator by matching
 * their text to an indicator Description and rebind only the chart. RefreshControl repeats the
 * load, but only after the first load has completed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraCharts;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using VeldaBex.Search.Presentation.Controls;
using VeldaBex.Threading;
using VeldaBex.Concert.TrackingAnalysis.Business;
using VeldaBex.Concert.TrackingAnalysis.Common;
using VeldaBex.Concert.TrackingAnalysis.Provider;
using VeldaBex.Concert.Common;
using VeldaBex.Concert.Reporting.Controls;
using DevExpress.Utils;

namespace VeldaBex.Concert.TrackingAnalysis.AnalysisApp.Controls
{
    public partial class TrackingAnalysisTodayStatControl : UserControl
    {
        #region Private Fields

        /// <summary>
        /// Set to true by the first load's completion callback, even when that load was cancelled
        /// or failed. Until then RefreshControl does nothing.
        /// </summary>
        private bool isLoaded;
        /// <summary>
        /// Raw hourly tables for yesterday and today. ReloadData writes them from the worker, and
        /// the completion callback reads them. Each holds 24 hours after padding, unless the
        /// provider returned null.
        /// </summary>
        private DataTable dtYesterday;
        private DataTable dtToday;
        /// <summary>
        /// Chart data built by LoadChartData from the two tables, with one member per table row.
        /// </summary>
        private List<AnalysisReportMember> yesterdayMember;
        private List<AnalysisReportMember> todayMember;
        /// <summary>
        /// Sorted copy of today's table with an extra TimeRange column. It feeds the grid, and the
        /// grid's custom summaries add their product columns to it.
        /// </summary>
        private DataTable gridDataSource;

        //chart data
        protected ChartInitializer globalChartInitializer;
        /// <summary>
        /// Built on top of globalChartInitializer in InitializeChartInitializer.
        /// </summary>
        protected ChartInitializer generalChartInitializer;
        protected SeriesBuilder<DateTime, double> lineSeriesBuilder;
        protected SeriesBuilder<DateTime, double> areaDateSeriesBuilder;
        /// <summary>
        /// Taken by name from the designer-built chart each time RefreshChartData runs.
        /// </summary>
        private Series seriesYesterday;
        private Series seriesToday;

        /// <summary>
        /// Filled lazily by the IndicatorList getter.
        /// </summary>
        private List<AnalysisReportIndicator> indicatorList;
        /// <summary>
        /// Set by the radio handler. RefreshChartData reads its Key, PropertyName and Description,
        /// so it must be set before that method runs.
        /// </summary>
        private AnalysisReportIndicator selectedIndicator;
        /// <summary>
        /// Overlays shown when BindData starts and hidden in its completion callback.
        /// </summary>
        private LoadingCircleDriver chartLoadingCircle;
        private LoadingCircleDriver gridLoadingCircle;

        /// <summary>
        /// The latest load worker. BindData cancels it if it is still running, so only the newest
        /// load binds its data.
        /// </summary>
        private ICancelableThreadWorker loadThreadWorker;
        private ToolTipController toolTipController;

        #endregion Private Fields

        public TrackingAnalysisTodayStatControl()
        {
            // InitializeComponent must run first, because the later steps use the designer's
            // controls. InitializeGridControl also reads IndicatorList to build its columns.
            InitializeComponent();
            InitializeToolTipController();
            InitializeChartInitializer();
            InitializeChartSeriesBuilder();
            InitializeGridControl();

            // Hovering the chart shows the hovered point's value as a hint.
            chartControl.ObjectHotTracked += new HotTrackEventHandler(chartControl_ObjectHotTracked);

            // All five buttons share one handler, which finds the indicator from the sender's
            // text.
            rbtnPV.CheckedChanged += new EventHandler(radioButton_CheckedChanged);
            rbtnUV.CheckedChanged += new EventHandler(radioButton_CheckedChanged);
            rbtnIP.CheckedChanged += new EventHandler(radioButton_CheckedChanged);
            rbtnBounceRate.CheckedChanged += new EventHandler(radioButton_CheckedChanged);
            rbtnDuration.CheckedChanged += new EventHandler(radioButton_CheckedChanged);

            this.Load += new EventHandler(TrackingAnalysisTodayStatControl_Load);

            trackingAnalysisGridControl.AnalysisType = TrackingAnalysisType.Hour;

            // Overlays are attached to the chart and to the grid so each view shows its own
            // loading state.
            chartLoadingCircle = LoadingCircleDriver.GetLoadingCircle(chartControl);
            chartLoadingCircle.SetLoadingText("正在加载数据...");

            gridLoadingCircle = LoadingCircleDriver.GetLoadingCircle(trackingAnalysisGridControl);
            gridLoadingCircle.SetLoadingText("正在加载数据...");
        }

        #region Protected Properties

        /// <summary>
        /// Built once, on first read, with six indicators in the order Visit, PV, UV, IP,
        /// BounceRate, Duration. This order is the order of the grid columns after TimeRange. The
        /// same list sets which fields FillDataSourceEmptyRow zeroes, and it is where the radio
        /// handler looks up indicators. Visit has no radio button, so it only appears in the grid.
        /// </summary>
        protected virtual List<AnalysisReportIndicator> IndicatorList
        {
            get
            {
                if (indicatorList == null)
                {
                    indicatorList = new List<AnalysisReportIndicator>();

                    indicatorList.Add(AnalysisReportIndicator.Visit);
                    indicatorList.Add(AnalysisReportIndicator.PV);
                    indicatorList.Add(AnalysisReportIndicator.UV);
                    indicatorList.Add(AnalysisReportIndicator.IP);
                    indicatorList.Add(AnalysisReportIndicator.BounceRate);
                    indicatorList.Add(AnalysisReportIndicator.Duration);
                }
                return indicatorList;
            }
        }

        #endregion Protected Properties
        #region Private Methods

        /// <summary>
        /// 初始化图表绘制对象
        /// </summary>
        private void InitializeChartInitializer()
        {
            globalChartInitializer = new GlobalChartInitializer();
            generalChartInitializer = new GeneralChartInitializer(globalChartInitializer);
        }

        /// <summary>
        /// 初始化图表数据展现对象
        /// </summary>
        private void InitializeChartSeriesBuilder()
        {
            lineSeriesBuilder = new LineSeriesBuilder();
            areaDateSeriesBuilder = new AreaDateSeriesBuilder();
        }        

        /// <summary>
        /// 初始化ToolTipController对象
        /// </summary>
        private void InitializeToolTipController()
        {
            // Hint style for the chart hover tooltips.
            toolTipController = new ToolTipController();
            toolTipController.ShowBeak = true;
            toolTipController.Rounded = true;
            toolTipController.ShowShadow = true;
            toolTipController.ToolTipLocation = ToolTipLocation.LeftBottom;
        }

        /// <summary>
        /// 初始化表格
        /// </summary>
        private void InitializeGridControl()
        {
            // Turns on the footer and routes its totals through CustomSummaryCalculate and its
            // painting through CustomDrawFooterCell. colIndex only grows for visible columns, so
            // visible indexes stay contiguous even when an indicator is hidden.
            GridView view = trackingAnalysisGridControl.GridControl.MainView as GridView;
            view.Appearance.FooterPanel.TextOptions.HAlignment = HorzAlignment.Far;
            view.OptionsView.ShowFooter = true;
            view.CustomSummaryCalculate += new DevExpress.Data.CustomSummaryEventHandler(gridView_CustomSummaryCalculate);
            view.CustomDrawFooterCell += new FooterCellCustomDrawEventHandler(gridView_CustomDrawFooterCell);
            view.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(gridView_CustomDrawCell);

            int colIndex = 0;

            // Time Range Column
            var colTimeRange = new GridColumn()
            {
                Caption = AnalysisReportIndicator.TimeRange.Description,
                FieldName = AnalysisReportIndicator.TimeRange.Key,
                SummaryItem =
                {
                    FieldName = AnalysisReportIndicator.TimeRange.Key,
                    SummaryType = DevExpress.Data.SummaryItemType.Custom,
                    DisplayFormat = "合计"
                },
                VisibleIndex = colIndex++,
                FieldNameSortGroup = AnalysisReportIndicator.Date.Key,
                SortOrder = DevExpress.Data.ColumnSortOrder.Descending,
                OptionsColumn = { AllowShowHide = false }
            };
            // TimeRange is a custom summary that CustomSummaryCalculate never fills. Its display
            // format has no placeholder, so its footer cell shows just the literal total label.
            // The column sorts by Date, descending.
            view.Columns.Add(colTimeRange);

            GridColumn gridColumn = null;
            foreach (AnalysisReportIndicator indicator in IndicatorList)
            {
                gridColumn = new GridColumn()
                {
                    Caption = indicator.Description,
                    DisplayFormat =
                    {
                        FormatType = DevExpress.Utils.FormatType.Custom,
                        FormatString = TrackingAnalysisUtils.GetReportIndicatorFormat(indicator.Key)
                    },
                    FieldName = indicator.Key,
                    SummaryItem = { FieldName = indicator.Key }
                };
                // Bounce rate and duration are per-hour averages, so adding them up gives no
                // useful total. For these two, CustomSummaryCalculate computes a visit-weighted
                // average, and every other indicator is summed.
                if (indicator.Key == AnalysisReportIndicator.BounceRate.Key || indicator.Key == AnalysisReportIndicator.Duration.Key)
                {
                    gridColumn.SummaryItem.DisplayFormat = "{0:" + TrackingAnalysisUtils.GetReportIndicatorFormat(indicator.Key) + "}";
                    gridColumn.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Custom;
                }
                else
                {
                    gridColumn.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                }

                // Hidden indicators still get a column, with no visible index, so their data stays
                // bound but is not shown.
                if (indicator.Visible)
                {
                    gridColumn.VisibleIndex = colIndex++;
                }
                else
                {
                    gridColumn.Visible = false;
                }
                gridColumn.OptionsColumn.AllowShowHide = false;
                view.Columns.Add(gridColumn);
            }
        }

        /// <summary>
        /// 自定义汇总
        /// </summary>
        private void gridView_CustomSummaryCalculate(object sender, DevExpress.Data.CustomSummaryEventArgs e)
        {
            // Acts only at the Finalize stage, ignoring the per-row calls, and computes the whole
            // total from the underlying DataTable. DataView.Table is the full table, so the total
            // uses every row whatever the view filters.
            GridView view = sender as GridView;

            GridSummaryItem item = e.Item as GridSummaryItem;
            if (item == null) return;

            if (item.SummaryType == DevExpress.Data.SummaryItemType.Custom &&
                (e.SummaryProcess == DevExpress.Data.CustomSummaryProcess.Finalize))
            {
                DataTable table = ((DataView)view.DataSource).Table;
                if (item.FieldName == AnalysisReportIndicator.BounceRate.Key)
                {
                    double bounceRate = 0;
                    // The product column is an expression column added once per table and reused
                    // on later summaries. It stays on gridDataSource until that table is replaced.
                    if (!table.Columns.Contains("NFBRproduct"))
                    {
                        //为table添加临时column
                        var newColumn = new DataColumn("NFBRproduct", typeof(double), string.Format("[{0}]*[{1}]",
                            AnalysisReportIndicator.Visit.Key, AnalysisReportIndicator.BounceRate.Key));
                        table.Columns.Add(newColumn);
                    }
                    //求总计跳出率                    
                    object sumValue = table.Compute(string.Format("SUM(NFBRproduct)/SUM({0})",
                        AnalysisReportIndicator.Visit.Key), null);
                    // Weighted by visits. For example, visits 100 and 300 with bounce rates 0.5
                    // and 0.1 give products 50 and 30, so the total is (50+30)/400 = 0.2, not the
                    // plain mean 0.3. A DBNull or NaN result becomes 0.
                    bounceRate = double.IsNaN((double)(sumValue is DBNull ? 0d : sumValue)) ? 0 :
                        (double)(sumValue is DBNull ? 0d : sumValue);
                    e.TotalValue = bounceRate;
                }
                else if (item.FieldName == AnalysisReportIndicator.Duration.Key)
                {
                    double duration = 0;
                    if (!table.Columns.Contains("NFDURproduct"))
                    {
                        //为table添加临时column
                        var newColumn = new DataColumn("NFDURproduct", typeof(double), string.Format("[{0}]*[{1}]",
                            AnalysisReportIndicator.Visit.Key, AnalysisReportIndicator.Duration.Key));
                        table.Columns.Add(newColumn);
                    }
                    //求总计平均停留时长
                    object sumValue = table.Compute(string.Format("SUM(NFDURproduct)/SUM({0})",
                        AnalysisReportIndicator.Visit.Key), null);
                    // Same visit weighting as bounce rate. Here the total is turned into a
                    // formatted duration string, whereas the bounce rate total stays numeric and
                    // is formatted by its DisplayFormat.
                    duration = double.IsNaN((double)(sumValue is DBNull ? 0d : sumValue)) ? 0 :
                        (double)(sumValue is DBNull ? 0d : sumValue);
                    e.TotalValue = TrackingAnalysisUtils.GetDurationTimeFormatString(duration);
                }
            }
        }

        /// <summary>
        /// 自绘底部统计行
        /// </summary>
        private void gridView_CustomDrawFooterCell(object sender, FooterCellCustomDrawEventArgs e)
        {
            // Draws a light-gray line on the right edge of each footer cell except the last column
            // in the Columns collection. The trailing space keeps the text off the edge, since the
            // footer is right-aligned. Handled stops the default drawing.
            GridView view = trackingAnalysisGridControl.GridControl.MainView as GridView;
            Rectangle rect = e.Bounds;
            if (e.Column != view.Columns[view.Columns.Count - 1])
            {
                e.Graphics.DrawLine(e.Cache.GetPen(Color.LightGray, 1), rect.X + rect.Width, rect.Y, rect.X + rect.Width, rect.Y + rect.Height);
            }
            e.Appearance.DrawString(e.Cache, e.Info.DisplayText + " ", rect);
            e.Handled = true;
        }

        /// <summary>
        /// 自绘表格单元格
        /// </summary>
        private void gridView_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            // Changes only the shown text. The cell value stays numeric, so sorting and the
            // weighted summary still use the raw number.
            if (e.Column.FieldName == AnalysisReportIndicator.Duration.Key)
            {
                int seconds = Convert.ToInt32(e.CellValue);
                e.DisplayText = TrackingAnalysisUtils.GetDurationTimeFormatString(seconds);
            }
        }

        /// <summary>
        /// 重新加载数据
        /// </summary>
        private void BindData()
        {
            // The overlays go up before the worker starts, and the completion callback takes them
            // down whatever the outcome.
            chartLoadingCircle.ShowLoading();
            gridLoadingCircle.ShowLoading();

            if (loadThreadWorker != null && loadThreadWorker.Status == ThreadWorkerStatus.Running)
            {
                loadThreadWorker.Cancel();
            }

            // ReloadData runs on the worker. The second delegate binds the results, each view
            // building its data before refreshing, and only when the run was neither cancelled nor
            // failed. Errors are passed to ExceptionUtils.
            loadThreadWorker = ThreadWorker.Start(delegate
            {
                ReloadData();
            },
            delegate(ThreadWorkerCompletedEventArg args)
            {
                chartLoadingCircle.HideLoading();
                gridLoadingCircle.HideLoading();

                if (!isLoaded)
                {
                    isLoaded = true;
                }

                if (!args.IsCancelled)
                {
                    if (args.Error == null)
                    {
                        LoadChartData();
                        RefreshChartData();

                        LoadGridData();
                        RefreshGridData();
                    }
                    else
                    {
                        ExceptionUtils.HandleException(args.Error);
                    }
                }
            });
        }

        /// <summary>
        /// 从数据层读取数据
        /// </summary>
        private void ReloadData()
        {
            // yesterday is midnight of the previous day, while now includes the current time. Each
            // is passed as both the start and the end of its query.
            DateTime yesterday = DateTime.Now.Date.AddDays(-1);
            DateTime now = DateTime.Now;

            var trackingAnalysisProvider = new TrackingAnalysisProvider();
            dtYesterday = trackingAnalysisProvider.GetHourlyReport((int)AnalysisBll.CurrentAccount.ID, yesterday, yesterday);
            dtToday = trackingAnalysisProvider.GetHourlyReport((int)AnalysisBll.CurrentAccount.ID, now, now);

            FillDataSourceEmptyRow(dtYesterday);
            FillDataSourceEmptyRow(dtToday);
        }

        /// <summary>
        /// 填充没有数据的时间段为0值
        /// </summary>
        private void FillDataSourceEmptyRow(DataTable table)
        {
            // A null table is left as is. For each hour from 0 to 23 the rows are scanned for a
            // matching Hour. Each missing hour gets a row with that hour, today's date, the
            // account ID in "uid_360" and 0 for every indicator. For example, a table holding
            // hours 0–9 gains 14 rows for hours 10–23. New rows are added after the scan and go at
            // the end of Rows. The hour sort is applied only to DefaultView, and only when rows
            // were added.
            if (table == null) return;

            var newRowCollection = new List<DataRow>();
            for (int i = 0; i < 24; i++)
            {
                bool isEmpty = true;
                foreach (DataRow dr in table.Rows)
                {
                    if (i == (int)dr[AnalysisReportIndicator.Hour.Key])
                    {
                        isEmpty = false;
                        break;
                    }
                }
                if (isEmpty)
                {
                    DataRow newRow = table.NewRow();
                    newRow[AnalysisReportIndicator.Date.Key] = DateTime.Today;
                    newRow[AnalysisReportIndicator.Hour.Key] = i;
                    newRow["uid_360"] = AnalysisBll.CurrentAccount.ID;
                    foreach (AnalysisReportIndicator ind in IndicatorList)
                    {
                        newRow[ind.Key] = 0;
                    }
                    newRowCollection.Add(newRow);
                }
            }
            if (newRowCollection.Any())
            {
                foreach (DataRow dr in newRowCollection)
                {
                    table.Rows.Add(dr);
                }
                // 设置排序列
                table.DefaultView.Sort = AnalysisReportIndicator.Hour.Key;
            }
        }

        /// <summary>
        /// 加载图表绑定数据
        /// </summary>
        private void LoadChartData()
        {
            // Rebuilt from scratch on each load. A null table gives an empty list.
            yesterdayMember = new List<AnalysisReportMember>();
            todayMember = new List<AnalysisReportMember>();

            if (dtYesterday != null)
            {
                foreach (DataRow dr in dtYesterday.Rows)
                {
                    var member = BuildAnalysisDataMember(dr);
                    yesterdayMember.Add(member);
                }
            }

            if (dtToday != null)
            {
                foreach (DataRow dr in dtToday.Rows)
                {
                    var member = BuildAnalysisDataMember(dr);
                    todayMember.Add(member);
                }
            }
        }

        /// <summary>
        /// 加载表格绑定数据
        /// </summary>
        private void LoadGridData()
        {
            // If today's table is null, gridDataSource keeps its previous value. ToTable copies
            // the sorted view, so the new column and the sort leave dtToday untouched.
            if (dtToday == null) return;
            var dv = dtToday.AsDataView();
            dv.Sort = AnalysisReportIndicator.Hour.Key;
            gridDataSource = dv.ToTable();

            DataColumn dc = new DataColumn();
            dc.ColumnName = AnalysisReportIndicator.TimeRange.Key;
            dc.DataType = typeof(string);
            gridDataSource.Columns.Add(dc);
            // Placed at ordinal 1, right after the first column of the copied table.
            dc.SetOrdinal(1);

            foreach (DataRow dr in gridDataSource.Rows)
            {
                // Date plus Hour gives the start of the slot, and 59 minutes later is its end. For
                // example, Hour 14 gives "14:00-14:59".
                DateTime startTime = ((DateTime)dr[AnalysisReportIndicator.Date.Key]).AddHours((int)dr[AnalysisReportIndicator.Hour.Key]);
                DateTime endTime = startTime.AddMinutes(59);
                dr[AnalysisReportIndicator.TimeRange.Key] = string.Format("{0}-{1}", startTime.ToString("HH:mm"), endTime.ToString("HH:mm"));
            }
        }

        /// <summary>
        /// StartTime is today's date plus the row's hour for both days, so yesterday's and today's
        /// points share the x values 00:00–23:00 and overlay each other. For example, Hour 9
        /// becomes today at 09:00. Visit is not carried over.
        /// </summary>
        private static AnalysisReportMember BuildAnalysisDataMember(DataRow dr)
        {
            return new AnalysisReportMember()
            {
                StartTime = Convert.ToDateTime(DateTime.Now.Date.AddHours((int)dr[AnalysisReportIndicator.Hour.Key])),
                PV = Convert.ToInt64(dr[AnalysisReportIndicator.PV.Key]),
                UV = Convert.ToInt64(dr[AnalysisReportIndicator.UV.Key]),
                IP = Convert.ToInt64(dr[AnalysisReportIndicator.IP.Key]),
                BounceRate = Convert.ToDouble(dr[AnalysisReportIndicator.BounceRate.Key]),
                Duration = Convert.ToInt64(dr[AnalysisReportIndicator.Duration.Key])
            };
        }

        /// <summary>
        /// 刷新图表控件绑定的数据
        /// </summary>
        private void RefreshChartData()
        {
            // The chart reads the value named by selectedIndicator.PropertyName from each member.
            // The legend text is built from the indicator's Description.
            seriesYesterday = chartControl.Series["Series Yesterday"];
            seriesYesterday.DataSource = yesterdayMember;
            seriesYesterday.ArgumentDataMember = "StartTime";
            seriesYesterday.ArgumentScaleType = ScaleType.DateTime;
            seriesYesterday.PointOptions.ArgumentDateTimeOptions.Format = DateTimeFormat.Custom;
            seriesYesterday.PointOptions.ArgumentDateTimeOptions.FormatString = "HH:mm";
            seriesYesterday.ValueDataMembers.AddRange(new string[] { selectedIndicator.PropertyName });
            seriesYesterday.LegendText = string.Format("昨日{0}", selectedIndicator.Description);

            seriesToday = chartControl.Series["Series Today"];
            seriesToday.DataSource = todayMember;
            seriesToday.ArgumentDataMember = "StartTime";
            seriesToday.ArgumentScaleType = ScaleType.DateTime;
            seriesToday.PointOptions.ArgumentDateTimeOptions.Format = DateTimeFormat.Custom;
            seriesToday.PointOptions.ArgumentDateTimeOptions.FormatString = "HH:mm";
            seriesToday.ValueDataMembers.AddRange(new string[] { selectedIndicator.PropertyName });
            seriesToday.LegendText = string.Format("今日{0}", selectedIndicator.Description);

            XYDiagram xyDiagram = chartControl.Diagram as XYDiagram;
            if (xyDiagram == null) return;

            xyDiagram.AxisX.DateTimeOptions.Format = DateTimeFormat.Custom;
            xyDiagram.AxisX.DateTimeOptions.FormatString = "HH:mm";

            // 设置数字格式
            if (string.Compare(selectedIndicator.Key, AnalysisReportIndicator.BounceRate.Key, StringComparison.InvariantCultureIgnoreCase) == 0)
            {
                xyDiagram.AxisY.NumericOptions.Format = NumericFormat.Percent;
                seriesYesterday.PointOptions.ValueNumericOptions.Format = NumericFormat.Percent;
                seriesToday.PointOptions.ValueNumericOptions.Format = NumericFormat.Percent;
            }
            else
            {
                xyDiagram.AxisY.NumericOptions.Format = NumericFormat.General;
                seriesYesterday.PointOptions.ValueNumericOptions.Format = NumericFormat.General;
                seriesToday.PointOptions.ValueNumericOptions.Format = NumericFormat.General;
            }
        }

        /// <summary>
        /// 刷新表格控件绑定的数据
        /// </summary>
        private void RefreshGridData()
        {
            // Both properties get the same table instance.
            trackingAnalysisGridControl.OriginalDataSource = gridDataSource;
            trackingAnalysisGridControl.DataSource = gridDataSource;
        }

        #endregion Private Methods

        #region Public Methods

        /// <summary>
        /// 刷新数据
        /// </summary>
        public void RefreshControl()
        {
            // Before the first load finishes this does nothing, which leaves the first load to the
            // Load handler.
            if (isLoaded)
            {
                BindData();
            }
        }        

        #endregion Public Methods
        #region Event Handlers

        /// <summary>
        /// 图块ToolTip处理
        /// </summary>
        private void chartControl_ObjectHotTracked(object sender, HotTrackEventArgs e)
        {            
            // Only series points show a hint, and any other hovered object hides it. The indicator
            // is found from the series' first value member. The default format "N0" shows 1234.6
            // as "1,235", bounce rate uses "P2" so 0.1234 shows as "12.34%", and duration uses the
            // shared duration formatter.
            SeriesPoint point = e.AdditionalObject as SeriesPoint;
            if (point != null)
            {
                double value = point.Values[0];
                string displayValue = string.Format("{0:N0}", value);
                if (e.HitInfo.Series.ValueDataMembers[0] == AnalysisReportIndicator.BounceRate.PropertyName)
                {
                    displayValue = string.Format("{0:P2}", value);
                }
                else if (e.HitInfo.Series.ValueDataMembers[0] == AnalysisReportIndicator.Duration.PropertyName)
                {
                    displayValue = TrackingAnalysisUtils.GetDurationTimeFormatString(value);
                }
                toolTipController.ShowHint(displayValue);
            }
            else
            {
                toolTipController.HideHint();
            }
        }

        /// <summary>
        /// 页面加载
        /// </summary>
        private void TrackingAnalysisTodayStatControl_Load(object sender, EventArgs e)
        {
            // Starts the load, then checks PV. Checking PV fires CheckedChanged, which sets
            // selectedIndicator and refreshes the chart.
            BindData();
            rbtnPV.Checked = true;
        }

        private void radioButton_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rbtn = sender as RadioButton;
            if (rbtn != null)
            {
                // First throws if no indicator Description equals the button's text, so button
                // texts and Descriptions must stay in step. Only the chart is rebound, because the
                // grid already shows every indicator.
                selectedIndicator =
                    this.IndicatorList.First(i => i.Description == rbtn.Text);
                RefreshChartData();
            }
        }

        #endregion Event Handlers
    }
}
