namespace veldaBex.Search.RankHelper.UI.Comm
{
    /// <summary>
    /// DomainEntity.Type: Normal marks the advertiser's own domains.
    /// </summary>
    public enum DomainType
    {
        Normal
    }

    /// <summary>
    /// DomainEntity.MatchType.
    /// </summary>
    public enum DomainMatchType
    {
        Prefix
    }
}
