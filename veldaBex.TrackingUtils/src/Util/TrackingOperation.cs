/*
 * Carries one tracking request: the advertiser, version, object and media kinds fixed at
 * construction, plus the TrackObjects list that each IURLTracking implementation assigns before
 * building links. GetTrackingSiteUrl turns a TrackingType into a base site URL, and GenerateNewUrl
 * wraps any URL under the reserved site.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Web;

namespace veldaBex.TrackingUtils.Util
{
    public class TrackingOperation
    {
        /// <summary>
        /// Defaults to an analytics value, but the Phoenix builders pass TrcVeldabexCom straight to
        /// GetTrackingSiteUrl and do not read this property.
        /// </summary>
        private TrackingType _trackingType = TrackingType.AnalyticsTrcVeldabexCom;
        public readonly long AdvertiserId;
        public readonly VersionType VersionType;
        public readonly ObjectType ObjectType;
        public readonly MediaType MediaType;
        internal List<TrackObject> TrackObjects;

        public TrackingOperation(long advertiserId, VersionType versionType, ObjectType objectType, MediaType searchEngineType)
        {
            AdvertiserId = advertiserId;
            VersionType = versionType;
            ObjectType = objectType;
            MediaType = searchEngineType;
        }

        /// <summary>
        /// Leaves AdvertiserId at 0 and the enums at their first members, so TrackingUtils sees
        /// Search with a non-Phoenix media type and throws NotImplementedException.
        /// </summary>
        public TrackingOperation()
        {

        }

        public TrackingType TrackingType
        {
            get
            {
                return _trackingType;
            }
            set
            {
                _trackingType = value;
            }
        }

        internal static string GenerateNewUrl(string buildUrl)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(TrackConst.PubSageAndOtherTrackingSite).Append(TrackConst.QMark);
            sb.Append(TrackConst.DefaultVer).Append(TrackConst.Nd).Append(TrackConst.Lpg);
            sb.Append(HttpUtility.UrlEncode(buildUrl));

            return sb.ToString();
        }

        internal static string GetTrackingSiteUrl(TrackingType trackingType)
        {
            switch (trackingType)
            {
                case TrackingType.Analytics:
                    return TrackConst.AnalyticsSite;
                case TrackingType.TrcVeldabexCn:
                    return TrackConst.TrcVeldabexCnSite;
                case TrackingType.TrcVeldabexCom:
                    return TrackConst.TrcVeldabexComSite;
                // Combined types resolve to the first site in their name.
                case TrackingType.AnalyticsTrcVeldabexCom:
                    return TrackConst.AnalyticsSite;
                case TrackingType.TrcVeldabexCnTrcVeldabexCom:
                    return TrackConst.TrcVeldabexCnSite;
                default:
                    throw new ArgumentOutOfRangeException("trackingType");
            }
        }
    }
}
