using System.Collections.Generic;

namespace VeldaBex.Concert.CrawlEngine.Crawler
{
    /// <summary>
    /// The crawler settings pushed at run time (the crawler config of CrawlerConfig.para or the server).
    /// </summary>
    public class HotUpgradeInfo
    {
        public IDictionary<string, string> Config { get; set; }
    }

    /// <summary>
    /// Takes the crawler settings pushed at run time.
    /// </summary>
    public static class HotUpgrade
    {
        public static IDictionary<string, string> ConfigInfo { get; private set; }

        public static void UpdateConfigInfo(IDictionary<string, string> config)
        {
            ConfigInfo = new Dictionary<string, string>(config);
        }
    }
}

namespace VeldaBex.Concert.CrawlEngine.Parser
{
    /// <summary>
    /// Takes the parser settings pushed at run time.
    /// </summary>
    public static class HotUpgrade
    {
        public static IDictionary<string, string> ConfigInfo { get; private set; }

        public static void UpdateConfigInfo(IDictionary<string, string> config)
        {
            ConfigInfo = new Dictionary<string, string>(config);
        }
    }
}

namespace VeldaBex.Concert.CrawlEngine.Service
{
    /// <summary>
    /// Takes the crawl service settings pushed at run time.
    /// </summary>
    public static class HotUpgrade<T> where T : Crawler.HotUpgradeInfo, new()
    {
        public static T Info { get; private set; }

        public static void UpdateConfigInfo(IDictionary<string, string> config)
        {
            Info = new T { Config = new Dictionary<string, string>(config) };
        }
    }
}
