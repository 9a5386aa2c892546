/*
 * String extension helpers for URL encoding and for decoding text that arrives either
 * percent-encoded or with backslash-u escapes.
 */
using System;
using System.ComponentModel.Design;
using System.Diagnostics.Contracts;
using System.Text.RegularExpressions;

namespace VeldaBex.Concert.Fenvitor.EvriTo
{
    /// <summary>
    /// 通用的用法 请引用这个dll
    /// </summary>
    public static class StringUtil
    {
        private static readonly Regex unicodeChar = new Regex(@"\\u([0-9A-F]{4})", RegexOptions.IgnoreCase);
        private static readonly Regex urlChar = new Regex(@"%[0-9A-F]{2}", RegexOptions.IgnoreCase);

        /// <summary>
        /// url编码
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string Urlncode(this string str)
        {
            return System.Web.HttpUtility.UrlEncode(str);
        }

        /// <summary>
        /// unicode url汉字解码
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string Decode(this string str)
        {
            // Both null and empty input return an empty string.
            if (string.IsNullOrEmpty(str))
            {
                return string.Empty;
            }

            // A single %XX anywhere sends the whole string through percent-decoding, so mixed
            // input keeps its backslash-u escapes untouched. For example, "a%20b" becomes "a b".
            if (urlChar.IsMatch(str))
            {
                return Uri.UnescapeDataString(str);
            }
            else
            {
                return unicodeChar.Replace(
                    str,
                    match => ((char)int.Parse(match.Groups[1].Value, System.Globalization.NumberStyles.HexNumber))
                                 .ToString());
            }

        }
    }
}
