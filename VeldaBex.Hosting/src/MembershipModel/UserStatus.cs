namespace VeldaBex.Hosting.MembershipModel
{
    /// <summary>
    /// 用户状态
    /// </summary>
    public enum UserStatus : byte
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
        Inactivated = 2,
    }
}
