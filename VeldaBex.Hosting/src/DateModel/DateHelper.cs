using System;
using System.Linq;

namespace VeldaBex.Hosting.DateModel
{
    /// <summary>
    /// For Performance Load Date,
    /// the data from SEM will split to Day,Week,Month,Quarter 4 types to load to SEM DB.
    /// The SEM DB Date is int.
    /// For any SEM Request, the request time will convert to SEM DB Date Rule and be recorded.
    /// </summary>
    public class DateHelper
    {
        /// <summary>
        /// FirstDay is day 1, week 1, month 1 and quarter 1. Any earlier date returns -1 from each
        /// Get method.
        /// </summary>
        private static DateTime FirstDay = new DateTime(1996, 1, 1);
        private static DateTime SecondDay = new DateTime(2000, 1, 3);
        /// <summary>
        /// 2000-01-03 is day 1464, and ceil(1464 / 7) = 210, so weeks counted from this
        /// anchor line up with GetWeekId.
        /// </summary>
        private static int SecondWeekId = 210;

        public static int GetDayId(DateTime date)
        {
            if (date < FirstDay)
            {
                return -1;
            }
            return ((date - FirstDay).Days) + 1;
        }

        public static int GetWeekId(DateTime date)
        {
            if (date < FirstDay)
            {
                return -1;
            }
            // Weeks are 7-day blocks counted from FirstDay: day 7 is week 1 and day 8 is week 2.
            return (int)Math.Ceiling((GetDayId(date)) / 7.0);
        }

        public static int GetMonthId(DateTime date)
        {
            if (date < FirstDay)
            {
                return -1;
            }
            // Example: March 1997 gives (1997 - 1996) * 12 + 3 = 15.
            return ((date.Year - FirstDay.Year) * 12) + date.Month;
        }

        public static int GetQuarterId(DateTime date)
        {
            if (date < FirstDay)
            {
                return -1;
            }
            // Example: August 1997 gives (1997 - 1996) * 4 + ceil(8 / 3.0) = 4 + 3 = 7.
            return ((date.Year - FirstDay.Year) * 4) + (int)Math.Ceiling(date.Month / 3.0);
        }

        public static DateTime GetDateByDayId(int dayId)
        {
            if (dayId < 1)
            {
                throw new Exception("Invalid SEM DB date");
            }
            // This is the inverse of GetDayId, so day 1 maps back to FirstDay.
            return FirstDay.AddDays(dayId - 1);
        }

        public static string GetMonthByMonthId(int monthId)
        {
            if (monthId < 1)
            {
                throw new Exception("Invalid SEM DB date");
            }
            DateTime everyMonthFirstDay = FirstDay.AddMonths(monthId - 1);
            // The month is not zero-padded: month id 15 gives "1997-3".
            return everyMonthFirstDay.Year + "-" + FirstDay.AddMonths(monthId - 1).Month;
        }

        /// <summary>
        /// based on SecondDay to calculate easily.
        /// </summary>
        public static DateTime GetFirstDayofWeekByWeekId(int weekId)
        {
            if (weekId < 1)
            {
                throw new Exception("Invalid SEM DB date");
            }
            return SecondDay.AddDays((weekId - SecondWeekId) * 7);
        }
    }
}
