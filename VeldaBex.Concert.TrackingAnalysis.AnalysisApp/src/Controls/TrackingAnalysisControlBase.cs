using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using VeldaBex.Concert.TrackingAnalysis.Business;
using VeldaBex.Concert.TrackingAnalysis.Common;
using VeldaBex.Threading;

namespace VeldaBex.Concert.TrackingAnalysis.AnalysisApp.Controls
{
    /// <summary>
    /// Base of the analysis pages: a head panel with the date range and the daily switch, and a
    /// load that runs ReloadData on a worker and then ReloadDataCallBack. The range is shared by
    /// all pages through AnalysisBll.CurrentDateRange.
    /// </summary>
    public class TrackingAnalysisControlBase : UserControl
    {
        protected List<AnalysisReportIndicator> indicatorList;
        protected Panel panel1;
        protected Label lbDateRange;
        protected CustomDateSelector dateSelector;
        protected CheckBox chkDailyAnalysis;
        private ICancelableThreadWorker loadThreadWorker;
        private bool isLoaded;

        public TrackingAnalysisControlBase()
        {
            this.panel1 = new Panel();
            this.lbDateRange = new Label();
            this.dateSelector = new CustomDateSelector();
            this.chkDailyAnalysis = new CheckBox();
            this.panel1.SuspendLayout();
            this.SuspendLayout();

            this.lbDateRange.AutoSize = true;
            this.lbDateRange.Location = new Point(8, 8);
            this.dateSelector.Location = new Point(80, 3);
            this.dateSelector.Size = new Size(200, 24);
            this.chkDailyAnalysis.AutoSize = true;
            this.chkDailyAnalysis.Location = new Point(290, 6);
            this.panel1.Controls.Add(this.lbDateRange);
            this.panel1.Controls.Add(this.dateSelector);
            this.panel1.Controls.Add(this.chkDailyAnalysis);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Height = 30;
            this.Controls.Add(this.panel1);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

            this.dateSelector.DateRangeChanged += (sender, e) =>
            {
                AnalysisBll.CurrentDateRange = this.dateSelector.DateRange;
                this.RefreshControl();
            };
            this.chkDailyAnalysis.CheckedChanged += (sender, e) => this.RefreshGridControl();
            this.Load += (sender, e) => this.BindData();
        }

        protected virtual List<AnalysisReportIndicator> IndicatorList
        {
            get { return indicatorList ?? (indicatorList = new List<AnalysisReportIndicator>()); }
        }

        /// <summary>
        /// The column rows are summed by when not shown per day.
        /// </summary>
        protected virtual string SumByIdentifier
        {
            get { return null; }
        }

        protected bool DailyAnalysis
        {
            get { return this.chkDailyAnalysis.Checked; }
        }

        protected DateTime StartDate
        {
            get { return (AnalysisBll.CurrentDateRange ?? this.dateSelector.DateRange).StartDate.Date; }
        }

        protected DateTime EndDate
        {
            get { return (AnalysisBll.CurrentDateRange ?? this.dateSelector.DateRange).EndDate.Date; }
        }

        /// <summary>
        /// Reloads the page once it has loaded the first time.
        /// </summary>
        public void RefreshControl()
        {
            if (this.isLoaded)
            {
                this.BindData();
            }
        }

        /// <summary>
        /// Shows the shared range in the head panel.
        /// </summary>
        public void RefreshDateSelector()
        {
            this.lbDateRange.Text = this.StartDate.ToShortDateString() + " - " + this.EndDate.ToShortDateString();
        }

        /// <summary>
        /// Reads the data on a worker; a load still running is cancelled first.
        /// </summary>
        protected virtual void BindData()
        {
            if (AnalysisBll.CurrentAccount == null)
            {
                return;
            }

            this.ShowLoading();
            if (this.loadThreadWorker != null && this.loadThreadWorker.Status == ThreadWorkerStatus.Running)
            {
                this.loadThreadWorker.Cancel();
            }

            this.loadThreadWorker = ThreadWorker.Start(this.ReloadData, args =>
            {
                this.isLoaded = true;
                this.HideLoading();
                this.ReloadDataCallBack(args);
            });
        }

        protected virtual void ReloadData()
        {
        }

        /// <summary>
        /// Shows stay times, stored in seconds, through the duration format.
        /// </summary>
        protected void gridView_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            if (e.Column.FieldName == AnalysisReportIndicator.Duration.Key)
            {
                e.DisplayText = TrackingAnalysisUtils.GetDurationTimeFormatString(Convert.ToInt32(e.CellValue));
            }
        }

        protected virtual void ReloadDataCallBack(ThreadWorkerCompletedEventArg args)
        {
        }

        protected virtual void RefreshGridControl()
        {
        }

        protected virtual void ShowLoading()
        {
        }

        protected virtual void HideLoading()
        {
        }

        /// <summary>
        /// An empty report cell (null or DBNull) counts as 0.
        /// </summary>
        protected static double ToDouble(object value)
        {
            return (value == null || value is DBNull) ? 0 : (double)Convert.ChangeType(value, typeof(double));
        }
    }
}
