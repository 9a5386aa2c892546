/*
 * Builds, for each new instance, its own list of the eight text conditions that an any-text-field
 * filter spans: the campaign, ad group and keyword names, the ad title, both ad descriptions, the
 * shown URL and the link URL.
 */
using System.Collections.Generic;

namespace VeldaBex.PhoenixManagementObjects.Design.FilterObjects
{
    /// <summary>
    /// Collection of conditions to use for "Any Text Field"
    /// </summary>
    public class PhoenixAnyTextFieldConditionCollection
    {
        /// <summary>
        /// The private setter fixes which list this property returns, but callers can still add,
        /// remove or reorder entries in that list.
        /// </summary>
        public List<PhoenixConditionObject> Collection { get; private set; }

        public PhoenixAnyTextFieldConditionCollection()
        {
            Collection = new List<PhoenixConditionObject>();

            // Entries are appended in this order, so the campaign name is at index 0 and the link
            // URL at index 7.
            Collection.Add(PhoenixConditionObject.CampaignName);
            Collection.Add(PhoenixConditionObject.AdGroupName);
            Collection.Add(PhoenixConditionObject.KeywordName);
            Collection.Add(PhoenixConditionObject.AdTitle);
            Collection.Add(PhoenixConditionObject.AdDescription1);
            Collection.Add(PhoenixConditionObject.AdDescription2);
            Collection.Add(PhoenixConditionObject.AdShowUrl);
            Collection.Add(PhoenixConditionObject.LinkUrl);
        }
    }
}
