using VeldaBex.Concert.SEMObjects;

namespace VeldaBex.Concert.Fenvitor.FenvitorManagementObjects
{
    /// <summary>
    /// <see cref="FenvitorAccount"/>的属性名称
    /// </summary>
    public enum FenvitorAccountProperty
    {
        /// <summary>
        /// 本地记录的ID
        /// </summary>
        Uid,
        /// <summary>
        /// 用户登录名
        /// </summary>
        UserName,
        /// <summary>
        /// 账户ID
        /// </summary>
        Resources,
        /// <summary>
        /// These three members have no descriptions. Like every member, each takes its value from
        /// its position.
        /// </summary>
        AllowDomain,
        LocalStatus,
        LocalState,
        /// <summary>
        /// 用户账户名
        /// </summary>
        Name,
        /// <summary>
        /// 余额
        /// </summary>
        Balance,
        /// <summary>
        /// 预算
        /// </summary>
        Budget,
        /// <summary>
        /// 无效IP
        /// </summary>
        ExcludeIpList,
        /// <summary>
        /// 投放地域
        /// </summary>
        Regions,
        /// <summary>
        /// 点击次数
        /// </summary>
        Clicks,
        /// <summary>
        /// 展现次数
        /// </summary>
        Impressions,
        /// <summary>
        /// 总花费
        /// </summary>
        TotalCost,
        /// <summary>
        /// 点击率
        /// </summary>
        CTR,
        /// <summary>
        /// 每次点击费用
        /// </summary>
        CPC,

        Cost = 16,

        Cpc = 17,

        Ctr = 18,

        RegionTarget = 19
    }

    /// <summary>
    /// <see cref="FenvitorAdGroup"/>的属性名称
    /// </summary>
    public enum FenvitorAdGroupProperty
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
        /// 推广组名称
        /// </summary>
        Name,
        /// <summary>
        /// 启用/暂停。1-暂停，0-生效
        /// </summary>
        Pause,
        /// <summary>
        /// 出价
        /// </summary>
        Price,
        /// <summary>
        /// 合理性：0：合理；1：计划暂停；2：账户暂停
        /// </summary>
        Status,
        /// <summary>
        /// 否定关键词
        /// </summary>
        NegativeWords,
        /// <summary>
        /// 精确否定关键词
        /// </summary>
        ExactNegativeWords,
        /// <summary>
        /// 点击次数
        /// </summary>
        Clicks,
        /// <summary>
        /// 展现次数
        /// </summary>
        Impressions,
        /// <summary>
        /// 总花费
        /// </summary>
        TotalCost,
        /// <summary>
        /// 点击率
        /// </summary>
        CTR,
        /// <summary>
        /// 每次点击费用
        /// </summary>
        CPC,

        Clicks2Exposures = 13,

        Cost = 14,

        Exposures = 15,

        PricePerClick = 16
    }

    /// <summary>
    /// 推广组状态
    /// </summary>
    public enum FenvitorAdGroupStatus
    {
        /// <summary>
        /// 正常
        /// </summary>
        Eligible,
        /// <summary>
        /// 手动暂停
        /// </summary>
        Paused,
        /// <summary>
        /// 计划暂停
        /// </summary>
        CampaignPaused,
        Active,
        Unknown,
        Deleted,
        Available,

        Invalid = 7,

        Ok = 8
    }


    /// <summary>
    /// <see cref="FenvitorAd"/>的属性名称
    /// </summary>
    public enum FenvitorAdProperty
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
        /// 标题
        /// </summary>
        Title,
        /// <summary>
        /// 启用/暂停。1-暂停，0-生效
        /// </summary>
        Pause,
        /// <summary>
        /// 推广组状态
        /// </summary>
        FenvitorAdGroupStatus,
        /// <summary>
        /// 状态
        /// </summary>
        Status,
        /// <summary>
        /// 显示链接
        /// </summary>
        DisplayUrl,
        /// <summary>
        /// 目标连接
        /// </summary>
        DestinationUrl,
        /// <summary>
        /// 创意描述1
        /// </summary>
        Description1,
        /// <summary>
        /// 凤巢计划名称
        /// </summary>
        FenvitorCampaignName,
        /// <summary>
        /// 凤巢推广组名称
        /// </summary>
        FenvitorAdGroupName,
        /// <summary>
        /// 凤巢凤巢计划状态，1-暂停，0-生效
        /// </summary>
        FenvitorCampaignStatus,
        /// <summary>
        /// 点击次数
        /// </summary>
        Clicks,
        /// <summary>
        /// 展现次数
        /// </summary>
        Impressions,
        /// <summary>
        /// 总花费
        /// </summary>
        TotalCost,
        /// <summary>
        /// 点击率
        /// </summary>
        CTR,
        /// <summary>
        /// 点击价格，即每次点击费用
        /// </summary>
        CPC,

        AdGroupName = 17,

        AdGroupStatus = 18,

        CampaignName = 19,

        CampaignStatus = 20,

        Description = 21,

        IsPasuse = 22,

        IsPaused = 23,

        LinkUrl = 24,

        ParentAdGroupName = 25,

        ParentCampaignName = 26,

        ShowUrl = 27
    }

    /// <summary>
    /// 创意状态
    /// </summary>
    public enum FenvitorAdStatus
    {
        /// <summary>
        /// 配置成功
        /// </summary>
        Eligible,
        /// <summary>
        /// 暂停
        /// </summary>
        Paused,
        /// <summary>
        /// 审核中
        /// </summary>
        UnderReview,
        /// <summary>
        /// 审核中，但原版本仍可访问
        /// </summary>
        ChangeReview,
        /// <summary>
        /// 审核不通过
        /// </summary>
        Reject,
        Unauditted,
        Passed,
        NoPassed,
        Waiting,
        Deleted,

        Acitve = 10,

        AuditDenied = 11,

        Auditing = 12,

        Available = 13,

        Exhausted = 14,

        Pend = 15
    }
}
