namespace VeldaBex.Concert.Phoenix.OnlineProvider
{
    /// <summary>
    /// 创意状态
    /// </summary>
    public enum AdStatus : int
    {
        /// <summary>
        /// 有效
        /// </summary>
        Eligible = 51,

        /// <summary>
        /// 创意暂停
        /// </summary>
        CreativePaused = 52,

        /// <summary>
        /// 审核不通过
        /// </summary>
        Disapproved = 53,

        /// <summary>
        /// 待生效
        /// </summary>
        ToBeActivated = 54,

        /// <summary>
        /// 待审核
        /// </summary>
        UnderReview = 55,

        EligibleRestricted = 56,

        NotEligibleDeclined = 57,

        PartnerToBeActivated = 58,

        PartnerUnderReview = 59
    }
}
