using System;

namespace VeldaBex.Concert.CrawlEngine.Contracts
{
    /// <summary>
    /// A request together with what its crawl gave: the result page, or the error.
    /// </summary>
    public class CrawlerRequestItem
    {
        public CrawlerRequestItem(CrawlRequest request, object session)
        {
            Request = request;
            Session = session;
        }

        public CrawlRequest Request { get; private set; }

        /// <summary>
        /// The CrawlSession the request was queued in, or null for a direct crawl.
        /// </summary>
        public object Session { get; private set; }

        /// <summary>
        /// The result page as the crawler got it; null when Error is set.
        /// </summary>
        public string ResultHtml { get; set; }

        public Exception Error { get; set; }
    }
}
