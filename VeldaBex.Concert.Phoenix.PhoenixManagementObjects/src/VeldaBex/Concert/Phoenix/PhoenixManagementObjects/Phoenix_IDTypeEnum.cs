namespace VeldaBex.Concert.Phoenix.PhoenixManagementObjects
{
    /// <summary>
    /// Kind of the ids sent to KeywordService.getKeywordQuality; keyword ids go as 11, as the
    /// auto-bid calls send them.
    /// </summary>
    public enum Phoenix_IDTypeEnum
    {
        Campaign = 1,

        Adgroup = 2,

        Keyword_Pair = 11
    }
}
