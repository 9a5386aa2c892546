namespace VeldaBex.Concert.Common.Static
{
    using System;
    using System.Globalization;
    using System.Resources;

    /// <summary>
    ///   Represents a strongly typed entry within a .NET Framework 3.0 or later
    ///   resource (.resources) file.</summary>
    /// 
    ///<remarks internal="true">Do not document this class' public members
    ///@WARN:DOCGEN_SUPPRESS
    ///</remarks>
    public class SR
    {
        /// <summary>
        ///   Provides a shortcut to all string resources defined in this strongly 
        ///   typed resource class.</summary>
        /// <remarks internal="true">Not all string resources defined in this 
        ///   class may be used by your current implementation. Check the comments 
        ///   in each resource to verify where it should be used.</remarks>
        public class Keys
        {
            /// <summary>
            ///   Looks up a localized string similar to '{0}' cannot be copied from '{1}' to '{2}'..</summary>
            public const string CopyNotSupportedError = "CopyNotSupportedError";

            /// <summary>
            ///   Looks up a localized string similar to invalid {0} value..</summary>
            public const string GeneralPropertyValidationError = "GeneralPropertyValidationError";

            /// <summary>
            ///   Looks up a localized string similar to invalid object..</summary>
            public const string GeneralObjectValidationError = "GeneralObjectValidationError";

            /// <summary>
            ///   Looks up a localized string similar to more than 20,000 campaigns is not allowed..</summary>
            public const string TooManyCampaignsError = "TooManyCampaignsError";

            /// <summary>
            ///   Looks up a localized string similar to To ensure the ETL performance and data latency, the query must be committed as different tasks. Each task must have the same object group..</summary>
            public const string TextEmptyError = "TextEmptyError";

            /// <summary>
            ///   Looks up a localized string similar to &apos;{0}&apos; must be between 1 and {1} characters long..</summary>
            public const string TextFieldLengthError = "TextFieldLengthError";

            /// <summary>
            ///   Looks up a localized string similar to ETL Performance service is not initialized..</summary>
            public const string PerformanceETLInstanceNotFound = "PerformanceETLInstanceNotFound";

            /// <summary>
            ///   Looks up a localized string similar to '{0}' contains invalid character(s): {1}..</summary>
            public const string InvalidCharError = "InvalidCharError";

            /// <summary>
            ///   Looks up a localized string similar to '{0}' must not exceed {1} keywords..</summary>
            public const string MoreKeywordsError = "MoreKeywordsError";

            /// <summary>
            ///   Looks up a localized string similar to {0} is not a valid URL..</summary>
            public const string UrlError = "UrlError";

            /// <summary>
            ///   Looks up a localized string similar to RMB (CNY).</summary>
            public const string CurrencyCNY = "CurrencyCNY";

            /// <summary>
            ///   Looks up a localized string similar to USD.</summary>
            public const string CurrencyUSD = "CurrencyUSD";

            /// <summary>
            ///   Looks up a localized string similar to Others.</summary>
            public const string CurrencyOther = "CurrencyOther";

            /// <summary>
            ///   Looks up a localized string similar to User.</summary>
            public const string ObjectType_User = "ObjectType_User";

            /// <summary>
            ///   Looks up a localized string similar to Account.</summary>
            public const string ObjectType_Account = "ObjectType_Account";

            /// <summary>
            ///   Looks up a localized string similar to Campaign.</summary>
            public const string ObjectType_Campaign = "ObjectType_Campaign";

            /// <summary>
            ///   Looks up a localized string similar to Ad group.</summary>
            public const string ObjectType_AdGroup = "ObjectType_AdGroup";

            /// <summary>
            ///   Looks up a localized string similar to Ad.</summary>
            public const string ObjectType_TextAd = "ObjectType_TextAd";

            /// <summary>
            ///   Looks up a localized string similar to Ad group negative list.</summary>
            public const string ObjectType_AdGroupNegative = "ObjectType_AdGroupNegative";

            /// <summary>
            ///   Looks up a localized string similar to Campaign negative list.</summary>
            public const string ObjectType_CampaignNegative = "ObjectType_CampaignNegative";

            /// <summary>
            ///   Looks up a localized string similar to Negative keyword.</summary>
            public const string ObjectType_Negative_Keyword = "ObjectType_Negative_Keyword";

            /// <summary>
            ///   Looks up a localized string similar to Negative website.</summary>
            public const string ObjectType_Negative_Website = "ObjectType_Negative_Website";

            /// <summary>
            ///   Looks up a localized string similar to Negative.</summary>
            public const string ObjectType_Negative = "ObjectType_Negative";

            /// <summary>
            ///   Looks up a localized string similar to Excluded word.</summary>
            public const string ObjectType_ExcludedWord = "ObjectType_ExcludedWord";

            /// <summary>
            ///   Looks up a localized string similar to Keyword.</summary>
            public const string ObjectType_Keyword = "ObjectType_Keyword";

            /// <summary>
            ///   Looks up a localized string similar to Website.</summary>
            public const string ObjectType_Website = "ObjectType_Website";

            /// <summary>
            ///   Looks up a localized string similar to Keyword group.</summary>
            public const string ObjectType_BaiduAdGroup = "ObjectType_BaiduAdGroup";

            /// <summary>
            ///   Looks up a localized string similar to Campaign.</summary>
            public const string ObjectType_PhoenixCampaign = "ObjectType_PhoenixCampaign";

            /// <summary>
            ///   Looks up a localized string similar to AdGroup.</summary>
            public const string ObjectType_PhoenixAdGroup = "ObjectType_PhoenixAdGroup";

            /// <summary>
            ///   Looks up a localized string similar to Ad.</summary>
            public const string ObjectType_PhoenixAd = "ObjectType_PhoenixAd";

            /// <summary>
            ///   Looks up a localized string similar to Account.</summary>
            public const string ObjectDetailType_BaiduAccount = "ObjectDetailType_BaiduAccount";

            /// <summary>
            ///   Looks up a localized string similar to Keyword group.</summary>
            public const string ObjectDetailType_BaiduKeywordGroup = "ObjectDetailType_BaiduKeywordGroup";

            /// <summary>
            ///   Looks up a localized string similar to Keyword.</summary>
            public const string ObjectDetailType_BaiduKeyword = "ObjectDetailType_BaiduKeyword";

            /// <summary>
            ///   Looks up a localized string similar to Google Account.</summary>
            public const string ObjectDetailType_GoogleAccount = "ObjectDetailType_GoogleAccount";

            /// <summary>
            ///   Looks up a localized string similar to Google Campaign.</summary>
            public const string ObjectDetailType_GoogleCampaign = "ObjectDetailType_GoogleCampaign";

            /// <summary>
            ///   Looks up a localized string similar to Google Ad Group.</summary>
            public const string ObjectDetailType_GoogleAdGroup = "ObjectDetailType_GoogleAdGroup";

            /// <summary>
            ///   Looks up a localized string similar to Google Keyword.</summary>
            public const string ObjectDetailType_GoogleKeyword = "ObjectDetailType_GoogleKeyword";

            /// <summary>
            ///   Looks up a localized string similar to Google Text Ad.</summary>
            public const string ObjectDetailType_GoogleTextAd = "ObjectDetailType_GoogleTextAd";

            /// <summary>
            ///   Looks up a localized string similar to Google Placement Website.</summary>
            public const string ObjectDetailType_GoogleWebSite = "ObjectDetailType_GoogleWebSite";

            /// <summary>
            ///   Looks up a localized string similar to Google Campaign Negative Keyword.</summary>
            public const string ObjectDetailType_GoogleCampaignNegativeKeyword = "ObjectDetailType_GoogleCampaignNegativeKeyword";

            /// <summary>
            ///   Looks up a localized string similar to Google Campaign Negative Placement.</summary>
            public const string ObjectDetailType_GoogleCampaignNegativeWebsite = "ObjectDetailType_GoogleCampaignNegativeWebsite";

            /// <summary>
            ///   Looks up a localized string similar to Store.</summary>
            public const string ObjectDetailType_AdCenterAccount = "ObjectDetailType_AdCenterAccount";

            /// <summary>
            ///   Looks up a localized string similar to Store Campaign.</summary>
            public const string ObjectDetailType_AdCenterCampaign = "ObjectDetailType_AdCenterCampaign";

            /// <summary>
            ///   Looks up a localized string similar to Store Ad Group.</summary>
            public const string ObjectDetailType_AdCenterAdGroup = "ObjectDetailType_AdCenterAdGroup";

            /// <summary>
            ///   Looks up a localized string similar to Store Keyword.</summary>
            public const string ObjectDetailType_AdCenterKeyword = "ObjectDetailType_AdCenterKeyword";

            /// <summary>
            ///   Looks up a localized string similar to Store Text Ad.</summary>
            public const string ObjectDetailType_AdCenterTextAd = "ObjectDetailType_AdCenterTextAd";

            /// <summary>
            ///   Looks up a localized string similar to Ads Account.</summary>
            public const string ObjectDetailType_FacebookAccount = "ObjectDetailType_FacebookAccount";

            /// <summary>
            ///   Looks up a localized string similar to Ads Campaign.</summary>
            public const string ObjectDetailType_FacebookCampaign = "ObjectDetailType_FacebookCampaign";

            /// <summary>
            ///   Looks up a localized string similar to Ads Ad Group.</summary>
            public const string ObjectDetailType_FacebookAdGroup = "ObjectDetailType_FacebookAdGroup";

            /// <summary>
            ///   Looks up a localized string similar to Yahoo! JAPAN Account.</summary>
            public const string ObjectDetailType_YahooAccount = "ObjectDetailType_YahooAccount";

            /// <summary>
            ///   Looks up a localized string similar to Yahoo! JAPAN Campaign.</summary>
            public const string ObjectDetailType_YahooCampaign = "ObjectDetailType_YahooCampaign";

            /// <summary>
            ///   Looks up a localized string similar to Yahoo! JAPAN Ad Group.</summary>
            public const string ObjectDetailType_YahooAdGroup = "ObjectDetailType_YahooAdGroup";

            /// <summary>
            ///   Looks up a localized string similar to Yahoo! JAPAN Keyword.</summary>
            public const string ObjectDetailType_YahooKeyword = "ObjectDetailType_YahooKeyword";

            /// <summary>
            ///   Looks up a localized string similar to Yahoo! JAPAN Text Ad.</summary>
            public const string ObjectDetailType_YahooAd = "ObjectDetailType_YahooAd";

            /// <summary>
            ///   Looks up a localized string similar to Yahoo! JAPAN Negative Keyword.</summary>
            public const string ObjectDetailType_YahooAccountExcludedWord = "ObjectDetailType_YahooAccountExcludedWord";

            /// <summary>
            ///   Looks up a localized string similar to Yahoo! JAPAN Ad Group Negative Keyword.</summary>
            public const string ObjectDetailType_YahooAdGroupExcludedWord = "ObjectDetailType_YahooAdGroupExcludedWord";

            /// <summary>
            ///   Looks up a localized string similar to Baidu Account.</summary>
            public const string ObjectDetailType_PhoenixAccount = "ObjectDetailType_PhoenixAccount";

            /// <summary>
            ///   Looks up a localized string similar to Baidu Campaign.</summary>
            public const string ObjectDetailType_PhoenixPlan = "ObjectDetailType_PhoenixPlan";

            /// <summary>
            ///   Looks up a localized string similar to Baidu Ad Group.</summary>
            public const string ObjectDetailType_PhoenixUnit = "ObjectDetailType_PhoenixUnit";

            /// <summary>
            ///   Looks up a localized string similar to Baidu Keyword.</summary>
            public const string ObjectDetailType_PhoenixKeyword = "ObjectDetailType_PhoenixKeyword";

            /// <summary>
            ///   Looks up a localized string similar to Baidu Ad.</summary>
            public const string ObjectDetailType_PhoenixIdea = "ObjectDetailType_PhoenixIdea";

            /// <summary>
            ///   Looks up a localized string similar to Google AdWords.</summary>
            public const string SearchEngine_Google = "SearchEngine_Google";

            /// <summary>
            ///   Looks up a localized string similar to Baidu.</summary>
            public const string SearchEngine_Baidu = "SearchEngine_Baidu";

            /// <summary>
            ///   Looks up a localized string similar to Microsoft Store (adCenter).</summary>
            public const string SearchEngine_MSN = "SearchEngine_MSN";

            /// <summary>
            ///   Looks up a localized string similar to Yahoo! JAPAN.</summary>
            public const string SearchEngine_Yahoo = "SearchEngine_Yahoo";

            /// <summary>
            ///   Looks up a localized string similar to Baidu.</summary>
            public const string SearchEngine_Phoenix = "SearchEngine_Phoenix";

            /// <summary>
            ///   Looks up a localized string similar to Facebook Ads.</summary>
            public const string SearchEngine_Facebook = "SearchEngine_Facebook";

            /// <summary>
            ///   Looks up a localized string similar to Original.</summary>
            public const string SEMObjectStatus_Original = "SEMObjectStatus_Original";

            /// <summary>
            ///   Looks up a localized string similar to New.</summary>
            public const string SEMObjectStatus_New = "SEMObjectStatus_New";

            /// <summary>
            ///   Looks up a localized string similar to Changed.</summary>
            public const string SEMObjectStatus_Changed = "SEMObjectStatus_Changed";

            /// <summary>
            ///   Looks up a localized string similar to Deleted.</summary>
            public const string SEMObjectStatus_Deleted = "SEMObjectStatus_Deleted";

            /// <summary>
            ///   Looks up a localized string similar to Unknown.</summary>
            public const string SEMObjectStatus_Unknown = "SEMObjectStatus_Unknown";

            /// <summary>
            ///   Looks up a localized string similar to &lt;New Campaign&gt;.</summary>
            public const string GoogleCampaign_defaultName = "GoogleCampaign_defaultName";

            /// <summary>
            ///   Looks up a localized string similar to &lt;New Ad Group&gt;.</summary>
            public const string GoogleAdGroup_defaultName = "GoogleAdGroup_defaultName";

            /// <summary>
            ///   Looks up a localized string similar to &lt;New Text Ad&gt;.</summary>
            public const string GoogleTextAd_defaultName = "GoogleTextAd_defaultName";

            /// <summary>
            ///   Looks up a localized string similar to &lt;New Keyword&gt;.</summary>
            public const string GoogleKeyword_defaultName = "GoogleKeyword_defaultName";

            /// <summary>
            ///   Looks up a localized string similar to &lt;New Campaign Negative Keyword&gt;.</summary>
            public const string GoogleCampaignNegativeKeyword_defaultName = "GoogleCampaignNegativeKeyword_defaultName";

            /// <summary>
            ///   Looks up a localized string similar to &lt;New Placement Website&gt;.</summary>
            public const string GoogleWebsite_defaultName = "GoogleWebsite_defaultName";

            /// <summary>
            ///   Looks up a localized string similar to &lt;New Campaign Negative Placement&gt;.</summary>
            public const string GoogleCampaignNegativeWebsite_defaultName = "GoogleCampaignNegativeWebsite_defaultName";

            /// <summary>
            ///   Looks up a localized string similar to &lt;New Campaign&gt;.</summary>
            public const string YahooCampaign_defaultName = "YahooCampaign_defaultName";

            /// <summary>
            ///   Looks up a localized string similar to &lt;New Ad Group&gt;.</summary>
            public const string YahooAdGroup_defaultName = "YahooAdGroup_defaultName";

            /// <summary>
            ///   Looks up a localized string similar to &lt;New Text Ad&gt;.</summary>
            public const string YahooAd_defaultName = "YahooAd_defaultName";

            /// <summary>
            ///   Looks up a localized string similar to &lt;New Keyword&gt;.</summary>
            public const string YahooKeyword_defaultName = "YahooKeyword_defaultName";

            /// <summary>
            ///   Looks up a localized string similar to &lt;New Account Negative Keyword&gt;.</summary>
            public const string YahooAccountExcludedWord_defaultName = "YahooAccountExcludedWord_defaultName";

            /// <summary>
            ///   Looks up a localized string similar to &lt;New Ad Group Negative Keyword&gt;.</summary>
            public const string YahooAdGroupExcludedWord_defaultName = "YahooAdGroupExcludedWord_defaultName";

            /// <summary>
            ///   Looks up a localized string similar to &lt;New Keyword group&gt;.</summary>
            public const string BaiduKeywordGroup_defaultName = "BaiduKeywordGroup_defaultName";

            /// <summary>
            ///   Looks up a localized string similar to &lt;New Keyword&gt;.</summary>
            public const string BaiduKeyword_defaultName = "BaiduKeyword_defaultName";

            /// <summary>
            ///   Looks up a localized string similar to &lt;New Campaign&gt;.</summary>
            public const string PhoenixCampaign_defaultName = "PhoenixCampaign_defaultName";

            /// <summary>
            ///   Looks up a localized string similar to &lt;New AdGroup&gt;.</summary>
            public const string PhoenixAdGroup_defaultName = "PhoenixAdGroup_defaultName";

            /// <summary>
            ///   Looks up a localized string similar to &lt;New Ad&gt;.</summary>
            public const string PhoenixAd_defaultName = "PhoenixAd_defaultName";

            /// <summary>
            ///   Looks up a localized string similar to &lt;New Keyword&gt;.</summary>
            public const string PhoenixKeyword_defaultName = "PhoenixKeyword_defaultName";

            /// <summary>
            ///   Looks up a localized string similar to Campaign.</summary>
            public const string Campaign = "Campaign";

            /// <summary>
            ///   Looks up a localized string similar to Ad Group.</summary>
            public const string AdGroup = "AdGroup";

            /// <summary>
            ///   Looks up a localized string similar to Keyword.</summary>
            public const string Keyword = "Keyword";

            /// <summary>
            ///   Looks up a localized string similar to Ad.</summary>
            public const string TextAd = "TextAd";

            /// <summary>
            ///   Looks up a localized string similar to Placement.</summary>
            public const string Placement = "Placement";

            /// <summary>
            ///   Looks up a localized string similar to Error.</summary>
            public const string MessageBox_Caption_Error = "MessageBox_Caption_Error";

            /// <summary>
            ///   Looks up a localized string similar to Warning.</summary>
            public const string MessageBox_Caption_Warning = "MessageBox_Caption_Warning";

            /// <summary>
            ///   Looks up a localized string similar to Question.</summary>
            public const string MessageBox_Caption_Question = "MessageBox_Caption_Question";

            /// <summary>
            ///   Looks up a localized string similar to Information.</summary>
            public const string MessageBox_Caption_Information = "MessageBox_Caption_Information";

            /// <summary>
            ///   Looks up a localized string similar to % of {0}.</summary>
            public const string AdvanceForBid_Percent = "AdvanceForBid_Percent";

            /// <summary>
            ///   Looks up a localized string similar to &apos;{0}&apos; must be positive.</summary>
            public const string AdvanceForBid_ValidateNumber = "AdvanceForBid_ValidateNumber";

            /// <summary>
            ///   Looks up a localized string similar to Bid for {0} must be less than or equal to 10,000.</summary>
            public const string AdvanceForBid_ValidateNumberTooBigger = "AdvanceForBid_ValidateNumberTooBigger";

            /// <summary>
            ///   Looks up a localized string similar to Positive.</summary>
            public const string AdvanceForBid_Positive = "AdvanceForBid_Positive";

            /// <summary>
            ///   Looks up a localized string similar to Above 100%.</summary>
            public const string AdvanceForBid_Above100 = "AdvanceForBid_Above100";

            /// <summary>
            ///   Looks up a localized string similar to You are changing bids on {0} [{1}] {2}.
            ///Proceed?</summary>
            public const string AdvanceForBid_Confirm = "AdvanceForBid_Confirm";

            /// <summary>
            ///   Looks up a localized string similar to Field is numeric only.</summary>
            public const string AdvanceForBid_NumberField = "AdvanceForBid_NumberField";

            /// <summary>
            ///   Looks up a localized string similar to {0} Selected.</summary>
            public const string QuickEdit_Editor_MultiSelected_Value = "QuickEdit_Editor_MultiSelected_Value";

            /// <summary>
            ///   Looks up a localized string similar to Currently no {0} rows to edit.</summary>
            public const string InputEditor_Validation_Currency = "InputEditor_Validation_Currency";

            /// <summary>
            ///   Looks up a localized string similar to {0} - Errors.</summary>
            public const string QuickEdit_ErrorInfoView_Caption = "QuickEdit_ErrorInfoView_Caption";

            /// <summary>
            ///   Looks up a localized string similar to Status.</summary>
            public const string GridView_Column_Status = "GridView_Column_Status";

            /// <summary>
            ///   Looks up a localized string similar to State.</summary>
            public const string GridView_Column_State = "GridView_Column_State";

            /// <summary>
            ///   Looks up a localized string similar to Tag Values.</summary>
            public const string GridView_Column_TagValues = "GridView_Column_TagValues";

            /// <summary>
            ///   Looks up a localized string similar to New.</summary>
            public const string GridView_ToolTip_Status_New = "GridView_ToolTip_Status_New";

            /// <summary>
            ///   Looks up a localized string similar to Changed.</summary>
            public const string GridView_ToolTip_Status_Changed = "GridView_ToolTip_Status_Changed";

            /// <summary>
            ///   Looks up a localized string similar to Deleted.</summary>
            public const string GridView_ToolTip_Status_Deleted = "GridView_ToolTip_Status_Deleted";

            /// <summary>
            ///   Looks up a localized string similar to Error(s) found .</summary>
            public const string GridView_ToolTip_State_ValidationError = "GridView_ToolTip_State_ValidationError";

            /// <summary>
            ///   Looks up a localized string similar to Error downloading.</summary>
            public const string GridView_ToolTip_State_DownloadError = "GridView_ToolTip_State_DownloadError";

            /// <summary>
            ///   Looks up a localized string similar to Error uploading.</summary>
            public const string GridView_ToolTip_State_UploadError = "GridView_ToolTip_State_UploadError";

            /// <summary>
            ///   Looks up a localized string similar to Can not modify.</summary>
            public const string GridView_ToolTip_State_Locked = "GridView_ToolTip_State_Locked";

            /// <summary>
            ///   Looks up a localized string similar to Warning(s) found .</summary>
            public const string GridView_ToolTip_State_ValidationWarning = "GridView_ToolTip_State_ValidationWarning";

            /// <summary>
            ///   Looks up a localized string similar to This row has tag value(s).</summary>
            public const string GridView_ToolTip_HasTagValue = "GridView_ToolTip_HasTagValue";

            /// <summary>
            ///   Looks up a localized string similar to tracking is in use.</summary>
            public const string GridView_ToolTip_HasTracking = "GridView_ToolTip_HasTracking";

            /// <summary>
            ///   Looks up a localized string similar to no tracking is in use.</summary>
            public const string GridView_ToolTip_HasNoTracking = "GridView_ToolTip_HasNoTracking";

            /// <summary>
            ///   Looks up a localized string similar to Search {0} by name or ID...</summary>
            public const string Filter_QuickEditor_SearchGridView = "Filter_QuickEditor_SearchGridView";

            /// <summary>
            ///   Looks up a localized string similar to (None).</summary>
            public const string ParentLocalizerForm_Caption_Campaign = "ParentLocalizerForm_Caption_Campaign";

            /// <summary>
            ///   Looks up a localized string similar to Change {0} Campaign.</summary>
            public const string ParentLocalizerForm_Caption_AdGroup = "ParentLocalizerForm_Caption_AdGroup";

            /// <summary>
            ///   Looks up a localized string similar to Pick a {0} Campaign.</summary>
            public const string ParentLocalizer_LBParent_Suffix = "ParentLocalizer_LBParent_Suffix";

            /// <summary>
            ///   Looks up a localized string similar to ...</summary>
            public const string Filter_Toolbar_MenuItem_OrderbyEmptyItem = "Filter_Toolbar_MenuItem_OrderbyEmptyItem";

            /// <summary>
            ///   Looks up a localized string similar to Ordered by {0}.</summary>
            public const string Filter_Toolbar_MenuItem_Orderby = "Filter_Toolbar_MenuItem_Orderby";

            /// <summary>
            ///   Looks up a localized string similar to Showing stats for:.</summary>
            public const string Filter_Toolbar_MenuItem_ShowingStatsFor = "Filter_Toolbar_MenuItem_ShowingStatsFor";

            /// <summary>
            ///   Looks up a localized string similar to Based on:.</summary>
            public const string Filter_Toolbar_MenuItem_BasedOn = "Filter_Toolbar_MenuItem_BasedOn";

            /// <summary>
            ///   Looks up a localized string similar to No stats.</summary>
            public const string Filter_Toolbar_MenuItem_NoShowStats = "Filter_Toolbar_MenuItem_NoShowStats";

            /// <summary>
            ///   Looks up a localized string similar to change period to:.</summary>
            public const string Filter_Toolbar_MenuItem_CreateCustomerDateRangeTitle = "Filter_Toolbar_MenuItem_CreateCustomerDateRangeTitle";

            /// <summary>
            ///   Looks up a localized string similar to Today (AS OF {0}).</summary>
            public const string Filter_Toolbar_MenuItem_Today = "Filter_Toolbar_MenuItem_Today";

            /// <summary>
            ///   Looks up a localized string similar to Yesterday ({0}).</summary>
            public const string Filter_Toolbar_MenuItem_Yesterday = "Filter_Toolbar_MenuItem_Yesterday";

            /// <summary>
            ///   Looks up a localized string similar to Last 3 Days ({0} - {1}) .</summary>
            public const string Filter_Toolbar_MenuItem_Last3 = "Filter_Toolbar_MenuItem_Last3";

            /// <summary>
            ///   Looks up a localized string similar to Last 7 Days ({0} - {1}) .</summary>
            public const string Filter_Toolbar_MenuItem_Last7 = "Filter_Toolbar_MenuItem_Last7";

            /// <summary>
            ///   Looks up a localized string similar to Last 30 Days ({0} - {1}) .</summary>
            public const string Filter_Toolbar_MenuItem_Last30 = "Filter_Toolbar_MenuItem_Last30";

            /// <summary>
            ///   Looks up a localized string similar to Last 28 Days ({0} - {1}) .</summary>
            public const string Filter_Toolbar_MenuItem_Last28 = "Filter_Toolbar_MenuItem_Last28";

            /// <summary>
            ///   Looks up a localized string similar to Custom ({0} - {1}) .</summary>
            public const string Filter_Toolbar_MenuItem_CustomerDateRange = "Filter_Toolbar_MenuItem_CustomerDateRange";

            /// <summary>
            ///   Looks up a localized string similar to Filter: {0} - {1}.</summary>
            public const string Filter_Toolbar_DropDown_CustomerPerformance = "Filter_Toolbar_DropDown_CustomerPerformance";

            /// <summary>
            ///   Looks up a localized string similar to {0}
            ///{1} - {2}.</summary>
            public const string DateRange_SameName = "DateRange_SameName";

            /// <summary>
            ///   Looks up a localized string similar to All.</summary>
            public const string Filter_SEMSearchPane_AllAvailability = "Filter_SEMSearchPane_AllAvailability";

            /// <summary>
            ///   Looks up a localized string similar to &apos;{0}&apos; was not found.
            ///{1}.</summary>
            public const string AdvanceEdit_ReplaceText_NoFoundInfo = "AdvanceEdit_ReplaceText_NoFoundInfo";

            /// <summary>
            ///   Looks up a localized string similar to &apos;{0}&apos; was not found. &lt;br /&gt; {1}.</summary>
            public const string AdvanceEdit_ReplaceText_NoFoundWarnning = "AdvanceEdit_ReplaceText_NoFoundWarnning";

            /// <summary>
            ///   Looks up a localized string similar to Find and Replace.</summary>
            public const string AdvanceEdit_ReplaceText_NoFoundInfo_Title = "AdvanceEdit_ReplaceText_NoFoundInfo_Title";

            /// <summary>
            ///   Looks up a localized string similar to {0}
            ///{1} - {2}.</summary>
            public const string Report_No_Filter_DisplayText = "Report_No_Filter_DisplayText";

            /// <summary>
            ///   Looks up a localized string similar to {0}
            ///{1} - {2}.</summary>
            public const string Report_Has_Filter_DisplayText = "Report_Has_Filter_DisplayText";

            /// <summary>
            ///   Looks up a localized string similar to Tracking ON.</summary>
            public const string SearchPanel_StateButton_Checked_TooltipText = "SearchPanel_StateButton_Checked_TooltipText";

            /// <summary>
            ///   Looks up a localized string similar to Tracking OFF.</summary>
            public const string SearchPanel_StateButton_UnChecked_TooltipText = "SearchPanel_StateButton_UnChecked_TooltipText";

            /// <summary>
            ///   Looks up a localized string similar to Report view.</summary>
            public const string SearchPanel_ReportButton_Checked_TooltipText = "SearchPanel_ReportButton_Checked_TooltipText";

            /// <summary>
            ///   Looks up a localized string similar to Edit view.</summary>
            public const string SearchPanel_ReportButton_UnChecked_TooltipText = "SearchPanel_ReportButton_UnChecked_TooltipText";

            /// <summary>
            ///   Looks up a localized string similar to Rows Selected: {0} of {1}.</summary>
            public const string Status_Selected = "Status_Selected";

            /// <summary>
            ///   Looks up a localized string similar to Loading....</summary>
            public const string Status_Loading = "Status_Loading";

            /// <summary>
            ///   Looks up a localized string similar to Ready.</summary>
            public const string Status_Ready = "Status_Ready";

            /// <summary>
            ///   Looks up a localized string similar to Confirm.</summary>
            public const string AdvanceForReplace_Confirm_Title = "AdvanceForReplace_Confirm_Title";

            /// <summary>
            ///   Looks up a localized string similar to Are you sure you want to replace text in {0} {1}  entities .</summary>
            public const string AdvanceForReplace_Confirm = "AdvanceForReplace_Confirm";

            /// <summary>
            ///   Looks up a localized string similar to Are you sure you want to replace text in {0} {1} entities .&lt;br /&gt; Duplicate keywords are removed automatically as a result of creating or modifying keywords, resulting in a row being removed from the editing grid. {2}.</summary>
            public const string AdvanceForReplace_Confirm_Duplicate = "AdvanceForReplace_Confirm_Duplicate";

            /// <summary>
            ///   Looks up a localized string similar to Are you sure you want to append text to {0} {1} entities.</summary>
            public const string AdvanceForAppend_Confirm = "AdvanceForAppend_Confirm";

            /// <summary>
            ///   Looks up a localized string similar to Are you sure you want to append text to {0} {1} entities .&lt;br /&gt; Duplicate keywords are removed automatically as a result of creating or modifying keywords, resulting in a row being removed from the editing grid. {2}.</summary>
            public const string AdvanceForAppend_Confirm_Duplicate = "AdvanceForAppend_Confirm_Duplicate";

            /// <summary>
            ///   Looks up a localized string similar to Append.</summary>
            public const string AdvanceForAppend_Confirm_Title = "AdvanceForAppend_Confirm_Title";

            /// <summary>
            ///   Looks up a localized string similar to Find and Replace.</summary>
            public const string AdvanceEdit_ChangeURL_NoFoundInfo_Title = "AdvanceEdit_ChangeURL_NoFoundInfo_Title";

            /// <summary>
            ///   Looks up a localized string similar to Confirm.</summary>
            public const string AdvanceForURL_Confirm_Title = "AdvanceForURL_Confirm_Title";

            /// <summary>
            ///   Looks up a localized string similar to &apos;{0}&apos; was not found. &lt;br /&gt; {1}.</summary>
            public const string AdvanceEdit_ChangeURL_NoFoundWarnning = "AdvanceEdit_ChangeURL_NoFoundWarnning";

            /// <summary>
            ///   Looks up a localized string similar to Are you sure you want to {0} URL {1} entities.</summary>
            public const string AdvanceForURL_Confirm = "AdvanceForURL_Confirm";

            /// <summary>
            ///   Looks up a localized string similar to Please input valid URL..</summary>
            public const string AdvanceForURL_URLError = "AdvanceForURL_URLError";

            /// <summary>
            ///   Looks up a localized string similar to Parameters cannot be used with %adgroup% or %product%..</summary>
            public const string AdvanceForURL_PraError = "AdvanceForURL_PraError";

            /// <summary>
            ///   Looks up a localized string similar to Your last input is invalid..</summary>
            public const string AdvanceForURL_AppendError = "AdvanceForURL_AppendError";

            /// <summary>
            ///   Looks up a localized string similar to All files (*.*)|*.*.</summary>
            public const string File_Filter_Description_ALL = "File_Filter_Description_ALL";

            /// <summary>
            ///   Looks up a localized string similar to txt files (*.txt)|*.txt.</summary>
            public const string File_Filter_Description_TXT = "File_Filter_Description_TXT";

            /// <summary>
            ///   Looks up a localized string similar to csv files (*.csv)|*.csv.</summary>
            public const string File_Filter_Description_CSV = "File_Filter_Description_CSV";

            /// <summary>
            ///   Looks up a localized string similar to xls files (*.xls)|*.xls.</summary>
            public const string File_Filter_Description_XLS = "File_Filter_Description_XLS";

            /// <summary>
            ///   Looks up a localized string similar to xlsx files (*.xlsx)|*.xlsx.</summary>
            public const string File_Filter_Description_XLSX = "File_Filter_Description_XLSX";

            /// <summary>
            ///   Looks up a localized string similar to Export {0}.</summary>
            public const string ExportAccountMsg = "ExportAccountMsg";

            /// <summary>
            ///   Looks up a localized string similar to The file {0} is used by an external program. Close the external program and try again..</summary>
            public const string CreateFileError = "CreateFileError";

            /// <summary>
            ///   Looks up a localized string similar to Your data has been successfully exported to the file {0} in your Concert working folder. However, the Excel program could not be opened. You can try to find and correct the problem with your Excel program..</summary>
            public const string ExcelCOMError = "ExcelCOMError";

            /// <summary>
            ///   Looks up a localized string similar to Your data has been successfully exported to {0} {1} accounts on {2} {3}.&lt;BR&gt;&lt;BR&gt;Do you want to open the file with Excel?.</summary>
            public const string ExportFinishChoiceMsg = "ExportFinishChoiceMsg";

            /// <summary>
            ///   Looks up a localized string similar to Export Succeeded.</summary>
            public const string ExportFinishChoiceMsgCaption = "ExportFinishChoiceMsgCaption";

            /// <summary>
            ///   Looks up a localized string similar to Export Failed.</summary>
            public const string Export_Filed = "Export_Filed";

            /// <summary>
            ///   Looks up a localized string similar to Save data to {0} {1}s {2} on {3} {4}s.</summary>
            public const string Export_Save_Dialog_Title_LeafType = "Export_Save_Dialog_Title_LeafType";

            /// <summary>
            ///   Looks up a localized string similar to Save data to {0} {1} {2} on {3} {4}s.</summary>
            public const string Export_Save_Dialog_Title_LeafType_S = "Export_Save_Dialog_Title_LeafType_S";

            /// <summary>
            ///   Looks up a localized string similar to Save data to {0} {1}s {2} on {3} {4}.</summary>
            public const string Export_Save_Dialog_Title_ParentType = "Export_Save_Dialog_Title_ParentType";

            /// <summary>
            ///   Looks up a localized string similar to Save data to {0} {1} {2} on {3} {4}.</summary>
            public const string Export_Save_Dialog_Title_ParentType_S = "Export_Save_Dialog_Title_ParentType_S";

            /// <summary>
            ///   Looks up a localized string similar to Excel|*.xls.</summary>
            public const string FileFilter_Excel = "FileFilter_Excel";

            /// <summary>
            ///   Looks up a localized string similar to Excel 97-2003 Workbook(*.xls)|*.xls.</summary>
            public const string FileFilter_Xls = "FileFilter_Xls";

            /// <summary>
            ///   Looks up a localized string similar to Excel Workbook(*.xlsx)|*.xlsx.</summary>
            public const string FileFilter_Xlsx = "FileFilter_Xlsx";

            /// <summary>
            ///   Looks up a localized string similar to CSV(*.csv)|*.csv.</summary>
            public const string FileFilter_Csv = "FileFilter_Csv";

            /// <summary>
            ///   Looks up a localized string similar to Add New.</summary>
            public const string Bulk_ToolStrip_Add = "Bulk_ToolStrip_Add";

            /// <summary>
            ///   Looks up a localized string similar to Duplicate.</summary>
            public const string Bulk_ToolStrip_Copy = "Bulk_ToolStrip_Copy";

            /// <summary>
            ///   Looks up a localized string similar to Paste.</summary>
            public const string Bulk_ToolStrip_Paste = "Bulk_ToolStrip_Paste";

            /// <summary>
            ///   Looks up a localized string similar to Delete.</summary>
            public const string Bulk_ToolStrip_Delete = "Bulk_ToolStrip_Delete";

            /// <summary>
            ///   Looks up a localized string similar to Multiple rows selected are not permitted..</summary>
            public const string Bulk_SumRowWarn = "Bulk_SumRowWarn";

            /// <summary>
            ///   Looks up a localized string similar to Skipped rows out of 2001: {0}.</summary>
            public const string BulkInputExceedSize = "BulkInputExceedSize";

            /// <summary>
            ///   Looks up a localized string similar to Skipped rows not matching any campaign name or campaign id..</summary>
            public const string Import_UnRecognizedTable_Title_Reason = "Import_UnRecognizedTable_Title_Reason";

            /// <summary>
            ///   Looks up a localized string similar to '{0}' contains invalid character(s): {1}..</summary>
            public const string Import_Error_ContainIllegalCharacters = "Import_Error_ContainIllegalCharacters";

            /// <summary>
            ///   Looks up a localized string similar to Import process is still running..</summary>
            public const string Import_BackgroundWorker_Busy_Message = "Import_BackgroundWorker_Busy_Message";

            /// <summary>
            ///   Looks up a localized string similar to New {0} have been added.</summary>
            public const string Import_Summary_New_Header = "Import_Summary_New_Header";

            /// <summary>
            ///   Looks up a localized string similar to The following can&apos;t be imported.</summary>
            public const string Import_Summary_Failed_Header = "Import_Summary_Failed_Header";

            /// <summary>
            ///   Looks up a localized string similar to {0} have been edited.</summary>
            public const string Import_Summary_Update_Header = "Import_Summary_Update_Header";

            /// <summary>
            ///   Looks up a localized string similar to Import Failed.</summary>
            public const string ImportProcess_InvalidData_Text = "ImportProcess_InvalidData_Text";

            /// <summary>
            ///   Looks up a localized string similar to No matches selected.</summary>
            public const string ImportProcess_NoMatchTemplate_Text = "ImportProcess_NoMatchTemplate_Text";

            /// <summary>
            ///   Looks up a localized string similar to Validating....</summary>
            public const string ImportProcess_OperationStart_Text = "ImportProcess_OperationStart_Text";

            /// <summary>
            ///   Looks up a localized string similar to Importing....</summary>
            public const string ImportProcess_Importing_Text = "ImportProcess_Importing_Text";

            /// <summary>
            ///   Looks up a localized string similar to Import completed.</summary>
            public const string Import_Process_OperationEnd = "Import_Process_OperationEnd";

            /// <summary>
            ///   Looks up a localized string similar to Only one import can be completed at a time..</summary>
            public const string Import_SourceDuplicate = "Import_SourceDuplicate";

            /// <summary>
            ///   Looks up a localized string similar to Preview selection ({0}/{1} {2}) .</summary>
            public const string Import_Dialog_CountLabel_Text = "Import_Dialog_CountLabel_Text";

            /// <summary>
            ///   Looks up a localized string similar to Reviewing...</summary>
            public const string Editing_Validation_Progress_Message = "Editing_Validation_Progress_Message";

            /// <summary>
            ///   Looks up a localized string similar to Reverting...</summary>
            public const string Editing_Revert_Progress_Message = "Editing_Revert_Progress_Message";

            /// <summary>
            ///   Looks up a localized string similar to Processing...</summary>
            public const string Editing_Raste_Progress_Message = "Editing_Raste_Progress_Message";

            /// <summary>
            ///   Looks up a localized string similar to 1 {0} contains errors.&lt;br/&gt;These are indicated as follows:&lt;br/&gt;{1}&lt;br/&gt;Please fix that errors in the concert and re-paste.&lt;br/&gt;Would you like to paste {2} {3}?.</summary>
            public const string Import_Data_Invalid_Message = "Import_Data_Invalid_Message";

            /// <summary>
            ///   Looks up a localized string similar to {0}s{1} from {2} {3}{4}.</summary>
            public const string Import_Scope_Selector_Text = "Import_Scope_Selector_Text";

            /// <summary>
            ///   Looks up a localized string similar to {0}s selected: {1} of {2} {3}{4}.</summary>
            public const string Import_Scope_Selector_SelectedText = "Import_Scope_Selector_SelectedText";

            /// <summary>
            ///   Looks up a localized string similar to Please enter Filter Name..</summary>
            public const string Filter_Empty_Name = "Filter_Empty_Name";

            /// <summary>
            ///   Looks up a localized string similar to Filter cannot be empty..</summary>
            public const string Filter_Empty_Value = "Filter_Empty_Value";

            /// <summary>
            ///   Looks up a localized string similar to Are you sure you want to delete this Filter?.</summary>
            public const string Filter_Sure_Delete = "Filter_Sure_Delete";

            /// <summary>
            ///   Looks up a localized string similar to Filter Name already exists!.</summary>
            public const string Filter_Name_Exists = "Filter_Name_Exists";

            /// <summary>
            ///   Looks up a localized string similar to Paste Failed.</summary>
            public const string Paste_Invalid_Message = "Paste_Invalid_Message";

            /// <summary>
            ///   Looks up a localized string similar to (...).</summary>
            public const string FilterNameOverflow = "FilterNameOverflow";

            /// <summary>
            ///   Looks up a localized string similar to File not found: {0}.</summary>
            public const string File_Not_Found_Error = "File_Not_Found_Error";

            /// <summary>
            ///   Looks up a localized string similar to No data to export..</summary>
            public const string ExportDailyPerf_NoDataError = "ExportDailyPerf_NoDataError";

            /// <summary>
            ///   Looks up a localized string similar to Object Type.</summary>
            public const string SyncConflictObjectType = "SyncConflictObjectType";

            /// <summary>
            ///   Looks up a localized string similar to Path.</summary>
            public const string SyncConflictObjectPath = "SyncConflictObjectPath";

            /// <summary>
            ///   Looks up a localized string similar to Cannot retrieve advertiser ID {0} from {1} to check tracking. We are trying to get the advertiser ID from Facebook..</summary>
            public const string Tracking_Error_NoAdvertiserID = "Tracking_Error_NoAdvertiserID";

            /// <summary>
            ///   Looks up a localized string similar to {0} sheets: {1}.</summary>
            public const string ReportViewerSheetCount = "ReportViewerSheetCount";

            /// <summary>
            ///    Looks up a localized string similar to Copy failed.</summary>
            public const string CopyFailed = "CopyFailed";

            /// <summary>
            /// Private so Keys is never instantiated and serves only as a holder for key names and
            /// the static lookup methods. Each constant's value must match, character for
            /// character, the name of an entry in the embedded resources. Renaming a constant is
            /// harmless, but changing its string value breaks the lookup.
            /// </summary>
            private Keys() { }
            
            /// <summary>
            ///   Provides a shortcut to string resources via a ResourceManager constructed 
            ///   off the SR class.
            /// </summary>
            private static System.Resources.ResourceManager resourceManager = new ResourceManager(typeof(VeldaBex.Concert.Common.Static.SR).FullName, typeof(VeldaBex.Concert.Common.Static.SR).Module.Assembly); 

            /// <summary>
            /// One static field is shared by every thread and every caller in the process, so
            /// assigning it changes the language of all later lookups, not only the caller's. Null
            /// is the starting value and means "no fixed culture".
            /// </summary>
            private static System.Globalization.CultureInfo _culture = null;
            
            /// <summary>
            ///   Gets or sets the culture used to look up strings; when null, the
            ///   current UI culture of the calling thread is used.
            /// 
            /// Usage:
            ///   SR.Keys.Culture = MyCulture;
            ///   string caption = SR.Keys.GetString(SR.Keys.MessageBox_Caption_Error);
            /// </summary>
            public static System.Globalization.CultureInfo Culture 
            {
                // Returns only what was assigned. It gives null, not the effective thread culture,
                // when nothing has been set.
                get { return _culture; }
                // Takes effect on the next lookup, because no looked-up text is cached here.
                // Assigning null returns to following each thread's current UI culture.
                set { _culture = value; }
            }        
            
            /// <summary>
            ///   Looks up the string stored under the given key for the current Culture.
            /// </summary>
            public static string GetString(string key)
            { 
                // A null culture makes ResourceManager use the calling thread's CurrentUICulture.
                // A culture with no satellite entry falls back through its parents to the neutral
                // resources. A key found nowhere yields null instead of throwing.
                return resourceManager.GetString(key, _culture);
            }
            
            /// <summary>
            ///   string lookup that provides the same functionality as:
            ///   string.Format(CultureInfo.CurrentCulture, nameOfResourceConstant, args);
            /// </summary>
            public static string GetString(string key, object arg0)
            {
                // The template text is chosen by _culture, but numbers and dates in the arguments
                // are formatted with the thread's CurrentCulture. The two can differ when Culture
                // has been set explicitly. If the key is missing, the null template makes
                // string.Format throw ArgumentNullException. A template that uses a placeholder
                // index above {0} throws FormatException.
                return string.Format(CultureInfo.CurrentCulture, resourceManager.GetString(key, _culture), arg0);
            }
            
            /// <summary>
            ///   string lookup that provides the same functionality as:
            ///   string.Format(CultureInfo.CurrentCulture, nameOfResourceConstant, args);
            /// </summary>
            public static string GetString(string key, object arg0, object arg1)
            {
                // Same split between the lookup culture and the formatting culture as the
                // one-argument overload. The template may use only {0} and {1}; any higher index
                // throws FormatException when this runs.
                return string.Format(CultureInfo.CurrentCulture, resourceManager.GetString(key, _culture), arg0, arg1);
            }
            
            /// <summary>
            ///   string lookup that provides the same functionality as:
            ///   string.Format(CultureInfo.CurrentCulture, nameOfResourceConstant, args);
            /// </summary>
            public static string GetString(string key, object arg0, object arg1, object arg2)
            {
                // Same split between the lookup culture and the formatting culture. The template
                // may use {0} to {2}; a {3} or higher throws FormatException.
                return string.Format(CultureInfo.CurrentCulture, resourceManager.GetString(key, _culture), arg0, arg1, arg2);
            }
            
        }

        /// <summary>
        /// Protected rather than private, so the class can still be derived from even though all of
        /// its members are static.
        /// </summary>
        protected SR()
        {
        }
        
        /// <summary>
        ///   Provides a means to set the Culture property used to look up strings.
        /// 
        ///  Usage:
        ///    SR.Culture = MyCulture;
        ///    string caption = SR.MessageBox_Caption_Error;
        /// </summary>
        public static System.Globalization.CultureInfo Culture 
        {
            // Forwards to Keys.Culture, so SR.Culture and SR.Keys.Culture are the same shared
            // setting and never differ.
            get
            {
                // Can be null, meaning lookups follow the thread's UI culture.
                return SR.Keys.Culture;
            }

            set 
            {
                // Sets the process-wide culture used by every SR and SR.Keys lookup from now on.
                SR.Keys.Culture = value;                
            }
        }        
        
        /// <summary>
        ///   Looks up a localized string similar to invalid object.
        /// </summary>
        public static string GeneralObjectValidationError
        {
            // Each property looks its text up again on every read, so a change to Culture shows on
            // the next read. Reading in a tight loop repeats the resource lookup each time.
            get { return SR.Keys.GetString(SR.Keys.GeneralObjectValidationError); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to more than 20,000 campaigns is not allowed.
        /// </summary>
        public static string TooManyCampaignsError
        {
            get { return SR.Keys.GetString(SR.Keys.TooManyCampaignsError); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ETL Performance service is not initialized.
        /// </summary>
        public static string PerformanceETLInstanceNotFound
        {
            get { return SR.Keys.GetString(SR.Keys.PerformanceETLInstanceNotFound); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to RMB (CNY)
        /// </summary>
        public static string CurrencyCNY
        {
            // Returns the localized label text only; it is not a currency code to parse.
            get { return SR.Keys.GetString(SR.Keys.CurrencyCNY); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to USD
        /// </summary>
        public static string CurrencyUSD
        {
            get { return SR.Keys.GetString(SR.Keys.CurrencyUSD); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Others
        /// </summary>
        public static string CurrencyOther
        {
            get { return SR.Keys.GetString(SR.Keys.CurrencyOther); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User
        /// </summary>
        public static string ObjectType_User
        {
            get { return SR.Keys.GetString(SR.Keys.ObjectType_User); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Account
        /// </summary>
        public static string ObjectType_Account
        {
            get { return SR.Keys.GetString(SR.Keys.ObjectType_Account); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Campaign
        /// </summary>
        public static string ObjectType_Campaign
        {
            get { return SR.Keys.GetString(SR.Keys.ObjectType_Campaign); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ad group
        /// </summary>
        public static string ObjectType_AdGroup
        {
            get { return SR.Keys.GetString(SR.Keys.ObjectType_AdGroup); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ad
        /// </summary>
        public static string ObjectType_TextAd
        {
            get { return SR.Keys.GetString(SR.Keys.ObjectType_TextAd); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ad group negative list
        /// </summary>
        public static string ObjectType_AdGroupNegative
        {
            get { return SR.Keys.GetString(SR.Keys.ObjectType_AdGroupNegative); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Campaign negative list
        /// </summary>
        public static string ObjectType_CampaignNegative
        {
            get { return SR.Keys.GetString(SR.Keys.ObjectType_CampaignNegative); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Negative keyword
        /// </summary>
        public static string ObjectType_Negative_Keyword
        {
            get { return SR.Keys.GetString(SR.Keys.ObjectType_Negative_Keyword); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Negative website
        /// </summary>
        public static string ObjectType_Negative_Website
        {
            get { return SR.Keys.GetString(SR.Keys.ObjectType_Negative_Website); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Negative
        /// </summary>
        public static string ObjectType_Negative
        {
            get { return SR.Keys.GetString(SR.Keys.ObjectType_Negative); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Excluded word
        /// </summary>
        public static string ObjectType_ExcludedWord
        {
            get { return SR.Keys.GetString(SR.Keys.ObjectType_ExcludedWord); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Keyword
        /// </summary>
        public static string ObjectType_Keyword
        {
            get { return SR.Keys.GetString(SR.Keys.ObjectType_Keyword); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Website
        /// </summary>
        public static string ObjectType_Website
        {
            get { return SR.Keys.GetString(SR.Keys.ObjectType_Website); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Keyword group
        /// </summary>
        public static string ObjectType_BaiduAdGroup
        {
            get { return SR.Keys.GetString(SR.Keys.ObjectType_BaiduAdGroup); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Campaign
        /// </summary>
        public static string ObjectType_PhoenixCampaign
        {
            get { return SR.Keys.GetString(SR.Keys.ObjectType_PhoenixCampaign); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to AdGroup
        /// </summary>
        public static string ObjectType_PhoenixAdGroup
        {
            get { return SR.Keys.GetString(SR.Keys.ObjectType_PhoenixAdGroup); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ad
        /// </summary>
        public static string ObjectType_PhoenixAd
        {
            get { return SR.Keys.GetString(SR.Keys.ObjectType_PhoenixAd); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Account
        /// </summary>
        public static string ObjectDetailType_BaiduAccount
        {
            get { return SR.Keys.GetString(SR.Keys.ObjectDetailType_BaiduAccount); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Keyword group
        /// </summary>
        public static string ObjectDetailType_BaiduKeywordGroup
        {
            get { return SR.Keys.GetString(SR.Keys.ObjectDetailType_BaiduKeywordGroup); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Keyword
        /// </summary>
        public static string ObjectDetailType_BaiduKeyword
        {
            get { return SR.Keys.GetString(SR.Keys.ObjectDetailType_BaiduKeyword); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Google Account
        /// </summary>
        public static string ObjectDetailType_GoogleAccount
        {
            get { return SR.Keys.GetString(SR.Keys.ObjectDetailType_GoogleAccount); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Google Campaign
        /// </summary>
        public static string ObjectDetailType_GoogleCampaign
        {
            get { return SR.Keys.GetString(SR.Keys.ObjectDetailType_GoogleCampaign); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Google Ad Group
        /// </summary>
        public static string ObjectDetailType_GoogleAdGroup
        {
            get { return SR.Keys.GetString(SR.Keys.ObjectDetailType_GoogleAdGroup); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Google Keyword
        /// </summary>
        public static string ObjectDetailType_GoogleKeyword
        {
            get { return SR.Keys.GetString(SR.Keys.ObjectDetailType_GoogleKeyword); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Google Text Ad
        /// </summary>
        public static string ObjectDetailType_GoogleTextAd
        {
            get { return SR.Keys.GetString(SR.Keys.ObjectDetailType_GoogleTextAd); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Google Placement Website
        /// </summary>
        public static string ObjectDetailType_GoogleWebSite
        {
            get { return SR.Keys.GetString(SR.Keys.ObjectDetailType_GoogleWebSite); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Google Campaign Negative Keyword
        /// </summary>
        public static string ObjectDetailType_GoogleCampaignNegativeKeyword
        {
            get { return SR.Keys.GetString(SR.Keys.ObjectDetailType_GoogleCampaignNegativeKeyword); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Google Campaign Negative Placement
        /// </summary>
        public static string ObjectDetailType_GoogleCampaignNegativeWebsite
        {
            get { return SR.Keys.GetString(SR.Keys.ObjectDetailType_GoogleCampaignNegativeWebsite); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Store
        /// </summary>
        public static string ObjectDetailType_AdCenterAccount
        {
            get { return SR.Keys.GetString(SR.Keys.ObjectDetailType_AdCenterAccount); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Store Campaign
        /// </summary>
        public static string ObjectDetailType_AdCenterCampaign
        {
            get { return SR.Keys.GetString(SR.Keys.ObjectDetailType_AdCenterCampaign); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Store Ad Group
        /// </summary>
        public static string ObjectDetailType_AdCenterAdGroup
        {
            get { return SR.Keys.GetString(SR.Keys.ObjectDetailType_AdCenterAdGroup); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Store Keyword
        /// </summary>
        public static string ObjectDetailType_AdCenterKeyword
        {
            get { return SR.Keys.GetString(SR.Keys.ObjectDetailType_AdCenterKeyword); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Store Text Ad
        /// </summary>
        public static string ObjectDetailType_AdCenterTextAd
        {
            get { return SR.Keys.GetString(SR.Keys.ObjectDetailType_AdCenterTextAd); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ads Account
        /// </summary>
        public static string ObjectDetailType_FacebookAccount
        {
            get { return SR.Keys.GetString(SR.Keys.ObjectDetailType_FacebookAccount); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ads Campaign
        /// </summary>
        public static string ObjectDetailType_FacebookCampaign
        {
            get { return SR.Keys.GetString(SR.Keys.ObjectDetailType_FacebookCampaign); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ads Ad Group
        /// </summary>
        public static string ObjectDetailType_FacebookAdGroup
        {
            get { return SR.Keys.GetString(SR.Keys.ObjectDetailType_FacebookAdGroup); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Yahoo! JAPAN Account
        /// </summary>
        public static string ObjectDetailType_YahooAccount
        {
            get { return SR.Keys.GetString(SR.Keys.ObjectDetailType_YahooAccount); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Yahoo! JAPAN Campaign
        /// </summary>
        public static string ObjectDetailType_YahooCampaign
        {
            get { return SR.Keys.GetString(SR.Keys.ObjectDetailType_YahooCampaign); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Yahoo! JAPAN Ad Group
        /// </summary>
        public static string ObjectDetailType_YahooAdGroup
        {
            get { return SR.Keys.GetString(SR.Keys.ObjectDetailType_YahooAdGroup); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Yahoo! JAPAN Keyword
        /// </summary>
        public static string ObjectDetailType_YahooKeyword
        {
            get { return SR.Keys.GetString(SR.Keys.ObjectDetailType_YahooKeyword); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Yahoo! JAPAN Text Ad
        /// </summary>
        public static string ObjectDetailType_YahooAd
        {
            get { return SR.Keys.GetString(SR.Keys.ObjectDetailType_YahooAd); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Yahoo! JAPAN Negative Keyword
        /// </summary>
        public static string ObjectDetailType_YahooAccountExcludedWord
        {
            get { return SR.Keys.GetString(SR.Keys.ObjectDetailType_YahooAccountExcludedWord); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Yahoo! JAPAN Ad Group Negative Keyword
        /// </summary>
        public static string ObjectDetailType_YahooAdGroupExcludedWord
        {
            get { return SR.Keys.GetString(SR.Keys.ObjectDetailType_YahooAdGroupExcludedWord); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Baidu Account
        /// </summary>
        public static string ObjectDetailType_PhoenixAccount
        {
            get { return SR.Keys.GetString(SR.Keys.ObjectDetailType_PhoenixAccount); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Baidu Campaign
        /// </summary>
        public static string ObjectDetailType_PhoenixPlan
        {
            get { return SR.Keys.GetString(SR.Keys.ObjectDetailType_PhoenixPlan); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Baidu Ad Group
        /// </summary>
        public static string ObjectDetailType_PhoenixUnit
        {
            get { return SR.Keys.GetString(SR.Keys.ObjectDetailType_PhoenixUnit); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Baidu Keyword
        /// </summary>
        public static string ObjectDetailType_PhoenixKeyword
        {
            get { return SR.Keys.GetString(SR.Keys.ObjectDetailType_PhoenixKeyword); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Baidu Ad
        /// </summary>
        public static string ObjectDetailType_PhoenixIdea
        {
            get { return SR.Keys.GetString(SR.Keys.ObjectDetailType_PhoenixIdea); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Google AdWords
        /// </summary>
        public static string SearchEngine_Google
        {
            get { return SR.Keys.GetString(SR.Keys.SearchEngine_Google); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Baidu
        /// </summary>
        public static string SearchEngine_Baidu
        {
            get { return SR.Keys.GetString(SR.Keys.SearchEngine_Baidu); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Microsoft Store (adCenter)
        /// </summary>
        public static string SearchEngine_MSN
        {
            get { return SR.Keys.GetString(SR.Keys.SearchEngine_MSN); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Yahoo! JAPAN
        /// </summary>
        public static string SearchEngine_Yahoo
        {
            get { return SR.Keys.GetString(SR.Keys.SearchEngine_Yahoo); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Baidu
        /// </summary>
        public static string SearchEngine_Phoenix
        {
            get { return SR.Keys.GetString(SR.Keys.SearchEngine_Phoenix); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Facebook Ads
        /// </summary>
        public static string SearchEngine_Facebook
        {
            get { return SR.Keys.GetString(SR.Keys.SearchEngine_Facebook); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Original
        /// </summary>
        public static string SEMObjectStatus_Original
        {
            get { return SR.Keys.GetString(SR.Keys.SEMObjectStatus_Original); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New
        /// </summary>
        public static string SEMObjectStatus_New
        {
            get { return SR.Keys.GetString(SR.Keys.SEMObjectStatus_New); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Changed
        /// </summary>
        public static string SEMObjectStatus_Changed
        {
            get { return SR.Keys.GetString(SR.Keys.SEMObjectStatus_Changed); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Deleted
        /// </summary>
        public static string SEMObjectStatus_Deleted
        {
            get { return SR.Keys.GetString(SR.Keys.SEMObjectStatus_Deleted); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unknown
        /// </summary>
        public static string SEMObjectStatus_Unknown
        {
            get { return SR.Keys.GetString(SR.Keys.SEMObjectStatus_Unknown); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;New Campaign&gt;
        /// </summary>
        public static string GoogleCampaign_defaultName
        {
            // The angle brackets are part of the stored text. A caller comparing a name against
            // this default must use the same culture that produced it.
            get { return SR.Keys.GetString(SR.Keys.GoogleCampaign_defaultName); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;New Ad Group&gt;
        /// </summary>
        public static string GoogleAdGroup_defaultName
        {
            get { return SR.Keys.GetString(SR.Keys.GoogleAdGroup_defaultName); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;New Text Ad&gt;
        /// </summary>
        public static string GoogleTextAd_defaultName
        {
            get { return SR.Keys.GetString(SR.Keys.GoogleTextAd_defaultName); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;New Keyword&gt;
        /// </summary>
        public static string GoogleKeyword_defaultName
        {
            get { return SR.Keys.GetString(SR.Keys.GoogleKeyword_defaultName); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;New Campaign Negative Keyword&gt;
        /// </summary>
        public static string GoogleCampaignNegativeKeyword_defaultName
        {
            get { return SR.Keys.GetString(SR.Keys.GoogleCampaignNegativeKeyword_defaultName); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;New Placement Website&gt;
        /// </summary>
        public static string GoogleWebsite_defaultName
        {
            get { return SR.Keys.GetString(SR.Keys.GoogleWebsite_defaultName); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;New Campaign Negative Placement&gt;
        /// </summary>
        public static string GoogleCampaignNegativeWebsite_defaultName
        {
            get { return SR.Keys.GetString(SR.Keys.GoogleCampaignNegativeWebsite_defaultName); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;New Campaign&gt;
        /// </summary>
        public static string YahooCampaign_defaultName
        {
            get { return SR.Keys.GetString(SR.Keys.YahooCampaign_defaultName); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;New Ad Group&gt;
        /// </summary>
        public static string YahooAdGroup_defaultName
        {
            get { return SR.Keys.GetString(SR.Keys.YahooAdGroup_defaultName); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;New Text Ad&gt;
        /// </summary>
        public static string YahooAd_defaultName
        {
            get { return SR.Keys.GetString(SR.Keys.YahooAd_defaultName); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;New Keyword&gt;
        /// </summary>
        public static string YahooKeyword_defaultName
        {
            get { return SR.Keys.GetString(SR.Keys.YahooKeyword_defaultName); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;New Account Negative Keyword&gt;
        /// </summary>
        public static string YahooAccountExcludedWord_defaultName
        {
            get { return SR.Keys.GetString(SR.Keys.YahooAccountExcludedWord_defaultName); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;New Ad Group Negative Keyword&gt;
        /// </summary>
        public static string YahooAdGroupExcludedWord_defaultName
        {
            get { return SR.Keys.GetString(SR.Keys.YahooAdGroupExcludedWord_defaultName); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;New Keyword group&gt;
        /// </summary>
        public static string BaiduKeywordGroup_defaultName
        {
            get { return SR.Keys.GetString(SR.Keys.BaiduKeywordGroup_defaultName); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;New Keyword&gt;
        /// </summary>
        public static string BaiduKeyword_defaultName
        {
            get { return SR.Keys.GetString(SR.Keys.BaiduKeyword_defaultName); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;New Campaign&gt;
        /// </summary>
        public static string PhoenixCampaign_defaultName
        {
            get { return SR.Keys.GetString(SR.Keys.PhoenixCampaign_defaultName); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;New AdGroup&gt;
        /// </summary>
        public static string PhoenixAdGroup_defaultName
        {
            get { return SR.Keys.GetString(SR.Keys.PhoenixAdGroup_defaultName); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;New Ad&gt;
        /// </summary>
        public static string PhoenixAd_defaultName
        {
            get { return SR.Keys.GetString(SR.Keys.PhoenixAd_defaultName); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;New Keyword&gt;
        /// </summary>
        public static string PhoenixKeyword_defaultName
        {
            get { return SR.Keys.GetString(SR.Keys.PhoenixKeyword_defaultName); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Campaign
        /// </summary>
        public static string Campaign
        {
            // Shares its text with ObjectType_Campaign but uses a separate resource entry, so
            // translators can word the two differently.
            get { return SR.Keys.GetString(SR.Keys.Campaign); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ad Group
        /// </summary>
        public static string AdGroup
        {
            get { return SR.Keys.GetString(SR.Keys.AdGroup); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Keyword
        /// </summary>
        public static string Keyword
        {
            get { return SR.Keys.GetString(SR.Keys.Keyword); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Text Ad
        /// </summary>
        public static string TextAd
        {
            get { return SR.Keys.GetString(SR.Keys.TextAd); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Placement
        /// </summary>
        public static string Placement
        {
            get { return SR.Keys.GetString(SR.Keys.Placement); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error
        /// </summary>
        public static string MessageBox_Caption_Error
        {
            get { return SR.Keys.GetString(SR.Keys.MessageBox_Caption_Error); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Warning
        /// </summary>
        public static string MessageBox_Caption_Warning
        {
            get { return SR.Keys.GetString(SR.Keys.MessageBox_Caption_Warning); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Question
        /// </summary>
        public static string MessageBox_Caption_Question
        {
            get { return SR.Keys.GetString(SR.Keys.MessageBox_Caption_Question); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Information
        /// </summary>
        public static string MessageBox_Caption_Information
        {
            get { return SR.Keys.GetString(SR.Keys.MessageBox_Caption_Information); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to % of {0}
        /// </summary>
        public static string AdvanceForBid_Percent
        {
            // Returned unformatted, with {0} still in place. The caller must pass it through
            // string.Format itself.
            get { return SR.Keys.GetString(SR.Keys.AdvanceForBid_Percent); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Positive
        /// </summary>
        public static string AdvanceForBid_Positive
        {
            get { return SR.Keys.GetString(SR.Keys.AdvanceForBid_Positive); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Above 100%
        /// </summary>
        public static string AdvanceForBid_Above100
        {
            get { return SR.Keys.GetString(SR.Keys.AdvanceForBid_Above100); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} Selected
        /// </summary>
        public static string QuickEdit_Editor_MultiSelected_Value
        {
            // Returned with {0} unfilled; the caller formats it.
            get { return SR.Keys.GetString(SR.Keys.QuickEdit_Editor_MultiSelected_Value); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Status
        /// </summary>
        public static string GridView_Column_Status
        {
            get { return SR.Keys.GetString(SR.Keys.GridView_Column_Status); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to State
        /// </summary>
        public static string GridView_Column_State
        {
            get { return SR.Keys.GetString(SR.Keys.GridView_Column_State); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tag Values
        /// </summary>
        public static string GridView_Column_TagValues
        {
            get { return SR.Keys.GetString(SR.Keys.GridView_Column_TagValues); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New
        /// </summary>
        public static string GridView_ToolTip_Status_New
        {
            get { return SR.Keys.GetString(SR.Keys.GridView_ToolTip_Status_New); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Changed
        /// </summary>
        public static string GridView_ToolTip_Status_Changed
        {
            get { return SR.Keys.GetString(SR.Keys.GridView_ToolTip_Status_Changed); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Deleted
        /// </summary>
        public static string GridView_ToolTip_Status_Deleted
        {
            get { return SR.Keys.GetString(SR.Keys.GridView_ToolTip_Status_Deleted); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error(s) found
        /// </summary>
        public static string GridView_ToolTip_State_ValidationError
        {
            get { return SR.Keys.GetString(SR.Keys.GridView_ToolTip_State_ValidationError); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error downloading
        /// </summary>
        public static string GridView_ToolTip_State_DownloadError
        {
            get { return SR.Keys.GetString(SR.Keys.GridView_ToolTip_State_DownloadError); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error uploading
        /// </summary>
        public static string GridView_ToolTip_State_UploadError
        {
            get { return SR.Keys.GetString(SR.Keys.GridView_ToolTip_State_UploadError); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Can not modify
        /// </summary>
        public static string GridView_ToolTip_State_Locked
        {
            get { return SR.Keys.GetString(SR.Keys.GridView_ToolTip_State_Locked); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Warning(s) found
        /// </summary>
        public static string GridView_ToolTip_State_ValidationWarning
        {
            get { return SR.Keys.GetString(SR.Keys.GridView_ToolTip_State_ValidationWarning); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This row has tag value(s)
        /// </summary>
        public static string GridView_ToolTip_HasTagValue
        {
            get { return SR.Keys.GetString(SR.Keys.GridView_ToolTip_HasTagValue); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to tracking is in use
        /// </summary>
        public static string GridView_ToolTip_HasTracking
        {
            get { return SR.Keys.GetString(SR.Keys.GridView_ToolTip_HasTracking); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to no tracking is in use
        /// </summary>
        public static string GridView_ToolTip_HasNoTracking
        {
            get { return SR.Keys.GetString(SR.Keys.GridView_ToolTip_HasNoTracking); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Search {0} by name or ID...
        /// </summary>
        public static string Filter_QuickEditor_SearchGridView
        {
            // Returned with {0} unfilled; the caller formats it.
            get { return SR.Keys.GetString(SR.Keys.Filter_QuickEditor_SearchGridView); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ...
        /// </summary>
        public static string Filter_Toolbar_MenuItem_OrderbyEmptyItem
        {
            // Plain text with no placeholders.
            get { return SR.Keys.GetString(SR.Keys.Filter_Toolbar_MenuItem_OrderbyEmptyItem); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ordered by {0}
        /// </summary>
        public static string Filter_Toolbar_MenuItem_Orderby
        {
            // Returned unformatted; a caller filling {0} should format with the culture it wants.
            get { return SR.Keys.GetString(SR.Keys.Filter_Toolbar_MenuItem_Orderby); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Showing stats for:
        /// </summary>
        public static string Filter_Toolbar_MenuItem_ShowingStatsFor
        {
            get { return SR.Keys.GetString(SR.Keys.Filter_Toolbar_MenuItem_ShowingStatsFor); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Based on:
        /// </summary>
        public static string Filter_Toolbar_MenuItem_BasedOn
        {
            get { return SR.Keys.GetString(SR.Keys.Filter_Toolbar_MenuItem_BasedOn); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No stats
        /// </summary>
        public static string Filter_Toolbar_MenuItem_NoShowStats
        {
            get { return SR.Keys.GetString(SR.Keys.Filter_Toolbar_MenuItem_NoShowStats); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to change period to:
        /// </summary>
        public static string Filter_Toolbar_MenuItem_CreateCustomerDateRangeTitle
        {
            get { return SR.Keys.GetString(SR.Keys.Filter_Toolbar_MenuItem_CreateCustomerDateRangeTitle); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0}
        ///{1} - {2}
        /// </summary>
        public static string DateRange_SameName
        {
            // The stored text holds a line break between {0} and the range. Returned unformatted.
            get { return SR.Keys.GetString(SR.Keys.DateRange_SameName); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to All
        /// </summary>
        public static string Filter_SEMSearchPane_AllAvailability
        {
            get { return SR.Keys.GetString(SR.Keys.Filter_SEMSearchPane_AllAvailability); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &apos;{0}&apos; was not found.
        ///{1}
        /// </summary>
        public static string AdvanceEdit_ReplaceText_NoFoundInfo
        {
            // Returned unformatted; it keeps the line break and both placeholders.
            get { return SR.Keys.GetString(SR.Keys.AdvanceEdit_ReplaceText_NoFoundInfo); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &apos;{0}&apos; was not found. &lt;br /&gt; {1}
        /// </summary>
        public static string AdvanceEdit_ReplaceText_NoFoundWarnning
        {
            // The stored text contains an HTML break tag, so it is meant for a view that renders
            // markup, not for a plain message box.
            get { return SR.Keys.GetString(SR.Keys.AdvanceEdit_ReplaceText_NoFoundWarnning); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Find and Replace
        /// </summary>
        public static string AdvanceEdit_ReplaceText_NoFoundInfo_Title
        {
            get { return SR.Keys.GetString(SR.Keys.AdvanceEdit_ReplaceText_NoFoundInfo_Title); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tracking ON
        /// </summary>
        public static string SearchPanel_StateButton_Checked_TooltipText
        {
            get { return SR.Keys.GetString(SR.Keys.SearchPanel_StateButton_Checked_TooltipText); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tracking OFF
        /// </summary>
        public static string SearchPanel_StateButton_UnChecked_TooltipText
        {
            get { return SR.Keys.GetString(SR.Keys.SearchPanel_StateButton_UnChecked_TooltipText); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Report view
        /// </summary>
        public static string SearchPanel_ReportButton_Checked_TooltipText
        {
            get { return SR.Keys.GetString(SR.Keys.SearchPanel_ReportButton_Checked_TooltipText); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Edit view
        /// </summary>
        public static string SearchPanel_ReportButton_UnChecked_TooltipText
        {
            get { return SR.Keys.GetString(SR.Keys.SearchPanel_ReportButton_UnChecked_TooltipText); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Loading...
        /// </summary>
        public static string Status_Loading
        {
            get { return SR.Keys.GetString(SR.Keys.Status_Loading); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ready
        /// </summary>
        public static string Status_Ready
        {
            get { return SR.Keys.GetString(SR.Keys.Status_Ready); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Confirm
        /// </summary>
        public static string AdvanceForReplace_Confirm_Title
        {
            get { return SR.Keys.GetString(SR.Keys.AdvanceForReplace_Confirm_Title); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure you want to replace text in {0} {1}  entities 
        /// </summary>
        public static string AdvanceForReplace_Confirm
        {
            // Returned with {0} and {1} unfilled; the caller supplies both.
            get { return SR.Keys.GetString(SR.Keys.AdvanceForReplace_Confirm); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure you want to replace text in {0} {1} entities .&lt;br /&gt; Duplicate keywords are removed automatically as a result of creating or modifying keywords, resulting in a row being removed from the editing grid. {2}
        /// </summary>
        public static string AdvanceForReplace_Confirm_Duplicate
        {
            // Returned unformatted, with {0} to {2} and an HTML break tag.
            get { return SR.Keys.GetString(SR.Keys.AdvanceForReplace_Confirm_Duplicate); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure you want to append text to {0} {1} entities
        /// </summary>
        public static string AdvanceForAppend_Confirm
        {
            get { return SR.Keys.GetString(SR.Keys.AdvanceForAppend_Confirm); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure you want to append text to {0} {1} entities .&lt;br /&gt; Duplicate keywords are removed automatically as a result of creating or modifying keywords, resulting in a row being removed from the editing grid. {2}
        /// </summary>
        public static string AdvanceForAppend_Confirm_Duplicate
        {
            get { return SR.Keys.GetString(SR.Keys.AdvanceForAppend_Confirm_Duplicate); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Append
        /// </summary>
        public static string AdvanceForAppend_Confirm_Title
        {
            get { return SR.Keys.GetString(SR.Keys.AdvanceForAppend_Confirm_Title); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Find and Replace
        /// </summary>
        public static string AdvanceEdit_ChangeURL_NoFoundInfo_Title
        {
            get { return SR.Keys.GetString(SR.Keys.AdvanceEdit_ChangeURL_NoFoundInfo_Title); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Confirm
        /// </summary>
        public static string AdvanceForURL_Confirm_Title
        {
            get { return SR.Keys.GetString(SR.Keys.AdvanceForURL_Confirm_Title); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &apos;{0}&apos; was not found. &lt;br /&gt; {1}
        /// </summary>
        public static string AdvanceEdit_ChangeURL_NoFoundWarnning
        {
            get { return SR.Keys.GetString(SR.Keys.AdvanceEdit_ChangeURL_NoFoundWarnning); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure you want to {0} URL {1} entities
        /// </summary>
        public static string AdvanceForURL_Confirm
        {
            get { return SR.Keys.GetString(SR.Keys.AdvanceForURL_Confirm); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please input valid URL.
        /// </summary>
        public static string AdvanceForURL_URLError
        {
            get { return SR.Keys.GetString(SR.Keys.AdvanceForURL_URLError); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Parameters cannot be used with %adgroup% or %product%.
        /// </summary>
        public static string AdvanceForURL_PraError
        {
            // The percent signs are literal text, not format items. string.Format would leave them
            // alone if a caller formats this text.
            get { return SR.Keys.GetString(SR.Keys.AdvanceForURL_PraError); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Your last input is invalid.
        /// </summary>
        public static string AdvanceForURL_AppendError
        {
            get { return SR.Keys.GetString(SR.Keys.AdvanceForURL_AppendError); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to All files (*.*)|*.*
        /// </summary>
        public static string File_Filter_Description_ALL
        {
            // The text is in the "description|pattern" form used by file dialog Filter properties.
            // A translation must keep the pipe and the pattern unchanged or the dialog filter
            // breaks.
            get { return SR.Keys.GetString(SR.Keys.File_Filter_Description_ALL); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to txt files (*.txt)|*.txt
        /// </summary>
        public static string File_Filter_Description_TXT
        {
            get { return SR.Keys.GetString(SR.Keys.File_Filter_Description_TXT); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to csv files (*.csv)|*.csv
        /// </summary>
        public static string File_Filter_Description_CSV
        {
            get { return SR.Keys.GetString(SR.Keys.File_Filter_Description_CSV); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to xls files (*.xls)|*.xls
        /// </summary>
        public static string File_Filter_Description_XLS
        {
            get { return SR.Keys.GetString(SR.Keys.File_Filter_Description_XLS); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to xlsx files (*.xlsx)|*.xlsx
        /// </summary>
        public static string File_Filter_Description_XLSX
        {
            get { return SR.Keys.GetString(SR.Keys.File_Filter_Description_XLSX); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export {0}
        /// </summary>
        public static string ExportAccountMsg
        {
            // Returned with {0} unfilled; the caller formats it.
            get { return SR.Keys.GetString(SR.Keys.ExportAccountMsg); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Your data has been successfully exported to the file {0} in your Concert working folder. However, the Excel program could not be opened. You can try to find and correct the problem with your Excel program.
        /// </summary>
        public static string ExcelCOMError(string fileName)
        {
            // Fills {0} with fileName. A null fileName formats as an empty string.
            return SR.Keys.GetString(SR.Keys.ExcelCOMError, fileName);
        }

        /// <summary>
        ///   Looks up a localized string similar to Your data has been successfully exported to {0} {1} accounts on {2} {3}.&lt;BR&gt;&lt;BR&gt;Do you want to open the file with Excel?
        /// </summary>
        public static string ExportFinishChoiceMsg
        {
            // Returned unformatted, with four placeholders and HTML break tags for a markup-aware
            // view.
            get { return SR.Keys.GetString(SR.Keys.ExportFinishChoiceMsg); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export Succeeded
        /// </summary>
        public static string ExportFinishChoiceMsgCaption
        {
            get { return SR.Keys.GetString(SR.Keys.ExportFinishChoiceMsgCaption); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export Failed
        /// </summary>
        public static string Export_Filed
        {
            get { return SR.Keys.GetString(SR.Keys.Export_Filed); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Excel|*.xls
        /// </summary>
        public static string FileFilter_Excel
        {
            // Also in "description|pattern" form; several of these can be joined with "|" into one
            // dialog filter.
            get { return SR.Keys.GetString(SR.Keys.FileFilter_Excel); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Excel 97-2003 Workbook(*.xls)|*.xls
        /// </summary>
        public static string FileFilter_Xls
        {
            get { return SR.Keys.GetString(SR.Keys.FileFilter_Xls); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Excel Workbook(*.xlsx)|*.xlsx
        /// </summary>
        public static string FileFilter_Xlsx
        {
            get { return SR.Keys.GetString(SR.Keys.FileFilter_Xlsx); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CSV(*.csv)|*.csv
        /// </summary>
        public static string FileFilter_Csv
        {
            get { return SR.Keys.GetString(SR.Keys.FileFilter_Csv); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add New
        /// </summary>
        public static string Bulk_ToolStrip_Add
        {
            get { return SR.Keys.GetString(SR.Keys.Bulk_ToolStrip_Add); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Duplicate
        /// </summary>
        public static string Bulk_ToolStrip_Copy
        {
            get { return SR.Keys.GetString(SR.Keys.Bulk_ToolStrip_Copy); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Paste
        /// </summary>
        public static string Bulk_ToolStrip_Paste
        {
            get { return SR.Keys.GetString(SR.Keys.Bulk_ToolStrip_Paste); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete
        /// </summary>
        public static string Bulk_ToolStrip_Delete
        {
            get { return SR.Keys.GetString(SR.Keys.Bulk_ToolStrip_Delete); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Multiple rows selected are not permitted.
        /// </summary>
        public static string Bulk_SumRowWarn
        {
            get { return SR.Keys.GetString(SR.Keys.Bulk_SumRowWarn); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Skipped rows not matching any campaign name or campaign id.
        /// </summary>
        public static string Import_UnRecognizedTable_Title_Reason
        {
            get { return SR.Keys.GetString(SR.Keys.Import_UnRecognizedTable_Title_Reason); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Import process is still running.
        /// </summary>
        public static string Import_BackgroundWorker_Busy_Message
        {
            get { return SR.Keys.GetString(SR.Keys.Import_BackgroundWorker_Busy_Message); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New {0} have been added
        /// </summary>
        public static string Import_Summary_New_Header
        {
            // Returned with {0} unfilled; the caller formats it.
            get { return SR.Keys.GetString(SR.Keys.Import_Summary_New_Header); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The following can&apos;t be imported
        /// </summary>
        public static string Import_Summary_Failed_Header
        {
            get { return SR.Keys.GetString(SR.Keys.Import_Summary_Failed_Header); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} have been edited
        /// </summary>
        public static string Import_Summary_Update_Header
        {
            get { return SR.Keys.GetString(SR.Keys.Import_Summary_Update_Header); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Import Failed
        /// </summary>
        public static string ImportProcess_InvalidData_Text
        {
            get { return SR.Keys.GetString(SR.Keys.ImportProcess_InvalidData_Text); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No matches selected
        /// </summary>
        public static string ImportProcess_NoMatchTemplate_Text
        {
            get { return SR.Keys.GetString(SR.Keys.ImportProcess_NoMatchTemplate_Text); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Validating...
        /// </summary>
        public static string ImportProcess_OperationStart_Text
        {
            get { return SR.Keys.GetString(SR.Keys.ImportProcess_OperationStart_Text); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Importing...
        /// </summary>
        public static string ImportProcess_Importing_Text
        {
            get { return SR.Keys.GetString(SR.Keys.ImportProcess_Importing_Text); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Import completed
        /// </summary>
        public static string Import_Process_OperationEnd
        {
            get { return SR.Keys.GetString(SR.Keys.Import_Process_OperationEnd); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Only one import can be completed at a time.
        /// </summary>
        public static string Import_SourceDuplicate
        {
            get { return SR.Keys.GetString(SR.Keys.Import_SourceDuplicate); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reviewing...
        /// </summary>
        public static string Editing_Validation_Progress_Message
        {
            get { return SR.Keys.GetString(SR.Keys.Editing_Validation_Progress_Message); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reverting...
        /// </summary>
        public static string Editing_Revert_Progress_Message
        {
            get { return SR.Keys.GetString(SR.Keys.Editing_Revert_Progress_Message); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Processing...
        /// </summary>
        public static string Editing_Raste_Progress_Message
        {
            get { return SR.Keys.GetString(SR.Keys.Editing_Raste_Progress_Message); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 1 {0} contains errors.&lt;br/&gt;These are indicated as follows:&lt;br/&gt;{1}&lt;br/&gt;Please fix that errors in the concert and re-paste.&lt;br/&gt;Would you like to paste {2} {3}?
        /// </summary>
        public static string Import_Data_Invalid_Message
        {
            // Returned unformatted. The text carries HTML break tags and four placeholders.
            get { return SR.Keys.GetString(SR.Keys.Import_Data_Invalid_Message); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please enter Filter Name.
        /// </summary>
        public static string Filter_Empty_Name
        {
            get { return SR.Keys.GetString(SR.Keys.Filter_Empty_Name); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Filter cannot be empty.
        /// </summary>
        public static string Filter_Empty_Value
        {
            get { return SR.Keys.GetString(SR.Keys.Filter_Empty_Value); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure you want to delete this Filter?
        /// </summary>
        public static string Filter_Sure_Delete
        {
            get { return SR.Keys.GetString(SR.Keys.Filter_Sure_Delete); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Filter Name already exists!
        /// </summary>
        public static string Filter_Name_Exists
        {
            get { return SR.Keys.GetString(SR.Keys.Filter_Name_Exists); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Paste Failed
        /// </summary>
        public static string Paste_Invalid_Message
        {
            get { return SR.Keys.GetString(SR.Keys.Paste_Invalid_Message); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No data to export.
        /// </summary>
        public static string ExportDailyPerf_NoDataError
        {
            get { return SR.Keys.GetString(SR.Keys.ExportDailyPerf_NoDataError); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Object Type
        /// </summary>
        public static string SyncConflictObjectType
        {
            get { return SR.Keys.GetString(SR.Keys.SyncConflictObjectType); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Path
        /// </summary>
        public static string SyncConflictObjectPath
        {
            get { return SR.Keys.GetString(SR.Keys.SyncConflictObjectPath); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot retrieve advertiser ID {0} from {1} to check tracking. We are trying to get the advertiser ID from Facebook.
        /// </summary>
        public static string Tracking_Error_NoAdvertiserID
        {
            get { return SR.Keys.GetString(SR.Keys.Tracking_Error_NoAdvertiserID); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Copy failed
        /// </summary>
        public static string CopyFailed
        {
            get { return SR.Keys.GetString(SR.Keys.CopyFailed); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to '{0}' cannot be copied from '{1}' to '{2}'.
        /// </summary>
        public static string CopyNotSupportedError(string from, string to)
        {
            // The first argument fills {0} and the second fills {1}.
            return FormatWithBlanks(SR.Keys.CopyNotSupportedError, 3, from, to);
        }

        /// <summary>
        ///   Looks up a localized string similar to invalid {0} value.
        /// </summary>
        public static string GeneralPropertyValidationError(string propertyName)
        {
            // propertyName fills {0}. A null value formats as an empty string.
            return SR.Keys.GetString(SR.Keys.GeneralPropertyValidationError, propertyName);
        }

        /// <summary>
        ///   Looks up a localized string similar to To ensure the ETL performance and data latency, the query must be committed as different tasks. Each task must have the same object group.
        /// </summary>
        public static string TextEmptyError(string property)
        {
            // property is passed as {0} and is used only where the stored text contains that
            // placeholder.
            return SR.Keys.GetString(SR.Keys.TextEmptyError, property);
        }

        /// <summary>
        ///   Looks up a localized string similar to '{0}' must be between 1 and {1} characters long.
        /// </summary>
        public static string TextFieldLengthError(string property, string maxlen)
        {
            // maxlen is inserted as given, so it shows exactly as the caller wrote it, with no
            // number formatting. For example, "Name" and "100" give "'Name' must be between 1 and
            // 100 characters long."
            return SR.Keys.GetString(SR.Keys.TextFieldLengthError, property, maxlen);
        }

        /// <summary>
        ///   Looks up a localized string similar to '{0}' contains invalid character(s): {1}.
        /// </summary>
        public static string InvalidCharError(string name, string value)
        {
            // value is inserted verbatim after the colon, so the caller decides how the characters
            // are listed.
            return SR.Keys.GetString(SR.Keys.InvalidCharError, name, value);
        }

        /// <summary>
        ///   Looks up a localized string similar to '{0}' must not exceed {1} keywords.
        /// </summary>
        public static string MoreKeywordsError(string property, string maxlen)
        {
            // maxlen arrives as text and is inserted unformatted.
            return SR.Keys.GetString(SR.Keys.MoreKeywordsError, property, maxlen);
        }

        /// <summary>
        ///   Looks up a localized string similar to {0} is not a valid URL.
        /// </summary>
        public static string UrlError(string property)
        {
            // property fills {0} and ends up at the start of the sentence.
            return SR.Keys.GetString(SR.Keys.UrlError, property);
        }

        /// <summary>
        ///   Looks up a localized string similar to '{0}' must be positive
        /// </summary>
        public static string AdvanceForBid_ValidateNumber(string str)
        {
            // str fills {0} inside the quotes.
            return SR.Keys.GetString(SR.Keys.AdvanceForBid_ValidateNumber, str);
        }

        /// <summary>
        ///   Looks up a localized string similar to Bid for {0} must be less than or equal to 10,000
        /// </summary>
        public static string AdvanceForBid_ValidateNumberTooBigger(string num)
        {
            // num is inserted as text. The 10,000 limit is fixed text in the message and is not
            // checked here.
            return SR.Keys.GetString(SR.Keys.AdvanceForBid_ValidateNumberTooBigger, num);
        }

        /// <summary>
        ///   Looks up a localized string similar to You are changing bids on {0} [{1}] {2}.
        ///Proceed?
        /// </summary>
        public static string AdvanceForBid_Confirm(string objectType)
        {
            // objectType fills {0}.
            return FormatWithBlanks(SR.Keys.AdvanceForBid_Confirm, 3, objectType);
        }

        /// <summary>
        ///   Looks up a localized string similar to Field is numeric only
        /// </summary>
        public static string AdvanceForBid_NumberField
        {
            get { return SR.Keys.GetString(SR.Keys.AdvanceForBid_NumberField); }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Currently no {0} rows to edit
        /// </summary>
        public static string InputEditor_Validation_Currency(string cellvalue)
        {
            // cellvalue fills {0}.
            return SR.Keys.GetString(SR.Keys.InputEditor_Validation_Currency, cellvalue);
        }

        /// <summary>
        ///   Looks up a localized string similar to {0} - Errors
        /// </summary>
        public static string QuickEdit_ErrorInfoView_Caption(string count)
        {
            // count is already a string, so it is inserted with no number formatting.
            return SR.Keys.GetString(SR.Keys.QuickEdit_ErrorInfoView_Caption, count);
        }

        /// <summary>
        ///   Looks up a localized string similar to Pick a {0} Campaign
        /// </summary>
        public static string ParentLocalizerForm_Caption_Campaign(string objeTypeText)
        {
            // objeTypeText fills {0}.
            return SR.Keys.GetString(SR.Keys.ParentLocalizerForm_Caption_Campaign, objeTypeText);
        }

        /// <summary>
        ///   Looks up a localized string similar to Change {0} Campaign
        /// </summary>
        public static string ParentLocalizerForm_Caption_AdGroup(string objeTypeText)
        {
            // objeTypeText fills {0}.
            return SR.Keys.GetString(SR.Keys.ParentLocalizerForm_Caption_AdGroup, objeTypeText);
        }

        /// <summary>
        ///   Looks up a localized string similar to Pick a {0} Campaign
        /// </summary>
        public static string ParentLocalizer_LBParent_Suffix(string objectText)
        {
            // objectText fills {0}.
            return SR.Keys.GetString(SR.Keys.ParentLocalizer_LBParent_Suffix, objectText);
        }

        /// <summary>
        ///   Looks up a localized string similar to Today (AS OF {0})
        /// </summary>
        public static string Filter_Toolbar_MenuItem_Today(string date)
        {
            // date arrives preformatted, so its format is set by the caller, not by Culture.
            return SR.Keys.GetString(SR.Keys.Filter_Toolbar_MenuItem_Today, date);
        }

        /// <summary>
        ///   Looks up a localized string similar to Yesterday ({0})
        /// </summary>
        public static string Filter_Toolbar_MenuItem_Yesterday(string date)
        {
            return SR.Keys.GetString(SR.Keys.Filter_Toolbar_MenuItem_Yesterday, date);
        }

        /// <summary>
        ///   Looks up a localized string similar to Last 3 Days ({0} - {1}) 
        /// </summary>
        public static string Filter_Toolbar_MenuItem_Last3(string dateStart, string dateEnd)
        {
            // Both dates arrive preformatted: dateStart fills {0} and dateEnd fills {1}.
            return SR.Keys.GetString(SR.Keys.Filter_Toolbar_MenuItem_Last3, dateStart, dateEnd);
        }

        /// <summary>
        ///   Looks up a localized string similar to Last 7 Days ({0} - {1}) 
        /// </summary>
        public static string Filter_Toolbar_MenuItem_Last7(string dateStart, string dateEnd)
        {
            return SR.Keys.GetString(SR.Keys.Filter_Toolbar_MenuItem_Last7, dateStart, dateEnd);
        }

        /// <summary>
        ///   Looks up a localized string similar to Last 30 Days ({0} - {1}) 
        /// </summary>
        public static string Filter_Toolbar_MenuItem_Last30(string dateStart, string dateEnd)
        {
            return SR.Keys.GetString(SR.Keys.Filter_Toolbar_MenuItem_Last30, dateStart, dateEnd);
        }

        /// <summary>
        ///   Looks up a localized string similar to Last 28 Days ({0} - {1}) 
        /// </summary>
        public static string Filter_Toolbar_MenuItem_Last28(string dateStart, string dateEnd)
        {
            return SR.Keys.GetString(SR.Keys.Filter_Toolbar_MenuItem_Last28, dateStart, dateEnd);
        }

        /// <summary>
        ///   Looks up a localized string similar to Custom ({0} - {1}) 
        /// </summary>
        public static string Filter_Toolbar_MenuItem_CustomerDateRange(string dateStart, string dateEnd)
        {
            return SR.Keys.GetString(SR.Keys.Filter_Toolbar_MenuItem_CustomerDateRange, dateStart, dateEnd);
        }

        /// <summary>
        ///   Looks up a localized string similar to Filter: {0} - {1}
        /// </summary>
        public static string Filter_Toolbar_DropDown_CustomerPerformance(string dateStart, string dateEnd)
        {
            // dateStart fills {0} and dateEnd fills {1}, both used as given.
            return SR.Keys.GetString(SR.Keys.Filter_Toolbar_DropDown_CustomerPerformance, dateStart, dateEnd);
        }

        /// <summary>
        ///   Looks up a localized string similar to {0}
        ///{1} - {2}
        /// </summary>
        public static string Report_No_Filter_DisplayText(string indicator, string start, string end)
        {
            // indicator goes on the first line and start and end on the second, because the stored
            // text breaks the line after {0}.
            return SR.Keys.GetString(SR.Keys.Report_No_Filter_DisplayText, indicator, start, end);
        }

        /// <summary>
        ///   Looks up a localized string similar to {0}
        ///{1} - {2}
        /// </summary>
        public static string Report_Has_Filter_DisplayText(string indicator, string start, string end)
        {
            return SR.Keys.GetString(SR.Keys.Report_Has_Filter_DisplayText, indicator, start, end);
        }

        /// <summary>
        ///   Looks up a localized string similar to Rows Selected: {0} of {1}
        /// </summary>
        public static string Status_Selected(int selectedCount, int total)
        {
            // The ints are formatted with the thread's CurrentCulture, not with Culture. For
            // example, 1234 of 5000 gives "Rows Selected: 1,234 of 5,000" under en-US.
            return SR.Keys.GetString(SR.Keys.Status_Selected, selectedCount, total);
        }

        /// <summary>
        ///   Looks up a localized string similar to The file {0} is used by an external program. Close the external program and try again.
        /// </summary>
        public static string CreateFileError(string fileName)
        {
            // fileName fills {0}.
            return SR.Keys.GetString(SR.Keys.CreateFileError, fileName);
        }

        /// <summary>
        ///   Looks up a localized string similar to Save data to {0} {1}s {2} on {3} {4}s
        /// </summary>
        public static string Export_Save_Dialog_Title_LeafType(string count, string type)
        {
            // count fills {0} and type fills {1}. A literal "s" follows type in the stored text,
            // so type should be the singular noun.
            return FormatWithBlanks(SR.Keys.Export_Save_Dialog_Title_LeafType, 5, count, type);
        }

        /// <summary>
        ///   Looks up a localized string similar to Save data to {0} {1} {2} on {3} {4}s
        /// </summary>
        public static string Export_Save_Dialog_Title_LeafType_S(string count, string type)
        {
            return FormatWithBlanks(SR.Keys.Export_Save_Dialog_Title_LeafType_S, 5, count, type);
        }

        /// <summary>
        ///   Looks up a localized string similar to Save data to {0} {1}s {2} on {3} {4}
        /// </summary>
        public static string Export_Save_Dialog_Title_ParentType(string toType, string count, string fromType)
        {
            // toType, count and fromType fill {0}, {1} and {2} in that order.
            return FormatWithBlanks(SR.Keys.Export_Save_Dialog_Title_ParentType, 5, toType, count, fromType);
        }

        /// <summary>
        ///   Looks up a localized string similar to Save data to {0} {1} {2} on {3} {4}
        /// </summary>
        public static string Export_Save_Dialog_Title_ParentType_S(string toType, string count, string fromType)
        {
            return FormatWithBlanks(SR.Keys.Export_Save_Dialog_Title_ParentType_S, 5, toType, count, fromType);
        }

        /// <summary>
        ///   Looks up a localized string similar to Skipped rows out of 2001: {0}
        /// </summary>
        public static string BulkInputExceedSize(string lineCount)
        {
            // lineCount fills {0}. The 2001 in the text is fixed wording, not a computed value.
            return SR.Keys.GetString(SR.Keys.BulkInputExceedSize, lineCount);
        }

        /// <summary>
        ///   Looks up a localized string similar to '{0}' contains invalid character(s): {1}.
        /// </summary>
        public static string Import_Error_ContainIllegalCharacters(string property, string character)
        {
            // property fills {0} and character fills {1}.
            return SR.Keys.GetString(SR.Keys.Import_Error_ContainIllegalCharacters, property, character);
        }

        /// <summary>
        ///   Looks up a localized string similar to Preview selection ({0}/{1} {2}) 
        /// </summary>
        public static string Import_Dialog_CountLabel_Text(int current, int total, string type)
        {
            // current and total are formatted with CurrentCulture. For example, 3, 10 and
            // "Keyword" give "Preview selection (3/10 Keyword)".
            return SR.Keys.GetString(SR.Keys.Import_Dialog_CountLabel_Text, current, total, type);
        }

        /// <summary>
        ///   Looks up a localized string similar to {0}s{1} from {2} {3}{4}
        /// </summary>
        public static string Import_Scope_Selector_Text(string type)
        {
            return FormatWithBlanks(SR.Keys.Import_Scope_Selector_Text, 5, type);
        }

        /// <summary>
        ///   Looks up a localized string similar to {0}s selected: {1} of {2} {3}{4}
        /// </summary>
        public static string Import_Scope_Selector_SelectedText(int count, int total, string type)
        {
            // count, total and type fill {0}, {1} and {2}, and the ints use CurrentCulture
            // formatting.
            return FormatWithBlanks(SR.Keys.Import_Scope_Selector_SelectedText, 5, count, total, type);
        }

        /// <summary>
        ///   Looks up a localized string similar to (...)
        /// </summary>
        public static string FilterNameOverflow(object arg)
        {
            // arg is passed as {0}, and object.ToString is applied to it through string.Format.
            return SR.Keys.GetString(SR.Keys.FilterNameOverflow, arg);
        }

        /// <summary>
        ///   Looks up a localized string similar to File not found: {0}
        /// </summary>
        public static string File_Not_Found_Error(string path)
        {
            // path is inserted as given.
            return SR.Keys.GetString(SR.Keys.File_Not_Found_Error, path);
        }

        /// <summary>
        ///   Looks up a localized string similar to {0} sheets: {1}
        /// </summary>
        public static string ReportViewerSheetCount(string n)
        {
            // n fills {0}.
            return FormatWithBlanks(SR.Keys.ReportViewerSheetCount, 2, n);
        }

        // Formats the stored text with the given values; placeholders beyond them get empty text.
        private static string FormatWithBlanks(string key, int placeholderCount, params object[] args)
        {
            object[] values = new object[placeholderCount];
            Array.Copy(args, values, args.Length);
            return string.Format(CultureInfo.CurrentCulture, SR.Keys.GetString(key), values);
        }
    }
}
