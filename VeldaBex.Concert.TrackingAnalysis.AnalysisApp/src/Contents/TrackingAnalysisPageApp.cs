/*
 * Registers the page-view content through AppInfo. CreateControl supplies a
 * TrackingAnalysisPageControl, and the PageView analysis type feeds the title that
 * TrackingAnalysisAppBase builds, along with its deferred refresh behaviour.
 */
namespace VeldaBex.Concert.TrackingAnalysis.AnalysisApp.Contents
{
    using System.Windows.Forms;
    using VeldaBex.Concert.Core;
    using VeldaBex.Concert.TrackingAnalysis.AnalysisApp.Controls;
    using VeldaBex.Concert.TrackingAnalysis.Common;

    [AppInfo("A380D212-1513-4798-BAF2-E7A405C98FC4",
        "TrackingAnalysisPageApp", "1.0", "veldaBex LLC", "TrackingAnalysisPageGroup|1")]
    public class TrackingAnalysisPageApp : TrackingAnalysisAppBase
    {
        public TrackingAnalysisPageApp()
        {
        }

        public override TrackingAnalysisType AnalysisType
        {
            get { return TrackingAnalysisType.PageView; }
        }

        protected override Control CreateControl()
        {
            return new TrackingAnalysisPageControl();
        }
    }
}
