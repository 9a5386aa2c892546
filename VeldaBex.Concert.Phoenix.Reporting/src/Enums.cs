namespace VeldaBex.Concert.Phoenix.Reporting
{
    /// <summary>
    /// Column names of the Phoenix report rows; each value's name is the column name.
    /// </summary>
    public static class Enums
    {
        public enum ObjectColumn
        {
            Name
        }

        public enum PerformanceColumn
        {
            Impressions,
            Clicks,
            CTR,
            CPC,
            TotalCost,
            Conversions,
            ConversionRate,
            CostPerConversion
        }
    }
}
