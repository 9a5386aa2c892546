/*
 * Supplies the Framework area's localized strings. A single SR instance, derived from BusinessSR,
 * is created on first use and serves every static GetString call through the inherited
 * GetStringCore, while GetPath narrows the base resource path to a Framework subfolder. The
 * formatting overload resolves the key first and then passes the text to string.Format, returning
 * null when the key or its text is null. The nested static classes hold only string constants
 * whose values are lookup keys, built from the class path and member name joined by underscores.
 */
using System;
using System.IO;
namespace VeldaBex.Concert.StringManagement.Framework {
    public class SR : BusinessSR {
        /// <summary>
        /// Created by the first GetString call and reused by every later one; nothing in this class
        /// resets or replaces it.
        /// </summary>
        private static SR obj;
        /// <summary>
        /// Builds the instance on demand, so callers need no setup call before a lookup; what comes
        /// back for an unknown key is decided by the inherited GetStringCore.
        /// </summary>
        public static string GetString(string name) {
            if (obj == null) {
                obj = new SR();
            }
            return obj.GetStringCore(name);
        }
        /// <summary>
        /// A null key, or a key whose text comes back null, returns null without reaching
        /// string.Format, so callers must handle null. With text "Version {0}" and args {"2"} the
        /// result is "Version 2"; a placeholder such as {1} with only one argument throws
        /// FormatException.
        /// </summary>
        public static string GetString(string name, params object[] args) {
            if (name == null) {
                return null;
            }
            // Goes through the one-argument overload, so this path also creates the shared
            // instance when needed.
            string format = GetString(name);
            if (format == null) {
                return null;
            }
            return string.Format(format, args);
        }
        /// <summary>
        /// Path.Combine adds the folder to whatever BusinessSR returns; a base of C:\App\SR yields
        /// C:\App\SR\Framework.
        /// </summary>
        public override string GetPath() {
            return Path.Combine(base.GetPath(), "Framework");
        }
        /// <summary>
        /// Public and empty, so other code may build its own instances, but the static GetString
        /// methods only use the cached one.
        /// </summary>
        public SR() {
        }
        /// <summary>
        /// Each value is the group name, an underscore and the member name: Upgrade maps to
        /// AboutForm_Upgrade, and passing it to GetString looks that key up.
        /// </summary>
        public static class AboutForm {
            public const string Text = "AboutForm_Text";
            public const string Upgrade = "AboutForm_Upgrade";
            public const string Activation = "AboutForm_Activation";
            public const string Register = "AboutForm_Register";
            public const string ExitWithoutCompletingRegistration = "AboutForm_ExitWithoutCompletingRegistration";
        }
        /// <summary>
        /// These are const fields, so their values are copied into referencing code at compile
        /// time; changing a value needs callers rebuilt, and the resource entries must change with
        /// it.
        /// </summary>
        public static class ActivatingControl {
            public const string EmptyKey = "ActivatingControl_EmptyKey";
            public const string EmptyCode = "ActivatingControl_EmptyCode";
            public const string ActivateSuccessfully = "ActivatingControl_ActivateSuccessfully";
            public const string TitleLabel = "ActivatingControl_TitleLabel";
            public const string PromptLabel = "ActivatingControl_PromptLabel";
            public const string LicenseKeyLabel = "ActivatingControl_LicenseKeyLabel";
            public const string ActivationCodeLabel = "ActivatingControl_ActivationCodeLabel";
            public const string ReregisterLinkLabel = "ActivatingControl_ReregisterLinkLabel";
            public const string ActivateButton = "ActivatingControl_ActivateButton";
        }
        /// <summary>
        /// A group with one member still follows the Group_Member pattern, giving
        /// CommandBinders_Home.
        /// </summary>
        public static class CommandBinders {
            public const string Home = "CommandBinders_Home";
        }
        /// <summary>
        /// Looked up like any other key, so what these resolve to depends only on the resource data
        /// under the Framework path.
        /// </summary>
        public static class Email {
            public const string AFSDesktopSales = "Email_AFSDesktopSales";
            public const string AFSDesktopSupport = "Email_AFSDesktopSupport";
        }
        /// <summary>
        /// Sixteen keys, all prefixed ErrorFeedback_; the prefix keeps TitleLabel and PromptLabel
        /// here apart from the same-named members in ActivatingControl and RegisterControl.
        /// </summary>
        public static class ErrorFeedback {
            public const string FormText = "ErrorFeedback_FormText";
            public const string TitleLabel = "ErrorFeedback_TitleLabel";
            public const string PromptLabel = "ErrorFeedback_PromptLabel";
            public const string RestartLinkLabel = "ErrorFeedback_RestartLinkLabel";
            public const string MessageLabel = "ErrorFeedback_MessageLabel";
            public const string DetailLabel = "ErrorFeedback_DetailLabel";
            public const string ClickHereLinkLabel = "ErrorFeedback_ClickHereLinkLabel";
            public const string SendReportButton = "ErrorFeedback_SendReportButton";
            public const string NoSendButton = "ErrorFeedback_NoSendButton";
            public const string EnvironmentLabel = "ErrorFeedback_EnvironmentLabel";
            public const string SystemVersionLabel = "ErrorFeedback_SystemVersionLabel";
            public const string ApplicationVersionLabel = "ErrorFeedback_ApplicationVersionLabel";
            public const string ReportTimeLabel = "ErrorFeedback_ReportTimeLabel";
            public const string ErrorDetailLabel = "ErrorFeedback_ErrorDetailLabel";
            public const string MessageTitleLabel = "ErrorFeedback_MessageTitleLabel";
            public const string MessagePromptLabel = "ErrorFeedback_MessagePromptLabel";
        }
        /// <summary>
        /// Register and Activation also exist in AboutForm, and Activation in
        /// FormRegistrationError, but the prefixes give distinct keys such as
        /// ExpirationDialog_Register and AboutForm_Register.
        /// </summary>
        public static class ExpirationDialog {
            public const string Register = "ExpirationDialog_Register";
            public const string Activation = "ExpirationDialog_Activation";
            public const string Renew = "ExpirationDialog_Renew";
            public const string RenewButtonText = "ExpirationDialog_RenewButtonText";
            public const string ExpirationWarning = "ExpirationDialog_ExpirationWarning";
        }
        /// <summary>
        /// Short fragments such as Or, Point and PointX3 are separate keys, so each one needs its
        /// own GetString call.
        /// </summary>
        public static class ExpireWarningControl {
            public const string Please = "ExpireWarningControl_Please";
            public const string UpgradeLicense = "ExpireWarningControl_UpgradeLicense";
            public const string ChangeLicenseKey = "ExpireWarningControl_ChangeLicenseKey";
            public const string RenewLicense = "ExpireWarningControl_RenewLicense";
            public const string Or = "ExpireWarningControl_Or";
            public const string Point = "ExpireWarningControl_Point";
            public const string PleaseContact = "ExpireWarningControl_PleaseContact";
            public const string ForMoreDetails = "ExpireWarningControl_ForMoreDetails";
            public const string PointX3 = "ExpireWarningControl_PointX3";
        }
        /// <summary>
        /// Same member names as ExpiringWarning; only the prefix separates ExpiredWarning_Standard
        /// from ExpiringWarning_Standard, so using the wrong class returns the other entry's text.
        /// </summary>
        public static class ExpiredWarning {
            public const string FreeAndTrial = "ExpiredWarning_FreeAndTrial";
            public const string Standard = "ExpiredWarning_Standard";
            public const string Ultimate = "ExpiredWarning_Ultimate";
        }
        /// <summary>
        /// Mirrors ExpiredWarning member for member, with the ExpiringWarning_ prefix.
        /// </summary>
        public static class ExpiringWarning {
            public const string FreeAndTrial = "ExpiringWarning_FreeAndTrial";
            public const string Standard = "ExpiringWarning_Standard";
            public const string Ultimate = "ExpiringWarning_Ultimate";
        }
        /// <summary>
        /// Activation here is FormRegistrationError_Activation, a different entry from
        /// AboutForm_Activation and ExpirationDialog_Activation.
        /// </summary>
        public static class FormRegistrationError {
            public const string Activation = "FormRegistrationError_Activation";
            public const string Registration = "FormRegistrationError_Registration";
            public const string ErrorLog = "FormRegistrationError_ErrorLog";
        }
        /// <summary>
        /// Commiting is spelled the same way in the member and the key, so the resource entry must
        /// use that spelling to be found.
        /// </summary>
        public static class HostingSync {
            public const string Commiting = "HostingSync_Commiting";
            public const string Downloading = "HostingSync_Downloading";
            public const string UpdatingDataBase = "HostingSync_UpdatingDataBase";
            public const string UpdatingUI = "HostingSync_UpdatingUI";
            public const string UpdateComplete = "HostingSync_UpdateComplete";
        }
        /// <summary>
        /// Seventeen keys; PointX3 here is InfoControl_PointX3, a separate entry from
        /// ExpireWarningControl_PointX3.
        /// </summary>
        public static class InfoControl {
            public const string Version = "InfoControl_Version";
            public const string UpgradeLicense = "InfoControl_UpgradeLicense";
            public const string ExpirationDate = "InfoControl_ExpirationDate";
            public const string Company = "InfoControl_Company";
            public const string UserName = "InfoControl_UserName";
            public const string LicenseTo = "InfoControl_LicenseTo";
            public const string AnotherLicense = "InfoControl_AnotherLicense";
            public const string ReorderLicense = "InfoControl_ReorderLicense";
            public const string ActivateLicense = "InfoControl_ActivateLicense";
            public const string EvaluationCopy = "InfoControl_EvaluationCopy";
            public const string HaveLicense = "InfoControl_HaveLicense";
            public const string OrderLicense = "InfoControl_OrderLicense";
            public const string PointX3 = "InfoControl_PointX3";
            public const string CopyRightsLabel = "InfoControl_CopyRightsLabel";
            public const string WebsetLinkLabel = "InfoControl_WebsetLinkLabel";
            public const string WarningLabel = "InfoControl_WarningLabel";
            public const string ChangeLicenseKeyLinkLabel = "InfoControl_ChangeLicenseKeyLinkLabel";
        }
        /// <summary>
        /// Five message keys, each prefixed Launch_.
        /// </summary>
        public static class Launch {
            public const string CheckingMessage = "Launch_CheckingMessage";
            public const string UpdatingMessage = "Launch_UpdatingMessage";
            public const string LoadingMessage = "Launch_LoadingMessage";
            public const string DownloadingMessage = "Launch_DownloadingMessage";
            public const string LoadingSRMessage = "Launch_LoadingSRMessage";
        }
        /// <summary>
        /// Members directly on this class use two segments, as in
        /// LicenseRestriction_UpgradeLicenseLabel; the nested classes add a third.
        /// </summary>
        public static class LicenseRestriction {
            public const string UpgradeLicenseLinkLabel = "LicenseRestriction_UpgradeLicenseLinkLabel";
            public const string UpgradeLicenseLabel = "LicenseRestriction_UpgradeLicenseLabel";
            /// <summary>
            /// Accounts.Title becomes LicenseRestriction_Accounts_Title; the four member names
            /// match Uploading, so only the middle segment tells the two sets apart.
            /// </summary>
            public static class Accounts {
                public const string Text = "LicenseRestriction_Accounts_Text";
                public const string Title = "LicenseRestriction_Accounts_Title";
                public const string Body1 = "LicenseRestriction_Accounts_Body1";
                public const string Body2 = "LicenseRestriction_Accounts_Body2";
            }
            /// <summary>
            /// Same four members as Accounts with Uploading as the middle segment.
            /// </summary>
            public static class Uploading {
                public const string Text = "LicenseRestriction_Uploading_Text";
                public const string Title = "LicenseRestriction_Uploading_Title";
                public const string Body1 = "LicenseRestriction_Uploading_Body1";
                public const string Body2 = "LicenseRestriction_Uploading_Body2";
            }
        }
        /// <summary>
        /// Six keys prefixed LicenseType_, Expired among them.
        /// </summary>
        public static class LicenseType {
            public const string Evaluation = "LicenseType_Evaluation";
            public const string Free = "LicenseType_Free";
            public const string Standard = "LicenseType_Standard";
            public const string Professional = "LicenseType_Professional";
            public const string Ultimate = "LicenseType_Ultimate";
            public const string Expired = "LicenseType_Expired";
        }
        /// <summary>
        /// Three keys prefixed Notifier_.
        /// </summary>
        public static class Notifier {
            public const string ShowAllMessages = "Notifier_ShowAllMessages";
            public const string CollapseMessages = "Notifier_CollapseMessages";
            public const string Errors = "Notifier_Errors";
        }
        /// <summary>
        /// Top-level members give two-segment keys such as Options_Text; HttpProxy and Language
        /// nest one level deeper.
        /// </summary>
        public static class Options {
            public const string Text = "Options_Text";
            public const string HttpProxyTabPage = "Options_HttpProxyTabPage";
            public const string LanguageTabPage = "Options_LanguageTabPage";
            public const string CannotSaveProxy = "Options_CannotSaveProxy";
            public const string LanguageChanged = "Options_LanguageChanged";

            /// <summary>
            /// Nested keys carry all three segments, e.g. Options_HttpProxy_PortLabel.
            /// </summary>
            public static class HttpProxy {
                public const string EnableProxyCheckBox = "Options_HttpProxy_EnableProxyCheckBox";
                public const string HostNameLabel = "Options_HttpProxy_HostNameLabel";
                public const string PortLabel = "Options_HttpProxy_PortLabel";
                public const string UserNameLabel = "Options_HttpProxy_UserNameLabel";
                public const string PasswordLabel = "Options_HttpProxy_PasswordLabel";
            }
            /// <summary>
            /// Default and Chinese give Options_Language_Default and Options_Language_Chinese.
            /// </summary>
            public static class Language {
                public const string Default = "Options_Language_Default";
                public const string Chinese = "Options_Language_Chinese";
            }
        }
        /// <summary>
        /// Eleven two-segment keys, plus the BusinessTypes and ErrorProvider groups below.
        /// </summary>
        public static class RegisterControl {
            public const string TitleLabel = "RegisterControl_TitleLabel";
            public const string PromptLabel = "RegisterControl_PromptLabel";
            public const string NameLabel = "RegisterControl_NameLabel";
            public const string CompanyLabel = "RegisterControl_CompanyLabel";
            public const string AddressLabel = "RegisterControl_AddressLabel";
            public const string ZipCodeLabel = "RegisterControl_ZipCodeLabel";
            public const string PhoneLabel = "RegisterControl_PhoneLabel";
            public const string EmailLabel = "RegisterControl_EmailLabel";
            public const string BusinessTypeLabel = "RegisterControl_BusinessTypeLabel";
            public const string OwnLicenseLinkLabel = "RegisterControl_OwnLicenseLinkLabel";
            public const string RegisterButton = "RegisterControl_RegisterButton";

            /// <summary>
            /// Three-segment keys such as RegisterControl_BusinessTypes_Reseller.
            /// </summary>
            public static class BusinessTypes {
                public const string Advertiser = "RegisterControl_BusinessTypes_Advertiser";
                public const string Agency = "RegisterControl_BusinessTypes_Agency";
                public const string Affiliate = "RegisterControl_BusinessTypes_Affiliate";
                public const string AffiliateNetwork = "RegisterControl_BusinessTypes_AffiliateNetwork";
                public const string Reseller = "RegisterControl_BusinessTypes_Reseller";
            }

            /// <summary>
            /// Seven keys under RegisterControl_ErrorProvider_, covering length, format and
            /// selection checks by name.
            /// </summary>
            public static class ErrorProvider {
                public const string NameLength = "RegisterControl_ErrorProvider_NameLength";
                public const string CompanyLength = "RegisterControl_ErrorProvider_CompanyLength";
                public const string AddressLength = "RegisterControl_ErrorProvider_AddressLength";
                public const string InvalidZipCode = "RegisterControl_ErrorProvider_InvalidZipCode";
                public const string InvalidPhoneNumber = "RegisterControl_ErrorProvider_InvalidPhoneNumber";
                public const string InvalidEmail = "RegisterControl_ErrorProvider_InvalidEmail";
                public const string UnselectBusinessType = "RegisterControl_ErrorProvider_UnselectBusinessType";
            }
        }
        /// <summary>
        /// Ribbon.Options is a string constant with value Ribbon_Options, unrelated to the Options_
        /// keys despite the shared name.
        /// </summary>
        public static class Ribbon {
            public const string Options = "Ribbon_Options";
            public const string SuggestionsAndFeedbacks = "Ribbon_SuggestionsAndFeedbacks";
            public const string AutoBid = "Ribbon_AutoBid";
            public const string About = "Ribbon_About";
            public const string OnlineHelp = "Ribbon_OnlineHelp";
        }
        public static class ShellForm {
            public const string FullView = "ShellForm_FullView";
            public const string NormalView = "ShellForm_NormalView";
            public const string UpdatingAccounts = "ShellForm_UpdatingAccounts";
            /// <summary>
            /// Unlike the other ShellForm members, this value uses the SuggestAndFeedback_ prefix,
            /// so the lookup reads that entry and not a ShellForm_ one.
            /// </summary>
            public const string FileAssociateErrorMessage = "SuggestAndFeedback_FileAssociateErrorMessage";
        }
        /// <summary>
        /// Six keys prefixed UpgradeControl_.
        /// </summary>
        public static class UpgradeControl {
            public const string LicenseKeyPromptLabel = "UpgradeControl_LicenseKeyPromptLabel";
            public const string LicenseKeyValueLabel = "UpgradeControl_LicenseKeyValueLabel";
            public const string CopyLinkLabel = "UpgradeControl_CopyLinkLabel";
            public const string BuyStandardPromptLabel = "UpgradeControl_BuyStandardPromptLabel";
            public const string BuyStandardButton = "UpgradeControl_BuyStandardButton";
            /// <summary>
            /// Last key in the class; adding a group means adding matching entries to the Framework
            /// resource data.
            /// </summary>
            public const string ContactPromptLabel = "UpgradeControl_ContactPromptLabel";
        }
    }
}
