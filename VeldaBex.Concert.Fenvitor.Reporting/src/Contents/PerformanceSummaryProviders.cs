/*
 * Computes the totals-row values for ratio columns. The report calls Start to reset, then Process
 * once for each row to add up that row's numerator and denominator, then End to divide the rounded
 * totals. A zero denominator gives 0 instead of a division. Every method locks the instance, so
 * the calls of one instance do not run at the same time.
 */
using System;
using System.Runtime.CompilerServices;
using VeldaBex.Concert.Reporting.Controls;

namespace VeldaBex.Concert.Fenvitor.Reporting.Contents
{
    /// <summary>
    /// 报表上CPC汇总
    /// </summary>
    public class CPCPerformanceSummaryProvider : IPerformanceSummaryProvider
    {
        /// <summary>
        /// Running sums kept between Start and End; without a Start call they carry over from the
        /// previous summary run.
        /// </summary>
        private double totalClicks, totalCost;

        public CPCPerformanceSummaryProvider()
        {
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void Start()
        {
            totalClicks = totalCost = 0;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void Process(IPerformanceValueProvider valueProvider, string name, object value)
        {
            // Ignores the name and value arguments and reads the Clicks and TotalCost columns of
            // the current row directly.
            totalClicks += Convert.ToDouble(valueProvider.GetValue("Clicks"));
            totalCost += Convert.ToDouble(valueProvider.GetValue("TotalCost"));
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public object End()
        {
            // Both totals are rounded to 2 places before dividing, for example cost 12.50 over 5
            // clicks gives 2.5.
            return totalClicks == 0 ? 0 : Math.Round(totalCost, 2) / Math.Round(totalClicks, 2);
        }
    }

    /// <summary>
    /// 报表CTR汇总
    /// </summary>
    public class CTRPerformanceSummaryProvider : IPerformanceSummaryProvider
    {
        private double totalClicks, totalImpressions;

        public CTRPerformanceSummaryProvider()
        {
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void Start()
        {
            totalClicks = totalImpressions = 0;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void Process(IPerformanceValueProvider valueProvider, string name, object value)
        {
            totalClicks += Convert.ToDouble(valueProvider.GetValue("Clicks"));
            // For example, 30 clicks over 1200 impressions gives 0.025, which the P2 format shows
            // as 2.50%.
            totalImpressions += Convert.ToDouble(valueProvider.GetValue("Impressions"));
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public object End()
        {
            return totalImpressions == 0 ? 0 : Math.Round(totalClicks, 2) / Math.Round(totalImpressions, 2);
        }
    }

    /// <summary>
    /// 报表CPA汇总
    /// </summary>
    public class CPAPerformanceSummaryProvider : IPerformanceSummaryProvider
    {
        private double totalCost, totalConversions; 

        public CPAPerformanceSummaryProvider()
        {
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void Start()
        {
            totalCost = totalConversions = 0;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void Process(IPerformanceValueProvider valueProvider, string name, object value)
        {
            totalCost += Convert.ToDouble(valueProvider.GetValue("TotalCost"));
            object conversions = valueProvider.GetValue("Conversions");
            totalConversions += Convert.ToDouble(conversions==DBNull.Value?0: conversions);
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public object End()
        {
            return totalConversions == 0 ? 0 : Math.Round(totalCost, 2) / Math.Round(totalConversions, 2);
        }
    }
}
