namespace VeldaBex.Concert.Phoenix.SEMObjectEditingApp
{
    /// <summary>
    /// Names of the Phoenix account's properties and columns, as the editor's grids, editors and
    /// import pass them.
    /// </summary>
    public enum PhoenixAccountProperty
    {
        Balance,
        BudgetType,
        Clicks,
        Conversions,
        Cost,
        Ctr,
        DailyBudgetValue,
        ExcludeIp,
        Impressions,
        Name,
        Quota,
        RegionTarget
    }

    /// <summary>
    /// Names of the Phoenix campaign's properties and columns, as the editor's grids, editors and
    /// import pass them.
    /// </summary>
    public enum PhoenixCampaignProperty
    {
        AveragePosition,
        Budget,
        CPC,
        CTR,
        CampaignName,
        CampaignStatus,
        Clicks,
        ConversionRate,
        CostPerConversion,
        DailyBudget,
        DisplayStyle,
        ExactNegativeWords,
        ExcludeIp,
        ExcludeWord,
        Impressions,
        Name,
        PCCPriceRatio,
        PausedStatus,
        PriceRatio,
        ReachBudgetFloor,
        RegionTarget,
        Schedule,
        ShowProb,
        Status,
        TotalCost,
        TrackingConversionRate,
        TrackingConversions,
        TrackingCostPerConversion
    }

    /// <summary>
    /// Names of the Phoenix ad group's properties and columns, as the editor's grids, editors and
    /// import pass them.
    /// </summary>
    public enum PhoenixAdGroupProperty
    {
        AvgPosition,
        BidPrice,
        CPC,
        CTR,
        Clicks,
        ConversionRate,
        Conversions,
        Cost,
        CostPerConversion,
        ExactNagativeKeyword,
        Impressions,
        MaxPrice,
        NagativeKeyword,
        Name,
        Pause,
        Status,
        TrackingConversionRate,
        TrackingCostPerConversion
    }

    /// <summary>
    /// Names of the Phoenix ad's properties and columns, as the editor's grids, editors and
    /// import pass them.
    /// </summary>
    public enum PhoenixAdProperty
    {
        AdGroupName,
        AdGroupStatus,
        AdGroup_Name,
        AdStatus,
        AveragePosition,
        CampaignName,
        Campaign_Name,
        Clicks,
        ConversionRate,
        CostPerConversion,
        Cpc,
        Ctr,
        Description1,
        Description2,
        Impressions,
        IsPaused,
        LinkUrl,
        MLinkUrl,
        MShowUrl,
        MobileLinkUrl,
        MobileShowUrl,
        Pause,
        PcLinkUrl,
        PcShowUrl,
        ShowUrl,
        Status,
        Title,
        TotalConversions,
        TotalCost,
        TrackingConversionRate,
        TrackingCostPerConversion
    }

    /// <summary>
    /// Names of the Phoenix keyword's properties and columns, as the editor's grids, editors and
    /// import pass them.
    /// </summary>
    public enum PhoenixKeywordProperty
    {
        AdGroupName,
        AdGroupStatus,
        AdGroup_Name,
        Bid,
        CampaignName,
        Campaign_Name,
        Clicks,
        ConversionRate,
        Conversions,
        Cost,
        CostPerConversion,
        CpcAvg,
        Ctr,
        Head,
        Impressions,
        Keyword,
        MLinkUrl,
        MTrackUrl,
        MatchType,
        MobileLinkUrl,
        MobileTrackingUrl,
        Name,
        Parent,
        Pause,
        PcLinkUrl,
        PcTrackingUrl,
        Price,
        QualityScore,
        Rank,
        State,
        Status,
        Text,
        TrackingStatus,
        TrackingUrl,
        TrackingViewConversionRate,
        TrackingViewCostPerConversion
    }

    /// <summary>
    /// Budget period of a Phoenix account, as its BudgetType value and the budget type options
    /// (0 unlimited, 1 daily, 2 weekly).
    /// </summary>
    public enum BudgetType
    {
        InActive = 0,
        Day = 1,
        Week = 2
    }
}
