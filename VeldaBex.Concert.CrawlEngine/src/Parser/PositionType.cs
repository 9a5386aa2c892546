namespace VeldaBex.Concert.CrawlEngine.Parser
{
    /// <summary>
    /// Where an ad stands on the result page, or why it has no place there.
    /// </summary>
    public enum PositionType
    {
        Undefined = 0,
        None = 1,
        NoAd = 2,
        Promotion = 3,
        Top = 4,
        Right = 5,
        NoImpression = 6,
        NotInTop120 = 7,
        Normal = 8,
        HideBehindCreative = 9,
        FirstPage = 10,
        OtherPage = 11
    }
}
