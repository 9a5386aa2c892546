using System.Collections.Generic;

namespace VeldaBex.PhoenixManagementObjects
{
    /// <summary>
    /// Server-side changes of one account: server status per keyword and ad id, keyword and ad ids
    /// grouped under their ad group id, deleted keywords and ads grouped the same way, and the ids
    /// of the campaigns they belong to.
    /// </summary>
    public class ChangedItemsForAccount
    {
        public Dictionary<long, SEMObjectServerStatus> KeywordItems { get; set; }
        public Dictionary<long, SEMObjectServerStatus> AdItems { get; set; }
        public Dictionary<long, List<int>> AdGroupKeywordIds { get; set; }
        public Dictionary<long, List<int>> AdGroupAdIds { get; set; }

        public Dictionary<long, List<SEMObjectBase>> DeletedKeywords { get; set; }
        public Dictionary<long, List<SEMObjectBase>> DeletedAds { get; set; }

        public List<int> CampaignIds { get; set; }
    }
}
