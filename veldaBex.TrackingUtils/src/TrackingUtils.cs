/*
 * Picks an IURLTracking from the operation's VersionType and MediaType, creates a new instance on
 * each call and forwards the call to it. Only Search and Networks combined with Phoenix are
 * mapped; every other pair throws NotImplementedException. The static site properties expose the
 * base URLs held in TrackConst.
 */
using System;
using System.Collections.Generic;
using veldaBex.TrackingUtils.NetImpl;
using veldaBex.TrackingUtils.Util;

namespace veldaBex.TrackingUtils
{
    public class TrackingUtils
    {

        public static List<TrackObject> GenerateRedirectUrl(TrackingOperation trackingOperation, List<TrackObject> trackObjects)
        {
            IURLTracking urlTracking = GetURLTrackingInstance(trackingOperation);
            return urlTracking.GenerateRedirectUrl(trackingOperation, trackObjects);
        }

        /// <summary>
        /// Only the version and media type of trackingOperation matter here, and they must match
        /// the ones used to generate the link, since each parser expects its own parameter layout.
        /// </summary>
        public static string ExtractDestinationURL(TrackingOperation trackingOperation, string redirectUrl, out string trackingId)
        {
            IURLTracking urlTracking = GetURLTrackingInstance(trackingOperation);
            return urlTracking.ExtractDestinationURL(redirectUrl, out trackingId);
        }

        /// <summary>
        /// analytics track site
        /// </summary>
        public static string AnalyticsSite
        {
            get
            {
                return TrackConst.AnalyticsSite;
            }
        }

        /// <summary>
        /// trc track site (cn)
        /// </summary>
        public static string TrcVeldabexCnSite
        {
            get
            {
                return TrackConst.TrcVeldabexCnSite;
            }
        }

        /// <summary>
        /// trc track site (com)
        /// </summary>
        public static string TrcVeldabexComSite
        {
            get
            {
                // Both Phoenix parsers accept a redirect URL only when it starts with this value.
                return TrackConst.TrcVeldabexComSite;
            }
        }

        /// <summary>
        /// 其他tracking site 保留字段
        /// </summary>
        public static string PubSageAndOtherTrackingSite
        {
            get
            {
                return TrackConst.PubSageAndOtherTrackingSite;
            }
        }

        /// <summary>
        /// A null operation throws NullReferenceException on the first read. Example: Networks with
        /// Phoenix returns a PhoenixNetworkTrack, while Networks with any other media type falls
        /// out of both switches to the throw.
        /// </summary>
        private static IURLTracking GetURLTrackingInstance(TrackingOperation trackingOperation)
        {
            VersionType versionType = trackingOperation.VersionType;
            MediaType searchEngineType = trackingOperation.MediaType;
            switch (versionType)
            {
                case VersionType.Search:
                    switch (searchEngineType)
                    {
                        case MediaType.Phoenix:
                            return new PhoenixSearchTrack();
                        default:
                            break;
                    }
                    break;
                case VersionType.Networks:
                    switch (searchEngineType)
                    {
                        case MediaType.Phoenix:
                            return new PhoenixNetworkTrack();
                        default:
                            break;
                    }
                    break;
                // SNS has no implementation, so it reaches the exception below like any unmapped
                // media type.
                case VersionType.SNS:
                    break;
                default:
                    break;
            }
            throw new NotImplementedException();
        }
    }
}
