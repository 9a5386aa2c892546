namespace VeldaBex.PhoenixManagementObjects
{
    /// <summary>
    /// Names of the Phoenix ad group's properties, as validators and editors pass them.
    /// </summary>
    public enum PhoenixAdGroupProperty
    {
        ID,
        Name,
        Parent,
        CampaignName,
        MaxPrice,
        DefaultMaxCpc,
        ExcludeWord,
        ExcludeDomains,
        NetworkOptimization,
        Pause,
        Paused,
        PauseStatus,
        Status,
        LocalState,
        LocalStatus
    }
}
