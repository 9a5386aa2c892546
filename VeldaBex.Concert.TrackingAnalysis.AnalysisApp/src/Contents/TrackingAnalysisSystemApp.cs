/*
 * Registers the system content through AppInfo. CreateControl supplies a
 * TrackingAnalysisSystemControl, and the SystemView analysis type feeds the title that
 * TrackingAnalysisAppBase builds, along with its deferred refresh behaviour.
 */
namespace VeldaBex.Concert.TrackingAnalysis.AnalysisApp.Contents
{
    using System.Windows.Forms;
    using VeldaBex.Concert.Core;
    using VeldaBex.Concert.TrackingAnalysis.AnalysisApp.Controls;
    using VeldaBex.Concert.TrackingAnalysis.Common;

    [AppInfo("A380D212-1513-4798-BAF2-E7A405C98FC6",
        "TrackingAnalysisSystemApp", "1.0", "veldaBex LLC", "TrackingAnalysisSystemGroup|1")]
    public class TrackingAnalysisSystemApp : TrackingAnalysisAppBase
    {
        public TrackingAnalysisSystemApp()
        {
        }

        public override TrackingAnalysisType AnalysisType
        {
            get { return TrackingAnalysisType.SystemView; }
        }

        protected override Control CreateControl()
        {
            return new TrackingAnalysisSystemControl();
        }
    }
}
