/*
 * Builds four fixed lists of filterable field names, one each for campaigns, ad groups, keywords
 * and ads. The constructor fills them, so every instance gets its own copies. The setters are
 * private, but the lists themselves are ordinary List objects, so callers can still add or remove
 * entries. Each list starts with the same four names: LocalStatus, LocalState, Pause and
 * CampaignName.
 */
using System.Collections.Generic;

namespace VeldaBex.PhoenixManagementObjects.Design.FilterObjects
{
    public class PhoenixConditionType
    {
        public List<string> CampaignCondition { get; private set; }
        public List<string> AdGroupCondition { get; private set; }
        public List<string> AdsCondition { get; private set; }
        public List<string> KeywordCondition { get; private set; }

        public PhoenixConditionType()
        {
            this.CampaignCondition = new List<string>();
            this.AdGroupCondition = new List<string>();
            this.KeywordCondition = new List<string>();
            // All four lists must exist before the Add calls below. Otherwise the first Add would
            // throw NullReferenceException.
            this.AdsCondition = new List<string>();
            //campaign
            CampaignCondition.Add("LocalStatus");
            CampaignCondition.Add("LocalState");
            CampaignCondition.Add("Pause");
            CampaignCondition.Add("CampaignName");
            CampaignCondition.Add("Budget");
            CampaignCondition.Add("ShowProb");
            CampaignCondition.Add("CampaignStatus");
            //adgroup
            AdGroupCondition.Add("LocalStatus");
            AdGroupCondition.Add("LocalState");
            AdGroupCondition.Add("Pause");
            // Ad groups also filter on their parent's CampaignName, alongside their own
            // AdGroupName and MaxPrice.
            AdGroupCondition.Add("CampaignName");
            AdGroupCondition.Add("AdGroupName");
            AdGroupCondition.Add("MaxPrice");
            AdGroupCondition.Add("AdGroupStatus");
            //keyword
            KeywordCondition.Add("LocalStatus");
            KeywordCondition.Add("LocalState");
            KeywordCondition.Add("Pause");
            KeywordCondition.Add("CampaignName");
            KeywordCondition.Add("AdGroupName");
            KeywordCondition.Add("Keyword");
            KeywordCondition.Add("Price");
            KeywordCondition.Add("MatchType");
            KeywordCondition.Add("LinkUrl");
            // Keywords carry both the parent AdGroupStatus and their own KeywordStatus, so either
            // level's status can be filtered.
            KeywordCondition.Add("AdGroupStatus");
            KeywordCondition.Add("KeywordStatus");
            //ads
            AdsCondition.Add("LocalStatus");
            AdsCondition.Add("LocalState");
            AdsCondition.Add("Pause");
            AdsCondition.Add("CampaignName");
            AdsCondition.Add("AdGroupName");
            AdsCondition.Add("Title");
            AdsCondition.Add("Description1");
            AdsCondition.Add("Description2");
            AdsCondition.Add("ShowUrl");
            AdsCondition.Add("LinkUrl");
            // As with keywords, ads list the parent AdGroupStatus before their own AdStatus.
            AdsCondition.Add("AdGroupStatus");
            AdsCondition.Add("AdStatus");
        }

    }
}
