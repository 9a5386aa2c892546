/*
 * Supplies an enum field's display name by using the stored text as a key into the security string
 * resources, and falls back to the stored text when the lookup returns null.
 */
using System;
using System.Text;

namespace VeldaBex.Concert.Security
{
    /// <summary>
    /// 枚举显示特性 - 应用到枚举字段上。设置此特性后，枚举字段的Description将会取自DisplayAttribute中的DisplayName属性。
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class EnumDisplayNameAttribute : System.ComponentModel.DisplayNameAttribute
    {
        /// <summary>
        /// 利用指定的显示名称初始化 EnumDisplayNameAttribute 类的新实例。
        /// </summary>
        /// <param name="displayName">显示在说明位置的文本。</param>
        public EnumDisplayNameAttribute(string displayName)
            : base(displayName)
        {
        }

        /// <summary>
        /// 已重写。获取为此 EnumDisplayNameAttribute 实例指定的显示名称。
        /// </summary>
        public override string DisplayName
        {
            get
            {
                string result = base.DisplayName;
                // A key with no resource entry makes GetString return null here, so the raw
                // constructor argument is shown unchanged.
                return (StringManagement.Security.SR.GetString(result) ?? result);
            }
        }
    }
}
