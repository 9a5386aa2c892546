/*
 * Holds one campaign's change sets: status maps for keywords and ads keyed by Int64, per-ad-group
 * id lists, and per-key lists of deleted objects. HasChangedObject tells whether any of them needs
 * processing.
 */
using System;
using System.Collections.Generic;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.Fenvitor.EvriTo;

namespace VeldaBex.Concert.Fenvitor.FenvitorManagementObjects
{
    public class ChangedItemsForCampaign
    {
        public Dictionary<Int64, SEMObjectServerStatus> KeywordItems { get; set; }
        public Dictionary<Int64, SEMObjectServerStatus> AdItems { get; set; }
        public Dictionary<Int64, List<Int64>> AdGroupKeywordIds { get; set; }
        public Dictionary<Int64, List<Int64>> AdGroupAdIds { get; set; }
        public Dictionary<Int64, List<SEMObjectBase>> DeletedKeywords { get; set; }
        public Dictionary<Int64, List<SEMObjectBase>> DeletedAds { get; set; }

        /// <summary>
        /// Returns true when any of the four item or deletion maps is non-null and non-empty.
        /// AdGroupKeywordIds and AdGroupAdIds are not consulted, so id lists alone report no
        /// change.
        /// </summary>
        public bool HasChangedObject()
        {
            return ((KeywordItems != null && KeywordItems.Count > 0) ||
                (AdItems != null && AdItems.Count > 0) ||
                (DeletedKeywords != null && DeletedKeywords.Count > 0) ||
                (DeletedAds != null && DeletedAds.Count > 0));
        }
    }
}
