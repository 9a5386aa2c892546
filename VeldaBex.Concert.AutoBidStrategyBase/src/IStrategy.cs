namespace VeldaBex.Concert.AutoBidStrategyBase
{
    /// <summary>
    /// One bidding rule in a keyword's chain; Next is the rule that takes over after it.
    /// </summary>
    public interface IStrategy
    {
        IStrategy Next { get; set; }

        void AutoBid(IKeywordModel keywordModel, object refence);
    }
}
