namespace VeldaBex.Hosting.ACIModel
{
    /// <summary>
    /// Marks whether a tracked domain is the advertiser's own or a competitor's.
    /// </summary>
    public enum AdvertiserDomainType
    {
        /// <summary>
        /// 自己的域名
        /// </summary>
        Self = 0,
        /// <summary>
        /// 竞争对手的域名
        /// </summary>
        Competitor
    }
}
