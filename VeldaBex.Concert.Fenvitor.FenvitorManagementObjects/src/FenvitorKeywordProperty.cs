/*
 * Keyword properties. The members without an explicit value are numbered in order, from Text = 0
 * to CPC = 20.
 */
namespace VeldaBex.Concert.Fenvitor.FenvitorManagementObjects
{
    public enum FenvitorKeywordProperty
    {
        Text,
        LocalStatus,
        LocalState,
        Name,
        DestinationUrl,
        TrackingUrl,
        Price,
        IsTracking,
        Status,
        Pause,
        QualityScore,
        MatchType,
        FenvitorAdGroupStatus,
        FenvitorCampaignName,
        FenvitorAdGroupName,
        FenvitorCampaignStatus,
        Clicks,
        Impressions,
        TotalCost,
        CTR,
        CPC,

        /// <summary>
        /// The explicit values pick up after CPC = 20, so Cost through Word get new numbers from 21
        /// to 28. Ctr = 22 is therefore a different value from CTR = 19.
        /// </summary>
        Cost = 21,

        Ctr = 22,

        MaxPrice = 23,

        ParentAdGroupName = 24,

        ParentCampaignName = 25,

        PcCpc = 26,

        PriceRmb = 27,

        Word = 28
    }
}
