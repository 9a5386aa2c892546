/*
 * Content for the TodayCome analysis, hosting a TrackingAnalysisTodayStatControl. It derives from
 * CustomContent directly rather than from TrackingAnalysisAppBase, but follows the same deferred
 * refresh scheme. RefreshContent(true) marks a refresh as pending, and the next OnActivated runs
 * it once. RefreshContent(false) refreshes at once and clears the mark. Unlike the base class,
 * activation here refreshes no date selector.
 */
namespace VeldaBex.Concert.TrackingAnalysis.AnalysisApp.Contents
{
    using System;
	using System.Windows.Forms;
    using VeldaBex.Concert.Core;
    using VeldaBex.Concert.SEMObjects;
    using VeldaBex.Concert.TrackingAnalysis.AnalysisApp.Controls;
    using VeldaBex.Concert.TrackingAnalysis.Business;
    using VeldaBex.Concert.TrackingAnalysis.Common;

    [AppInfo("A380D212-1513-4798-BAF2-E7A405C98FC2",
        "TrackingAnalysisTodayStatApp", "1.0", "veldaBex LLC", "TrackingAnalysisTodayStatGroup|1")]
    public class TrackingAnalysisTodayStatApp : CustomContent<TrackingAnalysisTodayStatControl>,    
        ITitleRefreshable, IContentRefreshable
    {
        /// <summary>
        /// Pending-refresh marker, set only by a delayed RefreshContent and cleared by activation
        /// or by an immediate refresh.
        /// </summary>
        private bool needRefresh = false;
        
        public TrackingAnalysisTodayStatApp()
        {
        }

        /// <summary>
        /// Virtual so that a subclass can change the title that RefreshAppTitle builds.
        /// </summary>
        public virtual TrackingAnalysisType AnalysisType
        {
            get { return TrackingAnalysisType.TodayCome; }
        }
		
		protected override Control CreateControl()
		{
			return new TrackingAnalysisTodayStatControl();
		}

		#region --Overrider--
		protected override void RegisterCommands()
        {
        }
        
        protected override void AddBinders()
        {
            
        }
        
        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);
            // Repeated delayed requests collapse into this one refresh, because the flag is
            // cleared right after it runs.
            if (needRefresh)
            {
                ContentInstance.RefreshControl();
                needRefresh = false;
            }
        }
        #endregion
        #region --ITitleRefreshable Members--

        public void RefreshAppTitle()
        {
            Title = TrackingAnalysisUtils.GetTrackingAnalysisTitle(
                AnalysisType, AnalysisBll.CurrentAccount.Name,
                AnalysisBll.SelectedDomain);
        }

        #endregion

        #region --IContentRefreshable Members--

        public void RefreshContent(bool delay)
        {
            if(delay)
            {
                needRefresh = true;
                return;
            }
            else
            {
                // Clearing here keeps the next activation from refreshing a second time.
                needRefresh = false;
            }
            // Immediate requests are skipped while the control has not been created yet.
            if(ContentInstance != null)
            {
                ContentInstance.RefreshControl();
            }
        }

        #endregion
    }
}
