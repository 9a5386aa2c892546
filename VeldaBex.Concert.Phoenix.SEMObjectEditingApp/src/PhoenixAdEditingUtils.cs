/*
 * Provides ad editing helpers: a table from status codes to text, length limits for ad fields, a
 * factory for new ads, and two pairs of converters between status or pause values and their
 * display text. Display strings come from SR.GetString by key. Each converter pair uses the same
 * keys in both directions, so text produced by one method parses back through its partner. Text
 * that matches no key throws an exception instead of yielding a default.
 */
namespace VeldaBex.Concert.Phoenix.SEMObjectEditingApp
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;

    using VeldaBex.Concert.Phoenix.PhoenixManagementObjects;
    using VeldaBex.Concert.StringManagement.Phoenix;

    internal static class PhoenixAdEditingUtils
    {
        /// <summary>
        /// This is only the starting size. Five entries are added below, so filling the dictionary
        /// causes no resize.
        /// </summary>
        private const int __DEFAULT_CAPACITY__ = 8;
        /// <summary>
        /// CreateAd uses this value, so every new ad starts out not paused.
        /// </summary>
        private const bool DefaultAdPause = false;
        private static readonly Dictionary<int, string> dicAdStatus;
        public const int TitleMaxLength = 50;
        public const int Description1MaxLength = 80;
        public const int Description2MaxLength = 80;
        public const int ShowUrlMaxLength = 36;
        public const int LinkUrlMaxLength = 1024;
        public const int MobileLinkUrlMaxLength = 1017;

        static PhoenixAdEditingUtils()
        {
            dicAdStatus = new Dictionary<int, string>(__DEFAULT_CAPACITY__);
            // The keys are the enum values cast to int, so lookups need (int)status. The text keys
            // match GetAdStatus(PAdStatus); for example, EligibleRestricted shows the
            // "AdStatus_CreativePaused" text.
            dicAdStatus.Add((int)PAdStatus.Eligible, SR.GetString("AdStatus_Eligible"));
            dicAdStatus.Add((int)PAdStatus.EligibleRestricted, SR.GetString("AdStatus_CreativePaused"));
            dicAdStatus.Add((int)PAdStatus.NotEligibleDeclined, SR.GetString("AdStatus_Disapproved"));
            dicAdStatus.Add((int)PAdStatus.PartnerToBeActivated, SR.GetString("AdStatus_ToBeActivated"));
            dicAdStatus.Add((int)PAdStatus.PartnerUnderReview, SR.GetString("AdStatus_UnderReview"));
        }

        public static IDictionary<int, string> DicAdStatus
        {
            get
            {
                // Returns the live shared dictionary, not a copy.
                return dicAdStatus;
            }
        }

        public static PhoenixAd CreateAd()
        {
            var ad = new PhoenixAd();
            // A new ad starts with an empty name, unpaused, and in PartnerUnderReview status.
            ad.Name = "";
            ad.Pause = DefaultAdPause;
            ad.Status = (int)PAdStatus.PartnerUnderReview;
            return ad;
        }

        /// <summary>
        /// Covers exactly the five statuses also held in DicAdStatus. Any other value, such as an
        /// int cast to PAdStatus outside those five, throws InvalidEnumArgumentException.
        /// </summary>
        public static string GetAdStatus(PAdStatus status)
        {
            switch (status)
            {
                case PAdStatus.Eligible:
                    return SR.GetString("AdStatus_Eligible");
                case PAdStatus.EligibleRestricted:
                    return SR.GetString("AdStatus_CreativePaused");
                case PAdStatus.NotEligibleDeclined:
                    return SR.GetString("AdStatus_Disapproved");
                case PAdStatus.PartnerToBeActivated:
                    return SR.GetString("AdStatus_ToBeActivated");
                case PAdStatus.PartnerUnderReview:
                    return SR.GetString("AdStatus_UnderReview");
                default:
                    throw new InvalidEnumArgumentException("status", (int)status, typeof(PAdStatus));
            }
        }

        /// <summary>
        /// Reverses the overload above by testing the text against each resource string in turn.
        /// The default string.Compare is case-sensitive and culture-sensitive, so "eligible" text
        /// in a different case does not match.
        /// </summary>
        public static PAdStatus GetAdStatus(string status)
        {
            if (string.Compare(status, SR.GetString("AdStatus_Eligible")) == 0)
            {
                return PAdStatus.Eligible;
            }

            if (string.Compare(status, SR.GetString("AdStatus_CreativePaused")) == 0)
            {
                return PAdStatus.EligibleRestricted;
            }

            if (string.Compare(status, SR.GetString("AdStatus_Disapproved")) == 0)
            {
                return PAdStatus.NotEligibleDeclined;
            }

            if (string.Compare(status, SR.GetString("AdStatus_ToBeActivated")) == 0)
            {
                return PAdStatus.PartnerToBeActivated;
            }

            if (string.Compare(status, SR.GetString("AdStatus_UnderReview")) == 0)
            {
                return PAdStatus.PartnerUnderReview;
            }

            // Any text that matches none of the five strings ends here with
            // InvalidEnumArgumentException, null included, because string.Compare never reports
            // null equal to a string.
            throw new InvalidEnumArgumentException(status, int.MinValue, typeof(PAdStatus));
        }

        /// <summary>
        /// Returns the "Paused" text for true and the "Enabled" text for false. A null input
        /// returns null, so an unset pause value shows as blank.
        /// </summary>
        public static string GetAdPause(bool? pause)
        {
            if (pause.HasValue)
            {
                return pause.Value == false ? SR.GetString("Enabled") : SR.GetString("Paused");
            }

            return null;
        }

        /// <summary>
        /// Reverses GetAdPause(bool?): null gives null, the "Paused" text gives true, and the
        /// "Enabled" text gives false. Any other text throws ArgumentException, with case-sensitive
        /// matching.
        /// </summary>
        public static bool? GetAdPause(string pause)
        {
            if (pause == null)
            {
                return null;
            }
            else if (string.Compare(pause, SR.GetString("Paused")) == 0)
            {
                return true;
            }
            else if (string.Compare(pause, SR.GetString("Enabled")) == 0)
            {
                return false;
            }
            else
            {
                throw new ArgumentException("pause", "Invalid Pause value of PhoenixAd.");
            }
        }
    }
}
