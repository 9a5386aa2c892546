/*
 * Produces the keyword tracking id "<engine letter>.<trackingId>.k.<match letter>", where the
 * engine letter is the first character of the MediaType name in lower case. GetMatch translates
 * matchType through a per-engine table, and each table spells its input differently: upper case,
 * title case, or the digits 1 to 3. The overload takes a MediaType and leaves object.ToString
 * unchanged.
 */
using System;
using System.Text;

namespace veldaBex.TrackingUtils.Util
{
    public class TrackKeywordForSearch : TrackObject
    {
        /// <summary>
        /// 获取tracking字符串
        /// </summary>
        /// <param name="searchEngineType">搜索引擎类型</param>
        /// <returns></returns>
        public string ToString(MediaType searchEngineType)
        {
            StringBuilder stringBuilder = new StringBuilder();
            //{引擎}+“.”+{ad_out_id}+{“.”}+“k”+“.”+{match}
            stringBuilder.Append(searchEngineType.ToString().Substring(0, 1).ToLower()).Append(TrackConst.Dot);
            // Example: Phoenix with trackingId "123" and matchType "2" gives "p.123.k.p".
            stringBuilder.Append(trackingId).Append(TrackConst.Dot).Append(GetValue(ObjectType.Keyword)).Append(TrackConst.Dot).Append(GetMatch(matchType, searchEngineType));
            return stringBuilder.ToString();
        }

        /// <summary>
        /// 初始化匹配类型
        /// </summary>
        /// <returns>匹配类型 精确排序类型</returns>
        internal string GetMatch(string type, MediaType searchEngineType)
        {
            // Only three engines have a table; every other MediaType throws
            // ArgumentOutOfRangeException, so ToString fails for them too.
            switch (searchEngineType)
            {
                case MediaType.Google:
                    return GetGoogleMatchTypeString(type);
                case MediaType.Microsoft:
                    return GetAdCenterMatchTypeString(type);
                case MediaType.Phoenix:
                    return GetPhoenixMatchTypeString(type);
                default:
                    throw new ArgumentOutOfRangeException("type");
            }
        }

        private static string GetAdCenterMatchTypeString(string type)
        {
            // Matching is case-sensitive: "broad" and "BROAD" both throw here, and only the
            // title-case names map.
            switch (type)
            {
                case "Broad":
                    return "b";
                case "Exact":
                    return "e";
                case "Phrase":
                    return "p";
                default:
                    throw new ArgumentOutOfRangeException("type");
            }
        }

        private static string GetGoogleMatchTypeString(string type)
        {
            switch (type)
            {
                case "BROAD":
                    return "b";
                case "PHRASE":
                    return "p";
                case "EXACT":
                    return "e";
                default:
                    throw new ArgumentOutOfRangeException("type");
            }
        }

        private static string GetPhoenixMatchTypeString(string type)
        {
            // The digits "1", "2" and "3" map to "e", "p" and "b"; any other value, null included,
            // throws.
            switch (type)
            {
                case "1":
                    return "e";
                case "2":
                    return "p";
                case "3":
                    return "b";
                default:
                    throw new ArgumentOutOfRangeException("type");
            }
        }
    }
}
