/*
 * Shows a per-search-word traffic report in a DevExpress grid for the current account and the
 * selected date range. ReloadData fetches the raw rows once into dataSource and builds two tables
 * from them: dtGridDaily keeps every row as it came back, and dtGrid merges rows by search word.
 * ReloadDataCallBack then calls RefreshGridControl, which binds one of the two tables depending on
 * DailyAnalysis and shows or hides the date column to match. ReloadData has to run before a
 * refresh, or the grid binds whatever tables were there before.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using VeldaBex.Concert.Common;
using VeldaBex.Concert.TrackingAnalysis.AnalysisApp;
using VeldaBex.Concert.TrackingAnalysis.Business;
using VeldaBex.Concert.TrackingAnalysis.Common;
using VeldaBex.Concert.TrackingAnalysis.Provider;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.Core;
using DevExpress.XtraGrid.Views.Grid;
using VeldaBex.Search.Presentation.Controls;
using VeldaBex.Threading;
using DevExpress.XtraEditors;
using System.Data.Sql;

namespace VeldaBex.Concert.TrackingAnalysis.AnalysisApp.Controls
{
    public class TrackingAnalysisSearchWordControl : TrackingAnalysisControlBase
    {
        /// <summary>
        /// Raw report rows as the provider returned them; both grid tables are built from this, and
        /// a copy sorted by date becomes the grid's OriginalDataSource.
        /// </summary>
        private DataTable dataSource;        
        /// <summary>
        /// Unaggregated copy of dataSource, shown when DailyAnalysis is on; null when there are no
        /// rows.
        /// </summary>
        private DataTable dtGridDaily;
        /// <summary>
        /// One row per search word, with additive indicators summed and rates weighted by visits;
        /// null when there are no rows.
        /// </summary>
        private DataTable dtGrid;
        /// <summary>
        /// Loading overlay attached to the grid; used by ShowLoading and HideLoading.
        /// </summary>
        private LoadingCircleDriver gridLoadingCircle;
        /// <summary>
        /// 多线程载数据
        /// </summary>
        private ICancelableThreadWorker loadThreadWorker;
        public TrackingAnalysisSearchWordControl()
        {
            // Must run first, because the steps below use the grid and the panel that it creates.
            InitializeComponent();
            this.pnlNoData.Visible = false; ;
            RegisterEvent();
            InitializeGridControl();
            this.trackingAnalysisGridControl.AnalysisType = TrackingAnalysisType.Query;
            // The overlay is obtained only after the grid exists, since it is bound to that grid
            // instance.
            this.gridLoadingCircle = LoadingCircleDriver.GetLoadingCircle(this.trackingAnalysisGridControl);
            this.gridLoadingCircle.SetLoadingText("正在加载数据...");
        }

        private void RegisterEvent()
        {
            this.linklbGetCode.Click += new EventHandler(linklbGetCode_Click);
            this.linklbCheckCode.Click += new EventHandler(linklbCheckCode_Click);
            this.pnlNoData.Paint += new PaintEventHandler(pnlNoData_Paint);
        }

        /// <summary>
        /// 获取趋势图绑定的所有数据指标
        /// </summary>
        protected override List<AnalysisReportIndicator> IndicatorList
        {
            get
            {
                // Built on first access and cached in indicatorList. The order here sets the order
                // of the grid columns and of the aggregation pass in LoadGridData. Visit must be
                // in the list, because the BounceRate and Duration averages are weighted by it.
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

        protected override string SumByIdentifier
        {
            // Name of the column that LoadGridData groups rows by when it builds the aggregated
            // table.
            get { return AnalysisReportIndicator.SearchWord.Key; }
        }

        /// <summary>
        /// 初始化GridControl
        /// </summary>
        private void InitializeGridControl()
        {
            // Assumes MainView is a GridView; the cast yields null otherwise.
            GridView view = this.trackingAnalysisGridControl.GridControl.MainView as GridView;
            view.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(gridView_CustomDrawCell);
            // Hands out consecutive visible positions: Date gets 0, SearchWord gets 1, and visible
            // indicators follow in list order. Hidden indicators consume no position.
            int index = 0;
            DevExpress.XtraGrid.Columns.GridColumn colDate = new DevExpress.XtraGrid.Columns.GridColumn();
            colDate.Caption = AnalysisReportIndicator.Date.Description;
            colDate.FieldName = AnalysisReportIndicator.Date.Key;
            colDate.Name = AnalysisReportIndicator.Date.Key;
            colDate.VisibleIndex = index++;
            colDate.OptionsColumn.AllowShowHide = false;
            view.Columns.Add(colDate);

            DevExpress.XtraGrid.Columns.GridColumn colQueryWord = new DevExpress.XtraGrid.Columns.GridColumn();
            colQueryWord.Caption = AnalysisReportIndicator.SearchWord.Description;
            colQueryWord.FieldName = AnalysisReportIndicator.SearchWord.Key;
            colQueryWord.Name = AnalysisReportIndicator.SearchWord.Key;
            colQueryWord.VisibleIndex = index++;
            colQueryWord.OptionsColumn.AllowShowHide = false;
            view.Columns.Add(colQueryWord);

            foreach (AnalysisReportIndicator indicator in IndicatorList)
            {
                DevExpress.XtraGrid.Columns.GridColumn col = new DevExpress.XtraGrid.Columns.GridColumn();
                col.Caption = indicator.Description;
                col.DisplayFormat.FormatType=(DevExpress.Utils.FormatType.Custom);
                // Each indicator's display format is looked up by its key, so the same column
                // formatting applies in both daily and aggregated mode.
                col.DisplayFormat.FormatString=(TrackingAnalysisUtils.GetReportIndicatorFormat(indicator.Key));
                col.FieldName=(indicator.Key);
                if (indicator.Visible)
                {
                    col.VisibleIndex=(index++);
                }
                else
                {
                    col.Visible=(false);
                }
                // PV is the grid's default sort, highest first.
                if (indicator == AnalysisReportIndicator.PV)
                {
                    col.SortOrder=(DevExpress.Data.ColumnSortOrder.Descending);
                }
                col.OptionsColumn.AllowShowHide=(false);
                view.Columns.Add(col);
            }
        }       
        
        protected override void ReloadData()
        {
            TrackingAnalysisProvider provider = new TrackingAnalysisProvider();
            // The account ID is narrowed to int for the provider call; StartDate and EndDate bound
            // the report period.
            DataTable dsQuery = provider.GetSearchQueryReport((int)AnalysisBll.CurrentAccount.ID, StartDate, EndDate);
            this.dataSource = dsQuery;
            // Both tables read dataSource without modifying it, so the two calls are independent
            // of each other.
            this.dtGrid = LoadGridData(false);
            this.dtGridDaily = LoadGridData(true);
        }

        protected override void ReloadDataCallBack(ThreadWorkerCompletedEventArg args)
        {
            // A cancelled load leaves the grid untouched. After an error the grid is still
            // refreshed with whatever tables exist before the exception is handled.
            if (!args.IsCancelled)
            {
                RefreshGridControl();                
                if (args.Error != null)
                {
                    ExceptionUtils.HandleException(args.Error);
                }
            }
        }

        /// <summary>
        /// 加载GRID数据
        /// </summary>
        /// <param name="daily"></param>
        /// <returns></returns>
        private DataTable LoadGridData(bool daily)
        {
            // No rows gives null rather than an empty table, so the grid shows nothing.
            if (this.dataSource == null || this.dataSource.Rows.Count == 0)
            {
                return null;
            }
            // Clone copies only the schema, which is the target for merged rows; daily mode
            // replaces it with a full Copy of the data.
            DataTable dt = this.dataSource.Clone();
            if (daily)
            {
                dt = dataSource.Copy();                
            }
            else
            {
                double totalDuration = 0, totalDurationOld = 0, totalBounce = 0, totalBounceOld = 0;
                string datasourceByKey = this.SumByIdentifier;
                DataView dv = dataSource.AsDataView();
                // Sorting by the search word puts equal words next to each other, so one pass can
                // merge each run into a single row.
                dv.Sort = datasourceByKey;
                DataRow newDr = null;
                foreach (DataRow dr in dv.ToTable().Rows)
                {
                    // A row with the same word as the current merged row is folded into it; any
                    // other word starts a new merged row in the else branch.
                    if (newDr != null && newDr[datasourceByKey].Equals(dr[datasourceByKey]))
                    {
                        foreach (AnalysisReportIndicator indicator in IndicatorList)
                        {
                            if (indicator.Key == AnalysisReportIndicator.BounceRate.Key)
                            {
                                // BounceRate is a visit-weighted average. Rows with Visit 10 and
                                // rate 0.5, then Visit 30 and rate 0.1, give (5 + 3) / 40 = 0.2.
                                // The weights come from dr, not from newDr, so the Visit sum
                                // written earlier in this loop does not skew them.
                                totalBounce += ToDouble(dr[AnalysisReportIndicator.Visit.Key]) * ToDouble(dr[AnalysisReportIndicator.BounceRate.Key]);
                                totalBounceOld += ToDouble(dr[AnalysisReportIndicator.Visit.Key]);
                                // If the accumulated visits are zero, the result is 0 instead of a
                                // division by zero.
                                newDr[indicator.Key] = totalBounceOld == 0 ? 0 : totalBounce / totalBounceOld;
                            }
                            else if (indicator.Key == AnalysisReportIndicator.Duration.Key)
                            {
                                // Duration is averaged the same way as BounceRate, weighted by
                                // each row's Visit.
                                totalDuration += ToDouble(dr[AnalysisReportIndicator.Visit.Key]) * ToDouble(dr[AnalysisReportIndicator.Duration.Key]);
                                totalDurationOld += ToDouble(dr[AnalysisReportIndicator.Visit.Key]);
                                newDr[indicator.Key] = totalDurationOld == 0 ? 0 : totalDuration / totalDurationOld;
                            }
                            else
                            {
                                double sum = ToDouble(newDr[indicator.Key]);
                                double temp = ToDouble(dr[indicator.Key]);
                                sum = sum + temp;
                                // Additive indicators are summed as doubles and converted back to
                                // the indicator's declared type, so integer columns stay integer.
                                newDr[indicator.Key] = Convert.ChangeType(sum, indicator.PropertyType);
                            }
                        }
                    }
                    else
                    {
                        // The first row of a word is copied whole and becomes the accumulator. Its
                        // Date value is kept, which is why RefreshGridControl hides the date
                        // column in this mode.
                        newDr=dt.Rows.Add(dr.ItemArray);
                        // Seeds the weighted totals from this first row, so the averages include
                        // it once later rows are added.
                        totalDuration = ToDouble(newDr[AnalysisReportIndicator.Visit.Key]) * ToDouble(dr[AnalysisReportIndicator.Duration.Key]);
                        totalDurationOld = ToDouble(newDr[AnalysisReportIndicator.Visit.Key]);
                        totalBounce = ToDouble(newDr[AnalysisReportIndicator.Visit.Key]) * ToDouble(dr[AnalysisReportIndicator.BounceRate.Key]);
                        totalBounceOld = ToDouble(newDr[AnalysisReportIndicator.Visit.Key]);
                    }        
                }
            }            
            return dt;
        }

        protected override void RefreshGridControl()
        {
            GridView view =this.trackingAnalysisGridControl.GridControl.MainView as GridView;
            DevExpress.XtraGrid.Columns.GridColumn colDate = view.Columns.ColumnByFieldName(AnalysisReportIndicator.Date.Key);
            // In aggregated mode the date of a merged row is just the date of its first source
            // row, so the column is hidden.
            if (!DailyAnalysis)
            {
                if (colDate !=null)
                {
                    colDate.Visible=(false);
                }
            }
            else if (colDate != null)
            {
                // In daily mode a non-negative VisibleIndex makes the date column visible again
                // and puts it first.
                colDate.VisibleIndex=(0);
            }
            if (dataSource != null)
            {
                DataView dv = dataSource.AsDataView();
                dv.Sort = AnalysisReportIndicator.Date.Key;
                // The grid also receives the raw rows sorted by date as a new table, separate from
                // the table it displays.
                this.trackingAnalysisGridControl.OriginalDataSource = dv.ToTable();
            }
            else
            {
                this.trackingAnalysisGridControl.OriginalDataSource = null;
            }
            // May bind null when LoadGridData found no rows.
            this.trackingAnalysisGridControl.DataSource = DailyAnalysis ? this.dtGridDaily : this.dtGrid;
        }        

        protected override void BindData()
        {
            // Both grid tables are replaced with empty, schema-less tables before the base binding
            // runs.
            dtGrid = new DataTable();
            dtGridDaily = new DataTable();
            base.BindData();            
        }              

        protected override void ShowLoading()
        {
            this.gridLoadingCircle.ShowLoading();
        }

        protected override void HideLoading()
        {
            this.gridLoadingCircle.HideLoading();
        }

        private void linklbGetCode_Click(object sender, EventArgs e)
        {
        }

        private void linklbCheckCode_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 添加边框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pnlNoData_Paint(object sender, PaintEventArgs e)
        {
            Panel panel = sender as Panel;
            // Draws a solid one-colour border around the no-data panel's client area on every
            // repaint.
            ControlPaint.DrawBorder(e.Graphics,panel.ClientRectangle,System.Drawing.Color.LightSeaGreen,ButtonBorderStyle.Solid);            
        }

        #region Designer

        /// <summary>
        /// Standard designer disposal: frees the designer's component container, then lets the base
        /// release the rest.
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
        /// Designer layout: the grid fills the control and the no-data panel docks at the top.
        /// panel1 and dateSelector are inherited from the base control.
        /// </summary>
        private void InitializeComponent()
        {
            this.trackingAnalysisGridControl = new TrackingAnalysisGridControl();
            this.pnlNoData = new System.Windows.Forms.Panel();
            this.linklbCheckCode = new System.Windows.Forms.LinkLabel();
            this.linklbGetCode = new System.Windows.Forms.LinkLabel();
            this.lbResult = new System.Windows.Forms.Label();
            this.lbSecond = new System.Windows.Forms.Label();
            this.lbFirst = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.pnlNoData.SuspendLayout();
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
            // pnlNoData
            // 
            this.pnlNoData.Controls.Add(this.linklbCheckCode);
            this.pnlNoData.Controls.Add(this.linklbGetCode);
            this.pnlNoData.Controls.Add(this.lbResult);
            this.pnlNoData.Controls.Add(this.lbSecond);
            this.pnlNoData.Controls.Add(this.lbFirst);
            this.pnlNoData.Controls.Add(this.label2);
            this.pnlNoData.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlNoData.Location = new System.Drawing.Point(0, 30);
            this.pnlNoData.Name = "pnlNoData";
            this.pnlNoData.Size = new System.Drawing.Size(650, 108);
            this.pnlNoData.TabIndex = 2;
            this.pnlNoData.Visible = false;
            // 
            // linklbCheckCode
            // 
            this.linklbCheckCode.AutoSize = true;
            this.linklbCheckCode.Location = new System.Drawing.Point(48, 59);
            this.linklbCheckCode.Name = "linklbCheckCode";
            this.linklbCheckCode.Size = new System.Drawing.Size(115, 14);
            this.linklbCheckCode.TabIndex = 2;
            this.linklbCheckCode.TabStop = true;
            this.linklbCheckCode.Text = "检查代码安装正确性";
            // 
            // linklbGetCode
            // 
            this.linklbGetCode.AutoSize = true;
            this.linklbGetCode.Location = new System.Drawing.Point(48, 45);
            this.linklbGetCode.Name = "linklbGetCode";
            this.linklbGetCode.Size = new System.Drawing.Size(91, 14);
            this.linklbGetCode.TabIndex = 2;
            this.linklbGetCode.TabStop = true;
            this.linklbGetCode.Text = "获取并安装代码";
            // 
            // lbResult
            // 
            this.lbResult.AutoSize = true;
            this.lbResult.Location = new System.Drawing.Point(21, 73);
            this.lbResult.Name = "lbResult";
            this.lbResult.Size = new System.Drawing.Size(206, 14);
            this.lbResult.TabIndex = 1;
            this.lbResult.Text = "若安装正确，1小时之后将生成数据。";
            // 
            // lbSecond
            // 
            this.lbSecond.AutoSize = true;
            this.lbSecond.Location = new System.Drawing.Point(21, 59);
            this.lbSecond.Name = "lbSecond";
            this.lbSecond.Size = new System.Drawing.Size(31, 14);
            this.lbSecond.TabIndex = 1;
            this.lbSecond.Text = "然后";
            // 
            // lbFirst
            // 
            this.lbFirst.AutoSize = true;
            this.lbFirst.Location = new System.Drawing.Point(21, 45);
            this.lbFirst.Name = "lbFirst";
            this.lbFirst.Size = new System.Drawing.Size(31, 14);
            this.lbFirst.TabIndex = 1;
            this.lbFirst.Text = "请先";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Bold);
            this.label2.Location = new System.Drawing.Point(19, 13);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(104, 27);
            this.label2.TabIndex = 0;
            this.label2.Text = "暂无数据";
            // 
            // TrackingAnalysisSearchWordControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlNoData);
            this.Controls.Add(this.trackingAnalysisGridControl);
            this.Name = "TrackingAnalysisSearchWordControl";
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.trackingAnalysisGridControl, 0);
            this.Controls.SetChildIndex(this.pnlNoData, 0);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pnlNoData.ResumeLayout(false);
            this.pnlNoData.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Designer-created child controls, assigned in InitializeComponent and used by the
        /// constructor and RefreshGridControl.
        /// </summary>
        private TrackingAnalysisGridControl trackingAnalysisGridControl;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Hidden panel with the no-data message and its two links; made visible only through code
        /// outside this class.
        /// </summary>
        private System.Windows.Forms.Panel pnlNoData;
        private System.Windows.Forms.LinkLabel linklbCheckCode;
        private System.Windows.Forms.LinkLabel linklbGetCode;
        private System.Windows.Forms.Label lbResult;
        private System.Windows.Forms.Label lbSecond;
        private System.Windows.Forms.Label lbFirst;
        private System.Windows.Forms.Label label2;
       
    }
}
