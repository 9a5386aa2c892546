/*
 * Overrides object.ToString to give "n." plus trackingId, so "55" gives "n.55" and a null
 * trackingId gives "n.".
 */
using System.Text;

namespace veldaBex.TrackingUtils.Util
{
    public class TrackAdForNet : TrackObject
    {
        /// <summary>
        /// 获取tracking字符串
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            StringBuilder stringBuilder = new StringBuilder();
            //{引擎}+“.”+{ad_out_id}
            stringBuilder.Append("n").Append(TrackConst.Dot);
            stringBuilder.Append(trackingId);
            return stringBuilder.ToString();
        }
    }
}
