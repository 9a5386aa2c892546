/*
 * Shows the landing-page tracking report for the current account and date range in a
 * TrackingAnalysisGridControl, either one row per link URL or one row per day and URL. ReloadData
 * fetches the report and prepares both a summed table and a daily table. ReloadDataCallBack then
 * calls RefreshGridControl, which hides or shows the Date column and binds the table for the
 * current DailyAnalysis mode. The summed table groups rows by the link URL column, adding up
 * counts and turning duration into a visit-weighted average. The grid's columns are created once
 * in the constructor from the indicator list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using VeldaBex.Concert.SEMObjectEditing.Export;
using VeldaBex.Concert.TrackingAnalysis.Business;
using VeldaBex.Concert.TrackingAnalysis.Common;
using VeldaBex.Concert.TrackingAnalysis.Provider;
using VeldaBex.Search.Presentation.Controls;
using VeldaBex.Shared;
using VeldaBex.Threading;
using VeldaBex.Concert.Common.UI;
using VeldaBex.Concert.Common;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using System.Data;

namespace VeldaBex.Concert.TrackingAnalysis.AnalysisApp.Controls
{
    public class TrackingAnalysisPageControl : TrackingAnalysisControlBase
    {
        /// <summary>
        /// Raw report rows from the provider. They also become the grid control's
        /// OriginalDataSource, and so drive its export and row count.
        /// </summary>
        private DataTable dataSource;
        /// <summary>
        /// Rows summed per link URL, shown when DailyAnalysis is false.
        /// </summary>
        private DataTable dtGrid;
        /// <summary>
        /// Unchanged copy of the raw rows, shown when DailyAnalysis is true.
        /// </summary>
        private DataTable dtGridDaily;
        private LoadingCircleDriver gridLoadingCircle;
        private ICancelableThreadWorker loadThreadWorker;
        private System.ComponentModel.IContainer components;
        private TrackingAnalysisGridControl trackingAnalysisGridControl;

        public TrackingAnalysisPageControl()
        {
            InitializeComponent();
            // Columns are added once here; afterwards RefreshGridControl only changes the Date
            // column.
            this.InitializeGridControl();
            this.trackingAnalysisGridControl.AnalysisType = TrackingAnalysisType.LP;
            // Loading overlay attached to the grid control, driven by ShowLoading and HideLoading.
            this.gridLoadingCircle = LoadingCircleDriver.GetLoadingCircle(trackingAnalysisGridControl);
            this.gridLoadingCircle.SetLoadingText("正在加载数据...");
        }

        #region Properties

        /// <summary>
        /// Built on first access and cached in the inherited field. Its order sets the order of the
        /// indicator columns and of the summing loop.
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
                    indicatorList.Add(AnalysisReportIndicator.Next);
                    indicatorList.Add(AnalysisReportIndicator.Duration);
                }
                return indicatorList;
            }
        }

        /// <summary>
        /// Column whose equal values are merged into one row in the summed table.
        /// </summary>
        protected override string SumByIdentifier
        {
            get
            {
                return AnalysisReportIndicator.LinkURL.Key;
            }
        }
        #endregion

        /// <summary>
        /// Adds the Date and link URL columns first, then one column per indicator. Hidden
        /// indicators get Visible set to false instead of a position, so index counts only visible
        /// columns; with all six indicators visible they take positions 2 to 7. PV starts sorted
        /// descending.
        /// </summary>
        private void InitializeGridControl()
        {
            GridView gridView = this.trackingAnalysisGridControl.GridControl.MainView as GridView;
            gridView.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(gridView_CustomDrawCell);
            int index = 0;

            GridColumn colDate = new GridColumn();
            colDate.Caption = AnalysisReportIndicator.Date.Description;
            colDate.FieldName = AnalysisReportIndicator.Date.Key;
            colDate.Name = AnalysisReportIndicator.Date.Key;
            colDate.VisibleIndex = index++;
            colDate.OptionsColumn.AllowShowHide = false;
            gridView.Columns.Add(colDate);

            GridColumn colQueryWord = new GridColumn();
            colQueryWord.Caption = AnalysisReportIndicator.LinkURL.Description;
            colQueryWord.FieldName = AnalysisReportIndicator.LinkURL.Key;
            colQueryWord.Name = AnalysisReportIndicator.LinkURL.Key;
            colQueryWord.VisibleIndex = index++;
            colQueryWord.OptionsColumn.AllowShowHide = false;
            gridView.Columns.Add(colQueryWord);

            foreach (AnalysisReportIndicator indicator in this.IndicatorList)
            {
                GridColumn column = new GridColumn();
                column.Caption = indicator.Description;
                column.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
                column.DisplayFormat.FormatString = TrackingAnalysisUtils.GetReportIndicatorFormat(indicator.Key);

                column.FieldName = indicator.Key;
                column.Name = indicator.Key;
                if (indicator.Visible)
                {
                    column.VisibleIndex = index++;
                }
                else
                {
                    column.Visible = false;
                }
                if (indicator == AnalysisReportIndicator.PV)
                {
                    column.SortOrder = DevExpress.Data.ColumnSortOrder.Descending;
                }
                column.OptionsColumn.AllowShowHide = false;
                gridView.Columns.Add(column);
            }
        }

        /// <summary>
        /// Both tables are built from the same fetched data, so either mode can be bound after one
        /// fetch.
        /// </summary>
        protected override void ReloadData()
        {
            TrackingAnalysisProvider provider = new TrackingAnalysisProvider();
            DataTable data = provider.GetLandingPageReport((int)AnalysisBll.CurrentAccount.ID, this.StartDate, this.EndDate);
            this.dataSource = data;
            this.dtGrid = this.LoadGridData(false);
            this.dtGridDaily = this.LoadGridData(true);
        }
        protected override void ReloadDataCallBack(VeldaBex.Threading.ThreadWorkerCompletedEventArg args)
        {
            // A cancelled load leaves the grid untouched. After an error the grid is still
            // refreshed with whatever tables were set, and only then is the error handled.
            if (!args.IsCancelled)
            {
                RefreshGridControl();
                if (args.Error != null)
                {
                    ExceptionUtils.HandleException(args.Error);
                }
            }
        }

        private DataTable LoadGridData(bool daily)
        {
            // No data gives a null table, which the grid control shows with its no-data hint.
            if (this.dataSource == null || this.dataSource.Rows.Count == 0)
            {
                return null;
            }
            // Clone copies only the schema; the summed branch fills it row by row, while the daily
            // branch replaces it with a full copy.
            DataTable table = this.dataSource.Clone();
            if (daily)
            {
                table = this.dataSource.Copy();
            }
            else
            {
                double totalQueryDuration = 0;
                double totalQueryVisits = 0;

                string key = this.SumByIdentifier;
                DataView view = this.dataSource.AsDataView();
                // Sorting by the link URL puts equal URLs next to each other, so one pass can
                // merge them by comparing each row with the last row added.
                view.Sort = key;
                DataRow currentRow = null;
                foreach (DataRow dr in view.ToTable().Rows)
                {
                    if (currentRow != null && currentRow[key].Equals(dr[key]))
                    {
                        foreach (AnalysisReportIndicator indicator in this.IndicatorList)
                        {
                            if (indicator.Key == AnalysisReportIndicator.Duration.Key)
                            {
                                // Duration is kept as an average weighted by visits. For rows with
                                // visits 10 and duration 30, then visits 30 and duration 10, the
                                // result is (300 + 300) / (10 + 30) = 15. Zero total visits gives
                                // 0.
                                totalQueryDuration = totalQueryDuration + ToDouble(dr[AnalysisReportIndicator.Visit.Key]) * ToDouble(dr[AnalysisReportIndicator.Duration.Key]);
                                totalQueryVisits = totalQueryVisits + ToDouble(dr[AnalysisReportIndicator.Visit.Key]);
                                currentRow[indicator.Key] = totalQueryVisits == 0 ? 0 : (totalQueryDuration / totalQueryVisits);
                            }
                            else
                            {
                                // Other indicators are summed as doubles and converted back to the
                                // indicator's own type.
                                double a = ToDouble(currentRow[indicator.Key]);
                                double b = ToDouble(dr[indicator.Key]);
                                a = a + b;
                                currentRow[indicator.Key] = Convert.ChangeType(a, indicator.PropertyType);
                            }
                        }
                    }
                    else
                    {
                        // A new URL starts a group: the row is copied, keeping its Date and other
                        // non-indicator values, and the running weighted totals are seeded from
                        // it.
                        currentRow = table.Rows.Add(dr.ItemArray);
                        totalQueryDuration = ToDouble(currentRow[AnalysisReportIndicator.Visit.Key]) * ToDouble(dr[AnalysisReportIndicator.Duration.Key]);
                        totalQueryVisits = ToDouble(currentRow[AnalysisReportIndicator.Visit.Key]);
                    }
                }
            }

            return table;
        }

        protected override void RefreshGridControl()
        {
            GridView gridView = this.trackingAnalysisGridControl.GridControl.MainView as GridView;
            GridColumn colDate = gridView.Columns.ColumnByFieldName(AnalysisReportIndicator.Date.Key);
            // Date only makes sense per day, so it is hidden in summed mode and put first in daily
            // mode.
            if (!this.DailyAnalysis)
            {
                if (colDate != null) colDate.Visible = false;
            }
            else
            {
                if (colDate != null) colDate.VisibleIndex = 0;
            }

            if (this.dataSource != null)
            {
                // The raw rows, sorted by date, go to OriginalDataSource before the shown table is
                // set, because the grid control's count reads them.
                DataView view = this.dataSource.AsDataView();
                view.Sort = AnalysisReportIndicator.Date.Key;
                trackingAnalysisGridControl.OriginalDataSource = view.ToTable();
            }
            else
            {
                trackingAnalysisGridControl.OriginalDataSource = null;
            }
            this.trackingAnalysisGridControl.DataSource = this.DailyAnalysis ? this.dtGridDaily : this.dtGrid;
        }

        protected override void BindData()
        {
            // Earlier results are replaced with empty tables before the base binding runs.
            this.dtGrid = new DataTable();
            this.dtGridDaily = new DataTable();
            base.BindData();
        }

        /// <summary>
        /// Covers the grid with the loading overlay while data loads.
        /// </summary>
        protected override void ShowLoading()
        {
            gridLoadingCircle.ShowLoading();
        }

        protected override void HideLoading()
        {
            gridLoadingCircle.HideLoading();
        }

        #region Generate

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// panel1 and dateSelector are not declared here, so they come from the base class. The two
        /// SetChildIndex calls put the grid in front of panel1, so the fill-docked grid is laid out
        /// after the panel and does not cover it.
        /// </summary>
        private void InitializeComponent()
        {
            this.trackingAnalysisGridControl = new VeldaBex.Concert.TrackingAnalysis.AnalysisApp.Controls.TrackingAnalysisGridControl();
            this.panel1.SuspendLayout();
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
            this.trackingAnalysisGridControl.Location = new System.Drawing.Point(0, 30);
            this.trackingAnalysisGridControl.Name = "trackingAnalysisGridControl";
            this.trackingAnalysisGridControl.Size = new System.Drawing.Size(650, 420);
            this.trackingAnalysisGridControl.TabIndex = 1;
            // 
            // TrackingAnalysisPageControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.trackingAnalysisGridControl);
            this.Name = "TrackingAnalysisPageControl";
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.trackingAnalysisGridControl, 0);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
