/*
 * Builds ad tracking redirect URLs for keyword and creative objects, and parses such URLs back
 * into an item id and a landing page. GetTrackingUrl looks up the tracking provider from the
 * object's account, detail type and search engine, then composes a URL under the provider's
 * RealmName. When the provider's CustomRule is 1, it wraps that URL in a fixed beacon URL as the
 * encoded lpg parameter. GetTrackingInformation reverses this: it unwraps a beacon URL if present,
 * and SplitTrackingUrl then reads the lpg and iid parameters, so the parameter order written by
 * GenerateRedirectPhoenixUrl must stay readable there.
 */
using System;
using System.Text;
using System.Web;

using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.Tracking;


namespace VeldaBex.Concert.Phoenix.PhoenixManagementObjects.Extension
{
	/// <summary>
	/// This class is a client tracking utils and redirect.
	/// </summary>
	public sealed class PhoenixTrackingUtils : ClientTrackingUtils
	{
		private const string PREFIX_HTTP  = @"http://";
        private const string PREFIX_HTTPS = @"https://";

		/// <summary>
		/// Static constructor
		/// </summary>
		static PhoenixTrackingUtils()
		{
		}

		/// <summary>
		/// Returns null when the object has no positive tracking id or no provider with a
		/// RealmName; otherwise returns the redirect URL, wrapped for double jump where the
		/// provider asks for it.
		/// </summary>
		public static string GetTrackingUrl(SimpleTrackingUtils semObj, string advertiserId)
		{
			string trackingUrl = null;

			// A null TrackingId is turned away here as well, so it never reaches the later use of
			// TrackingId.Value.
			if (semObj.TrackingId == null || semObj.TrackingId < 1)
            {
				return trackingUrl;
            }

			TrackingProvider trackingProvider = GetTrackingProvider(semObj);
			if (trackingProvider == null || String.IsNullOrEmpty(trackingProvider.RealmName))
            {
				return trackingUrl;
            }

			trackingUrl = GenerateRedirectPhoenixUrl(semObj, advertiserId, trackingProvider);
			// Wrapping comes last because it URL-encodes the complete redirect URL into a single
			// parameter.
			trackingUrl = IsDoubleJump(trackingProvider, trackingUrl);

			return trackingUrl;
		}

		/// <summary>
        /// for adding http
        /// </summary>
        /// <param name="urlString"></param>
        /// <returns></returns>
        private static string AutoHttpPrefix(string urlString)
        {
            if (!String.IsNullOrEmpty(urlString) &&
                !urlString.StartsWith(PREFIX_HTTP, StringComparison.InvariantCultureIgnoreCase) &&
                !urlString.StartsWith(PREFIX_HTTPS, StringComparison.InvariantCultureIgnoreCase))
            {
                urlString = PREFIX_HTTP + urlString;
            }
            return urlString;
        }

		/// <summary>
		/// Get Redirect Url.
		/// </summary>
		/// <param name="semobj"></param>
		/// <param name="advertiserId"></param>
		/// <param name="trackingProvider"></param>
		/// <returns></returns>
		public static string GenerateRedirectPhoenixUrl(SimpleTrackingUtils semobj, string advertiserId, TrackingProvider trackingProvider)
		{
			StringBuilder buildUrl = new StringBuilder();
            // The resulting layout is
            // RealmName?acc=…&[k={keyword}&]iid=…&lpg=…&md=1&TrackingVersion, with the {keyword}
            // text written literally.
            buildUrl.Append(trackingProvider.RealmName).Append('?');
			buildUrl.Append("acc=").Append(advertiserId).Append('&');

            if (semobj.ObjectType == SEMObjectType.Keyword )
            {
                buildUrl.Append("k=").Append("{keyword}").Append('&');
            }

			// Object types other than keyword and creative keep these defaults: item type a, an
			// empty match type and an empty lpg.
			ItemType itemType = ItemType.a;
			String   matchType = String.Empty;
			String   lpg = String.Empty;

            switch (semobj.ObjectType)
			{
                case SEMObjectType.Keyword:
                    itemType = ItemType.k;
                   matchType = "0";
                     lpg = HttpUtility.UrlEncode(semobj.URL);

                    break;
                case SEMObjectType.Creative:
                    itemType = ItemType.a;
                      // A creative whose MatchType is not 1, 2 or 3 makes
                      // GetPhoenixMatchTypeString throw, so no URL is produced for it.
                      matchType = GetPhoenixMatchTypeString(semobj.MatchType);
                    lpg = HttpUtility.UrlEncode(AutoHttpPrefix(semobj.URL));
					break;
			}

			// The engine code is the lower-cased first character of the SearchEngineType name.
			// Callers of this public method must supply a non-null TrackingId, since
			// TrackingId.Value is read here.
			ItemId itemId = new ItemId(((SearchEngineType)semobj.SearchEngineId).ToString().Substring(0, 1).ToLower(),
				semobj.TrackingId.Value, itemType, matchType);

			// lpg is followed by '&' here, which SplitTrackingUrl needs to find where the landing
			// page ends.
			buildUrl.Append("iid=").Append(itemId).Append('&')
					.Append("lpg=").Append(lpg).Append('&')
					.Append("md=1").Append('&')
					.Append(trackingProvider.TrackingVersion);

			return buildUrl.ToString();
		}

		private static string GetPhoenixMatchTypeString(int type)
		{
			switch (type)
			{
				case 1: return "e";
				case 2: return "p";
				case 3: return "b";
				default:
					throw new ArgumentOutOfRangeException("type");
			}
		}

		/// <summary>
		/// 需要双跳时返回双跳Url，否则返回原Url
		/// </summary>
		/// <returns></returns>
		private static String IsDoubleJump(TrackingProvider trackingProvider, string trackingUrl)
		{
			if (trackingProvider.CustomRule == 1)//0代表普通，1代表 双跳
            {
				return GenerateDoubleJumpUrl(trackingUrl);
            }
            return trackingUrl;
		}

		/// <summary>
		/// 生成双跳Url
		/// </summary>
		/// <param name="buildUrl"></param>
		/// <returns></returns>
		private static string GenerateDoubleJumpUrl(string buildUrl)
		{
			StringBuilder trackUrl = new StringBuilder();
			trackUrl.Append("http://trc.tracking.example/trc/ptrac/x.gif").Append('?');
			trackUrl.Append("ver=7.0").Append('&').Append("lpg=");
			// The encoded redirect URL is the last parameter, so GetTrackingInformation can take
			// everything after "lpg=" as the inner URL.
			trackUrl.Append(HttpUtility.UrlEncode(buildUrl));

			return trackUrl.ToString();
		}

		public static TrackingInfo GetTrackingInformation(long accountId, int objectDetailType, int searchEngineID, string url)
		{
			if (url != null)
			{
				if (url.StartsWith("http://trc.tracking.example/trc/ptrac/x.gif"))
				{
					int index = url.IndexOf("lpg=");
					string lpg = url.Substring(index + "lpg=".Length);
					// Decoding undoes GenerateDoubleJumpUrl's encoding and gives back the redirect
					// URL, which is then parsed as an unwrapped URL.
					string trackingUrl = HttpUtility.UrlDecode(lpg);
					return GetTrackingInformationOld(accountId, objectDetailType, searchEngineID, trackingUrl);
				}
				return GetTrackingInformationOld(accountId, objectDetailType, searchEngineID, url);
			}
			return null;
		}

		private static TrackingInfo GetTrackingInformationOld(long accountId, int objectDetailType, int searchEngineID, string url)
		{
			if (url == null)
				return null;

			// URLs under these fixed tracking prefixes are parsed without a provider lookup. Any
			// other URL is parsed only if it starts with the provider's RealmName, and otherwise
			// gives null.
			if (url.StartsWith("http://analytics.tracking-cn.example/track", StringComparison.CurrentCultureIgnoreCase) ||
				url.StartsWith("http://trc.tracking-cn.example/trc/track/x.gif", StringComparison.CurrentCultureIgnoreCase) ||
				url.StartsWith("http://trc.tracking.example/trc/track/x.gif", StringComparison.CurrentCultureIgnoreCase))
				return SplitTrackingUrl(url);

			TrackingProvider provider = GetTrackingProvider(accountId, objectDetailType, searchEngineID);
			if(provider!=null&& !String.IsNullOrEmpty(provider.RealmName))
			{
				if( url.StartsWith(provider.RealmName, StringComparison.CurrentCultureIgnoreCase) )
                {
					return SplitTrackingUrl(url);
                }
			}
			else
            {
				return null;
            }

			return null;
		}

		private static TrackingInfo SplitTrackingUrl(string url)
		{
			int index = url.IndexOf("lpg=");
			if (index < 0)
            {
				return null;
            }

			string encodedUrl = url.Substring(index + "lpg=".Length);

			// The landing page must be followed by '&': "...lpg=abc&md=1" yields "abc", while a
			// URL that ends with the lpg value returns null.
			int trackingUrlEnd = encodedUrl.IndexOf('&');
			if (trackingUrlEnd < 0)
            {
				return null;
            }

			string trackingUrl = encodedUrl.Substring(0, trackingUrlEnd);

			int iidIndex = url.IndexOf("iid=");
			if (iidIndex < 0)
            {
				return null;
            }

			encodedUrl = url.Substring(iidIndex + "iid=".Length);

			long itemId = -1;
			int iidEnd = encodedUrl.IndexOf('&');
			if (iidEnd < 0)
            {
				return null;
            }

			// The item id is the second '.'-separated piece of the iid value, so "x.42.y" gives
			// 42; a non-numeric piece returns null.
			if (long.TryParse(encodedUrl.Substring(0, iidEnd).Split('.')[1], out itemId))
			{
				trackingUrl = HttpUtility.UrlDecode(trackingUrl);
				return new TrackingInfo(itemId, trackingUrl);
			}

			return null;
		}

		public static TrackingProvider GetTrackingProvider(SimpleTrackingUtils semObj)
		{
			return ClientTrackingUtils.GetTrackingProvider(semObj.AccountId, semObj.ObjectDetailType, semObj.SearchEngineId);
		}
	}
}
