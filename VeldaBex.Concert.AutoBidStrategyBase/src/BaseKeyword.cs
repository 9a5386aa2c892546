using System.Collections.Generic;
using BidAnalyzer;
using VeldaBex.Concert.AutoBidStrategyBase;
using VeldaBex.Concert.CrawlEngine.Parser;

// The strategies read this class under the model namespace, so it is declared there.
namespace VeldaBex.Concert.AutoPosition.Model
{
    /// <summary>
    /// The part of a keyword the bid strategies work on: its bids, limits, targets, position and
    /// the find tasks tried so far. Positions and expected ranks are on the page's own scale
    /// (side slots counted from 1); the strategies standardize them.
    /// </summary>
    public abstract class BaseKeyword : IKeywordModel
    {
        protected BaseKeyword()
        {
            FindTaskHistory = new List<FindTask>();
        }

        public long KeywordId { get; set; }

        public decimal CurrentBid { get; set; }

        public decimal NewBid { get; set; }

        public decimal MinBid { get; set; }

        public decimal Epsilon { get; set; }

        public int PromotionDesiredPosition { get; set; }

        public int TopDesiredPosition { get; set; }

        public int RightDesiredPosition { get; set; }

        public decimal PromotionMaxBid { get; set; }

        public decimal TopMaxBid { get; set; }

        public decimal RightMaxBid { get; set; }

        public PositionType PositionType { get; set; }

        public int CurrentPosition { get; set; }

        /// <summary>
        /// The parsed result page of the last crawl.
        /// </summary>
        public ParserResult ParserResult { get; set; }

        /// <summary>
        /// Every find task tried in this run, oldest first.
        /// </summary>
        public List<FindTask> FindTaskHistory { get; set; }

        public FindResult LastFindResult { get; set; }

        public IStrategy Strategy { get; set; }

        public IStrategy CheckStrategy { get; set; }

        public IBidAnalyzer BidAnalyzer { get; set; }

        public DebugInfo DebugInfo { get; set; }

        public object CrawlRequest { get; set; }

        /// <summary>
        /// Runs the keyword's current strategy; refence carries the lists the strategies file the
        /// keyword into.
        /// </summary>
        public void AutoBid(object refence)
        {
            Strategy.AutoBid(this, refence);
        }

        public abstract void PasteCrawlItem(object item);
    }
}
