using VeldaBex.Concert.Reporting;
using VeldaBex.Concert.Reporting.Controls;
using VeldaBex.Concert.SEMObjects;

namespace VeldaBex.Concert.Phoenix.Reporting.Controls
{
    /// <summary>
    /// The grid of the best objects of one type in the Phoenix detail reports.
    /// </summary>
    internal class PhoenixGridPerformancePanel : GridPerformancePanel
    {
        public PhoenixGridPerformancePanel(IPerformance performanceProvider, PerformanceItemDescription[] performanceItems, SEMObjectType targetType)
            : this(performanceProvider, performanceItems, targetType, null) { }

        public PhoenixGridPerformancePanel(IPerformance performanceProvider, PerformanceItemDescription[] performanceItems, SEMObjectType targetType, int? takeCount)
            : base(performanceProvider, performanceItems, targetType, takeCount)
        {
        }
    }
}
