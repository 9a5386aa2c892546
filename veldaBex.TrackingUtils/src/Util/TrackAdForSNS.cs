/*
 * Overrides object.ToString to give "w." plus trackingId, so "55" gives "w.55" and a null
 * trackingId gives "w.".
 */
using System.Text;

namespace veldaBex.TrackingUtils.Util
{
    public class TrackAdForSNS : TrackObject
    {
        /// <summary>
        /// 获取tracking字符串
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            StringBuilder stringBuilder = new StringBuilder();
            //{引擎}+“.”+{ad_out_id}
            stringBuilder.Append("w").Append(TrackConst.Dot);
            stringBuilder.Append(trackingId);
            return stringBuilder.ToString();           
        }
    }
}
