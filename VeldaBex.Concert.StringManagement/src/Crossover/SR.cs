/*
 * Gathers resource key names as const fields in nested static classes. The keys cover account
 * management, dashboards, login, password change, downloads, synchronization and task progress
 * screens. SR.GetString turns a key into text: the first call creates one SR instance and keeps it
 * in the static field obj, and each later lookup asks that same instance's inherited
 * GetStringCore. The overload that takes args passes the looked-up text to string.Format as the
 * format. GetPath overrides the base class's path by adding a Crossover segment. No member here
 * holds display text itself, only the names used to find it.
 */
namespace VeldaBex.Concert.StringManagement.Crossover
{
    /// <summary>
    /// Derives from BusinessSR, which supplies the GetStringCore and base GetPath that the members
    /// at the bottom call. Nested static classes cannot be instantiated and serve only to group
    /// keys, so a key is reached by its full path, for example
    /// SR.AccountManagement.Hosting.ConversionForm.ConversionUrl.
    /// </summary>
    public class SR : VeldaBex.Concert.StringManagement.BusinessSR
    {
        /// <summary>
        /// Keys for adding, editing, activating, deactivating and cancelling accounts, plus the
        /// Hosting and Standard groups below. Every value in this class and its nested classes
        /// starts with AccountManagement_. Most values join the nested class names and the member
        /// name with underscores, so Hosting.ConversionForm.ConversionUrl holds
        /// AccountManagement_Hosting_ConversionForm_ConversionUrl. A value need not match its class
        /// path, though, and only the string value takes part in the lookup.
        /// </summary>
        public static class AccountManagement
        {
            /// <summary>
            /// C# copies a const value into each assembly that references it when that assembly is
            /// compiled. Changing a value here without rebuilding those assemblies leaves them
            /// asking for the old key. Being const also lets these keys appear in switch case
            /// labels and attribute arguments.
            /// </summary>
            public const string AddAccount = "AccountManagement_AddAccount";
            public const string EditAccount = "AccountManagement_EditAccount";
            public const string DeactivateDeleteButton = "AccountManagement_DeactivateDeleteButton";
            public const string DeactivateButton = "AccountManagement_DeactivateButton";
            public const string ActivateButton = "AccountManagement_ActivateButton";
            public const string CancelAddAccounts = "AccountManagement_CancelAddAccounts";

            /// <summary>
            /// Keys for the hosted account screens: active and inactive account lists, failure
            /// messages for loading, adding, editing and deleting users, a communication failure,
            /// delete confirmations and conversion checks.
            /// </summary>
            public static class Hosting
            {
                public const string ActiveAccounts = "AccountManagement_Hosting_ActiveAccounts";
                public const string InactiveAccounts = "AccountManagement_Hosting_InactiveAccounts";
                public const string HelpToolTip = "AccountManagement_Hosting_HelpToolTip";
                /// <summary>
                /// These four failure keys differ only in the operation named. Picking one only
                /// selects which text GetString returns; nothing in this class raises, catches or
                /// reports an error.
                /// </summary>
                public const string UserLoadFailed = "AccountManagement_Hosting_UserLoadFailed";
                public const string UserAddFailed = "AccountManagement_Hosting_UserAddFailed";
                public const string UserEditFailed = "AccountManagement_Hosting_UserEditFailed";
                public const string UserDeleteFailed = "AccountManagement_Hosting_UserDeleteFailed";
                public const string CommunicateFailed = "AccountManagement_Hosting_CommunicateFailed";
                /// <summary>
                /// Three separate confirmation keys, for accounts, local data and conversions. Each
                /// resolves its own text, so a change to one confirmation leaves the other two
                /// untouched.
                /// </summary>
                public const string ConfirmDeleteAccounts = "AccountManagement_Hosting_ConfirmDeleteAccounts";
                public const string ConfirmDeleteLocalData = "AccountManagement_Hosting_ConfirmDeleteLocalData";
                public const string ConfirmDeleteConversions = "AccountManagement_Hosting_ConfirmDeleteConversions";
                /// <summary>
                /// This is only a key name. Any URL check that decides when to show this message
                /// lives in the caller, not here.
                /// </summary>
                public const string InvalidUrlRegular = "AccountManagement_Hosting_InvalidUrlRegular";
                /// <summary>
                /// ConversionNameExist and ConversionUrlExist are message keys. They are distinct
                /// from the ConversionName and ConversionUrl label keys in ConversionForm and from
                /// the label keys in EditConversionForm.
                /// </summary>
                public const string ConversionNameExist = "AccountManagement_Hosting_ConversionNameExist";
                public const string ConversionUrlExist = "AccountManagement_Hosting_ConversionUrlExist";
                public const string AddConversion = "AccountManagement_Hosting_AddConversion";
                public const string EditConversion = "AccountManagement_Hosting_EditConversion";

                /// <summary>
                /// One login form's label keys. The next several nested classes follow the same
                /// shape: one class per form or dialog, holding one key per caption.
                /// </summary>
                public static class AdCenterLogin
                {
                    public const string UserNameLabel = "AccountManagement_Hosting_AdCenterLogin_UserNameLabel";
                    public const string PasswordLabel = "AccountManagement_Hosting_AdCenterLogin_PasswordLabel";
                    public const string AccessKeyLabel = "AccountManagement_Hosting_AdCenterLogin_AccessKeyLabel";
                }

                /// <summary>
                /// Keys for the conversion form's captions and its script button. AccountCenter
                /// here holds a different value from Standard.AccountCenter, so the qualifying
                /// class decides which text appears.
                /// </summary>
                public static class ConversionForm
                {
                    public const string AccountCenter = "AccountManagement_Hosting_ConversionForm_AccountCenter";
                    public const string AdvertiserName = "AccountManagement_Hosting_ConversionForm_AdvertiserName";
                    public const string Account = "AccountManagement_Hosting_ConversionForm_Account";
                    public const string Conversion = "AccountManagement_Hosting_ConversionForm_Conversion";
                    public const string ShowScriptButton = "AccountManagement_Hosting_ConversionForm_ShowScriptButton";
                    public const string ConversionName = "AccountManagement_Hosting_ConversionForm_ConversionName";
                    public const string ConversionUrl = "AccountManagement_Hosting_ConversionForm_ConversionUrl";
                    public const string HelpLinkLabel = "AccountManagement_Hosting_ConversionForm_HelpLinkLabel";
                }

                /// <summary>
                /// A single key under the ConversionManager segment.
                /// </summary>
                public static class ConversionManager
                {
                    public const string Script = "AccountManagement_Hosting_ConversionManager_Script";
                }

                /// <summary>
                /// The title, name label and add and edit captions for the advertiser creation
                /// dialog each have their own key.
                /// </summary>
                public static class CreateAdvertiser
                {
                    public const string Title = "AccountManagement_Hosting_CreateAdvertiser_Title";
                    public const string AdvertiserNameLabel = "AccountManagement_Hosting_CreateAdvertiser_AdvertiserNameLabel";
                    public const string AddAdvertiser = "AccountManagement_Hosting_CreateAdvertiser_AddAdvertiser";
                    public const string EditAdvertiser = "AccountManagement_Hosting_CreateAdvertiser_EditAdvertiser";
                }

                /// <summary>
                /// Uploading here holds AccountManagement_Hosting_EditConversionForm_Uploading.
                /// TaskDetailStatus.Uploading holds TaskDetailStatus_Uploading. The two can show
                /// different text although the member names match.
                /// </summary>
                public static class EditConversionForm
                {
                    public const string ConversionNameLabel = "AccountManagement_Hosting_EditConversionForm_ConversionNameLabel";
                    public const string ConversionUrlLabel = "AccountManagement_Hosting_EditConversionForm_ConversionUrlLabel";
                    public const string Uploading = "AccountManagement_Hosting_EditConversionForm_Uploading";
                }

                /// <summary>
                /// A single prompt-label key for this login form.
                /// </summary>
                public static class FacebookLogin
                {
                    public const string PromptLabel = "AccountManagement_Hosting_FacebookLogin_PromptLabel";
                }

                /// <summary>
                /// Each of these five labels has a matching Empty key in Hosting.Login below: user
                /// name, password, user agent, developer token and application token.
                /// </summary>
                public static class GoogleLogin
                {
                    public const string UserNameLabel = "AccountManagement_Hosting_GoogleLogin_UserNameLabel";
                    public const string PasswordLabel = "AccountManagement_Hosting_GoogleLogin_PasswordLabel";
                    public const string UserAgentLabel = "AccountManagement_Hosting_GoogleLogin_UserAgentLabel";
                    public const string DeveloperTokenLabel = "AccountManagement_Hosting_GoogleLogin_DeveloperTokenLabel";
                    public const string ApplicationTokenLabel = "AccountManagement_Hosting_GoogleLogin_ApplicationTokenLabel";
                }

                /// <summary>
                /// Inside AccountManagement.Hosting and its nested classes, the simple name Login
                /// binds to this class rather than to the top-level SR.Login, because C# resolves a
                /// name in the innermost enclosing scope first. EmptyUserName here and
                /// SR.Login.EmptyUserName are therefore different keys, and code in this scope must
                /// qualify the outer one in full to reach it.
                /// </summary>
                public static class Login
                {
                    public const string AddFacebookUser = "AccountManagement_Hosting_Login_AddFacebookUser";
                    public const string UpdateFacebookUser = "AccountManagement_Hosting_Login_UpdateFacebookUser";
                    public const string EmptyUserName = "AccountManagement_Hosting_Login_EmptyUserName";
                    public const string EmptyPassword = "AccountManagement_Hosting_Login_EmptyPassword";
                    public const string EmptyUserAgent = "AccountManagement_Hosting_Login_EmptyUserAgent";
                    public const string EmptyDeveloperToken = "AccountManagement_Hosting_Login_EmptyDeveloperToken";
                    public const string EmptyApplicationToken = "AccountManagement_Hosting_Login_EmptyApplicationToken";
                    /// <summary>
                    /// EmptyAccessKey pairs with the AccessKeyLabel key in the first login form
                    /// class above. It is the only Empty key here without a match in the five-label
                    /// form.
                    /// </summary>
                    public const string EmptyAccessKey = "AccountManagement_Hosting_Login_EmptyAccessKey";
                }

                /// <summary>
                /// Three label keys for another login form. The same user name, password and
                /// developer token captions exist in other form classes with different values.
                /// </summary>
                public static class PhoenixLogin
                {
                    public const string UserNameLabel = "AccountManagement_Hosting_PhoenixLogin_UserNameLabel";
                    public const string PasswordLabel = "AccountManagement_Hosting_PhoenixLogin_PasswordLabel";
                    public const string DeveloperTokenLabel = "AccountManagement_Hosting_PhoenixLogin_DeveloperTokenLabel";
                }

                /// <summary>
                /// Keys for the account selection dialog: its text, two select labels, the account
                /// name column and the add button. The stored string is what is looked up, so each
                /// value has to equal the resource name exactly as it is written.
                /// </summary>
                public static class SelectAccountsDialog
                {
                    public const string Text = "AccountManagement_Hosting_SelectAccountsDialog_Text";
                    public const string SelectLabel = "AccountManagement_Hosting_SelectAccountsDialog_SelectLabel";
                    public const string AccountNameColumn = "AccountManagement_Hosting_SelectAccounstDialog_AccountNameColumn";
                    public const string AddAccounts = "AccountManagement_Hosting_SelectAccountsDialog_AddAccounts";
                    public const string SelectLinkedAccountsLabel = "AccountManagement_Hosting_SelectAccountsDialog_SelectLinkedAccountsLabel";
                }

                /// <summary>
                /// Keys for the script display form: its text, a paste prompt, an examples link,
                /// the script text box and the copy button. As in every class here, the value
                /// string, not the nested class name, is what GetString receives.
                /// </summary>
                public static class ShowScriptForm
                {
                    public const string Text = "AccountManagement_Hosting_ShowScripForm_Text";
                    public const string PastePromptLabel = "AccountManagement_Hosting_ShowScripForm_PastePromptLabel";
                    public const string ExamplesLinkLabel = "AccountManagement_Hosting_ShowScripForm_ExamplesLinkLabel";
                    public const string ScriptRichTextBox = "AccountManagement_Hosting_ShowScripForm_ScriptRichTextBox";
                    public const string CopyButton = "AccountManagement_Hosting_ShowScripForm_CopyButton";
                }

                /// <summary>
                /// PasteCode and PasteCodeWithColor are separate resources, so each variant's text
                /// is fetched and can be changed on its own.
                /// </summary>
                public static class Showscript
                {
                    public const string PasteCode = "AccountManagement_Hosting_Showscript_PasteCode";
                    public const string PasteCodeWithColor = "AccountManagement_Hosting_Showscript_PasteCodeWithColor";
                }

                /// <summary>
                /// Add and edit captions, an online media label and a help link label for the user
                /// management dialog.
                /// </summary>
                public static class UserManagementDialog
                {
                    public const string AddUser = "AccountManagement_Hosting_UserManagementDialog_AddUser";
                    public const string EditUser = "AccountManagement_Hosting_UserManagementDialog_EditUser";
                    public const string OnlineMediaLabel = "AccountManagement_Hosting_UserManagementDialog_OnlineMediaLabel";
                    public const string HelpLinkLabel = "AccountManagement_Hosting_UserManagementDialog_HelpLinkLabel";
                }
            }

            /// <summary>
            /// Keys for the standard account management screens, kept apart from Hosting. Names
            /// such as AccountCenter appear in both groups but resolve different resource names.
            /// </summary>
            public static class Standard
            {
                public const string ManageAccount = "AccountManagement_Standard_ManageAccount";
                public const string ManageAccountDescription = "AccountManagement_Standard_ManageAccountDescription";
                public const string DownloadNewActivatedAccounts = "AccountManagement_Standard_DownloadNewActivatedAccounts";
                public const string ConfirmDeleteAccount = "AccountManagement_Standard_ConfirmDeleteAccount";
                public const string SynchronizeAccounts = "AccountManagement_Standard_SynchronizeAccounts";
                public const string DeleteDeactivateAccount = "AccountManagement_Standard_DeleteDeactivateAccount";
                public const string AddAccountFailed = "AccountManagement_Standard_AddAccountFailed";
                public const string SelectUser = "AccountManagement_Standard_SelectUser";
                public const string ChangeAccountUser = "AccountManagement_Standard_ChangeAccountUser";
                /// <summary>
                /// NoUserInSameEngine, AddNewUser and SelectUser are key names only. Whatever
                /// condition shows them is decided by the caller.
                /// </summary>
                public const string NoUserInSameEngine = "AccountManagement_Standard_NoUserInSameEngine";
                public const string AddNewUser = "AccountManagement_Standard_AddNewUser";
                public const string AccountCenter = "AccountManagement_Standard_AccountCenter";
                public const string ManagedUsers = "AccountManagement_Standard_ManagedUsers";

                /// <summary>
                /// Keys for four account columns: account, account id, engine and group. The values
                /// extend the Standard prefix with AccountColumn_.
                /// </summary>
                public static class AccountColumn
                {
                    public const string Account = "AccountManagement_Standard_AccountColumn_Account";
                    public const string AccountId = "AccountManagement_Standard_AccountColumn_AccountId";
                    public const string Engine = "AccountManagement_Standard_AccountColumn_Engine";
                    public const string Group = "AccountManagement_Standard_AccountColumn_Group";
                }
            }
        }

        /// <summary>
        /// Navigator application keys: title, description, root captions with and without an
        /// account, and confirmation and progress texts.
        /// </summary>
        public static class AccountNavigator
        {
            public const string AppTitle = "AccountNavigator_AppTitle";
            public const string AppDescription = "AccountNavigator_AppDescription";
            public const string RootAccount = "AccountNavigator_RootAccount";
            public const string RootNoAccount = "AccountNavigator_RootNoAccount";
            public const string ConfirmDownloadObject = "AccountNavigator_ConfirmDownloadObject";
            /// <summary>
            /// ResolveConflictPrompt and ResolveConflict are distinct keys, as are
            /// SynchronizeDataPrompt and SynchronizeData. A prompt and its action caption can carry
            /// different text.
            /// </summary>
            public const string ResolveConflictPrompt = "AccountNavigator_ResolveConflictPrompt";
            public const string ResolveConflict = "AccountNavigator_ResolveConflict";
            public const string SynchronizeDataPrompt = "AccountNavigator_SynchronizeDataPrompt";
            public const string SynchronizeData = "AccountNavigator_SynchronizeData";
            public const string Updating = "AccountNavigator_Updating";
            public const string Paste = "AccountNavigator_Paste";
        }

        /// <summary>
        /// A single select-label key for the ad object tree selector.
        /// </summary>
        public static class AdObjectTreeSelector
        {
            public const string SelectLabel = "AdObjectTreeSelector_SelectLabel";
        }

        /// <summary>
        /// None of these values carries the class name as a prefix: each value is the member name
        /// itself, for example AdvertiserNameIsDuplicate. A lookup finds them only under those bare
        /// names, which also keeps them apart from any AdvertiserManager_ key.
        /// </summary>
        public static class AdvertiserManager
        {
            public const string AdvertiserNameIsDuplicate = "AdvertiserNameIsDuplicate";
            public const string AdvertiserIdIsNotExistException = "AdvertiserIdIsNotExistException";
            public const string AdvertiserNotMatchTheIdAndName = "AdvertiserNotMatchTheIdAndName";
            public const string UserHasNotAdminAccessToTheAdvertiser = "UserHasNotAdminAccessToTheAdvertiser";
            public const string AccountLockedException = "AccountLockedException";
            public const string PermissionDeniedException = "PermissionDeniedException";
            public const string CannotFindObjectException = "CannotFindObjectException";
            public const string PermissionUpdateError = "PermissionUpdateError";
            public const string CannotEditPermissionOfOwnerException = "CannotEditPermissionOfOwnerException";
            public const string UserNotAdminException = "UserNotAdminException";
            public const string AdvertiserNotExistException = "AdvertiserNotExistException";
            public const string DeleteAdvertiserFailed = "DeleteAdvertiserFailed";
            public const string AccountAddedByOtherAdvertisers = "AccountAddedByOtherAdvertisers";
        }

        /// <summary>
        /// Form text, four field labels, one prompt per empty field, a mismatch prompt and a cancel
        /// message, all under the ChangePassword_ prefix.
        /// </summary>
        public static class ChangePassword
        {
            public const string FormText = "ChangePassword_FormText";
            public const string UserNameLabel = "ChangePassword_UserNameLabel";
            public const string PasswordLabel = "ChangePassword_PasswordLabel";
            public const string NewPasswordLabel = "ChangePassword_NewPasswordLabel";
            public const string ConfirmPasswordLabel = "ChangePassword_ConfirmPasswordLabel";
            public const string EmptyPasswordPrompt = "ChangePassword_EmptyPasswordPrompt";
            public const string EmptyNewPasswordPrompt = "ChangePassword_EmptyNewPasswordPrompt";
            public const string EmptyConfirmPasswordPrompt = "ChangePassword_EmptyConfirmPasswordPrompt";
            /// <summary>
            /// IncorrectConfirmPasswordPrompt is a separate key from the three Empty prompts. The
            /// comparison of the two entries happens outside this class.
            /// </summary>
            public const string IncorrectConfirmPasswordPrompt = "ChangePassword_IncorrectConfirmPasswordPrompt";
            public const string UserCancelled = "ChangePassword_UserCancelled";
        }

        /// <summary>
        /// Summary and metric keys at the dashboard level. Metrics such as Clicks and Conversions
        /// also exist under SearchDashboardReportControl.Indicators and
        /// SocialDashboardReportControl.Indicators with different values, so the qualifying class
        /// decides which text is shown.
        /// </summary>
        public static class Dashboard
        {
            public const string SocialAccountsSummary = "Dashboard_SocialAccountsSummary";
            public const string SearchAccountsSummary = "Dashboard_SearchAccountsSummary";
            public const string MediaType = "Dashboard_MediaType";
            public const string Total = "Dashboard_Total";
            public const string Media = "Dashboard_Media";
            public const string Accounts = "Dashboard_Accounts";
            public const string PerformanceByAccounts = "Dashboard_PerformanceByAccounts";
            public const string PerformanceByMedia = "Dashboard_PerformanceByMedia";
            public const string AccountPerformance = "Dashboard_AccountPerformance";
            public const string Impressions = "Dashboard_Impressions";
            public const string Clicks = "Dashboard_Clicks";
            public const string Conversions = "Dashboard_Conversions";
            public const string Cost = "Dashboard_Cost";
            public const string Spent = "Dashboard_Spent";
            public const string AccountName = "Dashboard_AccountName";
        }

        /// <summary>
        /// Performance-by and trends-by label keys plus a tooltip key for the shared dashboard
        /// report control.
        /// </summary>
        public static class DashboardReportControl
        {
            public const string PerformanceByLabel = "DashboardReportControl_PerformanceByLabel";
            public const string TrendsByLabel = "DashboardReportControl_TrendsByLabel";
            public const string ToolTip = "DashboardReportControl_ToolTip";
        }

        /// <summary>
        /// Keys for the account download form. Synchronization.Ribbon.DownloadAccounts below is a
        /// different key, although the names overlap.
        /// </summary>
        public static class DownloadAccounts
        {
            public const string FormText = "DownloadAccounts_FormText";
            public const string SelectAccountsLabel = "DownloadAccounts_SelectAccountsLabel";
            public const string AccountNameColumn = "DownloadAccounts_AccountNameColumn";
            public const string DownloadUndeletedLabel = "DownloadAccounts_DownloadUndeletedLabel";
            public const string AlreadyDownloadedCheckBox = "DownloadAccounts_AlreadyDownloadedCheckBox";
        }

        /// <summary>
        /// Keys for the campaign download form: checkbox captions, a column, a select label and
        /// three link labels.
        /// </summary>
        public static class DownloadCampaigns
        {
            public const string FormText = "DownloadCampaigns_FormText";
            public const string AllCampaignsCheckBox = "DownloadCampaigns_AllCampaignsCheckBox";
            public const string DownloadedCheckBox = "DownloadCampaigns_DownloadedCheckBox";
            public const string SelectedCheckBox = "DownloadCampaigns_SelectedCheckBox";
            public const string CampaignNameColumn = "DownloadCampaigns_CampaignNameColumn";
            public const string SelectLabel = "DownloadCampaigns_SelectLabel";
            public const string ActiveLinkLabel = "DownloadCampaigns_ActiveLinkLabel";
            public const string PausedLinkLabel = "DownloadCampaigns_PausedLinkLabel";
            public const string InvertLinkLabel = "DownloadCampaigns_InvertLinkLabel";
        }

        /// <summary>
        /// Three confirmation keys keep non-real-time, network-specific real-time and general
        /// real-time downloads apart, followed by form, button, column and label keys. If a fetched
        /// confirmation contains placeholders, request it through GetString(name, args).
        /// </summary>
        public static class DownloadPerformance
        {
            public const string RealTimePrompt = "DownloadPerformance_RealTimePrompt";
            public const string ConfirmDownloadNotRealTime = "DownloadPerformance_ConfirmDownloadNotRealTime";
            public const string ConfirmDownloadFacebookRealTime = "DownloadPerformance_ConfirmDownloadFacebookRealTime";
            public const string ConfirmDownloadRealTime = "DownloadPerformance_ConfirmDownloadRealTime";
            public const string FormText = "DownloadPerformance_FormText";
            public const string DownloadButton = "DownloadPerformance_DownloadButton";
            public const string UserNameColumn = "DownloadPerformance_UserNameColumn";
            public const string AccountNameColumn = "DownloadPerformance_AccountNameColumn";
            public const string DateRangeColumn = "DownloadPerformance_DateRangeColumn";
            public const string AccountNameLabel = "DownloadPerformance_AccountNameLabel";
            public const string PromptLabel = "DownloadPerformance_PromptLabel";
        }

        /// <summary>
        /// A single form-text key for the performance download task.
        /// </summary>
        public static class DownloadPerformanceTask
        {
            public const string FormText = "DownloadPerformanceTask_FormText";
        }

        /// <summary>
        /// Labels for new, deleted, updated and total counts in an import summary. The counts
        /// themselves come from callers, for example through GetString(name, args).
        /// </summary>
        public static class ImportSummary
        {
            public const string New = "ImportSummary_New";
            public const string Delete = "ImportSummary_Delete";
            public const string Update = "ImportSummary_Update";
            public const string Total = "ImportSummary_Total";
        }

        /// <summary>
        /// Mixes prefixed and bare values. EmptyUserName, EmptyPassword,
        /// IncorrectUserNameOrPassword and the label, button and prompt keys carry Login_. The
        /// exception and error keys from UsernameAlreadyExistsException through
        /// TheOldPasswordIsIncorrect, and UserNotExistException, are bare names equal to their
        /// member names.
        /// </summary>
        public static class Login
        {
            public const string EmptyUserName = "Login_EmptyUserName";
            public const string EmptyPassword = "Login_EmptyPassword";
            public const string IncorrectUserNameOrPassword = "Login_IncorrectUserNameOrPassword";
            public const string UsernameAlreadyExistsException = "UsernameAlreadyExistsException";
            public const string EmailAlreadyExistsException = "EmailAlreadyExistsException";
            public const string UserIdIsNotExistException = "UserIdIsNotExistException";
            public const string IncorrectUserEmail = "IncorrectUserEmail";
            public const string TheParentIdIsError = "TheParentIdIsError";
            public const string TheOldPasswordIsIncorrect = "TheOldPasswordIsIncorrect";
            public const string UserNameLabel = "Login_UserNameLabel";
            public const string PasswordLabel = "Login_PasswordLabel";
            public const string LoginButton = "Login_LoginButton";
            /// <summary>
            /// EmptyPasswordPrompt and EmptyUserNamePrompt are distinct from EmptyPassword and
            /// EmptyUserName above. Four separate resources cover the two empty-field cases.
            /// </summary>
            public const string EmptyPasswordPrompt = "Login_EmptyPasswordPrompt";
            public const string EmptyUserNamePrompt = "Login_EmptyUserNamePrompt";
            public const string UserNotExistException = "UserNotExistException";
        }

        /// <summary>
        /// Messages for the login sequence. The first seven values follow LoginMessage_ plus the
        /// member name. The last four use names that differ from their members:
        /// LoginErrorFromServer holds LoginMessage_OnlineLoginError, and
        /// LoginErrorDueQuotaIsNotEnough holds LoginMessage_QuotaIsNotEnough.
        /// </summary>
        public static class LoginMessage
        {
            public const string ValidateUser = "LoginMessage_ValidateUser";
            public const string GetAdvertisers = "LoginMessage_GetAdvertisers";
            public const string GetPermissions = "LoginMessage_GetPermissions";
            public const string LoggingOn = "LoginMessage_LoggingOn";
            public const string CancelLogin = "LoginMessage_CancelLogin";
            public const string NoManagedAccount = "LoginMessage_NoManagedAccount";
            public const string SecurityErrorFromServer = "LoginMessage_SecurityErrorFromServer";
            public const string LoginErrorFromServer = "LoginMessage_OnlineLoginError";
            public const string LoginErrorInvalidAccount = "LoginMessage_InvalidAccountError";
            public const string LoginErrorDueQuotaIsNotEnough = "LoginMessage_QuotaIsNotEnough";
            public const string LoginErrorLoginTooManyTimes = "LoginMessage_LoginTooManyTimes";
        }

        /// <summary>
        /// A single title key for the print report view.
        /// </summary>
        public static class PrintReport
        {
            public const string AppTitle = "PrintReport_AppTitle";
        }

        /// <summary>
        /// Ten label keys. SearchDashboardBySearchTypeCardGridTemplate below has the same labels
        /// apart from AccountNameLabel, each under its own class prefix.
        /// </summary>
        public static class SearchDashboardByAccountsCardGridTemplate
        {
            public const string AccountNameLabel = "SearchDashboardByAccountsCardGridTemplate_AccountNameLabel";
            public const string SearchTypeLabel = "SearchDashboardByAccountsCardGridTemplate_SearchTypeLabel";
            public const string ImpressionsLabel = "SearchDashboardByAccountsCardGridTemplate_ImpressionsLabel";
            public const string CPCLabel = "SearchDashboardByAccountsCardGridTemplate_CPCLabel";
            public const string ClicksLabel = "SearchDashboardByAccountsCardGridTemplate_ClicksLabel";
            public const string CTRLabel = "SearchDashboardByAccountsCardGridTemplate_CTRLabel";
            public const string ConversionsLabel = "SearchDashboardByAccountsCardGridTemplate_ConversionsLabel";
            public const string CPALabel = "SearchDashboardByAccountsCardGridTemplate_CPALabel";
            public const string CostLabel = "SearchDashboardByAccountsCardGridTemplate_CostLabel";
            public const string ConversionRateLabel = "SearchDashboardByAccountsCardGridTemplate_ConversionRateLabel";
        }

        /// <summary>
        /// Nine label keys matching the by-accounts template above minus AccountNameLabel, so the
        /// two templates can word the same metric differently.
        /// </summary>
        public static class SearchDashboardBySearchTypeCardGridTemplate
        {
            public const string SearchTypeLabel = "SearchDashboardBySearchTypeCardGridTemplate_SearchTypeLabel";
            public const string ImpressionsLabel = "SearchDashboardBySearchTypeCardGridTemplate_ImpressionsLabel";
            public const string CPCLabel = "SearchDashboardBySearchTypeCardGridTemplate_CPCLabel";
            public const string ClicksLabel = "SearchDashboardBySearchTypeCardGridTemplate_ClicksLabel";
            public const string CTRLabel = "SearchDashboardBySearchTypeCardGridTemplate_CTRLabel";
            public const string ConversionsLabel = "SearchDashboardBySearchTypeCardGridTemplate_ConversionsLabel";
            public const string CPALabel = "SearchDashboardBySearchTypeCardGridTemplate_CPALabel";
            public const string CostLabel = "SearchDashboardBySearchTypeCardGridTemplate_CostLabel";
            public const string ConversionRateLabel = "SearchDashboardBySearchTypeCardGridTemplate_ConversionRateLabel";
        }

        /// <summary>
        /// Indicators holds eight metric keys with the SearchDashboardReportControl_Indicators_
        /// prefix. ToolTip, declared after the nested class, holds a value directly under
        /// SearchDashboardReportControl_. Declaration order has no effect on any value.
        /// </summary>
        public static class SearchDashboardReportControl
        {
            public static class Indicators
            {
                public const string Impressions = "SearchDashboardReportControl_Indicators_Impressions";
                public const string Clicks = "SearchDashboardReportControl_Indicators_Clicks";
                public const string Conversions = "SearchDashboardReportControl_Indicators_Conversions";
                public const string Cost = "SearchDashboardReportControl_Indicators_Cost";
                public const string AverageCPC = "SearchDashboardReportControl_Indicators_AverageCPC";
                public const string CPA = "SearchDashboardReportControl_Indicators_CPA";
                public const string CTR = "SearchDashboardReportControl_Indicators_CTR";
                public const string ConversionRate = "SearchDashboardReportControl_Indicators_ConversionRate";
            }

            public const string ToolTip = "SearchDashboardReportControl_ToolTip";
        }

        /// <summary>
        /// Sixteen label keys. Apart from AccountNameLabel, each one has a counterpart in
        /// SocialDashboardReportControl.Indicators, which has fifteen.
        /// </summary>
        public static class SocialDashboardCardGridTemplate
        {
            public const string AccountNameLabel = "SocialDashboardCardGridTemplate_AccountNameLabel";
            public const string ImpressionsLabel = "SocialDashboardCardGridTemplate_ImpressionsLabel";
            public const string SocialImpressionsLabel = "SocialDashboardCardGridTemplate_SocialImpressionsLabel";
            public const string ClicksLabel = "SocialDashboardCardGridTemplate_ClicksLabel";
            public const string SocialClicksLabel = "SocialDashboardCardGridTemplate_SocialClicksLabel";
            public const string UniqueClicksLabel = "SocialDashboardCardGridTemplate_UniqueClicksLabel";
            public const string ConnectionsLabel = "SocialDashboardCardGridTemplate_ConnectionsLabel";
            public const string ReachLabel = "SocialDashboardCardGridTemplate_ReachLabel";
            public const string FrequencyLabel = "SocialDashboardCardGridTemplate_FrequencyLabel";
            public const string SpentLabel = "SocialDashboardCardGridTemplate_SpentLabel";
            public const string CTRLabel = "SocialDashboardCardGridTemplate_CTRLabel";
            public const string UniqueCTRLabel = "SocialDashboardCardGridTemplate_UniqueCTRLabel";
            public const string ConversionsLabel = "SocialDashboardCardGridTemplate_ConversionsLabel";
            public const string CPALabel = "SocialDashboardCardGridTemplate_CPALabel";
            public const string ConversionRateLabel = "SocialDashboardCardGridTemplate_ConversionRateLabel";
            public const string SocialCTRLabel = "SocialDashboardCardGridTemplate_SocialCTRLabel";
        }

        /// <summary>
        /// PerformanceByAccounts here holds SocialDashboardReportControl_PerformanceByAccounts, a
        /// different key from Dashboard.PerformanceByAccounts.
        /// </summary>
        public static class SocialDashboardReportControl
        {
            public static class Indicators
            {
                public const string Impressions = "SocialDashboardReportControl_Indicators_Impressions";
                public const string SocialImpressions = "SocialDashboardReportControl_Indicators_SocialImpressions";
                public const string Clicks = "SocialDashboardReportControl_Indicators_Clicks";
                public const string SocialClicks = "SocialDashboardReportControl_Indicators_SocialClicks";
                public const string UniqueClicks = "SocialDashboardReportControl_Indicators_UniqueClicks";
                public const string Connections = "SocialDashboardReportControl_Indicators_Connections";
                public const string Reach = "SocialDashboardReportControl_Indicators_Reach";
                public const string Frequency = "SocialDashboardReportControl_Indicators_Frequency";
                public const string Spent = "SocialDashboardReportControl_Indicators_Spent";
                public const string CTR = "SocialDashboardReportControl_Indicators_CTR";
                public const string UniqueCTR = "SocialDashboardReportControl_Indicators_UniqueCTR";
                public const string Conversions = "SocialDashboardReportControl_Indicators_Conversions";
                public const string CPA = "SocialDashboardReportControl_Indicators_CPA";
                public const string ConversionRate = "SocialDashboardReportControl_Indicators_ConversionRate";
                public const string SocialCTR = "SocialDashboardReportControl_Indicators_SocialCTR";
            }

            public const string ToolTip = "SocialDashboardReportControl_ToolTip";
            public const string PerformanceByAccounts = "SocialDashboardReportControl_PerformanceByAccounts";
        }

        /// <summary>
        /// Confirmation, failure and missing-performance message keys, with more keys grouped under
        /// Navigator and Ribbon. For example, Ribbon.DownloadAccounts holds
        /// Synchronization_Ribbon_DownloadAccounts.
        /// </summary>
        public static class Synchronization
        {
            /// <summary>
            /// ConfirmDownloadCampaign and ConfirmDownloadCampaigns differ only by the plural. They
            /// are separate resources, so a caller choosing between one and many campaigns must
            /// pick the right constant.
            /// </summary>
            public const string ConfirmDownloadCampaign = "Synchronization_ConfirmDownloadCampaign";
            public const string ConfirmDownload = "Synchronization_ConfirmDownload";
            public const string ConfirmDownloadCampaigns = "Synchronization_ConfirmDownloadCampaigns";
            public const string FailedToCommunicateWithServer = "Synchronization_FailedToCommunicateWithServer";
            public const string UndownloadedPerformance = "Synchronization_UndownloadedPerformance";
            public const string LoadingPrompt = "Synchronization_LoadingPrompt";
            public const string CannotUpdateRealTimePerformance = "Synchronization_CannotUpdateRealTimePerformance";
            public const string DownloadRealTimeData = "Synchronization_DownloadRealTimeData";
            /// <summary>
            /// NoMissingPerformance and NoMissingPerformanceForSelectedAccounts are separate keys,
            /// as are DownloadMissingPerformance, DownloadRealTimeData and their combined
            /// DownloadRealTimeAndMissingPerformance.
            /// </summary>
            public const string NoMissingPerformance = "Synchronization_NoMissingPerformance";
            public const string DownloadMissingPerformance = "Synchronization_DownloadMissingPerformance";
            public const string DownloadRealTimeAndMissingPerformance = "Synchronization_DownloadRealTimeAndMissingPerformance";
            public const string PerformanceMissing = "Synchronization_PerformanceMissing";
            public const string NoMissingPerformanceForSelectedAccounts = "Synchronization_NoMissingPerformanceForSelectedAccounts";
            public const string DownloadProceedingAccounts = "Synchronization_DownloadProceedingAccounts";
            public const string DownloadAgain = "Synchronization_DownloadAgain";

            /// <summary>
            /// Five download and upload keys at account, campaign and ad group level, under the
            /// Synchronization_Navigator_ prefix.
            /// </summary>
            public static class Navigator
            {
                public const string DownloadAccount = "Synchronization_Navigator_DownloadAccount";
                public const string UploadAccount = "Synchronization_Navigator_UploadAccount";
                public const string DownloadCampaign = "Synchronization_Navigator_DownloadCampaign";
                public const string UploadCampaign = "Synchronization_Navigator_UploadCampaign";
                public const string UploadAdGroup = "Synchronization_Navigator_UploadAdGroup";
            }

            /// <summary>
            /// Four keys under the Synchronization_Ribbon_ prefix. DownloadPerformance here is
            /// distinct from the DownloadPerformance class's keys.
            /// </summary>
            public static class Ribbon
            {
                public const string DownloadAccountsSetting = "Synchronization_Ribbon_DownloadAccountsSetting";
                public const string DownloadAccounts = "Synchronization_Ribbon_DownloadAccounts";
                public const string UploadAccounts = "Synchronization_Ribbon_UploadAccounts";
                public const string DownloadPerformance = "Synchronization_Ribbon_DownloadPerformance";
            }
        }

        /// <summary>
        /// Form, tab page and cancel confirmation keys. Downloading and uploading cancellations
        /// have separate confirmations.
        /// </summary>
        public static class TaskDetailInfo
        {
            public const string FormText = "TaskDetailInfo_FormText";
            public const string InformationTabPage = "TaskDetailInfo_InformationTabPage";
            public const string ErrorMessageTabPage = "TaskDetailInfo_ErrorMessageTabPage";
            public const string ConfirmCancelDownloading = "TaskDetailInfo_ConfirmCancelDownloading";
            public const string ConfirmCancelUploading = "TaskDetailInfo_ConfirmCancelUploading";
        }

        /// <summary>
        /// One key per status text: waiting, cancelling, cancelled, finished, downloading,
        /// uploading and the two failure states. Nothing here ties a key to a task state; callers
        /// choose which one to fetch.
        /// </summary>
        public static class TaskDetailStatus
        {
            public const string Waiting = "TaskDetailStatus_Waiting";
            public const string Cancelled = "TaskDetailStatus_Cancelled";
            public const string Finished = "TaskDetailStatus_Finished";
            public const string Downloading = "TaskDetailStatus_Downloading";
            public const string DownloadFailed = "TaskDetailStatus_DownloadFailed";
            public const string UploadFailed = "TaskDetailStatus_UploadFailed";
            public const string Cancelling = "TaskDetailStatus_Cancelling";
            public const string Uploading = "TaskDetailStatus_Uploading";
        }

        /// <summary>
        /// Keys for the download task view: form text, an expand label, five columns, display names
        /// for five object kinds, progress and two error messages.
        /// </summary>
        public static class TaskDownloadObjectInfo
        {
            public const string FormText = "TaskDownloadObjectInfo_FormText";
            public const string ExpandLabel = "TaskDownloadObjectInfo_ExpandLabel";
            public const string AccountNameColumn = "TaskDownloadObjectInfo_AccountNameColumn";
            public const string StatusColumn = "TaskDownloadObjectInfo_StatusColumn";
            public const string CurrentProgressColumn = "TaskDownloadObjectInfo_CurrentProgressColumn";
            public const string ObjectNameColumn = "TaskDownloadObjectInfo_ObjectNameColumn";
            public const string DateRangeColumn = "TaskDownloadObjectInfo_DateRangeColumn";
            public const string CampaignDisplayName = "TaskDownloadObjectInfo_CampaignDisplayName";
            public const string AdGroupDisplayName = "TaskDownloadObjectInfo_AdGroupDisplayName";
            public const string KeywordsDisplayName = "TaskDownloadObjectInfo_KeywordsDisplayName";
            public const string TextAdsDisplayName = "TaskDownloadObjectInfo_TextAdsDisplayName";
            public const string PlacementsDisplayName = "TaskDownloadObjectInfo_PlacementsDisplayName";
            /// <summary>
            /// Progress here holds TaskDownloadObjectInfo_Progress, separate from
            /// TaskUploadObject.Progress. Any count or percentage filled into this text is supplied
            /// by the caller.
            /// </summary>
            public const string Progress = "TaskDownloadObjectInfo_Progress";
            public const string DownloadError = "TaskDownloadObjectInfo_DownloadError";
            public const string DownloadObjectError = "TaskDownloadObjectInfo_DownloadObjectError";
        }

        /// <summary>
        /// Keys for the upload task view: form text, progress, six object cell captions, an
        /// upload-object caption, two error messages and a validating caption.
        /// </summary>
        public static class TaskUploadObject
        {
            public const string FormText = "TaskUploadObject_FormText";
            public const string Progress = "TaskUploadObject_Progress";
            public const string CampaignCell = "TaskUploadObject_CampaignCell";
            public const string AdGroupCell = "TaskUploadObject_AdGroupCell";
            public const string FBAdGroupCell = "TaskUploadObject_FBAdGroupCell";
            public const string KeywordCell = "TaskUploadObject_KeywordCell";
            public const string TextAdCell = "TaskUploadObject_TextAdCell";
            public const string PlacementCell = "TaskUploadObject_PlacementCell";
            public const string UploadObject = "TaskUploadObject_UploadObject";
            public const string UploadError = "TaskUploadObject_UploadError";
            public const string UpdateObjectError = "TaskUploadObject_UpdateObjectError";
            public const string Validating = "TaskUploadObject_Validating";
        }

        /// <summary>
        /// Form text, a select label and an account name column key for the account upload form.
        /// </summary>
        public static class UploadAccount
        {
            public const string FormText = "UploadAccount_FormText";
            public const string SelectLabel = "UploadAccount_SelectLabel";
            public const string AccountNameColumn = "UploadAccount_AccountNameColumn";
        }

        /// <summary>
        /// Two keys for a not-saved configuration message and a remember-choice option, plus the
        /// Progress group.
        /// </summary>
        public static class UserManager
        {
            public const string ConfigurationNotSave = "UserManager_ConfigurationNotSave";
            public const string RememberMyChoiceThisTime = "UserManager_RememberMyChoiceThisTime";

            /// <summary>
            /// Step keys for a progress display, plus HourFormat, MinuteFormat and SecondFormat. If
            /// those resolve to composite format strings, fetch them with GetString(name, args) so
            /// the placeholders are filled. For example, text {0} h with the argument 2 gives 2 h.
            /// </summary>
            public static class Progress
            {
                public const string PreparingData = "UserManager_Progress_PreparingData";
                public const string InitializingUserList = "UserManager_Progress_InitializingUserList";
                public const string LoadingPermissionInfo = "UserManager_Progress_LoadingPermissionInfo";
                public const string GettingData = "UserManager_Progress_GettingData";
                public const string ApplyPermission = "UserManager_Progress_ApplyPermission";
                public const string ApplyPermissionToUser = "UserManager_Progress_ApplyPermissionToUser";
                public const string SyncAdvertisers = "UserManager_Progress_SyncAdvertisers";
                public const string GettingAdvertiserInfos = "UserManager_Progress_GettingAdvertiserInfos";
                public const string LoadingAccounts = "UserManager_Progress_LoadingAccounts";
                public const string InitializingAccountView = "UserManager_Progress_InitializingAccountView";
                public const string GettingFunctionInfos = "UserManager_Progress_GettingFunctionInfos";
                public const string InitializingFunctionView = "UserManager_Progress_InitializingFunctionView";
                public const string CalcTimeSpan = "UserManager_Progress_CalcTimeSpan";
                public const string TimeQuired = "UserManager_Progress_TimeQuired";
                public const string HourFormat = "UserManager_Progress_HourFormat";
                public const string MinuteFormat = "UserManager_Progress_MinuteFormat";
                public const string SecondFormat = "UserManager_Progress_SecondFormat";
            }
        }

        /// <summary>
        /// Declared directly on SR, so callers write SR.RemoteFailed and so on. Their values are
        /// bare names without any class prefix.
        /// </summary>
        public const string RemoteFailed = "RemoteFailed";
        public const string LoginFailed = "LoginFailed";
        public const string XMLFormatError = "XMLFormatError";
        /// <summary>
        /// Holds the one instance GetString creates on first use. In the code shown it is assigned
        /// only while it is still null, so every static lookup after that goes through the same
        /// object.
        /// </summary>
        private static SR obj;

        /// <summary>
        /// Static entry point: no caller needs its own SR instance. The inherited GetStringCore
        /// does the actual lookup and decides what comes back for a key it cannot find. For
        /// example, GetString(SR.Dashboard.Clicks) asks for the text stored under Dashboard_Clicks.
        /// </summary>
        public static string GetString(string name)
        {
            // Creation is lazy: no instance exists until a string is first requested.
            if (obj == null)
            {
                obj = new SR();
            }
            return obj.GetStringCore(name);
        }

        /// <summary>
        /// Looks up the text for name and formats it with args. A null name, or a lookup that
        /// yields null, returns null without calling string.Format, so callers must be ready for
        /// null. If the key's text were Downloaded {0} of {1}, passing 3 and 5 would return
        /// Downloaded 3 of 5. string.Format throws FormatException when the text uses a placeholder
        /// index beyond the supplied arguments, such as {2} with two of them.
        /// </summary>
        public static string GetString(string name, params object[] args)
        {
            // GetString(name) here binds to the one-parameter overload, because C# prefers a
            // method applicable in its normal form over a params method in expanded form, so this
            // is not a recursive call. The parameter name is reused to hold the looked-up text,
            // which then becomes the format string.
            if (name == null || (name = GetString(name)) == null)
            {
                return null;
            }
            return string.Format(name, args);
        }

        /// <summary>
        /// Returns the base class's path with a Crossover segment appended through Path.Combine,
        /// which inserts a directory separator when one is needed; a base path of Strings becomes
        /// Strings\Crossover on Windows. Because this is an override, base-class code that calls
        /// GetPath on an SR instance receives the extended path.
        /// </summary>
        public override string GetPath()
        {
            return System.IO.Path.Combine(base.GetPath(), "Crossover");
        }
    }
}
