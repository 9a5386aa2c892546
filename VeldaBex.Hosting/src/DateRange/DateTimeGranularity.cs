/*
 * Grouping steps from Custom 0 to Yearly 5; Total and Day reuse the Summary and Daily values.
 */
namespace VeldaBex.Hosting.DateRange
{
    public enum DateTimeGranularity
    {
        Custom = 0,
        Daily = 1,
        Weekly = 2,
        Monthly = 3,
        Quarterly=4,
        Yearly = 5,
        Summary = 6,
        Total = Summary,
        Day = Daily,
        DateTime = 7,
        Millisecond = 8
    }
}
