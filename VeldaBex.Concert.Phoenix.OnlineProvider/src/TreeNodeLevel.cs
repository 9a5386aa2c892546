namespace VeldaBex.Concert.Phoenix.OnlineProvider
{
    /// <summary>
    /// 树节点级别
    /// </summary>
    public enum TreeNodeLevel
    {
        /// <summary>
        /// 账户级别
        /// </summary>
        Account = 0,

        /// <summary>
        /// 计划级别
        /// </summary>
        Campaign = 1,

        /// <summary>
        /// 单元级别
        /// </summary>
        Adgroup = 2
    }
}
