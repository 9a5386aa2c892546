/*
 * Registers the ad group quality score report, which differs from the account and campaign
 * variants only in its title and the PhoenixAdGroup level it returns.
 */
using VeldaBex.Concert.Core;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.Reporting.Controls;
using VeldaBex.Concert.Phoenix.Reporting.Controls;

namespace VeldaBex.Concert.Phoenix.Reporting.Contents
{
     [AppInfo("934437D0-6EE4-4A4F-99D2-EE382CE44BA3", "PhoenixAdGroupQualityScoreReport", "1.0", "veldaBex LLC", "ReportingGroup.PhoenixAdGroup|1")]
   public class AdGroupQualityScoreReportApp : QualityScoreAppBase<QualityScoreReportControlBase>
    {
         public AdGroupQualityScoreReportApp()
        {
            this.Title = "推广单元质量度报告";
        }
        
      /// <summary>
      /// Each subclass returns a fixed level because the shared base declares this property
      /// abstract.
      /// </summary>
      protected override VeldaBex.Concert.SEMObjects.SEMObjectDetailType SEMObjectDetailType
        {
            get {
                return SEMObjectDetailType.PhoenixAdGroup;
            }
        }
    }
}
