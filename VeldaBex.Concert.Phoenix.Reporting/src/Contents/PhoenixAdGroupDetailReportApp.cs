/*
 * Builds the ad group detail report as two stacked grid panels, top ads and then keywords. Each
 * panel is capped at 100 rows and is fed by the provider and columns from the detail base. As in
 * the other detail reports, the layout is built on the first LayoutInfo read and then cached.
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
    [AppInfo("6c006f00-6700-6900-6e00-610070007006", "PhoenixAdGroupDetailReportApp", "1.0", "veldaBex LLC", "ReportingGroup.PhoenixAdGroup|2")]
    public class PhoenixAdGroupDetailReportApp : PhoenixDetailReportApp
    {
        /// <summary>
        /// These are the row caps per panel. The headings come from fixed resource keys, so they do
        /// not follow a changed count.
        /// </summary>
        const int AD_DISPLAY_COUNT = 100;
        const int KEYWORD_DISPLAY_COUNT = 100;

        public PhoenixAdGroupDetailReportApp()
        {
            this.Title = SR.GetString("Report_AdGroupDetail");
        }
        /// <summary>
        /// Ads map to PhoenixAd; any other type falls through to PhoenixKeyword.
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
            get {
                return SEMObjectDetailType.PhoenixAdGroup;
            }
        }

        LayoutRowCollection GetLayoutRows()
        {
            // Two fixed rows of 400 each, taller than the 200 used by the account report, which
            // stacks four panels.
            LayoutRow row1 = new LayoutRow(System.Windows.Forms.SizeType.Absolute, 400);
            LayoutRow row2 = new LayoutRow(System.Windows.Forms.SizeType.Absolute, 400);
           

            // Both panels share the base's column array, including its stateful summary providers.
            PhoenixGridPerformancePanel topAdPerformanceControl = new PhoenixGridPerformancePanel(PerformanceProvider, BasicPerformanceItems, SEMObjectType.Ad, AD_DISPLAY_COUNT);
            topAdPerformanceControl.Dock = System.Windows.Forms.DockStyle.Fill;
            topAdPerformanceControl.Text = SR.GetString("Report_Detail_Top100Ad");

            PhoenixGridPerformancePanel keywordPerformanceControl = new PhoenixGridPerformancePanel(PerformanceProvider, BasicPerformanceItems, SEMObjectType.Keyword, KEYWORD_DISPLAY_COUNT);
            keywordPerformanceControl.Dock = System.Windows.Forms.DockStyle.Fill;
            keywordPerformanceControl.Text = SR.GetString("Report_Detail_Top100Keyword");

            // Ads take the top row and keywords the bottom row.
            row1.Cells.Add(new LayoutCell(topAdPerformanceControl, 2));
            row2.Cells.Add(new LayoutCell(keywordPerformanceControl, 2));
            
            LayoutRowCollection rowCollection = new LayoutRowCollection();
            rowCollection.AddRange(new[] { row1, row2 });

            return rowCollection;
        }


        /// <summary>
        /// This is the cached layout. The first LayoutInfo read builds it, and later reads return
        /// the same rows and panels.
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
