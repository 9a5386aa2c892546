namespace VeldaBex.SEMObjectManagement {
    using System;
    
    
    /// <summary>
    ///   Provides strongly typed and parameterized string resources.
    /// </summary>
    internal class SR {
        protected SR() {
        }
        /// <summary>
        ///   Gets or sets the culture to lookup resources with.
        /// </summary>
        public static System.Globalization.CultureInfo Culture {
            get {
                // Culture is held in Keys, so setting it here also changes lookups made through
                // Keys.
                return SR.Keys.Culture;
            }
            set {
                SR.Keys.Culture = value;
            }
        }
        public static string ValidationFailMessage {
            get {
                return SR.Keys.GetString(SR.Keys.ValidationFailMessage);
            }
        }
        public static string PhoenixCampaignDuplicateValidationError {
            get {
                return SR.Keys.GetString(SR.Keys.PhoenixCampaignDuplicateValidationError);
            }
        }
        public static string PhoenixAdGroupDuplicateValidationError {
            get {
                return SR.Keys.GetString(SR.Keys.PhoenixAdGroupDuplicateValidationError);
            }
        }
        public static string PhoenixKeyowrdDuplicateValidationError {
            get {
                return SR.Keys.GetString(SR.Keys.PhoenixKeyowrdDuplicateValidationError);
            }
        }
        public static string OnlineServiceNotAvailable {
            get {
                return SR.Keys.GetString(SR.Keys.OnlineServiceNotAvailable);
            }
        }
        public static string Property_Status_Active {
            get {
                return SR.Keys.GetString(SR.Keys.Property_Status_Active);
            }
        }
        public static string Property_Status_New {
            get {
                return SR.Keys.GetString(SR.Keys.Property_Status_New);
            }
        }
        public static string Download_Process_GetUserInfo {
            get {
                return SR.Keys.GetString(SR.Keys.Download_Process_GetUserInfo);
            }
        }
        public static string Download_Process_UpdateKeywordStatus {
            get {
                return SR.Keys.GetString(SR.Keys.Download_Process_UpdateKeywordStatus);
            }
        }
        public static string Download_Process_UpdateAdStatus {
            get {
                return SR.Keys.GetString(SR.Keys.Download_Process_UpdateAdStatus);
            }
        }
        /// <summary>
        ///   Looks up the localized string "CampaignNotExist" formatted with the campaign name.
        /// </summary>
        public static string CampaignNotExist(string name) {
            return SR.Keys.GetString(SR.Keys.CampaignNotExist, name);
        }
        /// <summary>
        ///   Looks up the localized string "AdGroupNotExist" formatted with the ad group name.
        /// </summary>
        public static string AdGroupNotExist(string name) {
            return SR.Keys.GetString(SR.Keys.AdGroupNotExist, name);
        }
        /// <summary>
        ///   Looks up the localized string "NotSupportedCopyError" formatted with the object and parent types.
        /// </summary>
        public static string NotSupportedCopyError(string objectType, string toParentType) {
            return SR.Keys.GetString(SR.Keys.NotSupportedCopyError, objectType, toParentType);
        }
        /// <summary>
        ///   Looks up the localized string "ValidateChangesProgress" formatted with the validated and total counts.
        /// </summary>
        public static string ValidateChangesProgress(string validatedCount, string totalCount) {
            return SR.Keys.GetString(SR.Keys.ValidateChangesProgress, validatedCount, totalCount);
        }
        
        /// <summary>
        ///   Provides programmatic access to the string resource keys that can be
        ///   used to lookup localized strings.  To specify the culture to lookup
        ///   these localized strings use the static Culture property.
        /// </summary>
        public class Keys {
            /// <summary>
            ///   String resource "ValidationFailMessage".
            /// </summary>
            public const string ValidationFailMessage = "ValidationFailMessage";
            /// <summary>
            ///   String resource "PhoenixCampaignDuplicateValidationError".
            /// </summary>
            public const string PhoenixCampaignDuplicateValidationError = "PhoenixCampaignDuplicateValidationError";
            /// <summary>
            ///   String resource "PhoenixAdGroupDuplicateValidationError".
            /// </summary>
            public const string PhoenixAdGroupDuplicateValidationError = "PhoenixAdGroupDuplicateValidationError";
            /// <summary>
            ///   String resource "PhoenixKeyowrdDuplicateValidationError".
            /// </summary>
            public const string PhoenixKeyowrdDuplicateValidationError = "PhoenixKeyowrdDuplicateValidationError";
            /// <summary>
            ///   String resource "CampaignNotExist".
            /// </summary>
            public const string CampaignNotExist = "CampaignNotExist";
            /// <summary>
            ///   String resource "AdGroupNotExist".
            /// </summary>
            public const string AdGroupNotExist = "AdGroupNotExist";
            /// <summary>
            ///   String resource "NotSupportedCopyError".
            /// </summary>
            public const string NotSupportedCopyError = "NotSupportedCopyError";
            /// <summary>
            ///   String resource "ValidateChangesProgress".
            /// </summary>
            public const string ValidateChangesProgress = "ValidateChangesProgress";
            /// <summary>
            ///   String resource "OnlineServiceNotAvailable".
            /// </summary>
            public const string OnlineServiceNotAvailable = "OnlineServiceNotAvailable";
            /// <summary>
            ///   String resource "Property_Status_Active".
            /// </summary>
            public const string Property_Status_Active = "Property_Status_Active";
            /// <summary>
            ///   String resource "Property_Status_New".
            /// </summary>
            public const string Property_Status_New = "Property_Status_New";
            /// <summary>
            ///   String resource "Download_Process_GetUserInfo".
            /// </summary>
            public const string Download_Process_GetUserInfo = "Download_Process_GetUserInfo";
            /// <summary>
            ///   String resource "Download_Process_UpdateKeywordStatus".
            /// </summary>
            public const string Download_Process_UpdateKeywordStatus = "Download_Process_UpdateKeywordStatus";
            /// <summary>
            ///   String resource "Download_Process_UpdateAdStatus".
            /// </summary>
            public const string Download_Process_UpdateAdStatus = "Download_Process_UpdateAdStatus";
            
            /// <summary>
            /// Reads the resources named after the full type name of SR in this assembly.
            /// </summary>
            private static System.Resources.ResourceManager resourceManager = new System.Resources.ResourceManager(typeof(SR).FullName, typeof(SR).Module.Assembly);
            
            /// <summary>
            /// While this is null, the resource manager uses the current UI culture.
            /// </summary>
            private static System.Globalization.CultureInfo _culture = null;
            
            private Keys() {
            }
            
            /// <summary>
            ///   Gets or sets the culture to lookup resources with.
            /// </summary>
            public static System.Globalization.CultureInfo Culture {
                get {
                    return _culture;
                }
                set {
                    _culture = value;
                }
            }
            
            /// <summary>
            /// Returns null when the key is not found in any culture.
            /// </summary>
            public static string GetString(string key) {
                return resourceManager.GetString(key, _culture);
            }
            
            public static string GetString(string key, object arg0) {
                // The template is looked up in Culture but formatted with CurrentCulture, so the
                // two cultures can differ.
                return string.Format(System.Globalization.CultureInfo.CurrentCulture, resourceManager.GetString(key, _culture), arg0);
            }
            
            public static string GetString(string key, object arg0, object arg1) {
                return string.Format(System.Globalization.CultureInfo.CurrentCulture, resourceManager.GetString(key, _culture), arg0, arg1);
            }
        }
    }
}
