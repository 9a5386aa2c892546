/*
 * Maps readable constant names to resource key strings and looks up the localized text for those
 * keys. The public constants are grouped into nested static classes by screen or feature, and
 * several groups hold the same key string, so they resolve to the same text. Lookups go through
 * one lazily created SR instance kept in a static field, which hands each key to the inherited
 * GetStringCore. The formatting overload resolves the key first, gives up with null when nothing
 * comes back, and otherwise passes the text and arguments to String.Format. GetPath adds a Phoenix
 * subfolder to the base path.
 */
using System;

namespace VeldaBex.Concert.StringManagement.Phoenix
{
    /// <summary>
    /// Provide methods to access the string resources defined by Phoenix UI.
    /// </summary>
    public class SR : BusinessSR
    {
        #region String Resource Name constants for localization and set the SR keys

        /// <summary>
        /// Top-level key that is separate from AdColumn.CampaignName ("AdColumn_CampaignName"). A
        /// caller inside a nested class that writes CampaignName gets the nested member, so qualify
        /// as SR.CampaignName when the top-level key is meant. Every member here is a const, so
        /// other assemblies compile the literal into their own code and must be rebuilt when a
        /// value changes.
        /// </summary>
        public const string CampaignName = "Campaign_Name";

        #region Campaign Status constant
        /// <summary>
        /// These three keys have no prefix, unlike almost every other key here. Enabled is a
        /// different key from Common.Enabled ("Common_Enabled"). The "Unlimited" key is also the
        /// value of Editor.CampaignEditor.CampaignDailyBudgetInputDefault.
        /// </summary>
        public const string Enabled = "Enabled";
        public const string Paused = "Paused";
        public const string Unlimited = "Unlimited";
        /// <summary>
        /// These two keys are declared at the top level but carry the Common_ prefix. A new key
        /// added to the Common class must not reuse either string, or the two names will fetch the
        /// same text.
        /// </summary>
        public const string NoSetDescription = "Common_NoSetDescription";
        public const string SetCountDescription = "Common_SetCountDescription";
        #endregion

        #endregion

        #region Singleton
        /// <summary>
        /// The one instance behind both static GetString overloads. It is created on first use and
        /// never replaced, so every later lookup reuses it. Because it is an SR and not a plain
        /// BusinessSR, the GetPath override is the one that answers on this object.
        /// </summary>
        private static SR obj;

        /// <summary>
        /// To get the string resource base on name.
        /// <para>if can not find the string, return null.</para>
        /// </summary>
        public static string GetString(string name)
        {
            // Creates the instance on the first call, which ensures obj is not null before
            // GetStringCore runs. After that the check is false and the existing instance is
            // reused.
            if (obj == null)
            {
                obj = new SR();
            }
            // Passes the result of GetStringCore straight back, a null included. The formatting
            // overload below relies on that null to tell a missing key from a found one.
            return obj.GetStringCore(name);
        }

        /// <summary>
        /// To get the string resource base on name.
        /// <para>if can not find the string, return null.</para>
        /// </summary>
        public static string GetString(string name, params object[] args)
        {
            // The name parameter is reused to hold the resolved text. A null key returns null
            // before any lookup, and so does a key that resolves to null. The inner
            // GetString(name) call binds to the one-argument overload, because C# prefers the
            // normal form over an empty params expansion, so this method does not call itself.
            // Trace: name "X" resolves to null, so the method returns null without formatting;
            // name "Y" resolves to text, so formatting follows.
            if (name == null || (name = GetString(name)) == null)
            {
                return null;
            }
            // Formats the resolved text with args. For example, a text of "{0} items" with args {
            // 3 } gives "3 items". String.Format throws FormatException when the text refers to an
            // index past the end of args, such as "{1}" with one argument. It throws
            // ArgumentNullException when args itself is null.
            return String.Format(name, args);
        }

        #endregion

        #region Override BusinessSR method

        /// <summary>
        /// Overrides the base path so this instance reads from a subfolder named by
        /// BusinessSR.Phoenix under whatever path the base class gives.
        /// </summary>
        public override string GetPath()
        {
            // Path.Combine joins the two parts with a directory separator. If the second part is
            // an absolute path, Combine returns that part alone. If either part is null, it throws
            // ArgumentNullException.
            return System.IO.Path.Combine(base.GetPath(), BusinessSR.Phoenix);
        }

        #endregion
        
        /// <summary>
        /// define account column strings
        /// </summary>
        public static class AccountColumn
        {
            //for account column header and toolTip
            public const string Name = "AccountColumn_Name";
            /// <summary>
            /// Keys here follow the pattern "AccountColumn_" plus the member name, and they cover
            /// the status and performance metrics of the account grid. ImportExport.AccountName
            /// reuses the Name key of this class.
            /// </summary>
            public const string Status = "AccountColumn_Status";
            public const string Balance = "AccountColumn_Balance";
            public const string Quota = "AccountColumn_Quota";
            public const string Clicks = "AccountColumn_Clicks";
            public const string Impressions = "AccountColumn_Impressions";
            public const string Conversions = "AccountColumn_Conversions";
            public const string TotalCost = "AccountColumn_TotalCost";
            public const string AveragePosition = "AccountColumn_AveragePosition";
            public const string Revenue = "AccountColumn_Revenue";
            public const string CTR = "AccountColumn_CTR";
            public const string CPC = "AccountColumn_CPC";
            public const string ConversionRate = "AccountColumn_ConversionRate";
            public const string CostPerConversion = "AccountColumn_CostPerConversion";
        }

        /// <summary>
        /// Holds the same metric names as AccountColumn, with the AdColumn_ prefix, plus ad text
        /// and group fields. ImportExport's Ad* title, description, and URL columns resolve through
        /// the same keys, so their headers change when this text changes.
        /// </summary>
        public static class AdColumn
        {
            //for ad column header and toolTip
            public const string CampaignName = "AdColumn_CampaignName";
            public const string AdGroupName = "AdColumn_AdGroupName";
            public const string AdGroupStatus = "AdColumn_AdGroupStatus";
            public const string Title = "AdColumn_Title";
            public const string Description1 = "AdColumn_Description1";
            public const string Description2 = "AdColumn_Description2";
            public const string LinkUrl = "AdColumn_LinkUrl";
            public const string ShowUrl = "AdColumn_ShowUrl";
            public const string Status = "AdColumn_Status";
            public const string Pause = "AdColumn_Pause";
            public const string Clicks = "AdColumn_Clicks";
            public const string Impressions = "AdColumn_Impressions";
            public const string Conversions = "AdColumn_Conversions";
            public const string TotalCost = "AdColumn_TotalCost";
            public const string AveragePosition = "AdColumn_AveragePosition";
            public const string Revenue = "AdColumn_Revenue";
            public const string CTR = "AdColumn_CTR";
            public const string CPC = "AdColumn_CPC";
            public const string ConversionRate = "AdColumn_ConversionRate";
            public const string CostPerConversion = "AdColumn_CostPerConversion";
        }

        /// <summary>
        /// Keys for the fields of the ad property panel. They are distinct from the AdColumn keys
        /// of the same names, so the panel and the grid can hold different text.
        /// </summary>
        public static class AdProperty
        {
            //for fields in ad property header and toolTip
            public const string Title = "AdProperty_Title";
            public const string Description1 = "AdProperty_Description1";
            public const string Description2 = "AdProperty_Description2";
            public const string LinkUrl = "AdProperty_LinkUrl";
            public const string ShowUrl = "AdProperty_ShowUrl";
        }

        /// <summary>
        /// Ad status texts. These are separate from KeywordCommon's Eligible, ToBeActivated, and
        /// UnderReview keys, even where the member names match.
        /// </summary>
        public static class AdStatus
        {
            //for ad status
            public const string Eligible = "AdStatus_Eligible";
            public const string CreativePaused = "AdStatus_CreativePaused";
            public const string Disapproved = "AdStatus_Disapproved";
            public const string ToBeActivated = "AdStatus_ToBeActivated";
            public const string UnderReview = "AdStatus_UnderReview";
        }

        /// <summary>
        /// Display names for the bulk operations. Keys.AdvanceEditing_ChangeBid holds the same
        /// string as ChangeBid, so both resolve to one resource.
        /// </summary>
        public static class AdvanceEditing
        {
            //for bulk operation field display name
            public const string ReplaceText = "AdvanceEditing_ReplaceText";
            public const string AppendText = "AdvanceEditing_AppendText";
            public const string ChangeBid = "AdvanceEditing_ChangeBid";
            public const string ChangeURL = "AdvanceEditing_ChangeURL";
        }

        /// <summary>
        /// define AdvancedChangeUrl Form strings
        /// </summary>
        public static class AdvancedChangeUrl
        {
            /// <summary>
            /// Texts for the advanced URL change form: one for when nothing is found and one to
            /// confirm the change.
            /// </summary>
            public const string ItemNotFound = "AdvancedChangeUrl_ItemNotFound";
            public const string ConfirmChangeUrl = "AdvancedChangeUrl_ConfirmChangeUrl";
        }

        /// <summary>
        /// Keys for message-box titles raised when posted keywords are edited or replaced.
        /// </summary>
        public static class AdvancedEdit
        {
            //for some "MessageBox"
            public const string CannotModifyPostedKeywordTitle = "AdvancedEdit_CannotModifyPostedKeywordTitle";
            public const string CannotReplacePostedKeywordTitle = "AdvancedEdit_CannotReplacePostedKeywordTitle";
        }

        /// <summary>
        /// Keys for the advanced replace-text flow: item not found, confirm replace, and confirm
        /// create-and-replace.
        /// </summary>
        public static class AdvancedReplaceText
        {
            //for some strings
            public const string ItemNotFound = "AdvancedReplaceText_ItemNotFound";
            public const string ConfirmReplace = "AdvancedReplaceText_ConfirmReplace";
            public const string ConfirmCreateAndReplace = "AdvancedReplaceText_ConfirmCreateAndReplace";
        }

        #region class Common
        /// <summary>
        /// Shared labels used across several editors and grids. The nested AdGroupCommon,
        /// CampaignCommon, and KeywordCommon classes have their own key prefixes and do not use
        /// Common_.
        /// </summary>
        public static class Common
        {
            public const string NotSetted = "Common_NotSetted";
            /// <summary>
            /// Resolves the "Common_Pause" key. Editor.CampaignEditor.EnableOrDisalbeLable and
            /// Editor.KeywordEditor.EnableOrDisable hold the same key, so all three show one text.
            /// </summary>
            public const string EnableOrDisable = "Common_Pause";
            public const string StatusEnable = "Common_StatusEnable";
            public const string StatusDisable = "Common_StatusDisable";
            public const string Enabled = "Common_Enabled";
            public const string Disabled = "Common_Disabled";

            #region MatchType Label
            /// <summary>
            /// Match type labels. KeywordEditor.MatchTypePhrase, MatchTypeExact, and MatchTypeBroad
            /// carry these same key strings, and AbroadMatch resolves the "Common_MatchTypeBroad"
            /// key.
            /// </summary>
            public const string PhraseMatch = "Common_MatchTypePhrase";
            public const string ExactMatch = "Common_MatchTypeExact";
            public const string AbroadMatch = "Common_MatchTypeBroad";
            #endregion

            #region CreativeDisplayStyle Label
            /// <summary>
            /// Labels for the two creative display style options.
            /// CampaignEditor.CreativeDisplayStyleLabel is the separate caption for the field
            /// itself.
            /// </summary>
            public const string CreativeDisplayStyleOpt = "Common_CreativeDisplayStyleOpt";
            public const string CreativeDisplayStypeLoop = "Common_CreativeDisplayStyleLoop";
            #endregion


            #region AdGroup Common
            /// <summary>
            /// adGroup status strings
            /// </summary>
            public static class AdGroupCommon
            {
                /// <summary>
                /// Ad group status texts, reached as SR.Common.AdGroupCommon. Their keys use the
                /// AdGroupCommon_ prefix, not Common_.
                /// </summary>
                public const string Eligible = "AdGroupCommon_Eligible";
                public const string AdGroupsPaused = "AdGroupCommon_AdGroupsPaused";
                public const string CampaignPaused = "AdGroupCommon_CampaignPaused";
            }
            #endregion

            #region Campaign Common
            /// <summary>
            /// campaign status strings
            /// </summary>
            public static class CampaignCommon
            {
                /// <summary>
                /// Campaign status and option texts. UseAccountRegionTarget is a different key from
                /// CampaignEditor.UseAccountRegion.
                /// </summary>
                public const string CampaignStatusEnable = "CampaignCommon_CampaignStatusEnable";
                public const string CampaignStatusDisable = "CampaignCommon_CampaignStatusDisable";
                public const string ScheduleNotSet = "CampaignCommon_ScheduleNotSet";
                public const string Eligible = "CampaignCommon_Eligible";
                public const string Pending = "CampaignCommon_Pending";
                public const string Paused = "CampaignCommon_Paused";
                public const string CampaignBudgetHasRunOut = "CampaignCommon_CampaignBudgetHasRunOut";
                public const string AccountBudgetHasRunOut = "CampaignCommon_AccountBudgetHasRunOut";
                public const string UseAccountRegionTarget = "CampaignCommon_UseAccountRegionTarget";
            }
            #endregion

            #region Keyword Common
            /// <summary>
            /// keyword status strings
            /// </summary>
            public static class KeywordCommon
            {
                /// <summary>
                /// Keyword status texts. They are kept apart from the AdStatus keys, so keywords
                /// and ads can use different wording for the same state names.
                /// </summary>
                public const string Eligible = "KeywordCommon_Eligible";
                public const string Paused = "KeywordCommon_Paused";
                public const string Disapproved = "KeywordCommon_Disapproved";
                public const string InvalidSearch = "KeywordCommon_InvalidSearch";
                public const string ToBeActivated = "KeywordCommon_ToBeActivated";
                public const string UnderReview = "KeywordCommon_UnderReview";
                public const string LowSearchVolume = "KeywordCommon_LowSearchVolume";
            }
            #endregion

        }
        #endregion

        #region class Controls
        /// <summary>
        /// strings for some ribbon control
        /// </summary>
        public static class Controls
        {
            /// <summary>
            /// Shared button keys. ExcludedIPsForm and NagativeSettingForm repeat "Controls_OK" and
            /// "Controls_Cancel" under their own OK and Cancel names, so every dialog here shows
            /// the same button text.
            /// </summary>
            public const string ControlsOK = "Controls_OK";
            public const string ControlsCancel = "Controls_Cancel";

            public static class BudgetEdit
            {
                /// <summary>
                /// Budget editing keys. They use the BudgetEdit_ prefix, not the Controls_ prefix
                /// of the other members of this class.
                /// </summary>
                public const string AccountBudgetLabel = "BudgetEdit_AccountBudgetLabel";
                public const string ModifyLinkLabel = "BudgetEdit_ModifyLinkLabel";
                public const string BudgetNotSet = "BudgetEdit_BudgetNotSet";
                public const string ModifyBudget = "BudgetEdit_ModifyBudget";
                public const string BudgetFormat = "BudgetEdit_BudgetFormat";
            }

            public static class ExcludedIPsForm
            {
                /// <summary>
                /// Title and description keys for the excluded IP form. The title and description
                /// keys carry the "Controls_ExcludedIPsForm_" prefix.
                /// </summary>
                public const string FormTitle = "Controls_ExcludedIPsForm_Title";
                public const string FormDescription = "Controls_ExcludedIPsForm_Desc";
                public const string OK = "Controls_OK";
                public const string Cancel = "Controls_Cancel";
            }

            public static class NagativeSettingForm
            {
                /// <summary>
                /// Keys for the negative keyword settings form. Lookup matches each literal as a
                /// whole, so the resource file must use exactly the strings written here, including
                /// the title key's prefix, which differs from the other three.
                /// </summary>
                public const string FormTitle = "Controls_NagativForm_Title";
                public const string FormDescription = "Controls_NagativeForm_Description";
                public const string NagativeKeyword = "Controls_NagativeForm_NagativeKeyword";
                public const string ExactNagativeKeyword = "Controls_NagativeForm_ExactNagativeKeyword";
                public const string OK = "Controls_OK";
                public const string Cancel = "Controls_Cancel";
            }

            public static class RegionTargetEdit
            {
                /// <summary>
                /// Options for the region target editor: all regions, specific regions, or inherit
                /// from the account.
                /// </summary>
                public const string AllRegions = "RegionTargetEdit_AllRegions";
                public const string SpecificRegions = "RegionTargetEdit_SpecificRegions";
                public const string InheritFromAccount = "RegionTargetEdit_InheritFromAccount";
            }
        }
        #endregion


        /// <summary>
        /// define custom column filter strings
        /// </summary>
        public static class CustomColumnFilter
        {
            //for filter name
            public const string Contains = "CustomColumnFilter_Contains";
            /// <summary>
            /// Names of the text filter operators. TooManyTexts and MaxTextPrompt are prompt texts,
            /// not operators.
            /// </summary>
            public const string NotContains = "CustomColumnFilter_NotContains";
            public const string Equal = "CustomColumnFilter_Equal";
            public const string Unequal = "CustomColumnFilter_Unequal";
            public const string StartsWith = "CustomColumnFilter_StartsWith";
            public const string EndsWith = "CustomColumnFilter_EndsWith";
            public const string TooManyTexts = "CustomColumnFilter_TooManyTexts";
            public const string MaxTextPrompt = "CustomColumnFilter_MaxTextPrompt";

        }

        public static class DetailPerformanceApp
        {
            /// <summary>
            /// Keys for the detail performance view. Total resolves a key with the DetailReport_
            /// prefix, not DetailPerformanceApp_.
            /// </summary>
            public const string Name = "DetailPerformanceApp_Name";
            public const string CostPerClick = "DetailPerformanceApp_CostPerClick";
            public const string Total = "DetailReport_Total";
        }

        #region class Editing
        /// <summary>
        /// all strings in ribbon control
        /// </summary>
        public static class Editing
        {
            /// <summary>
            /// Ribbon command texts. Import, Export, and their keyword and text-ad variants use the
            /// RibbonText_ prefix. The performance export entries use Editing_.
            /// </summary>
            public const string Copy = "Editing_Copy";
            public const string DeepCopy = "Editing_DeepCopy";
            public const string Paste = "Editing_Paste";
            public const string Delete = "Editing_Delete";
            /// <summary>
            /// Ribbon import and export keys. These are separate from AdEditing.Import and
            /// AdEditing.Export ("AdEditing_Import" and "AdEditing_Export").
            /// </summary>
            public const string Import = "RibbonText_Import";
            public const string ImportKeyword = "RibbonText_ImportKeyword";
            public const string ImportTextAd = "RibbonText_ImportTextAd";
            public const string Export = "RibbonText_Export";
            public const string ExportKeyword = "RibbonText_ExportKeyword";
            public const string ExportTextAd = "RibbonText_ExportTextAd";
            public const string ExportAdPerformance = "Editing_ExportAdPerformance";
            public const string ExportKeywordPerformance = "Editing_ExportKeywordPerformance";
            #region AccountEditing
            public static class AccountEditing
            {
                /// <summary>
                /// Key for the account content name, reached as SR.Editing.AccountEditing.
                /// </summary>
                public const string AccountContentName = "AccountEditing_AccountContentName";
            }
            #endregion
            #region AdEditing
            /// <summary>
            /// strings for ad buttons
            /// </summary>
            public static class AdEditing
            {
                /// <summary>
                /// AdContentName resolves a key with the AccountEditing_ prefix, while the rest of
                /// this class uses AdEditing_.
                /// </summary>
                public const string AdContentName = "AccountEditing_AdContentName";
                public const string AddAd = "AdEditing_AddAd";
                public const string ReplaceText = "AdEditing_ReplaceText";
                public const string AppendText = "AdEditing_AppendText";
                public const string AdvancedUrlChanges = "AdEditing_AdvancedUrlChanges";
                public const string Validate = "AdEditing_Validate";
                public const string Revert = "AdEditing_Revert";
                public const string Import = "AdEditing_Import";
                public const string Export = "AdEditing_Export";
                public const string ExportDailyPerformance = "AdEditing_ExportDailyPerformance";
            }
            #endregion

            #region AdGroupEditing
            /// <summary>
            /// strings for adGroup buttons
            /// </summary>
            public static class AdGroupEditing
            {
                /// <summary>
                /// Ad group ribbon texts. Revert resolves "AdGroupEditing_RevertAdGroup", which is
                /// a different resource from the Revert keys of the other editing classes.
                /// </summary>
                public const string AdGroupContentRibbonTitle = "AdGroupEditing_AdGroupContentRibbonTitle";
                public const string AdGroupContentName = "AdGroupEditing_AdGroupContentName";
                public const string AddAdGroup = "AdGroupEditing_AddAdGroup";
                public const string DeleteAdGroup = "AdGroupEditing_DeleteAdGroup";
                public const string Revert = "AdGroupEditing_RevertAdGroup";
                public const string AdGroupName = "AdGroupEditing_AdGroupName";
            }
            #endregion

            #region CampaignEditing
            /// <summary>
            /// strings for campaign buttons
            /// </summary>
            public static class CampaignEditing
            {
                /// <summary>
                /// Campaign ribbon texts, including the keys for uploading and downloading
                /// campaigns.
                /// </summary>
                public const string CampaignContentRibbonTitle = "CampaignEditing_CampaignContentRibbonTitle";
                public const string CampaignContentName = "CampaignEditing_CampaignContentName";
                public const string AddCampaign = "CampaignEditing_AddCampaign";
                public const string DeleteCampaign = "CampaignEditing_DeleteCampaign";
                public const string Revert = "CampaignEditing_RevertCampaign";
                public const string UploadCampaign = "CampaignEditing_UploadCampaign";
                public const string DownloadCampaign = "CampaignEditing_DownloadCampaign";

            }
            #endregion

            #region KeywordEditing
            /// <summary>
            /// strings for keyword buttons
            /// </summary>
            public static class KeywordEditing
            {
                /// <summary>
                /// Keyword ribbon texts. Revert resolves "KeywordEditing_RevertKeyword".
                /// </summary>
                public const string KeywordContentRibbonTitle = "KeywordEditing_KeywordContentRibbonTitle";
                public const string KeywordContentName = "KeywordEditing_KeywordContentName";
                public const string AddKeyword = "KeywordEditing_AddKeyword";
                public const string DeleteKeyword = "KeywordEditing_DeleteKeyword";
                public const string Revert = "KeywordEditing_RevertKeyword";
                public const string InheritPrice = "KeywordEditing_InheritPrice";
                public const string AddToAutoBid = "KeywordEditing_AddToAutoBid";
            }
            #endregion
        }
        #endregion        

        #region class Editor
        /// <summary>
        /// strings for Editors
        /// </summary>
        public static class Editor
        {
            /// <summary>
            /// Editor-wide keys. The "Editor_Modify", "Editor_Name", and "Editor_DefaultInputUrl"
            /// strings are repeated in the nested editor classes. Keys.Editor_Various is the same
            /// key as Various.
            /// </summary>
            public const string EditorModify = "Editor_Modify";
            public const string Name = "Editor_Name";
            public const string Various = "Editor_Various";
            public const string DefaultInputUrl = "Editor_DefaultInputUrl";

            /// <summary>the name set for the Ad EditingView
            /// </summary>
            public static class AdEditor
            {
                /// <summary>
                /// Default input texts for the ad editor. DefaultInputUrl here resolves the same
                /// "Editor_DefaultInputUrl" key as Editor.DefaultInputUrl.
                /// </summary>
                public const string DefaultInputTitle = "AdEditor_DefalutInputTitle";
                public const string DefaultInputDescription = "AdEditor_DefaultInputDescription";
                public const string DefaultInputUrl = "Editor_DefaultInputUrl";
                public const string DefaultInputShowUrl = "AdEditor_DefaultInputShowUrl";
            }


            public static class AdGroupEditor
            {
                /// <summary>
                /// Keys.AdGroupEditor_DefaultInputName holds this same key string.
                /// </summary>
                public const string DefaultInputName = "AdGroupEditor_DefaultInputName";
            }

            /// <summary>
            /// which sets for CampaignEdtor
            /// </summary>
            public static class CampaignEditor
            {
                /// <summary>
                /// Labels and defaults for the campaign editor. Its several "Modify" members all
                /// resolve the shared "Editor_Modify" key.
                /// </summary>
                public const string CampaignNameLabel = "CampaignEditor_NameLabel";
                public const string CampaignNameInputDefault = "CampaignEditor_DefaultNameInput";
                public const string CampaignDailyBudgetLabel = "CampaignEditor_DailyBudgetLabel";
                /// <summary>
                /// The default for the daily budget input resolves the bare "Unlimited" key, the
                /// same key as SR.Unlimited, not a CampaignEditor_ key.
                /// </summary>
                public const string CampaignDailyBudgetInputDefault = "Unlimited";
                public const string CampaignPublishPeriodLabel = "CampaignEditor_PublishPeriodLabel";
                public const string CampaignPublishPeriodAllLabel = "CampaignEditor_PublishPeriodAllLabel";
                /// <summary>
                /// This and the other Modify members of this class all hold "Editor_Modify", which
                /// is the value of Editor.EditorModify.
                /// </summary>
                public const string CampaignPublishPeriodModify = "Editor_Modify";
                public const string CampaignNagativeKeywordLabel = "CampaignEditor_NagativeKeywordLabel";
                public const string CampaignNagativeModify = "Editor_Modify";
                public const string CampaignPublishRegion = "CampaignEditor_PublishRegion";
                public const string CampaignPublishRegionAsAccount = "CampaignEditor_PublishRegionAsAccount";
                public const string CampaignPublishRegionModify = "Editor_Modify";
                public const string ExcludedIP = "CampaignEditor_ExludeIP";
                public const string ExcludedIPModify = "Editor_Modify";
                /// <summary>
                /// Resolves "Common_Pause", the same key as Common.EnableOrDisable.
                /// </summary>
                public const string EnableOrDisalbeLable = "Common_Pause";
                public const string EnableOption ="CampaignEditor_EnableOption";
                public const string DisableOption="CampaignEditor_DisableOption";
                public const string CreativeDisplayStyleLabel = "CampaignEditor_CreativeDisplayStyleLabel";

                /// <summary>
                /// Separate from CampaignCommon.UseAccountRegionTarget, so the editor and the
                /// status texts can differ.
                /// </summary>
                public const string UseAccountRegion = "CampaignEditor_UseAccountRegion";
            }

            /// <summary>
            /// which sets for KeywordEditor
            /// </summary>
            public static class KeywordEditor
            {
                /// <summary>
                /// keyword default input in add mode
                /// </summary>
                public const string DefaultInputName = "KeywordEditor_DefaultInputName";
                /// <summary>
                /// Keyword editor labels. Most reuse keys from Editor or Common, so text changes
                /// made there also show up here.
                /// </summary>
                public const string DefaultInputUrl = "Editor_DefaultInputUrl";
                public const string KeywordStatus = "KeywordEditor_KeywordStatus";
                public const string Name = "Editor_Name";
                public const string MatchTypeLable = "KeywordEditor_MatchTypeLable";
                public const string LinkUrlLabel = "KeywordEditor_LinkUrl";
                /// <summary>
                /// Same three keys as Common.PhraseMatch, Common.ExactMatch, and
                /// Common.AbroadMatch.
                /// </summary>
                public const string MatchTypePhrase = "Common_MatchTypePhrase";
                public const string MatchTypeExact = "Common_MatchTypeExact";
                public const string MatchTypeBroad = "Common_MatchTypeBroad";
                public const string QualityScore = "KeywordEditor_QualityScore";
                public const string EnableOrDisable = "Common_Pause";
                public const string Bid = "KeywordEditor_Bid";
            }
        }
        #endregion

        #region class ExportObjects
        /// <summary>
        /// strings for export objects form
        /// </summary>
        public static class ExportObjects
        {
            /// <summary>
            /// for ad format
            /// </summary>
            public static class Ad
            {
                /// <summary>
                /// Prompts for exporting ads: one for exporting the selected ads, one for exporting
                /// all ads, and one for each empty case.
                /// </summary>
                public const string Title = "ExportObjects_Ad_Title";
                public const string PromptExportSelected = "ExportObjects_Ad_PromptExportSelected";
                public const string PromptNoAdSelected = "ExportObjects_Ad_PromptNoAdSelected";
                public const string PromptExportAll = "ExportObjects_Ad_PromptExportAll";
                public const string PromptNoAdExists = "ExportObjects_Ad_PromptNoAdExists";
            }

            /// <summary>
            /// for ad group format
            /// </summary>
            public static class AdGroup
            {
                /// <summary>
                /// The ad group export has no Title key. It offers keyword and ad exports for both
                /// the selected groups and all groups.
                /// </summary>
                public const string PromptExportKeywordsOfSelected = "ExportObjects_AdGroup_PromptExportKeywordsOfSelected";
                public const string PromptExportAdsOfSelected = "ExportObjects_AdGroup_PromptExportAdsOfSelected";
                public const string PromptNoAdGroupSelected = "ExportObjects_AdGroup_PromptNoAdGroupSelected";
                public const string PromptExportKeywordsOfAll = "ExportObjects_AdGroup_PromptExportKeywordsOfAll";
                public const string PromptExportAdsOfAll = "ExportObjects_AdGroup_PromptExportAdsOfAll";
                public const string PromptNoAdGroupExists = "ExportObjects_AdGroup_PromptNoAdGroupExists";
            }

            /// <summary>
            /// for campaign format
            /// </summary>
            public static class Campaign
            {
                /// <summary>
                /// Campaign export prompts, in the same selected, all, and none pattern as AdGroup,
                /// with the ExportObjects_Campaign_ prefix.
                /// </summary>
                public const string PromptExportAdsOfSelected = "ExportObjects_Campaign_PromptExportAdsOfSelected";
                public const string PromptExportKeywordsOfSelected = "ExportObjects_Campaign_PromptExportKeywordsOfSelected";
                public const string PromptNoCampaignSelected = "ExportObjects_Campaign_PromptNoCampaignSelected";
                public const string PromptExportAdsOfAll = "ExportObjects_Campaign_PromptExportAdsOfAll";
                public const string PromptExportKeywordsOfAll = "ExportObjects_Campaign_PromptExportKeywordsOfAll";
                public const string PromptNoCampaignExists = "ExportObjects_Campaign_PromptNoCampaignExists";
            }

            /// <summary>
            /// for keyword format
            /// </summary>
            public static class Keyword
            {
                /// <summary>
                /// Keyword export prompts. Its member names match the Ad class, with the
                /// ExportObjects_Keyword_ prefix.
                /// </summary>
                public const string Title = "ExportObjects_Keyword_Title";
                public const string PromptExportSelected = "ExportObjects_Keyword_PromptExportSelected";
                public const string PromptNoKeywordSelected = "ExportObjects_Keyword_PromptNoKeywordSelected";
                public const string PromptExportAll = "ExportObjects_Keyword_PromptExportAll";
                public const string PromptNoKeywordExists = "ExportObjects_Keyword_PromptNoKeywordExists";
            }
        }
        #endregion

        #region class ExportPerformance
        /// <summary>
        /// strings for export performance form
        /// </summary>
        public static class ExportPerformance
        {
            /// <summary>
            /// for ad format
            /// </summary>
            public static class Ad
            {
                /// <summary>
                /// ExportPerformance uses the same nested class and member names as ExportObjects.
                /// Only the ExportPerformance_ prefix differs, so write the outer class in full to
                /// pick the right form.
                /// </summary>
                public const string Title = "ExportPerformance_Ad_Title";
                public const string PromptExportSelected = "ExportPerformance_Ad_PromptExportSelected";
                public const string PromptNoAdSelected = "ExportPerformance_Ad_PromptNoAdSelected";
                public const string PromptExportAll = "ExportPerformance_Ad_PromptExportAll";
                public const string PromptNoAdExists = "ExportPerformance_Ad_PromptNoAdExists";
            }

            /// <summary>
            /// for ad group format
            /// </summary>
            public static class AdGroup
            {
                /// <summary>
                /// Performance export prompts for ad groups. The keys match ExportObjects.AdGroup
                /// except for the prefix.
                /// </summary>
                public const string PromptExportKeywordsOfSelected = "ExportPerformance_AdGroup_PromptExportKeywordsOfSelected";
                public const string PromptExportAdsOfSelected = "ExportPerformance_AdGroup_PromptExportAdsOfSelected";
                public const string PromptNoAdGroupSelected = "ExportPerformance_AdGroup_PromptNoAdGroupSelected";
                public const string PromptExportKeywordsOfAll = "ExportPerformance_AdGroup_PromptExportKeywordsOfAll";
                public const string PromptExportAdsOfAll = "ExportPerformance_AdGroup_PromptExportAdsOfAll";
                public const string PromptNoAdGroupExists = "ExportPerformance_AdGroup_PromptNoAdGroupExists";
            }

            /// <summary>
            /// for campaign format
            /// </summary>
            public static class Campaign
            {
                /// <summary>
                /// Performance export prompts for campaigns, with the ExportPerformance_Campaign_
                /// prefix.
                /// </summary>
                public const string PromptExportAdsOfSelected = "ExportPerformance_Campaign_PromptExportAdsOfSelected";
                public const string PromptExportKeywordsOfSelected = "ExportPerformance_Campaign_PromptExportKeywordsOfSelected";
                public const string PromptNoCampaignSelected = "ExportPerformance_Campaign_PromptNoCampaignSelected";
                public const string PromptExportAdsOfAll = "ExportPerformance_Campaign_PromptExportAdsOfAll";
                public const string PromptExportKeywordsOfAll = "ExportPerformance_Campaign_PromptExportKeywordsOfAll";
                public const string PromptNoCampaignExists = "ExportPerformance_Campaign_PromptNoCampaignExists";
            }

            /// <summary>
            /// for keyword format
            /// </summary>
            public static class Keyword
            {
                /// <summary>
                /// Performance export prompts for keywords, with the ExportPerformance_Keyword_
                /// prefix.
                /// </summary>
                public const string Title = "ExportPerformance_Keyword_Title";
                public const string PromptExportSelected = "ExportPerformance_Keyword_PromptExportSelected";
                public const string PromptNoKeywordSelected = "ExportPerformance_Keyword_PromptNoKeywordSelected";
                public const string PromptExportAll = "ExportPerformance_Keyword_PromptExportAll";
                public const string PromptNoKeywordExists = "ExportPerformance_Keyword_PromptNoKeywordExists";
            }
        }
        #endregion

        #region class Filter
        /// <summary>
        /// to get the string resources for filters
        /// </summary>
        public static class Filter
        {
            #region class FieldObject
            /// <summary>
            /// to get the string resources of caption of fields in grid columns
            /// </summary>
            public static class FieldObject
            {
                /// <summary>
                /// Captions for the fields that can be filtered, reached as SR.Filter.FieldObject.
                /// </summary>
                public const string CampaignName = "Filter_FieldObject_CampaignName";
                public const string AdGroupName = "Filter_FieldObject_AdGroupName";
                public const string ID = "Filter_FieldObject_ID";
                public const string Impressions = "Filter_FieldObject_Impressions";
                public const string Click = "Filter_FieldObject_Click";
                public const string EditingStatus = "Filter_FieldObject_EditingStatus";
                public const string SystemStatus = "Filter_FieldObject_SystemStatus";
                public const string ValidationStatus = "Filter_FieldObject_ValidationStatus";
            } 
            #endregion
        } 
        #endregion

        #region class GridView
        /// <summary>
        /// to get the string resources for grid views
        /// </summary>
        public static class GridView
        {
            #region class AdGroupGridView            
            /// <summary>
            /// to get the string resources for adGroupDataGrid
            /// </summary>
            public static class AdGroupGridView
            {
                /// <summary>
                /// Caption and tooltip keys come in pairs, one pair per ad group grid column.
                /// Several are reused in KeywordGridView and ImportExport.
                /// </summary>
                public const string AdGroupNameCaption = "AdGroupGrid_AdGroupNameCaption";
                public const string StatusCaption = "AdGroupGrid_StatusCaption";
                public const string PauseCaption = "AdGroupGrid_PauseCaption";
                public const string BidCaption = "AdGroupGrid_BidCaption";
                public const string NagativeKeywordsCaption = "AdGroupGrid_NagativeKeywordsCaption";
                public const string CostCaption = "AdGroupGrid_CostCaption";

                public const string AdGroupNameToolTip = "AdGroupGrid_AdGroupNameToolTip";
                public const string StatusToolTip = "AdGroupGrid_StatusToolTip";
                public const string PauseToolTip = "AdGroupGrid_PauseToolTip";
                public const string BidToolTip = "AdGroupGrid_BidToolTip";
                public const string NagativeKeywordsToolTip = "AdGroupGrid_NagativeKeywordsToolTip";
                public const string CostToolTip = "AdGroupGrid_CostToolTip";

            }
            #endregion

            #region class CampaignGridView            
            /// <summary>
            /// to get the string resources for campaignDataGrid
            /// </summary>
            public static class CampaignGridView
            {
                /// <summary>
                /// Campaign grid captions. RegionTargetToolTip sits among the captions but is the
                /// tooltip for the region target column.
                /// </summary>
                public const string CampaignNameCaption = "CampaignGrid_NameCaption";
                public const string CampaignStatusCaption = "CampaignGrid_StatusCaption";
                public const string CampaignEnableCaption = "CampaignGrid_EnableCaption";
                public const string CampaignDailyBudgetCaption = "CampaignGrid_DailyBudgetCaption";
                public const string CampaignCreativeDisplayStyleCaption = "CampaignGrid_CreativeDisplayStyletCaption";
                public const string CampaignPublishPeriodCaption = "CampaignGrid_PublishPeriodCaption";
                public const string RegionTargetCaption = "CampaignGrid_RegionTargetCaption";
                public const string RegionTargetToolTip = "CampaignGrid_RegionTargetToolTip";
                public const string CampaignNagativeKeywordCaption = "CampaignGrid_NagativeKeywordCaption";
                public const string CampaignExcludedIPCaption = "CampaignGrid_ExcludeIPCaption";
                public const string CampaignApprocheBudgetCountCaption = "CampaignGrid_ApprocheBudgetCountCaption";

                /// <summary>
                /// This key's spelling, "CampaignGrid_NameToopTip", is also used by
                /// KeywordGridView.KeywordCampaignNameToolTip, so the resource entry must keep
                /// exactly this string.
                /// </summary>
                public const string CampaignNameToolTip = "CampaignGrid_NameToopTip";
                public const string CampaignStatusToolTip = "CampaignGrid_StatusToolTip";
                public const string CampaignEnableToolTip = "CampaignGrid_EnableToolTip";
                public const string CampaignDailyBudgetToolTip = "CampaignGrid_DailyBudgetToolTip";
                public const string CampaignCreativeDisplayStyleToolTip = "CampaignGrid_CreativeDisplayStyletToolTip";
                public const string CampaignPublishPeriodToolTip = "CampaignGrid_PublishPeriodToolTip";
                public const string CampaignNagativeKeywordToolTip = "CampaignGrid_NagativeKeywordToolTip";
                public const string CampaignExcludedIPToolTip = "CampaignGrid_ExcludeIPToolTip";
                public const string CampaignApprocheBudgetCountToolTip = "CampaignGrid_ApprocheBudgetCountToolTip";
            }
            #endregion

            #region class KeywordGridView            
            /// <summary>
            /// to get the string resources for keywordDataGrid
            /// </summary>
            public static class KeywordGridView
            {
                /// <summary>
                /// Keyword grid captions and tooltips. The ad group name and campaign name columns
                /// reuse the AdGroupGrid_ and CampaignGrid_ keys, so those headers match the other
                /// grids.
                /// </summary>
                public const string KeywordNameCaption = "KeywordGrid_NameCaption";
                public const string KeywordStatusCaption = "KeywordGrid_StatusCaption";
                public const string KeywordEnableCaption = "KeywordGrid_EnableCaption";
                public const string KeywordBidCaption = "KeywordGrid_BidCaption";
                public const string KeywordQualityCaption = "KeywordGrid_QualityCaption";
                public const string KeywordMatchTypeCaption = "KeywordGrid_MatchTypeCaption";
                public const string KeywordDestinationURLCaption = "KeywordGrid_DestinationURLCaption";
                /// <summary>
                /// The same keys as AdGroupGridView.AdGroupNameCaption and
                /// CampaignGridView.CampaignNameCaption.
                /// </summary>
                public const string KeywordAdGroupNameCaption = "AdGroupGrid_AdGroupNameCaption";
                public const string KeywordAdGroupStatusCaption = "KeywordGrid_AdGroupStatusCaption";
                public const string KeywordCampaignNameCaption = "CampaignGrid_NameCaption";
                public const string KeywordCostCaption = "KeywordGrid_CostCaption";
                public const string KeywordNameToolTip = "KeywordGrid_NameToolTip";
                public const string KeywordStatusToolTip = "KeywordGrid_StatusToolTip";
                public const string KeywordEnableToolTip = "KeywordGrid_EnableToolTip";
                public const string KeywordBidToolTip = "KeywordGrid_BidToolTip";
                public const string KeywordQualityToolTip = "KeywordGrid_QualityToolTip";
                public const string KeywordMatchTypeToolTip = "KeywordGrid_MatchTypeToolTip";
                public const string KeywordDestinationURLToolTip = "KeywordGrid_DestinationURLToolTip";
                public const string KeywordAdGroupNameToolTip = "AdGroupGrid_AdGroupNameToolTip";
                public const string KeywordCampaignNameToolTip = "CampaignGrid_NameToopTip";
                public const string KeywordAdGroupStatusToolTip = "KeywordGrid_AdGroupStatusToolTip";
                public const string KeywordCostToolTip = "KeywordGrid_CostToolTip";
                //strings for keyword track_uri
                public const string KeywordTrackingURLToolTip = "KeywordGrid_TrackingURLToolTip";
                /// <summary>
                /// Caption key for the tracking URL column. Its tooltip key is declared on the line
                /// above.
                /// </summary>
                public const string KeywordTrackingURLCaption = "KeywordGrid_TrackingURLCaption";
                //strings for keyword track_uri_status
                public const string KeywordGridTrackingStatusToolTip = "KeywordGrid_TrackingStatusToolTip";
                /// <summary>
                /// Caption key for the tracking status column. Its tooltip key is declared on the
                /// line above.
                /// </summary>
                public const string KeywordGridTrackingStatusCaption = "KeywordGrid_TrackingStatusCaption";
                //strings for check keyword link url
                public const string KeywordGrid_Delete_Link_URL_Error = "KeywordGrid_Delete_Link_URL_Error";
            }
            #endregion
        }
        #endregion

        #region class ImportExport
        /// <summary>
        /// strings for format of export object
        /// </summary>
        public static class ImportExport
        {
            /// <summary>
            /// strings in keyword file
            /// </summary>
            public const string KeywordCampaignName = "CampaignGrid_NameCaption";
            /// <summary>
            /// Keyword file column headers. Many reuse the grid caption keys, so exported headers
            /// follow the grid captions. Import code that matches headers against the localized
            /// text also depends on those captions.
            /// </summary>
            public const string KeywordCampaignStatus = "CampaignGrid_StatusCaption";
            public const string KeywordCampaignPause = "ImportExport_Keyword_CampaignPause";
            public const string KeywordCampaignDailyBuget = "ImportExport_Keyword_CampaignDailyBuget";
            public const string KeywordCampaignDisplayStyle = "ImportExport_Keyword_CampaignDisplayStyle";
            public const string KeywordAdGroupName = "AdGroupGrid_AdGroupNameCaption";
            public const string KeywordAdGroupBid = "ImportExport_Keyword_AdGroupDefaultMaxBid";
            public const string KeywordAdGroupPause = "ImportExport_Keyword_AdGroupPause";
            public const string KeywordName = "KeywordGrid_NameCaption";
            public const string KeywordStatus = "KeywordGrid_StatusCaption";
            public const string KeywordPasue = "ImportExport_Keyword_Pause";
            public const string KeywordQuality = "ImportExport_Keyword_Quality";
            public const string KeywordMatchType = "ImportExport_Keyword_MatchType";
            public const string KeywordBid = "ImportExport_Keyword_Bid";
            public const string KeywordDestinationURL = "KeywordGrid_DestinationURLCaption";
            
            /// <summary>
            /// strings in ad file
            /// </summary>
            public const string AdCampaignName = "CampaignGrid_NameCaption";
            /// <summary>
            /// The ad file's campaign and ad group columns hold the same keys as the keyword file's
            /// columns, so both files share those header texts.
            /// </summary>
            public const string AdCampaignStatus = "CampaignGrid_StatusCaption";
            public const string AdCampaignPause = "ImportExport_Keyword_CampaignPause";
            public const string AdCampaignDailyBuget = "ImportExport_Keyword_CampaignDailyBuget";
            public const string AdCampaignDisplayStyle = "ImportExport_Keyword_CampaignDisplayStyle";
            public const string AdAdGroupName = "AdGroupGrid_AdGroupNameCaption";
            public const string AdAdGroupBid = "ImportExport_Keyword_AdGroupDefaultMaxBid";
            public const string AdAdGroupPause = "ImportExport_Keyword_AdGroupPause";
            /// <summary>
            /// The ad text and URL headers reuse AdColumn keys. AdPasue has its own
            /// "ImportExport_Ad_Pause" key.
            /// </summary>
            public const string AdTitle = "AdColumn_Title";
            public const string AdDescription1 = "AdColumn_Description1";
            public const string AdDescription2 = "AdColumn_Description2";
            public const string AdPasue = "ImportExport_Ad_Pause";
            public const string AdShowURL = "AdColumn_ShowUrl";
            public const string AdLinkURL = "AdColumn_LinkUrl";
            
            /// <summary>
            /// Extra header keys. AccountName reuses the AccountColumn name key.
            /// </summary>
            public const string AccountName = "AccountColumn_Name";
            public const string PerformanceDate = "ImportExport_PerformanceDate_Title";
        }
        #endregion

        #region class KeywordProperty
        
        public static class KeywordProperty
        {
            //for fields in keyword property header and toolTip
            public const string Keyword = "KeywordProperty_Keyword";
            /// <summary>
            /// Keys for the keyword property panel fields, separate from the grid's keyword caption
            /// keys.
            /// </summary>
            public const string LinkUrl = "KeywordProperty_LinkUrl";
        }
        #endregion

        #region class QualityScoreDescription
        public static class QualityScoreDescription
        {
            //for QualityScoreDescription
            public const string Value11 = "QualityScoreDescription_Value11";
            /// <summary>
            /// Six keys whose member names match the last part of their key strings.
            /// </summary>
            public const string Value12 = "QualityScoreDescription_Value12";
            public const string Value13 = "QualityScoreDescription_Value13";
            public const string Value21 = "QualityScoreDescription_Value21";
            public const string Value22 = "QualityScoreDescription_Value22";
            public const string Value3 = "QualityScoreDescription_Value3";
        }
        #endregion

        #region class QualityScoreToolTip
        public static class QualityScoreToolTip
        {
            //keydescribe:QualityScoreDescriptionToolTip
            public const string LeftEligibilityTitle = "QualityScoreToolTip_LeftEligibilityTitle";

            /// <summary>
            /// Each nested level class has the same four members, Title, LeftEligibility, Hardness,
            /// and Description, with keys built as "QualityScoreToolTip_" plus the class name plus
            /// the member name.
            /// </summary>
            public static class Easy1
            {
                /// <summary>
                /// Keys for the Easy1 tooltip.
                /// </summary>
                public const string Title = "QualityScoreToolTip_Easy1_Title";
                public const string LeftEligibility = "QualityScoreToolTip_Easy1_LeftEligibility";
                public const string Hardness = "QualityScoreToolTip_Easy1_Hardness";
                public const string Description = "QualityScoreToolTip_Easy1_Description";
            }

            public static class Easy2
            {
                /// <summary>
                /// Keys for the Easy2 tooltip.
                /// </summary>
                public const string Title = "QualityScoreToolTip_Easy2_Title";
                public const string LeftEligibility = "QualityScoreToolTip_Easy2_LeftEligibility";
                public const string Hardness = "QualityScoreToolTip_Easy2_Hardness";
                public const string Description = "QualityScoreToolTip_Easy2_Description";
            }

            public static class Easy3
            {
                /// <summary>
                /// Keys for the Easy3 tooltip.
                /// </summary>
                public const string Title = "QualityScoreToolTip_Easy3_Title";
                public const string LeftEligibility = "QualityScoreToolTip_Easy3_LeftEligibility";
                public const string Hardness = "QualityScoreToolTip_Easy3_Hardness";
                public const string Description = "QualityScoreToolTip_Easy3_Description";
            }

            public static class Hard1
            {
                /// <summary>
                /// Keys for the Hard1 tooltip.
                /// </summary>
                public const string Title = "QualityScoreToolTip_Hard1_Title";
                public const string LeftEligibility = "QualityScoreToolTip_Hard1_LeftEligibility";
                public const string Hardness = "QualityScoreToolTip_Hard1_Hardness";
                public const string Description = "QualityScoreToolTip_Hard1_Description";
            }

            public static class Hard2
            {
                /// <summary>
                /// Keys for the Hard2 tooltip.
                /// </summary>
                public const string Title = "QualityScoreToolTip_Hard2_Title";
                public const string LeftEligibility = "QualityScoreToolTip_Hard2_LeftEligibility";
                public const string Hardness = "QualityScoreToolTip_Hard2_Hardness";
                public const string Description = "QualityScoreToolTip_Hard2_Description";
            }

            public static class Normal1
            {
                /// <summary>
                /// Keys for the Normal1 tooltip.
                /// </summary>
                public const string Title = "QualityScoreToolTip_Normal1_Title";
                public const string LeftEligibility = "QualityScoreToolTip_Normal1_LeftEligibility";
                public const string Hardness = "QualityScoreToolTip_Normal1_Hardness";
                public const string Description = "QualityScoreToolTip_Normal1_Description";
            }
        }
        #endregion

        #region class Report
        /// <summary>
        /// Report title keys, each with the Report_ prefix.
        /// </summary>
        public static class Report
        {
            /// <summary>
            /// Summary titles come first, then detail titles at account, campaign, and ad group
            /// level.
            /// </summary>
            public const string AccountSummary = "Report_AccountSummary";
            public const string CampaignSummary = "Report_CampaignSummary";
            public const string AdGroupSummary = "Report_AdGroupSummary";
            public const string AccountDetail = "Report_AccountDetail";
            public const string CampaignDetail = "Report_CampaignDetail";
            public const string AdGroupDetail = "Report_AdGroupDetail";
            /// <summary>
            /// The Detail_ members keep the underscore in both the member name and the key.
            /// </summary>
            public const string Detail_Top20Campaign = "Report_Detail_Top20Campaign";
            public const string Detail_Top20AdGroup = "Report_Detail_Top20AdGroup";
            public const string Detail_Top100Ad = "Report_Detail_Top100Ad";
            public const string Detail_Top100Keyword = "Report_Detail_Top100Keyword";
        }
        #endregion

        /// <summary>
        /// Keys by their full names, as the editors pass them to GetString.
        /// </summary>
        public static class Keys
        {
            /// <summary>
            /// Each value here equals the value of a nested member: AdGroupEditor_DefaultInputName
            /// matches Editor.AdGroupEditor.DefaultInputName, AdvanceEditing_ChangeBid matches
            /// AdvanceEditing.ChangeBid, and Editor_Various matches Editor.Various. A change to one
            /// key string has to be made in both places to keep them resolving the same resource.
            /// </summary>
            public const string AdGroupEditor_DefaultInputName = "AdGroupEditor_DefaultInputName";
            public const string AdvanceEditing_ChangeBid = "AdvanceEditing_ChangeBid";
            public const string Editor_Various = "Editor_Various";
        }
    }
}
