namespace VeldaBex.PhoenixManagementObjects
{
    /// <summary>
    /// Names of the Phoenix keyword's properties and columns, as the editor's grids, editors and
    /// import pass them.
    /// </summary>
    public enum PhoenixKeywordProperty
    {
        AdGroupName,
        AlterText,
        CampaignName,
        DestinationUrl,
        Keyword,
        KeywordName,
        LinkUrl,
        LocalState,
        LocalStatus,
        MatchType,
        MaxCpc,
        Name,
        ParentAdGroupName,
        ParentAdGroupStatus,
        ParentCampaignName,
        PauseStatus,
        Paused,
        Price,
        Status,
        Title3,
        Type
    }

    /// <summary>
    /// Names of the Phoenix ad's properties and columns, as the editor's grids, editors and
    /// import pass them.
    /// </summary>
    public enum PhoenixAdProperty
    {
        Account,
        AdDescription1,
        AdDescription2,
        AdGroup,
        AdGroupName,
        AdGroup_Name,
        AdShowUrl,
        AdStatus,
        AdTitle,
        Ad_Description1,
        Ad_Description2,
        Ad_LinkUrl,
        Ad_ShowUrl,
        Ad_Title,
        Campaign,
        CampaignName,
        Campaign_Name,
        Description1,
        Description2,
        DescriptionLine1,
        DestinationUrl,
        DisplayUrl,
        LinkUrl,
        Localstate,
        Pause,
        PauseStatus,
        Paused,
        Pic,
        ShowUrl,
        Title,
        Title1,
        Title2,
        Work
    }

    /// <summary>
    /// Names of the Phoenix campaign's properties and columns, as the editor's grids, editors and
    /// import pass them.
    /// </summary>
    public enum PhoenixCampaignProperty
    {
        Budget,
        ExcludeIP,
        ExcludeWord,
        Excludeip,
        Excludeword,
        LocalStatus,
        Name,
        Pause,
        Region,
        RegionTarget,
        Schedule,
        ShowProb,
        State,
        Status
    }

    /// <summary>
    /// Names of the Phoenix account's properties and columns, as the editor's grids, editors and
    /// import pass them.
    /// </summary>
    public enum PhoenixAccountProperty
    {
        Budget,
        ExcludeIpAddress,
        LastUpdatedTime,
        Name,
        RQuota,
        RegionTarget,
        State,
        Status
    }
}
