/*
 * Collects the changes found for one campaign: server statuses of changed keywords and ads by ID,
 * per-ad-group lists of keyword and ad IDs, and deleted keywords and ads grouped by a long key.
 * HasChangedObject reports whether there is anything to act on.
 */
using System.Collections.Generic;
using VeldaBex.Concert.SEMObjects;

namespace VeldaBex.Concert.Phoenix.PhoenixManagementObjects
{
    public class ChangedItemsForCampaign
    {
        public Dictionary<long, SEMObjectServerStatus> KeywordItems { get; set; }
        public Dictionary<long, SEMObjectServerStatus> AdItems { get; set; }
        public Dictionary<long, List<long>> AdGroupKeywordIds { get; set; }
        public Dictionary<long, List<long>> AdGroupAdIds { get; set; }

        public Dictionary<long, List<SEMObjectBase>> DeletedKeywords { get; set; }
        public Dictionary<long, List<SEMObjectBase>> DeletedAds { get; set; }

        public ChangedItemsForCampaign() { }

        /// <summary>
        /// True when any of the status or deleted collections holds an entry. Null and empty count
        /// the same. The two ad-group ID maps are not checked, so entries there alone still give
        /// false.
        /// </summary>
        public bool HasChangedObject()
        {
            if ((KeywordItems != null && KeywordItems.Count > 0)
                || (AdItems != null && AdItems.Count > 0)
                || (DeletedKeywords != null && DeletedKeywords.Count > 0)
                || (DeletedAds != null && DeletedAds.Count > 0))
                return true;

            return false;
        }
    }
}
