namespace VeldaBex.Concert.CrawlEngine.Crawler
{
    /// <summary>
    /// How result pages are fetched: one at a time, or through a pool of crawlers.
    /// </summary>
    public enum BaiduCrawlMode
    {
        Simple = 0,
        Pools = 1
    }
}
