/*
 * Base for the per-level detail reports. It supplies one performance provider, created on first
 * use from the handler service's reports provider, and one array of column descriptions that
 * subclasses pass to every grid panel they build. Count and cost columns carry plain number or
 * currency formats. The four ratio columns use custom summary providers, so their footers are
 * computed from totals rather than from the per-row ratios.
 */
using System.Text;
using VeldaBex.Concert.Core;
using VeldaBex.Concert.Reporting.Controls;
using VeldaBex.Concert.Reporting;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.StringManagement.Common;
using VeldaBex.Concert.StringManagement.Phoenix;
using VeldaBex.Concert.Phoenix.Handlers;
using VeldaBex.Concert.Phoenix.Reporting.Controls;
using VeldaBex.Concert.Fenvitor.Reporting.Contents;
using SR = VeldaBex.Concert.StringManagement.Phoenix.SR;
using CommonSR = VeldaBex.Concert.StringManagement.Common.SR;

namespace VeldaBex.Concert.Phoenix.Reporting.Contents
{
    public abstract class PhoenixDetailReportApp : DetailReport
    {
        /// <summary>
        /// This stays null until PerformanceProvider is first read. After that it holds the single
        /// provider that this report and all its panels use.
        /// </summary>
        private VeldaBex.Concert.Reporting.IPerformance performanceProvider;

        /// <summary>
        /// This returns the field itself, not a copy. Every panel built from it therefore shares
        /// the same descriptions and summary provider objects, and a change to one element shows up
        /// in all of them.
        /// </summary>
        protected VeldaBex.Concert.Reporting.Controls.PerformanceItemDescription[] BasicPerformanceItems
        {
            get
            {
                return performanceItems;
            }
        }

        protected override VeldaBex.Concert.Reporting.IPerformance PerformanceProvider
        {
            get
            {
                // The provider is created once on the first read and reused afterwards. That first
                // read reaches the handler service's singleton for its reports provider.
                if(performanceProvider == null)
                {
                    performanceProvider = new PhoenixPerformanceProvider(PhoenixObjectHandlerService.Instance.ReportsProvider);
                }

                return performanceProvider;
            }
        }

        /// <summary>
        /// This is an instance field, so each report app gets its own array and its own stateful
        /// summary providers. Impressions, clicks and conversions use N0, cost and cost per click
        /// or conversion use C2, and the two rates use P2. The four ratio columns set Custom
        /// summaries so their footer comes from summed totals. For example, a CTR footer of 0.025
        /// prints as something like 2.50% under P2.
        /// </summary>
        PerformanceItemDescription[] performanceItems =
             new []
            {
                new PerformanceItemDescription(Enums.ObjectColumn.Name.ToString(), SR.GetString("DetailPerformanceApp_Name"), null)
                    {
                        // The name column's footer uses the localized total label as its summary
                        // format, and sorting is turned off for this column.
                        TextAlignment = TextAlignment.Left, 
                        SummaryFormat=SR.GetString("DetailReport_Total"),
                        AllowSort=false
                    }, 
                new PerformanceItemDescription(Enums.PerformanceColumn.Impressions.ToString(), CommonSR.GetString("PerformanceColumn_Impressions"), "N0")
                {
                    TextAlignment = TextAlignment.Right,
                    SummaryFormat = "{0:N0}"
                }, 
                new PerformanceItemDescription(Enums.PerformanceColumn.Clicks.ToString(), CommonSR.GetString("PerformanceColumn_Clicks"), "N0")
                {
                    TextAlignment = TextAlignment.Right,
                    SummaryFormat = "{0:N0}"
                }, 
                new PerformanceItemDescription(Enums.PerformanceColumn.Conversions.ToString(), CommonSR.GetString("PerformanceColumn_Conversions"), "N0")
                {
                    TextAlignment = TextAlignment.Right, 
                    SummaryFormat = "{0:N0}"
                }, 
                 new PerformanceItemDescription(Enums.PerformanceColumn.TotalCost.ToString(), CommonSR.GetString("PerformanceColumn_TotalCost"), "C2")
                {
                    TextAlignment = TextAlignment.Right,
                    SummaryFormat = "{0:C2}"
                }, 
          
                new PerformanceItemDescription(Enums.PerformanceColumn.CPC.ToString(), SR.GetString("DetailPerformanceApp_CostPerClick"), "C2")
                {
                    TextAlignment = TextAlignment.Right,
                    SummaryFormat="{0:C2}",
                    SummaryType=PerformanceSummaryType.Custom,
                    CustomSummaryPrivider=new CPCPerformanceSummaryProvider()
                }, 
                new PerformanceItemDescription(Enums.PerformanceColumn.CostPerConversion.ToString(), CommonSR.GetString("PerformanceColumn_CostPerConversion"), "C2")
                {
                    TextAlignment = TextAlignment.Right,
                    SummaryFormat="{0:C2}",
                    SummaryType=PerformanceSummaryType.Custom,
                    CustomSummaryPrivider=new CPAPerformanceSummaryProvider()
                }, 
                new PerformanceItemDescription(Enums.PerformanceColumn.CTR.ToString(), CommonSR.GetString("PerformanceColumn_CTR"), "P2")
                {
                    TextAlignment = TextAlignment.Right,
                    SummaryFormat="{0:P2}",
                    SummaryType=PerformanceSummaryType.Custom,
                    CustomSummaryPrivider=new CTRPerformanceSummaryProvider()
                }, 
                new PerformanceItemDescription(Enums.PerformanceColumn.ConversionRate.ToString(), CommonSR.GetString("PerformanceColumn_ConversionRate"), "P2")
                {
                    TextAlignment = TextAlignment.Right, 
                    SummaryFormat="{0:P2}",
                    SummaryType=PerformanceSummaryType.Custom,
                    CustomSummaryPrivider=new ConvRatePerformanceSummaryProvider()
                }, 
            };
    }
}
