using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

using VeldaBex.Concert.SEMObjects;
using VeldaBex.Search.Presentation;

using SR = VeldaBex.Concert.StringManagement.Fenvitor.SR;
using CommonSR = VeldaBex.Concert.StringManagement.Common.SR;

namespace VeldaBex.Concert.Fenvitor.FenvitorManagementObjects.Extension
{
    /// <summary>
    /// Display texts and images of Fenvitor objects (the Fenvitor twin of the Phoenix
    /// ObjectExtensionUtils).
    /// </summary>
    public static class ObjectExtensionUtils
    {
        public static Image GetImageAndToolTipByLocalStatus(this SEMObjectStatus status, out string tooltip)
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
            }
            return image;
        }

        public static Image GetImageAndToolTipByState(this SEMObjectState state, out string tooltip)
        {
            Theme theme = ThemeService.Default.Theme;
            Image image = null;
            tooltip = string.Empty;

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
            return image;
        }

        #region Status texts

        public static string GetCampaignStatus(this FenvitorCampaignStatus status)
        {
            return status.ToString();
        }

        public static string GetAdGroupStatus(FenvitorAdGroupStatus status)
        {
            return status.ToString();
        }

        public static string GetKeywordStatus(this FenvitorKeywordStatus status)
        {
            return status.ToString();
        }

        public static string GetAdStatus(FenvitorAdStatus status)
        {
            return status.ToString();
        }

        public static string GetSublinkAdStatus(FenvitorSublinkAdStatus status)
        {
            return status.ToString();
        }

        public static string GetMatchType(FenvitorKeywordMatchType matchType)
        {
            switch (matchType)
            {
                case FenvitorKeywordMatchType.EXACT: return SR.GetString("Common_MatchTypeExact");
                case FenvitorKeywordMatchType.PHRASE: return SR.GetString("Common_MatchTypePhrase");
                default: return SR.GetString("Common_MatchTypeBroad");
            }
        }

        public static string GetCampaignStatus(this FenvitorCampaignStatus? status)
        {
            return status.HasValue ? GetCampaignStatus(status.Value) : string.Empty;
        }

        public static string GetCampaignStatus(this int status)
        {
            return GetCampaignStatus((FenvitorCampaignStatus)status);
        }

        public static string GetAdGroupStatus(FenvitorAdGroupStatus? status)
        {
            return status.HasValue ? GetAdGroupStatus(status.Value) : string.Empty;
        }

        public static string GetAdStatus(this FenvitorAdStatus? status)
        {
            return status.HasValue ? GetAdStatus(status.Value) : string.Empty;
        }

        public static string GetSublinkAdStatus(this FenvitorSublinkAdStatus? status)
        {
            return status.HasValue ? GetSublinkAdStatus(status.Value) : string.Empty;
        }

        public static string GetMatchType(this FenvitorKeywordMatchType? matchType)
        {
            return matchType.HasValue ? GetMatchType(matchType.Value) : string.Empty;
        }

        /// <summary>
        /// Unrecognised or empty text gives null, so only the three labels round-trip.
        /// </summary>
        public static FenvitorKeywordMatchType? SetMatchType(this string value)
        {
            foreach (FenvitorKeywordMatchType matchType in new[] { FenvitorKeywordMatchType.EXACT, FenvitorKeywordMatchType.PHRASE, FenvitorKeywordMatchType.BROAD })
            {
                if (!string.IsNullOrEmpty(value) && string.Compare(value, GetMatchType(matchType), StringComparison.InvariantCultureIgnoreCase) == 0)
                    return matchType;
            }
            return null;
        }

        public static string GetPause(this bool? pause)
        {
            if (pause.HasValue)
                return pause.Value ? SR.GetString("Common_StatusDisable") : SR.GetString("Common_StatusEnable");

            return SR.GetString("Common_StatusDisable");
        }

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

        public static Image GetImageAndTooltipByEditingStatus(this SEMObjectStatus value, out string tooltip)
        {
            Image image = GetImageAndToolTipByLocalStatus(value, out tooltip);
            if (string.IsNullOrEmpty(tooltip))
                tooltip = SR.GetString("EditingStatus_Original");

            return image;
        }

        public static Image GetImageAndTooltipByValidationStatus(this SEMObjectState value, out string tooltip)
        {
            Image image = GetImageAndToolTipByState(value, out tooltip);
            if (string.IsNullOrEmpty(tooltip))
                tooltip = SR.GetString("ValidationStatus_Normal");

            return image;
        }

        /// <summary>
        /// The editing statuses a grid can filter on.
        /// </summary>
        public static List<SEMObjectStatus> ListSEMObjectStatus = new List<SEMObjectStatus>
        {
            SEMObjectStatus.New,
            SEMObjectStatus.Deleted,
            SEMObjectStatus.Modified,
            SEMObjectStatus.None
        };

        /// <summary>
        /// The validation states a grid can filter on.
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

        #endregion

        #region Schedule, negative keywords, regions

        public static string GetSchedule(this List<Schedule> schedules)
        {
            if (schedules != null && schedules.Count > 0)
                return SR.GetString("Common_SetCountDescription", schedules.Count);

            return SR.GetString("CampaignCommon_ScheduleNotSet");
        }

        /// <summary>
        /// The value is the XML form of a schedule list, as XmlEncodingUtility writes it.
        /// </summary>
        public static List<Schedule> SetSchedule(string value)
        {
            if (string.IsNullOrEmpty(value))
                return null;

            return XmlEncodingUtility.GetObjectFromString<List<Schedule>>(value);
        }

        public static string GetAllNagativeKeywords(string[] nagativeKeywords, string[] exactNagativeKeywords)
        {
            int count = (nagativeKeywords == null ? 0 : nagativeKeywords.Length)
                + (exactNagativeKeywords == null ? 0 : exactNagativeKeywords.Length);
            if (count > 0)
                return SR.GetString("Common_SetCountDescription", count);

            return SR.GetString("Common_NoSetDescription");
        }

        /// <summary>
        /// One word per line; empty lines are dropped, and no word at all gives null.
        /// </summary>
        public static string[] SetNagativeKeywords(string value)
        {
            if (value == null)
                return null;

            string[] words = value.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
            return words.Length == 0 ? null : words;
        }

        public static string[] SetExactNagativeKeywords(string value)
        {
            return SetNagativeKeywords(value);
        }

        /// <summary>
        /// { 0 } (no region set) reads as the account's regions; any other list shows its count.
        /// </summary>
        public static string GetRegionTargetExtension(int[] regionTarget)
        {
            if (regionTarget == null || regionTarget.Length == 0 || (regionTarget.Length == 1 && regionTarget[0] == 0))
                return SR.GetString("CampaignEditor_UseAccountRegion");

            return SR.GetString("Common_SetCountDescription", regionTarget.Length);
        }

        public static ICollection<int> SetRegionTargetExtension(string value)
        {
            if (string.IsNullOrEmpty(value))
                return null;

            return XmlEncodingUtility.GetObjectFromString<int[]>(value);
        }

        #endregion

        #region Quality score

        /// <summary>
        /// The platform's quality is 1 to 5; anything else is 0 (no score).
        /// </summary>
        public static int GetQualityScore(int? qualityScoreValue)
        {
            if (qualityScoreValue.HasValue && qualityScoreValue.Value >= 1 && qualityScoreValue.Value <= 5)
                return qualityScoreValue.Value;

            return 0;
        }

        public static string GetQualityScoreToolTip(int? qualityScoreValue)
        {
            int score = GetQualityScore(qualityScoreValue);
            if (score == 0)
                return null;

            return SR.GetString("QualityScoreDescription_Value" + score);
        }

        public static int GetQualityScoreFilteringValue(int? qualityScore)
        {
            return GetQualityScore(qualityScore);
        }

        private static Dictionary<int, Image> _qualityScoreImage = new Dictionary<int, Image>();

        /// <summary>
        /// A strip of five 16-pixel stars, the first "score" of them gold. Cached per score; the
        /// images are shared, so callers must not dispose them.
        /// </summary>
        public static Image GetQualityScoreImage(this int? qualityScoreValue)
        {
            int score = GetQualityScore(qualityScoreValue);
            Image image;
            if (!_qualityScoreImage.TryGetValue(score, out image))
            {
                Image blankImage = ThemeService.Default.Theme.GetPixel16Image("PhoenixQualityScoreStar_Blank");
                Image starImage = ThemeService.Default.Theme.GetPixel16Image("PhoenixQualityScoreStar_Gold");
                Bitmap bitmap = new Bitmap(80, 16);
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    Rectangle rect = new Rectangle(0, 0, 16, 16);
                    Rectangle destRect = rect;
                    for (int i = 0; i < 5; i++)
                    {
                        Image star = i < score ? starImage : blankImage;
                        if (star != null)
                            g.DrawImage(star, destRect, rect, GraphicsUnit.Pixel);
                        destRect.Offset(16, 0);
                    }
                }
                image = bitmap;
                _qualityScoreImage.Add(score, image);
            }
            return image;
        }

        #endregion
    }
}
