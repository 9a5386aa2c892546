/*
 * Holds an Id together with AdGroupId and CampaignId values.
 */
using System;

namespace veldaBex.Search.RankHelper.Data
{
    sealed class IdPairLite
    {
        public Int64 Id { get; set;}

        public Int64 AdGroupId { get; set;}
        public Int64 CampaignId { get; set;}
    }
}
