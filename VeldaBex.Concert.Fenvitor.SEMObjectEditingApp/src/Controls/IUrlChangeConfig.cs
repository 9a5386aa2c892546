using System;
using System.Collections.Generic;

namespace VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.Controls
{
    /// <summary>
    /// URL变更的类型
    /// </summary>
    [Flags]
    public enum UrlChangeType
    {
        /// <summary>
        /// 变更等于替换
        /// </summary>
        Replace = 0x01,
        /// <summary>
        /// 变更等于追加
        /// </summary>
        Append = 0x02,
        /// <summary>
        /// 变更等于二域删除
        /// </summary>
        Delete = 0x04,
        /// <summary>
        /// 变更等于参数删除
        /// </summary>
        DeleteParam = 0x08,
        None = 0,
        All = Replace | Append | Delete | DeleteParam,
    }

    /// <summary>
    /// 二域变更配置
    /// </summary>
    public interface IUrlChangeConfig
    {
        /// <summary>
        /// 变更类型
        /// </summary>
        UrlChangeType ChangeType { get; }
        /// <summary>
        /// 变更文本
        /// </summary>
        string ChangeText { get; }
        /// <summary>
        /// 查找的属性
        /// </summary>
        IEnumerable<string> Properties { get; }
    }
}
