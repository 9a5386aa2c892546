using System;

namespace VeldaBex.Hosting.MembershipModel
{
    /// <summary>
    /// 功能
    /// </summary>
    [Flags]
    public enum Feature : byte
    {
        /// <summary>
        /// A byte leaves exactly 8 flag bits, and SearchWord at 128 uses the last one. Adding
        /// another feature needs a wider underlying type, which changes any stored values.
        /// </summary>
        None = 0,
        /// <summary>
        /// 允许添加账户
        /// </summary>
        AddAccount = 1,

        /// <summary>
        /// 允许添加转化
        /// </summary>
        AddConversion = 2,

        /// <summary>
        /// 允许给其他用户授权
        /// </summary>
        GrantAccess = 4,

        /// <summary>
        /// Bit 8 gates the ACI feature.
        /// </summary>
        ACI = 8,

        /// <summary>
        /// Bit 16 gates the AutoPosition feature.
        /// </summary>
        AutoPosition = 16,

        /// <summary>
        /// 编辑SEM对象权限
        /// </summary>
        EditSEMObject = 32,

        /// <summary>
        /// 管理账户权限，暂用于关闭编辑账户余额
        /// </summary>
        UpdateAccount = 64,

        /// <summary>
        /// 查询搜索词权限
        /// </summary>
        SearchWord = 128,

        /// <summary>
        /// Names the security and account-management code uses for the same bits.
        /// </summary>
        ArtProduce = AddAccount,
        AddAllSEMAccount = AddAccount,
        RecordPriceUpAndDown = AddConversion,
        Reverse = AutoPosition,
        PopshowVisible = EditSEMObject,
        UpdateAllAdvertiser = UpdateAccount
    }
}
