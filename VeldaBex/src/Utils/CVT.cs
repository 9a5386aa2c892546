/*
 * Static helpers that convert a value to a requested type through its string form and map ASCII
 * characters to and from their full-width forms.
 */
using System;

namespace VeldaBex.Utils
{
    public sealed class CVT
    {
        /// <summary>
        /// 获取指定对象转换为特定类型后的值。
        /// </summary>
        /// <typeparam name="T">指定类型。</typeparam>
        /// <param name="obj">指定对象。</param>
        /// <returns>返回转换后的值。</returns>
        public static T GetValue<T>(object obj)
        {
            // Every input goes through its string form, so the conversion is Convert.ChangeType
            // from a string using the current culture; GetValue<int>("42") gives 42.
            string str = obj is string ? (obj as string) : obj.ToString();
            // Empty text gives default(T), such as 0 for int and false for bool.
            if (String.IsNullOrEmpty(str))
                return default(T);
            if (typeof(T) == typeof(bool))
            {
                // For bool, '1' and '0' are accepted alongside the 'True'/'False' text that
                // Convert handles; other text such as 'yes' falls through and throws
                // FormatException.
                if (str == "1")
                    return (T)Convert.ChangeType("true", typeof(T));
                else if (str == "0")
                    return (T)Convert.ChangeType("false", typeof(T));
            }
            return (T)Convert.ChangeType(str, typeof(T));
        }

        #region 静态方法

        /// <summary>
        /// 把半角转换为全角
        /// </summary>
        /// <param name="input">输入原文</param>
        /// <returns>全角字符串</returns>
        public static string ToSBC(string input)
        {
            //半角转全角： 
            char[] c = input.ToCharArray();
            for (int i = 0; i < c.Length; i++)
            {
                // Space (32) maps to the ideographic space U+3000 (12288).
                if (c[i] == 32)
                {
                    c[i] = (char)12288;
                    continue;
                }
                // Other characters from 33 to 126 move by 65248, e.g. 'A' 65 becomes 65313.
                if (c[i] > 32 && c[i] < 127)
                    c[i] = (char)(c[i] + 65248);
            }

            return new string(c);
        }

        /// <summary>
        /// 把全角转换为半角
        /// </summary>
        /// <param name="input">输入原文</param>
        /// <returns>半角字符串</returns>
        public static string ToDBC(string input)
        {
            //全角转半角： 
            char[] c = input.ToCharArray();
            for (int i = 0; i < c.Length; i++)
            {
                if (c[i] == 12288)
                {
                    c[i] = (char)32;
                    continue;
                }
                // Reverses ToSBC: 12288 becomes a space and 65281 to 65374 drop by 65248, so 65313
                // returns to 'A' (65); all other characters are left unchanged.
                if (c[i] > 65280 && c[i] < 65375)
                    c[i] = (char)(c[i] - 65248);
            }

            return new string(c);
        }
        #endregion
    }
}
