/*
 * Shows visits, page views and related indicators for the current account over the chosen date
 * range, grouped by browser or by operating system, as a chart above a grid. The combo box picks
 * the grouping. Changing it calls BindData, which clears the chart and grid tables and hands off
 * to the base class. ReloadData fetches the report and fills three tables: two with one merged row
 * per browser or system, and one that keeps the rows unmerged. ReloadDataCallBack then pushes
 * these tables into the chart and the grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using VeldaBex.Concert.Common;
using VeldaBex.Concert.Reporting.Controls;
using VeldaBex.Concert.TrackingAnalysis.Business;
using VeldaBex.Concert.TrackingAnalysis.Common;
using VeldaBex.Concert.TrackingAnalysis.Provider;
using VeldaBex.Search.Presentation.Controls;
using VeldaBex.Threading;
using ImageComboBoxItem = DevExpress.XtraEditors.Controls.ImageComboBoxItem;

namespace VeldaBex.Concert.TrackingAnalysis.AnalysisApp.Controls
{
    public class TrackingAnalysisSystemControl : TrackingAnalysisControlBase
    {
        /// <summary>
        /// Raw report table as the provider returned it. RefreshGridControl sorts it by date and
        /// hands it to the grid as OriginalDataSource.
        /// </summary>
        private DataTable dataSource;
        /// <summary>
        /// Rows merged per browser or system. BuildAnalysisDataMember turns each row into one chart
        /// point.
        /// </summary>
        private DataTable dtChart;
        /// <summary>
        /// Same merged content as dtChart, in a separate table. The grid shows it when daily
        /// analysis is off.
        /// </summary>
        private DataTable dtGrid;
        /// <summary>
        /// Unmerged copy of every source row. The grid shows it when daily analysis is on.
        /// </summary>
        private DataTable dtGridDaily;
        private LoadingCircleDriver chartLoadingCircle;
        private LoadingCircleDriver gridLoadingCircle;
        private ICancelableThreadWorker loadThreadWorker;

        /// <summary>
        /// InitializeComponent must run first because the following steps use the controls it
        /// creates. BindComboBox sets SelectedIndex to 0 before the SelectedIndexChanged handler is
        /// attached, so picking the initial item does not trigger BindData.
        /// </summary>
        public TrackingAnalysisSystemControl() : base()
        {
            InitializeComponent();

            InitializeGridControl();

            BindComboBox();

            dtChart = new DataTable();
            dtGrid = new DataTable();
            dtGridDaily = new DataTable();

            cbClientProperty.SelectedIndexChanged += new EventHandler(cbClientProperty_SelectedIndexChanged);

            trackingAnalysisGridControl.AnalysisType = TrackingAnalysisType.TimeAnalysis;

            // One loading overlay covers the chart and one covers the grid. ShowLoading and
            // HideLoading always toggle both together.
            chartLoadingCircle = LoadingCircleDriver.GetLoadingCircle(trackingAnalysisChartControl);
            chartLoadingCircle.SetLoadingText("正在加载数据...");
            gridLoadingCircle = LoadingCircleDriver.GetLoadingCircle(trackingAnalysisGridControl);
            gridLoadingCircle.SetLoadingText("正在加载数据...");
        }

        #region Properties

        /// <summary>
        /// Reads the indicator stored as the selected item's Value. BindComboBox selects index 0,
        /// so normally an item is selected. The as cast yields null if Value is not an
        /// AnalysisReportIndicator.
        /// </summary>
        private AnalysisReportIndicator SelectedClientProperty
        {
            get
            {
                ImageComboBoxItem item = cbClientProperty.SelectedItem as ImageComboBoxItem;
                return item.Value as AnalysisReportIndicator;
            }
        }

        /// <summary>
        /// Built once and cached in the base field indicatorList. Its order sets both the order of
        /// the grid's indicator columns and the order in which LoadDataTable merges values. Visit
        /// is included even though the chart skips it, because the bounce rate and duration
        /// averages are weighted by Visit.
        /// </summary>
        protected override List<AnalysisReportIndicator> IndicatorList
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

        /// <summary>
        /// Name of the column used to group rows, taken from the selected indicator's Key. It falls
        /// back to an empty string when the selected item carries no indicator.
        /// </summary>
        protected override string SumByIdentifier
        {
            get
            {
                if (SelectedClientProperty != null)
                {
                    return SelectedClientProperty.Key;
                }
                return string.Empty;
            }
        }

        #endregion

        #region Bind Control

        /// <summary>
        /// Browser is added first, so selecting index 0 makes the browser report the default.
        /// </summary>
        private void BindComboBox()
        {
            ImageComboBoxItem itemBrowser = new ImageComboBoxItem(AnalysisReportIndicator.Browser.Description, AnalysisReportIndicator.Browser);
            ImageComboBoxItem itemSystem = new ImageComboBoxItem(AnalysisReportIndicator.System.Description, AnalysisReportIndicator.System);

            cbClientProperty.Properties.Items.Clear();
            cbClientProperty.Properties.Items.Add(itemBrowser);
            cbClientProperty.Properties.Items.Add(itemSystem);
            cbClientProperty.SelectedIndex = 0;
        }

        /// <summary>
        /// Adds the Date, Browser and System columns unconditionally; RefreshGridControl later
        /// shows or hides them. One column is then added per entry in IndicatorList. visibleIndex
        /// advances only for columns that get a position, so a hidden indicator leaves no gap in
        /// the visible order. For example, Date, Browser and System take 0, 1 and 2, and the first
        /// visible indicator takes 3.
        /// </summary>
        private void InitializeGridControl()
        {
            GridView view = trackingAnalysisGridControl.GridControl.MainView as GridView;
            view.CustomDrawCell += new RowCellCustomDrawEventHandler(gridView_CustomDrawCell);

            int visibleIndex = 0;
            #region 固定显示的列

            #region 设定日期显示列

            GridColumn gridColumn_Date = new GridColumn();

            gridColumn_Date.Caption = AnalysisReportIndicator.Date.Description;
            gridColumn_Date.FieldName = AnalysisReportIndicator.Date.Key;
            gridColumn_Date.Name = AnalysisReportIndicator.Date.Key;
            gridColumn_Date.VisibleIndex = visibleIndex++;
            gridColumn_Date.OptionsColumn.AllowShowHide = false;
            view.Columns.Add(gridColumn_Date);

            #endregion

            #region 浏览器版本列

            GridColumn gridColumn_Keyword = new GridColumn();

            gridColumn_Keyword.Caption = AnalysisReportIndicator.Browser.Description;
            gridColumn_Keyword.FieldName = AnalysisReportIndicator.Browser.Key;
            gridColumn_Keyword.VisibleIndex = visibleIndex++;
            gridColumn_Keyword.OptionsColumn.AllowShowHide = false;
            view.Columns.Add(gridColumn_Keyword);

            #endregion

            #region 操作系统列

            GridColumn gridColumn_JumpURL = new GridColumn();

            gridColumn_JumpURL.Caption = AnalysisReportIndicator.System.Description;
            gridColumn_JumpURL.FieldName = AnalysisReportIndicator.System.Key;
            gridColumn_JumpURL.VisibleIndex = visibleIndex++;
            gridColumn_JumpURL.OptionsColumn.AllowShowHide = false;
            view.Columns.Add(gridColumn_JumpURL);

            #endregion

            #endregion

            #region 指标显示列

            foreach (AnalysisReportIndicator indicator in IndicatorList)
            {
                GridColumn gridColumn = new GridColumn();

                gridColumn.Caption = indicator.Description;
                gridColumn.DisplayFormat.FormatType = FormatType.Custom;
                gridColumn.DisplayFormat.FormatString = TrackingAnalysisUtils.GetReportIndicatorFormat(indicator.Key);
                gridColumn.FieldName = indicator.Key;
                if (indicator.Visible)
                {
                    gridColumn.VisibleIndex = visibleIndex++;
                }
                else
                {
                    gridColumn.Visible = false;
                }
                // Only the PV column carries a sort, so the grid opens with the highest page-view
                // rows first.
                if (indicator == AnalysisReportIndicator.PV)
                {
                    gridColumn.SortOrder = ColumnSortOrder.Descending;
                }
                gridColumn.OptionsColumn.AllowShowHide = false;
                view.Columns.Add(gridColumn);
            }

            #endregion
        }

        #endregion

        #region 数据加载

        /// <summary>
        /// If the selection is neither Browser nor System, result stays a new empty table.
        /// </summary>
        protected override void ReloadData()
        {
            TrackingAnalysisProvider provider = new TrackingAnalysisProvider();
            DataTable result = new DataTable();
            //获取浏览器、操作系统报表
            if (SelectedClientProperty == AnalysisReportIndicator.Browser)
            {
                result = provider.GetBrowserReport((int)AnalysisBll.CurrentAccount.ID, StartDate, EndDate);
            }
            else if (SelectedClientProperty == AnalysisReportIndicator.System)
            {
                result = provider.GetOSReport((int)AnalysisBll.CurrentAccount.ID, StartDate, EndDate);
            } 

            this.dataSource = result;
            //处理数据源
            if (dataSource != null)
            {
                // Clone copies columns but no rows, so each target table starts empty with exactly
                // the source's column layout. This lets LoadDataTable add rows by ItemArray. If
                // the provider returns null, the tables are not replaced and LoadDataTable adds
                // nothing.
                dtChart = dataSource.Clone();
                dtGrid = dataSource.Clone();
                dtGridDaily = dataSource.Clone();
            }
            //以客户端属性分组统计
            LoadDataTable(dtChart, dataSource, SumByIdentifier, false);
            LoadDataTable(dtGrid, dataSource, SumByIdentifier, false);
            LoadDataTable(dtGridDaily, dataSource, SumByIdentifier, true);

        }

        /// <summary>
        /// A cancelled load leaves the chart and grid untouched. Otherwise both are refreshed with
        /// whatever tables ReloadData produced, even when an error was raised, and the error is
        /// reported afterwards.
        /// </summary>
        protected override void ReloadDataCallBack(ThreadWorkerCompletedEventArg args)
        {
            if (!args.IsCancelled)
            {
                RefreshChartControl();
                RefreshGridControl();
                if (args.Error != null)
                {
                    ExceptionUtils.HandleException(args.Error);
                }
            }
        }

        /// <summary>
        /// Appends rows from source to schema, which must share source's columns. With daily true,
        /// every row is copied as is. Otherwise the rows are sorted by the grouping column so equal
        /// values sit next to each other, and each run of equal values becomes one row. An empty or
        /// null source adds nothing.
        /// </summary>
        private void LoadDataTable(DataTable schema, DataTable source, string sumByIdentifier, bool daily)
        {
            if (source == null || source.Rows.Count == 0)
            {
                return;
            }

            if (daily)
            {
                foreach (DataRow dr in source.Rows)
                {
                    schema.Rows.Add(dr.ItemArray);
                }
            }
            else
            {
                // Running sums for the current group. duration and bouceRate hold Visit-weighted
                // totals, and totalDuration and totalBounce hold the summed Visit counts that
                // divide them.
                double duration = 0;
                double totalDuration = 0;
                double bouceRate = 0;
                double totalBounce = 0;
                string colName = sumByIdentifier;
                DataView view = source.AsDataView();
                view.Sort = colName;
                DataRow rowToInsert = null;
                foreach (DataRow dr in view.ToTable().Rows)
                {
                    // A row that matches the group of the last inserted row is merged into that
                    // inserted row. Because of the sort, a value never reappears after its group
                    // has ended.
                    if (rowToInsert != null && rowToInsert[colName].Equals(dr[colName]))
                    {
                        foreach (AnalysisReportIndicator indicator in IndicatorList)
                        {
                            if (indicator.Key == AnalysisReportIndicator.BounceRate.Key)
                            {
                                // Bounce rate is averaged with Visit as the weight, not summed.
                                // Example: Chrome rows with Visit 10 at rate 0.2 and Visit 30 at
                                // rate 0.6 give (2 + 18) / 40 = 0.5, whereas a plain sum would
                                // give 0.8. A zero Visit total yields 0 instead of dividing by
                                // zero.
                                bouceRate += ToDouble(dr[AnalysisReportIndicator.Visit.Key]) * ToDouble(dr[AnalysisReportIndicator.BounceRate.Key]);
                                totalBounce += ToDouble(dr[AnalysisReportIndicator.Visit.Key]);
                                rowToInsert[indicator.Key] = totalBounce == 0 ? 0 : (double)(bouceRate / totalBounce);
                            }
                            else if (indicator.Key == AnalysisReportIndicator.Duration.Key)
                            {
                                // Duration uses the same Visit-weighted average as bounce rate.
                                duration += ToDouble(dr[AnalysisReportIndicator.Visit.Key]) * ToDouble(dr[AnalysisReportIndicator.Duration.Key]);
                                totalDuration += ToDouble(dr[AnalysisReportIndicator.Visit.Key]);
                                rowToInsert[indicator.Key] = totalDuration == 0 ? 0 : (double)(duration / totalDuration);
                            }
                            else
                            {
                                if ((SelectedClientProperty == AnalysisReportIndicator.Browser && indicator == AnalysisReportIndicator.System) ||
                                    (SelectedClientProperty == AnalysisReportIndicator.System && indicator == AnalysisReportIndicator.Browser))
                                {
                                    continue;
                                }

                                // Counts such as Visit, PV, UV and IP are summed. The double
                                // result is converted back to the indicator's PropertyType so the
                                // stored value matches that indicator's declared type.
                                double v1 = ToDouble(rowToInsert[indicator.Key]);
                                double v2 = ToDouble(dr[indicator.Key]);
                                double result = v1 + v2;
                                rowToInsert[indicator.Key] = Convert.ChangeType(result, indicator.PropertyType);
                            }
                        }
                    }
                    else
                    {
                        // The first row of a new group is inserted as is and becomes the merge
                        // target. The weighted sums restart from this row's Visit, bounce rate and
                        // duration.
                        rowToInsert = schema.Rows.Add(dr.ItemArray);
                        duration = ToDouble(rowToInsert[AnalysisReportIndicator.Visit.Key]) * ToDouble(dr[AnalysisReportIndicator.Duration.Key]);
                        totalDuration = ToDouble(rowToInsert[AnalysisReportIndicator.Visit.Key]);
                        bouceRate = ToDouble(rowToInsert[AnalysisReportIndicator.Visit.Key]) * ToDouble(dr[AnalysisReportIndicator.BounceRate.Key]);
                        totalBounce = ToDouble(rowToInsert[AnalysisReportIndicator.Visit.Key]);
                    }
                }
            }
        }

        #endregion

        #region 刷新Control

        /// <summary>
        /// The chart plots five indicators against the selected client property; Visit is left out.
        /// It gets one point per merged row in dtChart.
        /// </summary>
        private void RefreshChartControl()
        {
            List<AnalysisReportIndicator> indicatorList = new List<AnalysisReportIndicator>();
            indicatorList.AddRange(new AnalysisReportIndicator[] { AnalysisReportIndicator.PV, AnalysisReportIndicator.UV, AnalysisReportIndicator.IP, AnalysisReportIndicator.BounceRate, AnalysisReportIndicator.Duration });

            trackingAnalysisChartControl.SetArgumentAndValueList(SelectedClientProperty, indicatorList);

            List<AnalysisReportMember> dataMemberList = new List<AnalysisReportMember>();
            if (dtChart != null)
            {
                foreach (DataRow dr in dtChart.Rows)
                {
                    dataMemberList.Add(BuildAnalysisDataMember(dr));
                }
            }
            trackingAnalysisChartControl.BindDataSource(dataMemberList);
        }

        /// <summary>
        /// Refresh Grid Control
        /// </summary>
        protected override void RefreshGridControl()
        {
            // The Date column appears only in daily mode. A merged row's date comes from whichever
            // source row opened its group, so it does not describe the merged total.
            GridView view = trackingAnalysisGridControl.GridControl.MainView as GridView;

            GridColumn column = view.Columns.ColumnByFieldName(AnalysisReportIndicator.Date.Key);
            if (!DailyAnalysis)
            {
                if (column != null) column.Visible = false;
            }
            else
            {
                if (column != null) column.Visible = true;
            }

            // Shows the column for the selected grouping and hides the other one.
            if (SelectedClientProperty == AnalysisReportIndicator.Browser)
            {
                view.Columns[AnalysisReportIndicator.Browser.Key].Visible = true;
                view.Columns[AnalysisReportIndicator.System.Key].Visible = false;
            }
            else if (SelectedClientProperty == AnalysisReportIndicator.System)
            {
                view.Columns[AnalysisReportIndicator.System.Key].Visible = true;
                view.Columns[AnalysisReportIndicator.Browser.Key].Visible = false;
            }

            if (dataSource != null)
            {
                // The grid keeps the unmerged rows, sorted by date, as its original data, separate
                // from the table it displays.
                DataView view2 = dataSource.AsDataView();
                view2.Sort = AnalysisReportIndicator.Date.Key;
                trackingAnalysisGridControl.OriginalDataSource = view2.ToTable();
            }
            else
            {
                trackingAnalysisGridControl.OriginalDataSource = null;
            }

            // Daily mode displays the unmerged rows; otherwise the grid displays one merged row
            // per browser or system.
            trackingAnalysisGridControl.DataSource = DailyAnalysis ? dtGridDaily : dtGrid;
        }

        /// <summary>
        /// Maps one merged row to a chart point, labelled with the value of the grouping column.
        /// Duration is converted with Convert.ToInt64, which rounds the averaged double to the
        /// nearest whole number, so 12.6 becomes 13.
        /// </summary>
        private AnalysisReportMember BuildAnalysisDataMember(DataRow dr)
        {
            AnalysisReportMember dmbm = new AnalysisReportMember
            {
                ArgumentMember = Convert.ToString(dr[SumByIdentifier]),
                PV = Convert.ToInt64(dr[AnalysisReportIndicator.PV.Key]),
                UV = Convert.ToInt64(dr[AnalysisReportIndicator.UV.Key]),
                IP = Convert.ToInt64(dr[AnalysisReportIndicator.IP.Key]),
                BounceRate = Convert.ToDouble(dr[AnalysisReportIndicator.BounceRate.Key]),
                Duration = Convert.ToInt64(dr[AnalysisReportIndicator.Duration.Key])
            };
            return dmbm;
        }

        #endregion

        #region DAL, calls standard codes

        /// <summary>
        /// Gives the chart and grid fresh empty tables before the base class runs its load.
        /// </summary>
        protected override void BindData()
        {
            dtChart = new DataTable();
            dtGrid = new DataTable();
            base.BindData();
        }
        /// <summary>
        /// Shows the overlays on the chart and the grid at the same time.
        /// </summary>
        protected override void ShowLoading()
        {
            chartLoadingCircle.ShowLoading();
            gridLoadingCircle.ShowLoading();
        }

        protected override void HideLoading()
        {
            chartLoadingCircle.HideLoading();
            gridLoadingCircle.HideLoading();
        }
        #endregion

        #region Event Handler

        /// <summary>
        /// A new client property changes the grouping column and the provider call, so the data is
        /// reloaded.
        /// </summary>
        private void cbClientProperty_SelectedIndexChanged(object sender, EventArgs e)
        {
            BindData();
        }
        #endregion

        #region Component Designer generated code

        private IContainer components;
        private TrackingAnalysisChartControl trackingAnalysisChartControl;
        private Label lbClientProperty;
        private ImageComboBoxEdit cbClientProperty;
        private TableLayoutPanel tableLayoutPanel;
        private TrackingAnalysisGridControl trackingAnalysisGridControl;

        /// <summary>
        /// Disposes the designer components container before the base class disposes the rest.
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
        /// panel1, dateSelector, chkDailyAnalysis and lbDateRange come from the base class; the
        /// combo box and its label are added into panel1. The table layout splits the remaining
        /// area into two equal rows, with the chart on top and the grid below.
        /// </summary>
        private void InitializeComponent()
        {
            this.trackingAnalysisChartControl = new TrackingAnalysisChartControl();
            this.tableLayoutPanel = new TableLayoutPanel();
            this.trackingAnalysisGridControl = new TrackingAnalysisGridControl();
            this.lbClientProperty = new Label();
            this.cbClientProperty = new ImageComboBoxEdit();
            this.panel1.SuspendLayout();
            this.tableLayoutPanel.SuspendLayout();
            ((ISupportInitialize)(this.cbClientProperty.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cbClientProperty);
            this.panel1.Controls.Add(this.lbClientProperty);
            this.panel1.Controls.SetChildIndex(this.lbClientProperty, 0);
            this.panel1.Controls.SetChildIndex(this.cbClientProperty, 0);
            this.panel1.Controls.SetChildIndex(this.dateSelector, 0);
            this.panel1.Controls.SetChildIndex(this.chkDailyAnalysis, 0);
            this.panel1.Controls.SetChildIndex(this.lbDateRange, 0);
            // 
            // dateSelector
            // 
            this.dateSelector.Appearance.Options.UseTextOptions = true;
            this.dateSelector.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
            // 
            // trackingAnalysisChartControl
            // 
            this.trackingAnalysisChartControl.BackColor = Color.White;
            this.trackingAnalysisChartControl.DataSource = null;
            this.trackingAnalysisChartControl.Dock = DockStyle.Fill;
            this.trackingAnalysisChartControl.Location = new Point(3, 3);
            this.trackingAnalysisChartControl.Name = "trackingAnalysisChartControl";
            this.trackingAnalysisChartControl.Padding = new Padding(8);
            this.trackingAnalysisChartControl.Size = new Size(644, 204);
            this.trackingAnalysisChartControl.TabIndex = 1;
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.ColumnCount = 1;
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel.Controls.Add(this.trackingAnalysisChartControl, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.trackingAnalysisGridControl, 0, 1);
            this.tableLayoutPanel.Dock = DockStyle.Fill;
            this.tableLayoutPanel.Location = new Point(0, 30);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 2;
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel.Size = new Size(650, 420);
            this.tableLayoutPanel.TabIndex = 2;
            // 
            // trackingAnalysisGridControl
            // 
            this.trackingAnalysisGridControl.DataSource = null;
            this.trackingAnalysisGridControl.Dock = DockStyle.Fill;
            this.trackingAnalysisGridControl.EnableSearch = true;
            this.trackingAnalysisGridControl.Location = new Point(3, 213);
            this.trackingAnalysisGridControl.Name = "trackingAnalysisGridControl";
            this.trackingAnalysisGridControl.Size = new Size(644, 204);
            this.trackingAnalysisGridControl.TabIndex = 2;
            // 
            // lbClientProperty
            // 
            this.lbClientProperty.AutoSize = true;
            this.lbClientProperty.Location = new Point(533, 7);
            this.lbClientProperty.Name = "lbClientProperty";
            this.lbClientProperty.Size = new Size(91, 14);
            this.lbClientProperty.TabIndex = 4;
            this.lbClientProperty.Text = "客户端属性：   ";
            // 
            // cbClientProperty
            // 
            this.cbClientProperty.Location = new Point(615, 5);
            this.cbClientProperty.Name = "cbClientProperty";
            this.cbClientProperty.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.cbClientProperty.Size = new Size(100, 20);
            this.cbClientProperty.TabIndex = 5;
            // 
            // TrackingAnalysisSystemControl
            // 
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel);
            this.Name = "TrackingAnalysisSystemControl";
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.tableLayoutPanel, 0);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tableLayoutPanel.ResumeLayout(false);
            ((ISupportInitialize)(this.cbClientProperty.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
