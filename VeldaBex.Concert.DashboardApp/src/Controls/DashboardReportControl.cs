/*
 * Hosts a dashboard with a date-range selector docked at the top, an account summary grid below
 * it, and any registered panels stacked beneath. Panels must be registered before the control
 * loads, because OnLoad gives them the selector's current range and docks them. A date change
 * resets every panel's range and reloads the summary. A selection change in the summary is pushed
 * into every panel, which then reloads. A conversions-type change reloads the summary grid and
 * every other panel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using VeldaBex.Concert.Reporting.Controls;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.Static.Properties;
using DevExpress.XtraEditors;

namespace VeldaBex.Concert.DashboardApp.Controls
{
    internal class DashboardReportControl : UserControl
    {
        /// <summary>
        /// Created in OnLoad, so RefreshData and RefreshDateSelector can only work after the
        /// control has loaded.
        /// </summary>
        private ReportDateSelectControl dateSelector;
        /// <summary>
        /// Search engines shown in the summary; when null, CreateAccountSummary falls back to a
        /// fixed list of three engines.
        /// </summary>
        private IEnumerable<SearchEngineParam> parameters = null;
        /// <summary>
        /// Kept in registration order, which is also their top-to-bottom layout order; the last one
        /// fills the remaining space.
        /// </summary>
        private List<DashboardPanel> dashboardControls = new List<DashboardPanel>();
        private SearchEngineSummaryGridPanel accountSummary;
        private IContainer components = null;


        public DashboardReportControl(IEnumerable<SearchEngineParam> parameters)
        {
            InitializeComponent();
            this.parameters = parameters;
        }

        /// <summary>
        /// Clears the panel's parameter with InjectParam(null) before storing it; the real
        /// selection arrives later through accountSummary_SelectedDataChanged.
        /// </summary>
        public void RegisterControl<T>() where T : DashboardPanel, new()
        {
            var control = new T();
            control.InjectParam(null);
            this.dashboardControls.Add(control);
        }

        /// <summary>
        /// Same as the parameterless overload but for a panel built by the caller; registering
        /// after OnLoad leaves it out of the layout and date setup.
        /// </summary>
        public void RegisterControl<T>(T control) where T : DashboardPanel
        {
            control.InjectParam(null);
            this.dashboardControls.Add(control);
        }

        public void RefreshData()
        {
            Bind(this.dateSelector.CurrentSelectedDate.StartDate, this.dateSelector.CurrentSelectedDate.EndDate);
        }

        private SearchEngineSummaryGridPanel CreateAccountSummary()
        {
            List<SearchEngineParam> parameters = this.parameters != null ? this.parameters.ToList() : new List<SearchEngineParam>()
              {
                  new SearchEngineParam(Resources.Phoenix_16,SearchEngineType.GoogleAdwords),
                  new SearchEngineParam(Resources.Sogou_16,SearchEngineType.Sogou),
                  new SearchEngineParam(Resources.Fenvitor_16,SearchEngineType._360),
              };
             // Dates are cut to whole days with .Date, and the fixed height of 200 only matters
             // when the summary is docked Top.
             return new SearchEngineSummaryGridPanel(parameters,this.dateSelector.CurrentSelectedDate.StartDate.Date,this.dateSelector.CurrentSelectedDate.EndDate.Date) { Height = 200 };
        
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Must run first, because SetControlDateRange and CreateAccountSummary both read the
            // selector's current range.
            InitializeDateSelectControl();
            SetControlDateRange();

            this.accountSummary = CreateAccountSummary();
            // Subscribed before the summary's first RefreshData, so any selection change that
            // refresh raises already reaches the panels.
            this.accountSummary.SelectedDataChanged += new EventHandler<AccountSummarySelectedSourceChangedEventArgs>(accountSummary_SelectedDataChanged);

            AddControls();

            //账户数据放最后加载，一来就高速出现延迟和性能问题
            this.accountSummary.RefreshData();

        }

        private void SetControlDateRange()
        {
            foreach(var control in dashboardControls)
            {
                control.ResetDateRange(this.dateSelector.CurrentSelectedDate.StartDate.Date, this.dateSelector.CurrentSelectedDate.EndDate.Date);
            }
        }

        /// <summary>
        /// Sets the selection on each panel before reloading it, so the reload uses the new
        /// selection.
        /// </summary>
        void accountSummary_SelectedDataChanged(object sender, AccountSummarySelectedSourceChangedEventArgs e)
        {
            foreach(var control in dashboardControls)
            {
                control.InjectParam(e.SelectedData);
                control.RefreshData();
            }
        }


        private void InitializeDateSelectControl()
        {
            this.dateSelector = new ReportDateSelectControl();
            this.dateSelector.Padding = Padding.Empty;
            this.dateSelector.Height = 29;
            this.dateSelector.Margin = new Padding(4, 0, 0, 0);

            // Panels only get the new dates here and are not reloaded directly, while Bind reloads
            // the summary.
            dateSelector.onDateChanged += new Action<Hosting.DateRange.DateRangeInfo>((obj) =>
            {
                SetControlDateRange();
                Bind(obj.StartDate, obj.EndDate);
            });

            dateSelector.ConversionsTypeSelectedItemChanged += () =>
            {
                accountSummary.RefreshGridData();
                foreach (var control in this.dashboardControls)
                {
                    // This is a reference comparison, so the summary is never refreshed twice if
                    // it was also registered as a panel.
                    if(control != accountSummary)
                    {
                       control.RefreshData();
                    } 
                }
            };

            this.dateSelector.Dock = System.Windows.Forms.DockStyle.Top;
            this.Controls.Add(this.dateSelector);
        }


        private void Bind(DateTime startDate, DateTime endDate)
        {
            // Passes the dates without .Date, unlike CreateAccountSummary and SetControlDateRange,
            // so any time part reaches the summary.
            accountSummary.ResetDateRange(startDate, endDate);       
            this.accountSummary.RefreshData();

        }

        private void AddControls()
        {
            // With no panels the summary fills the area below the selector; otherwise it keeps its
            // height of 200 on top.
            if (this.dashboardControls.Any())
            {
                this.accountSummary.Dock = DockStyle.Top;
            }
            else
            {
                this.accountSummary.Dock = DockStyle.Fill;
            }

            this.Controls.Add(this.accountSummary);
            // WinForms docks controls from the back of the z-order forward, so each BringToFront
            // places a control below those added before it: selector, then summary, then panels in
            // order. For example, with two panels the first docks Top under the summary and the
            // second fills the rest.
            this.accountSummary.BringToFront();

            for (int i = 0; i < this.dashboardControls.Count; i++)
            {
                var control = this.dashboardControls[i];
                if (i == (this.dashboardControls.Count - 1))
                {
                    control.Dock = System.Windows.Forms.DockStyle.Fill;
                }
                else
                {
                    control.Dock = System.Windows.Forms.DockStyle.Top;
                }
                this.Controls.Add(control);
                control.BringToFront();
            }
        }
        public void RefreshDateSelector()
        {
            this.dateSelector.RefreshDateSelectControl();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "DashboardReportControl";
            this.Size = new System.Drawing.Size(616, 396);
            this.ResumeLayout(false);
        }
    }
}
