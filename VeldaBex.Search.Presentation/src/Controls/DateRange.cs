/*
 * Fills startDate and endDate for a named calendar range, relative to the local clock at the
 * moment of the call. The type constructor and Reset both pass the stored type to GetDate, which
 * sets the dates from DateRangeHelper.GetDateBefore offsets or from fixed calendar dates. The
 * custom constructor stores the caller's dates and computes nothing. RangeDes is never changed by
 * the date logic.
 */
using System;

namespace VeldaBex.Search.Presentation.Controls
{
    [Serializable]
    public class DateRange
    {
        private DateRangeType rangeType;
        private DateTime startDate;
        private DateTime endDate;
        private string rangeDes;
        /// <summary>
        /// Leaves the type and both dates at their default values; set RangeType and call Reset to
        /// fill the dates.
        /// </summary>
        public DateRange() { }
        public DateRange(DateRangeType type)
        {
            rangeType = type;
            GetDate(type);
        }
        /// <summary>
        /// Keeps the given dates as they are; no order between them is checked and GetDate is not
        /// called.
        /// </summary>
        public DateRange(DateTime startDate, DateTime endDate)
        {
            rangeType = DateRangeType.Custom;
            this.startDate = startDate;
            this.endDate = endDate;
        }
        public DateRangeType RangeType
        {
            get { return rangeType; }
            set { rangeType = value; }
        }
        public DateTime StartDate
        {
            get { return startDate; }
            set { startDate = value; }
        }
        public DateTime EndDate
        {
            get { return endDate; }
            set { endDate = value; }
        }
        public string RangeDes
        {
            get { return rangeDes; }
            set { rangeDes = value; }
        }
        /// <summary>
        /// Recomputes from the current time, so a range built yesterday moves forward a day when
        /// reset today. A type matching no case in GetDate leaves both dates untouched.
        /// </summary>
        public void Reset()
        {
            GetDate(rangeType);
        }

        private void GetDate(DateRangeType rangeType)
        {
            DateTime now = DateTime.Now;
            // First day of the current month, keeping the time of day: on the 17th at 14:30,
            // subtracting 16 days gives the 1st at 14:30.
            DateTime firstOfMonth = now.AddDays(1 - now.Day);

            int dayOfWeek = (int)now.DayOfWeek;

            // dateArea is fixed to CN, so weeks count from Monday: Monday maps to 0, Saturday to
            // 5, and Sunday's 0 becomes -1 and wraps to 6.
            if (dateArea == DateArea.CN)
            {
                dayOfWeek = (int)now.DayOfWeek - 1;
                dayOfWeek = dayOfWeek < 0 ? dayOfWeek + 7 : dayOfWeek;
            }

            switch (rangeType)
            {
                case DateRangeType.Today:

                    startDate = DateRangeHelper.GetDateBefore(now, 0);
                    endDate = DateRangeHelper.GetDateBefore(now, 0);
                    break;
                case DateRangeType.Yesterday:

                    startDate = DateRangeHelper.GetDateBefore(now, 1);
                    endDate = DateRangeHelper.GetDateBefore(now, 1);
                    break;
                // Each pair of spellings shares one case, and every "last N days" range ends at
                // offset 1 rather than 0.
                case DateRangeType.LastThreeDays:
                case DateRangeType.Last3Days:

                    startDate = DateRangeHelper.GetDateBefore(now, 3);
                    endDate = DateRangeHelper.GetDateBefore(now, 1);
                    break;
                case DateRangeType.LastSevenDays:
                case DateRangeType.Last7Days:

                    startDate = DateRangeHelper.GetDateBefore(now, 7);
                    endDate = DateRangeHelper.GetDateBefore(now, 1);
                    break;
                case DateRangeType.LastThirtyDays:
                case DateRangeType.Last30Days:

                    startDate = DateRangeHelper.GetDateBefore(now, 30);
                    endDate = DateRangeHelper.GetDateBefore(now, 1);
                    break;
                case DateRangeType.Last90Days:

                    startDate = DateRangeHelper.GetDateBefore(now, 90);
                    endDate = DateRangeHelper.GetDateBefore(now, 1);
                    break;
                case DateRangeType.Last180Days:

                    startDate = DateRangeHelper.GetDateBefore(now, 180);
                    endDate = DateRangeHelper.GetDateBefore(now, 1);
                    break;
                case DateRangeType.ThisWeek:

                    startDate = DateRangeHelper.GetDateBefore(now, dayOfWeek);
                    endDate = DateRangeHelper.GetDateBefore(now, 0);
                    break;
                case DateRangeType.LastWeek:

                    // On a Thursday the Monday-based value is 3, so the offsets are 10 and 4.
                    startDate = DateRangeHelper.GetDateBefore(now, 7 + dayOfWeek);
                    endDate = DateRangeHelper.GetDateBefore(now, dayOfWeek + 1);
                    break;
                case DateRangeType.LastBusinessWeek:

                    // Uses the raw DayOfWeek with Sunday as 0: on a Thursday (4) the offsets are
                    // 10 and 6.
                    startDate = DateRangeHelper.GetDateBefore(now, 6 + (int)now.DayOfWeek);
                    endDate = DateRangeHelper.GetDateBefore(now, 1 + (int)now.DayOfWeek + 1);
                    break;
                case DateRangeType.ThisMonth:

                    startDate = DateRangeHelper.GetDateBefore(now, now.Day - 1);
                    endDate = DateRangeHelper.GetDateBefore(now, 0);
                    break;
                case DateRangeType.LastMonth:

                    // The end offset equals today's day of month, 17 on the 17th. The start offset
                    // is the day number of the moment one second before endDate.
                    endDate = DateRangeHelper.GetDateBefore(now, now.Day);
                    startDate = DateRangeHelper.GetDateBefore(endDate, (endDate.Subtract(new TimeSpan(0, 0, 1)).Day));
                    break;
                case DateRangeType.ThisQuarter:

                    // (Month - 1) % 3 counts months past the quarter's first month: in May it is
                    // 1, so the start is offset 0 from the 1st of April.
                    startDate = DateRangeHelper.GetDateBefore(firstOfMonth.AddMonths(-((now.Month - 1) % 3)), 0);
                    endDate = DateRangeHelper.GetDateBefore(now, 0);
                    break;
                case DateRangeType.LastQuarter:

                    // In May the end is offset 1 from the 1st of April and the start offset 0 from
                    // the 1st of January.
                    endDate = DateRangeHelper.GetDateBefore(firstOfMonth.AddMonths(-((now.Month - 1) % 3)), 1);
                    startDate = DateRangeHelper.GetDateBefore(firstOfMonth.AddMonths(-3 - ((now.Month - 1) % 3)), 0);
                    break;
                case DateRangeType.ThisYear:

                    // endDate keeps the current time of day while startDate is midnight on 1
                    // January.
                    endDate = now;
                    startDate = new DateTime(now.Year, 1, 1);
                    break;
                case DateRangeType.LastYear:

                    endDate = new DateTime(now.AddYears(-1).Year, 12, 31);
                    startDate = new DateTime(now.AddYears(-1).Year, 1, 1);
                    break;
                case DateRangeType.AllTime:
                    endDate = DateTime.Now;
                    startDate = new DateTime(2000, 1, 1);
                    break;
            }
        }

        /// <summary>
        /// Static and readonly, so every instance shares the Monday-based week and GetDate always
        /// takes the CN branch.
        /// </summary>
        private static readonly DateArea dateArea = DateArea.CN;
    }
}
