/*
 * Named date ranges; Custom comes first, so it is the enum's default value.
 */
namespace VeldaBex.Search.Presentation.Controls
{
    public enum DateRangeType
    {
        Custom,
        Yesterday,
        Today,
        LastThreeDays,
        LastSevenDays,
        LastThirtyDays,
        ThisWeek,
        LastWeek,
        LastBusinessWeek,
        ThisMonth,
        LastMonth,
        ThisQuarter,
        LastQuarter,
        ThisYear,
        LastYear,
        AllTime,
        /// <summary>
        /// The members from here on are separate values from the similar earlier ones, such as
        /// LastThreeDays and Last3Days.
        /// </summary>
        Last28Days,
        Active,
        Last3Days,
        Last7Days,
        Last30Days,
        Last90Days,
        Last180Days
    }
}
