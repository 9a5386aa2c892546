/*
 * Maps UI text needs for the Sogou screens to resource key names: each const field in the nested
 * static classes holds a key, not display text, grouped by grid, editor, export or report feature.
 * Callers pass a key to the static GetString, which creates one shared SR instance on first use
 * and hands the key to the inherited GetStringCore. The params overload runs that lookup and then
 * fills the returned text with string.Format. GetPath overrides the inherited path by adding a
 * "Sogou" segment. Many constants in different groups hold the identical key, so they all resolve
 * to the same text.
 */
using System.IO;

namespace VeldaBex.Concert.StringManagement.Sogou
{
    /// <summary>
    /// Derives from BusinessSR, which supplies GetStringCore and the base GetPath used at the end
    /// of the class. The nested classes only scope the keys, so a key is written as, for example,
    /// SR.Common.CampaignCommon.Paused. Because every field is const, C# copies the value into each
    /// calling assembly at compile time. A changed key value reaches other assemblies only after
    /// they are rebuilt.
    /// </summary>
    public class SR : BusinessSR
    {
        //Campaign Status
        public const string CampaignName = "Campaign_Name";
        public const string Enabled = "Enabled";
        public const string Paused = "Paused";
        /// <summary>
        /// The same key is held by Editor.CampaignEditor.CampaignDailyBudgetInputDefault, so
        /// editing this entry's text changes both places.
        /// </summary>
        public const string Unlimited = "Unlimited";
        /// <summary>
        /// These two keys carry the Common_ prefix although they are declared on SR itself and not
        /// inside SR.Common.
        /// </summary>
        public const string NoSetDescription = "Common_NoSetDescription";
        public const string SetCountDescription = "Common_SetCountDescription";

        /// <summary>
        /// Shared keys used by several screens. EnableOrDisable holds "Common_Pause", the same key
        /// as Editor.CampaignEditor.EnableOrDisalbeLable and Editor.KeywordEditor.EnableOrDisable.
        /// Changing that one entry relabels all three.
        /// </summary>
        public static class Common
        {
            public const string NotSetted = "Common_NotSetted";
            public const string EnableOrDisable = "Common_Pause";
            public const string StatusEnable = "Common_StatusEnable";
            public const string StatusDisable = "Common_StatusDisable";
            public const string Enabled = "Common_Enabled";
            public const string Disabled = "Common_Disabled";
            /// <summary>
            /// The three match-type keys are also held by Editor.KeywordEditor as MatchTypePhrase,
            /// MatchTypeExact and MatchTypeBroad, so both groups show identical wording.
            /// </summary>
            public const string PhraseMatch = "Common_MatchTypePhrase";
            public const string ExactMatch = "Common_MatchTypeExact";
            /// <summary>
            /// The lookup uses the value "Common_MatchTypeBroad", whatever the member name reads,
            /// so search resources by that value.
            /// </summary>
            public const string AbroadMatch = "Common_MatchTypeBroad";
            /// <summary>
            /// The display-style option keys are a pair. The second member's name is spelled
            /// differently from its key, so match the key text, not the member name, against the
            /// resource file.
            /// </summary>
            public const string CreativeDisplayStyleOpt = "Common_CreativeDisplayStyleOpt";
            public const string CreativeDisplayStypeLoop = "Common_CreativeDisplayStyleLoop";

            /// <summary>
            /// Status texts for campaign rows, kept under a CampaignCommon_ prefix. Their wording
            /// can differ from the keyword, ad group and ad status keys even where the member names
            /// match.
            /// </summary>
            public static class CampaignCommon
            {
                public const string CampaignStatusEnable = "CampaignCommon_CampaignStatusEnable";
                public const string CampaignStatusDisable = "CampaignCommon_CampaignStatusDisable";
                public const string ScheduleNotSet = "CampaignCommon_ScheduleNotSet";
                public const string Eligible = "CampaignCommon_Eligible";
                public const string Pending = "CampaignCommon_Pending";
                public const string Paused = "CampaignCommon_Paused";
                /// <summary>
                /// There are two run-out keys, one for the campaign budget and one for the account
                /// budget. A caller must pick the one matching the level whose budget ran out.
                /// </summary>
                public const string CampaignBudgetHasRunOut = "CampaignCommon_CampaignBudgetHasRunOut";
                public const string AccountBudgetHasRunOut = "CampaignCommon_AccountBudgetHasRunOut";
                public const string UseAccountRegionTarget = "CampaignCommon_UseAccountRegionTarget";
            }
            /// <summary>
            /// Keyword status keys. Eligible, Disapproved, ToBeActivated and UnderReview mirror
            /// SR.AdStatus, but each uses its own prefix, so keyword and ad wording can be edited
            /// independently.
            /// </summary>
            public static class KeywordCommon
            {
                public const string Eligible = "KeywordCommon_Eligible";
                public const string Paused = "KeywordCommon_Paused";
                public const string Disapproved = "KeywordCommon_Disapproved";
                public const string InvalidSearch = "KeywordCommon_InvalidSearch";
                public const string ToBeActivated = "KeywordCommon_ToBeActivated";
                public const string UnderReview = "KeywordCommon_UnderReview";
                public const string LowSearchVolume = "KeywordCommon_LowSearchVolume";
            }
            /// <summary>
            /// Ad group status keys. CampaignPaused sits here under the AdGroupCommon_ prefix, so
            /// it is a separate entry from SR.Common.CampaignCommon.Paused.
            /// </summary>
            public static class AdGroupCommon
            {
                public const string Eligible = "AdGroupCommon_Eligible";
                public const string AdGroupsPaused = "AdGroupCommon_AdGroupsPaused";
                public const string CampaignPaused = "AdGroupCommon_CampaignPaused";
            }
        }

        /// <summary>
        /// Column keys for the ad grid. ImportExport reuses AdColumn_Title, AdColumn_Description1,
        /// AdColumn_Description2, AdColumn_ShowUrl and AdColumn_LinkUrl, so editing those entries
        /// also changes the ImportExport texts.
        /// </summary>
        public static class AdColumn
        {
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
        /// Metric keys follow the same list as AdColumn but under an AccountColumn_ prefix.
        /// AccountColumn_Name is also the value of ImportExport.AccountName.
        /// </summary>
        public static class AccountColumn
        {
            public const string Name = "AccountColumn_Name";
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
        /// ControlsOK and ControlsCancel hold "Controls_OK" and "Controls_Cancel". ExcludedIPsForm
        /// and NagativeSettingForm repeat these same keys in their own OK and Cancel members, so
        /// all the dialogs share one pair of button texts.
        /// </summary>
        public static class Controls
        {
            public const string ControlsOK = "Controls_OK";
            public const string ControlsCancel = "Controls_Cancel";

            /// <summary>
            /// Keys for budget editing. If the text behind BudgetFormat contains placeholders,
            /// fetch it through the params overload of GetString so string.Format fills them. The
            /// one-argument overload returns the raw text.
            /// </summary>
            public static class BudgetEdit
            {
                public const string AccountBudgetLabel = "BudgetEdit_AccountBudgetLabel";
                public const string ModifyLinkLabel = "BudgetEdit_ModifyLinkLabel";
                public const string BudgetNotSet = "BudgetEdit_BudgetNotSet";
                public const string ModifyBudget = "BudgetEdit_ModifyBudget";
                public const string BudgetFormat = "BudgetEdit_BudgetFormat";
            }
            /// <summary>
            /// FormTitle and FormDescription are specific to this form. OK and Cancel are the
            /// shared Controls keys.
            /// </summary>
            public static class ExcludedIPsForm
            {
                public const string FormTitle = "Controls_ExcludedIPsForm_Title";
                public const string FormDescription = "Controls_ExcludedIPsForm_Desc";
                public const string OK = "Controls_OK";
                public const string Cancel = "Controls_Cancel";
            }
            /// <summary>
            /// As with ExcludedIPsForm, only the title, description and the two keyword labels are
            /// form-specific. The buttons point at the shared Controls_OK and Controls_Cancel
            /// entries.
            /// </summary>
            public static class NagativeSettingForm
            {
                public const string FormTitle = "Controls_NagativForm_Title";
                public const string FormDescription = "Controls_NagativeForm_Description";
                public const string NagativeKeyword = "Controls_NagativeForm_NagativeKeyword";
                public const string ExactNagativeKeyword = "Controls_NagativeForm_ExactNagativeKeyword";
                public const string OK = "Controls_OK";
                public const string Cancel = "Controls_Cancel";
            }
            /// <summary>
            /// Keys for the three region choices: all regions, specific regions, or inheriting the
            /// account setting.
            /// </summary>
            public static class RegionTargetEdit
            {
                public const string AllRegions = "RegionTargetEdit_AllRegions";
                public const string SpecificRegions = "RegionTargetEdit_SpecificRegions";
                public const string InheritFromAccount = "RegionTargetEdit_InheritFromAccount";
            }
        }
        /// <summary>
        /// Six comparison keys for custom column filters, plus two message keys, TooManyTexts and
        /// MaxTextPrompt, for the limit on entered texts.
        /// </summary>
        public static class CustomColumnFilter
        {
            public const string Contains = "CustomColumnFilter_Contains";
            public const string NotContains = "CustomColumnFilter_NotContains";
            public const string Equal = "CustomColumnFilter_Equal";
            public const string Unequal = "CustomColumnFilter_Unequal";
            public const string StartsWith = "CustomColumnFilter_StartsWith";
            public const string EndsWith = "CustomColumnFilter_EndsWith";
            public const string TooManyTexts = "CustomColumnFilter_TooManyTexts";
            public const string MaxTextPrompt = "CustomColumnFilter_MaxTextPrompt";
        }
        /// <summary>
        /// Total holds "DetailReport_Total", a key whose prefix is not this class's name. Look it
        /// up by value when editing resources.
        /// </summary>
        public static class DetailPerformanceApp
        {
            public const string Name = "DetailPerformanceApp_Name";
            public const string CostPerClick = "DetailPerformanceApp_CostPerClick";
            public const string Total = "DetailReport_Total";
        }
        /// <summary>
        /// Import and Export here use RibbonText_ keys. These are separate entries from
        /// Editing.AdEditing.Import and Export, which use AdEditing_ keys, so the two can be worded
        /// differently.
        /// </summary>
        public static class Editing
        {
            public const string Copy = "Editing_Copy";
            public const string DeepCopy = "Editing_DeepCopy";
            public const string Paste = "Editing_Paste";
            public const string Delete = "Editing_Delete";
            public const string Import = "RibbonText_Import";
            public const string ImportKeyword = "RibbonText_ImportKeyword";
            public const string ImportTextAd = "RibbonText_ImportTextAd";
            public const string Export = "RibbonText_Export";
            public const string ExportKeyword = "RibbonText_ExportKeyword";
            public const string ExportTextAd = "RibbonText_ExportTextAd";
            public const string ExportAdPerformance = "Editing_ExportAdPerformance";
            public const string ExportKeywordPerformance = "Editing_ExportKeywordPerformance";

            /// <summary>
            /// A single key under AccountEditing_.
            /// </summary>
            public static class AccountEditing
            {
                public const string AccountContentName = "AccountEditing_AccountContentName";
            }

            /// <summary>
            /// Campaign editing command keys. Revert holds "CampaignEditing_RevertCampaign", which
            /// is not the member name with a prefix.
            /// </summary>
            public static class CampaignEditing
            {
                public const string CampaignContentRibbonTitle = "CampaignEditing_CampaignContentRibbonTitle";
                public const string CampaignContentName = "CampaignEditing_CampaignContentName";
                public const string AddCampaign = "CampaignEditing_AddCampaign";
                public const string DeleteCampaign = "CampaignEditing_DeleteCampaign";
                public const string Revert = "CampaignEditing_RevertCampaign";
                public const string UploadCampaign = "CampaignEditing_UploadCampaign";
                public const string DownloadCampaign = "CampaignEditing_DownloadCampaign";
            }
            /// <summary>
            /// Revert holds "AdGroupEditing_RevertAdGroup". AdGroupName is a separate entry from
            /// AdColumn.AdGroupName and the grid caption keys.
            /// </summary>
            public static class AdGroupEditing
            {
                public const string AdGroupContentRibbonTitle = "AdGroupEditing_AdGroupContentRibbonTitle";
                public const string AdGroupContentName = "AdGroupEditing_AdGroupContentName";
                public const string AddAdGroup = "AdGroupEditing_AddAdGroup";
                public const string DeleteAdGroup = "AdGroupEditing_DeleteAdGroup";
                public const string Revert = "AdGroupEditing_RevertAdGroup";
                public const string AdGroupName = "AdGroupEditing_AdGroupName";
            }
            /// <summary>
            /// Keyword editing command keys, including InheritPrice and AddToAutoBid.
            /// </summary>
            public static class KeywordEditing
            {
                public const string KeywordContentRibbonTitle = "KeywordEditing_KeywordContentRibbonTitle";
                public const string KeywordContentName = "KeywordEditing_KeywordContentName";
                public const string AddKeyword = "KeywordEditing_AddKeyword";
                public const string DeleteKeyword = "KeywordEditing_DeleteKeyword";
                public const string Revert = "KeywordEditing_RevertKeyword";
                public const string InheritPrice = "KeywordEditing_InheritPrice";
                public const string AddToAutoBid = "KeywordEditing_AddToAutoBid";
            }

            /// <summary>
            /// Ad editing command keys. Their Import and Export entries are distinct from the
            /// ribbon keys in the enclosing Editing class.
            /// </summary>
            public static class AdEditing
            {
                /// <summary>
                /// The key value uses the AccountEditing_ prefix even though it is declared under
                /// AdEditing, so search resources by the value.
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
        }
        
        /// <summary>
        /// EditorModify holds "Editor_Modify", which CampaignEditor repeats in four members. Name
        /// and DefaultInputUrl are likewise repeated by KeywordEditor and AdEditor.
        /// </summary>
        public static class Editor
        {
            public const string EditorModify = "Editor_Modify";
            public const string Name = "Editor_Name";
            public const string Various = "Editor_Various";
            public const string DefaultInputUrl = "Editor_DefaultInputUrl";

            /// <summary>
            /// Keys for the campaign editor. Several members deliberately hold keys owned
            /// elsewhere, so their text cannot be changed for this editor alone.
            /// </summary>
            public static class CampaignEditor
            {
                public const string CampaignNameLabel = "CampaignEditor_NameLabel";
                public const string CampaignNameInputDefault = "CampaignEditor_DefaultNameInput";
                public const string CampaignDailyBudgetLabel = "CampaignEditor_DailyBudgetLabel";
                /// <summary>
                /// The bare key "Unlimited" is the same entry as SR.Unlimited, not a
                /// CampaignEditor_ key.
                /// </summary>
                public const string CampaignDailyBudgetInputDefault = "Unlimited";
                public const string CampaignPublishPeriodLabel = "CampaignEditor_PublishPeriodLabel";
                public const string CampaignPublishPeriodAllLabel = "CampaignEditor_PublishPeriodAllLabel";
                /// <summary>
                /// All four Modify members here, the publish period, negative keyword, region and
                /// excluded IP ones, hold "Editor_Modify" and share one text.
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
                /// Holds "Common_Pause", the same entry as SR.Common.EnableOrDisable.
                /// </summary>
                public const string EnableOrDisalbeLable = "Common_Pause";
                public const string EnableOption = "CampaignEditor_EnableOption";
                public const string DisableOption = "CampaignEditor_DisableOption";
                public const string CreativeDisplayStyleLabel = "CampaignEditor_CreativeDisplayStyleLabel";
                public const string UseAccountRegion = "CampaignEditor_UseAccountRegion";
            }
            /// <summary>
            /// A single default-name key for new ad groups.
            /// </summary>
            public static class AdGroupEditor
            {
                public const string DefaultInputName = "AdGroupEditor_DefaultInputName";
            }
            /// <summary>
            /// Keyword editor keys. DefaultInputUrl, Name, the three match types and
            /// EnableOrDisable all hold keys owned by Editor or Common, so only the remaining
            /// members are keyword-specific entries.
            /// </summary>
            public static class KeywordEditor
            {
                public const string DefaultInputName = "KeywordEditor_DefaultInputName";
                public const string DefaultInputUrl = "Editor_DefaultInputUrl";
                public const string KeywordStatus = "KeywordEditor_KeywordStatus";
                public const string Name = "Editor_Name";
                public const string MatchTypeLable = "KeywordEditor_MatchTypeLable";
                public const string LinkUrlLabel = "KeywordEditor_LinkUrl";
                public const string MatchTypePhrase = "Common_MatchTypePhrase";
                public const string MatchTypeExact = "Common_MatchTypeExact";
                public const string MatchTypeBroad = "Common_MatchTypeBroad";
                public const string QualityScore = "KeywordEditor_QualityScore";
                public const string EnableOrDisable = "Common_Pause";
                public const string Bid = "KeywordEditor_Bid";
            }
            /// <summary>
            /// Ad editor default-input keys. DefaultInputUrl is the shared "Editor_DefaultInputUrl"
            /// entry, while the title, description and show-URL defaults are AdEditor_ keys.
            /// </summary>
            public static class AdEditor
            {
                public const string DefaultInputTitle = "AdEditor_DefalutInputTitle";
                public const string DefaultInputDescription = "AdEditor_DefaultInputDescription";
                public const string DefaultInputUrl = "Editor_DefaultInputUrl";
                public const string DefaultInputShowUrl = "AdEditor_DefaultInputShowUrl";
            }
        }

        /// <summary>
        /// Export prompts by level. Campaign and AdGroup each have six prompts, covering ads or
        /// keywords for selected items, ads or keywords for all items, nothing selected, and
        /// nothing existing. Keyword and Ad each have a Title plus four prompts covering selected,
        /// all, none selected and none existing.
        /// </summary>
        public static class ExportObjects
        {
            public static class Campaign
            {
                public const string PromptExportAdsOfSelected = "ExportObjects_Campaign_PromptExportAdsOfSelected";
                public const string PromptExportKeywordsOfSelected = "ExportObjects_Campaign_PromptExportKeywordsOfSelected";
                public const string PromptNoCampaignSelected = "ExportObjects_Campaign_PromptNoCampaignSelected";
                public const string PromptExportAdsOfAll = "ExportObjects_Campaign_PromptExportAdsOfAll";
                public const string PromptExportKeywordsOfAll = "ExportObjects_Campaign_PromptExportKeywordsOfAll";
                public const string PromptNoCampaignExists = "ExportObjects_Campaign_PromptNoCampaignExists";
            }
            /// <summary>
            /// The member order differs from Campaign, with keywords listed first, but the key
            /// pattern is the same: ExportObjects_AdGroup_ followed by the member name.
            /// </summary>
            public static class AdGroup
            {
                public const string PromptExportKeywordsOfSelected = "ExportObjects_AdGroup_PromptExportKeywordsOfSelected";
                public const string PromptExportAdsOfSelected = "ExportObjects_AdGroup_PromptExportAdsOfSelected";
                public const string PromptNoAdGroupSelected = "ExportObjects_AdGroup_PromptNoAdGroupSelected";
                public const string PromptExportKeywordsOfAll = "ExportObjects_AdGroup_PromptExportKeywordsOfAll";
                public const string PromptExportAdsOfAll = "ExportObjects_AdGroup_PromptExportAdsOfAll";
                public const string PromptNoAdGroupExists = "ExportObjects_AdGroup_PromptNoAdGroupExists";
            }
            public static class Keyword
            {
                public const string Title = "ExportObjects_Keyword_Title";
                public const string PromptExportSelected = "ExportObjects_Keyword_PromptExportSelected";
                public const string PromptNoKeywordSelected = "ExportObjects_Keyword_PromptNoKeywordSelected";
                public const string PromptExportAll = "ExportObjects_Keyword_PromptExportAll";
                public const string PromptNoKeywordExists = "ExportObjects_Keyword_PromptNoKeywordExists";
            }
            public static class Ad
            {
                public const string Title = "ExportObjects_Ad_Title";
                public const string PromptExportSelected = "ExportObjects_Ad_PromptExportSelected";
                public const string PromptNoAdSelected = "ExportObjects_Ad_PromptNoAdSelected";
                public const string PromptExportAll = "ExportObjects_Ad_PromptExportAll";
                public const string PromptNoAdExists = "ExportObjects_Ad_PromptNoAdExists";
            }
        }
        /// <summary>
        /// Same shape and member names as ExportObjects, but every key uses the ExportPerformance_
        /// prefix. Prompts for exporting objects and exporting performance data are therefore
        /// separate entries.
        /// </summary>
        public static class ExportPerformance
        {
            public static class Campaign
            {
                public const string PromptExportAdsOfSelected = "ExportPerformance_Campaign_PromptExportAdsOfSelected";
                public const string PromptExportKeywordsOfSelected = "ExportPerformance_Campaign_PromptExportKeywordsOfSelected";
                public const string PromptNoCampaignSelected = "ExportPerformance_Campaign_PromptNoCampaignSelected";
                public const string PromptExportAdsOfAll = "ExportPerformance_Campaign_PromptExportAdsOfAll";
                public const string PromptExportKeywordsOfAll = "ExportPerformance_Campaign_PromptExportKeywordsOfAll";
                public const string PromptNoCampaignExists = "ExportPerformance_Campaign_PromptNoCampaignExists";
            }
            public static class AdGroup
            {
                public const string PromptExportKeywordsOfSelected = "ExportPerformance_AdGroup_PromptExportKeywordsOfSelected";
                public const string PromptExportAdsOfSelected = "ExportPerformance_AdGroup_PromptExportAdsOfSelected";
                public const string PromptNoAdGroupSelected = "ExportPerformance_AdGroup_PromptNoAdGroupSelected";
                public const string PromptExportKeywordsOfAll = "ExportPerformance_AdGroup_PromptExportKeywordsOfAll";
                public const string PromptExportAdsOfAll = "ExportPerformance_AdGroup_PromptExportAdsOfAll";
                public const string PromptNoAdGroupExists = "ExportPerformance_AdGroup_PromptNoAdGroupExists";
            }
            public static class Keyword
            {
                public const string Title = "ExportPerformance_Keyword_Title";
                public const string PromptExportSelected = "ExportPerformance_Keyword_PromptExportSelected";
                public const string PromptNoKeywordSelected = "ExportPerformance_Keyword_PromptNoKeywordSelected";
                public const string PromptExportAll = "ExportPerformance_Keyword_PromptExportAll";
                public const string PromptNoKeywordExists = "ExportPerformance_Keyword_PromptNoKeywordExists";
            }
            public static class Ad
            {
                public const string Title = "ExportPerformance_Ad_Title";
                public const string PromptExportSelected = "ExportPerformance_Ad_PromptExportSelected";
                public const string PromptNoAdSelected = "ExportPerformance_Ad_PromptNoAdSelected";
                public const string PromptExportAll = "ExportPerformance_Ad_PromptExportAll";
                public const string PromptNoAdExists = "ExportPerformance_Ad_PromptNoAdExists";
            }
        }
        
        /// <summary>
        /// Filter field names, nested one level deeper under FieldObject, with keys following the
        /// pattern Filter_FieldObject_ plus the member name.
        /// </summary>
        public static class Filter
        {
            public static class FieldObject
            {
                public const string CampaignName = "Filter_FieldObject_CampaignName";
                public const string AdGroupName = "Filter_FieldObject_AdGroupName";
                /// <summary>
                /// ID, EditingStatus, SystemStatus and ValidationStatus have no counterparts
                /// elsewhere in this class. The name, impression and click fields use keys distinct
                /// from the column keys.
                /// </summary>
                public const string ID = "Filter_FieldObject_ID";
                public const string Impressions = "Filter_FieldObject_Impressions";
                public const string Click = "Filter_FieldObject_Click";
                public const string EditingStatus = "Filter_FieldObject_EditingStatus";
                public const string SystemStatus = "Filter_FieldObject_SystemStatus";
                public const string ValidationStatus = "Filter_FieldObject_ValidationStatus";
            }
        }

        /// <summary>
        /// Keys for the two keyword properties, separate from the KeywordGrid caption keys.
        /// </summary>
        public static class KeywordProperty
        {
            public const string Keyword = "KeywordProperty_Keyword";
            public const string LinkUrl = "KeywordProperty_LinkUrl";
        }

        /// <summary>
        /// Ad property keys. They parallel AdColumn's Title, Description1, Description2, LinkUrl
        /// and ShowUrl but are distinct AdProperty_ entries.
        /// </summary>
        public static class AdProperty
        {
            public const string Title = "AdProperty_Title";
            public const string Description1 = "AdProperty_Description1";
            public const string Description2 = "AdProperty_Description2";
            public const string LinkUrl = "AdProperty_LinkUrl";
            public const string ShowUrl = "AdProperty_ShowUrl";
        }

        /// <summary>
        /// Ad status keys. CreativePaused has no match in KeywordCommon, which uses Paused, so the
        /// two status groups are not one-to-one.
        /// </summary>
        public static class AdStatus
        {
            public const string Eligible = "AdStatus_Eligible";
            public const string CreativePaused = "AdStatus_CreativePaused";
            public const string Disapproved = "AdStatus_Disapproved";
            public const string ToBeActivated = "AdStatus_ToBeActivated";
            public const string UnderReview = "AdStatus_UnderReview";
        }
        
        /// <summary>
        /// Report names for summary and detail views at account, campaign and ad group level, plus
        /// four Detail_ keys for top-ranked lists.
        /// </summary>
        public static class Report
        {
            public const string AccountSummary = "Report_AccountSummary";
            public const string CampaignSummary = "Report_CampaignSummary";
            public const string AdGroupSummary = "Report_AdGroupSummary";
            public const string AccountDetail = "Report_AccountDetail";
            public const string CampaignDetail = "Report_CampaignDetail";
            public const string AdGroupDetail = "Report_AdGroupDetail";
            public const string Detail_Top20Campaign = "Report_Detail_Top20Campaign";
            public const string Detail_Top20AdGroup = "Report_Detail_Top20AdGroup";
            public const string Detail_Top100Ad = "Report_Detail_Top100Ad";
            public const string Detail_Top100Keyword = "Report_Detail_Top100Keyword";
        }

        /// <summary>
        /// Five description keys named Value1 to Value5, following the pattern
        /// QualityScoreDescription_ValueN.
        /// </summary>
        public static class QualityScoreDescription
        {
            public const string Value1 = "QualityScoreDescription_Value1";
            public const string Value2 = "QualityScoreDescription_Value2";
            public const string Value3 = "QualityScoreDescription_Value3";
            public const string Value4 = "QualityScoreDescription_Value4";
            public const string Value5 = "QualityScoreDescription_Value5";
        }

        /// <summary>
        /// LeftEligibilityTitle is shared by all the tooltip levels. The six nested classes Easy1,
        /// Easy2, Easy3, Hard1, Hard2 and Normal1 each hold Title, LeftEligibility, Hardness and
        /// Description keys. Adding a level means a new nested class with four keys in the form
        /// QualityScoreToolTip_&lt;Level&gt;_&lt;Field&gt;, plus matching resource entries.
        /// </summary>
        public static class QualityScoreToolTip
        {

            public const string LeftEligibilityTitle = "QualityScoreToolTip_LeftEligibilityTitle";

            /// <summary>
            /// The first of the three Easy levels.
            /// </summary>
            public static class Easy1
            {
                public const string Title = "QualityScoreToolTip_Easy1_Title";
                public const string LeftEligibility = "QualityScoreToolTip_Easy1_LeftEligibility";
                public const string Hardness = "QualityScoreToolTip_Easy1_Hardness";
                public const string Description = "QualityScoreToolTip_Easy1_Description";
            }

            public static class Easy2
            {
                public const string Title = "QualityScoreToolTip_Easy2_Title";
                public const string LeftEligibility = "QualityScoreToolTip_Easy2_LeftEligibility";
                public const string Hardness = "QualityScoreToolTip_Easy2_Hardness";
                public const string Description = "QualityScoreToolTip_Easy2_Description";
            }

            public static class Easy3
            {
                public const string Title = "QualityScoreToolTip_Easy3_Title";
                public const string LeftEligibility = "QualityScoreToolTip_Easy3_LeftEligibility";
                public const string Hardness = "QualityScoreToolTip_Easy3_Hardness";
                public const string Description = "QualityScoreToolTip_Easy3_Description";
            }

            /// <summary>
            /// The Hard levels number two; their keys follow the same four-field pattern.
            /// </summary>
            public static class Hard1
            {
                public const string Title = "QualityScoreToolTip_Hard1_Title";
                public const string LeftEligibility = "QualityScoreToolTip_Hard1_LeftEligibility";
                public const string Hardness = "QualityScoreToolTip_Hard1_Hardness";
                public const string Description = "QualityScoreToolTip_Hard1_Description";
            }

            public static class Hard2
            {
                public const string Title = "QualityScoreToolTip_Hard2_Title";
                public const string LeftEligibility = "QualityScoreToolTip_Hard2_LeftEligibility";
                public const string Hardness = "QualityScoreToolTip_Hard2_Hardness";
                public const string Description = "QualityScoreToolTip_Hard2_Description";
            }

            /// <summary>
            /// Normal has a single level.
            /// </summary>
            public static class Normal1
            {
                public const string Title = "QualityScoreToolTip_Normal1_Title";
                public const string LeftEligibility = "QualityScoreToolTip_Normal1_LeftEligibility";
                public const string Hardness = "QualityScoreToolTip_Normal1_Hardness";
                public const string Description = "QualityScoreToolTip_Normal1_Description";
            }
        }
        
        /// <summary>
        /// Labels for the four advanced edit actions. ReplaceText and AppendText are separate
        /// entries from AdEditing.ReplaceText and AdEditing.AppendText.
        /// </summary>
        public static class AdvanceEditing
        {
            public const string ReplaceText = "AdvanceEditing_ReplaceText";
            public const string AppendText = "AdvanceEditing_AppendText";
            public const string ChangeBid = "AdvanceEditing_ChangeBid";
            public const string ChangeURL = "AdvanceEditing_ChangeURL";
        }
        /// <summary>
        /// Messages for advanced text replacement: item not found, confirm replace, and confirm
        /// create-and-replace.
        /// </summary>
        public static class AdvancedReplaceText
        {
            public const string ItemNotFound = "AdvancedReplaceText_ItemNotFound";
            public const string ConfirmReplace = "AdvancedReplaceText_ConfirmReplace";
            public const string ConfirmCreateAndReplace = "AdvancedReplaceText_ConfirmCreateAndReplace";
        }

        /// <summary>
        /// Messages for the advanced URL change: item not found and confirm change.
        /// </summary>
        public static class AdvancedChangeUrl
        {
            public const string ItemNotFound = "AdvancedChangeUrl_ItemNotFound";
            public const string ConfirmChangeUrl = "AdvancedChangeUrl_ConfirmChangeUrl";
        }

        /// <summary>
        /// Two title keys for refusing to modify or replace a posted keyword.
        /// </summary>
        public static class AdvancedEdit
        {
            public const string CannotModifyPostedKeywordTitle = "AdvancedEdit_CannotModifyPostedKeywordTitle";
            public const string CannotReplacePostedKeywordTitle = "AdvancedEdit_CannotReplacePostedKeywordTitle";
        }
        /// <summary>
        /// Grid column keys grouped by grid. Most come as a Caption and ToolTip pair per column.
        /// </summary>
        public static class GridView
        {
            /// <summary>
            /// Each campaign column has a Caption key and a ToolTip key. CampaignNameCaption and
            /// CampaignNameToolTip are also used by KeywordGridView and ImportExport, so those keys
            /// must stay exactly as spelled here, including "CampaignGrid_NameToopTip".
            /// </summary>
            public static class CampaignGridView
            {
                public const string CampaignNameCaption = "CampaignGrid_NameCaption";
                public const string CampaignStatusCaption = "CampaignGrid_StatusCaption";
                public const string CampaignEnableCaption = "CampaignGrid_EnableCaption";
                public const string CampaignDailyBudgetCaption = "CampaignGrid_DailyBudgetCaption";
                public const string CampaignCreativeDisplayStyleCaption = "CampaignGrid_CreativeDisplayStyletCaption";
                public const string CampaignPublishPeriodCaption = "CampaignGrid_PublishPeriodCaption";
                /// <summary>
                /// RegionTargetCaption and RegionTargetToolTip are the only pair whose member names
                /// lack the Campaign prefix.
                /// </summary>
                public const string RegionTargetCaption = "CampaignGrid_RegionTargetCaption";
                public const string RegionTargetToolTip = "CampaignGrid_RegionTargetToolTip";
                public const string CampaignNagativeKeywordCaption = "CampaignGrid_NagativeKeywordCaption";
                public const string CampaignExcludedIPCaption = "CampaignGrid_ExcludeIPCaption";
                public const string CampaignApprocheBudgetCountCaption = "CampaignGrid_ApprocheBudgetCountCaption";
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
            /// <summary>
            /// Ad group grid keys. AdGroupNameCaption and AdGroupNameToolTip are also held by
            /// KeywordGridView and ImportExport, so changing them renames the ad group column in
            /// those places too.
            /// </summary>
            public static class AdGroupGridView
            {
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
            /// <summary>
            /// Keyword grid keys. The ad group name and campaign name columns here reuse the
            /// AdGroupGrid_ and CampaignGrid_ keys instead of KeywordGrid_ ones.
            /// </summary>
            public static class KeywordGridView
            {
                public const string KeywordNameCaption = "KeywordGrid_NameCaption";
                public const string KeywordStatusCaption = "KeywordGrid_StatusCaption";
                public const string KeywordEnableCaption = "KeywordGrid_EnableCaption";
                public const string KeywordBidCaption = "KeywordGrid_BidCaption";
                public const string KeywordQualityCaption = "KeywordGrid_QualityCaption";
                public const string KeywordMatchTypeCaption = "KeywordGrid_MatchTypeCaption";
                public const string KeywordDestinationURLCaption = "KeywordGrid_DestinationURLCaption";
                /// <summary>
                /// This value is "AdGroupGrid_AdGroupNameCaption", so it is shared with the ad
                /// group grid.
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
                /// <summary>
                /// The tracking URL and tracking status pairs list ToolTip before Caption, the
                /// reverse of the other columns; the order of const declarations has no effect on
                /// lookup.
                /// </summary>
                public const string KeywordTrackingURLToolTip = "KeywordGrid_TrackingURLToolTip";
                public const string KeywordTrackingURLCaption = "KeywordGrid_TrackingURLCaption";
                public const string KeywordGridTrackingStatusToolTip = "KeywordGrid_TrackingStatusToolTip";
                public const string KeywordGridTrackingStatusCaption = "KeywordGrid_TrackingStatusCaption";
                /// <summary>
                /// An error message key, unlike the caption and tooltip keys around it.
                /// </summary>
                public const string KeywordGrid_Delete_Link_URL_Error = "KeywordGrid_Delete_Link_URL_Error";
            }
        }

        /// <summary>
        /// Column keys for import and export. Campaign, ad group, name, status and URL columns
        /// reuse grid and AdColumn keys. The keyword and ad sets share the same campaign and ad
        /// group keys pairwise, for example KeywordCampaignPause and AdCampaignPause.
        /// </summary>
        public static class ImportExport
        {
            public const string KeywordCampaignName = "CampaignGrid_NameCaption";
            public const string KeywordCampaignStatus = "CampaignGrid_StatusCaption";
            public const string KeywordCampaignPause = "ImportExport_Keyword_CampaignPause";
            /// <summary>
            /// The key text reads "Buget" and must match the resource entry exactly.
            /// AdCampaignDailyBuget holds the identical key.
            /// </summary>
            public const string KeywordCampaignDailyBuget = "ImportExport_Keyword_CampaignDailyBuget";
            public const string KeywordCampaignDisplayStyle = "ImportExport_Keyword_CampaignDisplayStyle";

            public const string KeywordAdGroupName = "AdGroupGrid_AdGroupNameCaption";
            /// <summary>
            /// The member name says Bid but the key says AdGroupDefaultMaxBid. AdAdGroupBid holds
            /// the same key.
            /// </summary>
            public const string KeywordAdGroupBid = "ImportExport_Keyword_AdGroupDefaultMaxBid";
            public const string KeywordAdGroupPause = "ImportExport_Keyword_AdGroupPause";

            /// <summary>
            /// KeywordName and KeywordStatus reuse the keyword grid captions. The pause, quality,
            /// match type and bid members use ImportExport_Keyword_ keys of their own.
            /// </summary>
            public const string KeywordName = "KeywordGrid_NameCaption"; 
            public const string KeywordStatus = "KeywordGrid_StatusCaption"; 
            public const string KeywordPasue = "ImportExport_Keyword_Pause";
            public const string KeywordQuality = "ImportExport_Keyword_Quality";
            public const string KeywordMatchType = "ImportExport_Keyword_MatchType";
            public const string KeywordBid = "ImportExport_Keyword_Bid";
            public const string KeywordDestinationURL = "KeywordGrid_DestinationURLCaption";

            /// <summary>
            /// The ad-side campaign and ad group members repeat the keyword-side values one for
            /// one, so they cannot be worded differently without changing a value here.
            /// </summary>
            public const string AdCampaignName = "CampaignGrid_NameCaption";
            public const string AdCampaignStatus = "CampaignGrid_StatusCaption";
            public const string AdCampaignPause = "ImportExport_Keyword_CampaignPause";
            public const string AdCampaignDailyBuget = "ImportExport_Keyword_CampaignDailyBuget";
            public const string AdCampaignDisplayStyle = "ImportExport_Keyword_CampaignDisplayStyle";

            public const string AdAdGroupName = "AdGroupGrid_AdGroupNameCaption";
            public const string AdAdGroupBid = "ImportExport_Keyword_AdGroupDefaultMaxBid";
            public const string AdAdGroupPause = "ImportExport_Keyword_AdGroupPause";

            public const string AdTitle = "AdColumn_Title";
            public const string AdDescription1 = "AdColumn_Description1";
            public const string AdDescription2 = "AdColumn_Description2";
            /// <summary>
            /// AdPasue holds "ImportExport_Ad_Pause", a separate entry from KeywordPasue's
            /// "ImportExport_Keyword_Pause". These two differ, while the campaign and ad group
            /// pause keys are shared.
            /// </summary>
            public const string AdPasue = "ImportExport_Ad_Pause";
            public const string AdShowURL = "AdColumn_ShowUrl";
            public const string AdLinkURL = "AdColumn_LinkUrl";

            /// <summary>
            /// AccountName reuses AccountColumn_Name. PerformanceDate has an ImportExport_ key of
            /// its own.
            /// </summary>
            public const string AccountName = "AccountColumn_Name";
            public const string PerformanceDate = "ImportExport_PerformanceDate_Title";
        }
        #region Getstring
        /// <summary>
        /// The one instance behind both GetString overloads. It stays null until the first lookup
        /// and is then reused for every later call.
        /// </summary>
        private static SR obj;

        /// <summary>
        /// Returns whatever the inherited GetStringCore yields for the key, unchanged. A
        /// one-argument call such as GetString(SR.Paused) binds here and not to the params
        /// overload, because C# prefers a method applicable in normal form over an expanded params
        /// form.
        /// </summary>
        public static string GetString(string name)
        {
            // The instance, and so the BusinessSR base constructor, is created at the first text
            // request, not when the class is loaded.
            if (obj == null)
            {
                obj = new SR();
            }
            return obj.GetStringCore(name);
        }

        /// <summary>
        /// Looks up the key, then formats the text with args. For example, if a key's text were
        /// "{0} of {1}" and args were 3 and 5, the result would be "3 of 5". If the text refers to
        /// an index past the end of args, string.Format throws FormatException.
        /// </summary>
        public static string GetString(string name, params object[] args)
        {
            // The null check on the key runs first, so the lookup is never asked for a null key.
            // The assignment then reuses name to hold the looked-up text, so from here on name is
            // the format string, not the key. A null lookup result also returns null.
            if (name == null || (name = GetString(name)) == null)
            {
                return null;
            }
            // Called with an empty args array, text containing no placeholders comes back
            // unchanged.
            return string.Format(name, args);
        }
        #endregion

        /// <summary>
        /// Returns the base path with a "Sogou" segment joined by Path.Combine. For example, a base
        /// of "Resources" yields "Resources\Sogou" on Windows. If base.GetPath returns null,
        /// Path.Combine throws ArgumentNullException.
        /// </summary>
        public override string GetPath()
        {
            return Path.Combine(base.GetPath(),"Sogou");
        }
    }
}
