/*
 * These providers compute footer summaries for ratio columns from running totals. Start clears the
 * totals, Process runs once per row and adds that row's Clicks together with either TotalCost or
 * Impressions, and End divides one total by the other. Every member is synchronized on the
 * instance, so additions from several threads are not lost. Because the totals are shared fields,
 * one instance must finish a Start, Process, End pass before it begins another.
 */
using System;
using System.Runtime.CompilerServices;
using VeldaBex.Concert.StringManagement.Phoenix;
using VeldaBex.Concert.Reporting.Controls;

namespace VeldaBex.Concert.Phoenix.Reporting.Contents
{
    public class CPCPerformanceSummaryProvider : IPerformanceSummaryProvider
    {
        private double totalClicks;
        private double totalCost;

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void Start()
        {
            totalClicks = totalCost = 0.0;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void Process(IPerformanceValueProvider valueProvider, string name, object value)
        {
            totalClicks += Convert.ToDouble(valueProvider.GetValue(Enums.PerformanceColumn.Clicks.ToString()));
            totalCost += Convert.ToDouble(valueProvider.GetValue(Enums.PerformanceColumn.TotalCost.ToString()));
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public object End()
        {
            // This is cost per click as a ratio of totals, with both totals rounded to two places
            // first. For example, a cost of 25.50 over 10 clicks gives 2.55. With zero clicks it
            // returns 0.0 instead of dividing.
            return totalClicks == 0 ? 0.0 : Math.Round(totalCost, 2) / Math.Round(totalClicks, 2);
        }
    }

    public class CTRPerformanceSummaryProvider : IPerformanceSummaryProvider
    {
        private double totalClicks;
        private double totalImpressions;

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void Start()
        {
            totalClicks = totalImpressions = 0.0;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void Process(IPerformanceValueProvider valueProvider, string name, object value)
        {
            totalClicks += Convert.ToDouble(valueProvider.GetValue(Enums.PerformanceColumn.Clicks.ToString()));
            totalImpressions += Convert.ToDouble(valueProvider.GetValue(Enums.PerformanceColumn.Impressions.ToString()));
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public object End()
        {
            // This is click-through rate as a fraction. For example, 5 clicks over 200 impressions
            // gives 0.025. Zero impressions give 0.0.
            return totalImpressions == 0.0 ? 0.0 : Math.Round(totalClicks, 2) / Math.Round(totalImpressions, 2);
        }
    }
}
