/*
 * Handles keyword text in which '{' and '}' mark wildcard sections and '^' is the enter character.
 * The public methods trim the input and then do one of three things: strip every '^', strip or
 * rewrite the braces around each section, or test whether any non-empty section holds '^'. All
 * brace work goes through GetBracePairIndex. Its callers cut the string after each pair's '}' and
 * search again, so sections are handled left to right.
 */
using System;
using System.Collections.Generic;
using System.Text;
using VeldaBex.Concert.StringManagement;

namespace VeldaBex.Concert.Phoenix.PhoenixManagementObjects
{
    #region Baidu Syntax Utilty

    public static class PhoenixSyntaxUtility
    {
        private static Predicate<string> IsWordInWildcard = delegate(string item)
        {
            return item.Contains("^");
        };

        /// <summary>
        /// Only text inside braces is checked: '{a^b}c' gives true, while 'a^{b}' gives false.
        /// </summary>
        public static bool IsEnterCharInWildcard(string s)
        {
            if (string.IsNullOrEmpty(s))
                return false;
            else
                return GetWildcardSection(s).Exists(IsWordInWildcard);
        }

        public static string TrimEnter(string s)
        {
            if (string.IsNullOrEmpty(s))
                return string.Empty;
            else
                return InternalReplaceEnter(s.Trim());
        }

        /// <summary>
        /// '^' is removed before the braces are handled, so '{^}' becomes '{}' and is then dropped
        /// as an empty section.
        /// </summary>
        public static string TrimWildcardAndEnter(string s)
        {
            if (string.IsNullOrEmpty(s))
                return string.Empty;
            s = InternalReplaceEnter(s.Trim());
            if (string.IsNullOrEmpty(s))
                return string.Empty;
            return TrimWildcard(s);
        }

        public static string TrimWildcard(string s)
        {
            return ReplaceWildcard(s, string.Empty, string.Empty, true);
        }

        public static string ReplaceWildcard(string s, string newLeft, string newRight, bool ignoreEmpty)
        {
            if (string.IsNullOrEmpty(s))
                return string.Empty;
            else
                return InternalReplaceWildcard(s.Trim(), newLeft, newRight, ignoreEmpty);
        }

        private static string InternalReplaceEnter(string s)
        {
            return s.Replace("^", "");
        }

        /// <summary>
        /// With '[' and ']' as the new markers and ignoreEmpty false, 'a{b}c{}d' becomes
        /// 'a[b]c[]d'. With ignoreEmpty true it becomes 'a[b]cd'. Text outside any pair, including
        /// unmatched braces, is copied unchanged.
        /// </summary>
        private static string InternalReplaceWildcard(string s, string newLeft, string newRight, bool ignoreEmpty)
        {
            int left;
            int right;
            int len;
            StringBuilder content = new StringBuilder(s.Length * 2);
            while (GetBracePairIndex(s, out left, out right))
            {
                if (left != 0)
                    content.Append(s.Substring(0, left));
                len = right - 1 - left;
                if (!ignoreEmpty || len != 0)
                    content.Append(newLeft).Append(s.Substring(left + 1, len)).Append(newRight);
                if (s.Length == right)
                    break;
                s = s.Substring(right + 1);
            }
            content.Append(s);
            return content.ToString();
        }

        private static List<string> GetWildcardSection(string s)
        {
            int left;
            int right;
            int len;
            List<string> result = new List<string>();

            while (GetBracePairIndex(s, out left, out right))
            {
                len = right - 1 - left;
                if (len != 0)
                    result.Add(s.Substring(left + 1, len));
                if (s.Length == right)
                    break;
                s = s.Substring(right + 1);
            }

            return result;
        }

        /// <summary>
        /// Tracks a running span. The first call (preLeft -1) records (2,5) and returns false. A
        /// call with (3,7) overlaps, so preRight becomes 7 and the result is false. A call with
        /// (9,10) starts after 7, so it returns true and leaves the span unchanged.
        /// </summary>
        private static bool IsNewPair(ref int preLeft, ref int preRight, int left, int right)
        {
            if (preLeft == -1)
            {
                preLeft = left;
                preRight = right;
                return false;
            }

            if (left > preRight)
                return true;

            // left < preRight
            preRight = right;
            return false;
        }

        /// <summary>
        /// Pairs the first '{' with the first '}' after it, so nesting is not tracked: in '{a{b}c}'
        /// the section is 'a{b'. Returns false when there is no '{' or the last '}' comes before
        /// it.
        /// </summary>
        private static bool GetBracePairIndex(string s, out int left, out int right)
        {
            // 找到最左边的左括号的Index
            left = s.IndexOf("{");
            // 最右边的右括号的Index < 左括号的Index, 则返回null
            right = s.LastIndexOf("}");
            if (left == -1 || right < left)
                return false;

            right = 0;
            while (left != -1)
            {
                // 右括号的Index
                right = s.IndexOf("}", right + 1);
                // 如果左小于右, 则认为该括号对可能成功, 返回
                if (left < right)
                    return true;
            }
            return false;
        }
    }
    #endregion
}
