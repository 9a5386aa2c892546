/*
 * Cleans ad text for Phoenix and measures text in GB2312 bytes. Keyword placeholders are
 * regex-matched, with TrimAd stripping the braces of each "{...}" and ConvertToPhoenixAd rewriting
 * "{keyword:...}" to "{...}". MatchEvaluator callbacks do the per-match rewriting. The encoding
 * helpers turn character positions and lengths into GB2312 byte counts, where each Chinese
 * character counts as two bytes.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;

namespace VeldaBex.Concert.Phoenix.PhoenixManagementObjects
{
    /// <summary>
    /// phoenix Enterprise 系统工具
    /// </summary>
    public static class PhoenixUtility
    {
        #region keyword 关键字
        /// <summary>
        /// These regexes are built from consts declared below; consts are compile-time values, so
        /// the field order does not matter.
        /// </summary>
        private static Regex keywordMatchRegex = new Regex(keywordMatch, RegexOptions.Compiled);
        private static Regex fromKeywordMatchRegex = new Regex(fromKeywordMatch, RegexOptions.IgnoreCase | RegexOptions.Compiled);
        private static Regex keywordPattenRegex = new Regex(keywordPatten, RegexOptions.IgnoreCase | RegexOptions.Compiled);
        private static Regex fromKeywordPattenRegex = new Regex(fromKeywordPatten, RegexOptions.IgnoreCase | RegexOptions.Compiled);
        private static Regex emptyKeywordPattenRegex = new Regex(emptyKeywordPatten, RegexOptions.Compiled);
        public const string keywordMatch = "{";
        public const string keywordMatchEnd = "}";
        private const string keywordPatten = @"\{.*?\}";
        private const string fromKeywordMatch = @"{keyword:";
        private const string fromKeywordMatchEnd = @"}";
        private const string fromKeywordPatten = @"\{keyword\:.*?\}";
        private const string emptyKeywordPatten = @"\{\}";
        //百度推广特有:
        public const string EnterMark = "^";
        public const int PhoenixAdTitleEnterLimitIndex = 28;
        public const int PhoenixAdDes1EnterLimitIndex = 40;

        /// <summary>
        /// 转换广告到Phxoenix上传的广告类型包括标题，描述1
        /// </summary>
        /// <param name="headline">广告宣传语</param>
        /// <returns>去除关键字之后的广告内容</returns>
        public static string TrimAd(string headline)
        {
            string result = headline;

            // A headline with no "{...}" takes the else branch. It gives the same result as the
            // regex path, since only "^" is removed. Example: "买{鲜花}^快" becomes "买鲜花快". A null
            // headline throws from IsMatch.
            if (keywordPattenRegex.IsMatch(headline))
            {
                result = keywordPattenRegex.Replace(headline, ReplaceKeyword);
            }
            else
            {
                return headline.ToString().Replace(EnterMark, string.Empty);
            }
            return result.Replace(EnterMark, string.Empty);
        }

        /// <summary>
        /// 转换广告到Phxoenix上传的广告类型包括标题，描述1
        /// </summary>
        /// <param name="headline">广告宣传语</param>
        /// <param name="isReplaceEnterMark">Phoenix 标记</param>
        /// <returns>去除关键字之后的广告内容</returns>
        public static string TrimAd(string headline, bool isReplaceEnterMark)
        {
            string result = headline;

            if (keywordPattenRegex.IsMatch(headline))
            {
                result = keywordPattenRegex.Replace(headline, ReplaceKeyword);
            }
            else
            {
                // With isReplaceEnterMark false, "^" marks are kept and only the braces are
                // stripped.
                if (isReplaceEnterMark==false)
                {
                    return headline.ToString();
                }
                return headline.Replace(EnterMark, string.Empty).ToString();
            }
            if (isReplaceEnterMark == false)
            {
                return result;
            }
            return result.Replace(EnterMark, string.Empty); ;
        }

        /// <summary>
        /// 判断是否有关键字 ({}) 空
        /// </summary>
        /// <param name="checkString">要检查的字符串</param>
        /// <returns>True 存在关键字{}</returns>
        public static bool IsAdEmptyKeyword(string checkString)
        {
            // This is true only for an adjacent "{}" pair; "{ }" does not match.
            return emptyKeywordPattenRegex.IsMatch(checkString);
        }

        /// <summary>
        /// 广告关键字替换方法
        /// </summary>
        /// <param name="match">替换类型</param>
        /// <returns>替换字符</returns>
        public static string ReplaceKeyword(Match match)
        {
            // Every "{" and "}" inside the lazy match is removed. Because the pattern stops at the
            // first "}", "{a{b}" is one match and becomes "ab". As "." does not cross a newline,
            // braces on different lines are left alone.
            return keywordMatchRegex.Replace(match.ToString(), string.Empty).Replace(keywordMatchEnd, string.Empty);
        }

        /// <summary>
        /// 转换从内网平台导出的广告类型(内网关键字格式) 为外网可以识别的关键字
        /// 转换{keyword:"我是测试Keyword"} -->{我是测试Keyword}
        /// </summary>
        /// <param name="headline">广告宣传语</param>
        /// <returns>phoenix 服务器功能识别的关键字格式</returns>
        public static string ConvertToPhoenixAd(string headline)
        {
            string result = headline;

            // IsMatch only looks for "{keyword:", ignoring case. If no closing "}" follows it, the
            // Replace below finds nothing and the text is returned unchanged.
            if (fromKeywordMatchRegex.IsMatch(headline))
            {
                result = fromKeywordPattenRegex.Replace(headline, ReplaceKeywordPatten);
            }
            else
            {
                return headline.ToString();
            }
            return result;
        }

        /// <summary>
        /// 关键字转换方法 转换{keyword:"我是测试Keyword"} -->{我是测试Keyword}
        /// </summary>
        /// <param name="match">匹配的{keyword:"我是测试Keyword"}</param>
        /// <returns>返回{我是测试Keyword}</returns>
        public static string ReplaceKeywordPatten(Match match)
        {
            // Only the "{keyword:" prefix is replaced, so "{keyword:鲜花}" becomes "{鲜花}" with the
            // closing brace kept.
            return fromKeywordMatchRegex.Replace(match.ToString(), keywordMatch);
        }
        #endregion

        #region PhoenixWSEncoding

        #region StringInfo Replace Count

        public static readonly Encoding PhoenixEncoding = Encoding.GetEncoding("GB2312");

        /// <summary>
        /// 替换指定GB字符串编码 转为PhoenixEncoding 的字节大小
        /// </summary>
        public static int GetPhenixEncodingIndexOf(string value, string findMark)
        {
            // A found index above 0 becomes the GB2312 byte length of the text before it. Example:
            // in "中a^" the char index 2 becomes 3 bytes. Index 0 and the not-found -1 are returned
            // as they are.
            var baseIndex = value.IndexOf(findMark);

            return baseIndex > 0 ?
                PhoenixEncoding.GetByteCount(value.Substring(0, baseIndex)) : baseIndex;
        }

        /// <summary>
        /// 替换指定GB字符串编码 转为PhoenixEncoding 的字节大小
        /// </summary>
        public static int GetPhenixEncodingLastIndexOf(string value, string findMark)
        {
            // This works like the method above but uses the last occurrence, so for "中^中^" the
            // char index 3 becomes 5 bytes.
            var baseIndex = value.LastIndexOf(findMark);
            return baseIndex > 0
                       ? PhoenixEncoding.GetByteCount(value.Substring(0, baseIndex))
                       : baseIndex;
        }

        
        /// <summary>
        /// 获取字符串按PhoenixEncoding 编码的字节数
        /// </summary>
        public static int GetPhoenixEncodingCount(string value)
        {
            // This gives the total GB2312 bytes, so "中a" counts as 3.
            return PhoenixEncoding.GetByteCount(value);
        }

        #endregion

        #endregion
    }
}
