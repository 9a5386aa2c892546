/*
 * Builds the account detail report as four stacked grid panels that rank campaigns, ad groups, ads
 * and keywords. Each panel is fed by the performance provider and the column set from the detail
 * base. The layout is built on the first LayoutInfo read and then reused. GetDetailType tells the
 * base which object detail type to use for ads and which for every other object type.
 */
using System.Collections.Generic;
using System.Text;
using VeldaBex.Concert.Core;
using VeldaBex.Concert.Reporting.Controls;
using VeldaBex.Concert.Reporting;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.StringManagement.Phoenix;
using VeldaBex.Concert.Phoenix.Reporting.Controls;

namespace VeldaBex.Concert.Phoenix.Reporting.Contents
{
    [AppInfo("6c006f00-6700-6900-6e00-610070007002", "PhoenixAccountDetailReportApp", "1.0", "veldaBex LLC", "ReportingGroup.PhoenixAccount|2")]
    public class PhoenixAccountDetailReportApp : PhoenixDetailReportApp
    {
        /// <summary>
        /// These are the row caps passed to each grid panel. The headings come from separate
        /// resource keys that name 20 and 100, so changing a count here does not change its
        /// heading.
        /// </summary>
        const int CAMPAIGN_DISPLAY_COUNT = 20;
        const int ADGROUP_DISPLAY_COUNT = 20;
        const int AD_DISPLAY_COUNT = 100;
        const int KEYWORD_DISPLAY_COUNT = 100;

        public PhoenixAccountDetailReportApp()
        {
            this.Title = SR.GetString("Report_AccountDetail");
        }
        
        /// <summary>
        /// Ads map to PhoenixAd. Every other object type, including campaigns and ad groups, maps
        /// to PhoenixKeyword. The summary base maps to the generic Ad and Keyword types instead.
        /// </summary>
        protected override SEMObjectDetailType GetDetailType(SEMObjectType type)
        {
            switch (type)
            {
                case SEMObjectType.Ad:
                    return SEMObjectDetailType.PhoenixAd;
                default:
                    return SEMObjectDetailType.PhoenixKeyword;
            }
        }

        protected override VeldaBex.Concert.SEMObjects.SEMObjectDetailType SEMObjectDetailType
        {
            get
            {
                return SEMObjectDetailType.PhoenixAccount;
            }
        }
        LayoutRowCollection GetLayoutRows()
        {
            // Four fixed-height rows of 200 hold one panel each: campaign, then ad group, then ad,
            // then keyword.
            LayoutRow row1 = new LayoutRow(System.Windows.Forms.SizeType.Absolute, 200);
            LayoutRow row2 = new LayoutRow(System.Windows.Forms.SizeType.Absolute, 200);
            LayoutRow row3 = new LayoutRow(System.Windows.Forms.SizeType.Absolute, 200);
            LayoutRow row4 = new LayoutRow(System.Windows.Forms.SizeType.Absolute, 200);

            // Every panel receives the same provider and the same column description array, so all
            // four share one set of summary provider instances.
            PhoenixGridPerformancePanel topCampaignPerformanceControl = new PhoenixGridPerformancePanel(PerformanceProvider, BasicPerformanceItems, SEMObjectType.Campaign, CAMPAIGN_DISPLAY_COUNT);
            topCampaignPerformanceControl.Dock = System.Windows.Forms.DockStyle.Fill;
            topCampaignPerformanceControl.Text = SR.GetString("Report_Detail_Top20Campaign");

            PhoenixGridPerformancePanel topAdGroupPerformanceControl = new PhoenixGridPerformancePanel(PerformanceProvider, BasicPerformanceItems, SEMObjectType.AdGroup, ADGROUP_DISPLAY_COUNT);
            topAdGroupPerformanceControl.Dock = System.Windows.Forms.DockStyle.Fill;
            topAdGroupPerformanceControl.Text = SR.GetString("Report_Detail_Top20AdGroup");

            PhoenixGridPerformancePanel topAdPerformanceControl = new PhoenixGridPerformancePanel(PerformanceProvider, BasicPerformanceItems, SEMObjectType.Ad, AD_DISPLAY_COUNT);
            topAdPerformanceControl.Dock = System.Windows.Forms.DockStyle.Fill;
            topAdPerformanceControl.Text = SR.GetString("Report_Detail_Top100Ad");

            PhoenixGridPerformancePanel keywordPerformanceControl = new PhoenixGridPerformancePanel(PerformanceProvider, BasicPerformanceItems, SEMObjectType.Keyword, KEYWORD_DISPLAY_COUNT);
            keywordPerformanceControl.Dock = System.Windows.Forms.DockStyle.Fill;
            keywordPerformanceControl.Text = SR.GetString("Report_Detail_Top100Keyword");

            row1.Cells.Add(new LayoutCell(topCampaignPerformanceControl, 2));
            row2.Cells.Add(new LayoutCell(topAdGroupPerformanceControl, 2));
            row3.Cells.Add(new LayoutCell(topAdPerformanceControl, 2));
            row4.Cells.Add(new LayoutCell(keywordPerformanceControl, 2));

            // Rows are added in display order, with campaigns at the top and keywords at the
            // bottom.
            LayoutRowCollection rowCollection = new LayoutRowCollection();
            rowCollection.AddRange(new[] { row1, row2, row3, row4 });

            return rowCollection;
        }


        /// <summary>
        /// This caches LayoutInfo and stays null until the first read. Because the panels live
        /// inside it, they are created once per app instance and reused on every later read.
        /// </summary>
        LayoutRowCollection layoutRows;
        protected override LayoutRowCollection LayoutInfo
        {
            get
            {
                if(layoutRows == null)
                    layoutRows = GetLayoutRows();
                return layoutRows;
            }
        }

    }
}
