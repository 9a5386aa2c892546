/*
 * Ad group summary report. The summary base does the work; this class only sets a localized title
 * and the PhoenixAdGroup object level.
 */
using System.Text;
using VeldaBex.Concert.Core;
using VeldaBex.Concert.StringManagement.Phoenix;
using VeldaBex.Concert.Reporting;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.Reporting.Controls;
using VeldaBex.Concert.Phoenix.Reporting.Controls;

namespace VeldaBex.Concert.Phoenix.Reporting.Contents
{
    [AppInfo("6c006f00-6700-6900-6e00-610070007005", "PhoenixAdGroupSummaryReport", "1.0", "veldaBex LLC", "ReportingGroup.PhoenixAdGroup|1")]
    public class PhoenixAdGroupSummaryReportApp : PhoenixSummaryReportApp
    {
        public PhoenixAdGroupSummaryReportApp()
        {
            this.Title = SR.GetString("Report_AdGroupSummary");
        }

        protected override VeldaBex.Concert.SEMObjects.SEMObjectDetailType SEMObjectDetailType
        {
            get
            {
                // This is the only value besides the title that separates this report from the
                // account and campaign summary reports.
                return SEMObjectDetailType.PhoenixAdGroup;
            }
        }
    }
}
