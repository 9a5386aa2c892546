using System;
using System.Collections.Generic;
using System.Data;
using VeldaBex.Concert.Connector.Providers;
using VeldaBex.Concert.SEMObjectManagement;
using VeldaBex.Hosting.DateRange;

namespace VeldaBex.Concert.Phoenix.Connector.LocalProvider
{
    /// <summary>
    /// Reports of the provider contract that the local Phoenix store has no query for; nothing
    /// in the program asks for them.
    /// </summary>
    public sealed partial class ReportProvider
    {
        IDictionary<string, int> IReportsProvider.GetPositiveKeywordCounts(long accountId, DateTime startDay, DateTime endDay,
            DateRangeInfoType dateRangeType, TrackingProviderType tracking, IEnumerable<long> parentAccountIds,
            IEnumerable<long> parentCampaignIds, IEnumerable<long> parentAdGroupIds)
        {
            throw new NotSupportedException();
        }

        IDictionary<string, int> IReportsProvider.GetPositiveAdCounts(long accountId, DateTime startDay, DateTime endDay,
            DateRangeInfoType dateRangeType, TrackingProviderType tracking, IEnumerable<long> parentAccountIds,
            IEnumerable<long> parentCampaignIds, IEnumerable<long> parentAdGroupIds)
        {
            throw new NotSupportedException();
        }

        DataTable IReportsProvider.GetDeepAnalysisReport(long accountId, TrackingProviderType trackingType, DeepAnalysisGroupType groupType,
            DeepAnalysisPerformanceType performanceType, DateTime startDate, DateTime endDate, int topCount)
        {
            throw new NotSupportedException();
        }

        DataTable IReportsProvider.GetDeepAnalysisReport(long accountId, long[] campaignIds, TrackingProviderType trackingType,
            DeepAnalysisGroupType groupType, DeepAnalysisPerformanceType performanceType, DateTime startDate,
            DateTime endDate, int topCount)
        {
            throw new NotSupportedException();
        }
    }
}
