/*
 * Helpers for ad text: removing or rewriting brace placeholders with precompiled regular
 * expressions, removing the '^' line-break mark, measuring text and positions in GB2312 bytes, and
 * supplying a cached default weekly schedule. TrimAd removes the braces of every {...} section and
 * keeps what was inside. ConvertToSogouAd turns each {keyword:...} section into a plain {...}
 * section. The GetSogou methods convert a character position into a GB2312 byte offset. The regex
 * fields are built once, in the type's static initialization, from the constant patterns declared
 * below them.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

namespace VeldaBex.Concert.Fenvitor.FenvitorManagementObjects
{
    /// <summary>
    /// 帮助类
    /// </summary>
    public static class FenvitorUtility
    {
        #region 私有变量

        /// <summary>
        /// keywordMatch is a lone '{', which .NET reads as a literal brace, so this regex matches
        /// every opening brace.
        /// </summary>
        private static Regex keywordMatchRegex = new Regex(keywordMatch, RegexOptions.Compiled);
        private static Regex fromKeywordMatchRegex = new Regex(fromKeywordMatch, RegexOptions.Compiled | RegexOptions.IgnoreCase);
        /// <summary>
        /// The lazy .*? makes each match end at the first '}' after its '{', so "{a}x{b}" gives two
        /// matches, not one. Because '.' does not match a newline, a section spanning lines is not
        /// matched.
        /// </summary>
        private static Regex keywordPattenRegex = new Regex(keywordPatten, RegexOptions.Compiled | RegexOptions.IgnoreCase);
        private static Regex fromKeywordPattenRegex = new Regex(fromKeywordPatten, RegexOptions.Compiled | RegexOptions.IgnoreCase);
        private static Regex emptyKeywordPattenRegex = new Regex(emptyKeywordPatten, RegexOptions.Compiled);

        #endregion

        #region 标签变量

        /// <summary>
        /// 匹配标签
        /// </summary>
        public const string keywordMatch = "{";
        /// <summary>
        /// 匹配结尾标签
        /// </summary>
        public const string keywordMatchEnd = "}";
        /// <summary>
        /// 匹配标签格式
        /// </summary>
        private const string keywordPatten = @"\{.*?\}";

        /// <summary>
        /// 匹配文本中{keyword:和匹配{keyword:
        /// </summary>
        private const string fromKeywordMatch = "{keyword:";
        /// <summary>
        /// 匹配文本中{keyword:和匹配{keyword:结尾标签
        /// </summary>
        private const string fromKeywordMatchEnd = "}";

        /// <summary>
        /// 匹配文本中{keyword:和匹配{keyword:规则
        /// </summary>
        private const string fromKeywordPatten = @"\{keyword\:.*?\}";

        /// <summary>
        /// 匹配文本中{}空标签的规则
        /// </summary>
        private const string emptyKeywordPatten = @"\{\}";

        #endregion 标签变量

        #region 客户端联系人描述文件中参数用到,目前来往客回车换行符使用^

        /// <summary>
        /// 描述中回车换行符号
        /// </summary>
        public const string EnterMark = "^";

        /// <summary>
        /// 创意标题中回车换行符的位置限制
        /// </summary>
        public const int SogouAdTitleEnterLimitIndex = 28;

        /// <summary>
        /// 创意描述1中回车换行符的位置限制
        /// </summary>
        public const int SogouAdDes1EnterLimitIndex = 40;

        #endregion

        #region 数据验证类公共方法

        /// <summary>
        /// 凤巢编码集
        /// </summary>
        public readonly static Encoding SogouEncoding = Encoding.GetEncoding("GB2312");

        #endregion 数据验证类公共方法

        #region 删除广告@关键词占位符

        /// <summary>
        /// 创意描述关键词替换
        /// </summary>
        /// <param name="headline"></param>
        /// <returns></returns>
        public static string TrimAd(string headline)
        {
            return TrimAd(headline, true);
        }
        public static string TrimAd(string headline, bool isReplaceEnterMark)
        {
            var h = headline;
            // headline must not be null, since Regex.IsMatch throws ArgumentNullException for null
            // input.
            if (keywordPattenRegex.IsMatch(headline))
            {
                // Each matched section loses its braces: "Buy {shoes} now" becomes "Buy shoes
                // now", and "{}" disappears.
                h = keywordPattenRegex.Replace(headline, ReplaceKeyword);
            }
            else
            {
                // With no brace section present, only the caret removal applies, and only if
                // requested.
                return isReplaceEnterMark ? headline.Replace(EnterMark, string.Empty).ToString() : headline.ToString();
            }
            //是否替换无效回车换行符
            return isReplaceEnterMark ? h.Replace(EnterMark, string.Empty) : h;
        }

        /// <summary>
        /// 判断文本是否为搜狗的空替换标记{}
        /// </summary>
        /// <param name="checkString"></param>
        /// <returns></returns>
        public static bool IsAdEmptyKeyword(string checkString)
        {
            // Matches "{}" anywhere in the text, so "a{}b" counts as well as a string that is
            // exactly "{}".
            return emptyKeywordPattenRegex.IsMatch(checkString);
        }

        /// <summary>
        /// 凤巢创意关键词替换
        /// </summary>
        /// <param name="match"></param>
        /// <returns></returns>
        public static string ReplaceKeyword(Match match)
        {
            // Removes every '{' in the match, then every '}'. Since a match runs to the first '}',
            // "{a{b}" gives "ab".
            return keywordMatchRegex.Replace(match.ToString(), string.Empty).Replace(keywordMatchEnd, string.Empty);
        }

        #endregion

        #region 搜狗关键词匹配替换

        /// <summary>
        /// 在创意描述中匹配{keyword:*}
        /// </summary>
        /// <param name="headline"></param>
        /// <returns></returns>
        public static string ConvertToSogouAd(string headline)
        {
            var h = headline;
            // The check ignores case, so "{Keyword:" and "{KEYWORD:" sections are rewritten too.
            if (fromKeywordMatchRegex.IsMatch(headline))
            {
                // Each section keeps its closing brace and only its prefix changes, so
                // "{keyword:shoes}" becomes "{shoes}".
                h = fromKeywordPattenRegex.Replace(headline, ReplaceKeywordPatten);
            }
            else
            {
                return headline.ToString();
            }
            return h;
        }

        /// <summary>
        /// 凤巢对关键词占位符替换
        /// </summary>
        /// <param name="match"></param>
        /// <returns></returns>
        public static string ReplaceKeywordPatten(Match match)
        {
            // keywordMatch is used here as replacement text, not as a pattern, so the prefix
            // becomes a bare '{'.
            return fromKeywordMatchRegex.Replace(match.ToString(), keywordMatch);
        }

        #endregion

        #region 获取凤巢utf8编码数据

        /// <summary>
        /// 获取搜狗UTF8的Contents[XX]中XX的标点符号位置
        /// </summary>
        /// <param name="value"></param>
        /// <param name="findMark"></param>
        /// <returns></returns>
        public static int GetSogouEncodingIndexOf(string value, string findMark)
        {
            int oriIndex = value.IndexOf(findMark);
            if (oriIndex > 0)
            {
                // Counts the GB2312 bytes of the text before the mark. With "中文,ab" and ",", the
                // character index 2 becomes 4, because each of those two characters takes two
                // bytes. An index of 0 or -1 (not found) is returned unchanged, since 0 is the
                // same in both units.
                return SogouEncoding.GetByteCount(value.Substring(0, oriIndex));
            }
            else
            {
                return oriIndex;
            }
        }

        public static int GetSogoEncodingLastIndexOf(string value, string findMark)
        {
            // Same conversion as above, applied to the last occurrence of findMark.
            int oriIndex = value.LastIndexOf(findMark);
            if (oriIndex > 0)
            {
                return SogouEncoding.GetByteCount(value.Substring(0, oriIndex));
            }
            else
            {
                return oriIndex;
            }
        }

        public static int GetSogouEncodingCount(string value)
        {
            // ASCII characters count as one byte and GB2312 Chinese characters as two, so "中a"
            // gives 3.
            return SogouEncoding.GetByteCount(value);
        }

        #endregion 获取凤巢utf8编码数据

        #region 公共数据

        private static List<Schedule> scheduleList;
        /// <summary>
        /// 获取来往默认投放时段列表
        /// </summary>
        public static List<Schedule> DefaultSchedules
        {
            get
            {
                // Built on first read and then cached. Every later read returns the same list
                // instance, so a change made by one caller is seen by all callers.
                if (scheduleList == null)
                {
                    scheduleList = new List<Schedule>();
                    Schedule s;
                    // Enum.GetValues yields Sunday first, so the list starts with the entry whose
                    // week is 7, followed by Monday (1) through Saturday (6).
                    foreach (DayOfWeek day in Enum.GetValues(typeof(DayOfWeek)))
                    {
                        s = new Schedule();
                        s.week = GetDayOfWeek(day);
                        // Twenty-four entries, one per hour of the day, all set to 1.
                        s.hour = new int[] { 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1 };
                        scheduleList.Add(s);
                    }
                }
                return scheduleList;
            }
        }

        private static DayOfWeek GetDayOfWeek(int day)
        {
            if (day == 7)
            {
                return DayOfWeek.Sunday;
            }
            return (DayOfWeek)day;
        }

        private static int GetDayOfWeek(DayOfWeek day)
        {
            // Produces a 1 to 7 week with Monday as 1 and Sunday as 7, in place of .NET's Sunday =
            // 0.
            if (day == DayOfWeek.Sunday)
            {
                return 7;
            }
            return (int)day;
        }

        #endregion
    }
}
