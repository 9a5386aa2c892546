/*
 * Base content for the tracking-analysis views. It hosts a TrackingAnalysisControlBase and holds
 * back refreshes while the view is hidden. RefreshContent(true) only records that a refresh is
 * pending. The next OnActivated refreshes the date selector, then runs the pending control refresh
 * once and clears the flag. RefreshAppTitle builds the title from AnalysisType and the account
 * name and domain in AnalysisBll, so a subclass changes its title by overriding AnalysisType.
 */
namespace VeldaBex.Concert.TrackingAnalysis.AnalysisApp.Contents
{
    using System;
    using VeldaBex.Concert.Core;
    using VeldaBex.Concert.SEMObjects;
    using VeldaBex.Concert.TrackingAnalysis.AnalysisApp.Controls;
    using VeldaBex.Concert.TrackingAnalysis.Business;
    using VeldaBex.Concert.TrackingAnalysis.Common;

    public class TrackingAnalysisAppBase : CustomContent<TrackingAnalysisControlBase>,
                                          ITitleRefreshable, IContentRefreshable
    {
        /// <summary>
        /// Set by a delayed RefreshContent and read by OnActivated, so any number of delayed
        /// requests turn into a single refresh.
        /// </summary>
        private bool needRefresh = false;
        
        public TrackingAnalysisAppBase()
        {
        }

        public virtual TrackingAnalysisType AnalysisType
        {
            get { return TrackingAnalysisType.PageView; }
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
            // The date selector is refreshed on every activation, even when no control refresh is
            // pending.
            ContentInstance.RefreshDateSelector();
            if (needRefresh)
            {
                ContentInstance.RefreshControl();
                needRefresh = false;
            }
        }

        protected override void OnInactivated(EventArgs e)
        {
            base.OnInactivated(e);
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
                // Clearing the flag here stops a later activation from repeating the refresh that
                // is about to run.
                needRefresh = false;
            }
            // An immediate request made before the control exists is dropped and not remembered
            // for later.
            if(ContentInstance != null)
            {
                ContentInstance.RefreshControl();
            }
        }

        #endregion
    }
}
