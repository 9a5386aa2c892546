/*
 * Gives a display string for each DateRangeType value and two helpers that move a date by whole
 * days. Both helpers drop the time of day first, so they always return midnight.
 */
using System;
using System.Collections.Generic;

namespace VeldaBex.Search.Presentation.Controls
{
    public class DateRangeHelper
    {

        /// <summary>
        /// A new dictionary is built on each access, so a caller can change its copy without
        /// touching anyone else's. Each text is read from SR when the dictionary is built.
        /// </summary>
        public static Dictionary<DateRangeType, string> DateRangeTypeMapping
        {
            get
            {
                return new Dictionary<DateRangeType, string>() {
                    { DateRangeType.Custom, SR.DateRange_Custom },
                    { DateRangeType.AllTime, SR.DateRange_AllTime },
                    { DateRangeType.LastBusinessWeek, SR.DateRange_LastBusinessWeek },
                    { DateRangeType.LastMonth, SR.DateRange_LastMonth },
                    { DateRangeType.LastQuarter, SR.DateRange_LastQuarter },
                    { DateRangeType.LastYear, SR.DateRange_LastYear },
                    { DateRangeType.LastThreeDays, SR.DateRange_LastThreeDays },
                    { DateRangeType.LastSevenDays, SR.DateRange_LastSevenDays },
                    { DateRangeType.LastThirtyDays, SR.DateRange_LastThirtyDays },
                    { DateRangeType.LastWeek, SR.DateRange_LastWeek },
                    { DateRangeType.ThisYear, SR.DateRange_ThisYear },
                    { DateRangeType.ThisQuarter, SR.DateRange_ThisQuarter },
                    { DateRangeType.ThisMonth, SR.DateRange_ThisMonth },
                    { DateRangeType.ThisWeek, SR.DateRange_ThisWeek },
                    { DateRangeType.Today, SR.DateRange_Today },
                    { DateRangeType.Yesterday, SR.DateRange_Yesterday }
                };
            }
        }

        /// <summary>
        /// Example: refDate at 14:30 on day N with days = 3 gives midnight of day N-3. A negative
        /// days value moves forward instead.
        /// </summary>
        public static DateTime GetDateBefore(DateTime refDate, int days)
        {
            return refDate.Date.Subtract(new TimeSpan(days, 0, 0, 0));
        }

        /// <summary>
        /// The time is dropped here in the same way, so days = 0 returns only the date part of
        /// refDate at 00:00.
        /// </summary>
        public static DateTime GetDateAfter(DateTime refDate, int days)
        {
            return refDate.Date.Add(new TimeSpan(days, 0, 0, 0));
        }
    }
}
