namespace VeldaBex.PhoenixManagementObjects
{
    /// <summary>
    /// Names of the performance columns of the Phoenix grids, as SEMObjectPerformance lists them.
    /// </summary>
    public enum PhoenixPerformanceProperty
    {
        Click,
        TotalCost,
        Impressions,
        AveragePosition,
        CTR,
        Revenue,
        CPC,
        TotalPosition,
        Conversions,
        ConversionRate,
        CostPerConversion
    }
}
