namespace VeldaBex.Concert.AutoPosition.Execution
{
    /// <summary>
    /// What a progress report says about its keywords.
    /// </summary>
    public enum AutoBidKeywordState
    {
        /// <summary>The keywords' bidding ended; LastFindResult holds the outcome.</summary>
        Finish,
        /// <summary>The keywords were left out of this run.</summary>
        Skipped,
        /// <summary>A new bid of the keywords was uploaded.</summary>
        KeywordBided,
        /// <summary>The keywords have no result yet.</summary>
        NotBidReadly
    }
}
