namespace veldaBex.Search.RankHelper.UI.Controls
{
    /// <summary>
    /// Keyword match types as stored in KeywordEntity.MatchType.
    /// </summary>
    public enum MatchTypes
    {
        Exact = 1,
        Phrase = 2,
        Broad = 3
    }
}
