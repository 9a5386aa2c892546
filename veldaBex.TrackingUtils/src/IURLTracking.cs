using System.Collections.Generic;
using veldaBex.TrackingUtils.Util;

namespace veldaBex.TrackingUtils
{
    /// <summary>
    /// A media-specific link builder and parser.
    /// </summary>
    public interface IURLTracking
    {
        /// <summary>
        /// GenerateRedirectUrl 操作类
        /// </summary>
        TrackingOperation TrackingOperation { get; set; }
        /// <summary>
        /// 生成的跳转URL
        /// </summary>
        /// <param name="trackingOperation">TrackingOperation</param>
        /// <param name="trackObjects">tracking object list中每个的URL替换成GenerateRedirectUrl的URL</param>
        /// <returns></returns>
        List<TrackObject> GenerateRedirectUrl(TrackingOperation trackingOperation, List<TrackObject> trackObjects);

        /// <summary>
        /// 解析tracking url，提取destination URL,以及trackingId
        /// </summary>
        /// <param name="redirectUrl">generate redirect url</param>
        /// <param name="trackingId">out tracking id</param>
        /// <returns>destination URL</returns>
        string ExtractDestinationURL(string redirectUrl, out string trackingId);
    }
}
