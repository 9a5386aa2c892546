/*
 * Defines the fixed set of five analysis entries as statics, built once in the static constructor.
 * Each entry gets a caption, an icon and the custom content found by a fixed id. Clicking an entry
 * records it as CurrentAnalysis and asks AppStarter to load its content's group; the load is
 * skipped when that entry is already loaded. AnalysisNavigatorApp later reuses CurrentAnalysis to
 * force a reload on activation.
 */
using VeldaBex.Concert.Core;

using System;
using System.Collections.Generic;
using System.Drawing;

namespace VeldaBex.Concert.TrackingAnalysis.Controls
{
    public class AnalysisNavigatorItem
    {
        public static AnalysisNavigatorItem TodayStatistics;
        public static AnalysisNavigatorItem SearchWordAnalysis;
        public static AnalysisNavigatorItem PageAnalysis;
        public static AnalysisNavigatorItem RegionAnalysis;
        public static AnalysisNavigatorItem SystemAnalysis;

        public static AnalysisNavigatorItem CurrentAnalysis
        {
            get;
            set;
        }

        /// <summary>
        /// List order sets the order of the navigator entries that AnalysisNavigatorApp builds from
        /// it.
        /// </summary>
        public static List<AnalysisNavigatorItem> NavigatorItems;

        static AnalysisNavigatorItem()
        {
            TodayStatistics = new AnalysisNavigatorItem();
            TodayStatistics.Caption = "今日统计";
            TodayStatistics.LargeImage = Static.Properties.Resources.TrackingAnalysis_TodayStat_32;
            // Each content is looked up once, on first use of this class, and not again;
            // AppStarter dereferences RelatedApp.AppInfo.Group, so starting an entry needs a
            // non-null RelatedApp.
            TodayStatistics.RelatedApp = CustomContentService.Default.GetCustomContent(new Guid("A380D212-1513-4798-BAF2-E7A405C98FC2"));


            SearchWordAnalysis = new AnalysisNavigatorItem();
            SearchWordAnalysis.Caption = "搜索词分析";
            SearchWordAnalysis.LargeImage = Static.Properties.Resources.TrackingAnalysis_SearchWord_32;
            SearchWordAnalysis.RelatedApp = CustomContentService.Default.GetCustomContent(new Guid("A380D212-1513-4798-BAF2-E7A405C98FC3"));

            PageAnalysis = new AnalysisNavigatorItem();
            PageAnalysis.Caption = "入口页面分析";
            PageAnalysis.LargeImage = Static.Properties.Resources.TrackingAnalysis_Page_32;
            PageAnalysis.RelatedApp = CustomContentService.Default.GetCustomContent(new Guid("A380D212-1513-4798-BAF2-E7A405C98FC4"));

            RegionAnalysis = new AnalysisNavigatorItem();
            RegionAnalysis.Caption = "访客地域分析";
            RegionAnalysis.LargeImage = Static.Properties.Resources.TrackingAnalysis_Region_32;
            RegionAnalysis.RelatedApp = CustomContentService.Default.GetCustomContent(new Guid("A380D212-1513-4798-BAF2-E7A405C98FC5"));

            SystemAnalysis = new AnalysisNavigatorItem();
            SystemAnalysis.Caption = "访客系统分析";
            SystemAnalysis.LargeImage = Static.Properties.Resources.TrackingAnalysis_System_32;
            SystemAnalysis.RelatedApp = CustomContentService.Default.GetCustomContent(new Guid("A380D212-1513-4798-BAF2-E7A405C98FC6"));

            NavigatorItems = new List<AnalysisNavigatorItem>()
            {
                TodayStatistics,SearchWordAnalysis,PageAnalysis,RegionAnalysis,SystemAnalysis
            };
        }

        public string Caption
        { get; set; }

        public Image LargeImage
        { get; set; }

        public ICustomContent RelatedApp
        { get; set; }

        public void ItemClicked(object sender, EventArgs e)
        {
            // Set before starting, so that a later activation of the navigator restarts this
            // entry.
            CurrentAnalysis = this;
            StartRelatedApp(false);
        }

        public void StartRelatedApp(bool force)
        {
            AppStarter.Instance.Start(this, force);
        }
    }
}
