namespace VeldaBex.Concert.Phoenix.OnlineProvider
{
    /// <summary>
    /// 推广单元状态
    /// </summary>
    public enum AdgroupStatus : int
    {
        /// <summary>
        /// 有效
        /// </summary>
        Eligible = 31,

        /// <summary>
        /// 推广单元暂停
        /// </summary>
        AdgroupsPaused = 32,

        /// <summary>
        /// 推广计划暂停
        /// </summary>
        CampaignPaused = 33,

        Active = 34,

        Deleted = 35,

        InActive = 36
    }
}
