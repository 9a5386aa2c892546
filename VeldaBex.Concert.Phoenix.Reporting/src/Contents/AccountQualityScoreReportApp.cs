/*
 * Registers the account-level quality score report on the shared quality score base with its
 * default control type, and reports on the PhoenixAccount object level.
 */
using VeldaBex.Concert.Core;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.Reporting.Controls;
using VeldaBex.Concert.Phoenix.Reporting.Controls;

namespace VeldaBex.Concert.Phoenix.Reporting.Contents
{
    [AppInfo("934437D0-6EE4-4A4F-99D2-EE382CE44BA1", "PhoenixAccountQualityScoreReport", "1.0", "veldaBex LLC", "ReportingGroup.PhoenixAccount|1")]
    public class AccountQualityScoreReportApp : QualityScoreAppBase<QualityScoreReportControlBase>
    {
        public AccountQualityScoreReportApp()
        {
            // The title is a fixed literal, not a localized SR resource like the summary and
            // detail reports use.
            this.Title = "账户质量度报告";
        }

        protected override VeldaBex.Concert.SEMObjects.SEMObjectDetailType SEMObjectDetailType
        {
            get {
                return SEMObjectDetailType.PhoenixAccount;
            }
        }
    }
}
