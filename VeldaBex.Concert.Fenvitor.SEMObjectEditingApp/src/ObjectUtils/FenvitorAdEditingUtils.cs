/*
 * Gives ad and sublink ad status labels in two forms, plus factories for new ads. The int-keyed
 * tables are built lazily on first read of their properties. The enum-keyed tables are filled in
 * the static constructor. Both forms take their labels from ObjectExtensionUtils and list the same
 * states in the same order. The sublink form also has a DenyResubmit state. CreateAd and
 * CreateSublinkAd set different starting statuses.
 */
using System.Collections.Generic;
using VeldaBex.Concert.Fenvitor.FenvitorManagementObjects;
using VeldaBex.Concert.Fenvitor.FenvitorManagementObjects.Extension;

namespace VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.ObjectUtils
{
    class FenvitorAdEditingUtils
    {
        /// <summary>
        /// CreateAd reads this so new ads start unpaused.
        /// </summary>
        private const bool DefaultAdPause = false;
        /// <summary>
        /// Maximum lengths for the ad title, both description lines, the display URL and the link
        /// URL; they are public for callers to use.
        /// </summary>
        public const int TitleMaxLength = 50;
        public const int Description1MaxLength = 80;
        public const int Description2MaxLength = 80;
        public const int ShowUrlMaxLength = 40;
        public const int LinkUrlMaxLength = 1024;

        /// <summary>
        /// Both fields stay null until the matching Dic property is first read.
        /// </summary>
        private static Dictionary<int, string> dicAdStatus;
        private static Dictionary<int, string> dicSublinkAdStatus;

        /// <summary>
        /// Built on first read and kept for the life of the process. Keys are the integer values of
        /// FenvitorAdStatus, for bindings that hold the status as a plain int.
        /// </summary>
        public static IDictionary<int, string> DicAdStatus
        {
            get
            {
                // Only the first read builds the table; every later read returns that same
                // instance.
                if (dicAdStatus == null)
                {
                    dicAdStatus = new Dictionary<int, string>();
                    dicAdStatus.Add((int)FenvitorAdStatus.Auditing, ObjectExtensionUtils.GetAdStatus(FenvitorAdStatus.Auditing));
                    dicAdStatus.Add((int)FenvitorAdStatus.Exhausted, ObjectExtensionUtils.GetAdStatus(FenvitorAdStatus.Exhausted));
                    dicAdStatus.Add((int)FenvitorAdStatus.AuditDenied, ObjectExtensionUtils.GetAdStatus(FenvitorAdStatus.AuditDenied));
                    dicAdStatus.Add((int)FenvitorAdStatus.Deleted, ObjectExtensionUtils.GetAdStatus(FenvitorAdStatus.Deleted));
                    dicAdStatus.Add((int)FenvitorAdStatus.Available, ObjectExtensionUtils.GetAdStatus(FenvitorAdStatus.Available));
                }
                return dicAdStatus;
            }
        }

        /// <summary>
        /// Same as DicAdStatus but for sublink ads, which have an extra DenyResubmit state. Keys
        /// are the integer values of FenvitorSublinkAdStatus.
        /// </summary>
        public static IDictionary<int, string> DicSublinkAdStatus
        {
            get
            {
                if (dicSublinkAdStatus == null)
                {
                    dicSublinkAdStatus = new Dictionary<int, string>();
                    dicSublinkAdStatus.Add((int)FenvitorSublinkAdStatus.Auditing, ObjectExtensionUtils.GetSublinkAdStatus(FenvitorSublinkAdStatus.Auditing));
                    dicSublinkAdStatus.Add((int)FenvitorSublinkAdStatus.Exhausted, ObjectExtensionUtils.GetSublinkAdStatus(FenvitorSublinkAdStatus.Exhausted));
                    dicSublinkAdStatus.Add((int)FenvitorSublinkAdStatus.AuditDenied, ObjectExtensionUtils.GetSublinkAdStatus(FenvitorSublinkAdStatus.AuditDenied));
                    dicSublinkAdStatus.Add((int)FenvitorSublinkAdStatus.DenyResubmit, ObjectExtensionUtils.GetSublinkAdStatus(FenvitorSublinkAdStatus.DenyResubmit));
                    dicSublinkAdStatus.Add((int)FenvitorSublinkAdStatus.Available, ObjectExtensionUtils.GetSublinkAdStatus(FenvitorSublinkAdStatus.Available));
                    dicSublinkAdStatus.Add((int)FenvitorSublinkAdStatus.Deleted, ObjectExtensionUtils.GetSublinkAdStatus(FenvitorSublinkAdStatus.Deleted));
                }
                return dicSublinkAdStatus;
            }
        }

        /// <summary>
        /// Fills the enum-keyed tables once, with the same states and labels as the int-keyed
        /// tables above.
        /// </summary>
        static FenvitorAdEditingUtils()
        {
            AdStatusOptions = new Dictionary<FenvitorAdStatus, string>();
            AdStatusOptions.Add(FenvitorAdStatus.Auditing, ObjectExtensionUtils.GetAdStatus(FenvitorAdStatus.Auditing));
            AdStatusOptions.Add(FenvitorAdStatus.Exhausted, ObjectExtensionUtils.GetAdStatus(FenvitorAdStatus.Exhausted));
            AdStatusOptions.Add(FenvitorAdStatus.AuditDenied, ObjectExtensionUtils.GetAdStatus(FenvitorAdStatus.AuditDenied));
            AdStatusOptions.Add(FenvitorAdStatus.Deleted, ObjectExtensionUtils.GetAdStatus(FenvitorAdStatus.Deleted));
            AdStatusOptions.Add(FenvitorAdStatus.Available, ObjectExtensionUtils.GetAdStatus(FenvitorAdStatus.Available));

            SublinkAdStatusOptions = new Dictionary<FenvitorSublinkAdStatus, string>();
            SublinkAdStatusOptions.Add(FenvitorSublinkAdStatus.Auditing, ObjectExtensionUtils.GetSublinkAdStatus(FenvitorSublinkAdStatus.Auditing));
            SublinkAdStatusOptions.Add(FenvitorSublinkAdStatus.Exhausted, ObjectExtensionUtils.GetSublinkAdStatus(FenvitorSublinkAdStatus.Exhausted));
            SublinkAdStatusOptions.Add(FenvitorSublinkAdStatus.AuditDenied, ObjectExtensionUtils.GetSublinkAdStatus(FenvitorSublinkAdStatus.AuditDenied));
            SublinkAdStatusOptions.Add(FenvitorSublinkAdStatus.DenyResubmit, ObjectExtensionUtils.GetSublinkAdStatus(FenvitorSublinkAdStatus.DenyResubmit));
            SublinkAdStatusOptions.Add(FenvitorSublinkAdStatus.Available, ObjectExtensionUtils.GetSublinkAdStatus(FenvitorSublinkAdStatus.Available));
            SublinkAdStatusOptions.Add(FenvitorSublinkAdStatus.Deleted, ObjectExtensionUtils.GetSublinkAdStatus(FenvitorSublinkAdStatus.Deleted));
        }

        public static Dictionary<FenvitorAdStatus, string> AdStatusOptions { get; private set; }
        public static Dictionary<FenvitorSublinkAdStatus, string> SublinkAdStatusOptions { get; private set; }

        #region methods

        /// <summary>
        /// A new ad starts with an empty name, unpaused, and in the Auditing status.
        /// </summary>
        public static FenvitorAd CreateAd()
        {
            FenvitorAd ad = new FenvitorAd();
            ad.Name = string.Empty;
            ad.Pause = DefaultAdPause;
            ad.Status = FenvitorAdStatus.Auditing;
            return ad;
        }

        /// <summary>
        /// Unlike CreateAd, a sublink ad starts as Available, and only its status is set here.
        /// </summary>
        public static FenvitorSublinkAd CreateSublinkAd()
        {
            var ad = new FenvitorSublinkAd
                {
                    Status = FenvitorSublinkAdStatus.Available
                };
            return ad;
        }
        #endregion
    }
}
