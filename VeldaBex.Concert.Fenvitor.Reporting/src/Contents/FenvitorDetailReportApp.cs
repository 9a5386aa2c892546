/*
 * Defines the detail and summary report apps for the account, campaign and ad group levels. Detail
 * apps share one six-column set and lazily build a stack of grid panels, each listing the top N
 * child objects of one type. Summary apps take their view from the SummaryReport base. Both base
 * classes lazily wrap FenvitorObjectHandlerService's ReportsProvider in a
 * FenvitorPerformanceProvider. Each level overrides SEMObjectDetailType to name itself, and
 * GetDetailType maps a child object type to the report type the child rows belong to.
 */
using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;

using VeldaBex.Concert.Core;
using VeldaBex.Concert.Fenvitor.Reporting.Controls;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.Static;

using VeldaBex.Concert.Connector;
using VeldaBex.Concert.StringManagement;
using VeldaBex.Concert.Reporting;
using VeldaBex.Concert.Reporting.Controls;

using VeldaBex.Concert.Fenvitor.Handlers;

namespace VeldaBex.Concert.Fenvitor.Reporting.Contents
{
    /// <summary>
    /// Base for the three detail apps; it owns the column set and the performance provider that
    /// every panel of a subclass layout receives.
    /// </summary>
    public abstract class FenvitorDetailReportApp : DetailReport
    {

        /// <summary>
        /// Each entry gives a column key, a localized header and a cell format string, plus a
        /// SummaryFormat for the totals row. Name has no cell format; its summary text is a
        /// localized total label, and it cannot be sorted. CPC and CTR use Custom summaries,
        /// because a ratio column cannot be totalled directly. Their providers rebuild the ratio
        /// from the Clicks, TotalCost and Impressions values of each row, so those keys must keep
        /// these exact names. For example, rows with cost 10.00/2.50 and clicks 4/1 give a CPC
        /// total of 12.50 / 5 = 2.50.
        /// </summary>
        PerformanceItemDescription[] performanceItems = new PerformanceItemDescription[] {
                new PerformanceItemDescription("Name", StringManagement.Phoenix.SR.GetString("DetailPerformanceApp_Name"),null)
                {
                    TextAlignment = TextAlignment.Left,SummaryFormat=StringManagement.Phoenix.SR.GetString("DetailReport_Total"),
                    AllowSort=false
                },         
        new PerformanceItemDescription("Impressions",
            StringManagement.Common.SR.GetString("PerformanceColumn_Impressions"),
            "N0")
            {
                TextAlignment = TextAlignment.Right,
                SummaryFormat="{0:N0}",
            },

        new PerformanceItemDescription("Clicks",
            StringManagement.Common.SR.GetString("PerformanceColumn_Clicks"),
            "N0")
            {
                TextAlignment = TextAlignment.Right,
                SummaryFormat="{0:N0}",
            },
        new PerformanceItemDescription("TotalCost",
            StringManagement.Common.SR.GetString("PerformanceColumn_TotalCost"),
            "C2")
            {
                TextAlignment = TextAlignment.Right,
                SummaryFormat="{0:C2}"
            },
        new PerformanceItemDescription("CPC",
            StringManagement.Phoenix.SR.GetString("DetailPerformanceApp_CostPerClick"),
            "C2")
            {
                TextAlignment = TextAlignment.Right,
                SummaryFormat="{0:C2}",
                SummaryType = PerformanceSummaryType.Custom,
                CustomSummaryPrivider  =new CPCPerformanceSummaryProvider()
            },        
         new PerformanceItemDescription("CTR",
             StringManagement.Common.SR.GetString("PerformanceColumn_CTR"),
             "P2")
             {
                 TextAlignment = TextAlignment.Right,
                 SummaryFormat="{0:P2}",
                 SummaryType = PerformanceSummaryType.Custom,
                 CustomSummaryPrivider = new CTRPerformanceSummaryProvider()
             }
        };
        
        /// <summary>
        /// 获取报表展现的基本列：名称、展现、点击、消费、CPC、CTR
        /// </summary>
        protected PerformanceItemDescription[] BasicPerformanceItems
        {
            get
            {
                // Returns the same array on every read, so all panels of one report share these
                // item objects, and a change to one item affects every panel.
                return performanceItems;
            }
        }

        /// <summary>
        /// Holds the provider after the first read of PerformanceProvider; each report instance
        /// builds its own.
        /// </summary>
        IPerformance performanceProvider;
        protected override IPerformance PerformanceProvider
        {
            get
            {
                // Creates the provider on first use. Every panel built in GetLayoutRows then
                // receives this same instance.
                if (performanceProvider == null)
                {
                    performanceProvider = new FenvitorPerformanceProvider(FenvitorObjectHandlerService.Instance.ReportsProvider);
                }

                return performanceProvider;
            }
        }
    }

    /// <summary>
    /// The last argument places the app in a reporting group string; at each level the summary app
    /// uses suffix 1 and the detail app suffix 2.
    /// </summary>
    [AppInfo("6c006f00-6700-6900-6e00-610070007016", "FenvitorAdGroupDetailReportApp", "1.0", "veldaBex LLC", "ReportingGroup.FenvitorAdGroup|2")]
    public class FenvitorAdGroupDetailReportApp : FenvitorDetailReportApp
    {
        /// <summary>
        /// 广告创意在报表中展现的个数
        /// </summary>
        private const int AD_DISPLAY_COUNT = 100;

        /// <summary>
        /// 关键词在报表中展现的个数
        /// </summary>
        private const int KEYWORD_DISPLAY_COUNT = 100;

        /// <summary>
        /// Layout cache; LayoutInfo fills it on first read, so the panels are built only once per
        /// instance.
        /// </summary>
        LayoutRowCollection layoutRows;

        public FenvitorAdGroupDetailReportApp()
        {
            this.Title = StringManagement.Fenvitor.SR.GetString("Report_AdGroupDetail");
        }

        /// <summary>
        /// Ads map to the Fenvitor ad report. Every other object type, keywords included, falls through
        /// to the Fenvitor keyword report.
        /// </summary>
        protected override SEMObjectDetailType GetDetailType(SEMObjectType type)
        {
            // Case order has no effect here: default runs only when no case matches, so listing it
            // first does not hide the Ad case.
            switch (type)
            {
                default:
                    return SEMObjectDetailType.FenvitorKeywordReport;
                case SEMObjectType.Ad:
                    return SEMObjectDetailType.FenvitorAdReport;
            }
        }

        protected override SEMObjectDetailType SEMObjectDetailType
        {
            get
            {
                return SEMObjectDetailType.FenvitorAdGroupReport;
            }
        }

        /// <summary>
        /// Builds two fixed 400-pixel rows, one for the top ads panel and one for the top keywords
        /// panel, for 800 pixels in total.
        /// </summary>
        private LayoutRowCollection GetLayoutRows()
        {
            LayoutRow row1 = new LayoutRow(SizeType.Absolute, 400);
            LayoutRow row2 = new LayoutRow(SizeType.Absolute, 400);

            // The panel gets the shared provider, the basic columns, the child object type it
            // lists, and how many entries to show (here 100).
            FenvitorGridPerformancePanel adPanel
                = new FenvitorGridPerformancePanel(PerformanceProvider, BasicPerformanceItems, SEMObjectType.Ad, AD_DISPLAY_COUNT);
            // Fill docking lets the panel take the whole cell it is placed in.
            adPanel.Dock = DockStyle.Fill;
            adPanel.Text = StringManagement.Fenvitor.SR.GetString("Report_Detail_Top100Ad");

            FenvitorGridPerformancePanel keywordPanel
                = new FenvitorGridPerformancePanel(PerformanceProvider, BasicPerformanceItems, SEMObjectType.KeyWord, KEYWORD_DISPLAY_COUNT);
            keywordPanel.Dock = DockStyle.Fill;
            keywordPanel.Text = StringManagement.Fenvitor.SR.GetString("Report_Detail_Top100Keyword");

            // Each row holds a single cell; the ads row comes before the keywords row, and that
            // order decides the vertical placement.
            row1.Cells.Add(new LayoutCell(adPanel, 2));
            row2.Cells.Add(new LayoutCell(keywordPanel, 2));

            LayoutRowCollection layoutRowDescriptions = new LayoutRowCollection();
            layoutRowDescriptions.AddRange(new LayoutRow[] {
                row1,
                row2
            });

            return layoutRowDescriptions;
        }

        protected override LayoutRowCollection LayoutInfo
        {
            get
            {
                // The first read stores the result of GetLayoutRows; later reads return the same
                // collection without building new panels.
                return layoutRows ?? (layoutRows = GetLayoutRows());
            }
        }
    }

    /// <summary>
    /// Base for the summary apps; unlike the detail base, it only supplies the provider and the
    /// child-type mapping.
    /// </summary>
    public abstract class FenvitorSummaryReportApp : global::VeldaBex.Concert.Reporting.Controls.SummaryReport<global::VeldaBex.Concert.Reporting.Controls.ReportControl>
    {
        global::VeldaBex.Concert.Reporting.IPerformance performanceProvider;
        protected override global::VeldaBex.Concert.Reporting.IPerformance PerformanceProvider
        {
            get
            {
                if (performanceProvider == null)
                {
                    // Double-checked creation: the outer test skips the lock once the provider
                    // exists. The inner test stops a thread that waited on the lock from replacing
                    // a provider that another thread has just created.
                    lock (this)
                    {
                        if (performanceProvider == null)
                        {
                            performanceProvider = new FenvitorPerformanceProvider(
                                FenvitorObjectHandlerService.Instance.ReportsProvider);
                        }
                    }
                }

                return performanceProvider;
            }
        }

        /// <summary>
        /// Unlike the detail reports, summaries map to the generic AdReport and KeywordReport types
        /// rather than the Fenvitor-specific ones. Anything that is not an ad is treated as a keyword.
        /// </summary>
        protected override SEMObjectDetailType GetDetailType(SEMObjectType type)
        {
            switch (type)
            {
                case SEMObjectType.Ad:
                    return SEMObjectDetailType.AdReport;
                default:
                    return SEMObjectDetailType.KeywordReport;
            }
        }
    }

    /// <summary>
    /// Summary app for the ad group level; only its title and level type differ from the other
    /// summary apps.
    /// </summary>
    [AppInfo("6c006f00-6700-6900-6e00-610070007015", "FenvitorAdGroupSummaryReport", "1.0", "veldaBex LLC", "ReportingGroup.FenvitorAdGroup|1")]
    public class FenvitorAdGroupSummaryReportApp : FenvitorSummaryReportApp
    {
        public FenvitorAdGroupSummaryReportApp()
        {
            this.Title = StringManagement.Fenvitor.SR.GetString("Report_AdGroupSummary");
        }

        protected override SEMObjectDetailType SEMObjectDetailType
        {
            get
            {
                return SEMObjectDetailType.FenvitorAdGroupReport;
            }
        }
    }

    /// <summary>
    /// Campaign detail app: it adds a top ad groups panel above the ads and keywords panels.
    /// </summary>
    [AppInfo("6c006f00-6700-6900-6e00-610070007014", "FenvitorCampaignDetailReportApp", "1.0", "veldaBex LLC", "ReportingGroup.FenvitorCampaign|2")]
    public class FenvitorCampaignDetailReportApp : FenvitorDetailReportApp
    {
        /// <summary>
        /// 展现在报表中的推广组个数
        /// </summary>
        private const int ADGROUP_DISPLAY_COUNT = 20;

        /// <summary>
        /// 广告创意在报表中展现的个数
        /// </summary>
        private const int AD_DISPLAY_COUNT = 100;

        /// <summary>
        /// 关键词在报表中展现的个数
        /// </summary>
        private const int KEYWORD_DISPLAY_COUNT = 100;

        LayoutRowCollection layoutRows;

        public FenvitorCampaignDetailReportApp()
        {
            // This class takes its title and panel captions from the Phoenix string table; the ad
            // group and account detail apps use the Fenvitor table.
            this.Title = StringManagement.Phoenix.SR.GetString("Report_CampaignDetail");
        }

        protected override SEMObjectDetailType GetDetailType(SEMObjectType type)
        {
            switch (type)
            {
                default:
                    return SEMObjectDetailType.FenvitorKeywordReport;
                case SEMObjectType.Ad:
                    return SEMObjectDetailType.FenvitorAdReport;
            }
        }

        protected override SEMObjectDetailType SEMObjectDetailType
        {
            get
            {
                return SEMObjectDetailType.FenvitorCampaignReport;
            }
        }

        private LayoutRowCollection GetLayoutRows()
        {
            // The heights are 200 for the ad group panel of 20 entries and 300 each for the
            // 100-entry ads and keywords panels, 800 pixels in all, the same total as the ad group
            // report.
            LayoutRow row1 = new LayoutRow(SizeType.Absolute, 200);
            LayoutRow row2 = new LayoutRow(SizeType.Absolute, 300);
            LayoutRow row3 = new LayoutRow(SizeType.Absolute, 300);

            FenvitorGridPerformancePanel adGroupPanel
                = new FenvitorGridPerformancePanel(PerformanceProvider, BasicPerformanceItems, SEMObjectType.AdGroup, ADGROUP_DISPLAY_COUNT);
            adGroupPanel.Dock = DockStyle.Fill;
            adGroupPanel.Text = StringManagement.Phoenix.SR.GetString("Report_Detail_Top20AdGroup");

            FenvitorGridPerformancePanel adPanel
                = new FenvitorGridPerformancePanel(PerformanceProvider, BasicPerformanceItems, SEMObjectType.Ad, AD_DISPLAY_COUNT);
            adPanel.Dock = DockStyle.Fill;
            adPanel.Text = StringManagement.Phoenix.SR.GetString("Report_Detail_Top100Ad");

            FenvitorGridPerformancePanel keywordPanel
                = new FenvitorGridPerformancePanel(PerformanceProvider, BasicPerformanceItems, SEMObjectType.KeyWord, KEYWORD_DISPLAY_COUNT);
            keywordPanel.Dock = DockStyle.Fill;
            keywordPanel.Text = StringManagement.Phoenix.SR.GetString("Report_Detail_Top100Keyword");

            // The row order gives top-to-bottom placement: ad groups, then ads, then keywords.
            row1.Cells.Add(new LayoutCell(adGroupPanel, 2));
            row2.Cells.Add(new LayoutCell(adPanel, 2));
            row3.Cells.Add(new LayoutCell(keywordPanel, 2));

            LayoutRowCollection layoutRowDescriptions = new LayoutRowCollection();
            layoutRowDescriptions.AddRange(new LayoutRow[] {
                row1, row2, row3
            });

            return layoutRowDescriptions;
        }

        protected override LayoutRowCollection LayoutInfo
        {
            get
            {
                return layoutRows ?? (layoutRows = GetLayoutRows());
            }
        }
    }

    [AppInfo("6c006f00-6700-6900-6e00-610070007013", "FenvitorCampaignSummaryReport", "1.0", "veldaBex LLC", "ReportingGroup.FenvitorCampaign|1")]
    public class FenvitorCampaignSummaryReportApp : FenvitorSummaryReportApp
    {
        public FenvitorCampaignSummaryReportApp()
        {
            this.Title = StringManagement.Phoenix.SR.GetString("Report_CampaignSummary");
        }

        protected override SEMObjectDetailType SEMObjectDetailType
        {
            get
            {
                return SEMObjectDetailType.FenvitorCampaignReport;
            }
        }
    }

    /// <summary>
    /// Account detail app: it lists the top campaigns and top ad groups before the ads and
    /// keywords.
    /// </summary>
    [AppInfo("6c006f00-6700-6900-6e00-610070007012", "FenvitorAccountDetailReportApp", "1.0", "veldaBex LLC", "ReportingGroup.FenvitorAccount|2")]
    public class FenvitorAccountDetailReportApp : FenvitorDetailReportApp
    {
        /// <summary>
        /// 展现在报表中的推广计划个数
        /// </summary>
        private const int CAMPAIGN_DISPLAY_COUNT = 20;

        /// <summary>
        /// 展现在报表中的推广组个数
        /// </summary>
        private const int ADGROUP_DISPLAY_COUNT = 20;

        /// <summary>
        /// 广告创意在报表中展现的个数
        /// </summary>
        private const int AD_DISPLAY_COUNT = 100;

        /// <summary>
        /// 关键词在报表中展现的个数
        /// </summary>
        private const int KEYWORD_DISPLAY_COUNT = 100;

        LayoutRowCollection layoutRows;

        public FenvitorAccountDetailReportApp()
        {
            this.Title = StringManagement.Fenvitor.SR.GetString("Report_AccountDetail");
        }

        protected override SEMObjectDetailType GetDetailType(SEMObjectType type)
        {
            switch (type)
            {
                default:
                    return SEMObjectDetailType.FenvitorKeywordReport;
                case SEMObjectType.Ad:
                    return SEMObjectDetailType.FenvitorAdReport;
            }
        }

        protected override SEMObjectDetailType SEMObjectDetailType
        {
            get
            {
                return SEMObjectDetailType.FenvitorAccountReport;
            }
        }

        private LayoutRowCollection GetLayoutRows()
        {
            // Four rows of 200 pixels each also add up to 800 pixels; here the 100-entry lists get
            // the same height as the 20-entry lists.
            LayoutRow row1 = new LayoutRow(SizeType.Absolute, 200);
            LayoutRow row2 = new LayoutRow(SizeType.Absolute, 200);
            LayoutRow row3 = new LayoutRow(SizeType.Absolute, 200);
            LayoutRow row4 = new LayoutRow(SizeType.Absolute, 200);

            FenvitorGridPerformancePanel campaignPanel
                = new FenvitorGridPerformancePanel(PerformanceProvider, BasicPerformanceItems, SEMObjectType.Campaign, CAMPAIGN_DISPLAY_COUNT);
            campaignPanel.Dock = DockStyle.Fill;
            campaignPanel.Text = StringManagement.Fenvitor.SR.GetString("Report_Detail_Top20Campaign");

            FenvitorGridPerformancePanel adGroupPanel
                = new FenvitorGridPerformancePanel(PerformanceProvider, BasicPerformanceItems, SEMObjectType.AdGroup, ADGROUP_DISPLAY_COUNT);
            adGroupPanel.Dock = DockStyle.Fill;
            adGroupPanel.Text = StringManagement.Fenvitor.SR.GetString("Report_Detail_Top20AdGroup");

            FenvitorGridPerformancePanel adPanel
                = new FenvitorGridPerformancePanel(PerformanceProvider, BasicPerformanceItems, SEMObjectType.Ad, AD_DISPLAY_COUNT);
            adPanel.Dock = DockStyle.Fill;
            adPanel.Text = StringManagement.Fenvitor.SR.GetString("Report_Detail_Top100Ad");

            FenvitorGridPerformancePanel keywordPanel
                = new FenvitorGridPerformancePanel(PerformanceProvider, BasicPerformanceItems, SEMObjectType.KeyWord, KEYWORD_DISPLAY_COUNT);
            keywordPanel.Dock = DockStyle.Fill;
            keywordPanel.Text = StringManagement.Fenvitor.SR.GetString("Report_Detail_Top100Keyword");

            // From top to bottom: campaigns, ad groups, ads, keywords.
            row1.Cells.Add(new LayoutCell(campaignPanel, 2));
            row2.Cells.Add(new LayoutCell(adGroupPanel, 2));
            row3.Cells.Add(new LayoutCell(adPanel, 2));
            row4.Cells.Add(new LayoutCell(keywordPanel, 2));

            LayoutRowCollection layoutRowDescriptions = new LayoutRowCollection();
            layoutRowDescriptions.AddRange(new LayoutRow[] {
                row1, row2, row3, row4
            });

            return layoutRowDescriptions;
        }

        protected override LayoutRowCollection LayoutInfo
        {
            get
            {
                return layoutRows ?? (layoutRows = GetLayoutRows());
            }
        }
    }

    [AppInfo("6c006f00-6700-6900-6e00-610070007011", "FenvitorAccountSummaryReport", "1.0", "veldaBex LLC", "ReportingGroup.FenvitorAccount|1")]
    public class FenvitorAccountSummaryReportApp : FenvitorSummaryReportApp
    {
        public FenvitorAccountSummaryReportApp()
        {
            // Unlike the ad group and account detail titles, this title comes from the Phoenix
            // string table.
            this.Title = StringManagement.Phoenix.SR.GetString("Report_AccountSummary");
        }

        protected override SEMObjectDetailType SEMObjectDetailType
        {
            get
            {
                return SEMObjectDetailType.FenvitorAccountReport;
            }
        }
    }
}
