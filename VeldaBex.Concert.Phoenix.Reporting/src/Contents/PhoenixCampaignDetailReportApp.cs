/*
 * Builds the campaign detail report as three grid panels: the top 20 ad groups, the top 100 ads
 * and the top 100 keywords. All three share the performance provider and column set from the
 * detail base. The layout is built on the first LayoutInfo read and then cached. GetDetailType
 * maps ads to PhoenixAd and everything else to PhoenixKeyword.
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
    [AppInfo("6c006f00-6700-6900-6e00-610070007004", "PhoenixCampaignDetailReportApp", "1.0", "veldaBex LLC", "ReportingGroup.PhoenixCampaign|2")]
    public class PhoenixCampaignDetailReportApp : PhoenixDetailReportApp
    {
        /// <summary>
        /// These are the row caps per panel. The headings come from separate resource keys, so
        /// changing a count does not change its heading.
        /// </summary>
        const int ADGROUP_DISPLAY_COUNT = 20;
        const int AD_DISPLAY_COUNT = 100;
        const int KEYWORD_DISPLAY_COUNT = 100;

        public PhoenixCampaignDetailReportApp()
        {
            this.Title = SR.GetString("Report_CampaignDetail");
        }

        /// <summary>
        /// Any type other than Ad resolves to PhoenixKeyword, including AdGroup, whose panel this
        /// report shows.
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
                return SEMObjectDetailType.PhoenixCampaign;
            }
        }


        LayoutRowCollection GetLayoutRows()
        {
            // Row heights are 200, 300 and 300, so the ad group row is shorter than the ad and
            // keyword rows beneath it.
            LayoutRow row1 = new LayoutRow(System.Windows.Forms.SizeType.Absolute, 200);
            LayoutRow row2 = new LayoutRow(System.Windows.Forms.SizeType.Absolute, 300);
            LayoutRow row3 = new LayoutRow(System.Windows.Forms.SizeType.Absolute, 300);

            // All panels receive the same provider and the same column array reference, so their
            // custom summary providers are shared instances.
            PhoenixGridPerformancePanel topAdGroupPerformanceControl = new PhoenixGridPerformancePanel(PerformanceProvider, BasicPerformanceItems, SEMObjectType.AdGroup, ADGROUP_DISPLAY_COUNT);
            topAdGroupPerformanceControl.Dock = System.Windows.Forms.DockStyle.Fill;
            topAdGroupPerformanceControl.Text = SR.GetString("Report_Detail_Top20AdGroup");

            PhoenixGridPerformancePanel topAdPerformanceControl = new PhoenixGridPerformancePanel(PerformanceProvider, BasicPerformanceItems, SEMObjectType.Ad, AD_DISPLAY_COUNT);
            topAdPerformanceControl.Dock = System.Windows.Forms.DockStyle.Fill;
            topAdPerformanceControl.Text = SR.GetString("Report_Detail_Top100Ad");

            PhoenixGridPerformancePanel keywordPerformanceControl = new PhoenixGridPerformancePanel(PerformanceProvider, BasicPerformanceItems, SEMObjectType.Keyword, KEYWORD_DISPLAY_COUNT);
            keywordPerformanceControl.Dock = System.Windows.Forms.DockStyle.Fill;
            keywordPerformanceControl.Text = SR.GetString("Report_Detail_Top100Keyword");

            row1.Cells.Add(new LayoutCell(topAdGroupPerformanceControl, 2));
            row2.Cells.Add(new LayoutCell(topAdPerformanceControl, 2));
            row3.Cells.Add(new LayoutCell(keywordPerformanceControl, 2));

            // Display order is ad groups, then ads, then keywords.
            LayoutRowCollection rowCollection = new LayoutRowCollection();
            rowCollection.AddRange(new[] { row1, row2, row3 });

            return rowCollection;
        }


        /// <summary>
        /// This stays null until the first LayoutInfo read builds the rows. After that, the same
        /// rows and panels are returned for the life of the app instance.
        /// </summary>
        LayoutRowCollection layoutRows;
        protected override LayoutRowCollection LayoutInfo
        {
            get
            {
                if (layoutRows == null)
                    layoutRows = GetLayoutRows();
                return layoutRows;
            }
        }
    }
}
