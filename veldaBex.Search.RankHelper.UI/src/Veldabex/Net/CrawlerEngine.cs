using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Web;
using Veldabex.Net.Common;
using Veldabex.Net.SharedService;

namespace Veldabex.Net
{
    /// <summary>
    /// Fetches search result pages for keywords, one worker-pool item per keyword, and parses them
    /// through OnlineETL.
    /// </summary>
    public static class CrawlerEngine
    {
        private const string PcUrl = "http://www.baidu.com/s?wd=";

        private const string MobileUrl = "http://m.baidu.com/s?word=";

        private static volatile bool stopped;

        private static string promotionCookie;

        private static CrawlerModel crawlerMode = CrawlerModel.OnTimeReview;

        /// <summary>
        /// Asked for a new promotion cookie, with the old one, when a page needs a logged-in
        /// account and none is set.
        /// </summary>
        public static Func<string, string> GetNewCookieHandler { get; set; }

        public static CrawlerModel CrawlerMode
        {
            get { return crawlerMode; }
        }

        public static void AsyncCrawl(Action<object> callback, object userState, string keyword, int areaCode, string areaName, DisplayDevice device, List<string> domains, List<string> partnerDomains, MatchPattern matchPattern, MobileType mobileType, object[] args)
        {
            stopped = false;
            var state = new CrawlerState
            {
                UserState = userState,
                Keyword = keyword,
                AreaCode = areaCode,
                AreaName = areaName,
                Device = device,
                Domains = domains,
                PartnerDomainList = partnerDomains,
                MatchPattern = matchPattern
            };
            ThreadPool.QueueUserWorkItem(o =>
            {
                if (stopped)
                {
                    return;
                }

                try
                {
                    state.Html = RealTimeCrawlHtmlPage(keyword, areaCode, areaName, device, mobileType);
                }
                catch (Exception ex)
                {
                    state.Error = ex;
                }

                if (!stopped)
                {
                    callback(state);
                }
            });
        }

        public static CrawlItem DoOnlineETL(CrawlerState state)
        {
            var item = new CrawlItem
            {
                Keyword = state.Keyword,
                AreaCode = state.AreaCode,
                AreaName = state.AreaName,
                Domains = state.Domains,
                PartnerDomainList = state.PartnerDomainList,
                MatchPattern = state.MatchPattern,
                Html = state.Html
            };
            item.AllSearchEngineItems = OnlineETL.GetAllItems(state.Html, state.Device);
            if (item.Domains != null && item.Domains.Count > 0)
            {
                item.AdPositionItem = OnlineETL.GetMatchedItem(item.AllSearchEngineItems, item.Domains, item.MatchPattern);
            }

            return item;
        }

        public static string RealTimeCrawlHtmlPage(string keyword, int areaCode, string areaName, DisplayDevice device, MobileType mobileType)
        {
            string url = (device == DisplayDevice.PC ? PcUrl : MobileUrl) + HttpUtility.UrlEncode(keyword, Encoding.UTF8);
            try
            {
                var request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = "GET";
                if (!string.IsNullOrEmpty(promotionCookie))
                {
                    request.Headers[HttpRequestHeader.Cookie] = promotionCookie;
                }

                using (var response = request.GetResponse())
                using (var reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                {
                    return reader.ReadToEnd();
                }
            }
            catch (WebException ex)
            {
                throw new CrawlException("urn:network:004", ex.Message, ex);
            }
        }

        public static void InitPromotionLive(string cookie)
        {
            promotionCookie = cookie;
        }

        public static void UpdateCrawlerMode(CrawlerModel mode)
        {
            crawlerMode = mode;
        }

        public static void StopProcess()
        {
            stopped = true;
        }
    }
}
