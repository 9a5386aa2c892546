/*
 * Holds a fixed list of PhoenixConditionObject values. The constructor fills it in one set order:
 * keyword conditions, then ad, ad group and campaign conditions, then ShowProbType, AnyTextField,
 * Paused, EditingStatus and ValidationStatus, 21 entries in all.
 */
using System.Collections.Generic;

namespace VeldaBex.PhoenixManagementObjects.Design.FilterObjects
{
    public class PhoenixConditionCollection
    {
        /// <summary>
        /// The private setter stops callers from swapping the list. The list itself can still be
        /// changed with Add or Remove.
        /// </summary>
        public List<PhoenixConditionObject> Collection { get; private set; }

        public PhoenixConditionCollection()
        {
            // The order of the Add calls is the order callers see when they walk Collection.
            Collection = new List<PhoenixConditionObject>();
            Collection.Add(PhoenixConditionObject.KeywordName);
            Collection.Add(PhoenixConditionObject.KeywordStatus);
            Collection.Add(PhoenixConditionObject.KeywordPrice);
            Collection.Add(PhoenixConditionObject.MatchType);

            Collection.Add(PhoenixConditionObject.AdTitle);
            Collection.Add(PhoenixConditionObject.AdStatus);
            Collection.Add(PhoenixConditionObject.AdDescription1);
            Collection.Add(PhoenixConditionObject.AdDescription2);
            Collection.Add(PhoenixConditionObject.AdShowUrl);
            Collection.Add(PhoenixConditionObject.LinkUrl);

            Collection.Add(PhoenixConditionObject.AdGroupName);
            Collection.Add(PhoenixConditionObject.AdGroupStatus);
            Collection.Add(PhoenixConditionObject.AdGroupMaxPrice);

            Collection.Add(PhoenixConditionObject.CampaignName);
            Collection.Add(PhoenixConditionObject.CampaignStatus);
            Collection.Add(PhoenixConditionObject.CampaignBudget);

            Collection.Add(PhoenixConditionObject.ShowProbType);

            // AnyTextField is a single entry that is not tied to one object level.
            Collection.Add(PhoenixConditionObject.AnyTextField);

            Collection.Add(PhoenixConditionObject.Paused);

            Collection.Add(PhoenixConditionObject.EditingStatus);
            Collection.Add(PhoenixConditionObject.ValidationStatus);
        }
    }
}
