/*
 * Static helpers for Phoenix campaigns, ad groups, keywords and ads. They convert field values to
 * and from the localized display texts in SR, enforce length, count and budget limits, and create
 * new objects with default values. Conversions mostly come in pairs, one from text to value and
 * one back. Each AllowNull variant returns null for unrecognized text, where its counterpart falls
 * back to a default. Price helpers round to two decimals, and the keyword price falls back to the
 * parent ad group's MaxPrice. Negative keyword input is split by line, normalized and
 * de-duplicated before its count and byte lengths are checked.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using com.phoenix.v1;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using VeldaBex.SEMObjects;
using VeldaBex.SEMObjects.Design;
using VeldaBex.SEMObjectManagement;
using VeldaBex.Shared.Extension;

namespace VeldaBex.PhoenixManagementObjects.Design
{
    public static class PhoenixObjectUtils
    {
        /// <summary>
        /// Length limits for names and texts. GetLimitedString passes them, with GB2312 encoding,
        /// to the byte-based cutter; in GB2312 an ASCII character takes one byte and a Chinese
        /// character takes two.
        /// </summary>
        public const int MaxLength_CampaignName = 30;
        public const int MaxLength_CampaignPlanName = 128;
        /// <summary>
        /// Budget range; GetAccountPrice clamps parsed account budgets into 50 to 100000.
        /// </summary>
        public const float Max_Account_Budget = 100000;
        public const float Max_Campaign_Budget = 100000;
        public const float Min_Account_Budget = 50;
        public const float Min_Campaign_Budget = 50;
        public const float Max_Price = 999.99f;

        public const int MaxLength_Adgroup = 30;
        public const int MaxLength_MaxPrice = 10;

        public const int MaxCount_ExcludeWord = 100;
        /// <summary>
        /// Declared as decimal but fixed to the keyword limit of 40. TryGetPhoenixNegativeKeyword
        /// checks each exclude word against MaxLength_Keyword.
        /// </summary>
        public const decimal MaxLength_ExcludeWord = MaxLength_Keyword;

        public const int MaxCount_ExcludeIP = 20;

        public const int MaxLength_StandardAd = 50;
        public const int MaxLength_Decription1 = 80;
        public const int MaxLength_Decription2 = 80;

        public const int MaxLength_Keyword = 40;
        
        public const int MaxLength_ShowUrl = 36;
        public const int MaxLength_LinkUrl = 1024;

        /// <summary>
        /// Upper bound for parsed numbers: GetPrice returns null above it and TryGetFloatValue
        /// fails above it.
        /// </summary>
        public const float Max_Float = 9999999f;
        /// <summary>
        /// Written after each of the five fields in the blob that _TFOldlizedAd builds.
        /// </summary>
        private const char blobSplitter = '\x0007';

        /// <summary>
        /// Match type display texts in the order broad, exact, phrase; the GetKeywordType methods
        /// convert between these and KeywordTypeMatchType.
        /// </summary>
        public static readonly string[] KEYWORD_MATCHTYPE = new string[] {SR.Keyword_Property_Type_Broad,
                                                                      SR.Keyword_Property_Type_Exact,
                                                                     SR.Keyword_Property_Type_Phrase};

        /// <summary>
        /// Pause display texts, true first, as GetPaused and GetPausedAllowNull read and write
        /// them.
        /// </summary>
        public static readonly string[] PAUSED = new string[] { SR.Property_Pause_True, SR.Property_Pause_False };

        public static readonly string[] ADGROUP_STATUS;

        /// <summary>
        /// Show probability texts for the values 1 and 2, converted by the GetShowProb pair.
        /// </summary>
        public static readonly string[] SHOW_PROB = new string[] {SR.Campaign_Property_ShowProb_1, SR.Campaign_Property_ShowProb_2};
        public static readonly string[] WEEK;
        public static readonly string[] START_TIME;
		public static readonly string[] END_TIME;
        public static readonly string[] REGION_TARGET;
        
		/// <summary>
		/// Chooses the limit that matches the ad property and passes it, with GB2312 encoding, to
		/// CutStringByBytes.CutStringByByBytes.
		/// </summary>
		public static string GetLimitedString(PhoenixAdProperty property, string inputStr)
        {
            // Any property without a case below keeps -1, and -1 is passed on as the limit.
            int maxLength = -1;
            Encoding encoding = Encoding.GetEncoding("GB2312");
            switch (property)
            {
                    //title
                case PhoenixAdProperty.Title:
                    maxLength = MaxLength_StandardAd;
                    break;
                //description1
                case PhoenixAdProperty.Description1:
                    maxLength = MaxLength_Decription1;//80
                    break;
                //Description2
                case PhoenixAdProperty.Description2:
                    maxLength = MaxLength_Decription2;//80
                    break;
                // showurl
                case PhoenixAdProperty.ShowUrl:
                    maxLength = MaxLength_ShowUrl;//36
                    break;
                //linkurl
                case PhoenixAdProperty.LinkUrl:
                    maxLength = MaxLength_LinkUrl;
                    break;

                case PhoenixAdProperty.CampaignName:
                    maxLength = MaxLength_CampaignName; ;
                    break;
                //adgroupname
                case PhoenixAdProperty.AdGroupName:
                    maxLength = MaxLength_Adgroup;
                    break;
                default:
                    break;
            }
            return CutStringByBytes.CutStringByByBytes(inputStr,maxLength, encoding);
        }

        /// <summary>
        /// Keyword version of the ad overload: Keyword is limited to 40, LinkUrl to 1024, and
        /// campaign and ad group names to 30; other properties pass -1.
        /// </summary>
        public static string GetLimitedString(PhoenixKeywordProperty property, string inputStr)
        {
            int maxLength = -1;
            Encoding encoding = Encoding.GetEncoding("GB2312");
            switch (property)
            {
                case PhoenixKeywordProperty.Keyword:
                    maxLength = MaxLength_Keyword;
                    break;
                //linkurl
                case PhoenixKeywordProperty.LinkUrl:
                    maxLength = MaxLength_LinkUrl;
                    break;
                
                //campaignname
                case PhoenixKeywordProperty.CampaignName:
                    maxLength = MaxLength_CampaignName; ;
                    break;
                //adgroupname
                case PhoenixKeywordProperty.AdGroupName:
                    maxLength = MaxLength_Adgroup;
                    break;
                default:
                    break;
            }
            return CutStringByBytes.CutStringByByBytes(inputStr, maxLength, encoding);
        }
        /// <summary>
        /// Cuts any string to a limit chosen by the caller, also using GB2312 encoding.
        /// </summary>
        public static string GetLimitedString(string value, int limitedByteCount)
        {
            return CutStringByBytes.CutStringByByBytes(value, limitedByteCount, Encoding.GetEncoding("GB2312"));
        }
        /// <summary>
        /// Counts GB2312 bytes. For example "ab" followed by two Chinese characters counts 2 + 4 =
        /// 6.
        /// </summary>
        public static int GetByteCount(string value)
        {
            return Encoding.GetEncoding("GB2312").GetByteCount(value);
        }

        /// <summary>
        /// Uses an ordinal, case-sensitive ==, so only the exact first text maps to 1. Every other
        /// text, including null or a case variant, maps to 2.
        /// </summary>
        public static int GetShowProb(string text)
        {
            return text == SR.Campaign_Property_ShowProb_1 ? 1 : 2;
        }

        /// <summary>
        /// Inverse of the string overload: 1 gives the first text, while null and every other
        /// number give the second.
        /// </summary>
        public static string GetShowProb(int? value)
        {
            return (value.HasValue && value.Value == 1) ? 
                SR.Campaign_Property_ShowProb_1 : SR.Campaign_Property_ShowProb_2;
        }
        /// <summary>
        /// No regions gives the all-regions text, and up to five are joined with commas. More than
        /// five are reduced to the first four plus the total count through SR.ListDisplay, so seven
        /// regions give four names and "7".
        /// </summary>
        public static string GetRegionTarget(string[] regionTargets)
        {
            if (regionTargets.GetCount() == 0)
            {
                return SR.Campaign_Editor_RegionTarget_All;
            }
            else if (regionTargets.Length <= 5)
            {
                return string.Join(",", regionTargets);
            }
            else
            {
                return SR.ListDisplay(
                    string.Join(",", regionTargets, 0, 4), 
                    regionTargets.Length.ToString());
            }
        }

        /// <summary>
        /// Trims the text and compares it ignoring case in the current culture. Empty or unmatched
        /// text returns null here, whereas GetPaused turns the same input into false.
        /// </summary>
        public static bool? GetPausedAllowNull(string paused)
        {
            if (string.IsNullOrEmpty(paused))
            {
                return null;
            }
            paused = paused.Trim();
            if (paused.Equals(SR.Property_Pause_True, StringComparison.CurrentCultureIgnoreCase))
            {
                return true;
            }
            if (paused.Equals(SR.Property_Pause_False, StringComparison.CurrentCultureIgnoreCase))
            {
                return false;
            }
            return null;
        }
        /// <summary>
        /// Only the true text, after trimming and ignoring case, gives true; anything else, null
        /// included, gives false.
        /// </summary>
        public static bool GetPaused(string paused)
        {
            return !string.IsNullOrEmpty(paused) 
                && paused.Trim().Equals(SR.Property_Pause_True, StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// Null is shown as the not-paused text.
        /// </summary>
        public static string GetPaused(bool? paused)
        {
            if (!paused.HasValue)
            {
                return SR.Property_Pause_False;
            }
            return GetPaused(paused.Value);
        }

        public static string GetPaused(bool paused)
        {
            return paused ? SR.Property_Pause_True : SR.Property_Pause_False;
        }

        public static PhoenixCampaign CreateCampaign(SEMObjectBase parent)
        {
            return CreateCampaign(parent, true);
        }
        /// <summary>
        /// Sets the defaults of a new campaign: no budget, not paused, show probability 1 and
        /// active status. A null budget is shown as the default text by GetCampaignPrice. The name
        /// is set only when isGetUniqueName is true, by asking SEMObjectManagementManager for a
        /// name unique under parent.
        /// </summary>
        public static PhoenixCampaign CreateCampaign(SEMObjectBase parent, bool isGetUniqueName)
        {
            PhoenixCampaign result = new PhoenixCampaign();
            result.Budget = null;
            result.Pause = false;
            result.ShowProb = 1;
            result.Status = SR.Property_Status_Active;
            if (isGetUniqueName)
            {
                result.Name = SEMObjectManagementManager.Manager.GetUniqueObjectname(parent, SEMObjectDetailType.Campaign);
            }
            return result;
        }

        public static PhoenixAdGroup CreateAdGroup(SEMObjectBase parent)
        {
            return CreateAdGroup(parent, true);
        }

        /// <summary>
        /// Resolves the name first: a name unique under parent when isGetUniqueName is true,
        /// otherwise the empty name from the parameterless overload.
        /// </summary>
        public static PhoenixAdGroup CreateAdGroup(SEMObjectBase parent, bool isGetUniqueName)
        {
            if (isGetUniqueName)
            {
                return PhoenixObjectUtils.CreateAdGroup(SEMObjectManagementManager.Manager.GetUniqueObjectname(parent, SEMObjectDetailType.AdGroup));
            }
            return PhoenixObjectUtils.CreateAdGroup();
        }

        public static PhoenixAdGroup CreateAdGroup()
        {
            return PhoenixObjectUtils.CreateAdGroup(string.Empty);
        }

        /// <summary>
        /// Every ad group overload ends here, setting not paused, max price 0 and active status.
        /// </summary>
        public static PhoenixAdGroup CreateAdGroup(string groupName)
        {
            PhoenixAdGroup result = new PhoenixAdGroup();
            result.Name = groupName;
            result.Pause = false;
            result.MaxPrice = 0f;
            result.Status = SR.Property_Status_Active;
            return result;
        }

        /// <summary>
        /// New keywords start with status New, broad match, an empty name and price inheritance
        /// allowed. Price is not set here; while it is null, GetKeywordPrice falls back to the
        /// parent ad group's max price.
        /// </summary>
        public static PhoenixOrderItem CreateKeyword()
        {
            PhoenixOrderItem result = new PhoenixOrderItem();
            result.Pause = false;
            result.Name = String.Empty;
            //设置为null 区别继承或不继承
            result.LinkUrl = null;
            result.MatchType = (KeywordTypeMatchType?)KeywordTypeMatchType.@broad;
            result.Status = SR.Property_Status_New;
            result.AllowInheritPrice = true;
            return result;
        }

        /// <summary>
        /// All text fields start as empty strings rather than null, and status is New. An empty
        /// ShowUrl is the case CorrectAdsShowUrl fills from LinkUrl.
        /// </summary>
        public static PhoenixAd CreateAd()
        {
            PhoenixAd result = new PhoenixAd();
            result.Title = String.Empty;
            result.Description1 = String.Empty;
            result.Description2 = String.Empty;
            result.ShowUrl = String.Empty;
            result.LinkUrl = String.Empty;
            result.Status = SR.Property_Status_New;
            return result;
        }

        //全匹配：KeywordTypeMatchType.exact
        //短语匹配：KeywordTypeMatchType.phrase
        //广泛匹配：KeywordTypeMatchType.broad
        public static string GetKeywordType(KeywordTypeMatchType? matchType)
        {
            if (matchType.HasValue)
            {
                switch ((KeywordTypeMatchType)matchType)
                {
                    case KeywordTypeMatchType.broad:
                        return SR.Keyword_Property_Type_Broad;

                    case KeywordTypeMatchType.exact:
                        return SR.Keyword_Property_Type_Exact;

                    case KeywordTypeMatchType.phrase:
                        return SR.Keyword_Property_Type_Phrase;
                }
            }
            return SR.Keyword_Property_Type_Broad;
        }

        /// <summary>
        /// Compares without trimming, ignoring case in the current culture; empty or unmatched text
        /// returns null.
        /// </summary>
        public static KeywordTypeMatchType? GetKeywordTypeAllowNull(string matchType)
        {
            if (string.IsNullOrEmpty(matchType))
            {
                return null;
            }
            if (matchType.Equals(SR.Keyword_Property_Type_Phrase, StringComparison.CurrentCultureIgnoreCase))
            {
                return KeywordTypeMatchType.phrase;
            }
            if (matchType.Equals(SR.Keyword_Property_Type_Exact, StringComparison.CurrentCultureIgnoreCase))
            {
                return KeywordTypeMatchType.exact;
            }
            if (matchType.Equals(SR.Keyword_Property_Type_Broad, StringComparison.CurrentCultureIgnoreCase))
            {
                return KeywordTypeMatchType.broad;
            }
            return null;
        }

        /// <summary>
        /// Like GetKeywordTypeAllowNull, but empty or unmatched text defaults to broad, so a value
        /// is always returned.
        /// </summary>
        public static KeywordTypeMatchType GetKeywordType(string matchType)
        {
            if (string.IsNullOrEmpty(matchType))
            {
                return KeywordTypeMatchType.broad;
            }
            if (matchType.Equals(SR.Keyword_Property_Type_Phrase, StringComparison.CurrentCultureIgnoreCase))
            {
                return KeywordTypeMatchType.phrase;
            }
            if (matchType.Equals(SR.Keyword_Property_Type_Exact, StringComparison.CurrentCultureIgnoreCase))
            {
                return KeywordTypeMatchType.exact;
            }
            return KeywordTypeMatchType.broad;
        }

        //返回所有排除词个数 
        public static int GetExcludeWordCount(IEnumerable<SEMObjectBase> campaigns, bool removeSelf)
        {
            int count = 0;
            foreach (var campaign in campaigns)
            {
                if (!removeSelf && (campaign as PhoenixCampaign).ExcludeWord!=null)
                {
                    count += (campaign as PhoenixCampaign).ExcludeWord.Length;
                }
                foreach (var adGroup in campaign.Children)
                {
                    if ((adGroup as PhoenixAdGroup).ExcludeWord != null)
                    {
                        count += (adGroup as PhoenixAdGroup).ExcludeWord.Length;
                    }
                }
            }
            return count;
        }

        //错误消息
        public static bool TryGetPhoenixNegativeKeyword(string value, out string[] words, out string error)
        {
            words = null;
            if (string.IsNullOrEmpty(value))
            {
                error = null; return true;
            }
            words = PhoenixObjectUtils.GetDistinctArray(value);
            List<string> errors = new List<string>();
            StringBuilder lengthError = new StringBuilder(64);
            // Each word that is too long goes on its own line, indented by these three spaces.
            const string space = "   ";
            foreach (var word in words)
            {
                decimal byteCount = SEMObjectDesignUtils.GetByteCount(word);
                if (byteCount > MaxLength_Keyword)
                {
                    lengthError.Append(space).Append(word).Append(Environment.NewLine);
                }
            }
            if (words.Count() > MaxCount_ExcludeWord)
            {
                errors.Add(SR.Campaign_Editor_ExcludeWords_CountError);
            }
            // The builder ends with the line break appended after the last word, so its last two
            // characters are dropped; that break is two characters long on Windows.
            if (lengthError.Length > 2)
            {
                errors.Add(SR.Campaign_Editor_ExcludeWords_NameLengthError(lengthError.ToString(0, lengthError.Length - 2)));
            }
            // Empty when every check passed; success is judged from the error count, not from this
            // text.
            error = string.Join(Environment.NewLine, errors.ToArray());
            return errors.Count == 0;
        }

        /// <summary>
        /// Splits by line, drops empty lines, collapses the whitespace inside each line and removes
        /// exact duplicates. For example "a  b", "a b" and "A b" give "a b" and "A b", because the
        /// comparison is case-sensitive. A line holding only spaces becomes an empty string and is
        /// kept.
        /// </summary>
        public static string[] GetDistinctArray(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return new string[0];
            }
            string[] split = value.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
            for (int i = split.Length - 1; i >= 0; i--)
            {
                split[i] = NormalizedString(split[i]);
            }
            return split.Distinct().ToArray();
        }

        public static bool IsNullOrEmpty<T>(T[] list)
        {
            return list == null || list.Length == 0;
        }

        public static string GetRegionTargetDisplayText(string[] value)
        {
            return GetRegionTarget(value);
        }

        /// <summary>
        /// Schedule, exclude IP and exclude word display only whether a custom list exists, not
        /// what it holds; null or empty arrays count as the default.
        /// </summary>
        public static string GetScheduleDisplayText(ScheduleTypeSchedule[] value)
        {
            return GetListValueDisplayText(IsNullOrEmpty(value), PhoenixCampaignProperty.Schedule);
        }

        public static string GetExcludeIPDisplayText(string[] value)
        {
            return GetListValueDisplayText(IsNullOrEmpty(value), PhoenixCampaignProperty.Excludeip);
        }

        public static string GetExcludeWordDisplayText(string[] value)
        {
            return GetListValueDisplayText(IsNullOrEmpty(value), PhoenixCampaignProperty.Excludeword);
        }

        /// <summary>
        /// Region has a case here, but GetRegionTargetDisplayText lists region names through
        /// GetRegionTarget. Properties without a case return an empty string.
        /// </summary>
        public static string GetListValueDisplayText(bool isDefault, PhoenixCampaignProperty property)
        {
            switch (property)
            {
                case PhoenixCampaignProperty.Region:
                    return isDefault ? SR.ListDisplay_RegionTarget_DefautValue : SR.ListDisplay_RegionTarget_CustomValue;
                case PhoenixCampaignProperty.Schedule:
                    return isDefault ? SR.ListDisplay_Schedule_DefaultValue
                                            : SR.ListDisplay_Schedule_CustomValue;
                case PhoenixCampaignProperty.Excludeip:
                    return isDefault ? SR.ListDisplay_ExcludeIP_DefaultValue : SR.ListDisplay_ExcludeIP_CustomValue;
                case PhoenixCampaignProperty.Excludeword:
                    return isDefault ? SR.ListDisplay_ExcludeWord_DefaultValue : SR.ListDisplay_ExcludeWord_CustomValue;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Empty, unparsable or too large text gives a price of 0.
        /// </summary>
        public static float GetAdGroupPrice(string value)
        {
            float? maxPrice = PhoenixObjectUtils.GetPrice(value);
            return maxPrice.HasValue ? maxPrice.Value : 0f;
        }

        /// <summary>
        /// Null is shown as "0.00"; any other value is rounded and formatted by GetPrice(float).
        /// </summary>
        public static string GetAdGroupPrice(float? value)
        {
            return !value.HasValue ? "0.00" : PhoenixObjectUtils.GetPrice(value.Value);
        }

        /// <summary>
        /// Parses with the current culture and returns null for empty text, bad numbers or values
        /// above Max_Float. Otherwise it rounds half away from zero to two decimals, so "3.125"
        /// gives 3.13 in a culture with a dot as decimal separator. There is no lower bound, so
        /// negative numbers pass.
        /// </summary>
        public static float? GetPrice(string value)
        {
            double price;
            if (string.IsNullOrEmpty(value) || !double.TryParse(value, out price) || price > PhoenixObjectUtils.Max_Float)
            {
                return null;
            }
            return (float)Math.Round(price, 2, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Returns the keyword's own price if set. Otherwise it returns the parent ad group's max
        /// price inside the default-price text, or "0.00" in that text when there is no keyword or
        /// no ad group parent.
        /// </summary>
        public static string GetKeywordPrice(PhoenixOrderItem keyword)
        {
            if (keyword == null)
            {
                return SR.Keyword_Editor_MaxPrice_Default("0.00");
            }
            float? priceInKw = keyword.Price;
            if (priceInKw.HasValue)
            {
                return PhoenixObjectUtils.GetPrice(keyword.Price.Value);
            }
            PhoenixAdGroup group = keyword.Parent as PhoenixAdGroup;
            if (group != null)
            {
                return SR.Keyword_Editor_MaxPrice_Default(PhoenixObjectUtils.GetAdGroupPrice(group.MaxPrice));
            }
            return SR.Keyword_Editor_MaxPrice_Default("0.00");
        }

        /// <summary>
        /// Converts to decimal, rounds half away from zero and formats with F2. For example 0.125f
        /// gives "0.13" and 5f gives "5.00".
        /// </summary>
        public static string GetPrice(float value)
        {
            return Math.Round((decimal)value, 2, MidpointRounding.AwayFromZero).ToString("F2");
        }

        /// <summary>
        /// Zero, negative or unparsable text returns null. Other values are clamped to 50 to
        /// 100000, so "20" gives 50 and "250000" gives 100000.
        /// </summary>
        public static float? GetAccountPrice(string value)
        {
            float? result = PhoenixObjectUtils.GetPrice(value);
            if (result == null)
            { return result; }
            if (result.Value <= 0f)
            {
                return null;
            }
            return new float?(Math.Max(50f, Math.Min(PhoenixObjectUtils.Max_Account_Budget, result.Value)));
        }

        /// <summary>
        /// Null is shown as the default account budget text instead of a number.
        /// </summary>
        public static string GetAccountPrice(float? value)
        {
            return value == null ? SR.Budget_DefautValue : PhoenixObjectUtils.GetPrice(value.Value);
        }

        /// <summary>
        /// Null, the budget CreateCampaign sets, is shown as the campaign's default budget text.
        /// </summary>
        public static string GetCampaignPrice(float? value)
        {
            return value == null ? SR.Campaign_Editor_Budget_Default : PhoenixObjectUtils.GetPrice(value.Value);
        }

        /// <summary>
        /// Lower-casing uses the current culture; null or empty gives an empty string.
        /// </summary>
        public static string GetTrimLowerString(string value)
        {
            return string.IsNullOrEmpty(value) ? string.Empty : value.Trim().ToLower();
        }

        public static string GetTrimString(string value)
        {
            return string.IsNullOrEmpty(value) ? string.Empty : value.Trim();
        }

        /// <summary>
        /// Passes on only objects whose detail type is Ad and leaves every other object unchanged.
        /// </summary>
        public static void CorrectAdsShowUrl(SEMObjectBase phoenixAd)
        {
            if (phoenixAd.ObjectDetailType == SEMObjectDetailType.Ad)
            {
                PhoenixObjectUtils.CorrectAdsShowUrl(phoenixAd as PhoenixAd);
            }
        }

        /// <summary>
        /// Replaces an empty ShowUrl with the scheme and host of LinkUrl, or with an empty string
        /// if none is found; a ShowUrl that is already set is kept.
        /// </summary>
        public static void CorrectAdsShowUrl(PhoenixAd phoenixAd)
        {
            if (string.IsNullOrEmpty(phoenixAd.ShowUrl))
            {
                phoenixAd.ShowUrl = GetUrlDomain(phoenixAd.LinkUrl);
            }
        }

        public static string GetUrlDomain(string url)
        {
            if (string.IsNullOrEmpty(url))
            {
                return string.Empty;
            }
            Match match = Regex.Match(url, @"https?://[^/?]*", RegexOptions.Compiled);
            if (!match.Success)
            {
                return string.Empty;
            }
            return match.Value;
        }

        /// <summary>
        /// Turns each run of whitespace into one space and then trims, so " a \t b " becomes "a b";
        /// null gives an empty string.
        /// </summary>
        public static string NormalizedString(string s)
        {
            if (string.IsNullOrEmpty(s))
            {
                return string.Empty;
            }
            return Regex.Replace(s, @"\s+", " ").Trim();
        }

        /// <summary>
        /// True when any of the five Old fields holds text.
        /// </summary>
        public static bool IncludeOldProperty(PhoenixAd phoenixAd)
        {
            return !string.IsNullOrEmpty(phoenixAd.OldDescription1)
                || !string.IsNullOrEmpty(phoenixAd.OldDescription2)
                || !string.IsNullOrEmpty(phoenixAd.OldLinkUrl)
                || !string.IsNullOrEmpty(phoenixAd.OldShowUrl)
                || !string.IsNullOrEmpty(phoenixAd.OldTitle);
        }

        /// <summary>
        /// Empty input succeeds with a null value. Otherwise only digits with an optional decimal
        /// point parse, so signs, spaces and thousands separators fail. The value is rounded to two
        /// decimals with Math.Round's default half-to-even rule ("2.345" gives 2.34) and must not
        /// exceed Max_Float. Zero succeeds but leaves actualValue null.
        /// </summary>
        public static bool TryGetFloatValue(string value, out object actualValue)
        {
            actualValue = null;
            if (string.IsNullOrEmpty(value))
            {
                return true;
            }
            decimal tmp;
            if (decimal.TryParse(value, System.Globalization.NumberStyles.AllowDecimalPoint, null, out tmp))
            {
                float propValue;
                if ((propValue = (float)Math.Round(tmp, 2)) <= Max_Float)
                {
                    if (tmp != 0)
                    {
                        actualValue = propValue;
                    }
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Null gives an empty string; dates use the current culture's default format.
        /// </summary>
        public static string GetDateString(DateTime? date)
        {
            return date == null ? string.Empty : date.Value.ToString();
        }

        /// <summary>
        /// Writes the five current texts into Blob, each with "-Old" appended and followed by
        /// blobSplitter, so the blob holds five fields and ends with a separator. A null ad is left
        /// alone.
        /// </summary>
        public static void _TFOldlizedAd(PhoenixAd ad)
        {
            if (ad != null)
            {
                ad.Blob = ad.Title + "-Old"
                        + blobSplitter + ad.Description1 + "-Old"
                        + blobSplitter + ad.Description2 + "-Old"
                        + blobSplitter + ad.ShowUrl + "-Old"
                        + blobSplitter + ad.LinkUrl + "-Old" + blobSplitter;
            }
        }
    }
}
