namespace VeldaBex.Hosting.MembershipModel
{
    /// <summary>
    /// 操作权限
    /// </summary>
    public enum Permission : byte
    {
        /// <summary>
        /// 硕士/管理员:读、写、授权
        /// </summary>
        Administrator = 0,

        /// <summary>
        /// 学士/操作员:读、写
        /// </summary>
        Operator = 1,

        /// <summary>
        /// 查阅者/质检员:读
        /// </summary>
        Inspector = 2,

        /// <summary>
        /// 禁止
        /// </summary>
        Denied = 4,

        None = 8
    }
}
