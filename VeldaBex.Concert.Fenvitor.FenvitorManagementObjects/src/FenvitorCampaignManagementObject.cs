using VeldaBex.Concert.SEMObjects;

namespace VeldaBex.Concert.Fenvitor.FenvitorManagementObjects
{
    /// <summary>
    /// <see cref="FenvitorCampaign"/>的属性名称
    /// </summary>
    public enum FenvitorCampaignProperty
    {
        /// <summary>
        /// 本地状态
        /// </summary>
        LocalStatus,
        /// <summary>
        /// 本地状态
        /// </summary>
        LocalState,
        /// <summary>
        /// 推广计划名称
        /// </summary>
        Name,
        /// <summary>
        /// 轮播属性：0：均匀；1：优选
        /// </summary>
        ShowProb,
        /// <summary>
        /// 启用/暂停。1-暂停，0-生效
        /// </summary>
        Pause,
        /// <summary>
        /// 不投放ip
        /// </summary>
        ExcludeIps,
        /// <summary>
        /// 否定关键词
        /// </summary>
        NegativeWords,
        /// <summary>
        /// 精确否定关键词
        /// </summary>
        ExactNegativeWords,
        /// <summary>
        /// 地域
        /// </summary>
        Regions,
        /// <summary>
        /// 时段列表，时段格式：
        /// 例： 周一全天的投放时段为：
        /// <Display week="1">1111111111111</Display>
        /// </summary>
        Schedules,
        /// <summary>
        /// 每日预算
        /// </summary>
        Budget,
        /// <summary>
        /// 开始时间
        /// </summary>
        StartDate,
        /// <summary>
        /// 结束时间
        /// </summary>
        EndDate,
        /// <summary>
        /// 最大CPC
        /// </summary>
        CPC,
        /// <summary>
        /// 转化追踪开关，选填默认为0
        /// 0：关闭
        /// 1：开启
        /// </summary>
        TrackingConversionsExtension,
        /// <summary>
        /// 转化率追踪开关，选填默认为0
        /// 0：关闭
        /// 1：开启
        /// </summary>
        TrackingConversionRateExtension,
        /// <summary>
        /// 转化成本追踪开关，选填默认为0
        /// 0：关闭
        /// 1：开启
        /// </summary>
        TrackingCostPerConversionExtension,
        /// <summary>
        /// 总花费
        /// </summary>
        TotalCost,
        /// <summary>
        /// 平均排名
        /// </summary>
        AveragePosition,
        /// <summary>
        /// 点击率
        /// </summary>
        CTR,
        /// <summary>
        /// 状态
        /// </summary>
        Status,
        /// <summary>
        /// 展现次数
        /// </summary>
        Impressions,
        /// <summary>
        /// 每一次转化费用
        /// </summary>
        CostPerConversion,
        /// <summary>
        /// 转化率
        /// </summary>
        ConversionRate,
        /// <summary>
        /// 转化次数，主要是购买及其他有效转化情形
        /// </summary>
        Conversions,
        /// <summary>
        /// 点击次数
        /// </summary>
        Clicks,
        /// <summary>
        /// 离线时间
        /// </summary>
        BudgetOfflineTime,
        /// <summary>
        /// 投放特性类型
        /// </summary>
        StatusExtension,

        AutoTrackingConversionRate = 28,

        AutoTrackingCostPerConversion = 29,

        CampaignName = 30,

        ExactNagativeKeywords = 31,

        NagativeKeywords = 32
    }

    /// <summary>
    /// 推广计划状态
    /// </summary>
    public enum FenvitorCampaignStatus
    {
        /// <summary>
        /// 配置成功
        /// </summary>
        Eligible,
        /// <summary>
        /// 手动暂停
        /// </summary>
        Paused,
        /// <summary>
        /// 账户预算用尽
        /// </summary>
        AccountBudgetHasRunOut,
        /// <summary>
        /// 计划预算用尽
        /// </summary>
        CampaignBudgetHasRunOut,
        /// <summary>
        /// 不在可投放的日期中
        /// </summary>
        NotInAvaliableDate,
        /// <summary>
        /// 不在可投放的时间中
        /// </summary>
        NotInAvaliableDateRange,
        Active,
        Unknown,
        Incomplete,
        Complete,
        Deleted,
        Unqualified,
        Enabled = 18,

        Audit = 12,

        DailyBudgetTwoTimes = 13,

        EffectRatioInsufficient = 14,

        Ok = 15,

        Pause = 16,

        WithdrawalOfFunds = 17
    }
}
