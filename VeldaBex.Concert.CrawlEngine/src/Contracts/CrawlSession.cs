using System.Threading;

namespace VeldaBex.Concert.CrawlEngine.Contracts
{
    /// <summary>
    /// Groups queued requests; WaitCallback gets a CrawlerRequestItem[] for each finished crawl.
    /// </summary>
    public class CrawlSession
    {
        public CrawlSession(long id)
        {
            ID = id;
        }

        public long ID { get; private set; }

        public WaitCallback WaitCallback { get; set; }
    }
}
