namespace Veldabex.Net.SharedService
{
    /// <summary>
    /// The device a result page is fetched for. Task settings store 1 for PC.
    /// </summary>
    public enum DisplayDevice
    {
        PC = 1,
        Pc = 1,
        Mobile = 2,
        MobileQQ = 3
    }

    /// <summary>
    /// How an ad is matched to the watched domains.
    /// </summary>
    public enum MatchPattern
    {
        DomainContains,
        PageContains,
        Phrase
    }

    /// <summary>
    /// The kind of mobile browser a mobile page is fetched as.
    /// </summary>
    public enum MobileType
    {
        Normal
    }

    /// <summary>
    /// The crawler mode chosen in the global rank settings.
    /// </summary>
    public enum CrawlerModel
    {
        OnTimeReview,
        VipAccountSingleProxy,
        NormalAccountSingleProxy
    }
}
