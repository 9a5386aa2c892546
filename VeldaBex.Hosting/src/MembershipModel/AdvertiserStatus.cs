namespace VeldaBex.Hosting.MembershipModel
{
    /// <summary>
    /// 广告客户状态
    /// </summary>
    public enum AdvertiserStatus : byte
    {
        /// <summary>
        /// 未审核
        /// </summary>
        NotApproved = 0,
        /// <summary>
        /// 激活
        /// </summary>
        Activated = 1,
        /// <summary>
        /// 冻结
        /// </summary>
        Inactivated = 2
    }
}
