/*
 * Registers the search-word content through AppInfo. CreateControl supplies a
 * TrackingAnalysisSearchWordControl, and the SearchWords analysis type feeds the title that
 * TrackingAnalysisAppBase builds, along with its deferred refresh behaviour.
 */
namespace VeldaBex.Concert.TrackingAnalysis.AnalysisApp.Contents
{
    using System.Windows.Forms;
    using VeldaBex.Concert.Core;
    using VeldaBex.Concert.TrackingAnalysis.AnalysisApp.Controls;
    using VeldaBex.Concert.TrackingAnalysis.Common;

    [AppInfo("A380D212-1513-4798-BAF2-E7A405C98FC3",
        "TrackingAnalysisSearchWordApp", "1.0", "veldaBex LLC", "TrackingAnalysisSearchWordGroup|1")]
    public class TrackingAnalysisSearchWordApp : TrackingAnalysisAppBase
    {
        public TrackingAnalysisSearchWordApp()
        {
        }

        public override TrackingAnalysisType AnalysisType
        {
            get { return TrackingAnalysisType.SearchWords; }
        }

        protected override Control CreateControl()
        {
            return new TrackingAnalysisSearchWordControl();
        }
    }
}
