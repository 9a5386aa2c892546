using System;

namespace VeldaBex.Concert.AutoPosition.Database
{
    /// <summary>
    /// Holds a row id together with the ad group id and campaign id it is paired with.
    /// </summary>
    sealed class IdPairLite
    {
        public Int64 Id { get; set; }

        public Int64 AdGroupId { get; set; }

        public Int64 CampaignId { get; set; }
    }

    /// <summary>
    /// Account and search engine of a task, as kept in tblTaskMapping.
    /// </summary>
    sealed class SearchEngineAccountLite
    {
        public long AccountId { get; set; }

        public int SearchEngineId { get; set; }
    }
}
