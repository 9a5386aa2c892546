/*
 * Acts as the tracking-analysis navigator: it offers one navigator entry per analysis item and
 * installs its own tab host when activated. It also keeps the shown content in step with account
 * and date-range changes. Activation picks a current account when none is set and restarts the
 * last chosen analysis. The account handler refreshes every item's title and content, and a change
 * to the user's account infos reloads the cached accounts in the background.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using VeldaBex.Concert.Core;
using VeldaBex.Concert.Core.Command;
using VeldaBex.Concert.Security;

using VeldaBex.Concert.TrackingAnalysis.Controls;

using VeldaBex.Concert.SEMObjectManagement;
using VeldaBex.Concert.TrackingAnalysis.Business;
using VeldaBex.ObjectContainer;

namespace VeldaBex.Concert.TrackingAnalysis.Contents
{
    [AppInfo("A790B43B-BC2D-42AC-8390-D393CE300444", "AnalysisNavigator", "1.0", "veldaBex LLC", "navigatorGroup|2")]
    public class AnalysisNavigatorApp : Navigator
    {
        #region App 成员

        /// <summary>
        /// One host is reused for every activation; OnActivated hands it to CustomContentService,
        /// and AppStarter then reaches it through that service.
        /// </summary>
        private TrackingAnalysisContentHost contentHost;
        private List<NavigatorItem> navigatorItems;
        private CommandBag main_manage;
        public AnalysisNavigatorApp()
        {
            contentHost = new TrackingAnalysisContentHost();
            // Subscribed once per instance; the account handler checks for itself whether this
            // navigator is current before clearing the host.
            AnalysisBll.CurrentAccountChanged += new EventHandler(AnalysisBll_CurrentAccountChanged);
            AnalysisBll.CurrentDateRangeChanged += new EventHandler(AnalysisBll_CurrentDateRangeChanged);
            SecurityService.Default.CurrentAccountInfosChanged += new EventHandler(Default_CurrentAccountInfosChanged);
        }

        public List<NavigatorItem> AnalysisNavigatorItems
        {
            get
            {
                 // Built once and cached; each wrapper copies the caption and image and forwards
                 // clicks to the matching AnalysisNavigatorItem, keeping the order of
                 // AnalysisNavigatorItem.NavigatorItems.
                 if(navigatorItems == null){
                    navigatorItems = new List<NavigatorItem>();
                    NavigatorItem navigator;
                    foreach (AnalysisNavigatorItem item in AnalysisNavigatorItem.NavigatorItems)
                    {
                         navigator= new NavigatorItem();
                        navigator.Caption = item.Caption;
                        navigator.LargeImage = item.LargeImage;
                        navigator.ItemClicked += item.ItemClicked;
                        navigatorItems.Add(navigator);
                    }
                }
                return navigatorItems;
            }
        }

        public override bool Available
        {
            // The navigator is offered only when at least one account is cached.
            get { return AnalysisBll.CachedAccounts.Any(); }
        }

        public override bool Enabled
        {
            get {
                return true;
            }
        }

        public override string Title
        {
            get { return "流量分析（测试版）"; }
        }

        public override System.Drawing.Image SmallImage
        {
            get { return Static.Properties.Resources.TrackingAnalysis__24; }
        }

        #endregion

        protected override List<NavigatorItem> CreateItems()
        {
            return AnalysisNavigatorItems;
        }

        protected override Control CreateControl()
        {
            return null;
        }

        protected override void RegisterCommands()
        {
              // Binds a permanent website-management command into the Management group of the
              // TrackingAnalysis ribbon tab; its handler opens the management dialog.
              main_manage= RegisterConstantCommand().Text("网站管理").OnEvent(ManageWebSite).Image(null, Static.Properties.Resources.TrackingAnalysis_ManageWebSite_32).Bind("MainRibbon", "TrackingAnalysis." + Static.CommandGroups.TrackingAnalysis.Management);
        }

        protected override void AddBinders()
        {
          
        }

        public override void Select(object targetObject)
        {
        }

        protected override void OnActivated(EventArgs e)
        {
            IRibbonCommandBinder binder = CommandService.Default.GetBinder("MainRibbon") as IRibbonCommandBinder;
            if (binder != null)
            {
                binder.ActivateContextTab("TrackingAnalysis", "主页");
            }

            //设置流量分析视图
            this.contentHost.CurrentContent = null;
            // Clearing the current content and installing this host must come before
            // StartRelatedApp, because AppStarter reads the host from the service.
            CustomContentService.Default.ContentHost = this.contentHost;

            // An existing account is kept; otherwise the globally cached one is preferred, then
            // the first cached account ordered by SearchEngineID and then IdentityName; with no
            // accounts it stays null.
            if (AnalysisBll.CurrentAccount == null)
            {
                if (GlobalCachedObject.Instance.CurrentAccount != null)
                {
                    AnalysisBll.CurrentAccount = GlobalCachedObject.Instance.CurrentAccount;
                }
                else if (AnalysisBll.CachedAccounts.Any())
                {
                    AnalysisBll.CurrentAccount = AnalysisBll.CachedAccounts.OrderBy(p => p.SearchEngineID).
                        ThenBy(p => p.IdentityName).FirstOrDefault();
                }
            }

            if (AnalysisNavigatorItem.CurrentAnalysis != null)
            {
                // Forced because the host was just reset, so AppStarter rebuilds even when this
                // item was the last one started.
                AnalysisNavigatorItem.CurrentAnalysis.StartRelatedApp(true);
            }

            base.OnActivated(e);
        }

        protected override void OnInactivated(EventArgs e)
        {
            IRibbonCommandBinder binder = CommandService.Default.GetBinder("MainRibbon") as IRibbonCommandBinder;
            if (binder != null)
            {
                binder.InactivateContextTab("TrackingAnalysis");
            }

            base.OnInactivated(e);
        }

        void AnalysisBll_CurrentAccountChanged(object sender, EventArgs e)
        {
            // A null account while this navigator is shown empties the host through
            // AppStarter.Start(null), which also forgets the last item so that a later start
            // rebuilds.
            if (AnalysisBll.CurrentAccount == null &&
                 NavigatorService.Default.NavigatorHost.CurrentNavigator == this)
            {
                AppStarter.Instance.Start(null, false);
            }

            if (AnalysisBll.CurrentAccount == null)
                return;

            foreach (AnalysisNavigatorItem item in AnalysisNavigatorItem.NavigatorItems)
            {
                ITitleRefreshable title = item.RelatedApp as ITitleRefreshable;
                if (title != null)
                    title.RefreshAppTitle();

                IContentRefreshable content = item.RelatedApp as IContentRefreshable;
                if (content != null)
                {
                    // Content that is a CustomContent refreshes lazily while it is not activated;
                    // any other refreshable content refreshes at once.
                    bool isLazy = false;
                    CustomContent customContent = content as CustomContent;
                    if (customContent != null)
                    {
                        isLazy = !customContent.IsActivated;
                    }
                    content.RefreshContent(isLazy);
                }
            }
        }

        void AnalysisBll_CurrentDateRangeChanged(object sender, EventArgs e)
        {
            foreach (AnalysisNavigatorItem item in AnalysisNavigatorItem.NavigatorItems)
            {
               
                IContentRefreshable content = item.RelatedApp as IContentRefreshable;
                if (content != null)
                {
                    // The lazy flag is passed as true for every item here, including the one on
                    // screen.
                    content.RefreshContent(true);
                }
            }
        }
        private void Default_CurrentAccountInfosChanged(object sender, EventArgs e)
        {
            // The first delegate reloads CachedAccounts through the provider. The second keeps
            // CurrentAccount if the new list contains it; otherwise it picks the first account by
            // SearchEngineID and then IdentityName, or sets null when the list is empty.
            VeldaBex.Threading.ThreadWorker.Start(() => { AnalysisBll.CachedAccounts = Provider.AnalysisNavigatorProvider.Default.GetAccounts(); },
           (args) =>
           {
               if (!AnalysisBll.CachedAccounts.Contains(AnalysisBll.CurrentAccount))
               {
                   if (AnalysisBll.CachedAccounts.Any())
                   {
                       AnalysisBll.CurrentAccount = AnalysisBll.CachedAccounts.OrderBy(p => p.SearchEngineID).
                           ThenBy(p => p.IdentityName).FirstOrDefault();
                   }
                   else
                   {
                       AnalysisBll.CurrentAccount = null;
                   }
               }
           });
        }

        private void ManageWebSite(object sender, EventArgs e)
        {
            // The dialog is owned by the shell form when one is found, and it is disposed when
            // closed.
            using (WebSiteManagementDialog rd = new WebSiteManagementDialog())
            {
                rd.ShowDialog(GetMainFrom());
            }
        }


        /// <summary>
        /// Matches an open form by its full type name rather than by type, and returns null when no
        /// such form is open.
        /// </summary>
        protected Form GetMainFrom()
        {
            foreach (System.Windows.Forms.Form from in System.Windows.Forms.Application.OpenForms)
            {
                if (from.GetType().FullName == "VeldaBex.Concert.Shell.ShellForm")
                {
                    return from;
                }
            }
            return null;
        }

    }
}
