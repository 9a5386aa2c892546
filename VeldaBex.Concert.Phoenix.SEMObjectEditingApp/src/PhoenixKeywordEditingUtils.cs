/*
 * Holds keyword editing helpers: length limits, default values, and option tables that map match
 * types, statuses, pause flags and quality scores to display text. It also provides keyword
 * factories, a builder for a campaign and ad group pair, and converters from display text back to
 * values. The reverse lookups scan an option table for a case-insensitive text match and return
 * null when nothing matches, while the ad helpers throw instead. Text comes from SR.GetString or
 * ObjectExtensionUtils.
 */
namespace VeldaBex.Concert.Phoenix.SEMObjectEditingApp
{
    using System;
    using System.Collections.Generic;
    using System.Text;

    using VeldaBex.Concert.Phoenix.PhoenixManagementObjects;
    using VeldaBex.Concert.Phoenix.PhoenixManagementObjects.Extension;
    using VeldaBex.Concert.SEMObjectEditing;
    using VeldaBex.Concert.SEMObjectManagement;
    using VeldaBex.Concert.SEMObjects;
    using VeldaBex.Concert.StringManagement.Phoenix;

    public static class PhoenixKeywordEditingUtils
    {
        public const int MAX_URL_LENGTH = 1024;
        public const int MAX_MOBILE_URL_LENGTH = 1017;

        public const int MAX_NAME_LENGTH = 100;

        /// <summary>
        /// GetPriceDisplayText uses this composite format. For example, 1.5f becomes "1.50", with
        /// two decimals and the current culture's group separator.
        /// </summary>
        public const string PRICE_FORMAT = "{0:N2}";

        public const int MAX_PRICE_LENGTH = 6;
        public const int DEFAULT_MATCHTYPE = (int)PKeywordMatchType.AbroadMatch;
        /// <summary>
        /// The value 11 is both the quality score given to new keywords and the first key of
        /// KeywordQualityOptions.
        /// </summary>
        public const int Default_QualityScore = 11;

        static PhoenixKeywordEditingUtils()
        {
            MatchTypeOptions = new Dictionary<int, string>();
            MatchTypeOptions.Add((int)PKeywordMatchType.AbroadMatch, SR.GetString("Common_MatchTypeBroad"));
            MatchTypeOptions.Add((int)PKeywordMatchType.ExactMatch, SR.GetString("Common_MatchTypeExact"));
            MatchTypeOptions.Add((int)PKeywordMatchType.PhraseMatch, SR.GetString("Common_MatchTypePhrase"));

            KeywordStatusOptions = new Dictionary<int, string>();
            KeywordStatusOptions.Add((int)PKeywordStatus.Eligible, ObjectExtensionUtils.GetKeywordStatus((int)PKeywordStatus.Eligible));
            KeywordStatusOptions.Add((int)PKeywordStatus.EligibleRepaired, ObjectExtensionUtils.GetKeywordStatus((int)PKeywordStatus.EligibleRepaired));
            KeywordStatusOptions.Add((int)PKeywordStatus.EligibleCompeted, ObjectExtensionUtils.GetKeywordStatus((int)PKeywordStatus.EligibleCompeted));
            KeywordStatusOptions.Add((int)PKeywordStatus.EligibleDeactivated, ObjectExtensionUtils.GetKeywordStatus((int)PKeywordStatus.EligibleDeactivated));
            KeywordStatusOptions.Add((int)PKeywordStatus.EligibleRedirectChanged, ObjectExtensionUtils.GetKeywordStatus((int)PKeywordStatus.EligibleRedirectChanged));
            KeywordStatusOptions.Add((int)PKeywordStatus.EligibleDisplayURLChanged, ObjectExtensionUtils.GetKeywordStatus((int)PKeywordStatus.EligibleDisplayURLChanged));
            KeywordStatusOptions.Add((int)PKeywordStatus.EligibleDestinationURLChanged, ObjectExtensionUtils.GetKeywordStatus((int)PKeywordStatus.EligibleDestinationURLChanged));
            KeywordStatusOptions.Add((int)PKeywordStatus.Declined, ObjectExtensionUtils.GetKeywordStatus((int)PKeywordStatus.Declined));
            KeywordStatusOptions.Add((int)PKeywordStatus.UnderReview, ObjectExtensionUtils.GetKeywordStatus((int)PKeywordStatus.UnderReview));
            KeywordStatusOptions.Add((int)PKeywordStatus.Retrial, ObjectExtensionUtils.GetKeywordStatus((int)PKeywordStatus.Retrial));

            PauseOptions = new Dictionary<bool, string>();
            // GetKeywordEnable returns the key of the matching text, so the "Common_StatusEnable"
            // text yields true and the "Common_StatusDisable" text yields false.
            PauseOptions.Add(true, SR.GetString("Common_StatusEnable"));
            PauseOptions.Add(false, SR.GetString("Common_StatusDisable"));

            KeywordQualityOptions = new Dictionary<int, string>();
            // The keys are the quality values listed here, each paired with the resource key of
            // the same number. GetKeywordQualityScore does not read this table.
            KeywordQualityOptions.Add(Default_QualityScore, SR.GetString("QualityScoreDescription_Value11"));
            KeywordQualityOptions.Add(12, SR.GetString("QualityScoreDescription_Value12"));
            KeywordQualityOptions.Add(13, SR.GetString("QualityScoreDescription_Value13"));
            KeywordQualityOptions.Add(21, SR.GetString("QualityScoreDescription_Value21"));
            KeywordQualityOptions.Add(22, SR.GetString("QualityScoreDescription_Value22"));
            KeywordQualityOptions.Add(3, SR.GetString("QualityScoreDescription_Value3"));
        }

        public static Dictionary<int, string> KeywordQualityOptions { get; private set; }

        /// <summary>
        /// Builds a detached two-level chain and returns its lower level. A new campaign named
        /// campaignName sits under currentAccount, and a new ad group named adGroupName sits under
        /// that campaign. The name CreateCampaign derived from the cached account is overwritten by
        /// campaignName.
        /// </summary>
        public static SEMObjectBase CreateLeafObjectParentByName(SEMAccountBase currentAccount, string campaignName, string adGroupName)
        {
            // level 1: PhoenixCampaign
            SEMObjectBase campaign = PhoenixCampaignEditingUtils.CreateCampaign(currentAccount);
            campaign.Name = campaignName;
            campaign.Parent = currentAccount;

            // level 2: PhoenixAdGroup
            var adGroup = PhoenixAdGroupEditingUtils.CreateAdGroup();
            adGroup.Name = adGroupName;

            if (adGroup != null && campaign != null)
            {
                // Only Parent is set here. Unlike CreateAdGroup(parentCampaign), ParentCampaign
                // and AccountId are left unset.
                adGroup.Parent = campaign;
            }

            return adGroup;
        }

        /// <summary>
        /// Returns the PauseOptions key whose text equals type, ignoring case. A null type or
        /// unmatched text returns null, because string.Equals with a null argument is false.
        /// </summary>
        public static bool? GetKeywordEnable(string type)
        {
            foreach (var item in PauseOptions)
            {
                if (item.Value.Equals(type, StringComparison.OrdinalIgnoreCase))
                {
                    return item.Key;
                }
            }

            return null;
        }

        /// <summary>
        /// Works like GetKeywordEnable over MatchTypeOptions and casts the matched key back to
        /// PKeywordMatchType. Returns null when nothing matches.
        /// </summary>
        public static PKeywordMatchType? GetKeywordMatchType(string type)
        {
            foreach (var item in MatchTypeOptions)
            {
                if (item.Value.Equals(type, StringComparison.OrdinalIgnoreCase))
                {
                    return (PKeywordMatchType)item.Key;
                }
            }

            return null;
        }

        /// <summary>
        /// A new keyword starts unpaused, UnderReview, with the default match type and quality
        /// score 11. Name is left unset.
        /// </summary>
        public static PhoenixOrderItem CreateKeyword(SEMObjectBase parent)
        {
            return new PhoenixOrderItem
            {
                Pause = false,
                Status = (int)PKeywordStatus.UnderReview,
                MatchType = Convert.ToInt32(DEFAULT_MATCHTYPE),
                QualityScore = Default_QualityScore
            };
        }

        /// <summary>
        /// Uses the same defaults as the other CreateKeyword, plus the given name.
        /// </summary>
        public static PhoenixOrderItem CreateKeyword(string name)
        {
            return new PhoenixOrderItem
            {
                Name = name,
                Pause = false,
                Status = (int)PKeywordStatus.UnderReview,
                MatchType = Convert.ToInt32(DEFAULT_MATCHTYPE),
                QualityScore = Default_QualityScore
            };
        }

        public static Dictionary<int, string> KeywordStatusOptions { get; private set; }

        public static Dictionary<int, string> MatchTypeOptions { get; private set; }

        public static Dictionary<bool, string> PauseOptions { get; private set; }

        public static string GetKeywordStatus(int statusID)
        {
            // Returns whatever ObjectExtensionUtils gives for the raw id, including ids that are
            // not in KeywordStatusOptions.
            return ObjectExtensionUtils.GetKeywordStatus(statusID);
        }

        public static string GetPriceDisplayText(float value)
        {
            // The float is boxed and formatted with PRICE_FORMAT, so 12f shows as "12.00".
            return string.Format(PRICE_FORMAT, value);
        }

        /// <summary>
        /// Appends one "★" for each unit of the count ObjectExtensionUtils.GetQualityScore returns
        /// for the value. A count of zero or less gives an empty string.
        /// </summary>
        public static string GetKeywordQualityScore(int? qualityScoreValue)
        {
            var asteriskValue = new StringBuilder();
            for (int i = 0; i < ObjectExtensionUtils.GetQualityScore(qualityScoreValue); i++)
            {
                asteriskValue.Append("★");
            }

            return asteriskValue.ToString();
        }

        // 根据关键词是否已经成功提交审核,判断其可以被编辑的属性
        public static bool IsPropertyEditable(PhoenixOrderItem keyword, string property)
        {
            // Returns true when the keyword is null, when the property is anything but Name
            // (compared ignoring case), or when the keyword's LocalStatus is New. So "name" on a
            // keyword whose LocalStatus is not New is the only false case.
            return keyword == null || !string.Equals(property, PhoenixKeywordProperty.Name.ToString(), StringComparison.InvariantCultureIgnoreCase) || keyword.LocalStatus == SEMObjectStatus.New;
        }
    }
}
