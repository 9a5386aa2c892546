using System;
using System.Collections.Generic;
using System.Data;
using VeldaBex.Concert.Common;
using VeldaBex.Concert.SEMObjects;

namespace VeldaBex.Concert.Reporting
{
    /// <summary>
    /// Performance data of one search-engine account for the report controls.
    /// </summary>
    public interface IPerformance
    {
        /// <summary>
        /// Total, average and latest values of each indicator of the target over the dates.
        /// </summary>
        IEnumerable<StatisticsItem> GetStatistics(Target target, DateTime startDate, DateTime endDate);

        /// <summary>
        /// One row per child object of the target with its totals over the dates, ordered by
        /// target.OrderKey.
        /// </summary>
        DataTable GetTotalStatistics(Target target, DateTime startDate, DateTime endDate);

        /// <summary>
        /// Daily values of the given indicators of the target.
        /// </summary>
        ParentChildrenItemCollection<string, DateTime, double> GetPerformance(Target target, DateTime startDate, DateTime endDate, string[] items);

        /// <summary>
        /// Number of keywords under the object per quality score.
        /// </summary>
        ItemValueCollection<string, double> GetQualityScoreReportData(SEMObjectBase semObject);
    }
}
