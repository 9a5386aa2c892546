using System;

namespace VeldaBex.Hosting.DateRange
{
    /// <summary>
    /// A range of whole days, given by its dates or by a named range counted back from today.
    /// </summary>
    public class DateRangeInfo
    {
        public DateRangeInfo(DateTime startDate, DateTime endDate)
        {
            StartDate = startDate;
            EndDate = endDate;
            RangeType = DateRangeInfoType.CUSTOM_DATE;
        }

        public DateRangeInfo(DateRangeInfoType rangeType)
        {
            DateTime today = DateTime.Today;
            DateTime start = today;
            DateTime end = today;
            int weekOffset = ((int)today.DayOfWeek + 6) % 7;
            DateTime quarterStart = new DateTime(today.Year, (today.Month - 1) / 3 * 3 + 1, 1);
            switch (rangeType)
            {
                case DateRangeInfoType.YESTERDAY:
                    start = end = today.AddDays(-1);
                    break;
                case DateRangeInfoType.LAST_7_DAYS:
                    start = today.AddDays(-7);
                    end = today.AddDays(-1);
                    break;
                case DateRangeInfoType.TITH_WEEK:
                    start = today.AddDays(-weekOffset);
                    break;
                case DateRangeInfoType.LAST_WEEK:
                    start = today.AddDays(-weekOffset - 7);
                    end = start.AddDays(6);
                    break;
                case DateRangeInfoType.LAST_14_DAYS:
                    start = today.AddDays(-14);
                    end = today.AddDays(-1);
                    break;
                case DateRangeInfoType.LAST_30_DAYS:
                    start = today.AddDays(-30);
                    end = today.AddDays(-1);
                    break;
                case DateRangeInfoType.LAST_BUSINESS_WEEK:
                    start = today.AddDays(-weekOffset - 7);
                    end = start.AddDays(4);
                    break;
                case DateRangeInfoType.THIS_MONTH:
                    start = new DateTime(today.Year, today.Month, 1);
                    break;
                case DateRangeInfoType.LAST_MONTH:
                    end = new DateTime(today.Year, today.Month, 1).AddDays(-1);
                    start = new DateTime(end.Year, end.Month, 1);
                    break;
                case DateRangeInfoType.THIS_QUARTER:
                    start = quarterStart;
                    break;
                case DateRangeInfoType.LAST_QUARTER:
                    start = quarterStart.AddMonths(-3);
                    end = quarterStart.AddDays(-1);
                    break;
                case DateRangeInfoType.THIS_YEAR:
                    start = new DateTime(today.Year, 1, 1);
                    break;
                case DateRangeInfoType.LAST_YEAR:
                    start = new DateTime(today.Year - 1, 1, 1);
                    end = new DateTime(today.Year - 1, 12, 31);
                    break;
                case DateRangeInfoType.ALL_TIME:
                    start = DateTime.MinValue.Date;
                    break;
            }
            StartDate = start;
            EndDate = end;
            RangeType = rangeType;
        }

        public DateTime StartDate { get; private set; }

        public DateTime EndDate { get; private set; }

        public DateRangeInfoType RangeType { get; private set; }
    }
}
