/*
 * Maps editing statuses, validation state flags, campaign, keyword and ad group status codes, and
 * campaign settings to localized display text and 16-pixel theme images, and parses several of
 * those texts back into values. Most Get/Set pairs convert between a stored value and its display
 * text: Get methods format counts or resource strings, and Set methods compare case-insensitively
 * against the same resource strings or deserialize through XmlEncodingUtility. Quality score
 * values are turned into colors, tooltips, star counts, cached three-star images and filter
 * ordinals, and all of these share one set of QualityScoreAccumulator cases. The only mutable
 * state is the quality score image cache and two public status lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Runtime.Remoting;
using System.Drawing;

using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.StringManagement.Common;
using VeldaBex.Concert.StringManagement.Phoenix;
using VeldaBex.Concert.Phoenix.OnlineProvider;

using VeldaBex.Hosting;
using VeldaBex.Search.Presentation;
using VeldaBex.Concert.Tracking;

using SR = VeldaBex.Concert.StringManagement.Phoenix.SR;
using CommonSR = VeldaBex.Concert.StringManagement.Common.SR;

namespace VeldaBex.Concert.Phoenix.PhoenixManagementObjects.Extension
{
    using SR = VeldaBex.Concert.StringManagement.Phoenix.SR;

    /// <summary>
    /// A static class with no instance state; every member is a static helper or an extension
    /// method on int, int?, bool? or string.
    /// </summary>
    public static class ObjectExtensionUtils
    {
        /// <summary>
        /// Wraps GetImageAndToolTipByLocalStatus so the tooltip is never empty. Statuses with no
        /// icon return a null image with the EditingStatus_Original text, and that text comes from
        /// the Phoenix SR, not CommonSR.
        /// </summary>
        public static Image GetImageAndTooltipByEditingStatus(SEMObjectStatus value, out string tooltip)
        {
            Image image = GetImageAndToolTipByLocalStatus(value, out tooltip);
            if (string.IsNullOrEmpty(tooltip))
                tooltip = SR.GetString("EditingStatus_Original");

            return image;
        }

        /// <summary>
        /// Wraps GetImageAndToolTipByState in the same way. Any state that gets no icon, including
        /// OK and unmatched flag combinations, ends with a null image and the
        /// ValidationStatus_Normal tooltip.
        /// </summary>
        public static Image GetImageAndTooltipByValidationStatus(SEMObjectState value, out string tooltip)
        {
            Image image = GetImageAndToolTipByState(value, out tooltip);
            if (string.IsNullOrEmpty(tooltip))
                tooltip = SR.GetString("ValidationStatus_Normal");

            return image;
        }

        /// <summary>
        /// Modified and Copied share the Changed icon and text. Every status outside the three
        /// cases, such as None, returns null with an empty tooltip, and the editing-status wrapper
        /// fills that tooltip in.
        /// </summary>
        public static Image GetImageAndToolTipByLocalStatus(SEMObjectStatus status, out string tooltip)
        {
            Theme theme = ThemeService.Default.Theme;
            Image image = null;
            tooltip = string.Empty;
            switch (status)
            {
                case SEMObjectStatus.Modified:
                case SEMObjectStatus.Copied:
                    image = theme.GetPixel16Image("Changed_16");
                    tooltip = CommonSR.GetString("EditingStatus_Changed");
                    break;
                case SEMObjectStatus.Deleted:
                    image = theme.GetPixel16Image("Deleted_16");
                    tooltip = CommonSR.GetString("EditingStatus_Deleted");
                    break;
                case SEMObjectStatus.New:
                    image = theme.GetPixel16Image("New_16");
                    tooltip = CommonSR.GetString("EditingStatus_New");
                    break;
                default:
                    image = null;
                    tooltip = string.Empty;
                    break;
            }
            return image;
        }

        /// <summary>
        /// Failure flags are tested with masks, so they match even when other bits are set. Warned,
        /// Locked and OK are tested by exact equality, so a combined value such as warned plus
        /// locked matches no branch.
        /// </summary>
        public static Image GetImageAndToolTipByState(SEMObjectState state, out string tooltip)
        {
            Theme theme = ThemeService.Default.Theme;

            Image image = null;
            tooltip = string.Empty;

            // Checked before every other state, so an object that has both a validation failure
            // and an upload, download or lock flag always shows the validation error icon. Each
            // test masks one flag.
            if ((state & SEMObjectState.DatabaseValidateFailed) == SEMObjectState.DatabaseValidateFailed ||
                (state & SEMObjectState.ValidateFailed) == SEMObjectState.ValidateFailed)
            {
                image = theme.GetPixel16Image("Validation_fault_16");
                tooltip = CommonSR.GetString("ValidationStatus_ValidationError");
            }
            else if (state == SEMObjectState.ValidateWarned)
            {
                image = theme.GetPixel16Image("Warning_16");
                tooltip = CommonSR.GetString("ValidationStatus_ValidationWarning");
            }
            else if ((state & SEMObjectState.DownloadFailed) == SEMObjectState.DownloadFailed)
            {
                image = theme.GetPixel16Image("Download_error_16");
                tooltip = CommonSR.GetString("ValidationStatus_DownloadError");
            }
            else if ((state & SEMObjectState.UploadFailed) == SEMObjectState.UploadFailed)
            {
                image = theme.GetPixel16Image("Upload_error_16");
                tooltip = CommonSR.GetString("ValidationStatus_UploadError");
            }
            else if (state == SEMObjectState.Locked)
            {
                image = theme.GetPixel16Image("Lock_16");
                tooltip = CommonSR.GetString("ValidationStatus_Locked");
            }
            else if (state == SEMObjectState.OK)
            {
                image = null;
                tooltip = string.Empty;
            }

            // Reached with a null image and empty tooltip when no branch matched, the same result
            // as OK.
            return image;
        }

        #region Campaign

        /// <summary>
        /// Casts the raw int to PCampaignStatus and returns its localized label. A value with no
        /// case, such as a number outside the enum, throws NotSupportedException, so callers must
        /// pass only the five listed statuses.
        /// </summary>
        public static string GetCampaignStatus(this int status)
        {
            switch ((PCampaignStatus)status)
            {
                case PCampaignStatus.Eligible: return SR.GetString("CampaignCommon_Eligible");
                case PCampaignStatus.Paused: return SR.GetString("CampaignCommon_Paused");
                case PCampaignStatus.Pending: return SR.GetString("CampaignCommon_Pending");
                case PCampaignStatus.CampaignBudgetHasRunOut: return SR.GetString("CampaignCommon_CampaignBudgetHasRunOut");
                case PCampaignStatus.AccountBudgetHasRunOut: return SR.GetString("CampaignCommon_AccountBudgetHasRunOut");
                default: throw new NotSupportedException();
            }
        }

        #endregion

        #region Keyword

        /// <summary>
        /// Works like GetCampaignStatus for PKeywordStatus. Values outside the ten cases throw
        /// NotSupportedException.
        /// </summary>
        public static string GetKeywordStatus(this int status)
        {
            switch ((PKeywordStatus)status)
            {
                case PKeywordStatus.Eligible: return SR.GetString("KeywordCommon_Eligible");
                case PKeywordStatus.Disapproved: return SR.GetString("KeywordCommon_Disapproved");
                // These three statuses return fixed literal text and do not go through the SR
                // resource lookup used by the other cases.
                case PKeywordStatus.InvalidPartSearch: return "部分搜索无效";
                case PKeywordStatus.InvalidMobileSearch: return "移动搜索无效";
                case PKeywordStatus.InvalidPCSearch: return "计算机搜索无效";
                case PKeywordStatus.InvalidSearch: return SR.GetString("KeywordCommon_InvalidSearch");
                case PKeywordStatus.LowSearchVolume: return SR.GetString("KeywordCommon_LowSearchVolume");
                case PKeywordStatus.Paused: return SR.GetString("KeywordCommon_Paused");
                case PKeywordStatus.ToBeActivated: return SR.GetString("KeywordCommon_ToBeActivated");
                case PKeywordStatus.UnderReview: return SR.GetString("KeywordCommon_UnderReview");
                default: throw new NotSupportedException();
            }
        }

        #endregion

        #region AdGroup

        /// <summary>
        /// Only three ad group statuses have labels. Any other value throws NotSupportedException.
        /// </summary>
        public static string GetAdGroupStatus(this int status)
        {
            switch ((PAdgroupStatus)status)
            {
                case PAdgroupStatus.Eligible: return SR.GetString("AdGroupCommon_Eligible");
                case PAdgroupStatus.CampaignPaused: return SR.GetString("AdGroupCommon_CampaignPaused");
                case PAdgroupStatus.AdgroupsPaused: return SR.GetString("AdGroupCommon_AdGroupsPaused");
                default: throw new NotSupportedException();
            }
        }

        #endregion

        #region Campaign

        /// <summary>
        /// Parses campaign status text by comparing it, case-insensitively under the invariant
        /// culture, with the localized Enable and Disable strings. These map to Eligible and
        /// Paused. Null or empty input throws ArgumentNullException and any other text throws
        /// ArgumentException, so the input must be exactly one of the two labels.
        /// </summary>
        internal static int SetStatus(string value)
        {
            if (string.IsNullOrEmpty(value))
                throw new ArgumentNullException("Value can not be empty.");

            if (string.Compare(value, SR.GetString("CampaignCommon_CampaignStatusEnable"), StringComparison.InvariantCultureIgnoreCase) == 0)
                return (int)PCampaignStatus.Eligible;

            if (string.Compare(value, SR.GetString("CampaignCommon_CampaignStatusDisable"), StringComparison.InvariantCultureIgnoreCase) == 0)
                return (int)PCampaignStatus.Paused;

            throw new ArgumentException("Value is a not valid value");
        }

        /// <summary>
        /// True and null both display the Disable text and only false displays Enable. Reading a
        /// null value's text back through SetPause therefore gives true.
        /// </summary>
        public static string GetPause(this bool? pause)
        {
            if (pause.HasValue)
                return pause.Value ? SR.GetString("Common_StatusDisable") : SR.GetString("Common_StatusEnable");

            return SR.GetString("Common_StatusDisable");
        }

        /// <summary>
        /// Inverse of GetPause: the Enable text gives false (not paused) and the Disable text gives
        /// true. Empty or unmatched text gives null instead of throwing.
        /// </summary>
        public static bool? SetPause(this string value)
        {
            if (string.IsNullOrEmpty(value))
                return null;

            if (string.Compare(value, SR.GetString("Common_StatusEnable"), StringComparison.InvariantCultureIgnoreCase) == 0)
                return false;

            if (string.Compare(value, SR.GetString("Common_StatusDisable"), StringComparison.InvariantCultureIgnoreCase) == 0)
                return true;

            return null;
        }

        /// <summary>
        /// 1 maps to the Opt label and 2 to the Loop label, and null gives an empty string. Any
        /// other non-null number throws NotImplementedException.
        /// </summary>
        public static string GetShowProp(this int? showProp)
        {
            if (showProp.HasValue)
            {
                switch (showProp)
                {
                    case 1: return SR.GetString("Common_CreativeDisplayStyleOpt");
                    case 2: return SR.GetString("Common_CreativeDisplayStyleLoop");
                    default: throw new NotImplementedException();
                }
            }

            return String.Empty;
        }

        /// <summary>
        /// Defaults to 1: empty input and any text other than the Loop label give 1, so the result
        /// is never null. For example, the Opt label gives 1 and the Loop label in any letter case
        /// gives 2.
        /// </summary>
        internal static int? SetShowProp(string value)
        {
            if (string.IsNullOrEmpty(value))
                return 1;

            if (string.Compare(value, SR.GetString("Common_CreativeDisplayStyleLoop"), StringComparison.InvariantCultureIgnoreCase) == 0)
                return 2;

            return 1;
        }

        /// <summary>
        /// Shows only how many schedule entries exist, not their content. Null and zero-length
        /// arrays both give the ScheduleNotSet text.
        /// </summary>
        public static string GetSchedule(com.phoenix.vLatest.ScheduleType[] scheduleType)
        {
            return GetScheduleSettingDescription(scheduleType != null ? new int?(scheduleType.Length) : null);
        }

        /// <summary>
        /// Deserializes the XML-encoded schedule text through XmlEncodingUtility. Unlike
        /// SetExcludeIP, it leaves a zero-length result unchanged.
        /// </summary>
        public static com.phoenix.vLatest.ScheduleType[] SetSchedule(string value)
        {
            return XmlEncodingUtility.GetObjectFromString<com.phoenix.vLatest.ScheduleType[]>(value);
        }

        /// <summary>
        /// Formats a positive count into Common_SetCountDescription, so a length of 3 is passed as
        /// the format argument 3. Null, zero or negative lengths give Common_NoSetDescription.
        /// </summary>
        private static string GetSettingDescription(int? length)
        {
            if (length.HasValue && length.Value > 0)
                return SR.GetString("Common_SetCountDescription", length);

            return SR.GetString("Common_NoSetDescription");
        }

        /// <summary>
        /// Same rule as GetSettingDescription but falls back to CampaignCommon_ScheduleNotSet, so
        /// schedules read differently from other unset settings.
        /// </summary>
        private static string GetScheduleSettingDescription(int? length)
        {
            if (length.HasValue && length.Value > 0)
                return SR.GetString("Common_SetCountDescription", length);

            return SR.GetString("CampaignCommon_ScheduleNotSet");
        }

        /// <summary>
        /// Builds its text from the length of nagativeKeywords alone: a null or empty first array
        /// gives the NoSet text, and three entries give the count description with 3.
        /// </summary>
        public static string GetAllNagativeKeywords(string[] nagativeKeywords, string[] exactNagativeKeywords)
        {
            if (nagativeKeywords != null && nagativeKeywords.Length > 0)
                return SR.GetString("Common_SetCountDescription", nagativeKeywords.Length);
            else
                return SR.GetString("Common_NoSetDescription");
        }

        /// <summary>
        /// Adds the lengths of both arrays and counts a null array as 0. For example, 3 phrase
        /// entries and 2 exact entries give 5, and two nulls give 0.
        /// </summary>
        public static int GetAllNagativeKeywordsCount(string[] nagativeKeywords, string[] exactNagativeKeywords)
        {
            int nagativeKeywordsCount = 0;
            if (nagativeKeywords != null)
            {
                nagativeKeywordsCount += nagativeKeywords.Length;
            }
            if (exactNagativeKeywords != null)
            {
                nagativeKeywordsCount += exactNagativeKeywords.Length;
            }
            return nagativeKeywordsCount;
        }

        /// <summary>
        /// Splits on carriage returns and line feeds, so both LF and CRLF line endings work.
        /// Lines that are completely empty are dropped, and if no words remain the result
        /// is null rather than an empty array. Null input throws.
        /// </summary>
        public static string[] SetNagativeKeywords(string value)
        {
            // Each CR and LF is its own separator, so "a\r\n\r\nb" splits into "a" and "b". A line
            // made only of spaces is not empty and is kept.
            string[] words = value.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);

            if (words.Length == 0)
                return null;

            return words;
        }

        /// <summary>
        /// Reports only the number of excluded IPs through GetSettingDescription, so null and
        /// zero-length arrays both give the NoSet text.
        /// </summary>
        public static string GetExcludeIP(string[] excludeIP)
        {
            return GetSettingDescription(excludeIP != null ? new int?(excludeIP.Length) : null);
        }

        /// <summary>
        /// A zero-length deserialized array is turned into null, so an empty list and an absent
        /// list are stored the same way.
        /// </summary>
        internal static string[] SetExcludeIP(string value)
        {
            string[] excludeIPs = XmlEncodingUtility.GetObjectFromString<string[]>(value);
            return excludeIPs != null && excludeIPs.Length == 0 ? null : excludeIPs;
        }

        /// <summary>
        /// Null or empty input gives a zero-length array, not null. Otherwise empty pieces between
        /// adjacent separators are dropped; for example, "a,,b" split on a comma gives "a" and "b".
        /// </summary>
        private static string[] GetSplitString(string value, char[] spliter)
        {
            if (string.IsNullOrEmpty(value))
                return new string[0];

            List<string> list = new List<string>();
            foreach (string each in value.Split(spliter, StringSplitOptions.RemoveEmptyEntries))
                list.Add(each);

            return list.ToArray();
        }

        /// <summary>
        /// Same as the char[] overload but splits on whole separator strings, which lets a
        /// multi-character separator such as "\r\n" act as one unit.
        /// </summary>
        private static string[] GetSplitString(string value, string[] spliter)
        {
            if (string.IsNullOrEmpty(value))
                return new string[0];

            List<string> list = new List<string>();
            foreach (string each in value.Split(spliter, StringSplitOptions.RemoveEmptyEntries))
                list.Add(each);

            return list.ToArray();
        }

        /// <summary>
        /// Null shows the Broad label, the same as AbroadMatch, so a missing match type displays as
        /// broad. Non-null values outside the three match types throw NotSupportedException.
        /// </summary>
        public static string GetMatchType(this int? matchType)
        {
            if (matchType.HasValue)
            {
                switch ((PKeywordMatchType)matchType.Value)
                {
                    case PKeywordMatchType.AbroadMatch: return SR.GetString("Common_MatchTypeBroad");
                    case PKeywordMatchType.ExactMatch: return SR.GetString("Common_MatchTypeExact");
                    case PKeywordMatchType.PhraseMatch: return SR.GetString("Common_MatchTypePhrase");
                    default: throw new NotSupportedException();
                }
            }

            return SR.GetString("Common_MatchTypeBroad");
        }

        /// <summary>
        /// Parses display text back to PKeywordMatchType with invariant, case-insensitive
        /// comparison. Unlike GetMatchType, empty or unmatched text gives null instead of a
        /// default.
        /// </summary>
        public static int? SetMatchType(this string value)
        {
            if (string.IsNullOrEmpty(value))
                return null;

            if (string.Compare(value, SR.GetString("Common_MatchTypeBroad"), StringComparison.InvariantCultureIgnoreCase) == 0)
                return (int)PKeywordMatchType.AbroadMatch;

            if (string.Compare(value, SR.GetString("Common_MatchTypeExact"), StringComparison.InvariantCultureIgnoreCase) == 0)
                return (int)PKeywordMatchType.ExactMatch;

            if (string.Compare(value, SR.GetString("Common_MatchTypePhrase"), StringComparison.InvariantCultureIgnoreCase) == 0)
                return (int)PKeywordMatchType.PhraseMatch;

            return null;
        }

        #region Quality Score

        /// <summary>
        /// Groups the six quality score values into three colors: Easy1 and Easy2 are green,
        /// Normal1, Hard2 and Easy3 are gold, and Hard1 is light gray. Null and any other value
        /// give Color.Empty. The grouping matches the star images chosen by
        /// GetQualityScoreStarName.
        /// </summary>
        public static Color GetQualityScoreColor(int? qualityScoreValue)
        {
            if (qualityScoreValue.HasValue)
            {
                switch (qualityScoreValue.Value)
                {
                    case (int)QualityScoreAccumulator.QualityScoreEasy1:
                    case (int)QualityScoreAccumulator.QualityScoreEasy2:
                        return Color.Green;

                    case (int)QualityScoreAccumulator.QualityScoreNormal1:
                    case (int)QualityScoreAccumulator.QualityScoreHard2:
                    case (int)QualityScoreAccumulator.QualityScoreEasy3:
                        return Color.Gold;

                    case (int)QualityScoreAccumulator.QualityScoreHard1:
                        return Color.LightGray;
                }
            }

            return Color.Empty;
        }

        /// <summary>
        /// Each known value reads its four resource strings (title, left eligibility, hardness,
        /// description) by the value's own key prefix and passes them to
        /// GetQualityScoreToolTipCore. Null or an unknown value returns null, not an empty string.
        /// </summary>
        public static string GetQualityScoreToolTip(int? qualityScoreValue)
        {
            if (qualityScoreValue.HasValue)
            {
                switch (qualityScoreValue.Value)
                {
                    case (int)QualityScoreAccumulator.QualityScoreEasy1:
                        return GetQualityScoreToolTipCore(SR.GetString("QualityScoreToolTip_Easy1_Title"), SR.GetString("QualityScoreToolTip_Easy1_LeftEligibility"), SR.GetString("QualityScoreToolTip_Easy1_Hardness"), SR.GetString("QualityScoreToolTip_Easy1_Description"));

                    case (int)QualityScoreAccumulator.QualityScoreNormal1:
                        return GetQualityScoreToolTipCore(SR.GetString("QualityScoreToolTip_Normal1_Title"), SR.GetString("QualityScoreToolTip_Normal1_LeftEligibility"), SR.GetString("QualityScoreToolTip_Normal1_Hardness"), SR.GetString("QualityScoreToolTip_Normal1_Description"));

                    case (int)QualityScoreAccumulator.QualityScoreHard1:
                        return GetQualityScoreToolTipCore(SR.GetString("QualityScoreToolTip_Hard1_Title"), SR.GetString("QualityScoreToolTip_Hard1_LeftEligibility"), SR.GetString("QualityScoreToolTip_Hard1_Hardness"), SR.GetString("QualityScoreToolTip_Hard1_Description"));

                    case (int)QualityScoreAccumulator.QualityScoreEasy2:
                        return GetQualityScoreToolTipCore(SR.GetString("QualityScoreToolTip_Easy2_Title"), SR.GetString("QualityScoreToolTip_Easy2_LeftEligibility"), SR.GetString("QualityScoreToolTip_Easy2_Hardness"), SR.GetString("QualityScoreToolTip_Easy2_Description"));

                    case (int)QualityScoreAccumulator.QualityScoreHard2:
                        return GetQualityScoreToolTipCore(SR.GetString("QualityScoreToolTip_Hard2_Title"), SR.GetString("QualityScoreToolTip_Hard2_LeftEligibility"), SR.GetString("QualityScoreToolTip_Hard2_Hardness"), SR.GetString("QualityScoreToolTip_Hard2_Description"));

                    case (int)QualityScoreAccumulator.QualityScoreEasy3:
                        return GetQualityScoreToolTipCore(SR.GetString("QualityScoreToolTip_Easy3_Title"), SR.GetString("QualityScoreToolTip_Easy3_LeftEligibility"), SR.GetString("QualityScoreToolTip_Easy3_Hardness"), SR.GetString("QualityScoreToolTip_Easy3_Description"));
                }
            }

            return null;
        }

        /// <summary>
        /// Builds bold-tagged text with the title on the first line and the eligibility heading
        /// with its text on the next. The hardness section follows after a blank line only when
        /// both hardness and description are non-empty; if either is missing, the tooltip has just
        /// the two lines.
        /// </summary>
        private static string GetQualityScoreToolTipCore(string title, string leftEligibility, string hardness, string description)
        {
            StringBuilder toolTip = new StringBuilder();
            toolTip.AppendFormat("<b>{0}</b>", title).AppendLine()
                   .AppendFormat("<b>{0}</b>{1}", SR.GetString("QualityScoreToolTip_LeftEligibilityTitle"), leftEligibility);

            // AppendLine is called twice so a blank line separates the hardness section from the
            // eligibility line.
            if (!string.IsNullOrEmpty(hardness) && !string.IsNullOrEmpty(description))
                toolTip.AppendLine().AppendLine()
                       .AppendFormat("<b>{0}</b>{1}", hardness, description);

            return toolTip.ToString();
        }

        /// <summary>
        /// Cache of composed star images keyed by quality score value, filled on first request and
        /// never cleared. Entries live for the life of the process.
        /// </summary>
        private static Dictionary<int?, Image> _qualityScoreImage = new Dictionary<int?, Image>();

        /// <summary>
        /// Returns the cached image for a value, composing and storing one on the first request so
        /// later calls reuse the same Image instance.
        /// </summary>
        public static Image GetQualityScoreImage(this int? qualityScoreValue)
        {
            Image image;
            // Null is stored under key 0, so a null value and a literal 0 share one cache entry
            // and whichever is requested first decides the stored image.
            int key = qualityScoreValue.HasValue ? qualityScoreValue.Value : 0;
            if (!_qualityScoreImage.TryGetValue(key, out image))
            {
                image = CreateQualityScoreImage(qualityScoreValue);
                _qualityScoreImage.Add(key, image);
            }

            return image;
        }

        /// <summary>
        /// Draws a 48x16 strip of three 16-pixel slots: the first GetQualityScore(value) slots use
        /// the colored star and the rest use the blank star. For example, Hard2 gives 2 gold stars
        /// at x=0 and x=16 and a blank star at x=32.
        /// </summary>
        private static Image CreateQualityScoreImage(int? qualityScoreValue)
        {
            int qualityScore = qualityScoreValue.HasValue ? GetQualityScore(qualityScoreValue) : 0;
            Color qualityScoreColor = GetQualityScoreColor(qualityScoreValue);

            Image blankImage = ThemeService.Default.Theme.GetPixel16Image("PhoenixQualityScoreStar_Blank");
            Image starImage = ThemeService.Default.Theme.GetPixel16Image(GetQualityScoreStarName(qualityScoreValue));
            // The width holds exactly three 16-pixel slots, matching the highest star count (3)
            // that GetQualityScore returns.
            Bitmap image = new Bitmap(48, 16);

            using (Graphics g = Graphics.FromImage(image))
            {
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

                Rectangle rect = new Rectangle(0, 0, 16, 16);

                Rectangle destRect = rect;
                int i = 0;
                // i is declared outside both loops so the blank loop continues from the first slot
                // the star loop did not fill, and destRect keeps moving right 16 pixels per slot.
                for (; i < qualityScore; i++)
                {
                    g.DrawImage(starImage, destRect, rect, GraphicsUnit.Pixel);
                    destRect.Offset(16, 0);
                }
                // Fills the remaining slots up to three with blank stars. A score of 0 gives three
                // blanks and a score of 3 skips this loop.
                for (; i < 3; i++)
                {
                    g.DrawImage(blankImage, destRect, rect, GraphicsUnit.Pixel);
                    destRect.Offset(16, 0);
                }
            }

            return image;
        }

        /// <summary>
        /// Picks the star theme image name with the same color groups as GetQualityScoreColor. Null
        /// and unknown values give the blank star, which draws like an empty slot.
        /// </summary>
        private static string GetQualityScoreStarName(int? qualityScoreValue)
        {
            string defaultName = "PhoenixQualityScoreStar_Blank";

            if (qualityScoreValue.HasValue)
                switch (qualityScoreValue.Value)
                {
                    case (int)QualityScoreAccumulator.QualityScoreEasy1:
                        return "PhoenixQualityScoreStar_Green";

                    case (int)QualityScoreAccumulator.QualityScoreNormal1:
                        return "PhoenixQualityScoreStar_Gold";

                    case (int)QualityScoreAccumulator.QualityScoreHard1:
                        return "PhoenixQualityScoreStar_Gray";

                    case (int)QualityScoreAccumulator.QualityScoreEasy2:
                        return "PhoenixQualityScoreStar_Green";

                    case (int)QualityScoreAccumulator.QualityScoreHard2:
                        return "PhoenixQualityScoreStar_Gold";

                    case (int)QualityScoreAccumulator.QualityScoreEasy3:
                        return "PhoenixQualityScoreStar_Gold";
                }

            return defaultName;
        }

        /// <summary>
        /// Converts a value to a star count from 0 to 3. The raw numbers 1 and 2 are accepted as
        /// well as the enum values; because C# rejects duplicate case labels, none of those enum
        /// values can equal 1 or 2. Null and other values give 0.
        /// </summary>
        public static int GetQualityScore(int? qualityScoreValue)
        {
            if (qualityScoreValue.HasValue)
                switch (qualityScoreValue.Value)
                {
                    // Literal 1 counts as one star, the same as the Easy1, Hard1 and Normal1
                    // values.
                    case 1:
                    case (int)QualityScoreAccumulator.QualityScoreEasy1:
                    case (int)QualityScoreAccumulator.QualityScoreHard1:
                    case (int)QualityScoreAccumulator.QualityScoreNormal1:
                        return 1;

                    case 2:
                    case (int)QualityScoreAccumulator.QualityScoreHard2:
                    case (int)QualityScoreAccumulator.QualityScoreEasy2:
                        return 2;

                    case (int)QualityScoreAccumulator.QualityScoreEasy3:
                        return 3;
                }

            return 0;
        }

        #endregion

        #region RegionTarget

        /// <summary>
        /// 获取推广计划地域定向的显示文本
        /// null：使用账户的地域定向
        /// 只有一个元素且为 9999999 的数组：全部地域
        /// 其他长度大于 0 的数组：指定地域
        /// 其他情况表示数据存在错误
        /// </summary>
        /// <param name="regionTarget"></param>
        /// <returns></returns>
        public static string GetRegionTargetExtension(int[] regionTarget)
        {
            if (regionTarget == null) { return SR.GetString("CampaignEditor_UseAccountRegion"); } // null -> 使用账户的地域定向
            if (regionTarget.Length == 1 && regionTarget[0] == 9999999) { return ((RegionTarget)regionTarget[0]).ToString(); } // 9999999 -> 全部地域
            if (regionTarget.Length > 0) { return GetSettingDescription(regionTarget.Length); } // 非空数组
            // Reached only for a zero-length array, because null, the single 9999999 entry and
            // every non-empty array returned above. An array that holds 9999999 alongside other
            // entries is counted like any other list.
            StringBuilder exceptionInfo = new StringBuilder();
            exceptionInfo.AppendLine("注意，这个异常表示程序中存在错误。（这个异常需要处理，不应提示给用户）");
            exceptionInfo.AppendLine("------- 当前方案仅适用于2012-07-10之前，若之后方案被修改，需要重构该方法 -------");
            exceptionInfo.AppendLine("    方法名称：GetRegionTargetExtension(System.Int32[])");
            exceptionInfo.AppendLine("    所在工程：VeldaBex.Concert.Phoenix.PhoenixManagementObjects");
            exceptionInfo.AppendLine("    所属类型：VeldaBex.Concert.Phoenix.PhoenixManagementObjects.Extension.ObjectExtensionUtils");
            exceptionInfo.AppendLine("    文件路径：Phoenix\\VeldaBex.Concert.Phoenix.PhoenixManagementObjects\\Extension\\Utils\\ObjectExtensionUtils.cs");
            exceptionInfo.AppendLine("---------------------------------------------------------------------");
            exceptionInfo.AppendLine("RegionTarget 属性的值只有以下几种情况：");
            exceptionInfo.AppendLine("    1. null，表示推广计划中使用账户推广地域；");
            exceptionInfo.AppendLine("    2. 只有一个元素的数组，并且这个元素为“9999999”，表示全部地域；");
            exceptionInfo.AppendLine("    3. 一个不包含“9999999”的数组，数组长度必须大于0，表示使用指定地域。");
            exceptionInfo.AppendLine("若不是以上几种情况，则说明数据存在错误。");
            throw new System.InvalidProgramException(exceptionInfo.ToString());
        }

        /// <summary>
        /// Empty text gives null, which GetRegionTargetExtension shows as using the account's
        /// region. Any other text is deserialized as an int array through XmlEncodingUtility.
        /// </summary>
        internal static int[] SetRegionTargetExtension(string value)
        {
            if (string.IsNullOrEmpty(value))
                return null;

            return XmlEncodingUtility.GetObjectFromString<int[]>(value);
        }

        #endregion

        #region Tracking Url
        /// <summary>
        /// 生成跟踪链接
        /// </summary>
        /// <param name="advertiserId">账户ID</param>
        /// <param name="simple"></param>
        /// <returns></returns>
        public static string GenerateRedirectUrl(long advertiserId, SimpleTrackingUtils simple)
        {
            // Passes the advertiser id to PhoenixTrackingUtils as its default decimal string, for
            // example 12345 becomes "12345".
            return PhoenixTrackingUtils.GetTrackingUrl(simple, advertiserId.ToString());
        }

        /// <summary>
        /// 提取带有跟踪链接的目标链接和跟踪Id
        /// </summary>
        /// <param name="redirectUrl"></param>
        /// <param name="trackingId">跟踪Id</param>
        /// <returns>目标URL</returns>
        public static string ExtractDestinationURL(long accountId, int objectDetailType,int searchEngineID, string redirectUrl, out string trackingId)
        {
            // Looks up tracking details for the URL in the context of the account, object detail
            // type and search engine. A non-null result yields its destination URL and tracking
            // id.
            TrackingInfo trackingInfo = PhoenixTrackingUtils.GetTrackingInformation(accountId, objectDetailType, searchEngineID, redirectUrl);

            if (trackingInfo != null)
            {
                trackingId = trackingInfo.TrackingId.ToString();
                return trackingInfo.DestUrl;
            }

            // When no tracking information is found, the URL passes through unchanged with an
            // empty tracking id, so callers cannot tell an untracked URL apart by the return value
            // alone.
            trackingId = string.Empty;
            return redirectUrl;
        }
        #endregion

        /// <summary>
        /// Gives each quality score value a filter ordinal from 1 to 6 in the order Hard1, Normal1,
        /// Easy1, Hard2, Easy2, Easy3. Null and unknown values match no constant case and give 0.
        /// </summary>
        public static int GetQualityScoreFilteringValue(int? qualityScore)
        {
            switch (qualityScore)
            {
                case (int)QualityScoreAccumulator.QualityScoreHard1: return 1;
                case (int)QualityScoreAccumulator.QualityScoreNormal1: return 2;
                case (int)QualityScoreAccumulator.QualityScoreEasy1: return 3;
                case (int)QualityScoreAccumulator.QualityScoreHard2: return 4;
                case (int)QualityScoreAccumulator.QualityScoreEasy2: return 5;
                case (int)QualityScoreAccumulator.QualityScoreEasy3: return 6;
                default: return 0;
            }
        }

        /// <summary>
        /// Exact inverse of GetQualityScoreFilteringValue for ordinals 1 to 6; for example, 4 gives
        /// Hard2 and Hard2 maps back to 4. Ordinal 0 and anything outside 1 to 6 give null.
        /// </summary>
        public static int? GetQualityScoreByFilteringValue(int filteringValue)
        {
            switch (filteringValue)
            {
                case 1: return (int)QualityScoreAccumulator.QualityScoreHard1;
                case 2: return (int)QualityScoreAccumulator.QualityScoreNormal1;
                case 3: return (int)QualityScoreAccumulator.QualityScoreEasy1;
                case 4: return (int)QualityScoreAccumulator.QualityScoreHard2;
                case 5: return (int)QualityScoreAccumulator.QualityScoreEasy2;
                case 6: return (int)QualityScoreAccumulator.QualityScoreEasy3;
                default: return null;
            }
        }

        #endregion

        /// <summary>
        /// Public, mutable list of four editing statuses in the order New, Deleted, Modified, None.
        /// Any code that can reach the class can change it.
        /// </summary>
        public static List<SEMObjectStatus> ListSEMObjectStatus = new List<SEMObjectStatus>
        {
            SEMObjectStatus.New,
            SEMObjectStatus.Deleted,
            SEMObjectStatus.Modified,
            SEMObjectStatus.None
        };

        /// <summary>
        /// Public, mutable list of six validation states, starting with Locked and ending with OK.
        /// Each entry is a single flag, not a combination.
        /// </summary>
        public static List<SEMObjectState> ListSEMObjectState = new List<SEMObjectState>
        {
            SEMObjectState.Locked,
            SEMObjectState.UploadFailed,
            SEMObjectState.DownloadFailed,
            SEMObjectState.ValidateWarned,
            SEMObjectState.ValidateFailed,
            SEMObjectState.OK
        };
    }
}
