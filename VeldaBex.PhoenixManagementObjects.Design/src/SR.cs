/*
 * Supplies localized strings from the assembly's embedded resources through typed static members.
 * Each property or method of SR passes a key constant from the nested Keys class to one of the
 * Keys.GetString overloads. Those overloads look the key up in one shared ResourceManager and,
 * when arguments are given, fill the stored template's placeholders with string.Format. One static
 * culture field, reachable through SR.Culture or Keys.Culture, selects the lookup language for
 * every caller in the application domain. Nothing is cached in this code, so each access does a
 * fresh lookup that reflects the culture in force at that moment.
 */
using System.Resources;
using System.Globalization;

namespace VeldaBex.PhoenixManagementObjects.Design
{
    /// <summary>
    /// Provides access to the resources of the assembly.
    /// </summary>
    class SR 
    {
        /// <summary>
        /// Creates a new SR object
        /// </summary>
        protected SR()
        {
        }

        /// <summary>
        /// The culture used when accessing or overriding resource strings
        /// </summary>
        public static CultureInfo Culture
        {
            // Reads the static field inside Keys, so SR and Keys always report the same value. A
            // null result means no override has been set, and lookups then use the calling
            // thread's CurrentUICulture, which is what ResourceManager does when it is given a
            // null culture.
            get { return Keys.Culture; }
            // Writes the one static field shared by every lookup, so the change applies to the
            // whole process rather than one thread. A value set on one thread changes the language
            // returned to all threads from then on. Assigning null restores the fallback to each
            // thread's CurrentUICulture.
            set { Keys.Culture = value; }
        }

        /// <summary>
        /// Each parameterless property below forwards the key constant of the same name to the
        /// one-argument Keys.GetString, which returns the stored text exactly as it is and never
        /// calls string.Format. The lookup runs on every get, so reading a property after Culture
        /// changes yields the text for the new culture. If no culture in the fallback chain has an
        /// entry for the key, ResourceManager.GetString returns null and so does the property.
        /// </summary>
        public static string MessageBox_Caption_Error { get { return Keys.GetString(Keys.MessageBox_Caption_Error); } }
        public static string MessageBox_Caption_Question { get { return Keys.GetString(Keys.MessageBox_Caption_Question); } }
        public static string MessageBox_Caption_Information { get { return Keys.GetString(Keys.MessageBox_Caption_Information); } }
        public static string MessageBox_Caption_Warning { get { return Keys.GetString(Keys.MessageBox_Caption_Warning); } }
        /// <summary>
        /// Returned unformatted, like every property: any composite-format item in the stored text,
        /// such as {0}, comes back literally with its braces. A caller that wants those items
        /// filled has to pass this value to string.Format itself.
        /// </summary>
        public static string Http_Default_Format_String { get { return Keys.GetString(Keys.Http_Default_Format_String); } }
        /// <summary>
        /// The Campaign_, AdGroup_, Ad_ and Keyword_ groups differ only in the key each property
        /// passes. Properties with the same suffix in different groups, such as
        /// Campaign_Column_Status and AdGroup_Column_Status, read separate entries, so each can be
        /// translated on its own.
        /// </summary>
        public static string Campaign_Column_Name { get { return Keys.GetString(Keys.Campaign_Column_Name); } }
        /// <summary>
        /// LocalStatus, Status and LocalState are three distinct keys. Nothing here derives one
        /// text from another, so each needs its own entry in the resources.
        /// </summary>
        public static string Campaign_Column_LocalStatus { get { return Keys.GetString(Keys.Campaign_Column_LocalStatus); } }
        public static string Campaign_Column_Status { get { return Keys.GetString(Keys.Campaign_Column_Status); } }
        public static string Campaign_Column_ShowProb { get { return Keys.GetString(Keys.Campaign_Column_ShowProb); } }
        public static string Campaign_Column_LocalState { get { return Keys.GetString(Keys.Campaign_Column_LocalState); } }
        public static string Campaign_Column_DailyBudget { get { return Keys.GetString(Keys.Campaign_Column_DailyBudget); } }
        public static string Campaign_Column_ExcludeWord { get { return Keys.GetString(Keys.Campaign_Column_ExcludeWord); } }
        public static string Campaign_Column_ExcludeIP { get { return Keys.GetString(Keys.Campaign_Column_ExcludeIP); } }
        public static string Campaign_Column_RegionTarget { get { return Keys.GetString(Keys.Campaign_Column_RegionTarget); } }
        public static string Campaign_Column_Schedule { get { return Keys.GetString(Keys.Campaign_Column_Schedule); } }
        /// <summary>
        /// The numeric suffixes are part of the key text. The resource entries must carry exactly
        /// these names for the lookup to succeed.
        /// </summary>
        public static string Campaign_Property_ShowProb_1 { get { return Keys.GetString(Keys.Campaign_Property_ShowProb_1); } }
        public static string Campaign_Property_ShowProb_2 { get { return Keys.GetString(Keys.Campaign_Property_ShowProb_2); } }
        public static string Campaign_ToolStrip_Add { get { return Keys.GetString(Keys.Campaign_ToolStrip_Add); } }
        public static string Campaign_ToolStrip_Delete { get { return Keys.GetString(Keys.Campaign_ToolStrip_Delete); } }
        public static string Campaign_ToolStrip_Revert { get { return Keys.GetString(Keys.Campaign_ToolStrip_Revert); } }
        public static string Campaign_ToolStrip_Validate { get { return Keys.GetString(Keys.Campaign_ToolStrip_Validate); } }
        /// <summary>
        /// This property and the next four read fixed texts. Campaign_Editor_Budget_Default takes
        /// no argument, whereas Keyword_Editor_MaxPrice_Default further down is a method that
        /// formats a price into its template.
        /// </summary>
        public static string Campaign_Editor_RegionTarget_All { get { return Keys.GetString(Keys.Campaign_Editor_RegionTarget_All); } }
        public static string Campaign_Editor_PlanName_Default { get { return Keys.GetString(Keys.Campaign_Editor_PlanName_Default); } }
        public static string Campaign_Editor_Budget_Default { get { return Keys.GetString(Keys.Campaign_Editor_Budget_Default); } }
        /// <summary>
        /// The count-error texts for exclude words and exclude IPs are read without arguments.
        /// Their neighbours NameLengthError and IPError are methods further down that substitute a
        /// list string for {0}.
        /// </summary>
        public static string Campaign_Editor_ExcludeWords_CountError { get { return Keys.GetString(Keys.Campaign_Editor_ExcludeWords_CountError); } }
        public static string Campaign_Editor_ExcludeIPs_CountError { get { return Keys.GetString(Keys.Campaign_Editor_ExcludeIPs_CountError); } }
        /// <summary>
        /// The AdGroup group repeats the column and tool-strip pattern of the Campaign group, but
        /// every key carries the AdGroup_ prefix, so none of these share an entry with the Campaign
        /// texts.
        /// </summary>
        public static string AdGroup_Column_Name { get { return Keys.GetString(Keys.AdGroup_Column_Name); } }
        public static string AdGroup_Column_LocalStatus { get { return Keys.GetString(Keys.AdGroup_Column_LocalStatus); } }
        public static string AdGroup_Column_Status { get { return Keys.GetString(Keys.AdGroup_Column_Status); } }
        public static string AdGroup_Column_ShowProb { get { return Keys.GetString(Keys.AdGroup_Column_ShowProb); } }
        public static string AdGroup_Column_LocalState { get { return Keys.GetString(Keys.AdGroup_Column_LocalState); } }
        public static string AdGroup_Column_ExcludeWord { get { return Keys.GetString(Keys.AdGroup_Column_ExcludeWord); } }
        public static string AdGroup_Column_MaxPrice { get { return Keys.GetString(Keys.AdGroup_Column_MaxPrice); } }
        public static string AdGroup_ToolStrip_Add { get { return Keys.GetString(Keys.AdGroup_ToolStrip_Add); } }
        /// <summary>
        /// Add and Adds are separate keys. The name ending in s is a key in its own right and needs
        /// its own resource entry.
        /// </summary>
        public static string AdGroup_ToolStrip_Adds { get { return Keys.GetString(Keys.AdGroup_ToolStrip_Adds); } }
        public static string AdGroup_ToolStrip_Delete { get { return Keys.GetString(Keys.AdGroup_ToolStrip_Delete); } }
        public static string AdGroup_ToolStrip_Revert { get { return Keys.GetString(Keys.AdGroup_ToolStrip_Revert); } }
        public static string AdGroup_ToolStrip_Validate { get { return Keys.GetString(Keys.AdGroup_ToolStrip_Validate); } }
        /// <summary>
        /// Like the other _Default properties, these two return fixed text. A placeholder in either
        /// entry is not replaced here.
        /// </summary>
        public static string AdGroup_Editor_UnitName_Default { get { return Keys.GetString(Keys.AdGroup_Editor_UnitName_Default); } }
        public static string AdGroup_Editor_MaxPrice_Default { get { return Keys.GetString(Keys.AdGroup_Editor_MaxPrice_Default); } }
        /// <summary>
        /// The Ad group adds Description1, Description2, ShowUrl, LinkUrl and Paused columns. Each
        /// reads its own key on every access, so a grid header built from these holds whatever
        /// culture was active when it was built.
        /// </summary>
        public static string Ad_Column_Title { get { return Keys.GetString(Keys.Ad_Column_Title); } }
        public static string Ad_Column_LocalState { get { return Keys.GetString(Keys.Ad_Column_LocalState); } }
        public static string Ad_Column_LocalStatus { get { return Keys.GetString(Keys.Ad_Column_LocalStatus); } }
        public static string Ad_Column_Status { get { return Keys.GetString(Keys.Ad_Column_Status); } }
        public static string Ad_Column_Description1 { get { return Keys.GetString(Keys.Ad_Column_Description1); } }
        public static string Ad_Column_Description2 { get { return Keys.GetString(Keys.Ad_Column_Description2); } }
        public static string Ad_Column_ShowUrl { get { return Keys.GetString(Keys.Ad_Column_ShowUrl); } }
        public static string Ad_Column_LinkUrl { get { return Keys.GetString(Keys.Ad_Column_LinkUrl); } }
        public static string Ad_Column_Paused { get { return Keys.GetString(Keys.Ad_Column_Paused); } }
        /// <summary>
        /// Ad_ToolStrip_Select_Add, Ad_ToolStrip_Add and Ad_ToolStrip_Add_Long each look up their
        /// own entry. None is derived from another, so their translations can differ freely.
        /// </summary>
        public static string Ad_ToolStrip_Select_Add { get { return Keys.GetString(Keys.Ad_ToolStrip_Select_Add); } }
        public static string Ad_ToolStrip_Add { get { return Keys.GetString(Keys.Ad_ToolStrip_Add); } }
        public static string Ad_ToolStrip_Add_Long { get { return Keys.GetString(Keys.Ad_ToolStrip_Add_Long); } }
        public static string Ad_ToolStrip_Adds { get { return Keys.GetString(Keys.Ad_ToolStrip_Adds); } }
        public static string Ad_ToolStrip_Delete { get { return Keys.GetString(Keys.Ad_ToolStrip_Delete); } }
        public static string Ad_ToolStrip_Revert { get { return Keys.GetString(Keys.Ad_ToolStrip_Revert); } }
        public static string Ad_ToolStrip_Active { get { return Keys.GetString(Keys.Ad_ToolStrip_Active); } }
        public static string Ad_ToolStrip_Validate { get { return Keys.GetString(Keys.Ad_ToolStrip_Validate); } }
        /// <summary>
        /// These default texts are plain lookups. Ad_Editor_Count_Text, which sits between them in
        /// Keys, is read only through the two-argument formatting method below.
        /// </summary>
        public static string Ad_Editor_Title_Default { get { return Keys.GetString(Keys.Ad_Editor_Title_Default); } }
        public static string Ad_Editor_LinkUrl_Default { get { return Keys.GetString(Keys.Ad_Editor_LinkUrl_Default); } }
        public static string Ad_Editor_ShowUrl_Default { get { return Keys.GetString(Keys.Ad_Editor_ShowUrl_Default); } }
        /// <summary>
        /// The key keeps the spelling of its constant. ResourceManager matches names character for
        /// character and, by default, case-sensitively, so changing the spelling in only the
        /// constant or only the resource file makes this property return null.
        /// </summary>
        public static string Ad_Editor_Descrition_Default { get { return Keys.GetString(Keys.Ad_Editor_Descrition_Default); } }
        public static string Ad_Editor_Public_Default { get { return Keys.GetString(Keys.Ad_Editor_Public_Default); } }
        /// <summary>
        /// The Keyword group has a Type column that the Campaign, AdGroup and Ad groups lack. The
        /// three match-type texts for that column are the Keyword_Property_Type_ properties further
        /// down.
        /// </summary>
        public static string Keyword_Column_Name { get { return Keys.GetString(Keys.Keyword_Column_Name); } }
        public static string Keyword_Column_Type { get { return Keys.GetString(Keys.Keyword_Column_Type); } }
        public static string Keyword_Column_LocalState { get { return Keys.GetString(Keys.Keyword_Column_LocalState); } }
        public static string Keyword_Column_LocalStatus { get { return Keys.GetString(Keys.Keyword_Column_LocalStatus); } }
        public static string Keyword_Column_Status { get { return Keys.GetString(Keys.Keyword_Column_Status); } }
        public static string Keyword_Column_LinkUrl { get { return Keys.GetString(Keys.Keyword_Column_LinkUrl); } }
        public static string Keyword_Column_Paused { get { return Keys.GetString(Keys.Keyword_Column_Paused); } }
        public static string Keyword_Column_Price { get { return Keys.GetString(Keys.Keyword_Column_Price); } }
        public static string Keyword_ToolStrip_Add { get { return Keys.GetString(Keys.Keyword_ToolStrip_Add); } }
        public static string Keyword_ToolStrip_Adds { get { return Keys.GetString(Keys.Keyword_ToolStrip_Adds); } }
        public static string Keyword_ToolStrip_Delete { get { return Keys.GetString(Keys.Keyword_ToolStrip_Delete); } }
        /// <summary>
        /// Delete and Deletes, like Add and Adds above, are two independent keys, and both must
        /// exist in the resources.
        /// </summary>
        public static string Keyword_ToolStrip_Deletes { get { return Keys.GetString(Keys.Keyword_ToolStrip_Deletes); } }
        public static string Keyword_ToolStrip_Revert { get { return Keys.GetString(Keys.Keyword_ToolStrip_Revert); } }
        public static string Keyword_ToolStrip_Active { get { return Keys.GetString(Keys.Keyword_ToolStrip_Active); } }
        public static string Keyword_ToolStrip_Multi { get { return Keys.GetString(Keys.Keyword_ToolStrip_Multi); } }
        public static string Keyword_ToolStrip_Validate { get { return Keys.GetString(Keys.Keyword_ToolStrip_Validate); } }
        public static string Keyword_Editor_KeywordName_Default { get { return Keys.GetString(Keys.Keyword_Editor_KeywordName_Default); } }
        public static string Keyword_Editor_LinkUrl_Default { get { return Keys.GetString(Keys.Keyword_Editor_LinkUrl_Default); } }
        /// <summary>
        /// Broad, Exact and Phrase come from three separate keys. This class only supplies the text
        /// and maps no enum or other value onto these keys.
        /// </summary>
        public static string Keyword_Property_Type_Broad { get { return Keys.GetString(Keys.Keyword_Property_Type_Broad); } }
        public static string Keyword_Property_Type_Exact { get { return Keys.GetString(Keys.Keyword_Property_Type_Exact); } }
        public static string Keyword_Property_Type_Phrase { get { return Keys.GetString(Keys.Keyword_Property_Type_Phrase); } }
        /// <summary>
        /// These three selection texts are shared by all entity groups, since they carry no
        /// Campaign, AdGroup, Ad or Keyword prefix.
        /// </summary>
        public static string Editor_MultiSelected_Value { get { return Keys.GetString(Keys.Editor_MultiSelected_Value); } }
        public static string Editor_NoneSelected_Value { get { return Keys.GetString(Keys.Editor_NoneSelected_Value); } }
        public static string Editor_Selected_Value { get { return Keys.GetString(Keys.Editor_Selected_Value); } }
        /// <summary>
        /// A true/false pair read from two keys. Choosing between them from a boolean is not done
        /// here; each property always returns the same entry.
        /// </summary>
        public static string Property_Pause_True { get { return Keys.GetString(Keys.Property_Pause_True); } }
        public static string Property_Pause_False { get { return Keys.GetString(Keys.Property_Pause_False); } }
        public static string Property_Status_Active { get { return Keys.GetString(Keys.Property_Status_Active); } }
        public static string Property_Status_New { get { return Keys.GetString(Keys.Property_Status_New); } }
        /// <summary>
        /// The Filter_FieldObject_ run is one key per field. Every property still resolves
        /// separately on each read, so a list filled from them keeps the culture active at the time
        /// it was filled and has to be rebuilt to pick up a later Culture change.
        /// </summary>
        public static string Filter_FieldObject_EditingStatus { get { return Keys.GetString(Keys.Filter_FieldObject_EditingStatus); } }
        public static string Filter_FieldObject_ValidationStatus { get { return Keys.GetString(Keys.Filter_FieldObject_ValidationStatus); } }
        public static string Filter_FieldObject_Paused { get { return Keys.GetString(Keys.Filter_FieldObject_Paused); } }
        public static string Filter_FieldObject_ShowProbType { get { return Keys.GetString(Keys.Filter_FieldObject_ShowProbType); } }
        public static string Filter_FieldObject_MatchType { get { return Keys.GetString(Keys.Filter_FieldObject_MatchType); } }
        public static string Filter_FieldObject_AdGroupMaxPrice { get { return Keys.GetString(Keys.Filter_FieldObject_AdGroupMaxPrice); } }
        public static string Filter_FieldObject_CampaignBudget { get { return Keys.GetString(Keys.Filter_FieldObject_CampaignBudget); } }
        public static string Filter_FieldObject_CampaignName { get { return Keys.GetString(Keys.Filter_FieldObject_CampaignName); } }
        public static string Filter_FieldObject_CampaignStatus { get { return Keys.GetString(Keys.Filter_FieldObject_CampaignStatus); } }
        public static string Filter_FieldObject_AdGroupName { get { return Keys.GetString(Keys.Filter_FieldObject_AdGroupName); } }
        public static string Filter_FieldObject_AdGroupStatus { get { return Keys.GetString(Keys.Filter_FieldObject_AdGroupStatus); } }
        public static string Filter_FieldObject_KeywordName { get { return Keys.GetString(Keys.Filter_FieldObject_KeywordName); } }
        public static string Filter_FieldObject_KeywordStatus { get { return Keys.GetString(Keys.Filter_FieldObject_KeywordStatus); } }
        public static string Filter_FieldObject_AdTitle { get { return Keys.GetString(Keys.Filter_FieldObject_AdTitle); } }
        public static string Filter_FieldObject_AdDescription1 { get { return Keys.GetString(Keys.Filter_FieldObject_AdDescription1); } }
        public static string Filter_FieldObject_AdDescription2 { get { return Keys.GetString(Keys.Filter_FieldObject_AdDescription2); } }
        public static string Filter_FieldObject_AdShowUrl { get { return Keys.GetString(Keys.Filter_FieldObject_AdShowUrl); } }
        public static string Filter_FieldObject_AdStatus { get { return Keys.GetString(Keys.Filter_FieldObject_AdStatus); } }
        public static string Filter_FieldObject_AdType { get { return Keys.GetString(Keys.Filter_FieldObject_AdType); } }
        public static string Filter_FieldObject_KeywordPrice { get { return Keys.GetString(Keys.Filter_FieldObject_KeywordPrice); } }
        public static string Filter_FieldObject_AnyTextField { get { return Keys.GetString(Keys.Filter_FieldObject_AnyTextField); } }
        public static string Filter_FieldObject_LinkUrl { get { return Keys.GetString(Keys.Filter_FieldObject_LinkUrl); } }
        /// <summary>
        /// Three editing-status texts, each read from its own key with no formatting.
        /// </summary>
        public static string Filter_EditingStatus_New { get { return Keys.GetString(Keys.Filter_EditingStatus_New); } }
        public static string Filter_EditingStatus_Updated { get { return Keys.GetString(Keys.Filter_EditingStatus_Updated); } }
        public static string Filter_EditingStatus_Deleted { get { return Keys.GetString(Keys.Filter_EditingStatus_Deleted); } }
        /// <summary>
        /// Five validation-status texts. Like all properties here, they return null rather than
        /// throwing when an entry is absent from the resources.
        /// </summary>
        public static string Filter_ValidationStatus_Normal { get { return Keys.GetString(Keys.Filter_ValidationStatus_Normal); } }
        public static string Filter_ValidationStatus_ValidationWarning { get { return Keys.GetString(Keys.Filter_ValidationStatus_ValidationWarning); } }
        public static string Filter_ValidationStatus_ValidationError { get { return Keys.GetString(Keys.Filter_ValidationStatus_ValidationError); } }
        public static string Filter_ValidationStatus_DownloadError { get { return Keys.GetString(Keys.Filter_ValidationStatus_DownloadError); } }
        public static string Filter_ValidationStatus_UploadError { get { return Keys.GetString(Keys.Filter_ValidationStatus_UploadError); } }
        /// <summary>
        /// Ten operator texts, Equal through Is. Their order in this list has no effect at run
        /// time, because every property is looked up by name.
        /// </summary>
        public static string Filter_OperatorObject_Equal { get { return Keys.GetString(Keys.Filter_OperatorObject_Equal); } }
        public static string Filter_OperatorObject_NotEqual { get { return Keys.GetString(Keys.Filter_OperatorObject_NotEqual); } }
        public static string Filter_OperatorObject_MiddleLike { get { return Keys.GetString(Keys.Filter_OperatorObject_MiddleLike); } }
        public static string Filter_OperatorObject_LeftLike { get { return Keys.GetString(Keys.Filter_OperatorObject_LeftLike); } }
        public static string Filter_OperatorObject_RightLike { get { return Keys.GetString(Keys.Filter_OperatorObject_RightLike); } }
        public static string Filter_OperatorObject_Bigger { get { return Keys.GetString(Keys.Filter_OperatorObject_Bigger); } }
        public static string Filter_OperatorObject_BiggerEqual { get { return Keys.GetString(Keys.Filter_OperatorObject_BiggerEqual); } }
        public static string Filter_OperatorObject_Less { get { return Keys.GetString(Keys.Filter_OperatorObject_Less); } }
        public static string Filter_OperatorObject_LessEqual { get { return Keys.GetString(Keys.Filter_OperatorObject_LessEqual); } }
        public static string Filter_OperatorObject_Is { get { return Keys.GetString(Keys.Filter_OperatorObject_Is); } }
        /// <summary>
        /// The EditTool_ texts that follow are fixed strings. The only EditTool_ member that
        /// formats a value is the EditTool_Advanced_FindResultInfo method further down.
        /// </summary>
        public static string EditTool_AdvancedReplaceUrl_UrlIsInvalid { get { return Keys.GetString(Keys.EditTool_AdvancedReplaceUrl_UrlIsInvalid); } }
        public static string EditTool_AdvancedReplaceText_KeywordName { get { return Keys.GetString(Keys.EditTool_AdvancedReplaceText_KeywordName); } }
        public static string EditTool_AdvancedReplaceText_KeywordLinkUrl { get { return Keys.GetString(Keys.EditTool_AdvancedReplaceText_KeywordLinkUrl); } }
        public static string EditTool_AdvancedReplaceText_KeywordAll { get { return Keys.GetString(Keys.EditTool_AdvancedReplaceText_KeywordAll); } }
        public static string EditTool_AdvancedReplaceText_AdName { get { return Keys.GetString(Keys.EditTool_AdvancedReplaceText_AdName); } }
        public static string EditTool_AdvancedReplaceText_AdDecription1 { get { return Keys.GetString(Keys.EditTool_AdvancedReplaceText_AdDecription1); } }
        public static string EditTool_AdvancedReplaceText_AdDecription2 { get { return Keys.GetString(Keys.EditTool_AdvancedReplaceText_AdDecription2); } }
        public static string EditTool_AdvancedReplaceText_AdNameAndDescription { get { return Keys.GetString(Keys.EditTool_AdvancedReplaceText_AdNameAndDescription); } }
        public static string EditTool_AdvancedReplaceText_ShowUrl { get { return Keys.GetString(Keys.EditTool_AdvancedReplaceText_ShowUrl); } }
        public static string EditTool_AdvancedReplaceText_LinkUrl { get { return Keys.GetString(Keys.EditTool_AdvancedReplaceText_LinkUrl); } }
        public static string EditTool_AdvancedReplaceText_ShowUrlAndLinkUrl { get { return Keys.GetString(Keys.EditTool_AdvancedReplaceText_ShowUrlAndLinkUrl); } }
        /// <summary>
        /// FindNoResult is a fixed message. FindResultInfo is a separate key that is read only
        /// through the method taking an int count.
        /// </summary>
        public static string EditTool_Advanced_FindNoResult { get { return Keys.GetString(Keys.EditTool_Advanced_FindNoResult); } }
        /// <summary>
        /// The two bid-change texts are plain lookups. A currency symbol or percent sign in them is
        /// whatever the resource entry contains; nothing here takes it from the culture's
        /// NumberFormat.
        /// </summary>
        public static string EditTool_AdvancedBidChanged_Percent { get { return Keys.GetString(Keys.EditTool_AdvancedBidChanged_Percent); } }
        public static string EditTool_AdvancedBidChanged_CurrencyType { get { return Keys.GetString(Keys.EditTool_AdvancedBidChanged_CurrencyType); } }
        public static string Validation_Campaign_Schedule { get { return Keys.GetString(Keys.Validation_Campaign_Schedule); } }
        /// <summary>
        /// Budget_DefautValue is a separate key from Campaign_Editor_Budget_Default above. Its
        /// spelling is part of the lookup name and must match the resource entry as written.
        /// </summary>
        public static string Budget_DefautValue { get { return Keys.GetString(Keys.Budget_DefautValue); } }
        /// <summary>
        /// The ListDisplay_ properties come in DefaultValue/CustomValue pairs and return fixed
        /// text. The ListDisplay method below shares the prefix but reads the key "ListDisplay" and
        /// formats two arguments into it.
        /// </summary>
        public static string ListDisplay_ExcludeIP_DefaultValue { get { return Keys.GetString(Keys.ListDisplay_ExcludeIP_DefaultValue); } }
        public static string ListDisplay_ExcludeIP_CustomValue { get { return Keys.GetString(Keys.ListDisplay_ExcludeIP_CustomValue); } }
        public static string ListDisplay_ExcludeWord_DefaultValue { get { return Keys.GetString(Keys.ListDisplay_ExcludeWord_DefaultValue); } }
        public static string ListDisplay_ExcludeWord_CustomValue { get { return Keys.GetString(Keys.ListDisplay_ExcludeWord_CustomValue); } }
        public static string ListDisplay_RegionTarget_DefautValue { get { return Keys.GetString(Keys.ListDisplay_RegionTarget_DefautValue); } }
        public static string ListDisplay_RegionTarget_CustomValue { get { return Keys.GetString(Keys.ListDisplay_RegionTarget_CustomValue); } }
        public static string ListDisplay_Schedule_DefaultValue { get { return Keys.GetString(Keys.ListDisplay_Schedule_DefaultValue); } }
        public static string ListDisplay_Schedule_CustomValue { get { return Keys.GetString(Keys.ListDisplay_Schedule_CustomValue); } }
        /// <summary>
        /// The Account_ texts are interleaved with UrlIsEmpty and other entries without a prefix,
        /// both here and in Keys. The order has no effect, since every key is matched by name.
        /// </summary>
        public static string Account_Name { get { return Keys.GetString(Keys.Account_Name); } }
        public static string Account_Budget { get { return Keys.GetString(Keys.Account_Budget); } }
        public static string Account_LastUpdateTime { get { return Keys.GetString(Keys.Account_LastUpdateTime); } }
        public static string Account_RQuota { get { return Keys.GetString(Keys.Account_RQuota); } }
        public static string Account_ToolStrip_Revert { get { return Keys.GetString(Keys.Account_ToolStrip_Revert); } }
        public static string UrlIsEmpty { get { return Keys.GetString(Keys.UrlIsEmpty); } }
        public static string ReplaceTextWithUrlIsEmpty { get { return Keys.GetString(Keys.ReplaceTextWithUrlIsEmpty); } }
        public static string Account_ToolStrip_Validate { get { return Keys.GetString(Keys.Account_ToolStrip_Validate); } }
        /// <summary>
        /// These two warning texts are returned unformatted. Any value the caller wants shown with
        /// them has to be formatted in by the caller.
        /// </summary>
        public static string UploadedKeywordReplaceWarning { get { return Keys.GetString(Keys.UploadedKeywordReplaceWarning); } }
        public static string UploadedKeywordAppendWarning { get { return Keys.GetString(Keys.UploadedKeywordAppendWarning); } }
        public static string PhoenixTextAdPreviewCaption { get { return Keys.GetString(Keys.PhoenixTextAdPreviewCaption); } }
        /// <summary>
        /// The three validation-error texts for the ad type take no arguments, so none of them can
        /// name the field or value involved.
        /// </summary>
        public static string PhoenixAd_ValidationError_InvalidType { get { return Keys.GetString(Keys.PhoenixAd_ValidationError_InvalidType); } }
        public static string PhoenixAd_ValidationError_NullTitle { get { return Keys.GetString(Keys.PhoenixAd_ValidationError_NullTitle); } }
        public static string PhoenixAd_ValidationError_InvalidDescription2 { get { return Keys.GetString(Keys.PhoenixAd_ValidationError_InvalidDescription2); } }
        public static string PhoenixAd_State { get { return Keys.GetString(Keys.PhoenixAd_State); } }
        public static string PhoenixAd_State_Old { get { return Keys.GetString(Keys.PhoenixAd_State_Old); } }
        /// <summary>
        /// PP, PPIM and Right are key suffixes used as they stand. Each reads its own entry.
        /// </summary>
        public static string PhoenixAd_VType_PP { get { return Keys.GetString(Keys.PhoenixAd_VType_PP); } }
        public static string PhoenixAd_VType_PPIM { get { return Keys.GetString(Keys.PhoenixAd_VType_PPIM); } }
        public static string PhoenixAd_VType_Right { get { return Keys.GetString(Keys.PhoenixAd_VType_Right); } }

        /// <summary>
        /// Calls the two-argument Keys.GetString: property fills {0} and cellvalue fills {1}. Both
        /// are strings, so the CurrentCulture passed to string.Format does not change how they
        /// appear.
        /// </summary>
        public static string Validation_Currency(string property, string cellvalue)
        {
            return Keys.GetString(Keys.Validation_Currency, property, cellvalue);
        }

        /// <summary>
        /// For example, Validation_Lenth("Title", "50") reads the "Validation_Lenth" entry and
        /// substitutes "Title" for {0} and "50" for {1}. The limit arrives already as a string, so
        /// any number formatting has been done before this call. A template that refers to {2}
        /// makes string.Format throw FormatException, because only two arguments are supplied.
        /// </summary>
        public static string Validation_Lenth(string property, string limitedLenth)
        {
            return Keys.GetString(Keys.Validation_Lenth, property, limitedLenth);
        }

        /// <summary>
        /// The only member of SR that uses the three-argument overload: property, min and max fill
        /// {0}, {1} and {2} in that order. All three are strings, so swapping min and max at a call
        /// site changes the message without raising any error.
        /// </summary>
        public static string Validation_Currency_Numerical_Range(string property, string min, string max)
        {
            return Keys.GetString(Keys.Validation_Currency_Numerical_Range, property, min, max);
        }

        /// <summary>
        /// The list arrives as one string and is inserted as a whole for {0}. No separator, quoting
        /// or truncation is added here, so a very long list produces an equally long message.
        /// </summary>
        public static string Campaign_Editor_ExcludeWords_NameLengthError(string list)
        {
            return Keys.GetString(Keys.Campaign_Editor_ExcludeWords_NameLengthError, list);
        }

        /// <summary>
        /// Same one-argument pattern as the exclude-word variant, but it reads its own key, so the
        /// two messages can differ in wording and placeholder position.
        /// </summary>
        public static string Campaign_Editor_ExcludeIPs_IPError(string list)
        {
            return Keys.GetString(Keys.Campaign_Editor_ExcludeIPs_IPError, list);
        }

        /// <summary>
        /// Count and MaxLength map by position to {0} and {1}. With a template of "{0}/{1}", the
        /// arguments ("12", "50") produce "12/50".
        /// </summary>
        public static string Ad_Editor_Count_Text(string Count, string MaxLength)
        {
            return Keys.GetString(Keys.Ad_Editor_Count_Text, Count, MaxLength);
        }

        /// <summary>
        /// Unlike the parameterless AdGroup_Editor_MaxPrice_Default, this goes through
        /// string.Format with one argument. A null price is formatted as an empty string rather
        /// than causing an exception.
        /// </summary>
        public static string Keyword_Editor_MaxPrice_Default(string price)
        {
            return Keys.GetString(Keys.Keyword_Editor_MaxPrice_Default, price);
        }

        /// <summary>
        /// displayString fills {0} and list fills {1}. A caller that passes them the other way
        /// round still gets a message, only with the two values swapped.
        /// </summary>
        public static string NegativeKeywordInvalidCharError(string displayString, string list)
        {
            return Keys.GetString(Keys.NegativeKeywordInvalidCharError, displayString, list);
        }

        /// <summary>
        /// The only formatting method with a non-string argument: count is boxed into object. If
        /// the template applies a numeric format such as {0:N0}, the number is rendered by
        /// CurrentCulture, not by the Culture override. Under that format 1234 becomes "1,234" with
        /// en-US and "1.234" with de-DE, whatever Culture is set to.
        /// </summary>
        public static string EditTool_Advanced_FindResultInfo(int count)
        {
            return Keys.GetString(Keys.EditTool_Advanced_FindResultInfo, count);
        }

        /// <summary>
        /// displayListString fills {0} and count fills {1}. This reads the plain "ListDisplay" key,
        /// which is distinct from every ListDisplay_ key above.
        /// </summary>
        public static string ListDisplay(string displayListString, string count)
        {
            return Keys.GetString(Keys.ListDisplay, displayListString, count);
        }

        /// <summary>
        /// count is already a string here, so unlike EditTool_Advanced_FindResultInfo, no
        /// culture-dependent number formatting takes place.
        /// </summary>
        public static string ExcludeKeyword_Count(string count)
        {
            return Keys.GetString(Keys.ExcludeKeyword_Count, count);
        }

        /// <summary>
        /// The constant keys of the assembly
        /// </summary>
        public class Keys
        {
            /// <summary>
            /// Every constant holds exactly its own name, so each SR member and its key line up by
            /// name, and that text is what ResourceManager searches for. These are const fields, so
            /// their values are compiled into any assembly that references them, and changing a
            /// value only takes effect there after that assembly is recompiled.
            /// </summary>
            public const string MessageBox_Caption_Error = "MessageBox_Caption_Error";
            public const string MessageBox_Caption_Question = "MessageBox_Caption_Question";
            public const string MessageBox_Caption_Information = "MessageBox_Caption_Information";
            public const string MessageBox_Caption_Warning = "MessageBox_Caption_Warning";
            /// <summary>
            /// Validation_Currency, Validation_Lenth and Validation_Currency_Numerical_Range are
            /// read only through string.Format. Braces in their entries are therefore treated as
            /// format items, and a literal brace must be doubled.
            /// </summary>
            public const string Validation_Currency = "Validation_Currency";
            public const string Validation_Lenth = "Validation_Lenth";
            public const string Validation_Currency_Numerical_Range = "Validation_Currency_Numerical_Range";
            public const string Http_Default_Format_String = "Http_Default_Format_String";
            public const string Campaign_Column_Name = "Campaign_Column_Name";
            public const string Campaign_Column_LocalStatus = "Campaign_Column_LocalStatus";
            public const string Campaign_Column_Status = "Campaign_Column_Status";
            public const string Campaign_Column_ShowProb = "Campaign_Column_ShowProb";
            public const string Campaign_Column_LocalState = "Campaign_Column_LocalState";
            public const string Campaign_Column_DailyBudget = "Campaign_Column_DailyBudget";
            public const string Campaign_Column_ExcludeWord = "Campaign_Column_ExcludeWord";
            public const string Campaign_Column_ExcludeIP = "Campaign_Column_ExcludeIP";
            public const string Campaign_Column_RegionTarget = "Campaign_Column_RegionTarget";
            public const string Campaign_Column_Schedule = "Campaign_Column_Schedule";
            public const string Campaign_Property_ShowProb_1 = "Campaign_Property_ShowProb_1";
            public const string Campaign_Property_ShowProb_2 = "Campaign_Property_ShowProb_2";
            public const string Campaign_ToolStrip_Add = "Campaign_ToolStrip_Add";
            public const string Campaign_ToolStrip_Delete = "Campaign_ToolStrip_Delete";
            public const string Campaign_ToolStrip_Revert = "Campaign_ToolStrip_Revert";
            public const string Campaign_ToolStrip_Validate = "Campaign_ToolStrip_Validate";
            public const string Campaign_Editor_RegionTarget_All = "Campaign_Editor_RegionTarget_All";
            public const string Campaign_Editor_PlanName_Default = "Campaign_Editor_PlanName_Default";
            public const string Campaign_Editor_Budget_Default = "Campaign_Editor_Budget_Default";
            public const string Campaign_Editor_ExcludeWords_CountError = "Campaign_Editor_ExcludeWords_CountError";
            /// <summary>
            /// NameLengthError and IPError sit beside the CountError keys but are read through
            /// formatting methods. Unlike their neighbours, a single unmatched brace in their text
            /// raises FormatException.
            /// </summary>
            public const string Campaign_Editor_ExcludeWords_NameLengthError = "Campaign_Editor_ExcludeWords_NameLengthError";
            public const string Campaign_Editor_ExcludeIPs_CountError = "Campaign_Editor_ExcludeIPs_CountError";
            public const string Campaign_Editor_ExcludeIPs_IPError = "Campaign_Editor_ExcludeIPs_IPError";
            public const string AdGroup_Column_Name = "AdGroup_Column_Name";
            public const string AdGroup_Column_LocalStatus = "AdGroup_Column_LocalStatus";
            public const string AdGroup_Column_Status = "AdGroup_Column_Status";
            public const string AdGroup_Column_ShowProb = "AdGroup_Column_ShowProb";
            public const string AdGroup_Column_LocalState = "AdGroup_Column_LocalState";
            public const string AdGroup_Column_ExcludeWord = "AdGroup_Column_ExcludeWord";
            public const string AdGroup_Column_MaxPrice = "AdGroup_Column_MaxPrice";
            public const string AdGroup_ToolStrip_Add = "AdGroup_ToolStrip_Add";
            public const string AdGroup_ToolStrip_Adds = "AdGroup_ToolStrip_Adds";
            public const string AdGroup_ToolStrip_Delete = "AdGroup_ToolStrip_Delete";
            public const string AdGroup_ToolStrip_Revert = "AdGroup_ToolStrip_Revert";
            public const string AdGroup_ToolStrip_Validate = "AdGroup_ToolStrip_Validate";
            public const string AdGroup_Editor_UnitName_Default = "AdGroup_Editor_UnitName_Default";
            public const string AdGroup_Editor_MaxPrice_Default = "AdGroup_Editor_MaxPrice_Default";
            public const string Ad_Column_Title = "Ad_Column_Title";
            public const string Ad_Column_LocalState = "Ad_Column_LocalState";
            public const string Ad_Column_LocalStatus = "Ad_Column_LocalStatus";
            public const string Ad_Column_Status = "Ad_Column_Status";
            public const string Ad_Column_Description1 = "Ad_Column_Description1";
            public const string Ad_Column_Description2 = "Ad_Column_Description2";
            public const string Ad_Column_ShowUrl = "Ad_Column_ShowUrl";
            public const string Ad_Column_LinkUrl = "Ad_Column_LinkUrl";
            public const string Ad_Column_Paused = "Ad_Column_Paused";
            public const string Ad_ToolStrip_Select_Add = "Ad_ToolStrip_Select_Add";
            public const string Ad_ToolStrip_Add = "Ad_ToolStrip_Add";
            public const string Ad_ToolStrip_Add_Long = "Ad_ToolStrip_Add_Long";
            public const string Ad_ToolStrip_Adds = "Ad_ToolStrip_Adds";
            public const string Ad_ToolStrip_Delete = "Ad_ToolStrip_Delete";
            public const string Ad_ToolStrip_Revert = "Ad_ToolStrip_Revert";
            public const string Ad_ToolStrip_Active = "Ad_ToolStrip_Active";
            public const string Ad_ToolStrip_Validate = "Ad_ToolStrip_Validate";
            public const string Ad_Editor_Title_Default = "Ad_Editor_Title_Default";
            public const string Ad_Editor_LinkUrl_Default = "Ad_Editor_LinkUrl_Default";
            public const string Ad_Editor_ShowUrl_Default = "Ad_Editor_ShowUrl_Default";
            public const string Ad_Editor_Descrition_Default = "Ad_Editor_Descrition_Default";
            /// <summary>
            /// Read only by the Ad_Editor_Count_Text method with two arguments. The Ad_Editor_ keys
            /// around it are read by properties without formatting.
            /// </summary>
            public const string Ad_Editor_Count_Text = "Ad_Editor_Count_Text";
            public const string Ad_Editor_Public_Default = "Ad_Editor_Public_Default";
            public const string Keyword_Column_Name = "Keyword_Column_Name";
            public const string Keyword_Column_Type = "Keyword_Column_Type";
            public const string Keyword_Column_LocalState = "Keyword_Column_LocalState";
            public const string Keyword_Column_LocalStatus = "Keyword_Column_LocalStatus";
            public const string Keyword_Column_Status = "Keyword_Column_Status";
            public const string Keyword_Column_LinkUrl = "Keyword_Column_LinkUrl";
            public const string Keyword_Column_Paused = "Keyword_Column_Paused";
            public const string Keyword_Column_Price = "Keyword_Column_Price";
            public const string Keyword_ToolStrip_Add = "Keyword_ToolStrip_Add";
            public const string Keyword_ToolStrip_Adds = "Keyword_ToolStrip_Adds";
            public const string Keyword_ToolStrip_Delete = "Keyword_ToolStrip_Delete";
            public const string Keyword_ToolStrip_Deletes = "Keyword_ToolStrip_Deletes";
            public const string Keyword_ToolStrip_Revert = "Keyword_ToolStrip_Revert";
            public const string Keyword_ToolStrip_Active = "Keyword_ToolStrip_Active";
            public const string Keyword_ToolStrip_Multi = "Keyword_ToolStrip_Multi";
            public const string Keyword_ToolStrip_Validate = "Keyword_ToolStrip_Validate";
            public const string Keyword_Editor_KeywordName_Default = "Keyword_Editor_KeywordName_Default";
            /// <summary>
            /// Read only through Keyword_Editor_MaxPrice_Default(price), so its entry is subject to
            /// string.Format rules, unlike the Keyword_Editor_ keys on either side.
            /// </summary>
            public const string Keyword_Editor_MaxPrice_Default = "Keyword_Editor_MaxPrice_Default";
            public const string Keyword_Editor_LinkUrl_Default = "Keyword_Editor_LinkUrl_Default";
            public const string Keyword_Property_Type_Broad = "Keyword_Property_Type_Broad";
            public const string Keyword_Property_Type_Exact = "Keyword_Property_Type_Exact";
            public const string Keyword_Property_Type_Phrase = "Keyword_Property_Type_Phrase";
            public const string Editor_MultiSelected_Value = "Editor_MultiSelected_Value";
            public const string Editor_NoneSelected_Value = "Editor_NoneSelected_Value";
            public const string Editor_Selected_Value = "Editor_Selected_Value";
            public const string Property_Pause_True = "Property_Pause_True";
            public const string Property_Pause_False = "Property_Pause_False";
            public const string Property_Status_Active = "Property_Status_Active";
            public const string Property_Status_New = "Property_Status_New";
            public const string Filter_FieldObject_EditingStatus = "Filter_FieldObject_EditingStatus";
            public const string Filter_FieldObject_ValidationStatus = "Filter_FieldObject_ValidationStatus";
            public const string Filter_FieldObject_Paused = "Filter_FieldObject_Paused";
            public const string Filter_FieldObject_ShowProbType = "Filter_FieldObject_ShowProbType";
            public const string Filter_FieldObject_MatchType = "Filter_FieldObject_MatchType";
            public const string Filter_FieldObject_AdGroupMaxPrice = "Filter_FieldObject_AdGroupMaxPrice";
            public const string Filter_FieldObject_CampaignBudget = "Filter_FieldObject_CampaignBudget";
            public const string Filter_FieldObject_CampaignName = "Filter_FieldObject_CampaignName";
            public const string Filter_FieldObject_CampaignStatus = "Filter_FieldObject_CampaignStatus";
            public const string Filter_FieldObject_AdGroupName = "Filter_FieldObject_AdGroupName";
            public const string Filter_FieldObject_AdGroupStatus = "Filter_FieldObject_AdGroupStatus";
            public const string Filter_FieldObject_KeywordName = "Filter_FieldObject_KeywordName";
            public const string Filter_FieldObject_KeywordStatus = "Filter_FieldObject_KeywordStatus";
            public const string Filter_FieldObject_AdTitle = "Filter_FieldObject_AdTitle";
            public const string Filter_FieldObject_AdDescription1 = "Filter_FieldObject_AdDescription1";
            public const string Filter_FieldObject_AdDescription2 = "Filter_FieldObject_AdDescription2";
            public const string Filter_FieldObject_AdShowUrl = "Filter_FieldObject_AdShowUrl";
            public const string Filter_FieldObject_AdStatus = "Filter_FieldObject_AdStatus";
            public const string Filter_FieldObject_AdType = "Filter_FieldObject_AdType";
            public const string Filter_FieldObject_KeywordPrice = "Filter_FieldObject_KeywordPrice";
            public const string Filter_FieldObject_AnyTextField = "Filter_FieldObject_AnyTextField";
            public const string Filter_FieldObject_LinkUrl = "Filter_FieldObject_LinkUrl";
            public const string Filter_EditingStatus_New = "Filter_EditingStatus_New";
            public const string Filter_EditingStatus_Updated = "Filter_EditingStatus_Updated";
            public const string Filter_EditingStatus_Deleted = "Filter_EditingStatus_Deleted";
            public const string Filter_ValidationStatus_Normal = "Filter_ValidationStatus_Normal";
            public const string Filter_ValidationStatus_ValidationWarning = "Filter_ValidationStatus_ValidationWarning";
            public const string Filter_ValidationStatus_ValidationError = "Filter_ValidationStatus_ValidationError";
            public const string Filter_ValidationStatus_DownloadError = "Filter_ValidationStatus_DownloadError";
            public const string Filter_ValidationStatus_UploadError = "Filter_ValidationStatus_UploadError";
            public const string Filter_OperatorObject_Equal = "Filter_OperatorObject_Equal";
            public const string Filter_OperatorObject_NotEqual = "Filter_OperatorObject_NotEqual";
            public const string Filter_OperatorObject_MiddleLike = "Filter_OperatorObject_MiddleLike";
            public const string Filter_OperatorObject_LeftLike = "Filter_OperatorObject_LeftLike";
            public const string Filter_OperatorObject_RightLike = "Filter_OperatorObject_RightLike";
            public const string Filter_OperatorObject_Bigger = "Filter_OperatorObject_Bigger";
            public const string Filter_OperatorObject_BiggerEqual = "Filter_OperatorObject_BiggerEqual";
            public const string Filter_OperatorObject_Less = "Filter_OperatorObject_Less";
            public const string Filter_OperatorObject_LessEqual = "Filter_OperatorObject_LessEqual";
            public const string Filter_OperatorObject_Is = "Filter_OperatorObject_Is";
            /// <summary>
            /// Read with two arguments, displayString and list. Its position among the filter and
            /// edit-tool keys has no effect, because lookup is by name alone.
            /// </summary>
            public const string NegativeKeywordInvalidCharError = "NegativeKeywordInvalidCharError";
            public const string EditTool_AdvancedReplaceUrl_UrlIsInvalid = "EditTool_AdvancedReplaceUrl_UrlIsInvalid";
            public const string EditTool_AdvancedReplaceText_KeywordName = "EditTool_AdvancedReplaceText_KeywordName";
            public const string EditTool_AdvancedReplaceText_KeywordLinkUrl = "EditTool_AdvancedReplaceText_KeywordLinkUrl";
            public const string EditTool_AdvancedReplaceText_KeywordAll = "EditTool_AdvancedReplaceText_KeywordAll";
            public const string EditTool_AdvancedReplaceText_AdName = "EditTool_AdvancedReplaceText_AdName";
            public const string EditTool_AdvancedReplaceText_AdDecription1 = "EditTool_AdvancedReplaceText_AdDecription1";
            public const string EditTool_AdvancedReplaceText_AdDecription2 = "EditTool_AdvancedReplaceText_AdDecription2";
            public const string EditTool_AdvancedReplaceText_AdNameAndDescription = "EditTool_AdvancedReplaceText_AdNameAndDescription";
            public const string EditTool_AdvancedReplaceText_ShowUrl = "EditTool_AdvancedReplaceText_ShowUrl";
            public const string EditTool_AdvancedReplaceText_LinkUrl = "EditTool_AdvancedReplaceText_LinkUrl";
            public const string EditTool_AdvancedReplaceText_ShowUrlAndLinkUrl = "EditTool_AdvancedReplaceText_ShowUrlAndLinkUrl";
            /// <summary>
            /// The one key formatted with an integer argument. Numeric format items in its entry
            /// follow CurrentCulture.
            /// </summary>
            public const string EditTool_Advanced_FindResultInfo = "EditTool_Advanced_FindResultInfo";
            public const string EditTool_Advanced_FindNoResult = "EditTool_Advanced_FindNoResult";
            public const string EditTool_AdvancedBidChanged_Percent = "EditTool_AdvancedBidChanged_Percent";
            public const string EditTool_AdvancedBidChanged_CurrencyType = "EditTool_AdvancedBidChanged_CurrencyType";
            public const string Validation_Campaign_Schedule = "Validation_Campaign_Schedule";
            public const string Budget_DefautValue = "Budget_DefautValue";
            public const string ListDisplay_ExcludeIP_DefaultValue = "ListDisplay_ExcludeIP_DefaultValue";
            public const string ListDisplay_ExcludeIP_CustomValue = "ListDisplay_ExcludeIP_CustomValue";
            public const string ListDisplay_ExcludeWord_DefaultValue = "ListDisplay_ExcludeWord_DefaultValue";
            public const string ListDisplay_ExcludeWord_CustomValue = "ListDisplay_ExcludeWord_CustomValue";
            public const string ListDisplay_RegionTarget_DefautValue = "ListDisplay_RegionTarget_DefautValue";
            public const string ListDisplay_RegionTarget_CustomValue = "ListDisplay_RegionTarget_CustomValue";
            public const string ListDisplay_Schedule_DefaultValue = "ListDisplay_Schedule_DefaultValue";
            public const string ListDisplay_Schedule_CustomValue = "ListDisplay_Schedule_CustomValue";
            /// <summary>
            /// ListDisplay and ExcludeKeyword_Count are read only through formatting methods, with
            /// two arguments and one argument respectively.
            /// </summary>
            public const string ListDisplay = "ListDisplay";
            public const string ExcludeKeyword_Count = "ExcludeKeyword_Count";
            public const string Account_Name = "Account_Name";
            public const string Account_Budget = "Account_Budget";
            public const string Account_LastUpdateTime = "Account_LastUpdateTime";
            public const string Account_RQuota = "Account_RQuota";
            public const string Account_ToolStrip_Revert = "Account_ToolStrip_Revert";
            public const string UrlIsEmpty = "UrlIsEmpty";
            public const string ReplaceTextWithUrlIsEmpty = "ReplaceTextWithUrlIsEmpty";
            public const string Account_ToolStrip_Validate = "Account_ToolStrip_Validate";
            public const string UploadedKeywordReplaceWarning = "UploadedKeywordReplaceWarning";
            public const string UploadedKeywordAppendWarning = "UploadedKeywordAppendWarning";
            public const string PhoenixTextAdPreviewCaption = "PhoenixTextAdPreviewCaption";
            public const string PhoenixAd_ValidationError_InvalidType = "PhoenixAd_ValidationError_InvalidType";
            public const string PhoenixAd_ValidationError_NullTitle = "PhoenixAd_ValidationError_NullTitle";
            public const string PhoenixAd_ValidationError_InvalidDescription2 = "PhoenixAd_ValidationError_InvalidDescription2";
            public const string PhoenixAd_State = "PhoenixAd_State";
            public const string PhoenixAd_State_Old = "PhoenixAd_State_Old";
            public const string PhoenixAd_VType_PP = "PhoenixAd_VType_PP";
            public const string PhoenixAd_VType_PPIM = "PhoenixAd_VType_PPIM";
            public const string PhoenixAd_VType_Right = "PhoenixAd_VType_Right";
            
            /// <summary>
            /// Keys holds only static members and const fields, and this private constructor
            /// prevents any instance from being created, even by SR.
            /// </summary>
            private Keys()
            {
            }

            /// <summary>
            /// The culture used when accessing or overriding resource strings
            /// </summary>
            public static CultureInfo Culture
            {
                // Returns the raw field, which stays null until someone sets it. It therefore does
                // not report the culture actually used for lookups, which with null is the calling
                // thread's CurrentUICulture.
                get { return _culture; }
                // Accepts any CultureInfo, including null, without checks. A culture with no
                // matching satellite resources does not fail here; on lookup, ResourceManager
                // falls back through parent cultures to the neutral resources.
                set { _culture = value; }
            }

            /// <summary>
            /// Retrieves the value of a string with a supplied key
            /// </summary>
            /// <param name="key">The resource identifier for string</param>
            /// <returns>The resource string</returns>
            public static string GetString(string key) 
            {
                // Passes _culture straight through. With null, ResourceManager uses the calling
                // thread's CurrentUICulture and searches from the specific culture to its parents
                // and then the neutral resources. It returns null when no entry exists for the
                // key. It throws MissingManifestResourceException if no resources with the
                // manager's base name can be found at all.
                return resourceManager.GetString(key, _culture);
            }

            /// <summary>
            /// Retrieves the formatted value of a string with a supplied key and one object
            /// </summary>
            /// <param name="key">The resource identifier for string</param>
            /// <param name="arg0">An object to format</param>
            /// <returns>The formatted resource string</returns>
            public static string GetString(string key, object arg0) 
            {
                // Two cultures take part: _culture selects which translation is read, while
                // CultureInfo.CurrentCulture formats arg0. If the key is missing, the lookup
                // yields null and string.Format throws ArgumentNullException, whereas the
                // one-argument overload would return null.
                return string.Format(System.Globalization.CultureInfo.CurrentCulture, resourceManager.GetString(key, _culture), arg0);
            }

            /// <summary>
            /// Retrieves the formatted value of a string with a supplied key and two objects
            /// </summary>
            /// <param name="key">The resource identifier for string</param>
            /// <param name="arg0">An object to format</param>
            /// <param name="arg1">An object to format</param>
            /// <returns>The formatted resource string</returns>
            public static string GetString(string key, object arg0, object arg1) 
            {
                // Same lookup-then-format sequence with two arguments. Format items above {1} in
                // the stored template cause FormatException, while a template that ignores an
                // argument simply leaves it out.
                return string.Format(System.Globalization.CultureInfo.CurrentCulture, resourceManager.GetString(key, _culture), arg0, arg1);
            }

            /// <summary>
            /// Retrieves the value of a string with a supplied key and three object parameters
            /// </summary>
            /// <param name="key">The resource identifier for the string</param>
            /// <param name="arg0">The first object to format</param>
            /// <param name="arg1">The second object to format</param>
            /// <param name="arg2">The third object to format</param>
            /// <returns>The resource string</returns>
            public static string GetString(string key, object arg0, object arg1, object arg2) 
            {
                // Three-argument form, used only by Validation_Currency_Numerical_Range. For a
                // template such as "{0} must be between {1} and {2}", the arguments ("Price",
                // "0.01", "999") give "Price must be between 0.01 and 999".
                return string.Format(System.Globalization.CultureInfo.CurrentCulture, resourceManager.GetString(key, _culture), arg0, arg1, arg2);
            }

            /// <summary>
            /// The resource manager used to resolve strings and resources in this assembly
            /// </summary>
            static ResourceManager resourceManager = new ResourceManager(typeof(SR).FullName, typeof(SR).Module.Assembly);

            /// <summary>
            /// Starts null, so that until Culture is assigned, lookups follow each thread's
            /// CurrentUICulture. The ResourceManager declared just above is built from
            /// typeof(SR).FullName and SR's assembly, so the embedded resources must carry the base
            /// name VeldaBex.PhoenixManagementObjects.Design.SR. Renaming SR or moving it to
            /// another namespace changes that base name and breaks every lookup.
            /// </summary>
            static CultureInfo _culture = null;
        }
    }

}
