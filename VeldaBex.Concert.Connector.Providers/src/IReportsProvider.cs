/*
 * Declares reporting queries over search-engine performance. It offers per-level reports for
 * keywords, ads, ad groups, campaigns and accounts, counts of positive keywords and ads, average
 * performance, and deep analysis tables. Each level report comes as an overload pair, and the
 * longer form adds topCount, orderByKey and orderByDrection to limit and order rows. The level
 * reports narrow results with id filters for the levels above and with conversion ids, and they
 * take a granularity, a date range type and a tracking provider. The two enums at the end choose
 * the grouping and the measure for deep analysis.
 */
using VeldaBex.Concert.Core;
using VeldaBex.Hosting.DateRange;
using System.Collections.Generic;
using VeldaBex.Concert.SEMObjectManagement;
using System.Data;
using VeldaBex.Hosting.Services.PersistenceService;
using System;
using VeldaBex.Concert.SEMObjects;

namespace VeldaBex.Concert.Connector.Providers
{
    public interface IReportsProvider : IConnectorProvider, IApp
    {
        /// <summary>
        /// This is the keyword-level report with no row limit. It takes three parent filters
        /// (accounts, campaigns and ad groups) plus keyword and conversion ids, each as an
        /// IEnumerable&lt;long&gt;.
        /// </summary>
        AFSCommandResultReader GetBasicKeywordReport(long accountId, 
                                                     DateTime startDay, DateTime endDay,
                                           DateTimeGranularity timeGranularity, 
                                           DateRangeInfoType dateRangeType,
                                           TrackingProviderType tracking, 
                                           IEnumerable<long> parentAccountIds,
                                           IEnumerable<long> parentCampaignIds,
                                           IEnumerable<long> parentAdGroupIds,
                                           IEnumerable<long> keywordIds,
                                           IEnumerable<long> conversionIds);

        /// <summary>
        /// orderByKey and orderByDrection are plain strings, so nothing at compile time limits them
        /// to known keys or directions. topCount is an int with no range shown. conversionIds stays
        /// the last parameter in every overload.
        /// </summary>
        AFSCommandResultReader GetBasicKeywordReport(long accountId, 
                                                     DateTime startDay, DateTime endDay,
                                                     DateTimeGranularity timeGranularity,
                                                     DateRangeInfoType dateRangeType,
                                                     TrackingProviderType tracking, 
                                                     IEnumerable<long> parentAccountIds,
                                                     IEnumerable<long> parentCampaignIds,
                                                     IEnumerable<long> parentAdGroupIds,
                                                     IEnumerable<long> keywordIds, 
                                                     int topCount, string orderByKey, string orderByDrection,
                                                     IEnumerable<long> conversionIds);

        /// <summary>
        /// This is the ad-level counterpart of the keyword report, with the same three parent
        /// filters and adIds in place of keywordIds.
        /// </summary>
        AFSCommandResultReader GetBasicAdReport(long accountId, DateTime startDay, DateTime endDay,
                                           DateTimeGranularity timeGranularity,
                                           DateRangeInfoType dateRangeType, 
                                           TrackingProviderType tracking, 
                                           IEnumerable<long> parentAccountIds,
                                           IEnumerable<long> parentCampaignIds,
                                           IEnumerable<long> parentAdGroupIds,
                                           IEnumerable<long> adIds,
                                           IEnumerable<long> conversionIds);

        /// <summary>
        /// This is the limited and ordered form of the ad report; its extra three parameters sit
        /// just before conversionIds, as in the keyword overload.
        /// </summary>
        AFSCommandResultReader GetBasicAdReport(long accountId, DateTime startDay, DateTime endDay,
                                           DateTimeGranularity timeGranularity, DateRangeInfoType dateRangeType, TrackingProviderType tracking,
                                           IEnumerable<long> parentAccountIds,
                                           IEnumerable<long> parentCampaignIds,
                                           IEnumerable<long> parentAdGroupIds,
                                           IEnumerable<long> adIds,
                                           int topCount, string orderByKey, string orderByDrection,
                                           IEnumerable<long> conversionIds);

        /// <summary>
        /// At the ad group level the parent filters shrink to accounts and campaigns, because the
        /// ad groups themselves are filtered by adGroupIds.
        /// </summary>
        AFSCommandResultReader GetBasicAdGroupReport(long accountId, DateTime startDay, DateTime endDay,
                                               DateTimeGranularity timeGranularity, 
                                               DateRangeInfoType dateRangeType,
                                               TrackingProviderType tracking,
                                               IEnumerable<long> parentAccountIds,
                                               IEnumerable<long> parentCampaignIds,
                                               IEnumerable<long> adGroupIds,
                                               IEnumerable<long> conversionIds);

        /// <summary>
        /// This is the limited and ordered form of the ad group report.
        /// </summary>
        AFSCommandResultReader GetBasicAdGroupReport(long accountId, DateTime startDay, DateTime endDay,
                                               DateTimeGranularity timeGranularity, DateRangeInfoType dateRangeType, TrackingProviderType tracking,
                                               IEnumerable<long> parentAccountIds,
                                               IEnumerable<long> parentCampaignIds,
                                               IEnumerable<long> adGroupIds,
                                               int topCount, string orderByKey, string orderByDrection,
                                               IEnumerable<long> conversionIds);

        /// <summary>
        /// At the campaign level only the account parent filter remains, beside campaignIds.
        /// </summary>
        AFSCommandResultReader GetBasicCampaignReport(long accountId, DateTime startDay, DateTime endDay,
                                                 DateTimeGranularity timeGranularity, DateRangeInfoType dateRangeType, TrackingProviderType tracking,
                                                 IEnumerable<long> parentAccountIds,
                                                 IEnumerable<long> campaignIds,
                                                 IEnumerable<long> conversionIds);

        /// <summary>
        /// This is the limited and ordered form of the campaign report. Unlike the others, its
        /// topCount sits on the campaignIds line, but its position in the parameter list matches.
        /// </summary>
        AFSCommandResultReader GetBasicCampaignReport(long accountId, DateTime startDay, DateTime endDay,
                                                     DateTimeGranularity timeGranularity, DateRangeInfoType dateRangeType, TrackingProviderType tracking,
                                                     IEnumerable<long> parentAccountIds,
                                                     IEnumerable<long> campaignIds, int topCount,
                                                     string orderByKey, string orderByDrection,
                                                     IEnumerable<long> conversionIds);

        /// <summary>
        /// This is the only report here without a leading accountId; accounts are chosen only
        /// through accountIds, and there are no parent filters.
        /// </summary>
        AFSCommandResultReader GetBasicAccountReport(DateTime startDay, DateTime endDay,
                                            DateTimeGranularity timeGranularity, DateRangeInfoType dateRangeType, TrackingProviderType tracking, IEnumerable<long> accountIds,
                                            IEnumerable<long> conversionIds);

        /// <summary>
        /// This is the limited and ordered form of the account report.
        /// </summary>
        AFSCommandResultReader GetBasicAccountReport(DateTime startDay, DateTime endDay,
                                                     DateTimeGranularity timeGranularity, DateRangeInfoType dateRangeType, TrackingProviderType tracking, IEnumerable<long> accountIds,
                                                     int topCount, string orderByKey, string orderByDrection,
                                                     IEnumerable<long> conversionIds);


        /// <summary>
        /// Takes no timeGranularity and no conversion ids, unlike the keyword report, and returns
        /// int counts keyed by string.
        /// </summary>
        IDictionary<string, int> GetPositiveKeywordCounts(long accountId, DateTime startDay, DateTime endDay,
                                                                                       DateRangeInfoType dateRangeType, TrackingProviderType tracking,
                                                                                       IEnumerable<long> parentAccountIds,
                                                                                       IEnumerable<long> parentCampaignIds,
                                                                                       IEnumerable<long> parentAdGroupIds);

        /// <summary>
        /// Has the same parameter shape as GetPositiveKeywordCounts, applied to ads.
        /// </summary>
        IDictionary<string, int> GetPositiveAdCounts(long accountId, DateTime startDay, DateTime endDay,
                                                      DateRangeInfoType dateRangeType,
                                                      TrackingProviderType tracking, 
                                                      IEnumerable<long> parentAccountIds,
                                                      IEnumerable<long> parentCampaignIds,
                                                      IEnumerable<long> parentAdGroupIds);

        /// <summary>
        /// objectType chooses the object level, and the averages come back as doubles keyed by
        /// string. No tracking, range type or parent filters apply.
        /// </summary>
        IDictionary<string, double> GetAveragePerformance(long accountId, DateTime startDay, DateTime endDay, SEMObjectDetailType objectType);


        /// <summary>
        /// Runs deep analysis over the whole account: groupType picks the grouping, performanceType
        /// picks the measure and topCount bounds the rows.
        /// </summary>
        DataTable GetDeepAnalysisReport(long accountId, TrackingProviderType trackingType, DeepAnalysisGroupType groupType,
            DeepAnalysisPerformanceType performanceType, DateTime startDate, DateTime endDate, int topCount);

        /// <summary>
        /// Runs the same query restricted to campaignIds, which is an array rather than a sequence
        /// like the level reports' filters; the tracking type moves after it.
        /// </summary>
        DataTable GetDeepAnalysisReport(long accountId, long[] campaignIds, TrackingProviderType trackingType,
            DeepAnalysisGroupType groupType, DeepAnalysisPerformanceType performanceType, DateTime startDate, 
            DateTime endDate, int topCount);


    }
    
    /// <summary>
    /// The values are implicit, running from DestinationObject = 0 to Image = 5, so reordering or
    /// inserting members changes the number that any stored or transmitted value refers to.
    /// </summary>
    public enum DeepAnalysisGroupType
    {
        DestinationObject,
        DestinationType,
        DestinationUrl,
        Title,
        Body,
        Image
    }
    /// <summary>
    /// The implicit values run from Impressions = 0 to Conversions = 11. For example, Spent is 7
    /// and CTR is 8, so new members belong at the end if the numbers are persisted.
    /// </summary>
    public enum DeepAnalysisPerformanceType
    {
        Impressions,
        SocialImpressions,
        Clicks,
        SocialClicks,
        Connections,
        Reach,
        Frequency,
        Spent,
        CTR,
        CPA,
        ConvRate,
        Conversions
    }

}
