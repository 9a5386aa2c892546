/*
 * Shows visit statistics grouped by region as a chart plus a master-detail grid of provinces with
 * their cities, with an optional per-day breakdown. The constructor builds the grid's province
 * columns and a city detail view linked through a relation named by the City key. BindData creates
 * fresh province and city tables in two DataSets, one joined on province and one on date and
 * province, then calls the base binding. ReloadData fetches one city report, and LoadDataTable
 * aggregates it into the chart table and the four grid tables. ReloadDataCallBack then redraws the
 * chart and grid unless the load was cancelled, and RefreshGridControl binds the daily or the
 * totals DataSet according to DailyAnalysis.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using VeldaBex.Concert.Common;
using VeldaBex.Concert.TrackingAnalysis.Business;
using VeldaBex.Concert.TrackingAnalysis.Common;
using VeldaBex.Concert.TrackingAnalysis.Provider;
using VeldaBex.Search.Presentation.Controls;
using VeldaBex.Threading;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

#endregion

namespace VeldaBex.Concert.TrackingAnalysis.AnalysisApp.Controls
{
    /// <summary>
    /// 地域分析
    /// </summary>
    public class TrackingAnalysisRegionControl : TrackingAnalysisControlBase
    {
        #region 字段

        /// <summary>
        /// Raw report last fetched by ReloadData; every aggregated table is built from it, and
        /// RefreshGridControl hands a date-sorted copy to the grid as its original data.
        /// </summary>
        private DataTable dataSource;

        /// <summary>
        /// Totals DataSet: province rows with their cities as detail rows, joined on the province
        /// column only.
        /// </summary>
        private DataSet dataSet;
        /// <summary>
        /// Per-day DataSet: the same two tables joined on date and province, so each day's province
        /// row shows only that day's cities.
        /// </summary>
        private DataSet dataSetDaily;

        /// <summary>
        /// Province totals for the chart; it has the province table's layout but is kept outside
        /// both DataSets.
        /// </summary>
        private DataTable dtChart;

        /// <summary>
        /// Province and city targets of LoadDataTable for the totals view; InitDataSet replaces
        /// them on every BindData.
        /// </summary>
        private DataTable dtProvince;
        /// <summary>
        /// Per-day counterparts of the two tables above, held in dataSetDaily.
        /// </summary>
        private DataTable dtProvinceDaily;

        private DataTable dtCity;
        private DataTable dtCityDaily;

        /// <summary>
        /// Detail level that shows cityView; its RelationName must equal the relation name given in
        /// InitDataSet, or the grid finds no city rows.
        /// </summary>
        private GridLevelNode cityGridLevel;

        /// <summary>
        /// Loading overlays for the chart and the grid, shown and hidden together by ShowLoading
        /// and HideLoading.
        /// </summary>
        private LoadingCircleDriver chartLoadingCircle;
        private LoadingCircleDriver gridLoadingCircle;

        private ICancelableThreadWorker loadThreadWorker;

        /// <summary>
        /// Designer container that Dispose releases when it is set.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #endregion

        #region 构造函数

        public TrackingAnalysisRegionControl()
        {
            // InitializeComponent must run first, because InitializeGridControl and the loading
            // circles use the grid and chart controls it creates.
            InitializeComponent();
            InitializeGridControl();
            trackingAnalysisGridControl.AnalysisType = TrackingAnalysisType.Region;

            chartLoadingCircle = LoadingCircleDriver.GetLoadingCircle(trackingAnalysisChartControl);
            chartLoadingCircle.SetLoadingText("正在加载数据...");

            gridLoadingCircle = LoadingCircleDriver.GetLoadingCircle(trackingAnalysisGridControl);
            gridLoadingCircle.SetLoadingText("正在加载数据...");
        }

        #endregion

        #region 基类方法、虚方法重写

        /// <summary>
        /// 表格和图表数据指标集合
        /// </summary>
        protected override List<AnalysisReportIndicator> IndicatorList
        {
            get
            {
                // Built once on first use; this list, in this order, drives the indicator columns
                // of both grid views, and each indicator's Visible flag decides whether its column
                // is shown.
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

        /// <summary>
        /// 色块合计标示
        /// </summary>
        protected override string SumByIdentifier
        {
            // Returns the province key, the same column that LoadDataTable groups the province and
            // chart tables by.
            get { return AnalysisReportIndicator.Province.Key; }
        }

        /// <summary>
        /// 初始化表格数据源
        /// </summary>
        private void InitDataSet()
        {
            // Fresh DataSet and tables on each call, because LoadDataTable only appends rows and
            // would otherwise add a second copy of every group.
            dataSet = new DataSet();
            dtProvince = InitProvinceTable();
            dtCity = InitCityTable();

            // Both tables must be in the DataSet before the relation is added, since it looks them
            // up by table name, and those names equal the Province and City keys.
            dataSet.Tables.AddRange(new DataTable[] {dtProvince, dtCity});

            // The relation is named by the City key, which cityGridLevel uses as its RelationName;
            // the parent column is the province in the province table, and the child column is the
            // province held in each city row.
            dataSet.Relations.Add(AnalysisReportIndicator.City.Key,
                                  dataSet.Tables[AnalysisReportIndicator.Province.Key].Columns[
                                      AnalysisReportIndicator.Province.Key],
                                  dataSet.Tables[AnalysisReportIndicator.City.Key].Columns[
                                      AnalysisReportIndicator.Province.Key]);
            dataSetDaily = new DataSet();

            dtProvinceDaily = InitProvinceTable();
            dtCityDaily = InitCityTable();
            dataSetDaily.Tables.AddRange(new DataTable[] {dtProvinceDaily, dtCityDaily});
            // Composite relation on date then province: a city row is a child of a province row
            // only when both its date and its province match.
            dataSetDaily.Relations.Add(AnalysisReportIndicator.City.Key,
                                       new[]
                                           {
                                               dataSetDaily.Tables[AnalysisReportIndicator.Province.Key].Columns[
                                                   AnalysisReportIndicator.Date.Key],
                                               dataSetDaily.Tables[AnalysisReportIndicator.Province.Key].Columns[
                                                   AnalysisReportIndicator.Province.Key]
                                           },
                                       new[]
                                           {
                                               dataSetDaily.Tables[AnalysisReportIndicator.City.Key].Columns[
                                                   AnalysisReportIndicator.Date.Key],
                                               dataSetDaily.Tables[AnalysisReportIndicator.City.Key].Columns[
                                                   AnalysisReportIndicator.Province.Key]
                                           }
                );
        }

        private DataTable InitProvinceTable()
        {
            // The table is named by the Province key so that the DataSet and the relations can
            // find it; the Province column is added by name only and so holds strings, counts are
            // Int32 and the two averages are double.
            return new DataTable(AnalysisReportIndicator.Province.Key)
                       {
                           Columns =
                               {
                                   {AnalysisReportIndicator.Date.Key, typeof (DateTime)},
                                   AnalysisReportIndicator.Province.Key,
                                   {AnalysisReportIndicator.Visit.Key, typeof (Int32)},
                                   {AnalysisReportIndicator.PV.Key, typeof (Int32)},
                                   {AnalysisReportIndicator.UV.Key, typeof (Int32)},
                                   {AnalysisReportIndicator.IP.Key, typeof (Int32)},
                                   {AnalysisReportIndicator.BounceRate.Key, typeof (double)},
                                   {AnalysisReportIndicator.Duration.Key, typeof (Double)}
                               }
                       };
        }

        private DataTable InitCityTable()
        {
            // Same layout as the province table plus a string City column; Province is kept so
            // that the relations can join each city to its province.
            return new DataTable(AnalysisReportIndicator.City.Key)
                       {
                           Columns =
                               {
                                   {AnalysisReportIndicator.Date.Key, typeof (DateTime)},
                                   AnalysisReportIndicator.Province.Key,
                                   AnalysisReportIndicator.City.Key,
                                   {AnalysisReportIndicator.Visit.Key, typeof (Int32)},
                                   {AnalysisReportIndicator.PV.Key, typeof (Int32)},
                                   {AnalysisReportIndicator.UV.Key, typeof (Int32)},
                                   {AnalysisReportIndicator.IP.Key, typeof (Int32)},
                                   {AnalysisReportIndicator.BounceRate.Key, typeof (double)},
                                   {AnalysisReportIndicator.Duration.Key, typeof (Double)}
                               }
                       };
        }

        /// <summary>
        /// 设置表格控件
        /// </summary>
        private void InitializeGridControl()
        {
            // 省份表
            GridView gridView = trackingAnalysisGridControl.GridControl.MainView as GridView;
            // The cell drawing handler is shared by the province view and the city view.
            gridView.CustomDrawCell += gridView_CustomDrawCell;
            // visibleIndex advances only for shown columns, so hidden indicators leave no gap in
            // the visible order.
            int visibleIndex = 0;
            var dateCol = new GridColumn
                              {
                                  Caption = AnalysisReportIndicator.Date.Description,
                                  FieldName = AnalysisReportIndicator.Date.Key,
                                  Name = AnalysisReportIndicator.Date.Key,
                                  VisibleIndex = visibleIndex++
                              };
            dateCol.OptionsColumn.AllowShowHide = false;
            gridView.Columns.Add(dateCol);
            var region = new GridColumn
                             {
                                 Caption = AnalysisReportIndicator.Province.Description,
                                 FieldName = AnalysisReportIndicator.Province.Key,
                                 Name = AnalysisReportIndicator.Province.Key,
                                 VisibleIndex = visibleIndex++
                             };
            region.OptionsColumn.AllowShowHide = false;
            gridView.Columns.Add(region);

            // Every indicator gets a column bound to its field; only the visible ones take the
            // next place in the order.
            foreach (AnalysisReportIndicator indicator in IndicatorList)
            {
                var col = new GridColumn();

                col.Caption = indicator.Description;
                col.DisplayFormat.FormatType = FormatType.Custom;
                col.DisplayFormat.FormatString = TrackingAnalysisUtils.GetReportIndicatorFormat(indicator.Key);
                col.FieldName = indicator.Key;
                col.Name = indicator.Key;
                if (indicator.Visible)
                {
                    col.VisibleIndex = visibleIndex++;
                }
                else
                {
                    col.Visible = false;
                }

                // Province rows open sorted by PV, highest first; the city view sets no sort.
                if (indicator == AnalysisReportIndicator.PV)
                {
                    col.SortOrder = ColumnSortOrder.Descending;
                }

                // Users cannot hide or show these columns through the grid's own customization.
                col.OptionsColumn.AllowShowHide = false;
                gridView.Columns.Add(col);
            }

            // 城市表
            var cityView = new GridView
                               {
                                   Name = "cityView",
                                   DetailHeight = 200,
                               };
            // The detail view is read-only and its layout is fixed: there is no column moving,
            // quick hiding or column menu.
            cityView.OptionsBehavior.Editable = false;
            cityView.OptionsCustomization.AllowColumnMoving = false;
            cityView.OptionsCustomization.AllowQuickHideColumns = false;
            cityView.OptionsMenu.EnableColumnMenu = false;
            cityView.OptionsSelection.EnableAppearanceFocusedCell = false;
            cityView.OptionsView.ShowGroupPanel = false;
            cityView.CustomDrawCell += gridView_CustomDrawCell;

            // The view must be in ViewCollection so that the loop over views in RefreshGridControl
            // also toggles its Date column.
            trackingAnalysisGridControl.GridControl.ViewCollection.Add(cityView);

            int cityVisibleIndex = 0;
            var dateCityCol = new GridColumn
                                  {
                                      Caption = AnalysisReportIndicator.Date.Description,
                                      FieldName = AnalysisReportIndicator.Date.Key,
                                      Name = AnalysisReportIndicator.Date.Key,
                                      VisibleIndex = cityVisibleIndex++
                                  };
            dateCityCol.OptionsColumn.AllowShowHide = false;
            cityView.Columns.Add(dateCityCol);
            // Province is bound but hidden, since each city view already sits under its province
            // row.
            var provinceCol = new GridColumn
                                  {
                                      Caption = AnalysisReportIndicator.Province.Description,
                                      FieldName = AnalysisReportIndicator.Province.Key,
                                      Name = AnalysisReportIndicator.Province.Key,
                                      Visible = false,
                                      OptionsColumn = {AllowShowHide = false}
                                  };
            cityView.Columns.Add(provinceCol);
            var cityCol = new GridColumn
                              {
                                  Caption = AnalysisReportIndicator.City.Description,
                                  FieldName = AnalysisReportIndicator.City.Key,
                                  Name = AnalysisReportIndicator.City.Key,
                                  VisibleIndex = cityVisibleIndex++
                              };
            cityCol.OptionsColumn.AllowShowHide = false;
            cityView.Columns.Add(cityCol);

            foreach (AnalysisReportIndicator indicator in IndicatorList)
            {
                var col = new GridColumn();

                col.Caption = indicator.Description;
                col.DisplayFormat.FormatType = FormatType.Custom;
                col.DisplayFormat.FormatString = TrackingAnalysisUtils.GetReportIndicatorFormat(indicator.Key);
                col.FieldName = indicator.Key;
                col.Name = indicator.Key;
                if (indicator.Visible)
                {
                    col.VisibleIndex = cityVisibleIndex++;
                }
                else
                {
                    col.Visible = false;
                }
                col.OptionsColumn.AllowShowHide = false;
                cityView.Columns.Add(col);
            }

            // Makes cityView the detail level of each province row through the relation named by
            // the City key.
            cityGridLevel = new GridLevelNode
                                {
                                    LevelTemplate = cityView,
                                    RelationName = AnalysisReportIndicator.City.Key
                                };
            trackingAnalysisGridControl.GridControl.LevelTree.Nodes.Add(cityGridLevel);
        }

        /// <summary>
        /// 派生类中重写读取数据方法
        /// </summary>
        protected override void ReloadData()
        {
            // Reads the city report for the current account between StartDate and EndDate; all
            // five tables are filled from this one result.
            var provider = new TrackingAnalysisProvider();
            DataTable dt = provider.GetCityReport((int)AnalysisBll.CurrentAccount.ID, StartDate, EndDate);
            dataSource = dt;

            // The chart and province totals group by province, the city tables group by city, and
            // the last two calls also split each group by date.
            LoadDataTable(dtChart, dataSource, AnalysisReportIndicator.Province.Key, false);
            LoadDataTable(dtProvince, dataSource, AnalysisReportIndicator.Province.Key, false);
            LoadDataTable(dtCity, dataSource, AnalysisReportIndicator.City.Key, false);
            LoadDataTable(dtProvinceDaily, dataSource, AnalysisReportIndicator.Province.Key, true);
            LoadDataTable(dtCityDaily, dataSource, AnalysisReportIndicator.City.Key, true);
        }

        /// <summary>
        /// 当前派生类一定会执行方法，用于刷新控件
        /// </summary>
        protected override void ReloadDataCallBack(ThreadWorkerCompletedEventArg args)
        {
            // A cancelled load leaves the chart and grid as they were; otherwise both refresh even
            // when an error is reported, and the error is handled afterwards.
            if (args.IsCancelled == false)
            {
                RefreshChartControl();
                RefreshGridControl();

                //错误信息处理
                if (args.Error != null)
                {
                    ExceptionUtils.HandleException(args.Error);
                }
            }
        }

        /// <summary>
        /// Collapses report rows into one row per group and appends those rows to schema. The group
        /// is the sumByIdentifier value (Province or City), plus the date when daily is true.
        /// Counts are summed, and BounceRate and Duration are averages weighted by Visit. Columns
        /// of schema that the report lacks stay unset, and a null or empty source adds nothing.
        /// </summary>
        private void LoadDataTable(DataTable schema, DataTable source, string sumByIdentifier, bool daily)
        {
            if (source == null || source.Rows.Count == 0)
            {
                return;
            }

            var duration = 0.0;
            var divisor = 0.0;

            var bounceRate = 0.0;
            var divisor2 = 0.0;

            string sumBy = sumByIdentifier;

            // Works on a copy so that the extra columns and the zero-filling do not alter
            // dataSource, which RefreshGridControl still binds as the original data.
            DataTable temp = source.Copy();
            //提取省份
            var province = new DataColumn(AnalysisReportIndicator.Province.Key, AnalysisReportIndicator.Province.PropertyType);

            //提取城市
            var city = new DataColumn(AnalysisReportIndicator.City.Key, AnalysisReportIndicator.City.PropertyType);
            temp.Columns.AddRange(new[] {province, city});

            foreach (DataRow dr in temp.Rows)
            {
                // Region text is split on commas: the second part is the province, and a third
                // part, with any trailing ')' removed, is the city. For "a,b,c)" this gives
                // province b and city c, while "a,b" gives province b and an empty city. Every
                // value needs at least one comma, or reading index 1 throws.
                string[] regionInfo = dr[AnalysisReportIndicator.Region.Key].ToString().Split(new[] {','});

                string p = regionInfo[1];
                string c = regionInfo.Length == 3 ? regionInfo[2].TrimEnd(new[] {')'}) : string.Empty;

                dr[province] = p;
                dr[city] = c;

                // Empty visits, duration and bounce rate count as zero in the sums and averages below.
                foreach (string key in new[] {AnalysisReportIndicator.Visit.Key, AnalysisReportIndicator.Duration.Key, AnalysisReportIndicator.BounceRate.Key})
                {
                    if (dr.IsNull(key))
                    {
                        dr[key] = 0;
                    }
                }
            }
            // Sorting puts all rows of a group next to each other, which the loop relies on, since
            // it compares each row only with the last group row it added.
            var dv = temp.AsDataView();
            if (daily)
            {
                // Daily grouping sorts by date first, so each group is one date with one province
                // or city.
                dv.Sort = AnalysisReportIndicator.Date.Key + ", " + sumBy;
                // Group row currently being filled; it is null until the first row is read.
                DataRow lastDataRow = null;
                foreach (DataRow dr in dv.ToTable().Rows)
                {
                    string primaryKey = string.Empty;
                    if (sumBy == AnalysisReportIndicator.Province.Key)
                    {
                        primaryKey = dr[province.ColumnName].ToString();
                    }
                    else if (sumBy == AnalysisReportIndicator.City.Key)
                    {
                        // Rows with no city part are left out of the city tables entirely.
                        if (string.IsNullOrEmpty(dr[city.ColumnName].ToString()))
                        {
                            continue;
                        }
                        primaryKey = dr[city.ColumnName].ToString();
                    }

                    // Same date and key as the current group row: merge into it instead of
                    // starting a new group.
                    if (lastDataRow != null && lastDataRow[AnalysisReportIndicator.Date.Key].Equals(dr[AnalysisReportIndicator.Date.Key])
                        && lastDataRow[sumBy].Equals(primaryKey))
                    {
                        foreach (DataColumn col in schema.Columns)
                        {
                            // Date is part of the key and is already set on the group row.
                            if (col.ColumnName == AnalysisReportIndicator.Date.Key)
                            {
                                continue;
                            }
                            if (col.ColumnName == sumBy)
                            {
                                lastDataRow[col.ColumnName] = primaryKey;
                            }
                            else if (col.ColumnName == AnalysisReportIndicator.Province.Key && sumBy == AnalysisReportIndicator.City.Key)
                            {
                                // When grouping by city, the province is taken from the latest
                                // merged row.
                                lastDataRow[col.ColumnName] = dr[province.ColumnName].ToString();
                            }
                            else if (temp.Columns.Contains(col.ColumnName))
                            {
                                if (col.ColumnName == AnalysisReportIndicator.BounceRate.Key)
                                {
                                    // Running weighted average: the sum of visits times rate,
                                    // divided by the running visits, rewritten after each merged
                                    // row. For example, a group row with 10 visits at 0.2 and a
                                    // merged row with 30 visits at 0.6 give (2 + 18) / 40 = 0.5.
                                    // Zero total visits give 0.
                                    bounceRate += (double)Convert.ChangeType(dr[AnalysisReportIndicator.Visit.Key] ?? 0, typeof(double)) * (double)Convert.ChangeType(dr[AnalysisReportIndicator.BounceRate.Key] ?? 0, typeof(double));
                                    divisor2 += (double)Convert.ChangeType(dr[AnalysisReportIndicator.Visit.Key] ?? 0, typeof(double));
                                    lastDataRow[col.ColumnName] = (divisor2 == 0 ? 0 : bounceRate / divisor2);
                                }
                                //平均访问时长  =  总访问时长 /  访问次数
                                else if (col.ColumnName == AnalysisReportIndicator.Duration.Key)
                                {
                                    // Same weighting for duration: 10 visits of 30 and 30 visits
                                    // of 70 give (300 + 2100) / 40 = 60. The weight is the
                                    // incoming row's own visits, so it does not matter that Visit
                                    // is summed earlier in the column loop.
                                    duration += (double)Convert.ChangeType(dr[AnalysisReportIndicator.Visit.Key] ?? 0, typeof(double)) * (double)Convert.ChangeType(dr[AnalysisReportIndicator.Duration.Key] ?? 0, typeof(double));
                                    divisor += (double)Convert.ChangeType(dr[AnalysisReportIndicator.Visit.Key] ?? 0, typeof(double));
                                    lastDataRow[col.ColumnName] = (divisor == 0 ? 0 : duration / divisor);
                                }
                                else
                                {
                                    // Plain sum for Visit, PV, UV and IP, converted back to the
                                    // column type; only Visit, Duration and BounceRate were
                                    // zero-filled above, so PV, UV and IP must hold values.
                                    double temp2 = (double)Convert.ChangeType(lastDataRow[col.ColumnName] ?? 0, typeof(double));
                                    double temp3 = (double)Convert.ChangeType(dr[col.ColumnName] ?? 0, typeof(double));
                                    temp2 += temp3;
                                    lastDataRow[col.ColumnName] = Convert.ChangeType(temp2, col.DataType);
                                }
                            }
                        }
                    }
                    else
                    {
                        // First row of a new group: copy every column that schema shares with the
                        // report, then reset the weighted accumulators to this row alone.
                        DataRow drAdd = schema.NewRow();
                        foreach (DataColumn col in schema.Columns)
                        {
                            if (temp.Columns.Contains(col.ColumnName))
                            {
                                drAdd[col.ColumnName] = dr[col.ColumnName];
                            }
                        }

                        schema.Rows.Add(drAdd);

                        lastDataRow = drAdd;

                        // Seeds the running totals with the first row's visits, discarding the
                        // previous group's totals.
                        duration = (double)Convert.ChangeType(lastDataRow[AnalysisReportIndicator.Visit.Key] ?? 0, typeof(double)) * (double)Convert.ChangeType(dr[AnalysisReportIndicator.Duration.Key] ?? 0, typeof(double));
                        divisor = (double)Convert.ChangeType(lastDataRow[AnalysisReportIndicator.Visit.Key] ?? 0, typeof(double));
                        bounceRate = (double)Convert.ChangeType(lastDataRow[AnalysisReportIndicator.Visit.Key] ?? 0, typeof(double)) * (double)Convert.ChangeType(dr[AnalysisReportIndicator.BounceRate.Key] ?? 0, typeof(double));
                        divisor2 = (double)Convert.ChangeType(lastDataRow[AnalysisReportIndicator.Visit.Key] ?? 0, typeof(double));
                    }
                }
            }
            else
            {
                // Totals grouping sorts by the key only; the Date copied into a group row is that
                // of the group's first row in this order.
                dv.Sort = sumBy;
                DataRow lastDataRow = null;
                foreach (DataRow dr in dv.ToTable().Rows)
                {
                    string primaryKey = string.Empty;
                    if (sumBy == AnalysisReportIndicator.Province.Key)
                    {
                        primaryKey = dr[province.ColumnName].ToString();
                    }
                    else if (sumBy == AnalysisReportIndicator.City.Key)
                    {
                        // As in the daily branch, rows with no city part never reach the city
                        // tables.
                        if (string.IsNullOrEmpty(dr[city.ColumnName].ToString()))
                        {
                            continue;
                        }
                        primaryKey = dr[city.ColumnName].ToString();
                    }

                    // Compares the key column directly; empty-city rows were already skipped, so
                    // for City this matches the primaryKey check.
                    if (lastDataRow != null && lastDataRow[sumBy].Equals(dr[sumBy]))
                    {
                        foreach (DataColumn col in schema.Columns)
                        {
                            if (col.ColumnName == AnalysisReportIndicator.Date.Key)
                            {
                                continue;
                            }
                            if (col.ColumnName == sumBy)
                            {
                                // Rewrites the key with the same value it already holds, since the
                                // group matched on it.
                                lastDataRow[col.ColumnName] = primaryKey;
                            }
                            else if (col.ColumnName == AnalysisReportIndicator.Province.Key && sumBy == AnalysisReportIndicator.City.Key)
                            {
                                lastDataRow[col.ColumnName] = dr[province.ColumnName].ToString();
                            }
                            else if (temp.Columns.Contains(col.ColumnName))
                            {
                                if (col.ColumnName == AnalysisReportIndicator.BounceRate.Key)
                                {
                                    bounceRate += (double)Convert.ChangeType(dr[AnalysisReportIndicator.Visit.Key] ?? 0, typeof(double)) * (double)Convert.ChangeType(dr[AnalysisReportIndicator.BounceRate.Key] ?? 0, typeof(double));
                                    divisor2 += (double)Convert.ChangeType(dr[AnalysisReportIndicator.Visit.Key] ?? 0, typeof(double));
                                    lastDataRow[col.ColumnName] = (divisor2 == 0 ? 0 : bounceRate / divisor2);
                                }
                                //平均访问时长  =  总访问时长 /  访问次数
                                else if (col.ColumnName == AnalysisReportIndicator.Duration.Key)
                                {
                                    duration += (double)Convert.ChangeType(dr[AnalysisReportIndicator.Visit.Key] ?? 0, typeof(double)) * (double)Convert.ChangeType(dr[AnalysisReportIndicator.Duration.Key] ?? 0, typeof(double));
                                    divisor += (double)Convert.ChangeType(dr[AnalysisReportIndicator.Visit.Key] ?? 0, typeof(double));
                                    lastDataRow[col.ColumnName] = (divisor == 0 ? 0 : duration / divisor);
                                }
                                else
                                {
                                    double temp2 = (double)Convert.ChangeType(lastDataRow[col.ColumnName] ?? 0, typeof(double));
                                    double temp3 = (double)Convert.ChangeType(dr[col.ColumnName] ?? 0, typeof(double));
                                    temp2 += temp3;
                                    lastDataRow[col.ColumnName] = Convert.ChangeType(temp2, col.DataType);
                                }
                            }
                        }
                    }
                    else
                    {
                        // Starts a new group exactly as the daily branch does, copying shared
                        // columns into a fresh schema row.
                        DataRow drAdd = schema.NewRow();
                        foreach (DataColumn col in schema.Columns)
                        {
                            if (temp.Columns.Contains(col.ColumnName))
                            {
                                drAdd[col.ColumnName] = dr[col.ColumnName];
                            }
                        }

                        schema.Rows.Add(drAdd);

                        lastDataRow = drAdd;

                        // Seeds the weighted totals from the new group's first row, so earlier
                        // groups never leak into its averages.
                        duration = (double)Convert.ChangeType(dr[AnalysisReportIndicator.Visit.Key] ?? 0, typeof(double)) * (double)Convert.ChangeType(dr[AnalysisReportIndicator.Duration.Key] ?? 0, typeof(double));
                        divisor = (double)Convert.ChangeType(dr[AnalysisReportIndicator.Visit.Key] ?? 0, typeof(double));
                        bounceRate = (double)Convert.ChangeType(lastDataRow[AnalysisReportIndicator.Visit.Key] ?? 0, typeof(double)) * (double)Convert.ChangeType(dr[AnalysisReportIndicator.BounceRate.Key] ?? 0, typeof(double));
                        divisor2 = (double)Convert.ChangeType(lastDataRow[AnalysisReportIndicator.Visit.Key] ?? 0, typeof(double));
                    }
                }
            }
        }

        /// <summary>
        /// Plots province totals from dtChart with the province as argument and five value series;
        /// Visit is in the table but is not charted.
        /// </summary>
        private void RefreshChartControl()
        {
            //设置图表类型
            var chartIndicatorList = new List<AnalysisReportIndicator>();
            chartIndicatorList.AddRange(new[]
                                            {
                                                AnalysisReportIndicator.PV,
                                                AnalysisReportIndicator.UV, 
                                                AnalysisReportIndicator.IP, 
                                                AnalysisReportIndicator.BounceRate,
                                                AnalysisReportIndicator.Duration
                                            });
            trackingAnalysisChartControl.SetArgumentAndValueList(AnalysisReportIndicator.Province, chartIndicatorList);

            //设置报表数据
            var list = new List<AnalysisReportMember>();
            // dtChart is null only before the first BindData; in that case the chart is bound to
            // an empty list.
            if (dtChart != null)
            {
                foreach (DataRow row in dtChart.Rows)
                {
                    list.Add(BuildAnalysisDataMember(row));
                }
            }
            trackingAnalysisChartControl.BindDataSource(list);
        }

        /// <summary>
        /// 刷新报表控件
        /// </summary>
        protected override void RefreshGridControl()
        {
            // Loops over every view, the province view and cityView, so that both hide or show the
            // Date column together.
            foreach (GridView view in trackingAnalysisGridControl.GridControl.ViewCollection)
            {
                GridColumn dateTypeCol = view.Columns.ColumnByFieldName(AnalysisReportIndicator.Date.Key);
                if (DailyAnalysis == false)
                {
                    if (dateTypeCol != null)
                    {
                        dateTypeCol.Visible = false;
                    }
                }
                else
                {
                    if (dateTypeCol != null)
                    {
                        // Moving Date to index 0 also shows it again after a totals refresh hid
                        // it.
                        dateTypeCol.VisibleIndex = 0;
                    }
                }
            }

            if (dataSource != null)
            {
                // The grid's original data is the unaggregated report sorted by date, kept apart
                // from the aggregated DataSource set below.
                var dv = dataSource.AsDataView();
                dv.Sort = AnalysisReportIndicator.Date.Key;
                trackingAnalysisGridControl.OriginalDataSource = dv.ToTable();
            }
            else
            {
                trackingAnalysisGridControl.OriginalDataSource = null;
            }

            // Only the province table is bound; city rows reach the grid through the DataSet
            // relation and cityGridLevel. Both DataSets must exist, so BindData has to run before
            // this.
            trackingAnalysisGridControl.DataSource = DailyAnalysis
                                                         ? dataSetDaily.Tables[AnalysisReportIndicator.Province.Key]
                                                         : dataSet.Tables[AnalysisReportIndicator.Province.Key];
        }

        /// <summary>
        /// Maps one province row to a chart member. Convert.ToInt64 rounds the averaged duration to
        /// the nearest whole number, so 60.4 becomes 60, while BounceRate keeps its fraction.
        /// </summary>
        private static AnalysisReportMember BuildAnalysisDataMember(DataRow dr)
        {
            return new AnalysisReportMember
                       {
                           ArgumentMember = Convert.ToString(dr[AnalysisReportIndicator.Province.Key]),
                           PV = Convert.ToInt64(dr[AnalysisReportIndicator.PV.Key]),
                           UV = Convert.ToInt64(dr[AnalysisReportIndicator.UV.Key]),
                           IP = Convert.ToInt64(dr[AnalysisReportIndicator.IP.Key]),
                           BounceRate = Convert.ToDouble(dr[AnalysisReportIndicator.BounceRate.Key]),
                           Duration = Convert.ToInt64(dr[AnalysisReportIndicator.Duration.Key])
                       };
        }

        /// <summary>
        /// 重写绑定数据
        /// </summary>
        protected override void BindData()
        {
            // New tables are created before the base binding so that rows from an earlier load are
            // neither kept nor doubled.
            InitDataSet();
            dtChart = InitProvinceTable();

            //调用基类方法
            base.BindData();
        }

        /// <summary>
        /// 显示加载动画
        /// </summary>
        protected override void ShowLoading()
        {
            // Both overlays are shown together, and HideLoading clears both in the same order.
            chartLoadingCircle.ShowLoading();
            gridLoadingCircle.ShowLoading();
        }

        /// <summary>
        /// 隐藏加载动画
        /// </summary>
        protected override void HideLoading()
        {
            chartLoadingCircle.HideLoading();
            gridLoadingCircle.HideLoading();
        }

        #endregion
     
        #region 释放资源

        /// <summary>
        /// 释放资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only when called with disposing set and the
            // container exists, then lets the base class release the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        
        #region 子控件

        /// <summary>
        /// Child controls created in InitializeComponent: the chart fills the top half of the
        /// layout panel and the grid fills the bottom half.
        /// </summary>
        TrackingAnalysisGridControl trackingAnalysisGridControl;
        System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        TrackingAnalysisChartControl trackingAnalysisChartControl;

        /// <summary>
        /// 初始化
        /// </summary>
        /// 此方法中的所有内容均采用代码生成，不要手动修改此代码
        private void InitializeComponent()
        {
            this.trackingAnalysisGridControl = new VeldaBex.Concert.TrackingAnalysis.AnalysisApp.Controls.TrackingAnalysisGridControl();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.trackingAnalysisChartControl = new VeldaBex.Concert.TrackingAnalysis.AnalysisApp.Controls.TrackingAnalysisChartControl();
            this.panel1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dateSelector
            // 
            this.dateSelector.Appearance.Options.UseTextOptions = true;
            this.dateSelector.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            // 
            // trackingAnalysisGridControl
            // 
            this.trackingAnalysisGridControl.DataSource = null;
            this.trackingAnalysisGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.trackingAnalysisGridControl.EnableSearch = true;
            this.trackingAnalysisGridControl.Location = new System.Drawing.Point(3, 213);
            this.trackingAnalysisGridControl.Name = "trackingAnalysisGridControl";
            this.trackingAnalysisGridControl.Size = new System.Drawing.Size(644, 204);
            this.trackingAnalysisGridControl.TabIndex = 2;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.trackingAnalysisGridControl, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.trackingAnalysisChartControl, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 30);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(650, 420);
            this.tableLayoutPanel1.TabIndex = 3;
            // 
            // trackingAnalysisChartControl
            // 
            this.trackingAnalysisChartControl.BackColor = System.Drawing.Color.White;
            this.trackingAnalysisChartControl.DataSource = null;
            this.trackingAnalysisChartControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.trackingAnalysisChartControl.Location = new System.Drawing.Point(3, 3);
            this.trackingAnalysisChartControl.Name = "trackingAnalysisChartControl";
            this.trackingAnalysisChartControl.Padding = new System.Windows.Forms.Padding(9);
            this.trackingAnalysisChartControl.Size = new System.Drawing.Size(644, 204);
            this.trackingAnalysisChartControl.TabIndex = 3;
            // 
            // TrackingAnalysisRegionControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "TrackingAnalysisRegionControl";
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.tableLayoutPanel1, 0);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

    }
}
