/*
 * Gives the rest of the program one shared table of identifiers for apps and providers, grouped in
 * regions by ad platform and by function. Apart from CompanyName, every value is a string in the
 * 8-4-4-4-12 grouping of a GUID, written in mixed letter case. Related entries usually share every
 * group but the last and differ only in its final characters, so neighbouring IDs are told apart
 * by their tails. Because the members are const, each value is copied into every assembly that
 * uses it when that assembly is compiled, so changing a value needs all users rebuilt.
 */
namespace VeldaBex.Concert.Static {
    /// <summary>
    /// Only const members, so there is no state or setup order, and each value can be used in
    /// attribute arguments and as a switch case label.
    /// </summary>
    public static class Apps {
        /// <summary>
        /// Display text rather than an identifier, and the one member here not in GUID form.
        /// </summary>
        public const string CompanyName = "veldaBex LLC";

        #region Editing Apps
        /// <summary>
        /// Editing app IDs share everything up to the last group and count up in its tail: A686,
        /// A687, A688, then A690 to A692. A689 is not used in this class.
        /// </summary>
        public const string AccountManagement = "BD92E975-3E84-4D35-A34D-315BFFF8A686";
        public const string SynchronizationManagement = "BD92E975-3E84-4D35-A34D-315BFFF8A687";
        public const string TrackingManagement = "BD92E975-3E84-4D35-A34D-315BFFF8A688";
        public const string PermissionManagement = "BD92E975-3E84-4D35-A34D-315BFFF8A690";
        public const string DashboardSearchEngnieDetail = "BD92E975-3E84-4D35-A34D-315BFFF8A691";
        public const string FacebookDashboardSearchEngnieDetail = "BD92E975-3E84-4D35-A34D-315BFFF8A692";
        #endregion

        #region Optimization Apps
        /// <summary>
        /// Apart from its first group, CC92E975, this ID matches the editing app IDs above, ending
        /// A696.
        /// </summary>
        public const string GoogleOptimization = "CC92E975-3E84-4D35-A34D-315BFFF8A696";
        /// <summary>
        /// AdCenterOptimization and HostingPlugin differ only in the third group, 4957 against
        /// 3957. HostingPlugin and ReportPrint differ only in the last digit, A302 against A303, so
        /// a one-digit slip turns one of these IDs into another.
        /// </summary>
        public const string AdCenterOptimization = "927195B5-FE38-4957-8E6D-5D64C831A302";

        public const string HostingPlugin = "927195B5-FE38-3957-8E6D-5D64C831A302";
        public const string ReportPrint = "927195B5-FE38-3957-8E6D-5D64C831A303";
        public const string ObjectMigration = "A773090F-B69C-4A86-9FC0-2F93346A6A8F";

        #region Navigator Apps
        /// <summary>
        /// These navigator IDs share one prefix and end 440 to 444 in declaration order: account,
        /// report, ACI, AutoBid, analysis.
        /// </summary>
        public const string AccountNavigator = "A790B43B-BC2D-42AC-8390-D393CE300440";

        public const string ReportNavigator = "A790B43B-BC2D-42AC-8390-D393CE300441";

        /// <summary>
        /// Does not follow the prefix shared by the other navigator IDs around it.
        /// </summary>
        public const string OptimizationNavigator = "701118FE-FAFB-4DB9-8004-450A3DE3DA77";

        public const string ACINavigator = "A790B43B-BC2D-42AC-8390-D393CE300442";

		public const string AutoBidNavigator = "A790B43B-BC2D-42AC-8390-D393CE300443";

        public const string AnalysisNavigator = "A790B43B-BC2D-42AC-8390-D393CE300444";
        #endregion

        /// <summary>
        /// Declared after the nested Navigator Apps region but still inside the Optimization Apps
        /// region, which closes just below.
        /// </summary>
        public const string OptimizationRule = "17C94711-B99D-40A8-BBDE-0E5E334625F0";

        #endregion

        #region Google App

        /// <summary>
        /// The Google dashboard, performance and editing IDs vary the first character, the fourth
        /// group and the tail together. For example, campaign summary EF201F40-…-A518-…C928 and
        /// placement editing EF201F40-…-A508-…C928 differ only in A518 against A508.
        /// </summary>
        public const string GoogleCampaignsDashboard = "EF201F40-C844-45A1-A518-DC7AA894C923";
        public const string GoogleAdGroupsDashboard = "1A203B9B-4A39-4442-9913-C449B5D4ABBB";
        /// <summary>
        /// The account, campaign and ad group summary dashboards start aF, EF and FF and end C926,
        /// C928 and C927, so their tail order does not follow the level order.
        /// </summary>
        public const string GoogleAccountSummaryDashboard = "aF201F40-C844-45A1-A518-DC7AA894C926";
        public const string GoogleCampaignSummaryDashboard = "EF201F40-C844-45A1-A518-DC7AA894C928";
        public const string GoogleAdGroupSummaryDashboard = "FF201F40-C844-45A1-A518-DC7AA894C927";

        /// <summary>
        /// Detail performance IDs put the level in the first character, c, d and e for account,
        /// campaign and ad group, with tails C938, C949 and C950. The AdCenter and Facebook detail
        /// IDs reuse this pattern and change only the second group.
        /// </summary>
        public const string GoogleAccountDetailPerformance = "cF201F40-C844-45A1-A528-DC7AA894C938";
        public const string GoogleCampaignDetailPerformance = "dF201F40-C844-45A1-A528-DC7AA894C949";
        public const string GoogleAdGroupDetailPerformance = "eF201F40-C844-45A1-A528-DC7AA894C950";

        /// <summary>
        /// Editing IDs share one prefix with fourth group A508 and end C924 to C929 in declaration
        /// order.
        /// </summary>
        public const string GoogleCampaignEditing = "EF201F40-C844-45A1-A508-DC7AA894C924";
        public const string GoogleAdGroupEditing = "EF201F40-C844-45A1-A508-DC7AA894C925";
        public const string GoogleKeywordEditing = "EF201F40-C844-45A1-A508-DC7AA894C926";
        public const string GoogleTextAdEditing = "EF201F40-C844-45A1-A508-DC7AA894C927";
        public const string GooglePlacementEditing = "EF201F40-C844-45A1-A508-DC7AA894C928";
        public const string GoogleNegativeEditing = "EF201F40-C844-45A1-A508-DC7AA894C929";
        #endregion

        #region Adcenter

        /// <summary>
        /// AdCenter editing IDs end D91 to D94 for campaign, ad group, text ad and keyword, so text
        /// ad comes before keyword here, unlike the Google editing order.
        /// </summary>
        public const string AdCenterCampaignEditing = "12245B22-6EF4-45EA-AB79-FF74C2D76D91";
        public const string AdCenterAdGroupEditing = "12245B22-6EF4-45EA-AB79-FF74C2D76D92";
        public const string AdCenterTextAdEditing = "12245B22-6EF4-45EA-AB79-FF74C2D76D93";
        public const string AdCenterKeywordEditing = "12245B22-6EF4-45EA-AB79-FF74C2D76D94";

        /// <summary>
        /// Same as the Google detail performance IDs except for the second group, e633 instead of
        /// C844. For example, account detail is cF201F40-e633-…C938 here and cF201F40-C844-…C938
        /// for Google.
        /// </summary>
        public const string AdCenterAccountDetailPerformance = "cF201F40-e633-45A1-A528-DC7AA894C938";
        public const string AdCenterCampaignDetailPerformance = "dF201F40-e633-45A1-A528-DC7AA894C949";
        public const string AdCenterAdGroupDetailPerformance = "eF201F40-e633-45A1-A528-DC7AA894C950";

        /// <summary>
        /// Summary dashboards end C773, C774 and C775 for account, campaign and ad group.
        /// </summary>
        public const string AdCenterAccountSummaryDashboard = "E011627D-AA82-4E5F-9B9E-5946AA04C773";
        public const string AdCenterCampaignSummaryDashboard = "E011627D-AA82-4E5F-9B9E-5946AA04C774";
        public const string AdCenterAdGroupSummaryDashboard = "E011627D-AA82-4E5F-9B9E-5946AA04C775";

        /// <summary>
        /// The two list dashboards share no prefix with each other or with the summary dashboards.
        /// </summary>
        public const string AdCenterCampaignsDashboard = "09F85890-BC1E-4825-A48E-B4D0AF55BC10";
        public const string AdCenterAdGroupsDashboard = "71911BB0-2239-46D4-AED6-7B13D3093B5A";
        #endregion

        #region Facebook
        /// <summary>
        /// Facebook app IDs here share one prefix and end 3AE1 to 3AE8. 3AE5 is not used in this
        /// class, and the detail performance pair sits outside that run.
        /// </summary>
        public const string FacebookCampaignEditing = "71684C5E-7D22-4E08-8C10-C3E5C9BB3AE1";
        public const string FacebookAdGroupEditing = "71684C5E-7D22-4E08-8C10-C3E5C9BB3AE2";
        /// <summary>
        /// Follows the Google detail performance pattern with second group f634. This class has no
        /// ad group detail performance entry for Facebook.
        /// </summary>
        public const string FacebookAccountDetailPerformance = "cF201F40-f634-45A1-A528-DC7AA894C938";
        public const string FacebookCampaignDetailPerformance = "dF201F40-f634-45A1-A528-DC7AA894C949";

        public const string FacebookAccountSummaryDashboard = "71684C5E-7D22-4E08-8C10-C3E5C9BB3AE3";
        public const string FacebookCampaignSummaryDashboard = "71684C5E-7D22-4E08-8C10-C3E5C9BB3AE4";

        public const string FacebookCampaignsDashboard = "71684C5E-7D22-4E08-8C10-C3E5C9BB3AE6";

        public const string FacebookOptimization = "71684C5E-7D22-4E08-8C10-C3E5C9BB3AE7";

        public const string FacebookInsightsReport = "71684C5E-7D22-4E08-8C10-C3E5C9BB3AE8";
        #endregion Facebook

        #region Baidu

        #region Phoenix
        /// <summary>
        /// Phoenix editing IDs share no prefix, so the level cannot be read from the value.
        /// </summary>
        public const string PhoenixAccountEditing = "03F2768F-C7F1-4518-B326-8C7CAE0B8A9B";
        public const string PhoenixCampaignEditing = "BE70B54E-4D9D-4DA7-B7A5-1877467F37D5";
        public const string PhoenixAdGroupEditing = "93803408-73FF-4AB4-B4C3-95B9A68F410C";
        public const string PhoenixKeywordEditing = "53FFAB16-048B-4363-9366-A2CE4EAEEB30";
        public const string PhoenixAdEditing = "C880F86E-97A8-4314-B3D9-53E1533B63FB";
        /// <summary>
        /// Close to the Phoenix quality score report IDs below but not the same.
        /// 934037D0-6EE0-…-EE382CE04BA2 against 934437D0-6EE4-…-EE382CE44BA2 differ in the first,
        /// second and last groups.
        /// </summary>
        public const string PhoenixAutoBid = "934037D0-6EE0-4A4F-99D2-EE382CE04BA2";
        /// <summary>
        /// Phoenix quality score report IDs end BA1, BA2, BA3 for account, campaign and ad group.
        /// The Fenvitor ones further down end BA9, BA8, BA7 for the same levels, so the suffix order is
        /// reversed.
        /// </summary>
        public const string PhoenixAccountQualityScoreReport = "934437D0-6EE4-4A4F-99D2-EE382CE44BA1";
        public const string PhoenixCampaignQualityScoreReport = "934437D0-6EE4-4A4F-99D2-EE382CE44BA2";
        public const string PhoenixAdGroupQualityScoreReport = "934437D0-6EE4-4A4F-99D2-EE382CE44BA3";
        #endregion

        #region Sogou
        /// <summary>
        /// Sogou and Fenvitor editing IDs share one prefix. The tens digit of the last group separates
        /// them, for example …E581 for Sogou account and …E591 for Fenvitor account.
        /// </summary>
        public const string SogouAccountEditing = "6C557653-6684-4767-A4FF-8A4F5DE1E581";
        public const string SogouCampaignEditing = "6C557653-6684-4767-A4FF-8A4F5DE1E582";
        public const string SogouAdGroupEditing = "6C557653-6684-4767-A4FF-8A4F5DE1E583";
        public const string SogouKeywordEditing = "6C557653-6684-4767-A4FF-8A4F5DE1E584";
        public const string SogouAdEditing = "6C557653-6684-4767-A4FF-8A4F5DE1E585";
        #endregion

        #region Fenvitor
        /// <summary>
        /// The sixth Fenvitor editing entry, SubLinkAd ending E596, has no Sogou counterpart.
        /// </summary>
        public const string FenvitorAccountEditing = "6C557653-6684-4767-A4FF-8A4F5DE1E591";
        public const string FenvitorCampaignEditing = "6C557653-6684-4767-A4FF-8A4F5DE1E592";
        public const string FenvitorAdGroupEditing = "6C557653-6684-4767-A4FF-8A4F5DE1E593";
        public const string FenvitorKeywordEditing = "6C557653-6684-4767-A4FF-8A4F5DE1E594";
        public const string FenvitorAdEditing = "6C557653-6684-4767-A4FF-8A4F5DE1E595";
        public const string FenvitorSubLinkAdEditing = "6C557653-6684-4767-A4FF-8A4F5DE1E596";
        public const string FenvitorAccountQualityScoreReport = "934437D0-6EE4-4A4F-99D2-EE382CE44BA9";
        public const string FenvitorCampaignQualityScoreReport = "934437D0-6EE4-4A4F-99D2-EE382CE44BA8";
        public const string FenvitorAdGroupQualityScoreReport = "934437D0-6EE4-4A4F-99D2-EE382CE44BA7";
        #endregion

        #endregion

        #region Google provider
        /// <summary>
        /// Of the Google provider IDs, only optimization and SEM objects are related: they share
        /// the middle three groups and differ at both ends.
        /// </summary>
        public const string GoogleLocalOptimizationProvider = "9Bb9d966-8c5b-4639-8346-b28951f8887C";

        public const string GoogleLocalSEMObjectsProvider = "8ab9d966-8c5b-4639-8346-b28951f8886b";

        public const string GoogleLocalPerformanceProvider = "fe2062a9-2f7f-4458-a406-9b166ada2284";

        public const string GoogleLocalReportProvider = "7b8bbeca-b052-47b1-b0a5-c5084e064d27";

        public const string GoogleLocalSyncProvider = "9337348d-fcad-471c-91c3-91b30c0cd4c6";

        public const string GoogleLocalValidationProvider = "1a7e8048-2a17-445b-a912-1b2a45186abb";

        public const string GoogleLocalTrackingProvider = "d1219621-48df-43d4-846c-fba673734d4c";
        #endregion

        #region Adcenter Provider

        public const string AdCenterLocalSEMObjectsProvider = "73786426-1FD7-4805-BF24-C437D6F683ED";

        public const string AdCenterLocalSyncProvider = "8204DC06-F90D-4621-A5D8-1FC4E88000A6";

        public const string AdCenterLocalValidationProvider = "62086CA5-AA3F-4B71-B16C-A5538B2D9083";

        public const string AdCenterLocalReportProvider = "ee239a95-b324-42e9-849e-116cad586a95";

        public const string AdCenterLocalPerformanceProvider = "25565055-759b-4e64-ac8f-f9108e636b7a";

        public const string AdCenterLocalOptimizationProvider = "C01BA4DF-BE2D-4449-B81F-8974B66B4EE4";

        public const string AdCenterLocalTrackingProvider = "c0384d9e-c80f-45ed-bcf9-9084486e0df9";
        #endregion

        #region Facebook Provider
        /// <summary>
        /// This class has no Facebook optimization provider, unlike Google and AdCenter.
        /// </summary>
        public const string FacebookLocalSEMObjectsProvider = "4C790B8E-393F-4192-BD82-1055C6B041AE";

        public const string FacebookLocalSyncProvider = "232BFE8C-C133-4A61-AD9D-DDF4CF4D7C90";

        public const string FacebookLocalValidationProvider = "F20AD744-741C-4B80-9A2A-E406782FFB60";

        public const string FacebookLocalReportProvider = "AAEEBDCA-18E1-482A-B2BE-EEF2E873FBEB";

        public const string FacebookLocalPerformanceProvider = "9E29C099-486F-4A4D-BE50-0D2B4FFB33E3";

        public const string FacebookLocalTrackingProvider = "af1fe747-8ee8-44c8-ae9f-c17cc280e071";
        #endregion

        #region Baidu provider
        public const string PhoenixLocalOptimizationProvider = "9Bb9d966-er34-4639-8346-b28951f8887C";

        /// <summary>
        /// Shares its prefix with AdCenterLocalSEMObjectsProvider, which ends 83ED. This one ends
        /// 83EE, and the Phoenix export data provider ends 83EF.
        /// </summary>
        public const string PhoenixLocalSEMObjectsProvider = "73786426-1FD7-4805-BF24-C437D6F683EE";
        public const string PhoenixLocalExportDataProvider = "73786426-1FD7-4805-BF24-C437D6F683EF";

        public const string PhoenixLocalPerformanceProvider = "1A1884F4-499F-4642-9F2E-F65BEE0410E9";

        public const string PhoenixLocalReportProvider = "AA3A140D-5EB3-4753-AD63-884C837BB87C";

        /// <summary>
        /// Resembles the SEM objects prefix but differs in the second, third and fourth groups
        /// (2FD8, 5805, BF34), so it does not share that prefix.
        /// </summary>
        public const string PhoenixLocalSyncProvider = "73786426-2FD8-5805-BF34-C437D6F683E1";

        public const string PhoenixLocalValidationProvider = "94387397-F0ED-4E65-AF36-2854093EF593";

        public const string PhoenixLocalTrackingProvider = "d1219621-13g4-43d4-846c-fba673734d4c";

        /// <summary>
        /// The only conversion provider ID in this class. It is unrelated to the
        /// ConversionManagement IDs further down.
        /// </summary>
        public const string PhoenixLocalConversionProvider = "1EC76A4F-D2D9-4C14-9ADD-1B3454A201C4";
        #endregion

        #region Sogou provider

        /// <summary>
        /// Sogou has sync, SEM objects, validation, performance and export data providers here, but
        /// no report, tracking or optimization provider.
        /// </summary>
        public const string SogouLocalSyncProvider = "3AAAB8B9-DAD7-49FA-ABE1-4745A57A3BFA";

        public const string SogouLocalSEMObjectsProvider = "beecd988-c6bc-4c8c-9778-2fa435af41a6";

        public const string SogouLocalValidationProvider = "C1DF1F22-2F29-4928-B3CB-7BA051FDBB2E";

        public const string SogouLocalPerformanceProvider = "76C14FF1-7115-4827-A9B4-59B145D2FF2D";

        public const string SogouLocalExportDataProvider = "20DA5EC1-0AE6-4F88-970C-E37066909999";

        #endregion

        #region Fenvitor provider

        /// <summary>
        /// Eight Fenvitor providers, including separate account import and account export providers
        /// besides the general export data provider.
        /// </summary>
        public const string FenvitorLocalSyncProvider = "DBD7889E-C8EA-4F48-AB0C-8AD6E1AEBF5A";
        public const string FenvitorLocalSEMObjectsProvider = "6f080aa7-721e-462a-ad0f-67fc9013c100";
        public const string FenvitorLocalValidationProvider = "A84EC6EA-6E54-488D-88C9-559B0E315E00";
        public const string FenvitorLocalPerformanceProvider = "C00E4088-3FB7-42E3-B599-1DD19900469B";
        public const string FenvitorLocalExportDataProvider = "C82CD58E-FD91-47B5-A0B2-636FA2990C82";
        public const string FenvitorLocalImportAccountDataProvider = "13D3DB66-00A1-4793-B8F9-996DD694D053";
        public const string FenvitorLocalExportAccountDataProvider = "66F1E66A-9424-46CA-9789-C80B8E7CD0A8";
        public const string FenvitorLocalReportProvider = "6024DD89-75AF-40FC-90C2-A603C2732D74";
        #endregion


        #region veldaBex Provider
        /// <summary>
        /// Providers not tied to one ad platform. Their values follow no shared pattern.
        /// </summary>
        public const string AccountsProvider = "f132a0a3-ac6a-4bb9-87a4-d9aef0cfe59a";
        public const string AdvertiserProvider = "09e98f48-ee7b-49be-a2e0-29141db6f4c6";
        public const string UserProvider = "D02DF9E9-78DC-49DD-A0D6-19BAA1D2C0E4";
        public const string TrackingProvider = "fc1cb66d-5750-416d-8d9c-e3b03189358e";
        #endregion

        #region Standard Report
        /// <summary>
        /// Standard report app IDs end AA601 to AA604 in declaration order: trend, date, objects,
        /// empty.
        /// </summary>
        public const string StandardReportTrendApp = "3EA7A690-D624-49FE-99E0-D7F0462AA601";
        public const string StandardReportDateApp = "3EA7A690-D624-49FE-99E0-D7F0462AA602";
        public const string StandardReportObjectsApp = "3EA7A690-D624-49FE-99E0-D7F0462AA603";
        public const string StandardReportEmptyApp = "3EA7A690-D624-49FE-99E0-D7F0462AA604";

        /// <summary>
        /// Its last group ends 7000, directly below the first quality score report ID, 7001,
        /// declared after it. A new report ID in that run must not reuse 7000.
        /// </summary>
        public const string LoginApp = "6c006f00-6700-6900-6e00-610070007000";
        #endregion

        #region QualityScore report
        /// <summary>
        /// These share a prefix with LoginApp. Phoenix reports end 7001 to 7006 and Fenvitor reports
        /// end 7011 to 7016, with summary and detail alternating per level. For example, Fenvitor
        /// campaign detail is 7014.
        /// </summary>
        public const string PhoenixAccountSummaryReport = "6c006f00-6700-6900-6e00-610070007001";

        public const string PhoenixAccountDetailReport = "6c006f00-6700-6900-6e00-610070007002";

        public const string PhoenixCampaignSummaryReport = "6c006f00-6700-6900-6e00-610070007003";

        public const string PhoenixCampaignDetailReport = "6c006f00-6700-6900-6e00-610070007004";

        public const string PhoenixAdGroupSummaryReport = "6c006f00-6700-6900-6e00-610070007005";

        public const string PhoenixAdGroupDetailReport = "6c006f00-6700-6900-6e00-610070007006";

        public const string FenvitorAccountSummaryReport = "6c006f00-6700-6900-6e00-610070007011";

        public const string FenvitorAccountDetailReport = "6c006f00-6700-6900-6e00-610070007012";

        public const string FenvitorCampaignSummaryReport = "6c006f00-6700-6900-6e00-610070007013";

        public const string FenvitorCampaignDetailReport = "6c006f00-6700-6900-6e00-610070007014";

        public const string FenvitorAdGroupSummaryReport = "6c006f00-6700-6900-6e00-610070007015";

        public const string FenvitorAdGroupDetailReport = "6c006f00-6700-6900-6e00-610070007016";
        #endregion


        #region ACI
        /// <summary>
        /// ACIProvider and ACIDataRefreshApp fall outside the shared ACI app prefix. The other
        /// seven ACI apps end 67F1 to 67F7 in declaration order.
        /// </summary>
        public const string ACIProvider = "0CF67EDF-04AE-4FE4-97D3-C493C5AA8A23";
        public const string CompetingWordManagementApp = "1B015D6B-83BC-4FF1-9C7D-A39BC45467F1";
        public const string LabelManagementApp = "1B015D6B-83BC-4FF1-9C7D-A39BC45467F2";
        public const string ACIConfigurationApp = "1B015D6B-83BC-4FF1-9C7D-A39BC45467F3";
        public const string CompetitionAnalysisReportApp = "1B015D6B-83BC-4FF1-9C7D-A39BC45467F4";
        public const string KeywordProfileReportApp = "1B015D6B-83BC-4FF1-9C7D-A39BC45467F5";
        public const string EffectualAdReportApp = "1B015D6B-83BC-4FF1-9C7D-A39BC45467F6";
        public const string RankingAnalysisReportApp = "1B015D6B-83BC-4FF1-9C7D-A39BC45467F7";
        public const string ACIDataRefreshApp = "A486D553-8347-4D56-B27B-AB7D9F8C6795";
        #endregion

        #region Conversion
        /// <summary>
        /// The app and its provider differ only in the last character, 10FD against 10FE.
        /// </summary>
        public const string ConversionManagementApp = "036484B0-D4FE-4458-BD2C-5786C77110FD";
        public const string ConversionManagementProviderApp = "036484B0-D4FE-4458-BD2C-5786C77110FE";
        #endregion

        #region APO
        public const string APOManagementApp = "4BD82717-99A7-4731-98F4-D22346A18295";
        #endregion

        #region Tracking Analysis
        /// <summary>
        /// Tracking analysis apps end FC2 to FC6. FC1 is not used in this class.
        /// </summary>
        public const string TrackingAnalysisTodayStatApp = "A380D212-1513-4798-BAF2-E7A405C98FC2";
        public const string TrackingAnalysisSearchWordApp = "A380D212-1513-4798-BAF2-E7A405C98FC3";
        public const string TrackingAnalysisPageApp = "A380D212-1513-4798-BAF2-E7A405C98FC4";
        public const string TrackingAnalysisRegionApp = "A380D212-1513-4798-BAF2-E7A405C98FC5";
        public const string TrackingAnalysisSystemApp = "A380D212-1513-4798-BAF2-E7A405C98FC6";
        #endregion
    }
}
