/*
 * Holds the string pieces used to assemble tracking links: base site URLs, separators, query keys
 * that already end in "=", and "ver=" parameters per engine and version kind. Each value is a
 * private constant returned through an internal getter, except Nd, Dot and QMark, whose getters
 * return their literals directly.
 */
namespace veldaBex.TrackingUtils.Util
{
    internal static class TrackConst
    {
        private const string analyticsSite = "http://analytics.tracker-cn.example/track";
        private const string trcVeldabexCnSite = "http://trc.tracker-cn.example/trc/track/x.gif";
        /// <summary>
        /// Used both to build Phoenix links and as the prefix their parsers require, so changing it
        /// stops previously generated links from parsing.
        /// </summary>
        private const string trcVeldabexComSite = "http://trc.tracker.example/trc/track/x.gif";
        /// <summary>
        /// Base of the link built by TrackingOperation.GenerateNewUrl.
        /// </summary>
        private const string pubSageAndOtherTrackingSite = "http://trc.tracker.example/trc/ptrac/x.gif";

        internal static string AnalyticsSite
        {
            get { return analyticsSite; }
        }

        internal static string TrcVeldabexCnSite
        {
            get { return trcVeldabexCnSite; }
        }

        internal static string TrcVeldabexComSite
        {
            get { return trcVeldabexComSite; }
        }

        internal static string PubSageAndOtherTrackingSite
        {
            get { return pubSageAndOtherTrackingSite; }
        }

        //好多规则
        internal static string Nd
        {
            get { return "&"; }
        }

        internal static string Dot
        {
            get { return "."; }
        }

        internal static string QMark
        {
            get { return "?"; }
        }

        internal static string K
        {
            get { return k; }
        }

        internal static string Iid
        {
            get { return iid; }
        }

        internal static string Lpg
        {
            get { return lpg; }
        }

        internal static string Acc
        {
            get { return acc; }
        }

        internal static string Md
        {
            get { return md; }
        }

        internal static string DefaultVer
        {
            get { return defaultVer; }
        }

        internal static string GoogleSearchVer
        {
            get { return googleSearchVer; }
        }
        internal static string AdcenterSearchVer
        {
            get { return adcenterSearchVer; }
        }

        internal static string PhoenixSearchVer
        {
            get { return phoenixSearchVer; }
        }

        internal static string FacebookSNSVer
        {
            get { return facebookSNSVer; }
        }

        internal static string SinaSNSVer
        {
            get { return sinaSNSVer; }
        }

        internal static string TencentSNSVer
        {
            get { return tencentSNSVer; }
        }

        internal static string GoogleNetVer
        {
            get { return googleNetVer; }
        }

        internal static string PhoenixNetVer
        {
            get { return phoenixNetVer; }
        }

        private const string nd = "&";
        private const string dot = ".";
        private const string qMark = "?";
        /// <summary>
        /// Keys include the "=" so callers append the value straight after them, as in "lpg="
        /// followed by the encoded URL.
        /// </summary>
        private const string k = "k=";
        private const string iid = "iid=";
        /// <summary>
        /// The Phoenix parsers search for this key and read its value up to the next "&amp;".
        /// </summary>
        private const string lpg = "lpg=";
        private const string acc = "acc=";
        private const string md = "md=";
        /// <summary>
        /// Version written by GenerateNewUrl.
        /// </summary>
        private const string defaultVer = "ver=7.0";
        private const string googleSearchVer = "ver=1.0";
        private const string adcenterSearchVer = "ver=1.1";
        /// <summary>
        /// Appended last by PhoenixSearchTrack; its parser does not read it back.
        /// </summary>
        private const string phoenixSearchVer = "ver=1.4";
        private const string facebookSNSVer = "ver=2.0";
        private const string sinaSNSVer = "ver=2.1";
        private const string tencentSNSVer = "ver=2.2";
        private const string googleNetVer = "ver=3.0";
        /// <summary>
        /// Appended by PhoenixNetworkTrack before the placeholder parameters; its parser does not
        /// read it back.
        /// </summary>
        private const string phoenixNetVer = "ver=3.4";
    }
}
