namespace VeldaBex.Hosting.MembershipModel
{
    /// <summary>
    /// The values are stored as a byte. Keep them stable because they may be persisted.
    /// </summary>
    public enum UserType : byte
    {
        /// <summary>
        /// 技术员
        /// </summary>
        Technicist = 0,
        /// <summary>
        /// 搜索引擎营销经理
        /// </summary>
        SMA = 1,
        /// <summary>
        /// 客户
        /// </summary>
        Customer = 2,
        Advertiser = 3
    }
}
