using System;
using System.Collections.Generic;
using VeldaBex.Concert.Reporting.Controls;

namespace VeldaBex.Concert.DashboardApp.Controls
{
    /// <summary>
    /// A dashboard panel showing account summary data for a date range.
    /// </summary>
    internal interface ISummaryControl
    {
        List<AccountSummaryDataCollection> PerformanceData { get; }

        void ResetDateRange(DateTime startDate, DateTime endDate);
    }
}
