/*
 * Date-range choices take 0 to 15 and the report column bits start at 0x100, so those two groups
 * never share a bit.
 */
namespace VeldaBex.Hosting.DateRange
{
    public enum DateRangeInfoType
    {
        TODAY = 0,
        YESTERDAY,
        LAST_7_DAYS,
        TITH_WEEK,
        LAST_WEEK,
        LAST_14_DAYS,
        LAST_30_DAYS,
        LAST_BUSINESS_WEEK,
        THIS_MONTH,
        LAST_MONTH,
        THIS_QUARTER,
        LAST_QUARTER,
        THIS_YEAR,
        LAST_YEAR,
        ALL_TIME,
        CUSTOM_DATE,
        // The report columns asked of the report providers; they combine as flags.
        Impression = 0x100,
        Click = 0x200,
        Cost = 0x400,
        Conversion = 0x800,
        Revenue = 0x1000,
        /// <summary>
        /// Performance is all five column bits together, 0x1F00.
        /// </summary>
        Performance = Impression | Click | Cost | Conversion | Revenue,
        Disaggregated = 0x2000,
        /// <summary>
        /// These follow Disaggregated, so ADGROUP is 0x2001, LastWeek 0x2002 and LastMonth 0x2003.
        /// </summary>
        ADGROUP,
        LastWeek,
        LastMonth,
        AllTime = ALL_TIME,
        BaiduActualData = CUSTOM_DATE,
        BasicReport = 0x4000
    }
}
