/*
 * Registers the region content through AppInfo. CreateControl supplies a
 * TrackingAnalysisRegionControl, and the ZoneView analysis type feeds the title that
 * TrackingAnalysisAppBase builds, along with its deferred refresh behaviour.
 */
namespace VeldaBex.Concert.TrackingAnalysis.AnalysisApp.Contents
{
    using System.Windows.Forms;
    using VeldaBex.Concert.Core;
    using VeldaBex.Concert.TrackingAnalysis.AnalysisApp.Controls;
    using VeldaBex.Concert.TrackingAnalysis.Common;

    [AppInfo("A380D212-1513-4798-BAF2-E7A405C98FC5",
        "TrackingAnalysisRegionApp", "1.0", "veldaBex LLC", "TrackingAnalysisRegionGroup|1")]
    public class TrackingAnalysisRegionApp : TrackingAnalysisAppBase
    {
        public TrackingAnalysisRegionApp()
        {
        }

        public override TrackingAnalysisType AnalysisType
        {
            get { return TrackingAnalysisType.ZoneView; }
        }

        protected override Control CreateControl()
        {
            return new TrackingAnalysisRegionControl();
        }
    }
}
