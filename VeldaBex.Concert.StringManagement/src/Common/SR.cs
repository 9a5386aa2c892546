/*
 * Holds the string keys for localized interface text and the static lookups that turn a key into
 * text. The keys are grouped in nested static classes by feature. Each constant's string value,
 * not its C# name, is the key handed to GetString. GetString builds one shared SR on its first
 * call and asks the inherited GetStringCore for the text. The overload that takes arguments then
 * runs that text through string.Format. GetPath adds a Common segment to the resource location
 * that the base class reports.
 */
namespace VeldaBex.Concert.StringManagement.Common
{
    /// <summary>
    /// The nested classes usually build each value as the class path joined by underscores plus the
    /// member name, so AdvanceForAppend.Text holds "AdvanceForAppend_Text". Several groups below do
    /// not follow that pattern, so the literal value is what a resource entry has to match. These
    /// are const fields, so assemblies that use them compile the literal into their own code. A
    /// changed value reaches those assemblies only after they are rebuilt.
    /// </summary>
    public class SR : BusinessSR
    {
		 /// <summary>
		 /// Every key here is AdvanceForAppend_ plus the member name. ConfirmTitle also appears in
		 /// the next two groups under other prefixes, so each group reads its own entry even though
		 /// the member names are the same.
		 /// </summary>
		 public static class AdvanceForAppend
        {
		 public const string ConfirmDuplicate = "AdvanceForAppend_ConfirmDuplicate";
            public const string ConfirmAppendToAll = "AdvanceForAppend_ConfirmAppendToAll";
            public const string ConfirmTitle = "AdvanceForAppend_ConfirmTitle";
            public const string Text = "AdvanceForAppend_Text";
            public const string PromptLabel = "AdvanceForAppend_PromptLabel";
            public const string ColumnLabel = "AdvanceForAppend_ColumnLabel";
            public const string AppendLabel = "AdvanceForAppend_AppendLabel";
            public const string BeforeRadioButton = "AdvanceForAppend_BeforeRadioButton";
            public const string AfterRadioButton = "AdvanceForAppend_AfterRadioButton";
            public const string CheckDuplicateCheckBox = "AdvanceForAppend_CheckDuplicateCheckBox";
            public const string AppendButton = "AdvanceForAppend_AppendButton";
        }

        /// <summary>
        /// Every value is AdvanceForReplace_ plus the member name. For example, FindMatchButton
        /// reads the entry "AdvanceForReplace_FindMatchButton". NotFoundTitle and ConfirmReplace
        /// also appear under AdvanceForUrl, but with a different prefix, so they stay separate
        /// keys.
        /// </summary>
        public static class AdvanceForReplace
        {
            public const string NotFoundItem = "AdvanceForReplace_NotFoundItem";
            public const string NotFoundTitle = "AdvanceForReplace_NotFoundTitle";
            public const string NotFoundText = "AdvanceForReplace_NotFoundText";
            public const string ConfirmTitle = "AdvanceForReplace_ConfirmTitle";
            public const string ConfirmReplace = "AdvanceForReplace_ConfirmReplace";
            public const string ConfirmDuplicates = "AdvanceForReplace_ConfirmDuplicates";
            public const string FormText = "AdvanceForReplace_FormText";
            public const string PromptLabel = "AdvanceForReplace_PromptLabel";
            public const string FindLabel = "AdvanceForReplace_FindLabel";
            public const string InLabel = "AdvanceForReplace_InLabel";
            public const string MatchCaseCheckBox = "AdvanceForReplace_MatchCaseCheckBox";
            public const string MatchWordCheckBox = "AdvanceForReplace_MatchWordCheckBox";
            public const string ReplaceWithLabel = "AdvanceForReplace_ReplaceWithLabel";
            public const string DuplicateCheckBox = "AdvanceForReplace_DuplicateCheckBox";
            public const string FindMatchButton = "AdvanceForReplace_FindMatchButton";
        }

        /// <summary>
        /// Every value is AdvanceForUrl_ plus the member name. The three radio-button keys are
        /// three independent entries, so each needs its own text in the resource data.
        /// </summary>
        public static class AdvanceForUrl
        {
            public const string AppendError = "AdvanceForUrl_AppendError";
            public const string InvalidUrl = "AdvanceForUrl_InvalidUrl";
            public const string InvalidParameter = "AdvanceForUrl_InvalidParameter";
            public const string NotFoundUrl = "AdvanceForUrl_NotFoundUrl";
            public const string NotFoundTitle = "AdvanceForUrl_NotFoundTitle";
            public const string ConfirmTitle = "AdvanceForUrl_ConfirmTitle";
            public const string ConfirmReplace = "AdvanceForUrl_ConfirmReplace";
            public const string FormText = "AdvanceForUrl_FormText";
            public const string PromptLabel = "AdvanceForUrl_PromptLabel";
            public const string SetToRadioButton = "AdvanceForUrl_SetToRadioButton";
            public const string AppendRadioButton = "AdvanceForUrl_AppendRadioButton";
            public const string RemoveRadioButton = "AdvanceForUrl_RemoveRadioButton";
            public const string ExampleLabel = "AdvanceForUrl_ExampleLabel";
            public const string ChangeButton = "AdvanceForUrl_ChangeButton";
        }

		 /// <summary>
		 /// The prefix is AdvancedBidSetting_, spelled with "Advanced" where the three groups above
		 /// use "Advance". Resource entries must use this exact spelling, because the lookup
		 /// compares the literal key.
		 /// </summary>
		 public static class AdvancedBidSetting
        {
            public const string Percent = "AdvancedBidSetting_Percent";
            public const string IncreaseBidGroupBox = "AdvancedBidSetting_IncreaseBidGroupBox";
            public const string IncreaseBidRadioButton = "AdvancedBidSetting_IncreaseBidRadioButton";
            public const string MaxBidCheckBox = "AdvancedBidSetting_MaxBidCheckBox";
            public const string DecreaseBidGroupBox = "AdvancedBidSetting_DecreaseBidGroupBox";
            public const string DecreaseBidRadioButton = "AdvancedBidSetting_DecreaseBidRadioButton";
            public const string MinBidCheckBox = "AdvancedBidSetting_MinBidCheckBox";
            public const string InvalidNumberField = "AdvancedBidSetting_InvalidNumberField";
            public const string Above100 = "AdvancedBidSetting_Above100";
        }
		
		 /// <summary>
		 /// This group holds only two keys, each prefixed ChartAdDeepAnalysis_.
		 /// </summary>
		 public static class ChartAdDeepAnalysis
        {
            public const string Metric = "ChartAdDeepAnalysis_Metric";
            public const string TooltipHtmlTemplate = "ChartAdDeepAnalysis_TooltipHtmlTemplate";
        }

        /// <summary>
        /// Inside SR, the simple name Clipboard binds to this nested class before any imported
        /// type. Code written inside SR that needs System.Windows.Forms.Clipboard must therefore
        /// name it in full.
        /// </summary>
        public static class Clipboard
        {
            public const string CopyFailed = "Clipboard_CopyFailed";
        }

         /// <summary>
         /// Currency keys follow the Currency_ prefix. Other is a separate entry from the two named
         /// codes.
         /// </summary>
         public static class Currency
        {
            public const string CNY = "Currency_CNY";
            public const string USD = "Currency_USD";
            public const string Other = "Currency_Other";
        }

        /// <summary>
        /// Every value is CustomDateRange_ plus the member name.
        /// </summary>
        public static class CustomDateRange
        {
            public const string FormText = "CustomDateRange_FormText";
            public const string PromptLabel = "CustomDateRange_PromptLabel";
        }

        /// <summary>
        /// Every value is CustomFilterEditor_ plus the member name. FormText here is a different
        /// key from the FormText members in other groups.
        /// </summary>
        public static class CustomFilterEditor
        {
            public const string FormText = "CustomFilterEditor_FormText";
            public const string SaveAsCheckBox = "CustomFilterEditor_SaveAsCheckBox";
        }

        /// <summary>
        /// The order in which members are declared has no effect on lookups. Last28Days and
        /// Last30Days, for example, are simply two independent keys.
        /// </summary>
        public static class DateRangeSelector
        {
            public const string CustomDays = "DateRangeSelector_CustomDays";
            public const string Today = "DateRangeSelector_Today";
            public const string Yesterday = "DateRangeSelector_Yesterday";
            public const string Last3Days = "DateRangeSelector_Last3Days";
            public const string Last7Days = "DateRangeSelector_Last7Days";
            public const string Last30Days = "DateRangeSelector_Last30Days";
            public const string Last28Days = "DateRangeSelector_Last28Days";
            public const string Exists = "DateRangeSelector_Exists";
            public const string CreateCustom = "DateRangeSelector_CreateCustom";
            public const string InvalidEnumException = "DateRangeSelector_InvalidEnumException";
        }

        public static class Design
        {
            public const string ScheduleConfigControlToLabel = "Design_ScheduleConfigControlToLabel";
        }

        /// <summary>
        /// Inside SR, the simple name DevExpress refers to this nested class. It hides any
        /// namespace of the same name for code written inside SR, and global:: reaches that
        /// namespace instead.
        /// </summary>
        public static class DevExpress
        {
            /// <summary>
            /// Keys here take the three-part prefix DevExpress_ClauseType_. Because a constant
            /// named Equals hides every inherited member called Equals, ClauseType.Equals always
            /// means this string and never object.Equals.
            /// </summary>
            public static class ClauseType
            {
                public const string Equals = "DevExpress_ClauseType_Equals";
                public const string DoesNotEqual = "DevExpress_ClauseType_DoesNotEqual";
                public const string Greater = "DevExpress_ClauseType_Greater";
                public const string GreaterOrEqual = "DevExpress_ClauseType_GreaterOrEqual";
                public const string Less = "DevExpress_ClauseType_Less";
                public const string LessOrEqual = "DevExpress_ClauseType_LessOrEqual";
                public const string Between = "DevExpress_ClauseType_Between";
                public const string NotBetween = "DevExpress_ClauseType_NotBetween";
                public const string Contains = "DevExpress_ClauseType_Contains";
                public const string DoesNotContain = "DevExpress_ClauseType_DoesNotContain";
                public const string BeginsWith = "DevExpress_ClauseType_BeginsWith";
                public const string EndsWith = "DevExpress_ClauseType_EndsWith";
                public const string Like = "DevExpress_ClauseType_Like";
                public const string NotLike = "DevExpress_ClauseType_NotLike";
                public const string IsNull = "DevExpress_ClauseType_IsNull";
                public const string IsNotNull = "DevExpress_ClauseType_IsNotNull";
                public const string AnyOf = "DevExpress_ClauseType_AnyOf";
                public const string NoneOf = "DevExpress_ClauseType_NoneOf";
                public const string IsBeyondThisYear = "DevExpress_ClauseType_IsBeyondThisYear";
                public const string IsLaterThisYear = "DevExpress_ClauseType_IsLaterThisYear";
                public const string IsLaterThisMonth = "DevExpress_ClauseType_IsLaterThisMonth";
                public const string IsNextWeek = "DevExpress_ClauseType_IsNextWeek";
                public const string IsLaterThisWeek = "DevExpress_ClauseType_IsLaterThisWeek";
                public const string IsTomorrow = "DevExpress_ClauseType_IsTomorrow";
                public const string IsToday = "DevExpress_ClauseType_IsToday";
                public const string IsYesterday = "DevExpress_ClauseType_IsYesterday";
                public const string IsEarlierThisWeek = "DevExpress_ClauseType_IsEarlierThisWeek";
                public const string IsLastWeek = "DevExpress_ClauseType_IsLastWeek";
                public const string IsEarlierThisMonth = "DevExpress_ClauseType_IsEarlierThisMonth";
                public const string IsEarlierThisYear = "DevExpress_ClauseType_IsEarlierThisYear";
                public const string IsPriorThisYear = "DevExpress_ClauseType_IsPriorThisYear";
            }

            /// <summary>
            /// This class only nests ColumnFilter. It declares no keys of its own.
            /// </summary>
            public static class GridView
            {
                /// <summary>
                /// The prefix follows the full nesting path, which gives keys such as
                /// "DevExpress_GridView_ColumnFilter_Blanks".
                /// </summary>
                public static class ColumnFilter
                {
                    public const string Custom = "DevExpress_GridView_ColumnFilter_Custom";
                    public const string Blanks = "DevExpress_GridView_ColumnFilter_Blanks";
                    public const string NonBlanks = "DevExpress_GridView_ColumnFilter_NonBlanks";
                }
            }
        }

        /// <summary>
        /// The members declared directly in this class use the Editing_ prefix, while the nested
        /// ProgressMessage class adds a second level.
        /// </summary>
        public static class Editing
        {
            /// <summary>
            /// Every value is Editing_ProgressMessage_ plus the member name.
            /// </summary>
            public static class ProgressMessage
            {
                public const string Paste = "Editing_ProgressMessage_Paste";
                public const string Revert = "Editing_ProgressMessage_Revert";
                public const string Validate = "Editing_ProgressMessage_Validate";
                public const string Delete = "Editing_ProgressMessage_Delete";
                public const string Handle = "Editing_ProgressMessage_Handle";
            }

            /// <summary>
            /// The singular and plural export keys (ObjectExport and ObjectsExport, with their
            /// Child forms) are four separate entries. The caller picks one, and each needs its own
            /// text.
            /// </summary>
            public const string InvalidCopiedSource = "Editing_InvalidCopiedSource";
            public const string ObjectExport = "Editing_ObjectExport";
            public const string ObjectsExport = "Editing_ObjectsExport";
            public const string ObjectExportChild = "Editing_ObjectExportChild";
            public const string ObjectsExportChild = "Editing_ObjectsExportChild";
            public const string ExportCompletedCaption = "Editing_ExportCompletedCaption";
            public const string ExportCompletedMessage = "Editing_ExportCompletedMessage";
            public const string AddNewItemRow = "Editing_AddNewItemRow";
            public const string ShowingStatsFor = "Editing_ShowingStatsFor";
        }

        /// <summary>
        /// Every value is EnsureParent_ plus the member name.
        /// </summary>
        public static class EnsureParent
        {
            public const string CaptionForCampaign = "EnsureParent_CaptionForCampaign";
            public const string CaptionForAdGroup = "EnsureParent_CaptionForAdGroup";
            public const string Suffix = "EnsureParent_Suffix";
        }

        /// <summary>
        /// Every value is FilterEditor_ plus the member name.
        /// </summary>
        public static class FilterEditor
        {
            public const string FormText = "FilterEditor_FormText";
            public const string NameLabel = "FilterEditor_NameLabel";
        }

        /// <summary>
        /// Every value is FilterManager_ plus the member name. NewButton and NewFilter are separate
        /// keys.
        /// </summary>
        public static class FilterManager
        {
            public const string FormText = "FilterManager_FormText";
            public const string NameColumn = "FilterManager_NameColumn";
            public const string ValueColumn = "FilterManager_ValueColumn";
            public const string NewButton = "FilterManager_NewButton";
            public const string EditButton = "FilterManager_EditButton";
            public const string NewFilter = "FilterManager_NewFilter";
        }

		 /// <summary>
		 /// Every value is FilterToolButton_ plus the member name.
		 /// </summary>
		 public static class FilterToolButton
        {
            public const string EmptyFilterName = "FilterToolButton_EmptyFilterName";
            public const string EmptyFilterValue = "FilterToolButton_EmptyFilterValue";
            public const string ConfirmDeleteFilter = "FilterToolButton_ConfirmDeleteFilter";
            public const string FilterExists = "FilterToolButton_FilterExists";
            public const string FilterNameOverflow = "FilterToolButton_FilterNameOverflow";
            public const string NoFilterItem = "FilterToolButton_NoFilterItem";
            public const string UnpostItem = "FilterToolButton_UnpostItem";
            public const string ExceptionItem = "FilterToolButton_ExceptionItem";
            public const string LastUnnamedItem = "FilterToolButton_LastUnnamedItem";
            public const string CustomizeButton = "FilterToolButton_CustomizeButton";
            public const string ManageButton = "FilterToolButton_ManageButton";
        }
		
		/// <summary>
		/// The member names already contain underscores, so joining the class name and the member
		/// name gives keys such as "Filter_Toolbar_MenuItem_Last7".
		/// </summary>
		public static class Filter_Toolbar
        {
            public const string MenuItem_Orderby = "Filter_Toolbar_MenuItem_Orderby";

            public const string MenuItem_OrderbyEmptyItem = "Filter_Toolbar_MenuItem_OrderbyEmptyItem";

            public const string MenuItem_Yesterday = "Filter_Toolbar_MenuItem_Yesterday";

            public const string MenuItem_Last7 = "Filter_Toolbar_MenuItem_Last7";

            public const string MenuItem_Last30 = "Filter_Toolbar_MenuItem_Last30";
            public const string MenuItem_Last28 = "Filter_Toolbar_MenuItem_Last28";
            /// <summary>
            /// 自定义日期区间
            /// </summary>
            public const string MenuItem_CustomerDateRange = "Filter_Toolbar_MenuItem_CustomerDateRange";

            public const string DropDown_CustomerPerformance = "Filter_Toolbar_DropDown_CustomerPerformance";

        }

		 /// <summary>
		 /// The first six keys use the ImportDialog_ prefix and keep each member's exact casing, as
		 /// in "ImportDialog_labelCount". The later keys use other prefixes, or none.
		 /// </summary>
		 public static class ImportDialog
        {
            public const string Browse = "ImportDialog_Browse";
            public const string Import = "ImportDialog_Import";
            public const string labelCount = "ImportDialog_labelCount";
            public const string sageButtonChangeSource = "ImportDialog_sageButtonChangeSource";
            public const string label1 = "ImportDialog_label1";
            public const string label2 = "ImportDialog_label2";
            /// <summary>
            /// The value uses the Import_Data_ prefix rather than the class name. The three keys
            /// after it use Import_Scope_ and Import_Dialog_ in the same way.
            /// </summary>
            public const string Invalid_Message = "Import_Data_Invalid_Message";
            public const string Selector_Text = "Import_Scope_Selector_Text";
            public const string Selector_SelectedText = "Import_Scope_Selector_SelectedText";
            public const string CountLabel_Text = "Import_Dialog_CountLabel_Text";
            /// <summary>
            /// 大量输入的内容长度超过限制
            /// </summary>
            public const string BulkInputExceedSize = "BulkInputExceedSize";
        }

        /// <summary>
        /// Campaign, AdGroup, Keyword, TextAd and Placement also appear in ObjectType with the
        /// longer prefix. ObjectUtils.Campaign and ObjectUtils.ObjectType.Campaign therefore read
        /// different entries.
        /// </summary>
        public static class ObjectUtils
        {
            public const string Campaign = "ObjectUtils_Campaign";
            public const string AdGroup = "ObjectUtils_AdGroup";
            public const string Keyword = "ObjectUtils_Keyword";
            public const string TextAd = "ObjectUtils_TextAd";
            public const string Placement = "ObjectUtils_Placement";

            /// <summary>
            /// The keys take the ObjectUtils_ObjectDetailType_ prefix. The platform name is part of
            /// each member name, so the keys differ only in that part of the name.
            /// </summary>
            public static class ObjectDetailType
            {
                public const string GoogleAccount = "ObjectUtils_ObjectDetailType_GoogleAccount";
                public const string GoogleCampaign = "ObjectUtils_ObjectDetailType_GoogleCampaign";
                public const string GoogleAdGroup = "ObjectUtils_ObjectDetailType_GoogleAdGroup";
                public const string GoogleKeyword = "ObjectUtils_ObjectDetailType_GoogleKeyword";
                public const string GoogleTextAd = "ObjectUtils_ObjectDetailType_GoogleTextAd";
                public const string GooglePlacement = "ObjectUtils_ObjectDetailType_GooglePlacement";
                public const string GoogleNegativeKeyword = "ObjectUtils_ObjectDetailType_GoogleNegativeKeyword";
                public const string GoogleNegativeWebsite = "ObjectUtils_ObjectDetailType_GoogleNegativeWebsite";

                public const string AdCenterAccount = "ObjectUtils_ObjectDetailType_AdCenterAccount";
                public const string AdCenterCampaign = "ObjectUtils_ObjectDetailType_AdCenterCampaign";
                public const string AdCenterAdGroup = "ObjectUtils_ObjectDetailType_AdCenterAdGroup";
                public const string AdCenterKeyword = "ObjectUtils_ObjectDetailType_AdCenterKeyword";
                public const string AdCenterTextAd = "ObjectUtils_ObjectDetailType_AdCenterTextAd";

                public const string FacebookAccount = "ObjectUtils_ObjectDetailType_FacebookAccount";
                public const string FacebookCampaign = "ObjectUtils_ObjectDetailType_FacebookCampaign";
                public const string FacebookAdGroup = "ObjectUtils_ObjectDetailType_FacebookAdGroup";
                public const string PhoenixCampaign = "ObjectUtils_ObjectDetailType_PhoenixCampaign";
            }

            /// <summary>
            /// Every value is ObjectUtils_ObjectType_ plus the member name.
            /// </summary>
            public static class ObjectType
            {
                public const string Account = "ObjectUtils_ObjectType_Account";
                public const string Campaign = "ObjectUtils_ObjectType_Campaign";
                public const string AdGroup = "ObjectUtils_ObjectType_AdGroup";
                public const string TextAd = "ObjectUtils_ObjectType_TextAd";
                public const string User = "ObjectUtils_ObjectType_User";
                public const string NegativeAdGroup = "ObjectUtils_ObjectType_NegativeAdGroup";
                public const string NegativeCampaign = "ObjectUtils_ObjectType_NegativeCampaign";
                public const string NegativeKeyword = "ObjectUtils_ObjectType_NegativeKeyword";
                public const string NegativeWebsite = "ObjectUtils_ObjectType_NegativeWebsite";
                public const string Negative = "ObjectUtils_ObjectType_Negative";
                public const string ExcludedWord = "ObjectUtils_ObjectType_ExcludedWord";
                public const string Keyword = "ObjectUtils_ObjectType_Keyword";
                public const string Placement = "ObjectUtils_ObjectType_Placement";
                public const string KeywordGroup = "ObjectUtils_ObjectType_KeywordGroup";

                //ADCenter
                public const string Plan = "ObjectUtils_ObjectType_Plan";
                public const string Unit = "ObjectUtils_ObjectType_Unit";
                public const string Idea = "ObjectUtils_ObjectType_Idea";
                public const string Ad = "ObjectUtils_ObjectType_Ad";
                public const string SubLinkAd = "ObjectUtils_ObjectType_SubLinkAd";
            }
        }

        /// <summary>
        /// Every value is Print_ plus the member name.
        /// </summary>
        public static class Print
        {
            public const string PrintLabel = "Print_PrintLabel";
            public const string SheetCountLabel = "Print_SheetCountLabel";
            public const string PrintButton = "Print_PrintButton";
            public const string SaveAsButton = "Print_SaveAsButton";
            public const string PagesLabel = "Print_PagesLabel";
            public const string ZoomLabel = "Print_ZoomLabel";
            public const string ColorLabel = "Print_ColorLabel";
            public const string SystemPrintLinkLabel = "Print_SystemPrintLinkLabel";
            public const string SystemPrintPromptLabel = "Print_SystemPrintPromptLabel";
            public const string OfLabel = "Print_OfLabel";
        }

        /// <summary>
        /// Every value is ProgressForm_ plus the member name.
        /// </summary>
        public static class ProgressForm
        {
            public const string Waiting = "ProgressForm_Waiting";
            public const string Canceling = "ProgressForm_Canceling";
        }

        /// <summary>
        /// The single key here is "QuickSearch_EmptyText".
        /// </summary>
        public static class QuickSearch
        {
            public const string EmptyText = "QuickSearch_EmptyText";
        }

        /// <summary>
        /// Reporting.AccountPerformance and Reporting.ReportControl.AccountPerformance are distinct
        /// keys, because the nested class adds ReportControl_ to its prefix.
        /// </summary>
        public static class Reporting
        {
            public const string LoadingData = "Reporting_LoadingData";
            public const string Summary = "Reporting_Summary";
            public const string AccountSummary = "Reporting_AccountSummary";
            public const string AccountPerformance = "Reporting_AccountPerformance";

            /// <summary>
            /// Every value is Reporting_DateSelect_ plus the member name.
            /// </summary>
            public static class DateSelect
            {
                public const string LastUpdate = "Reporting_DateSelect_LastUpdate";
                public const string DateRangeLabel = "Reporting_DateSelect_DateRangeLabel";
            }

            /// <summary>
            /// Several values split words with extra underscores, such as
            /// "Reporting_Notifier_Download_Now" for DownloadNow. Resource entries must use the
            /// underscored form.
            /// </summary>
            public static class Notifier
            {
                public const string MissingPerformanceMessage = "Reporting_Notifier_Ready";
                public const string DownloadNow = "Reporting_Notifier_Download_Now";
                public const string TrackingMessage = "Reporting_Notifier_Tracking_Message";
                public const string TrackingTooltipCaption = "Reporting_Notifier_Tracking_Tooltip_Caption";
                public const string TrackingTooltip = "Reporting_Notifier_Tracking_Tooltip";
            }

            /// <summary>
            /// Every value is Reporting_ReportControl_ plus the member name. ToolTip and
            /// HtmlToolTip are separate entries.
            /// </summary>
            public static class ReportControl
            {
                public const string ToolTip = "Reporting_ReportControl_ToolTip";
                public const string HtmlToolTip = "Reporting_ReportControl_HtmlToolTip";
                public const string EmptyItemText = "Reporting_ReportControl_EmptyItemText";
                public const string PerformanceChartTitleFormat = "Reporting_ReportControl_PerformanceChartTitleFormat";
                public const string TotalColumn = "Reporting_ReportControl_TotalColumn";
                public const string AverageColumn = "Reporting_ReportControl_AverageColumn";
                public const string DateColumn = "Reporting_ReportControl_DateColumn";
                public const string AccountPerformance = "Reporting_ReportControl_AccountPerformance";
                public const string MagnifyButton = "Reporting_ReportControl_MagnifyButton";
                public const string ShowDetailButton = "Reporting_ReportControl_ShowDetailButton";
                public const string TrendsLabel = "Reporting_ReportControl_TrendsLabel";
                public const string SecondaryMetricLabel = "Reporting_ReportControl_SecondaryMetricLabel";

                /// <summary>
                /// The Series and ToolTips classes below declare the same eight metric names. Their
                /// prefixes differ, so a series label and a tooltip read different entries.
                /// </summary>
                public static class Series
                {
                    public const string Impressions = "Reporting_ReportControl_Series_Impressions";
                    public const string Clicks = "Reporting_ReportControl_Series_Clicks";
                    public const string Conversions = "Reporting_ReportControl_Series_Conversions";
                    public const string TotalCost = "Reporting_ReportControl_Series_TotalCost";
                    public const string CPC = "Reporting_ReportControl_Series_CPC";
                    public const string CPA = "Reporting_ReportControl_Series_CPA";
                    public const string CTR = "Reporting_ReportControl_Series_CTR";
                    public const string ConversionRate = "Reporting_ReportControl_Series_ConversionRate";
                }

                /// <summary>
                /// Every value is Reporting_ReportControl_ToolTips_ plus the member name. The order
                /// of the members differs from Series but does not affect lookups.
                /// </summary>
                public static class ToolTips
                {
                    public const string Impressions = "Reporting_ReportControl_ToolTips_Impressions";
                    public const string Clicks = "Reporting_ReportControl_ToolTips_Clicks";
                    public const string TotalCost = "Reporting_ReportControl_ToolTips_TotalCost";
                    public const string CPC = "Reporting_ReportControl_ToolTips_CPC";
                    public const string CPA = "Reporting_ReportControl_ToolTips_CPA";
                    public const string CTR = "Reporting_ReportControl_ToolTips_CTR";
                    public const string Conversions = "Reporting_ReportControl_ToolTips_Conversions";
                    public const string ConversionRate = "Reporting_ReportControl_ToolTips_ConversionRate";
                }
            }

            /// <summary>
            /// Status and StatusText further down both declare Loading and Ready, yet the keys
            /// differ: "Reporting_Status_Loading" is one, "StatusText_Loading" is another.
            /// </summary>
            public static class Status
            {
                public const string Ready = "Reporting_Status_Ready";
                public const string Loading = "Reporting_Status_Loading";
            }
        }

        /// <summary>
        /// Every value is RibbonGroupName_ plus the member name.
        /// </summary>
        public static class RibbonGroupName
        {
            public const string UserManagement = "RibbonGroupName_UserManagement";
            public const string About = "RibbonGroupName_About";
            public const string Adding = "RibbonGroupName_Adding";
            public const string CopyPaste = "RibbonGroupName_CopyPaste";
            public const string Deleting = "RibbonGroupName_Deleting";
            public const string Reverting = "RibbonGroupName_Reverting";
            public const string Extension = "RibbonGroupName_Extension";
            public const string ImportExport = "RibbonGroupName_ImportExport";
            public const string Sync = "RibbonGroupName_Sync";
            public const string Advanced = "RibbonGroupName_Advanced";
            public const string ExportDailyPerformance = "RibbonGroupName_ExportDailyPerformance";
            public const string ReportPrint = "RibbonGroupName_ReportPrint";
            public const string Tracking = "RibbonGroupname_Tracking";
            public const string Optimization = "RibbonGroupName_Optimization";
            public const string Bulk = "RibbonGroupName_Bulk";
            public const string Tools = "RibbonGroupName_Tools";
        }

        /// <summary>
        /// The state button and the report button each have a Checked and an UnChecked tooltip key,
        /// four entries in all.
        /// </summary>
        public static class SearchPanel
        {
            public const string StateButton_Checked_TooltipText = "SearchPanel_StateButton_Checked_TooltipText";
            public const string StateButton_UnChecked_TooltipText = "SearchPanel_StateButton_UnChecked_TooltipText";
            public const string ReportButton_Checked_TooltipText = "SearchPanel_ReportButton_Checked_TooltipText";
            public const string ReportButton_UnChecked_TooltipText = "SearchPanel_ReportButton_UnChecked_TooltipText";
        }

        /// <summary>
        /// Every value is StatusText_ plus the member name.
        /// </summary>
        public static class StatusText
        {
            public const string Loading = "StatusText_Loading";
            public const string Selected = "StatusText_Selected";
            public const string Ready = "StatusText_Ready";
        }

         /// <summary>
         /// The prefix is Schedule_, not TimeSchedule_. The member names repeat that prefix, so
         /// each member name equals its key, apart from the parenthesized endings below.
         /// </summary>
         public static class TimeSchedule
        {
            public const string Schedule_PausedPeriod = "Schedule_PausedPeriod";
            public const string Schedule_RunningPeriod = "Schedule_RunningPeriod";
            public const string Schedule_Monday = "Schedule_Monday";
            public const string Schedule_Tuesday = "Schedule_Tuesday";
            public const string Schedule_Wednesday = "Schedule_Wednesday";
            public const string Schedule_Thursday = "Schedule_Thursday";
            public const string Schedule_Friday = "Schedule_Friday";
            public const string Schedule_Saturday = "Schedule_Saturday";
            public const string Schedule_Sunday = "Schedule_Sunday";
            public const string Schedule_ToolTipText = "Schedule_ToolTipText";
            public const string Schedule_AllDayRunning = "Schedule_AllDayRunning";
            public const string Schedule_AllDayNotRunning = "Schedule_AllDayNotRunning";
            /// <summary>
            /// The parenthesized text is part of the key string itself, so a resource entry must
            /// include "(count)" to be found.
            /// </summary>
            public const string Schedule_SelectedCount = "Schedule_SelectedCount(count)";
            public const string Schedule_SelectedPausedCount = "Schedule_SelectedPausedCount(count)";
            public const string Schedule_ReachMaxCount = "Schedule_ReachMaxCount";
            public const string Schedule_SelectedTime = "Schedule_SelectedTime(hour,minute)";
            public const string Schedule_BeginTimeAndEndTime = "Schedule_BeginTimeAndEndTime(begin,end)";
            public const string Schedule_TimeOverlap = "Schedule_TimeOverlap";
            public const string Schedule_TimeError = "Schedule_TimeError";
        }

        /// <summary>
        /// The metric keys sit beside the No and With keys, each under the USAPerformanceProvider_
        /// prefix.
        /// </summary>
        public static class USAPerformanceProvider
        {
            public const string Impressions = "USAPerformanceProvider_Impressions";
            public const string Clicks = "USAPerformanceProvider_Clicks";
            public const string Conversions = "USAPerformanceProvider_Conversions";
            public const string TotalCost = "USAPerformanceProvider_TotalCost";
            public const string CPC = "USAPerformanceProvider_CPC";
            public const string CPA = "USAPerformanceProvider_CPA";
            public const string CTR = "USAPerformanceProvider_CTR";
            public const string ConversionRate = "USAPerformanceProvider_ConversionRate";
            public const string NoImpressions = "USAPerformanceProvider_NoImpressions";
            public const string NoClicks = "USAPerformanceProvider_NoClicks";
            public const string NoConversions = "USAPerformanceProvider_NoConversions";
            public const string WithConversions = "USAPerformanceProvider_WithConversions";
            public const string WithImpressions = "USAPerformanceProvider_WithImpressions";
            public const string WithClicks = "USAPerformanceProvider_WithClicks";
        }


        /// <summary>
        /// Gets the SR instance for the given key.
        /// </summary>
        /// <param name="name">
        /// Name of the localized resource whose value must be returned.
        /// </param>
        /// <returns>
        /// Value of the localized resource.
        /// </returns>
        public static string GetString(string name)
        {
            // The first call creates the shared instance and stores it in obj, and every later
            // call reuses it. A caller never constructs an SR to look up text.
            if (obj == null)
            {
                obj = new SR();
            }
            // The text comes from GetStringCore on the shared instance, using the key exactly as
            // passed in.
            return obj.GetStringCore(name);
        }

        /// <summary>
        /// This overload formats the looked-up text with args. A call that passes only a key binds
        /// to the single-parameter overload instead.
        /// </summary>
        public static string GetString(string name, params object[] args)
        {
            // A null key returns null without any lookup.
            if (name == null)
                return null;
            // The name variable now holds the looked-up text rather than the key. This call binds
            // to the single-parameter overload, so it does not recurse.
            name = GetString(name);
            // If the text is "Selected {0} items" and args holds 3, the result is "Selected 3
            // items". A null text from the lookup returns null without formatting.
            if (name != null)
                return string.Format(name, args);
            return null;
        }


        /// <summary>
        /// This field holds the single shared instance that GetString creates on first use and
        /// reuses afterwards.
        /// </summary>
        private static SR obj;

		/// <summary>
		/// SR类，请把语言的标示定义在该结构里！
		/// </summary>
        public SR()
        {
        }

        /// <summary>
        /// These keys sit directly on SR with no group prefix, so each value is just the bare name.
        /// </summary>
        public const string AverageNameFormat = "AverageNameFormat";

        public const string Google_Text = "Google_Text";

        public const string AdCenter_Text = "AdCenter_Text";

        public const string FaceBook_Text = "FaceBook_Text";

        public const string ChineseCurrencyName = "ChineseCurrencyName";


        /// <summary>
        /// The base path is extended with Common as a new path segment. If the base returns
        /// "Strings", the result is "Strings\Common" with the Windows separator.
        /// </summary>
        public override string GetPath()
        {
            return System.IO.Path.Combine(base.GetPath(), "Common");
        }
    }
}
