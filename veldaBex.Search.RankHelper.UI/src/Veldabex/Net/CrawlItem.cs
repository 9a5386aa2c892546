using System.Collections.Generic;
using Veldabex.Crawler.ParseEngine;
using Veldabex.Net.Common;
using Veldabex.Net.SharedService;

namespace Veldabex.Net
{
    /// <summary>
    /// One keyword's fetched page, its parsed ads and the ad matched to the watched domains.
    /// </summary>
    public class CrawlItem
    {
        public string Keyword { get; set; }

        public int AreaCode { get; set; }

        public string AreaName { get; set; }

        public MatchPattern MatchPattern { get; set; }

        public DisplayDevice Device { get; set; }

        public List<string> Domains { get; set; }

        public List<string> PartnerDomainList { get; set; }

        public string Html { get; set; }

        public CrawlException CrawlException { get; set; }

        public List<SearchEngineItem> AllSearchEngineItems { get; set; }

        public AdPositionItem AdPositionItem { get; set; }
    }

    /// <summary>
    /// The ad found for the watched domains, with the ads ranked just above and below it.
    /// </summary>
    public class AdPositionItem
    {
        public SearchEngineItem Value { get; set; }

        public SearchEngineItem LastItem { get; set; }

        public SearchEngineItem NextItem { get; set; }
    }

    /// <summary>
    /// What an asynchronous crawl hands to its callback.
    /// </summary>
    public class CrawlerState
    {
        public object UserState { get; set; }

        public string Keyword { get; set; }

        public int AreaCode { get; set; }

        public string AreaName { get; set; }

        public DisplayDevice Device { get; set; }

        public List<string> Domains { get; set; }

        public List<string> PartnerDomainList { get; set; }

        public MatchPattern MatchPattern { get; set; }

        public string Html { get; set; }

        public System.Exception Error { get; set; }
    }
}
