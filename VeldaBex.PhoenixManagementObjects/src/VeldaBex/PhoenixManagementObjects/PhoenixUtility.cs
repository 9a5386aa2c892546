using System;
using System.Data;
using System.Text;
using System.Text.RegularExpressions;

namespace VeldaBex.PhoenixManagementObjects
{
    public class PhoenixUtility
    {
        /// <summary>
        /// Whether the row has a column of that name; providers differ on GetOrdinal for a missing one.
        /// </summary>
        internal static bool HasColumn(IDataRecord reader, string name)
        {
            for (int i = 0; i < reader.FieldCount; i++)
            {
                if (string.Equals(reader.GetName(i), name, StringComparison.OrdinalIgnoreCase))
                    return true;
            }
            return false;
        }

        private const string keywordMatch = @"{默认关键词:";
        private const string keywordMatchEnd = @"}";

        // Keyword word 去除关键词对应的 {}
        private const string keywordPatten = @"\{默认关键词\:.*?\}";
        private const bool DisconnectionHrefByte = true;

        public const byte QuestionMarkCode = 63;
        public const string QuestionMark = "?";
        public const string BraceLeft = "{";
        public const string BraceRight = "}";
        public const string EnterMark = "^";
        public const int PhoenixAdTitleEnterLimitIndex = 28;
        public const int PhoenixAdDes1EnterLimitIndex = 40;

        public static readonly System.Text.Encoding PhoenixEncoding = System.Text.Encoding.GetEncoding("GB2312");

        /// <summary>
        /// 转换物料
        /// </summary>
        /// <param name="headline">物料名称</param>
        /// <returns></returns>
        public static string TrimAd(string headline)
        {
            string s = headline;

            // Keyword word 去除关键词对应的 {}
            if (System.Text.RegularExpressions.Regex.IsMatch(headline, PhoenixUtility.keywordPatten, RegexOptions.IgnoreCase))
            {
                s = System.Text.RegularExpressions.Regex.Replace(headline, PhoenixUtility.keywordPatten, PhoenixUtility.ReplaceKeyword, RegexOptions.IgnoreCase);
            }
            else
            {
                // Without a placeholder only the braces are stripped; the text between them is
                // kept.
                return headline.ToString().Replace(PhoenixUtility.BraceLeft, "").Replace(PhoenixUtility.BraceRight, "");
            }
            return s.Replace(PhoenixUtility.BraceLeft, "").Replace(PhoenixUtility.BraceRight, "");
        }

        /// <summary>
        /// Replaces the keyword described by match with ""
        /// </summary>
        /// <param name="match">The match.</param>
        /// <returns></returns>
        public static string ReplaceKeyword(Match match)
        {
            return System.Text.RegularExpressions.Regex.Replace(match.ToString(), PhoenixUtility.keywordMatch, string.Empty, RegexOptions.IgnoreCase).Replace(PhoenixUtility.keywordMatchEnd, string.Empty);
        }

        #region PhoenixProperty

        /// <summary>
        /// 在物料里是否包含想要什么要查找的值
        /// </summary>
        /// <param name="value">物料</param>
        /// <param name="findMark">想要找的值</param>
        /// <returns>找到的物料值</returns>
        public static int GetPhenixEncodingIndexOf(string value, string findMark)
        {
            int i = value.IndexOf(findMark);
            // Not found (-1) or found at index 0 is returned as is, since both mean the same in
            // bytes and chars.
            if (i <= 0)
                return i;
            // Chinese chars count two bytes each, so "广告^" with findMark "^" gives 4, not 2.
            return PhoenixEncoding.GetByteCount(value.Substring(0, i));
        }

        /// <summary>
        /// 寻找最后一个值在上述物料里的值
        /// </summary>
        /// <param name="value">物料</param>
        /// <param name="findMark">想要找的值</param>
        /// <returns>找到的值</returns>
        public static int GetPhenixEncodingLastIndexOf(string value, string findMark)
        {
            int i = value.LastIndexOf(findMark);
            if (i <= 0)
                return i;
            return PhoenixEncoding.GetByteCount(value.Substring(0, i));
        }

        public static int GetPhoenixEncodingCount(string value)
        {
            return PhoenixEncoding.GetByteCount(value);
        }

        /// <summary>
        /// Cuts to at most count GB2312 bytes from the start of the string.
        /// </summary>
        public static string SubStringByPhoenixEncoding(string value, int count)
        {
            return SubStringByPhoenixEncoding(value, 0, count);
        }

        /// <summary>
        /// Substrings the by phoenix encoding.
        /// </summary>
        /// <param name="value">
        /// The string need to cut off. If the cut off value end with "?",the last charector will select on Uncode encoding of current value even less than the count argument .
        /// </param>
        /// <param name="start">
        /// start charectory location
        /// </param>
        /// <param name="count">
        /// The count of the Phoenix Encoding charectory.
        /// </param>
        /// <returns></returns>
        private static string SubStringByPhoenixEncoding(string value, int start, int count)
        {
            if (count == 0)
            {
                return string.Empty;
            }


            // Phoenix Encoding count
            int phoenixEncodingCount = PhoenixEncoding.GetByteCount(value);
            // A fit needs no cut and avoids reading past the byte array below.
            if (phoenixEncodingCount <= count)
            {
                return value;
            }

            // ref value
            byte[] phoenixBytes = PhoenixEncoding.GetBytes(value);


            //  if utf-8 end with ? and the last phoenix char not ? then count-1
            string subPhoenixBytesToString = PhoenixEncoding.GetString(phoenixBytes, start, count);
            if (subPhoenixBytesToString.EndsWith(PhoenixUtility.QuestionMark))
            {
                // A real "?" in the text is a single byte 63 and is kept; only a decoded half char
                // is dropped.
                if (phoenixBytes[count + start] != PhoenixUtility.QuestionMarkCode)
                {
                    subPhoenixBytesToString = PhoenixEncoding.GetString(phoenixBytes, start, --count);
                }
            }



            return subPhoenixBytesToString;
        }


        #endregion
    }


}
