/*
 * Maps short constant names onto resource-key strings and turns those keys into display text
 * through one lazily created SR instance. A caller passes a constant such as SR.AdColumn.Title to
 * GetString. GetString creates the shared instance on first use and hands the key to the inherited
 * GetStringCore. The params overload then feeds the text it gets back to string.Format. The nested
 * static classes only group the key constants, and many of them hold the same key string, so those
 * entries show the same text. GetPath adds one extra segment to the base resource path; it is the
 * only base member this class overrides.
 */
namespace VeldaBex.Concert.StringManagement.Fenvitor
{
    using System.IO;

    /// <summary>
    /// Adds two static GetString entry points and a GetPath override to BusinessSR; every other
    /// member in the body is a const key. Const values are copied into each calling assembly at
    /// compile time, so a changed key string takes effect in other assemblies only after they are
    /// rebuilt.
    /// </summary>
    public class SR : StringManagement.BusinessSR
    {
        /// <summary>
        /// Resolves one key to its text by passing it to GetStringCore on the shared instance. The
        /// instance is built by the first call and reused by every later call. What comes back for
        /// an unknown key or a null name is decided by GetStringCore, not here.
        /// </summary>
        public static string GetString(string name)
        {
            // This null test is the lazy-creation guard: obj starts null, and the first call that
            // reaches this line fills it.
            if (obj == null)
            {
                // The object created here is an SR rather than a plain BusinessSR. If the base
                // class calls the virtual GetPath while it loads text, that call runs the override
                // near the end of this class, which adds the extra path segment.
                obj = new SR();
            }
            // This overload does no formatting, so any braces in the returned text reach the
            // caller unchanged.
            return obj.GetStringCore(name);
        }

        /// <summary>
        /// Looks a key up and fills its placeholders from args. For example, if a key's text reads
        /// "{0} of {1} selected", GetString(key, 3, 10) returns "3 of 10 selected". A placeholder
        /// index beyond the supplied arguments, such as {2} in that text, makes string.Format throw
        /// FormatException instead of returning partial text.
        /// </summary>
        public static string GetString(string name, params object[] args)
        {
            // A null key returns null at once, before the shared instance is read or created, so
            // callers can pass on a key that may be missing without their own check.
            if (name == null)
                return null;
            // With only a string argument, overload resolution binds this call to the
            // one-parameter GetString above, not back to this params overload, so it does not
            // recurse.
            string format = GetString(name);
            // A failed lookup is returned as null instead of reaching string.Format, which throws
            // ArgumentNullException when the format is null.
            if (format == null)
                return null;
            // Each element of args fills the placeholder with the same index. Elements beyond the
            // highest placeholder are ignored, so passing more arguments than the text uses does
            // no harm.
            return string.Format(format, args);
        }

        /// <summary>
        /// Top-level keys, reached as SR.CampaignName and so on. Unlimited has the same value as
        /// Editor.CampaignEditor.CampaignDailyBudgetInputDefault, so both find one text.
        /// </summary>
        public const string CampaignName = "Campaign_Name";
        public const string Enabled = "Enabled";
        public const string Paused = "Paused";
        public const string Unlimited = "Unlimited";
        /// <summary>
        /// These two keys have the Common_ prefix but are declared outside the Common nested class,
        /// so callers reach them as SR.NoSetDescription and SR.SetCountDescription, not through
        /// SR.Common.
        /// </summary>
        public const string NoSetDescription = "Common_NoSetDescription";
        public const string SetCountDescription = "Common_SetCountDescription";
        /// <summary>
        /// The single instance behind both GetString overloads. It stays null until the first
        /// lookup and is never reset afterwards, so it lives as long as the type does.
        /// </summary>
        private static SR obj;

        /// <summary>
        /// Account column captions. Nesting a constant in a class only groups it for callers; the
        /// key that GetString looks up is the value alone, here always prefixed AccountColumn_.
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
        /// Ad column captions. ImportExport reuses several of these values (Title, Description1,
        /// Description2, ShowUrl, LinkUrl) for its ad headings, so changing one of these resource
        /// texts changes both places.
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
            /// <summary>
            /// Pause holds its own AdColumn_Pause key, separate from Status, so the two columns can
            /// carry different captions.
            /// </summary>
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
        /// These member names repeat some in AdColumn, but each value uses the AdProperty_ prefix,
        /// so these are separate keys with their own texts.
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
        /// Ad status labels, each held under its own AdStatus_ key.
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
        /// Keys.AdvanceEditing_AppendText, AdvanceEditing_ChangeURL and AdvanceEditing_ReplaceText
        /// at the end of the class hold the same values as three of these four members; ChangeBid
        /// has no such counterpart. Either spelling finds the same text.
        /// </summary>
        public static class AdvanceEditing
        {
            public const string ReplaceText = "AdvanceEditing_ReplaceText";
            public const string AppendText = "AdvanceEditing_AppendText";
            public const string ChangeBid = "AdvanceEditing_ChangeBid";
            public const string ChangeURL = "AdvanceEditing_ChangeURL";
        }
        /// <summary>
        /// ItemNotFound here and ItemNotFound in AdvancedReplaceText are different keys because
        /// their prefixes differ, so the two messages can be worded separately.
        /// </summary>
        public static class AdvancedChangeUrl
        {
            public const string ItemNotFound = "AdvancedChangeUrl_ItemNotFound";
            public const string ConfirmChangeUrl = "AdvancedChangeUrl_ConfirmChangeUrl";
        }

        /// <summary>
        /// Both values use the AdvancedEdit_ prefix and so are keys separate from every
        /// AdvanceEditing_ entry above.
        /// </summary>
        public static class AdvancedEdit
        {
            public const string CannotModifyPostedKeywordTitle = "AdvancedEdit_CannotModifyPostedKeywordTitle";
            public const string CannotReplacePostedKeywordTitle = "AdvancedEdit_CannotReplacePostedKeywordTitle";
        }

        public static class AdvancedReplaceText
        {
            public const string ItemNotFound = "AdvancedReplaceText_ItemNotFound";
            public const string ConfirmReplace = "AdvancedReplaceText_ConfirmReplace";
            public const string ConfirmCreateAndReplace = "AdvancedReplaceText_ConfirmCreateAndReplace";
        }

        /// <summary>
        /// Status and setting keys gathered under SR.Common. AdGroupCommon, CampaignCommon and
        /// KeywordCommon each declare their own Eligible key, and CampaignCommon and KeywordCommon
        /// each declare their own Paused key. Callers must pick the class for the level they
        /// display.
        /// </summary>
        public static class Common
        {
            
            public static class AdGroupCommon
            {
                public const string Eligible = "AdGroupCommon_Eligible";
                public const string AdGroupsPaused = "AdGroupCommon_AdGroupsPaused";
                public const string CampaignPaused = "AdGroupCommon_CampaignPaused";
            }

            /// <summary>
            /// UseAccountRegionTarget is a key of its own, distinct from
            /// Controls.RegionTargetEdit.InheritFromAccount and
            /// Editor.CampaignEditor.UseAccountRegion, so the three can be worded differently.
            /// </summary>
            public static class CampaignCommon
            {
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
            /// NotSetted holds Common_NotSetted, which is a different key from the top-level
            /// NoSetDescription (Common_NoSetDescription).
            /// </summary>
            public const string NotSetted = "Common_NotSetted";
            /// <summary>
            /// This member is named EnableOrDisable, but its value is Common_Pause.
            /// Editor.CampaignEditor.EnableOrDisalbeLable and Editor.KeywordEditor.EnableOrDisable
            /// hold the same value, so all three show one text.
            /// </summary>
            public const string EnableOrDisable = "Common_Pause";
            public const string StatusEnable = "Common_StatusEnable";
            public const string StatusDisable = "Common_StatusDisable";
            public const string Enabled = "Common_Enabled";
            public const string Disabled = "Common_Disabled";
            /// <summary>
            /// These three match-type values are repeated with the same strings in
            /// Editor.KeywordEditor. AbroadMatch holds Common_MatchTypeBroad.
            /// </summary>
            public const string PhraseMatch = "Common_MatchTypePhrase";
            public const string ExactMatch = "Common_MatchTypeExact";
            public const string AbroadMatch = "Common_MatchTypeBroad";
            /// <summary>
            /// Lookups go by the value, so CreativeDisplayStypeLoop finds the
            /// Common_CreativeDisplayStyleLoop entry whatever the member is called.
            /// </summary>
            public const string CreativeDisplayStyleOpt = "Common_CreativeDisplayStyleOpt";
            public const string CreativeDisplayStypeLoop = "Common_CreativeDisplayStyleLoop";
        }

        /// <summary>
        /// ControlsOK and ControlsCancel hold the same values as OK and Cancel in ExcludedIPsForm
        /// and NagativeSettingForm, so the buttons of all these dialogs show the same two texts.
        /// </summary>
        public static class Controls
        {
            public const string ControlsOK = "Controls_OK"; 
            public const string ControlsCancel="Controls_Cancel";
            /// <summary>
            /// These values have no Controls_ prefix even though they are nested in Controls,
            /// because the nesting adds nothing to the key string.
            /// </summary>
            public static class BudgetEdit
            {
                public const string AccountBudgetLabel = "BudgetEdit_AccountBudgetLabel";
                public const string ModifyLinkLabel = "BudgetEdit_ModifyLinkLabel";
                public const string BudgetNotSet = "BudgetEdit_BudgetNotSet";
                public const string ModifyBudget = "BudgetEdit_ModifyBudget";
                /// <summary>
                /// If the text stored under BudgetFormat contains placeholders, read it with the
                /// params GetString so they are filled. The one-argument overload returns the
                /// placeholders as they are.
                /// </summary>
                public const string BudgetFormat = "BudgetEdit_BudgetFormat";
            }

            /// <summary>
            /// FormTitle and FormDescription use the Controls_ExcludedIPsForm_ prefix. OK and
            /// Cancel reuse the shared Controls_ button keys.
            /// </summary>
            public static class ExcludedIPsForm
            {
                public const string FormTitle = "Controls_ExcludedIPsForm_Title";
                public const string FormDescription = "Controls_ExcludedIPsForm_Desc";
                public const string OK = "Controls_OK";
                public const string Cancel = "Controls_Cancel";
            }

            /// <summary>
            /// Keys for the NagativeSettingForm dialog. As in ExcludedIPsForm, OK and Cancel are
            /// the shared Controls_OK and Controls_Cancel keys, not keys of their own.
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
            /// The three region choices each have their own RegionTargetEdit_ key.
            /// </summary>
            public static class RegionTargetEdit
            {
                public const string AllRegions = "RegionTargetEdit_AllRegions";
                public const string SpecificRegions = "RegionTargetEdit_SpecificRegions";
                public const string InheritFromAccount = "RegionTargetEdit_InheritFromAccount";
            }
        }

        /// <summary>
        /// Each filter operator has its own CustomColumnFilter_ key. TooManyTexts and MaxTextPrompt
        /// sit in the same group as the operators.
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
        /// Total holds a DetailReport_ key while its siblings use DetailPerformanceApp_. Lookup
        /// depends only on that value, not on the class the member sits in.
        /// </summary>
        public static class DetailPerformanceApp
        {
            public const string Name = "DetailPerformanceApp_Name";
            public const string CostPerClick = "DetailPerformanceApp_CostPerClick";
            public const string Total = "DetailReport_Total";
        }

        /// <summary>
        /// Import, Export and their Keyword and TextAd variants hold RibbonText_ keys. The two
        /// performance exports hold Editing_ keys.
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

            public static class AccountEditing
            {
                public const string AccountContentName = "AccountEditing_AccountContentName";
            }

            /// <summary>
            /// AdContentName holds an AccountEditing_ key. Import and Export here are AdEditing_
            /// keys, distinct from Editing.Import and Editing.Export.
            /// </summary>
            public static class AdEditing
            {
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

            /// <summary>
            /// Revert's value ends in RevertAdGroup; CampaignEditing and KeywordEditing follow the
            /// same pattern with their own names.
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
            /// The full-name constants near the end of the class repeat CampaignContentName and
            /// CampaignContentRibbonTitle with identical values.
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
            /// InheritPrice and AddToAutoBid have no counterpart in the other editing groups.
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
        }

        /// <summary>
        /// EditorModify's value, Editor_Modify, is also held by four CampaignEditor members, so
        /// every modify link in the campaign editor shows this one text.
        /// </summary>
        public static class Editor
        {
            public const string EditorModify = "Editor_Modify";
            public const string Name = "Editor_Name";
            public const string Various = "Editor_Various";
            public const string DefaultInputUrl = "Editor_DefaultInputUrl";

            /// <summary>
            /// DefaultInputUrl here, in KeywordEditor and in Editor all hold
            /// Editor_DefaultInputUrl, so the three share one default text.
            /// </summary>
            public static class AdEditor
            {
                public const string DefaultInputTitle = "AdEditor_DefalutInputTitle";
                public const string DefaultInputDescription = "AdEditor_DefaultInputDescription";
                public const string DefaultInputUrl = "Editor_DefaultInputUrl";
                public const string DefaultInputShowUrl = "AdEditor_DefaultInputShowUrl";
            }

            public static class AdGroupEditor
            {
                public const string DefaultInputName = "AdGroupEditor_DefaultInputName";
            }

            /// <summary>
            /// Most values use the CampaignEditor_ prefix. The exceptions are the Editor_Modify
            /// members, EnableOrDisalbeLable (Common_Pause) and the daily budget default.
            /// </summary>
            public static class CampaignEditor
            {
                public const string CampaignNameLabel = "CampaignEditor_NameLabel";
                public const string CampaignNameInputDefault = "CampaignEditor_DefaultNameInput";
                public const string CampaignDailyBudgetLabel = "CampaignEditor_DailyBudgetLabel";
                /// <summary>
                /// This default holds the top-level Unlimited key rather than a CampaignEditor_
                /// key, so it shows the same text as SR.Unlimited.
                /// </summary>
                public const string CampaignDailyBudgetInputDefault = "Unlimited";
                public const string CampaignPublishPeriodLabel = "CampaignEditor_PublishPeriodLabel";
                public const string CampaignPublishPeriodAllLabel = "CampaignEditor_PublishPeriodAllLabel";
                public const string CampaignPublishPeriodModify = "Editor_Modify";
                public const string CampaignNagativeKeywordLabel = "CampaignEditor_NagativeKeywordLabel";
                public const string CampaignNagativeModify = "Editor_Modify";
                public const string CampaignPublishRegion = "CampaignEditor_PublishRegion";
                public const string CampaignPublishRegionAsAccount = "CampaignEditor_PublishRegionAsAccount";
                public const string CampaignPublishRegionModify = "Editor_Modify";
                public const string ExcludedIP = "CampaignEditor_ExludeIP";
                public const string ExcludedIPModify = "Editor_Modify";
                public const string EnableOrDisalbeLable = "Common_Pause";
                public const string EnableOption = "CampaignEditor_EnableOption";
                public const string DisableOption = "CampaignEditor_DisableOption";
                public const string CreativeDisplayStyleLabel = "CampaignEditor_CreativeDisplayStyleLabel";
                public const string UseAccountRegion = "CampaignEditor_UseAccountRegion";
            }

            /// <summary>
            /// Name repeats Editor.Name, and MatchTypePhrase, MatchTypeExact and MatchTypeBroad
            /// repeat the Common match-type values. Only the members with KeywordEditor_ values are
            /// keys of their own.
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
        }

        /// <summary>
        /// ExportObjects has the same four nested classes and the same member names as
        /// ExportPerformance. Every value carries its own prefix, so the two export kinds can word
        /// their prompts separately.
        /// </summary>
        public static class ExportObjects
        {
            public static class Ad
           {
               public const string Title = "ExportObjects_Ad_Title";
               public const string PromptExportSelected = "ExportObjects_Ad_PromptExportSelected";
               public const string PromptNoAdSelected = "ExportObjects_Ad_PromptNoAdSelected";
               public const string PromptExportAll = "ExportObjects_Ad_PromptExportAll";
               public const string PromptNoAdExists = "ExportObjects_Ad_PromptNoAdExists";
           }

            /// <summary>
            /// Each prompt is found by its value, so the order of members inside the class has no
            /// effect on lookups.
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

            /// <summary>
            /// The full-name constants near the end of the class repeat the four PromptExport
            /// values of this class.
            /// </summary>
            public static class Campaign
            {
                public const string PromptExportAdsOfSelected = "ExportObjects_Campaign_PromptExportAdsOfSelected";
                public const string PromptExportKeywordsOfSelected = "ExportObjects_Campaign_PromptExportKeywordsOfSelected";
                public const string PromptNoCampaignSelected = "ExportObjects_Campaign_PromptNoCampaignSelected";
                public const string PromptExportAdsOfAll = "ExportObjects_Campaign_PromptExportAdsOfAll";
                public const string PromptExportKeywordsOfAll = "ExportObjects_Campaign_PromptExportKeywordsOfAll";
                public const string PromptNoCampaignExists = "ExportObjects_Campaign_PromptNoCampaignExists";
            }

            public static class Keyword
            {
                public const string Title = "ExportObjects_Keyword_Title";
                public const string PromptExportSelected = "ExportObjects_Keyword_PromptExportSelected";
                public const string PromptNoKeywordSelected = "ExportObjects_Keyword_PromptNoKeywordSelected";
                public const string PromptExportAll = "ExportObjects_Keyword_PromptExportAll";
                public const string PromptNoKeywordExists = "ExportObjects_Keyword_PromptNoKeywordExists";
            }
        }

        /// <summary>
        /// Each nested class mirrors its ExportObjects counterpart, with the ExportPerformance_
        /// prefix.
        /// </summary>
        public static class ExportPerformance
        {
            public static class Ad
            {
                public const string Title = "ExportPerformance_Ad_Title";
                public const string PromptExportSelected = "ExportPerformance_Ad_PromptExportSelected";
                public const string PromptNoAdSelected = "ExportPerformance_Ad_PromptNoAdSelected";
                public const string PromptExportAll = "ExportPerformance_Ad_PromptExportAll";
                public const string PromptNoAdExists = "ExportPerformance_Ad_PromptNoAdExists";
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

            /// <summary>
            /// The full-name constants near the end of the class repeat all six values of this
            /// class.
            /// </summary>
            public static class Campaign
            {
                public const string PromptExportAdsOfSelected = "ExportPerformance_Campaign_PromptExportAdsOfSelected";
                public const string PromptExportKeywordsOfSelected = "ExportPerformance_Campaign_PromptExportKeywordsOfSelected";
                public const string PromptNoCampaignSelected = "ExportPerformance_Campaign_PromptNoCampaignSelected";
                public const string PromptExportAdsOfAll = "ExportPerformance_Campaign_PromptExportAdsOfAll";
                public const string PromptExportKeywordsOfAll = "ExportPerformance_Campaign_PromptExportKeywordsOfAll";
                public const string PromptNoCampaignExists = "ExportPerformance_Campaign_PromptNoCampaignExists";
            }

            public static class Keyword
            {
                public const string Title = "ExportPerformance_Keyword_Title";
                public const string PromptExportSelected = "ExportPerformance_Keyword_PromptExportSelected";
                public const string PromptNoKeywordSelected = "ExportPerformance_Keyword_PromptNoKeywordSelected";
                public const string PromptExportAll = "ExportPerformance_Keyword_PromptExportAll";
                public const string PromptNoKeywordExists = "ExportPerformance_Keyword_PromptNoKeywordExists";
            }
        }

        /// <summary>
        /// FieldObject's values include the whole Filter_FieldObject_ path, the same path callers
        /// write in code.
        /// </summary>
        public static class Filter
        {
            public static class FieldObject
            {
                public const string CampaignName = "Filter_FieldObject_CampaignName";
                public const string AdGroupName = "Filter_FieldObject_AdGroupName";
                public const string ID = "Filter_FieldObject_ID";
                public const string Impressions = "Filter_FieldObject_Impressions";
                public const string Click = "Filter_FieldObject_Click";
                public const string EditingStatus = "Filter_FieldObject_EditingStatus";
                public const string SystemStatus = "Filter_FieldObject_SystemStatus";
                public const string ValidationStatus = "Filter_FieldObject_ValidationStatus";
            }
        }

        /// <summary>
        /// Each grid groups caption keys and tooltip keys. KeywordGridView borrows several of them
        /// from the AdGroupGrid_ and CampaignGrid_ sets.
        /// </summary>
        public static class GridView
        {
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
            /// Every value uses the CampaignGrid_ prefix. KeywordGridView and ImportExport reuse
            /// NameCaption, StatusCaption and NameToopTip.
            /// </summary>
            public static class CampaignGridView
            {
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
                /// These two captions hold the ad group grid and campaign grid keys, so the keyword
                /// grid shows exactly the captions those grids use.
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
                /// <summary>
                /// The two borrowed tooltips must match CampaignGridView.CampaignNameToolTip and
                /// AdGroupGridView.AdGroupNameToolTip character for character to find the same
                /// entries.
                /// </summary>
                public const string KeywordAdGroupNameToolTip = "AdGroupGrid_AdGroupNameToolTip";
                public const string KeywordCampaignNameToolTip = "CampaignGrid_NameToopTip";
                public const string KeywordAdGroupStatusToolTip = "KeywordGrid_AdGroupStatusToolTip";
                public const string KeywordCostToolTip = "KeywordGrid_CostToolTip";
                public const string KeywordTrackingURLToolTip = "KeywordGrid_TrackingURLToolTip";
                public const string KeywordTrackingURLCaption = "KeywordGrid_TrackingURLCaption";
                public const string KeywordGridTrackingStatusToolTip = "KeywordGrid_TrackingStatusToolTip";
                public const string KeywordGridTrackingStatusCaption = "KeywordGrid_TrackingStatusCaption";
                /// <summary>
                /// This member's name is identical to its value, unlike the other members of this
                /// grid.
                /// </summary>
                public const string KeywordGrid_Delete_Link_URL_Error = "KeywordGrid_Delete_Link_URL_Error";
            }
        }

        /// <summary>
        /// Keyword and ad header sets for import and export. Most values are borrowed from grid
        /// captions or AdColumn. Both sets hold identical campaign and ad group keys, so both file
        /// types get the same campaign and ad group headings.
        /// </summary>
        public static class ImportExport
        {
            /// <summary>
            /// Campaign, ad group and keyword name and status headings reuse the grid caption keys,
            /// so a file heading matches the grid caption it mirrors.
            /// </summary>
            public const string KeywordCampaignName = "CampaignGrid_NameCaption";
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
            /// The ad set's campaign and ad group members hold ImportExport_Keyword_ keys, the same
            /// values as the keyword set above.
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
            public const string AdPasue = "ImportExport_Ad_Pause";
            public const string AdShowURL = "AdColumn_ShowUrl";
            public const string AdLinkURL = "AdColumn_LinkUrl";

            /// <summary>
            /// AccountName reuses AccountColumn_Name, so the exported heading equals the account
            /// column caption.
            /// </summary>
            public const string AccountName = "AccountColumn_Name";

            public const string PerformanceDate = "ImportExport_PerformanceDate_Title";
        }

        /// <summary>
        /// These two keys use the KeywordProperty_ prefix and are separate from KeywordEditor's and
        /// KeywordGridView's keys.
        /// </summary>
        public static class KeywordProperty
        {
            public const string Keyword = "KeywordProperty_Keyword";
            public const string LinkUrl = "KeywordProperty_LinkUrl";
        }

        /// <summary>
        /// Five numbered keys, Value1 to Value5. Nothing in this class maps a number to a member,
        /// so callers choose the member themselves.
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
        /// Six nested classes (Easy1 to Easy3, Hard1, Hard2, Normal1) each declare the same four
        /// members. The only key shared across them is the outer LeftEligibilityTitle.
        /// </summary>
        public static class QualityScoreToolTip
        {
            public const string LeftEligibilityTitle = "QualityScoreToolTip_LeftEligibilityTitle";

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

            public static class Normal1
            {
                public const string Title = "QualityScoreToolTip_Normal1_Title";
                public const string LeftEligibility = "QualityScoreToolTip_Normal1_LeftEligibility";
                public const string Hardness = "QualityScoreToolTip_Normal1_Hardness";
                public const string Description = "QualityScoreToolTip_Normal1_Description";
            }
        }

        /// <summary>
        /// Report titles: summary and detail keys for account, campaign and ad group, plus four
        /// Detail_ keys for the top campaigns, ad groups, ads and keywords.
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
        /// Adds a subfolder named by Fenvitor under the base resource path, so lookups read this
        /// engine's files instead of the shared folder.
        /// </summary>
        public override string GetPath()
        {
            // Path.Combine adds a separator only when base.GetPath() does not already end in one,
            // so the base path may be returned either way.
            return(Path.Combine(base.GetPath(),Fenvitor));
        }

        /// <summary>
        /// Keys the editing apps read by their full names.
        /// </summary>
        public const string CampaignEditing_CampaignContentName = "CampaignEditing_CampaignContentName";
        /// <summary>
        /// Each full-name constant here duplicates a member of a nested class; this one duplicates
        /// CampaignEditing.CampaignContentRibbonTitle. Both spellings find one text, so a changed
        /// value must be copied to its twin to keep them in step.
        /// </summary>
        public const string CampaignEditing_CampaignContentRibbonTitle = "CampaignEditing_CampaignContentRibbonTitle";
        /// <summary>
        /// This value equals ExportObjects.Ad.Title, and the four constants after it equal the
        /// ExportObjects.Campaign prompts.
        /// </summary>
        public const string ExportObjects_Ad_Title = "ExportObjects_Ad_Title";
        public const string ExportObjects_Campaign_PromptExportAdsOfAll = "ExportObjects_Campaign_PromptExportAdsOfAll";
        public const string ExportObjects_Campaign_PromptExportAdsOfSelected = "ExportObjects_Campaign_PromptExportAdsOfSelected";
        public const string ExportObjects_Campaign_PromptExportKeywordsOfAll = "ExportObjects_Campaign_PromptExportKeywordsOfAll";
        public const string ExportObjects_Campaign_PromptExportKeywordsOfSelected = "ExportObjects_Campaign_PromptExportKeywordsOfSelected";
        /// <summary>
        /// This value equals ExportObjects.Keyword.Title.
        /// </summary>
        public const string ExportObjects_Keyword_Title = "ExportObjects_Keyword_Title";
        /// <summary>
        /// This and the following ExportPerformance_ constants equal the members of
        /// ExportPerformance.Ad, ExportPerformance.Campaign and ExportPerformance.Keyword.
        /// </summary>
        public const string ExportPerformance_Ad_Title = "ExportPerformance_Ad_Title";
        public const string ExportPerformance_Campaign_PromptExportAdsOfAll = "ExportPerformance_Campaign_PromptExportAdsOfAll";
        public const string ExportPerformance_Campaign_PromptExportAdsOfSelected = "ExportPerformance_Campaign_PromptExportAdsOfSelected";
        public const string ExportPerformance_Campaign_PromptExportKeywordsOfAll = "ExportPerformance_Campaign_PromptExportKeywordsOfAll";
        public const string ExportPerformance_Campaign_PromptExportKeywordsOfSelected = "ExportPerformance_Campaign_PromptExportKeywordsOfSelected";
        public const string ExportPerformance_Campaign_PromptNoCampaignExists = "ExportPerformance_Campaign_PromptNoCampaignExists";
        public const string ExportPerformance_Campaign_PromptNoCampaignSelected = "ExportPerformance_Campaign_PromptNoCampaignSelected";
        public const string ExportPerformance_Keyword_Title = "ExportPerformance_Keyword_Title";

        /// <summary>
        /// Keys by their full names, as the editors pass them to GetString.
        /// </summary>
        public static class Keys
        {
            /// <summary>
            /// Each value repeats an earlier member: the three AdvanceEditing_ keys match
            /// AdvanceEditing, and Editor_Various matches Editor.Various.
            /// </summary>
            public const string AdvanceEditing_AppendText = "AdvanceEditing_AppendText";
            public const string AdvanceEditing_ChangeURL = "AdvanceEditing_ChangeURL";
            public const string AdvanceEditing_ReplaceText = "AdvanceEditing_ReplaceText";
            public const string Editor_Various = "Editor_Various";
        }
    }
}
