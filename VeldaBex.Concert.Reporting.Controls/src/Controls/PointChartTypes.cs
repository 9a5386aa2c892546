namespace VeldaBex.Concert.Reporting.Controls.Controls
{
    /// <summary>
    /// The indicator the point chart plots against cost; the names are the report column names.
    /// </summary>
    public enum SelectedType
    {
        Clicks,
        Impressions
    }

    /// <summary>
    /// The four areas around the center point of the point chart, and the center point itself.
    /// </summary>
    public enum QuadrantType
    {
        FirstQuadrant,
        SecondQuadrant,
        ThirdQuadrant,
        FourthQuadrant,
        CenterPoint
    }

    /// <summary>
    /// Daily values or totals over the range.
    /// </summary>
    public enum ChartType
    {
        Daily,
        Total
    }
}
