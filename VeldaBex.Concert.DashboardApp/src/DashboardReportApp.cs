/*
 * Hosts the dashboard report as a content app, registered through the AppInfo attribute. The
 * report control is created lazily on first request, set up for a single search engine, and
 * registered with the trend-chart panel. Whenever the current account information changes, the
 * date selector and the data are refreshed, but only once the control exists.
 */
using System;
using System.Windows.Forms;

using VeldaBex.Concert.Core;
using VeldaBex.Concert.Reporting.Controls;
using VeldaBex.Concert.SEMObjectEditing;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.Static.Properties;
using VeldaBex.Concert.Security;
using VeldaBex.Search.Presentation;
using VeldaBex.Concert.StringManagement.Crossover;

namespace VeldaBex.Concert.DashboardApp
{
    [AppInfo("BD92E975-3E84-4D35-A34D-315BFFF8A691", "DashboardReport", "1.0", "veldaBex LLC", "Dashboard|1")]
    class DashboardReportApp : CustomContent, IRefresh
    {
        private Controls.DashboardReportControl control;
        private Controls.WellcomeControl wellcomeControl;

        public DashboardReportApp()
        {
            Title = SR.GetString("Dashboard_SearchAccountsSummary");
            SmallImage = Theme.GetPixel16Image("Report_16");
            // The subscription is made in the constructor, so account changes reach Refresh for
            // the whole life of this instance.
            SecurityService.Default.CurrentAccountInfosChanged += new EventHandler(Default_CurrentAccountInfosChanged);
        }

        void Default_CurrentAccountInfosChanged(object sender, EventArgs e)
        {
            Refresh(false);
        }

        public Theme Theme { get { return ThemeService.Default.Theme; } }

        protected override Control CreateControl()
        {
            return ReportControl;
        }

        public Controls.WellcomeControl WellcomeControl
        {
            get
            {
                // Lazy creation without a lock, unlike ReportControl.
                if (wellcomeControl == null)
                {
                    wellcomeControl = new Controls.WellcomeControl();
                }

                return wellcomeControl;
            }
        }

        public Controls.DashboardReportControl ReportControl
        {
            get
            {
                if (control == null)
                {
                    // Double-checked locking: the outer test avoids taking the lock after
                    // creation, and the inner test stops two threads that both passed the outer
                    // test from each building a control.
                    lock (this)
                    {
                        if (control == null)
                        {
                            SearchEngineParam phoenixParam = new SearchEngineParam(Resources.Phoenix_16, SearchEngineType.Phoenix);

							control = new Controls.DashboardReportControl(new SearchEngineParam[] { phoenixParam });
							// Adds TotalChartPanel as a panel of the report control.
							control.RegisterControl<Controls.TotalChartPanel>();
                        }
                    }
                }
                return control;
            }
        }

        #region IRefresh Members

        /// <summary>
        /// The delay flag is ignored. Before ReportControl has been read, control is null and
        /// nothing happens.
        /// </summary>
        public void Refresh(bool delay)
        {
            if (control != null)
            {
                // The date selector is refreshed before the data, so the reload uses the updated
                // date range.
                control.RefreshDateSelector();
                control.RefreshData();
            }
        }

        #endregion

        #region must have

        /// <summary>
        /// These overrides are empty: this app adds no binders and no commands.
        /// </summary>
        protected override void AddBinders()
        {
        }

        protected override void RegisterCommands()
        {

        }

        #endregion

    }
}
