/*
 * Builds and parses network-version tracking links. GenerateRedirectUrl stores the operation and
 * list on the TrackingOperation property. The builder below then rewrites each object's url in
 * place: it points at the com tracking site and carries acc, the encoded lpg, md, the network ver
 * and literal placeholder parameters. ExtractDestinationURL reverses this, reading the lpg value
 * back and returning the creative value as the tracking id.
 */
using System.Collections.Generic;
using System.Text;
using System.Web;
using veldaBex.TrackingUtils.Util;

namespace veldaBex.TrackingUtils.NetImpl
{
    public class PhoenixNetworkTrack : IURLTracking
    {
        /// <summary>
        /// Query key whose value ExtractDestinationURL returns as the tracking id; the one extra
        /// character skipped after it is the "=".
        /// </summary>
        private const string CreativeName = "creative";

        #region IURLTracking 成员

        public TrackingOperation TrackingOperation { get; set; }

        public List<TrackObject> GenerateRedirectUrl(TrackingOperation pTrackingOperation, List<TrackObject> trackObjects)
        {
            // Each call replaces both the operation and its list, so the builder always reads the
            // latest pair.
            this.TrackingOperation = pTrackingOperation;
            this.TrackingOperation.TrackObjects = trackObjects;
            return this.BuildBaiduNetworksAdRedirectUrl();
        }

        public string ExtractDestinationURL(string redirectUrl, out string trackingId)
        {
            trackingId = string.Empty;
            if (redirectUrl != null && redirectUrl.StartsWith(TrackConst.TrcVeldabexComSite))
            {
                // A missing lpg= key, or no & after its value, yields null rather than a partial
                // URL.
                int index = redirectUrl.IndexOf(TrackConst.Lpg);
                if (index < 0)
                    return null;
                string temp = redirectUrl.Substring(index + TrackConst.Lpg.Length);
                int nd = temp.IndexOf(TrackConst.Nd);
                if (nd < 0)
                    return null;

                string destinationUrl = temp.Substring(0, nd);
                int creativeIndex = temp.IndexOf(CreativeName);
                // Example: temp "...&creative=77&pl=x" gives creativeString "creative=77&pl=x" and
                // nd 11, so trackingId is "77"; with no & after it, the rest of the string is
                // taken.
                if (creativeIndex > 0)
                {
                    string creativeString = temp.Substring(creativeIndex);
                    nd = creativeString.IndexOf(TrackConst.Nd);
                    if (nd < 0)
                        trackingId = creativeString.Substring(CreativeName.Length + 1);
                    else
                        trackingId = creativeString.Substring(CreativeName.Length + 1, nd - CreativeName.Length - 1);
                }
                destinationUrl = HttpUtility.UrlDecode(destinationUrl);
                return destinationUrl;
            }
            return null;
        }

        internal List<TrackObject> BuildBaiduNetworksAdRedirectUrl()
        {
            foreach (TrackObject trackOject in this.TrackingOperation.TrackObjects)
            {
                StringBuilder stringBuilder = new StringBuilder();

                string url = TrackingOperation.GetTrackingSiteUrl(TrackingType.TrcVeldabexCom);
                stringBuilder.Append(url).Append(TrackConst.QMark).Append(TrackConst.Acc).Append(this.TrackingOperation.AdvertiserId).Append(TrackConst.Nd);
                // The destination is URL-encoded so that its own & cannot end the lpg value early
                // when it is parsed back.
                stringBuilder.Append(TrackConst.Lpg).Append(HttpUtility.UrlEncode(trackOject.url)).Append(TrackConst.Nd).Append(trackOject.Md).Append(TrackConst.Nd).Append(TrackConst.PhoenixNetVer);
                stringBuilder.Append("&kwid={keywordid}&creative={creative}&pl={placement}&kw={keyword}");

                trackOject.url = stringBuilder.ToString();
            }
            return this.TrackingOperation.TrackObjects;
        }

        #endregion
    }
}
