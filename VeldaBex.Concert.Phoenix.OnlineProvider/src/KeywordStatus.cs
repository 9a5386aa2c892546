namespace VeldaBex.Concert.Phoenix.OnlineProvider
{
    /// <summary>
    /// 状态
    /// </summary>
    public enum KeywordStatus : int
    {
        /// <summary>
        /// 有效
        /// </summary>
        Eligible = 41,

        /// <summary>
        /// 暂停
        /// </summary>
        Paused = 42,

        /// <summary>
        /// 审核不通过
        /// </summary>
        Disapproved = 43,

        /// <summary>
        /// 无效
        /// </summary>
        InvalidSearch = 44,

        /// <summary>
        /// 待激活
        /// </summary>
        ToBeActivated = 45,

        /// <summary>
        /// 待审核
        /// </summary>
        UnderReview = 46,

        /// <summary>
        /// 搜索量较低
        /// </summary>
        LowSearchVolume = 47,

        /// <summary>
        /// 部分搜索无效
        /// </summary>
        InvalidPartSearch = 48,

        /// <summary>
        /// 移动搜索无效
        /// </summary>
        InvalidMobileSearch = 49,

        /// <summary>
        /// 计算机搜索无效
        /// </summary>
        InvalidPCSearch = 50,

        /// <summary>
        /// Service value 13
        /// </summary>
        CreativePaused = 61,

        /// <summary>
        /// Service value 14
        /// </summary>
        Suspend = 62,

        /// <summary>
        /// 无效
        /// </summary>
        Invalid = InvalidSearch,

        Limited = 63,

        LowMCPC = 64,

        ValidButPricingNeedsToBeImproved = 65,

        ValidPricedLow = 66,

        Declined = 67,

        EligibleCompeted = 68,

        EligibleDeactivated = 69,

        EligibleDestinationURLChanged = 70,

        EligibleDisplayURLChanged = 71,

        EligibleRedirectChanged = 72,

        EligibleRepaired = 73,

        Retrial = 74
    }
}
