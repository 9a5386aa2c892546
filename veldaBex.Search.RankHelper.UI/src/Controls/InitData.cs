namespace veldaBex.Search.RankHelper.UI.Controls
{
    /// <summary>
    /// Start-up state of the keyword grid: the platform its data comes from and what is loaded.
    /// </summary>
    public static class InitData
    {
        static InitData()
        {
            KeywordInfoAccess = new KeywordInfoAccess();
        }

        public static PromotionType DataManagerType { get; set; }

        public static bool IsRepeatedWordLoaded { get; set; }

        public static KeywordInfoAccess KeywordInfoAccess { get; private set; }
    }

    public class KeywordInfoAccess
    {
        public long RelatedKeywordIdToAlign { get; set; }
    }
}
