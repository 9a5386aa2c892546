/*
 * Supplies new-keyword defaults, label lookups for keyword quality, status and match type, and a
 * few small helpers for keyword editing. The static constructor fills all three lookup
 * dictionaries once, before any member of the class is first used, and the properties expose them
 * read-only from outside. The two CreateKeyword overloads share the same starting values:
 * unpaused, Auditing, the default match type and quality 0. CreateLeafObjectParentByName builds a
 * campaign and ad group chain under an account that a new keyword can hang from.
 */
using System;
using System.Collections.Generic;
using System.Text;
using VeldaBex.Concert.Fenvitor.FenvitorManagementObjects;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.ObjectUtils;
using VeldaBex.Concert.Fenvitor.FenvitorManagementObjects.Extension;

namespace VeldaBex.Concert.Fenvitor.SEMObjectEditingApp
{
    public static class FenvitorKeywordEditingUtils
    {
        public const int MAX_URL_LENGTH = 1024;
        /// <summary>
        /// Public length limits and the price format string; within this class only PRICE_FORMAT is
        /// read, by GetPriceDisplayText.
        /// </summary>
        public const int MAX_PRICE_LENGTH = 6;
        public const int MAX_NAME_LENGTH = 100;
        public const string PRICE_FORMAT = "{0:N2}";
        /// <summary>
        /// Both CreateKeyword overloads start keywords with this match type.
        /// </summary>
        public const FenvitorKeywordMatchType DEFAULT_MATCHTYPE = FenvitorKeywordMatchType.Phrase;

        /// <summary>
        /// Quality 0 matches the first KeywordQualityOptions entry, so a new keyword shows the "no
        /// quality score" label.
        /// </summary>
        public const int Default_QualityScore = 0;

        /// <summary>
        /// Dictionary.Add throws on a duplicate key, so each quality value, status and match type
        /// may be added only once here.
        /// </summary>
        static FenvitorKeywordEditingUtils()
        {
            // Keys 0 to 10 step by half a star, so key n reads as n/2 stars; for example 7 maps to
            // "3.5星" and 0 means no score.
            KeywordQualityOptions = new Dictionary<int, string>();
            KeywordQualityOptions.Add(0, "无质量度");
            KeywordQualityOptions.Add(1, "0.5星");
            KeywordQualityOptions.Add(2, "1星");
            KeywordQualityOptions.Add(3, "1.5星");
            KeywordQualityOptions.Add(4, "2星");
            KeywordQualityOptions.Add(5, "2.5星");
            KeywordQualityOptions.Add(6, "3星");
            KeywordQualityOptions.Add(7, "3.5星");
            KeywordQualityOptions.Add(8, "4星");
            KeywordQualityOptions.Add(9, "4.5星");
            KeywordQualityOptions.Add(10, "5星");

            KeywordStatusOptions = new Dictionary<FenvitorKeywordStatus, string>();
            KeywordStatusOptions.Add(FenvitorKeywordStatus.Auditing, FenvitorKeywordStatus.Auditing.GetKeywordStatus());
            KeywordStatusOptions.Add(FenvitorKeywordStatus.ReserveDenied, FenvitorKeywordStatus.ReserveDenied.GetKeywordStatus());
            KeywordStatusOptions.Add(FenvitorKeywordStatus.Exhausted, FenvitorKeywordStatus.Exhausted.GetKeywordStatus());
            KeywordStatusOptions.Add(FenvitorKeywordStatus.PriceTooLow, FenvitorKeywordStatus.PriceTooLow.GetKeywordStatus());
            KeywordStatusOptions.Add(FenvitorKeywordStatus.AuditDenied, FenvitorKeywordStatus.AuditDenied.GetKeywordStatus());
            KeywordStatusOptions.Add(FenvitorKeywordStatus.Available, FenvitorKeywordStatus.Available.GetKeywordStatus());

            MatchTypeOptions = new Dictionary<FenvitorKeywordMatchType, string>();
            // Match type labels come from the resource lookup rather than from literals, unlike
            // the quality labels above.
            MatchTypeOptions.Add(FenvitorKeywordMatchType.Broad, StringManagement.Fenvitor.SR.GetString("Common_MatchTypeBroad"));
            MatchTypeOptions.Add(FenvitorKeywordMatchType.Exact, StringManagement.Fenvitor.SR.GetString("Common_MatchTypeExact"));
            MatchTypeOptions.Add(FenvitorKeywordMatchType.Phrase, StringManagement.Fenvitor.SR.GetString("Common_MatchTypePhrase"));
        }

        public static Dictionary<int, string> KeywordQualityOptions { get; private set; }

        /// <summary>
        /// Sets the same defaults as the string overload below but does not assign Name.
        /// </summary>
        public static FenvitorKeyword CreateKeyword(SEMObjectBase parent)
        {
            return new FenvitorKeyword
            {
                Pause = false,
                Status = FenvitorKeywordStatus.Auditing,
                MatchType = FenvitorKeywordEditingUtils.DEFAULT_MATCHTYPE,
                Quality = Default_QualityScore
            };
        }

        public static Dictionary<FenvitorKeywordStatus, string> KeywordStatusOptions { get; private set; }

        public static Dictionary<FenvitorKeywordMatchType, string> MatchTypeOptions { get; private set; }

        public static bool IsPropertyEditable(FenvitorKeyword keyword, string property)
        {
            // With no keyword to check, every property is treated as editable.
            if (keyword == null)
                return true;

            // Only MatchType is restricted, matched case-insensitively, so "matchtype" counts too;
            // it stays editable only while the keyword's LocalStatus is Created, and any other
            // property name returns true.
            return string.Equals(property, FenvitorKeywordProperty.MatchType.ToString(), StringComparison.InvariantCultureIgnoreCase) ? keyword.LocalStatus == SEMObjectStatus.Created : true;
        }

        public static string GetKeywordStatus(FenvitorKeywordStatus status)
        {
            return status.GetKeywordStatus();
        }

        /// <summary>
        /// 通过层级创建正确的数据树结构，最底层两级的名称分别为campaign和adgroup
        /// </summary>
        public static SEMObjectBase CreateLeafObjectParentByName(SEMAccountBase currentAccount, string campaignName, string adGroupName)
        {
            // Parent is assigned explicitly after CreateCampaign, so the campaign links to the
            // given account whatever the factory set.
            FenvitorCampaign campaign = FenvitorCampaignEditingUtils.CreateCampaign(currentAccount);
            campaign.Name = campaignName;
            campaign.Parent = currentAccount;
            FenvitorAdGroup adGroup = FenvitorAdGroupEditingUtils.CreateAdGroup();
            adGroup.Name = adGroupName;
            if (adGroup != null && campaign != null)
            {
                adGroup.Parent = campaign;
            }
            // The ad group is returned, so the caller reaches the campaign and the account through
            // its Parent chain.
            return adGroup;
        }

        public static FenvitorKeyword CreateKeyword(string name)
        {
            return new FenvitorKeyword
            {
                Name = name,
                Pause = false,
                Status = FenvitorKeywordStatus.Auditing,
                MatchType = FenvitorKeywordEditingUtils.DEFAULT_MATCHTYPE,
                Quality = Default_QualityScore
            };
        }

        /// <summary>
        /// N2 gives two decimals with group separators in the current culture; for example, 1234.5
        /// shows as "1,234.50" under en-US.
        /// </summary>
        public static string GetPriceDisplayText(double value)
        {
            return String.Format(PRICE_FORMAT, value);
        }
    }
}
