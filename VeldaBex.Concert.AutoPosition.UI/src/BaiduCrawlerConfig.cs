using System.Collections.Generic;

namespace VeldaBex.Concert.AutoPosition.UI
{
    /// <summary>
    /// 抓取配置：保存后重新读入本地的 CrawlerConfig.para
    /// </summary>
    public static class BaiduCrawlerConfig
    {
        private static IDictionary<string, string> config = new Dictionary<string, string>();

        public static void Update()
        {
            config = CrawlerConfig.GetConfigFromFile();
        }
    }
}
