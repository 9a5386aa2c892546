namespace VeldaBex.Concert.Phoenix.PhoenixManagementObjects
{
    /// <summary>
    /// Keyword match type as stored on keywords and sent to OnlineKeywordProvider.UploadMatchType.
    /// </summary>
    public enum PKeywordMatchType
    {
        AbroadMatch = 1,

        PhraseMatch = 2,

        ExactMatch = 3
    }
}
