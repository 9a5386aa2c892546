/*
 * Registers the campaign quality score report on the shared quality score base, with a fixed title
 * and the PhoenixCampaign object level.
 */
using VeldaBex.Concert.Core;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.Reporting.Controls;
using VeldaBex.Concert.Phoenix.Reporting.Controls;

namespace VeldaBex.Concert.Phoenix.Reporting.Contents
{
    [AppInfo("934437D0-6EE4-4A4F-99D2-EE382CE44BA2", "PhoenixCampaignQualityScoreReport", "1.0", "veldaBex LLC", "ReportingGroup.PhoenixCampaign|1")]
    public class CampaignQualityScoreReportApp : QualityScoreAppBase<QualityScoreReportControlBase>
    {
        public CampaignQualityScoreReportApp()
        {
            // Like the other quality score reports, the title is a literal string rather than an
            // SR lookup.
            this.Title = "推广计划质量度报告";
        }
        
        protected override VeldaBex.Concert.SEMObjects.SEMObjectDetailType SEMObjectDetailType
        {
            get
            {
                return SEMObjectDetailType.PhoenixCampaign;
            }
        }
    }
}
