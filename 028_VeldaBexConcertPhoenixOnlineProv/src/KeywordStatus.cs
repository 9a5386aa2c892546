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
        LowSearchVolume = 47
    }
}
