/*
 * Formats a search text ad's tracking id as the engine letter, trackingId, "a" and "0" joined by
 * dots, so Phoenix with trackingId "9" gives "p.9.a.0". The overload takes a MediaType, and any
 * engine works since only its first letter is used.
 */
using System;
using System.Text;

namespace veldaBex.TrackingUtils.Util
{
    public class TrackTextAdForSearch : TrackObject
    {
        /// <summary>
        /// 获取tracking字符串
        /// </summary>
        /// <param name="searchEngineType">搜索引擎类型</param>
        /// <returns></returns>
        public string ToString(MediaType searchEngineType)
        {
            StringBuilder stringBuilder = new StringBuilder();
            //{引擎}+“.”+{ad_out_id}+“.”+“a”+“.”+“0”
            stringBuilder.Append(searchEngineType.ToString().Substring(0, 1).ToLower()).Append(TrackConst.Dot);
            stringBuilder.Append(trackingId).Append(TrackConst.Dot).Append(GetValue(ObjectType.Advertisement)).Append(TrackConst.Dot).Append("0");
            return stringBuilder.ToString();
        }
    }
}
