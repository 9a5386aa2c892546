using System;

namespace VeldaBex.Hosting.MembershipModel
{
    /// <summary>
    /// 功能
    /// </summary>
    [Flags]
    public enum SEMObjectOperation : byte
    {
        /// <summary>
        /// These are flags in a byte, so an operation set is stored as the OR of these values. For
        /// example, AddCampaign | SearchWord = 5.
        /// </summary>
        None = 0,
        /// <summary>
        /// 允许添加计划
        /// </summary>
        AddCampaign = 1,
        /// <summary>
        /// 取消50个数限制
        /// </summary>
        Unlimited = 2,
        /// <summary>
        /// 查询搜索词权限
        /// </summary>
        SearchWord = 4,
        /// <summary>
        /// The name the security code uses for AddCampaign.
        /// </summary>
        Create = AddCampaign,
    }
}
