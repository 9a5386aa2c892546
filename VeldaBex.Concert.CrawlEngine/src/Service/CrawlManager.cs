using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using VeldaBex.Concert.CrawlEngine.Contracts;

namespace VeldaBex.Concert.CrawlEngine.Service
{
    /// <summary>
    /// Runs crawl requests on the registered crawlers: one at a time (Crawl) or queued in a
    /// session on a background thread (QueueCrawlRequest).
    /// </summary>
    public class CrawlManager
    {
        private static readonly CrawlManager instance = new CrawlManager();

        private readonly List<ICrawler> crawlers = new List<ICrawler>();

        public static CrawlManager Instance
        {
            get { return instance; }
        }

        public void RegisterCrawlers(IEnumerable<ICrawler> newCrawlers)
        {
            lock (crawlers)
            {
                crawlers.AddRange(newCrawlers.Where(c => !crawlers.Contains(c)));
            }
        }

        /// <summary>
        /// Crawls at once; errors come back in Error, never thrown.
        /// </summary>
        public CrawlerRequestItem Crawl(CrawlRequest request)
        {
            var item = new CrawlerRequestItem(request, null);
            Run(item);
            return item;
        }

        /// <summary>
        /// Crawls the requests in Priority order on a background thread; the session's
        /// WaitCallback gets each finished item as a one-element CrawlerRequestItem[].
        /// </summary>
        public void QueueCrawlRequest(CrawlSession session, IEnumerable<CrawlRequest> requests)
        {
            var items = requests.OrderBy(r => r.Priority).Select(r => new CrawlerRequestItem(r, session)).ToList();
            ThreadPool.QueueUserWorkItem(state =>
            {
                foreach (var item in items)
                {
                    Run(item);
                    if (session.WaitCallback != null)
                    {
                        session.WaitCallback(new[] { item });
                    }
                }
            });
        }

        private void Run(CrawlerRequestItem item)
        {
            ICrawler crawler;
            lock (crawlers)
            {
                crawler = crawlers.FirstOrDefault(c => c.SearchEngineType == item.Request.SearchEngineType) ?? crawlers.FirstOrDefault();
            }
            if (crawler == null)
            {
                item.Error = new CrawlException(CrawlException.GetFailed, "no crawler registered");
                return;
            }
            try
            {
                crawler.Crawl(item);
            }
            catch (Exception ex)
            {
                item.Error = new CrawlException(CrawlException.GetFailed, ex.Message, ex);
            }
        }
    }
}
