using System.Collections.Generic;
using System.Linq;
using Veldabex.Crawler.ParseEngine;
using Veldabex.Net.SharedService;

namespace Veldabex.Net
{
    /// <summary>
    /// Parses fetched result pages into ads and finds the ad of the watched domains.
    /// </summary>
    public static class OnlineETL
    {
        public static List<SearchEngineItem> GetAllItems(string html, DisplayDevice device)
        {
            if (string.IsNullOrEmpty(html))
            {
                return new List<SearchEngineItem>();
            }

            SearchEngineParser parser = device == DisplayDevice.PC ? (SearchEngineParser)new BaiduAutoBidParser() : new BaiduMobileAutoBidParser();
            return parser.Parse(html).SearchEngineItems;
        }

        public static AdPositionItem GetMatchedItem(List<SearchEngineItem> items, List<string> domains, MatchPattern matchPattern)
        {
            if (items == null || domains == null)
            {
                return null;
            }

            var found = items.FirstOrDefault(item => domains.Any(domain =>
                matchPattern == MatchPattern.PageContains
                    ? (item.DestinationURL ?? string.Empty).Contains(domain)
                    : (item.DisplayURL ?? string.Empty).Contains(domain)));
            return found == null ? null : new AdPositionItem { Value = found };
        }
    }
}
