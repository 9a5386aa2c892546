using VeldaBex.Concert.SEMObjects;

namespace VeldaBex.Concert.CrawlEngine.Contracts
{
    /// <summary>
    /// One keyword whose live ad rank is wanted.
    /// </summary>
    public class CrawlRequest
    {
        public string Keyword { get; set; }

        /// <summary>
        /// The region name the search is made from.
        /// </summary>
        public string Area { get; set; }

        /// <summary>
        /// Lower values are crawled first when requests are queued.
        /// </summary>
        public int Priority { get; set; }

        /// <summary>
        /// Picks the crawler; a request naming no registered crawler goes to the first one.
        /// </summary>
        public SearchEngineType SearchEngineType { get; set; }

        /// <summary>
        /// The caller's object, handed back with the result.
        /// </summary>
        public object UserState { get; set; }
    }
}
