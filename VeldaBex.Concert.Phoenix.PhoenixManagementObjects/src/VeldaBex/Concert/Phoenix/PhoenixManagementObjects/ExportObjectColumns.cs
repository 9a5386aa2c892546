#region using libraries

using System;

#endregion

namespace VeldaBex.Concert.Phoenix.PhoenixManagementObjects
{
    /// <summary>
    /// 导出对象所有属性常量
    /// </summary>
    public static class ExportObjectColumns
    {
        #region Account

        /// <summary>
        /// 账户名称
        /// </summary>
        public static readonly string AccountName = "AccountName";

        #endregion

        #region Campaign

        /// <summary>
        /// 计划名称
        /// </summary>
        public static readonly string CampaignName = "CampaignName";

        /// <summary>
        /// 计划状态
        /// </summary>
        public static readonly string CampaignStatus = "CampaignStatus";

        /// <summary>
        /// 计划是否暂停
        /// </summary>
        public static readonly string CampaignPause = "CampaignPause";

        /// <summary>
        /// 计划预算
        /// </summary>
        public static readonly string CampaignBudget = "CampaignBudget";

        /// <summary>
        /// 计划展现优先级
        /// </summary>
        public static readonly string CampaignShowProb = "CampaignShowprob";

        #endregion

        #region AdGroup

        /// <summary>
        /// 组名称
        /// </summary>
        public static readonly string AdGroupName = "AdGroupName";

        /// <summary>
        /// 组最高推广价格
        /// </summary>
        public static readonly string AdGroupMaxPrice = "AdGroupMaxPrice";

        /// <summary>
        /// 组是否暂停
        /// </summary>
        public static readonly string AdGroupPause = "AdGroupPause";

        #endregion

        #region Keyword

        /// <summary>
        /// 关键词
        /// </summary>
        public static readonly string KeywordName = "KeywordName";

        /// <summary>
        /// 关键词审核状态
        /// </summary>
        public static readonly string KeywordStatus = "KeywordStatus";

        /// <summary>
        /// 关键词是否暂停
        /// </summary>
        public static readonly string KeywordPause = "KeywordPasue";

        /// <summary>
        /// 关键词质量度
        /// </summary>
        public static readonly string KeywordQuality = "KeywordQuality";

        /// <summary>
        /// 关键词匹配类型
        /// </summary>
        public static readonly string KeywordMatchType = "KeywordMatchType";

        /// <summary>
        /// 关键词出价
        /// </summary>
        public static readonly string KeywordBid = "KeywordBid";
        /// <summary>
        /// destinationURL
        /// </summary>
        public static readonly string KeywordDestinationURL = "KeywordDestinationURL";

        /// <summary>
        /// Export column name for the keyword's mobile link URL. Its value ends in "Url", while
        /// neighbours such as KeywordDestinationURL end in "URL", so a case-sensitive lookup must
        /// use this exact spelling. As with KeywordPause ("KeywordPasue") and EndDate ("endDate"),
        /// the string value, not the member name, is what appears in exports. Being static readonly
        /// rather than const, the value is read at run time, so other assemblies see a change
        /// without being rebuilt.
        /// </summary>
        public static readonly string KeywordMobileLinkUrl = "KeywordMobileLinkUrl";

        #endregion

        #region Ad

        /// <summary>
        /// 创意标题
        /// </summary>
        public static readonly string AdTitle= "AdTitle";

        /// <summary>
        /// 描述1
        /// </summary>
        public static readonly string AdDescription1 = "AdDescription1";

        /// <summary>
        /// 描述2
        /// </summary>
        public static readonly string AdDescription2 = "AdDescription2";

        /// <summary>
        /// 创意是否暂停
        /// </summary>
        public static readonly string AdPause = "AdPause";

        /// <summary>
        /// 显示URL
        /// </summary>
        public static readonly string AdShowURL = "AdShowURL";

        /// <summary>
        /// 访问URL
        /// </summary>
        public static readonly string AdLinkURL = "AdLinkURL";

        /// <summary>
        /// Export column name for the ad's mobile link URL. It is spelled with "Url", unlike
        /// AdLinkURL, and exact-match lookups must follow that.
        /// </summary>
        public static readonly string AdMobileLinkUrl = "AdMobileLinkUrl";

        /// <summary>
        /// Export column name for the ad's mobile display URL, the mobile counterpart of AdShowURL.
        /// Code matching column names exactly must use "AdMobileShowUrl" as written.
        /// </summary>
        public static readonly string AdMobileShowUrl = "AdMobileShowUrl";

        #endregion

        #region KPI

        /// <summary>
        /// 总花费
        /// </summary>
        public static readonly string TotalCost = "TotalCost";

        /// <summary>
        /// 平均点击花费
        /// </summary>
        public static readonly string CPC = "CPC";

        /// <summary>
        /// 点击次数
        /// </summary>
        public static readonly string Clicks = "Clicks";

        /// <summary>
        /// 展现次数
        /// </summary>
        public static readonly string Impressions = "Impressions";

        /// <summary>
        /// 点击率
        /// </summary>
        public static readonly string CTR = "CTR";

        #endregion

        #region DateTime

        /// <summary>
        /// 开始时间
        /// </summary>
        public static readonly string StartDate = "StartDate";

        /// <summary>
        /// 即将结束时间
        /// </summary>
        public static readonly string EndDate = "endDate";

        #endregion


    }
}
