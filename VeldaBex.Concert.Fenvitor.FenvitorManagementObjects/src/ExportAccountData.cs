/*
 * Holds two sets of column names for importing and exporting account data. ExportObjectColumns
 * gives the internal keys for fields of accounts, campaigns, ad groups, keywords, ads, sublinks
 * and statistics, and ExportAccountDataColumns gives the header texts used in the report itself.
 * The two sets are not one-to-one: the header set has no id, sublink or statistics columns but
 * adds campaign date, schedule, region and negative-keyword headers, so mapping between them has
 * to be done field by field. All members are static readonly strings rather than constants, so
 * they cannot be used as switch case labels or attribute arguments.
 */
namespace VeldaBex.Concert.Fenvitor.FenvitorManagementObjects
{
    /// <summary>
    /// 导入导出对象可用的字段
    /// </summary>
    public static class ExportObjectColumns
    {
        public static readonly string AccountName = "AccountName";

        public static readonly string CampaignId = "CampaignId";
        public static readonly string CampaignName = "CampaignName";
        public static readonly string CampaignStatus = "CampaignStatus";
        public static readonly string CampaignPause = "CampaignPause";
        public static readonly string CampaignBudget = "CampaignBudget";
        /// <summary>
        /// The key text has a lower-case p, unlike the member name, so an exact string comparison
        /// must use this field's value rather than a retyped name.
        /// </summary>
        public static readonly string CampaignShowProb = "CampaignShowprob";

        public static readonly string AdGroupId = "AdGroupId";
        public static readonly string AdGroupName = "AdGroupName";
        public static readonly string AdGroupMaxPrice = "AdGroupMaxPrice";
        public static readonly string AdGroupPause = "AdGroupPause";
        public static readonly string AdGroupStatus = "AdGroupStatus";

        public static readonly string KeywordName = "KeywordName";
        public static readonly string KeywordStatus = "KeywordStatus";
        /// <summary>
        /// The key text is not the member name spelled out, so code matching by string has to take
        /// it from this field.
        /// </summary>
        public static readonly string KeywordPause = "KeywordPasue";
        public static readonly string KeywordQuality = "KeywordQuality";
        public static readonly string KeywordMatchType = "KeywordMatchType";
        public static readonly string KeywordBid = "KeywordBid";
        public static readonly string KeywordDestinationURL = "KeywordDestinationURL";

        public static readonly string AdTitle = "AdTitle";
        public static readonly string AdDescription1 = "AdDescription1";
        public static readonly string AdDescription2 = "AdDescription2";
        public static readonly string AdPause = "AdPause";
        public static readonly string AdShowURL = "AdShowURL";
        public static readonly string AdLinkURL = "AdLinkURL";
        public static readonly string AdStatus = "AdStatus";

        public static readonly string Sublink = "Sublink";
        public static readonly string SublinkUrl = "SublinkUrl";
        /// <summary>
        /// The status and pause keys for sublinks carry an extra "Ad" in their text.
        /// </summary>
        public static readonly string SublinkStatus = "SublinkAdStatus";
        public static readonly string SublinkPause = "SublinkAdPause";

        /// <summary>
        /// Statistics keys; none of these has a counterpart header in ExportAccountDataColumns.
        /// </summary>
        public static readonly string TotalCost = "TotalCost";
        public static readonly string CPC="CPC";
        public static readonly string Clicks="Clicks";
        public static readonly string Impressions = "Impressions";
        public static readonly string CTR = "CTR";

        public static readonly string StartDate = "StartDate";
        /// <summary>
        /// EndDate and Date use lower-case key text while StartDate does not, which matters to any
        /// case-sensitive lookup.
        /// </summary>
        public static readonly string EndDate = "endDate";
        public static readonly string Date = "date";
        public static readonly string Id = "Id";
    }
    /// <summary>
    /// 导入导出数据报表的字符串，可以看作是导入导出对象的真实列名
    /// </summary>
    public static class ExportAccountDataColumns
    {
        /// <summary>
        /// Headers are matched as exact text when a report is read or written, so changing one
        /// changes the report's column set.
        /// </summary>
        public static readonly string AccountName = "账户";

        public static readonly string CampaignName = "推广计划名称";
        public static readonly string CampaignStatus = "推广计划系统状态";
        public static readonly string CampaignPause = "推广计划启用/暂停信息";
        public static readonly string CampaignBudget = "推广计划每日预算";
        public static readonly string CampaignStartDate = "推广计划开始日期";
        public static readonly string CampaignEndDate = "推广计划结束日期";
        public static readonly string CampaignSchedule = "推广计划投放时段";
        public static readonly string CampaignRegion = "推广计划投放地域";

        public static readonly string AdGroupName = "推广组名称";
        public static readonly string AdGroupMaxPrice = "推广组出价";
        public static readonly string AdGroupPause = "推广组启用/暂停信息";
        public static readonly string AdGroupStatus = "推广组系统状态";
        public static readonly string AdGroupNegativeKeyword = "推广组否定关键词";
        public static readonly string AdGroupExactNegativeKeyword = "推广组精确否定关键词";

        public static readonly string KeywordName = "关键词名称";
        public static readonly string KeywordStatus = "关键词状态";
        /// <summary>
        /// Keyword status and keyword system status are separate headers, as are AdStatus and
        /// AdSystemStatus below.
        /// </summary>
        public static readonly string KeywordSystemStatus = "关键词系统状态";
        public static readonly string KeywordPause = "关键词启用/暂停信息";
        public static readonly string KeywordQuality = "关键词质量度";
        public static readonly string KeywordMatchType = "关键词匹配模式";
        public static readonly string KeywordBid = "关键词出价";
        public static readonly string KeywordDestinationURL = "关键词链接网址";

        public static readonly string AdTitle = "创意标题";
        /// <summary>
        /// This is the only description header; ExportObjectColumns also has AdDescription2, which
        /// has no header here.
        /// </summary>
        public static readonly string AdDescription1 = "创意描述";
        public static readonly string AdPause = "创意启用/暂停信息";
        public static readonly string AdDisplayURL = "创意显示网址";
        public static readonly string AdDestinationURL = "创意链接网址";
        public static readonly string AdStatus = "创意状态";
        public static readonly string AdSystemStatus = "创意系统状态";
    }
}
