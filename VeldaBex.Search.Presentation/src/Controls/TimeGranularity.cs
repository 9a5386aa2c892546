/*
 * Time granularity levels, plus DateControlType choosing date, month or year precision.
 */
namespace VeldaBex.Search.Presentation.Controls
{
    public enum TimeGranularity
    {
        Custom,
        Daily,
        Weekly,
        Monthly,
        Quarterly,
        Yearly,
        Summary
    }

    public enum DateControlType
    {
        Date,
        Month,
        Year,
    }
}
