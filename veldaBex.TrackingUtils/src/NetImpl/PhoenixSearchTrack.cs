using System;
using System.Collections.Generic;
using System.Text;
using System.Web;
using veldaBex.TrackingUtils.Util;

namespace veldaBex.TrackingUtils.NetImpl
{
    public class PhoenixSearchTrack : IURLTracking
    {
        #region IURLTracking 成员

        public TrackingOperation TrackingOperation { get; set; }

        public List<TrackObject> GenerateRedirectUrl(TrackingOperation aTrackingOperation, List<TrackObject> trackObjects)
        {
            TrackingOperation = aTrackingOperation;
            TrackingOperation.TrackObjects = trackObjects;

            string preFix = "http://";
            foreach (TrackObject trackObject in this.TrackingOperation.TrackObjects)
            {
                if (trackObject is TrackKeywordForSearch)
                {
                    if (!trackObject.url.StartsWith(preFix) && !trackObject.url.StartsWith("https://"))
                        trackObject.url = preFix + trackObject.url;
                    StringBuilder stringBuilder = new StringBuilder();
                    string site = TrackingOperation.GetTrackingSiteUrl(TrackingType.TrcVeldabexCom);
                    stringBuilder.Append(site).Append(TrackConst.QMark);
                    stringBuilder.Append(TrackConst.Acc).Append(aTrackingOperation.AdvertiserId).Append(TrackConst.Nd);
                    // The engine letter always comes from Phoenix, so trackingId "123" with
                    // matchType "1" gives iid=p.123.k.e. That "p." prefix is what
                    // ExtractDestinationURL looks for, and a matchType other than "1", "2" or "3"
                    // throws ArgumentOutOfRangeException.
                    stringBuilder.Append(TrackConst.Iid).Append((trackObject as TrackKeywordForSearch).ToString(MediaType.Phoenix)).Append(TrackConst.Nd);
                    stringBuilder.Append(TrackConst.Lpg).Append(
                        HttpUtility.UrlEncode(trackObject.url)).Append(TrackConst.Nd).Append(
                        trackObject.Md).Append(TrackConst.Nd).Append(TrackConst.PhoenixSearchVer);

                    trackObject.url = stringBuilder.ToString();
                }
            }
            return this.TrackingOperation.TrackObjects;
        }

        public string ExtractDestinationURL(string redirectUrl, out string trackingId)
        {
            const string TrackIdPrefix = "iid=p.";

            trackingId = string.Empty;
            // Unlike the network parser, this one matches the site prefix without regard to case.
            if (redirectUrl != null && redirectUrl.StartsWith(TrackConst.TrcVeldabexComSite, 
                                StringComparison.OrdinalIgnoreCase))
            {
                //tracking id
                int iidIndex = redirectUrl.IndexOf(TrackIdPrefix);
                string tempIdStr;
                int iidDotIndex;
                if (iidIndex > 0)
                {
                    // From "...iid=p.123.k.e&lpg=..." tempIdStr starts "123.k.e" and the first dot
                    // is at 3, so trackingId is "123"; with no dot it stays empty.
                    tempIdStr = redirectUrl.Substring(iidIndex + TrackIdPrefix.Length);
                    iidDotIndex = tempIdStr.IndexOf(".");
                    trackingId = iidDotIndex < 0 ? string.Empty : tempIdStr.Substring(0, iidDotIndex);
                }
                //destinationURL
                int index = redirectUrl.IndexOf(TrackConst.Lpg);
                // A missing lpg value returns null even when a tracking id was already written to
                // the out parameter.
                if (index < 0)
                    return null;
                string temp = redirectUrl.Substring(index + TrackConst.Lpg.Length);
                int nd = temp.IndexOf(TrackConst.Nd);
                if (nd < 0)
                    return null;
                string destinationUrl = temp.Substring(0, nd);
                destinationUrl = HttpUtility.UrlDecode(destinationUrl);
                return destinationUrl;
            }
            return null;
        }

        #endregion
    }
}
