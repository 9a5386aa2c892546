using System.Collections.Generic;
using global::BidAnalyzer;
using VeldaBex.Concert.AutoBidStrategyBase;

namespace VeldaBex.Concert.BidAnalyzer
{
    /// <summary>
    /// The keywords' bid search: the BidManager's search over the observed (bid, rank) pairs.
    /// </summary>
    public class DefaultBidAnalyzer : IBidAnalyzer
    {
        private readonly BidManager manager = new BidManager();

        private readonly bool feedBackTriedPrices;

        /// <param name="feedBackTriedPrices">Use BidManager.Find, which answers a suggested price
        /// already tried from its log; otherwise BidManager.OldFind.</param>
        public DefaultBidAnalyzer(bool feedBackTriedPrices)
        {
            this.feedBackTriedPrices = feedBackTriedPrices;
        }

        public FindResult Find(FindTask task, List<FindTask> history)
        {
            return feedBackTriedPrices ? manager.Find(task) : manager.OldFind(task);
        }
    }
}
