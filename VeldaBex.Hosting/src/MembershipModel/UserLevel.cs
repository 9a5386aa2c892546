namespace VeldaBex.Hosting.MembershipModel
{
    /// <summary>
    /// 用户级别
    /// </summary>
    public enum UserLevel : byte
    {
        /// <summary>
        /// 系统管理员
        /// </summary>
        SysAdmin = 9,
        /// <summary>
        /// 经理
        /// </summary>
        Manager = 2,
        /// <summary>
        /// 组长
        /// </summary>
        Leader = 1,
        /// <summary>
        /// 成员
        /// </summary>
        Member = 0,
        Normal = 3
    }
}
