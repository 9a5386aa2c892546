namespace VeldaBex.Concert.Phoenix.OnlineProvider
{
    /// <summary>
    /// 推广计划状态
    /// </summary>
    public enum CampaignStatus : int
    {
        /// <summary>
        /// 有效
        /// </summary>
        Eligible = 21,

        /// <summary>
        /// 待售后确认
        /// </summary>
        Pending = 22,

        /// <summary>
        /// 暂停
        /// </summary>
        Paused = 23,

        /// <summary>
        /// 推广计划预算用完下线
        /// </summary>
        CampaignBudgetHasRunOut = 24,

        /// <summary>
        /// 账户预算用完下线
        /// </summary>
        AccountBudgetHasRunOut = 25,

        Active = 26,

        All = 27,

        Deleted = 28,

        InActive = 29,

        OutDated = 30
    }
}
