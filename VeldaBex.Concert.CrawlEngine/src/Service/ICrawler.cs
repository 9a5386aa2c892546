using VeldaBex.Concert.CrawlEngine.Contracts;
using VeldaBex.Concert.SEMObjects;

namespace VeldaBex.Concert.CrawlEngine.Service
{
    /// <summary>
    /// Gets the result page of one request for one search engine.
    /// </summary>
    public interface ICrawler
    {
        SearchEngineType SearchEngineType { get; }

        /// <summary>
        /// Fills item.ResultHtml, or item.Error with a CrawlException.
        /// </summary>
        void Crawl(CrawlerRequestItem item);
    }
}
