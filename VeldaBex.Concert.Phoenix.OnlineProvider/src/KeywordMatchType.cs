namespace VeldaBex.Concert.Phoenix.OnlineProvider
{
    /// <summary>
    /// 匹配方式. Values follow the API match types that GetAjaxMatchType sends as 63, 31 and 15.
    /// </summary>
    public enum KeywordMatchType : int
    {
        /// <summary>
        /// 广泛
        /// </summary>
        Modified = 1,

        /// <summary>
        /// 短语
        /// </summary>
        Phrase = 2,

        /// <summary>
        /// 精确
        /// </summary>
        Exact = 3
    }
}
