/*
 * Parses brace-delimited replacement sections and the caret line-break mark in ad text. The public
 * methods trim the input, strip every '^', rewrite each {...} section, or report whether a section
 * holds a caret; null or empty input gives false or an empty string. All brace handling rests on
 * GetBracePairIndex, which finds the first '{' and the first '}' after it. InternalReplaceWildcard
 * and GetWildcardSection repeatedly take that pair and continue on the text after the '}', so
 * sections are handled left to right and never nest.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace VeldaBex.Concert.Fenvitor.FenvitorManagementObjects
{
    /// <summary>
    /// 来往后台标签的解析类.
    /// 1.系统保留标签(即{1}), 输出来往时，不能改变，亦不用考虑其具体个数和顺序
    /// 2.用户自定义标签，可以使用，用户在添加时对其合法性进行检验，并用于前端输入判断
    /// </summary>
    public static class FenvitorSyntaxUtility
    {
        /// <summary>
        /// 判断是否有换行符
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static bool IsEnterCharInWildcard(string s)
        {
            if (string.IsNullOrEmpty(s))
            {
                return false;
            }
            // Only carets inside a brace section count: "a^{b}" gives the sections ["b"] and so
            // false, while "{a^b}" gives true.
            return GetWildcardSection(s).Exists(item => item.Contains("^"));
        }

        /// <summary>
        /// 替换换行符
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static string TrimEnter(string s)
        {
            if (string.IsNullOrEmpty(s))
            {
                return string.Empty;
            }
            // Trimming happens before the carets are removed, so "^ a" comes back as " a" with its
            // space kept.
            return InternalReplaceEnter(s.Trim());
        }

        /// <summary>
        /// 过滤替换符和换行符
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static string TrimWildcardAndEnter(string s)
        {
            if (string.IsNullOrEmpty(s))
            {
                return string.Empty;
            }
            s = InternalReplaceEnter(s.Trim());
            // A string made only of carets, such as "^^", is empty at this point and returns
            // early.
            if (string.IsNullOrEmpty(s))
            {
                return string.Empty;
            }
            // TrimWildcard trims again, so spaces exposed by removing carets are dropped here,
            // unlike in TrimEnter.
            return TrimWildcard(s);
        }

        /// <summary>
        /// 过滤替换符和换行符并且不过滤掉{}号。比如：{',',Id[0,2]}，换行后为【<br></br>，Id[0，2]】
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static string TrimWildcardAndEnterWithOutKuohao(string s)
        {
            if (string.IsNullOrEmpty(s))
            {
                return string.Empty;
            }
            s = InternalReplaceEnter(s.Trim());
            if (string.IsNullOrEmpty(s))
            {
                return string.Empty;
            }
            // The result is the same as TrimEnter's: braces and their contents are left untouched.
            return s;
        }

        /// <summary>
        /// 去除替换符
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static string TrimWildcard(string s)
        {
            // Empty newLeft and newRight with ignoreEmpty drop the braces and keep their contents,
            // so "a{X}b{}c" becomes "aXbc".
            return ReplaceWildcard(s, string.Empty, string.Empty, true);
        }

        /// <summary>
        /// (1) 替换替换符，如下所示：
        /// 一月份特惠，帮您<font color="#00A95F"><B>{Id[32]}</B></font>站点获得更好流量！
        /// ==>
        /// newLeft={Id[
        /// newRight=]}
        /// ignoreEmpty=true
        /// s.TrimWildcard= 一月份特惠，帮您{Id[32]}站点获得更好流量！
        /// </summary>
        /// <param name="s"></param>
        /// <param name="newLeft"></param>
        /// <param name="newRight"></param>
        /// <param name="ignoreEmpty">忽略空替换符</param>
        /// <returns></returns>
        public static string ReplaceWildcard(string s, string newLeft, string newRight, bool ignoreEmpty)
        {
            if (string.IsNullOrEmpty(s))
            {
                return string.Empty;
            }
            return InternalReplaceWildcard(s.Trim(), newLeft, newRight, ignoreEmpty);
        }

        private static string InternalReplaceEnter(string s)
        {
            // Removes every caret wherever it stands, not only inside braces.
            return s.Replace("^", string.Empty);
        }

        private static string InternalReplaceWildcard(string s, string newLeft, string newRight, bool ignoreEmpty)
        {
            int leftIndex;
            int rightIndex;
            StringBuilder sb = new StringBuilder(s.Length * 2);
            // Each pass consumes the text up to and including the next '}' that follows a '{'. s
            // then holds only the unprocessed rest, which is appended once no pair remains,
            // including any '{' with no closing '}'.
            while (GetBracePairIndex(s, out leftIndex, out rightIndex))
            {
                //保留前一替换符之后，当前替换符之前的内容
                if (leftIndex != 0)
                {
                    sb.Append(s.Substring(0, leftIndex));
                }
                // Number of characters strictly between the braces; 0 for "{}".
                int length = rightIndex - 1 - leftIndex;
                //替换替换符，并忽略空的替换符
                if (!(ignoreEmpty && length == 0))
                {
                    // With "[" and "]", "a{X}b{}c" becomes "a[X]bc" when ignoreEmpty is true and
                    // "a[X]b[]c" when it is false.
                    sb.Append(newLeft).Append(s.Substring(leftIndex + 1, length)).Append(newRight);
                }
                //s字符串用完
                if (s.Length == rightIndex)
                {
                    break;
                }
                s = s.Substring(rightIndex + 1);
            }
            sb.Append(s);
            return sb.ToString();
        }

        private static List<string> GetWildcardSection(string s)
        {
            int leftIndex;
            int rightIndex;
            List<string> list = new List<string>();
            while (GetBracePairIndex(s, out leftIndex, out rightIndex))
            {
                int length = rightIndex - 1 - leftIndex;
                if (length != 0)
                {
                    // Sections are collected in text order, and empty ones such as "{}" are left
                    // out.
                    list.Add(s.Substring(leftIndex + 1, length));
                }
                if (s.Length == rightIndex)
                {
                    break;
                }
                s = s.Substring(rightIndex + 1);
            }
            return list;
        }

        private static bool IsNewPair(ref int preLeft, ref int preRight, int left, int right)
        {
            //第一组
            if (preLeft == -1)
            {
                preLeft = left;
                preRight = right;
                return false;
            }
            if (left <= preRight)
            {
                preRight = right;
                return false;
            }
            return true;
        }

        private static bool GetBracePairIndex(string s, out int left, out int right)
        {
            left = s.IndexOf("{");
            right = s.LastIndexOf("}");
            // Stops when there is no '{', or when every '}' lies before the first '{'. Passing
            // this check means a '}' after left exists, so the loop below always finds one.
            if ((left == -1) || (right < left))
            {
                return false;
            }
            right = 0;
            while (left != -1)
            {
                // Walks the '}' positions from index 1 on until one lies after left. For "}{a}"
                // right ends at 3; for "{a{b}c}" it ends at 4, making "a{b" a single section.
                right = s.IndexOf("}", right + 1);
                if (left < right)
                {
                    return true;
                }
            }
            return false;
        }

    }

}
