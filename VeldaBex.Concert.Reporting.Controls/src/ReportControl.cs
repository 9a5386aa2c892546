/*
 * Shows a report page with a date-range selector, a statistics grid, a performance chart with
 * detail and magnify toggles, and a comparison chart driven by two paired combo boxes. Changing
 * the date range or the conversion type calls Bind. Bind clears both charts, cancels any earlier
 * workers and starts two new UI-thread workers: one refreshes the cache and then draws both
 * charts, and the other loads the grid statistics. Each worker reports to threadSwitch, and when
 * both have reported, the shared AutoResetEvent is set and the loading task started through
 * TaskRunner ends. Initialize reruns the base setup only when the object changed or the dates
 * differ from CacheDateRange, which Bind also updates. Clicking a point on the performance chart
 * opens common keywords filtered by that point's quality score.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using VeldaBex.Concert.Common;
using VeldaBex.Concert.Core;
using VeldaBex.Hosting.DateRange;
using System.Collections.Generic;
using System.Threading;
using System.Linq;
using VeldaBex.Concert.SEMObjects;
using DevExpress.XtraCharts;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Utils;
using VeldaBex.Concert.Connector.Providers;
using VeldaBex.Concert.SEMObjectEditing.Utils;
using VeldaBex.Concert.SEMObjectManagement;
using VeldaBex.Shared;

namespace VeldaBex.Concert.Reporting.Controls
{
    /// <summary>
    /// Adds this page's layout, toggles, combo pairing and two-worker loading to ReportControlBase;
    /// the chart binding, the cache and the hover helpers come from the base.
    /// </summary>
    public class ReportControl : ReportControlBase
    {
        /// <summary>
        /// Holds only the workers started by the latest Bind; each new Bind cancels them and
        /// empties the list before adding its own two.
        /// </summary>
        private IList<UIThreadWorker> bindWorkers = new List<UIThreadWorker>();

        /// <summary>
        /// Null until the first IsDateChanged or Bind call. After that it holds the range last
        /// initialised or bound, and IsDateChanged compares the current selection against it.
        /// </summary>
        private DateRangeInfo CacheDateRange;

        /// <summary>
        /// Guards against re-entry: AssociativeBind changes the other combo's value, which raises
        /// that combo's SelectedValueChanged, and without this flag the two handlers would keep
        /// triggering each other and redraw the chart repeatedly.
        /// </summary>
        private bool cancel;

        /// <summary>
        /// Counts the two bind workers; the loading task is released only after both have reported
        /// back.
        /// </summary>
        private ThreadWaitSwitch threadSwitch = new ThreadWaitSwitch();

        /// <summary>
        /// Created on the first Bind and then reused. It is set through the threadSwitch callback
        /// and waited on by the loading task.
        /// </summary>
        private AutoResetEvent handler;

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Docked at the top of the control, built with the "ForSummaryReport" argument and set so
        /// today cannot be chosen; its date and conversion-type events drive every rebind.
        /// </summary>
        private ReportDateSelectControl rdcDateRange;
        /// <summary>
        /// Two 50% columns: the grid is top-left, the performance chart top-right, and the compare
        /// panel spans both columns in the second row.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tlpLayout;
        private System.Windows.Forms.Panel pnlCompare;
        private DevExpress.XtraCharts.ChartControl crtCompare;
        private DevExpress.XtraEditors.PanelControl pnlCompareCaption;
        private DevExpress.XtraEditors.LabelControl lblRed;
        private DevExpress.XtraEditors.LabelControl lblBlue;
        private System.Windows.Forms.Panel pnlPerformanceChart;
        private DevExpress.XtraCharts.ChartControl crtPerformance;
        private DevExpress.XtraEditors.PanelControl pnlPerformanceChartCaption;
        /// <summary>
        /// Starts hidden and checkable; its checked state picks the detail or summary form of the
        /// performance chart.
        /// </summary>
        private VeldaBex.Search.Presentation.Controls.SageButton btnShowDetail;
        private VeldaBex.Search.Presentation.Controls.SageButton btnMagnify;
        private DevExpress.XtraEditors.LabelControl lblPerformanceChart;
        private System.Windows.Forms.Panel pnlPerformanceView;
        /// <summary>
        /// Read-only grid whose columns read the fields Text, TotalDisplay, AverageDisplay and
        /// LastDisplay of each bound item.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gdcPerformance;
        private DevExpress.XtraGrid.Views.Grid.GridView gdvPerformance;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colTotal;
        private DevExpress.XtraGrid.Columns.GridColumn colAverage;
        /// <summary>
        /// Its header reads "-" until the first Bind replaces it with the end date.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colLastDay;
        private DevExpress.XtraEditors.ImageComboBoxEdit cboBlue;
        /// <summary>
        /// Anchored to the top-right of the caption panel, so lblRed_TextChanged positions the
        /// label from this combo's Left.
        /// </summary>
        private DevExpress.XtraEditors.ImageComboBoxEdit cboRed;
        private System.Windows.Forms.Label lblCompareTopLine;
        private System.Windows.Forms.Label lblPerformanceChartTopLine;
        private System.Windows.Forms.Label lblPerformanceViewTopLine;

        /// <summary>
        /// Gives the grid an empty source so it shows its columns, and applies the chart styling.
        /// </summary>
        public ReportControl()
        {
            this.InitializeGridView();
            this.InitializeCharts();
        }

        /// <summary>
        /// Replaces the designer's default captions with localized strings. Setting lblBlue and
        /// lblRed raises their TextChanged handlers, which move the combo or the label to fit the
        /// new text width.
        /// </summary>
        private void ApplyStringResource()
        {
            this.colTotal.Caption = StringManagement.Common.SR.GetString("Reporting_ReportControl_TotalColumn");
            this.colAverage.Caption = StringManagement.Common.SR.GetString("Reporting_ReportControl_AverageColumn");
            this.colLastDay.Caption = StringManagement.Common.SR.GetString("Reporting_ReportControl_DateColumn");
            this.lblBlue.Text = StringManagement.Common.SR.GetString("Reporting_ReportControl_TrendsLabel");
            this.lblRed.Text = StringManagement.Common.SR.GetString("Reporting_ReportControl_SecondaryMetricLabel");
            this.btnMagnify.Text = StringManagement.Common.SR.GetString("Reporting_ReportControl_MagnifyButton");
            this.btnShowDetail.Text = StringManagement.Common.SR.GetString("Reporting_ReportControl_ShowDetailButton");
            ResetPerformanceChartTitleLabel();
        }

        private void lblBlue_TextChanged(object sender, EventArgs e)
        {
            // Keeps the combo 6 px to the right of its label when the label text changes length,
            // for example after localisation.
            this.cboBlue.Location = new System.Drawing.Point(this.lblBlue.Right + 6, this.cboBlue.Location.Y);
        }

        protected override void OnReportedObjectDetailTypeChanged(System.EventArgs e)
        {
            // Updates the title before the base handler runs.
            ResetPerformanceChartTitleLabel();
            base.OnReportedObjectDetailTypeChanged(e);
        }

        private void ResetPerformanceChartTitleLabel()
        {
            var objectType = SEMObjectUtils.GetObjectType(this.ReportedObjectDetailType);
            var searchEngine = SEMObjectUtils.GetSearchEngine(this.ReportedObjectDetailType);
        }

        private void lblRed_TextChanged(object sender, EventArgs e)
        {
            // Moves the label so it ends 6 px left of the right-anchored combo; the combo stays
            // where it is.
            this.lblRed.Location = new System.Drawing.Point(this.cboRed.Left - this.lblRed.Width - 6, this.lblRed.Location.Y);
        }
        public ICustomContent OwnerApp
        {
            get;
            set;
        }

        public override void InitializeDateSelectControl()
        {
            base.InitializeDateSelectControl();
            rdcDateRange.RefreshDateSelectControl();
        }

        /// <summary>
        /// 初始化图表。
        /// </summary>
        private void InitializeCharts()
        {
            // Both charts get the shared general initializer. Only the performance chart then has
            // its legend moved to the top centre, outside the diagram, laid out left to right and
            // framed.
            this.InitializeCharts<GeneralChartInitializer>(new[] { this.crtCompare, this.crtPerformance });
            this.crtCompare.Legend.Visible = true;
            this.crtPerformance.Legend.Visible = true;
            this.crtPerformance.Legend.AlignmentHorizontal = LegendAlignmentHorizontal.Center;
            this.crtPerformance.Legend.AlignmentVertical = LegendAlignmentVertical.TopOutside;
            this.crtPerformance.Legend.Direction = LegendDirection.LeftToRight;
            this.crtPerformance.Legend.Border.Visible = true;
        }

        protected override void InitializeEvents()
        {
            // The two combos are paired before their change handlers are attached, so this first
            // pairing does not redraw the chart.
            this.BindImageComboBoxItems(this.cboBlue, this.ChartSeriesItems, DefaultFirstItem);
            this.cboRed.EditValue = DefaultSecondItem;
            this.AssociativeBind(this.cboBlue, this.cboRed, false, true, this.EmptyItem);
            // Each handler re-pairs the combos with the changed combo as the first argument, so
            // the boolean flags are swapped between the two handlers. It then redraws only the
            // compare chart from SelectedCostTrendItems.
            this.cboBlue.SelectedValueChanged += (sender, e) =>
            {
                if (this.cancel) return;
                this.cancel = true;
                this.AssociativeBind(this.cboBlue, this.cboRed, false, true, this.EmptyItem);
                this.BindCostTrendChart(this.crtCompare, this.SelectedCostTrendItems);
                this.cancel = false;
            };
            this.cboRed.SelectedValueChanged += (sender, e) =>
            {
                if (this.cancel) return;
                this.cancel = true;
                this.AssociativeBind(this.cboRed, this.cboBlue, true, false, this.EmptyItem);
                this.BindCostTrendChart(this.crtCompare, this.SelectedCostTrendItems);
                this.cancel = false;
            };
            this.btnShowDetail.Click += delegate
            {
                // Redraws only the performance chart with the current state of both toggles.
                this.BindAccountPerformanceChart(this.crtPerformance, this.btnShowDetail.IsChecked, this.btnMagnify.IsChecked);
                // Magnify only matters for the detail view, so it is shown only while detail is
                // checked.
                this.btnMagnify.Visible = this.btnShowDetail.IsChecked;
            };
            this.btnMagnify.Click += delegate
            {
                // A logarithmic Y axis keeps small values visible next to large ones.
                XYDiagram diagram = this.crtPerformance.Diagram as XYDiagram;
                diagram.AxisY.Logarithmic = this.btnMagnify.IsChecked;
            };
            // A date change and a conversion-type change both lead to a full rebind of the charts
            // and the grid.
            this.rdcDateRange.onDateChanged += (DateRangeInfo dateRange) => { this.Bind(); };
            this.rdcDateRange.ConversionsTypeSelectedItemChanged += delegate
            {
                this.Bind();
            };
            // The performance chart uses the base's pie-point hover and the compare chart uses its
            // plain point hover; only the performance chart reacts to clicks.
            this.crtPerformance.ObjectHotTracked += this.OnPiePointHover;
            this.crtPerformance.ObjectSelected += new HotTrackEventHandler(crtPerformance_ObjectSelected);
            this.crtCompare.ObjectHotTracked += this.OnPointHover;
            this.gdvPerformance.CustomDrawCell += gdvPerformance_CustomDrawCell;
            this.gdvPerformance.MouseMove += gdvPerformance_MouseMove;
        }

        void crtPerformance_ObjectSelected(object sender, HotTrackEventArgs e)
        {
            // Clicks on anything other than a point, such as the legend or an axis, carry no
            // SeriesPoint and are ignored.
            SeriesPoint seriesPoint = e.AdditionalObject as SeriesPoint;
            if (seriesPoint == null)
            {
                return;
            }
            ItemValue<string, double> data = seriesPoint.Tag as ItemValue<string, double>;
            // The point's tag carries the keyword quality score of the clicked segment; common
            // keywords with that score are opened over the same date range.
            int qs = (int)data.Tag;

            FilterExpression filterExpression = new FilterExpression(FilterLogicalOperator.And, FilterLogicalOperator.And);
            filterExpression.AddFilterElement(
                new FilterElement("QualityScoreExtension", qs, FilterComparer.In));

            // StartDate and EndDate are whole days, so the opened app gets the same day range this
            // page shows.
            AppUtils.GotoApp(filterExpression, SEMObjectDetailType.CommonKeywords, this.StartDate, this.EndDate);
        }


        private void InitializeGridView()
        {
            // An empty source lets the grid show its columns before the statistics arrive.
            this.gdcPerformance.DataSource = Enumerable.Empty<StatisticsItem>();
        }

        public override void Initialize(IPerformance performanceProvider, SEMAccountBase account, SEMObjectBase currentObject, Action<string, DateTime, DateTime, SEMObjectType> executor, bool isObjectChanged)
        {
            // Reruns the base initialisation only for a new object or a new date range, so
            // repeated calls with the same selection keep the current data.
            if (isObjectChanged || IsDateChanged())
            {
                base.Initialize(performanceProvider, account, currentObject, executor, isObjectChanged);
            }
        }

        /// <summary>
        /// Has a side effect: it updates CacheDateRange whenever it returns true. The first call
        /// always returns true. Only the start and end dates are compared.
        /// </summary>
        private bool IsDateChanged()
        {
            // On the first call the current selection is cached and the method reports a change,
            // so the first Initialize runs the base setup.
            if (CacheDateRange == null)
            {
                CacheDateRange = this.rdcDateRange.CurrentSelectedDate;
                return true;
            }
            // Compares the raw DateTime values, not the Date parts that StartDate and EndDate
            // return, so a difference only in time of day also counts as a change. Example: cached
            // day 1 to day 7, selection now day 1 to day 8 gives true and caches the new range.
            if (this.rdcDateRange.CurrentSelectedDate.StartDate != CacheDateRange.StartDate
                || this.rdcDateRange.CurrentSelectedDate.EndDate != CacheDateRange.EndDate)
            {
                CacheDateRange = this.rdcDateRange.CurrentSelectedDate;
                return true;
            }
            return false;
        }

        private void ClearChartsSeries()
        {
            this.crtCompare.Series.Clear();
            this.crtPerformance.Series.Clear();
        }

        protected override void Bind(bool isObjectChanged)
        {
            // Records the range shown now, so a later Initialize with the same dates does not
            // rebind.
            this.CacheDateRange = this.rdcDateRange.CurrentSelectedDate;
            // The last-day column header shows the end date as month/day/year without leading
            // zeros; "/" is replaced by the current culture's date separator.
            this.colLastDay.Caption = string.Format("{0:M/d/yyyy}", this.EndDate);
            // Empties both charts at once so the old range's series are not shown while the
            // workers run.
            this.ClearChartsSeries();

            // Cancels workers from an earlier bind so their late results cannot overwrite this
            // range's data.
            ClearBindThreadWorkers();

            if (handler == null)
            {
                // Created once and shared by every bind; an AutoResetEvent releases one waiter for
                // each Set.
                handler = new AutoResetEvent(false);
            }

            foreach (UIThreadWorker worker in bindWorkers)
            {
                worker.Cancel();
            }
            bindWorkers.Clear();

            // When the switch's count is complete, this sets handler, which ends the WaitOne in
            // the loading task below.
            threadSwitch.CallBackAction += () => { handler.Set(); };
            // Two units, one for each worker added below; each worker reports exactly one through
            // SetBackWork(1).
            threadSwitch.SetStart(2);

            // The first delegate refreshes the cache, and the second then binds both charts from
            // it.
            bindWorkers.Add(Work(
                () =>
                {
                    this.UpdateCache();
                },
                () =>
                {
                    // Both charts are drawn in the second delegate, after UpdateCache has finished
                    // in the first.
                    this.BindCostTrendChart(this.crtCompare, this.SelectedCostTrendItems);
                    this.BindAccountPerformanceChart(this.crtPerformance, this.btnShowDetail.IsChecked, this.btnMagnify.IsChecked);
                    // Keeps the magnify toggle's visibility in step with the detail toggle, as the
                    // detail click handler does.
                    this.btnMagnify.Visible = this.btnShowDetail.IsChecked;

                    // Reports only after both charts are drawn, so the loading message covers the
                    // drawing as well.
                    threadSwitch.SetBackWork(1);
                }, this, pnlCompare, pnlPerformanceChart));

            // Grid totals for the selected target and range; assigning the result updates the
            // grid.
            bindWorkers.Add(Work<IEnumerable<StatisticsItem>>(
                () => this.performanceProvider.GetStatistics(this.GetTarget(), this.StartDate, this.EndDate),
                (data) =>
                {
                    // Assigning the source is what refills the grid. The report comes after it, so
                    // this worker counts as done only once the grid has its rows.
                    this.gdcPerformance.DataSource = data;
                    threadSwitch.SetBackWork(1);
                },
                pnlPerformanceView));

            // A loading task that is already running waits on the same shared handler, so this
            // bind's workers release it as well, and no second waiting task is started.
            if (!TaskRunner.TaskRunnerInstance.IsBusy)
            {
                TaskRunner.TaskRunnerInstance.RunAction(() =>
                {
                    // The message and full progress are posted before the wait, so the indicator
                    // stays at 100 while the task waits.
                    TaskRunner.TaskRunnerInstance.ReportMessage(this, StringManagement.Common.SR.GetString("Reporting_LoadingData"));
                    TaskRunner.TaskRunnerInstance.ReportProgress(this, 100);

                    Console.WriteLine("{0}: Start handler.WaitOne();", this.ReportedObjectDetailType);
                    // Blocks until both workers report back, so the loading message stays up while
                    // the charts and the grid are still filling.
                    handler.WaitOne();
                }, false, true);
            }
        }

        /// <summary>
        /// Cancels each worker and then empties the list, so a later Bind starts with no workers
        /// from before.
        /// </summary>
        private void ClearBindThreadWorkers()
        {
            foreach (UIThreadWorker worker in bindWorkers)
            {
                worker.Cancel();
            }
            bindWorkers.Clear();
        }

        protected override string SelectedName1
        {
            // Returns the combo's value cast to string: null when nothing is selected, and an
            // InvalidCastException if the value is some other type.
            get { return (string)this.cboBlue.EditValue; }
        }

        protected override string SelectedName2
        {
            get { return (string)this.cboRed.EditValue; }
        }

        protected override DateTime StartDate
        {
            // Time of day is dropped so that ranges compare and query by whole days.
            get { return this.rdcDateRange.CurrentSelectedDate.StartDate.Date; }
        }

        protected override DateTime EndDate
        {
            // Like StartDate, it drops the time of day. Bind also uses it for the last-day column
            // caption.
            get { return this.rdcDateRange.CurrentSelectedDate.EndDate.Date; }
        }

        private void gdvPerformance_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            // Cell painting and hover behaviour come from the base helpers. The `as` cast passes
            // null if the sender is not a GridView.
            this.DrawGridViewCustomCell(sender as GridView, e);
        }

        private void gdvPerformance_MouseMove(object sender, MouseEventArgs e)
        {
            this.GridViewMouseOver(sender as GridView, e);
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only when called from Dispose and one exists, then
            // lets the base release the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 初始化控件。
        /// </summary>
        protected override void InitializeComponent()
        {
            DevExpress.XtraCharts.SideBySideBarSeriesLabel sideBySideBarSeriesLabel1 = new DevExpress.XtraCharts.SideBySideBarSeriesLabel();
            DevExpress.XtraCharts.SideBySideBarSeriesLabel sideBySideBarSeriesLabel2 = new DevExpress.XtraCharts.SideBySideBarSeriesLabel();
            DevExpress.XtraCharts.SideBySideBarSeriesLabel sideBySideBarSeriesLabel3 = new DevExpress.XtraCharts.SideBySideBarSeriesLabel();
            DevExpress.XtraCharts.SideBySideBarSeriesLabel sideBySideBarSeriesLabel4 = new DevExpress.XtraCharts.SideBySideBarSeriesLabel();
            this.tlpLayout = new System.Windows.Forms.TableLayoutPanel();
            this.rdcDateRange = new VeldaBex.Concert.Reporting.Controls.ReportDateSelectControl("ForSummaryReport");
            this.pnlPerformanceView = new System.Windows.Forms.Panel();
            this.lblPerformanceViewTopLine = new System.Windows.Forms.Label();
            this.gdcPerformance = new DevExpress.XtraGrid.GridControl();
            this.gdvPerformance = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTotal = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAverage = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLastDay = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pnlCompare = new System.Windows.Forms.Panel();
            this.crtCompare = new DevExpress.XtraCharts.ChartControl();
            this.pnlCompareCaption = new DevExpress.XtraEditors.PanelControl();
            this.lblCompareTopLine = new System.Windows.Forms.Label();
            this.cboRed = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.lblRed = new DevExpress.XtraEditors.LabelControl();
            this.cboBlue = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.lblBlue = new DevExpress.XtraEditors.LabelControl();
            this.pnlPerformanceChart = new System.Windows.Forms.Panel();
            this.crtPerformance = new DevExpress.XtraCharts.ChartControl();
            this.pnlPerformanceChartCaption = new DevExpress.XtraEditors.PanelControl();
            this.lblPerformanceChartTopLine = new System.Windows.Forms.Label();
            this.btnShowDetail = new VeldaBex.Search.Presentation.Controls.SageButton();
            this.btnMagnify = new VeldaBex.Search.Presentation.Controls.SageButton();
            this.lblPerformanceChart = new DevExpress.XtraEditors.LabelControl();
            this.tlpLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel1)).BeginInit();
            this.pnlPerformanceView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gdcPerformance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gdvPerformance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel2)).BeginInit();
            this.pnlCompare.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.crtCompare)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlCompareCaption)).BeginInit();
            this.pnlCompareCaption.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboRed.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboBlue.Properties)).BeginInit();
            this.pnlPerformanceChart.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.crtPerformance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlPerformanceChartCaption)).BeginInit();
            this.pnlPerformanceChartCaption.SuspendLayout();
            this.SuspendLayout();
            // 
            // rdcDateRange
            // 
            this.rdcDateRange.AllowSelectToday = false;
            this.rdcDateRange.Dock = System.Windows.Forms.DockStyle.Top;
            this.rdcDateRange.Location = new System.Drawing.Point(1, 0);
            this.rdcDateRange.LookAndFeel.SkinName = "Caramel";
            this.rdcDateRange.Margin = new System.Windows.Forms.Padding(11, 3, 3, 0);
            this.rdcDateRange.Name = "rdcDateRange";
            this.rdcDateRange.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.rdcDateRange.Size = new System.Drawing.Size(914, 29);
            this.rdcDateRange.TabIndex = 48;
            this.rdcDateRange.ConversionSelectorVisible = true;
            // 
            // tlpLayout
            // 
            this.tlpLayout.ColumnCount = 2;
            this.tlpLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpLayout.Controls.Add(this.pnlPerformanceView, 0, 0);
            this.tlpLayout.Controls.Add(this.pnlCompare, 0, 1);
            this.tlpLayout.Controls.Add(this.pnlPerformanceChart, 1, 0);
            this.tlpLayout.Dock = System.Windows.Forms.DockStyle.Top;
            this.tlpLayout.Location = new System.Drawing.Point(1, 0);
            this.tlpLayout.Margin = new System.Windows.Forms.Padding(0);
            this.tlpLayout.Name = "tlpLayout";
            this.tlpLayout.RowCount = 3;
            this.tlpLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 318F));
            this.tlpLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 351F));
            this.tlpLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpLayout.Size = new System.Drawing.Size(914, 668);
            this.tlpLayout.TabIndex = 49;
            // 
            // pnlPerformanceView
            // 
            this.pnlPerformanceView.Controls.Add(this.lblPerformanceViewTopLine);
            this.pnlPerformanceView.Controls.Add(this.gdcPerformance);
            this.pnlPerformanceView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPerformanceView.Location = new System.Drawing.Point(3, 3);
            this.pnlPerformanceView.Name = "pnlPerformanceView";
            this.pnlPerformanceView.Size = new System.Drawing.Size(405, 312);
            this.pnlPerformanceView.TabIndex = 47;
            // 
            // lblPerformanceViewTopLine
            // 
            this.lblPerformanceViewTopLine.BackColor = System.Drawing.Color.FromArgb(82, 112, 174);
            this.lblPerformanceViewTopLine.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblPerformanceViewTopLine.Location = new System.Drawing.Point(0, 0);
            this.lblPerformanceViewTopLine.Name = "lblPerformanceViewTopLine";
            this.lblPerformanceViewTopLine.Size = new System.Drawing.Size(405, 1);
            this.lblPerformanceViewTopLine.TabIndex = 43;
            // 
            // gdcPerformance
            // 
            this.gdcPerformance.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gdcPerformance.EmbeddedNavigator.Buttons.EnabledAutoRepeat = false;
            this.gdcPerformance.Location = new System.Drawing.Point(0, 0);
            this.gdcPerformance.LookAndFeel.UseDefaultLookAndFeel = false;
            this.gdcPerformance.MainView = this.gdvPerformance;
            this.gdcPerformance.Margin = new System.Windows.Forms.Padding(0);
            this.gdcPerformance.Name = "gdcPerformance";
            this.gdcPerformance.Size = new System.Drawing.Size(405, 312);
            this.gdcPerformance.TabIndex = 42;
            this.gdcPerformance.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gdvPerformance});
            // 
            // gdvPerformance
            // 
            this.gdvPerformance.Appearance.Empty.BackColor = System.Drawing.Color.White;
            this.gdvPerformance.Appearance.Empty.Options.UseBackColor = true;
            this.gdvPerformance.Appearance.FocusedRow.Options.UseBackColor = true;
            this.gdvPerformance.Appearance.GroupRow.ForeColor = System.Drawing.Color.Black;
            this.gdvPerformance.Appearance.GroupRow.Options.UseBackColor = true;
            this.gdvPerformance.Appearance.GroupRow.Options.UseForeColor = true;
            this.gdvPerformance.Appearance.HeaderPanel.BackColor = System.Drawing.Color.FromArgb(142, 175, 218);
            this.gdvPerformance.Appearance.HeaderPanel.BorderColor = System.Drawing.Color.FromArgb(142, 175, 218);
            this.gdvPerformance.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.gdvPerformance.Appearance.HeaderPanel.ForeColor = System.Drawing.Color.White;
            this.gdvPerformance.Appearance.HeaderPanel.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.gdvPerformance.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.gdvPerformance.Appearance.HeaderPanel.Options.UseBorderColor = true;
            this.gdvPerformance.Appearance.HeaderPanel.Options.UseFont = true;
            this.gdvPerformance.Appearance.HeaderPanel.Options.UseForeColor = true;
            this.gdvPerformance.Appearance.HorzLine.BackColor = System.Drawing.Color.PeachPuff;
            this.gdvPerformance.Appearance.HorzLine.Options.UseBackColor = true;
            this.gdvPerformance.Appearance.Preview.Options.UseBackColor = true;
            this.gdvPerformance.Appearance.Row.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.gdvPerformance.Appearance.Row.ForeColor = System.Drawing.Color.Black;
            this.gdvPerformance.Appearance.Row.Options.UseBackColor = true;
            this.gdvPerformance.Appearance.Row.Options.UseFont = true;
            this.gdvPerformance.Appearance.Row.Options.UseForeColor = true;
            this.gdvPerformance.Appearance.RowSeparator.BackColor = System.Drawing.Color.White;
            this.gdvPerformance.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.gdvPerformance.ColumnPanelRowHeight = 30;
            this.gdvPerformance.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colName,
            this.colTotal,
            this.colAverage,
            this.colLastDay});
            this.gdvPerformance.GridControl = this.gdcPerformance;
            this.gdvPerformance.GroupRowHeight = 26;
            this.gdvPerformance.Name = "gdvPerformance";
            this.gdvPerformance.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
            this.gdvPerformance.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.True;
            this.gdvPerformance.OptionsBehavior.AllowFixedGroups = DevExpress.Utils.DefaultBoolean.True;
            this.gdvPerformance.OptionsBehavior.Editable = false;
            this.gdvPerformance.OptionsBehavior.ReadOnly = true;
            this.gdvPerformance.OptionsCustomization.AllowColumnMoving = false;
            this.gdvPerformance.OptionsCustomization.AllowFilter = false;
            this.gdvPerformance.OptionsCustomization.AllowGroup = false;
            this.gdvPerformance.OptionsHint.ShowCellHints = false;
            this.gdvPerformance.OptionsHint.ShowColumnHeaderHints = false;
            this.gdvPerformance.OptionsHint.ShowFooterHints = false;
            this.gdvPerformance.OptionsMenu.EnableColumnMenu = false;
            this.gdvPerformance.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gdvPerformance.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.gdvPerformance.OptionsSelection.EnableAppearanceHideSelection = false;
            this.gdvPerformance.OptionsView.ShowGroupPanel = false;
            this.gdvPerformance.OptionsView.ShowIndicator = false;
            this.gdvPerformance.OptionsView.ShowVertLines = false;
            this.gdvPerformance.PaintStyleName = "Web";
            this.gdvPerformance.RowHeight = 34;
            // 
            // colName
            // 
            this.colName.AppearanceCell.Options.UseImage = true;
            this.colName.FieldName = "Text";
            this.colName.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colName.MinWidth = 120;
            this.colName.Name = "colName";
            this.colName.OptionsColumn.AllowEdit = false;
            this.colName.OptionsColumn.AllowFocus = false;
            this.colName.OptionsColumn.AllowMove = false;
            this.colName.OptionsColumn.AllowSize = false;
            this.colName.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colName.OptionsColumn.ReadOnly = true;
            this.colName.OptionsColumn.ShowCaption = false;
            this.colName.Visible = true;
            this.colName.VisibleIndex = 0;
            this.colName.Width = 120;
            // 
            // colTotal
            // 
            this.colTotal.AppearanceCell.Options.UseTextOptions = true;
            this.colTotal.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colTotal.AppearanceHeader.Options.UseTextOptions = true;
            this.colTotal.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colTotal.Caption = "总计";
            this.colTotal.FieldName = "TotalDisplay";
            this.colTotal.MaxWidth = 80;
            this.colTotal.MinWidth = 80;
            this.colTotal.Name = "colTotal";
            this.colTotal.OptionsColumn.AllowEdit = false;
            this.colTotal.OptionsColumn.AllowFocus = false;
            this.colTotal.OptionsColumn.AllowMove = false;
            this.colTotal.OptionsColumn.AllowSize = false;
            this.colTotal.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colTotal.OptionsColumn.FixedWidth = true;
            this.colTotal.OptionsColumn.ReadOnly = true;
            this.colTotal.Visible = true;
            this.colTotal.VisibleIndex = 1;
            this.colTotal.Width = 80;
            // 
            // colAverage
            // 
            this.colAverage.AppearanceCell.Options.UseTextOptions = true;
            this.colAverage.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colAverage.AppearanceHeader.Options.UseTextOptions = true;
            this.colAverage.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colAverage.Caption = "平均";
            this.colAverage.FieldName = "AverageDisplay";
            this.colAverage.MaxWidth = 80;
            this.colAverage.MinWidth = 80;
            this.colAverage.Name = "colAverage";
            this.colAverage.OptionsColumn.AllowEdit = false;
            this.colAverage.OptionsColumn.AllowFocus = false;
            this.colAverage.OptionsColumn.AllowMove = false;
            this.colAverage.OptionsColumn.AllowSize = false;
            this.colAverage.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colAverage.OptionsColumn.FixedWidth = true;
            this.colAverage.OptionsColumn.ReadOnly = true;
            this.colAverage.Visible = true;
            this.colAverage.VisibleIndex = 2;
            this.colAverage.Width = 80;
            // 
            // colLastDay
            // 
            this.colLastDay.AppearanceCell.Options.UseTextOptions = true;
            this.colLastDay.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colLastDay.AppearanceHeader.Options.UseTextOptions = true;
            this.colLastDay.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colLastDay.Caption = "-";
            this.colLastDay.FieldName = "LastDisplay";
            this.colLastDay.MaxWidth = 180;
            this.colLastDay.MinWidth = 100;
            this.colLastDay.Name = "colLastDay";
            this.colLastDay.OptionsColumn.AllowEdit = false;
            this.colLastDay.OptionsColumn.AllowFocus = false;
            this.colLastDay.OptionsColumn.AllowMove = false;
            this.colLastDay.OptionsColumn.AllowSize = false;
            this.colLastDay.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colLastDay.OptionsColumn.FixedWidth = true;
            this.colLastDay.OptionsColumn.ReadOnly = true;
            this.colLastDay.Visible = true;
            this.colLastDay.VisibleIndex = 3;
            this.colLastDay.Width = 180;
            // 
            // pnlCompare
            // 
            this.tlpLayout.SetColumnSpan(this.pnlCompare, 2);
            this.pnlCompare.Controls.Add(this.crtCompare);
            this.pnlCompare.Controls.Add(this.pnlCompareCaption);
            this.pnlCompare.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlCompare.Location = new System.Drawing.Point(3, 321);
            this.pnlCompare.Name = "pnlCompare";
            this.pnlCompare.Size = new System.Drawing.Size(908, 345);
            this.pnlCompare.TabIndex = 45;
            // 
            // crtCompare
            // 
            this.crtCompare.Dock = System.Windows.Forms.DockStyle.Fill;
            this.crtCompare.Location = new System.Drawing.Point(0, 30);
            this.crtCompare.Name = "crtCompare";
            this.crtCompare.SeriesSerializable = new DevExpress.XtraCharts.Series[0];
            sideBySideBarSeriesLabel3.LineVisible = true;
            this.crtCompare.SeriesTemplate.Label = sideBySideBarSeriesLabel3;
            this.crtCompare.Size = new System.Drawing.Size(908, 315);
            this.crtCompare.TabIndex = 49;
            // 
            // pnlCompareCaption
            // 
            this.pnlCompareCaption.Appearance.BackColor = System.Drawing.Color.FromArgb(142, 175, 218);
            this.pnlCompareCaption.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.pnlCompareCaption.Appearance.Options.UseBackColor = true;
            this.pnlCompareCaption.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlCompareCaption.Controls.Add(this.lblCompareTopLine);
            this.pnlCompareCaption.Controls.Add(this.cboRed);
            this.pnlCompareCaption.Controls.Add(this.lblRed);
            this.pnlCompareCaption.Controls.Add(this.cboBlue);
            this.pnlCompareCaption.Controls.Add(this.lblBlue);
            this.pnlCompareCaption.Cursor = System.Windows.Forms.Cursors.Default;
            this.pnlCompareCaption.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlCompareCaption.Location = new System.Drawing.Point(0, 0);
            this.pnlCompareCaption.Name = "pnlCompareCaption";
            this.pnlCompareCaption.Size = new System.Drawing.Size(908, 30);
            this.pnlCompareCaption.TabIndex = 42;
            // 
            // lblCompareTopLine
            // 
            this.lblCompareTopLine.BackColor = System.Drawing.Color.FromArgb(82, 112, 174);
            this.lblCompareTopLine.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblCompareTopLine.Location = new System.Drawing.Point(0, 0);
            this.lblCompareTopLine.Name = "lblCompareTopLine";
            this.lblCompareTopLine.Size = new System.Drawing.Size(908, 1);
            this.lblCompareTopLine.TabIndex = 52;
            // 
            // cboRed
            // 
            this.cboRed.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cboRed.Location = new System.Drawing.Point(744, 4);
            this.cboRed.Name = "cboRed";
            this.cboRed.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboRed.Size = new System.Drawing.Size(160, 21);
            this.cboRed.TabIndex = 51;
            // 
            // lblRed
            // 
            this.lblRed.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblRed.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblRed.Appearance.ForeColor = System.Drawing.Color.White;
            this.lblRed.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.lblRed.Location = new System.Drawing.Point(690, 7);
            this.lblRed.Name = "lblRed";
            this.lblRed.Size = new System.Drawing.Size(119, 16);
            this.lblRed.TabIndex = 1;
            this.lblRed.Text = "红色轴";
            this.lblRed.TextChanged += new EventHandler(lblRed_TextChanged);
            // 
            // cboBlue
            // 
            this.cboBlue.Location = new System.Drawing.Point(58, 4);
            this.cboBlue.Name = "cboBlue";
            this.cboBlue.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboBlue.Size = new System.Drawing.Size(160, 21);
            this.cboBlue.TabIndex = 50;
            // 
            // lblBlue
            // 
            this.lblBlue.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblBlue.Appearance.ForeColor = System.Drawing.Color.White;
            this.lblBlue.Location = new System.Drawing.Point(4, 7);
            this.lblBlue.Name = "lblBlue";
            this.lblBlue.Size = new System.Drawing.Size(48, 16);
            this.lblBlue.TabIndex = 0;
            this.lblBlue.Text = "蓝色轴";
            this.lblBlue.TextChanged += new EventHandler(lblBlue_TextChanged);
            // 
            // pnlPerformanceChart
            // 
            this.pnlPerformanceChart.Controls.Add(this.crtPerformance);
            this.pnlPerformanceChart.Controls.Add(this.pnlPerformanceChartCaption);
            this.pnlPerformanceChart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPerformanceChart.Location = new System.Drawing.Point(414, 3);
            this.pnlPerformanceChart.Name = "pnlPerformanceChart";
            this.pnlPerformanceChart.Size = new System.Drawing.Size(497, 312);
            this.pnlPerformanceChart.TabIndex = 42;
            // 
            // crtPerformance
            // 
            this.crtPerformance.Dock = System.Windows.Forms.DockStyle.Fill;
            this.crtPerformance.Location = new System.Drawing.Point(0, 30);
            this.crtPerformance.Name = "crtPerformance";
            this.crtPerformance.SeriesSerializable = new DevExpress.XtraCharts.Series[0];
            sideBySideBarSeriesLabel4.LineVisible = true;
            this.crtPerformance.SeriesTemplate.Label = sideBySideBarSeriesLabel4;
            this.crtPerformance.Size = new System.Drawing.Size(497, 282);
            this.crtPerformance.TabIndex = 48;
            // 
            // pnlPerformanceChartCaption
            // 
            this.pnlPerformanceChartCaption.Appearance.BackColor = System.Drawing.Color.FromArgb(142, 175, 218);
            this.pnlPerformanceChartCaption.Appearance.BorderColor = System.Drawing.Color.FromArgb(0, 0, 192);
            this.pnlPerformanceChartCaption.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.pnlPerformanceChartCaption.Appearance.Options.UseBackColor = true;
            this.pnlPerformanceChartCaption.Appearance.Options.UseBorderColor = true;
            this.pnlPerformanceChartCaption.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlPerformanceChartCaption.Controls.Add(this.lblPerformanceChartTopLine);
            this.pnlPerformanceChartCaption.Controls.Add(this.btnShowDetail);
            this.pnlPerformanceChartCaption.Controls.Add(this.btnMagnify);
            this.pnlPerformanceChartCaption.Controls.Add(this.lblPerformanceChart);
            this.pnlPerformanceChartCaption.Cursor = System.Windows.Forms.Cursors.Default;
            this.pnlPerformanceChartCaption.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlPerformanceChartCaption.Location = new System.Drawing.Point(0, 0);
            this.pnlPerformanceChartCaption.Name = "pnlPerformanceChartCaption";
            this.pnlPerformanceChartCaption.Size = new System.Drawing.Size(497, 30);
            this.pnlPerformanceChartCaption.TabIndex = 28;
            // 
            // lblPerformanceChartTopLine
            // 
            this.lblPerformanceChartTopLine.BackColor = System.Drawing.Color.FromArgb(82, 112, 174);
            this.lblPerformanceChartTopLine.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblPerformanceChartTopLine.Location = new System.Drawing.Point(0, 0);
            this.lblPerformanceChartTopLine.Name = "lblPerformanceChartTopLine";
            this.lblPerformanceChartTopLine.Size = new System.Drawing.Size(497, 1);
            this.lblPerformanceChartTopLine.TabIndex = 44;
            // 
            // btnShowDetail
            // 
            this.btnShowDetail.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnShowDetail.BackColor = System.Drawing.Color.Transparent;
            this.btnShowDetail.Checkable = true;
            this.btnShowDetail.DescriptionColor = System.Drawing.Color.Empty;
            this.btnShowDetail.DescriptionFont = new System.Drawing.Font("Tahoma", 9F);
            this.btnShowDetail.Location = new System.Drawing.Point(408, 3);
            this.btnShowDetail.Name = "btnShowDetail";
            this.btnShowDetail.Size = new System.Drawing.Size(87, 25);
            this.btnShowDetail.TabIndex = 38;
            this.btnShowDetail.Text = "显示明细";
            this.btnShowDetail.TextFont = new System.Drawing.Font("Tahoma", 9F);
            this.btnShowDetail.UseVisualStyleBackColor = false;
            this.btnShowDetail.Visible = false;
            // 
            // btnMagnify
            // 
            this.btnMagnify.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnMagnify.BackColor = System.Drawing.Color.Transparent;
            this.btnMagnify.Checkable = true;
            this.btnMagnify.DescriptionColor = System.Drawing.Color.Empty;
            this.btnMagnify.DescriptionFont = new System.Drawing.Font("Tahoma", 9F);
            this.btnMagnify.Location = new System.Drawing.Point(255, 3);
            this.btnMagnify.Name = "btnMagnify";
            this.btnMagnify.Size = new System.Drawing.Size(146, 25);
            this.btnMagnify.TabIndex = 36;
            this.btnMagnify.Text = "放大较小值";
            this.btnMagnify.TextFont = new System.Drawing.Font("Tahoma", 9F);
            this.btnMagnify.UseVisualStyleBackColor = false;
            this.btnMagnify.Visible = false;
            // 
            // lblPerformanceChart
            // 
            this.lblPerformanceChart.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblPerformanceChart.Appearance.ForeColor = System.Drawing.Color.White;
            this.lblPerformanceChart.Location = new System.Drawing.Point(4, 5);
            this.lblPerformanceChart.Name = "lblPerformanceChart";
            this.lblPerformanceChart.Size = new System.Drawing.Size(141, 16);
            this.lblPerformanceChart.TabIndex = 0;
            this.lblPerformanceChart.Text = "关键词质量度分布";
            // 
            // ReportControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tlpLayout);
            this.Controls.Add(this.rdcDateRange);
            this.Font = new System.Drawing.Font("Tahoma", 9F);
            this.Name = "ReportControl";
            this.Padding = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.Size = new System.Drawing.Size(915, 734);
            this.tlpLayout.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel1)).EndInit();
            this.pnlPerformanceView.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gdcPerformance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gdvPerformance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel2)).EndInit();
            this.pnlCompare.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.crtCompare)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlCompareCaption)).EndInit();
            this.pnlCompareCaption.ResumeLayout(false);
            this.pnlCompareCaption.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboRed.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboBlue.Properties)).EndInit();
            this.pnlPerformanceChart.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.crtPerformance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlPerformanceChartCaption)).EndInit();
            this.pnlPerformanceChartCaption.ResumeLayout(false);
            this.pnlPerformanceChartCaption.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
