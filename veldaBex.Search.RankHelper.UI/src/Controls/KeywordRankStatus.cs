namespace veldaBex.Search.RankHelper.UI.Controls
{
    /// <summary>
    /// Where a keyword row stands in rank fetching; the grid's KeywordGetPosStatus column holds it.
    /// </summary>
    public enum KeywordRankStatus
    {
        Queued,
        Retrieving
    }
}
