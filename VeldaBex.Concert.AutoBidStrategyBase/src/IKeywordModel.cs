using BidAnalyzer;

namespace VeldaBex.Concert.AutoBidStrategyBase
{
    /// <summary>
    /// A keyword as the bid engine sees it: its bid, its strategy chain and its last search result.
    /// </summary>
    public interface IKeywordModel
    {
        long KeywordId { get; set; }

        decimal NewBid { get; set; }

        void AutoBid(object refence);

        IBidAnalyzer BidAnalyzer { get; set; }

        IStrategy CheckStrategy { get; set; }

        DebugInfo DebugInfo { get; set; }

        object CrawlRequest { get; }

        FindResult LastFindResult { get; set; }

        void PasteCrawlItem(object item);

        IStrategy Strategy { get; set; }
    }
}
