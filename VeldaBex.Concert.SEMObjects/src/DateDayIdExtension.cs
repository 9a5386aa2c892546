using System;
using VeldaBex.Hosting.DateModel;

namespace VeldaBex.Concert.SEMObjects
{
    /// <summary>
    /// date.GetDayId() as SEMPerformanceDownloader calls it: the day number of DateHelper.GetDayId.
    /// </summary>
    internal static class DateDayIdExtension
    {
        public static int GetDayId(this DateTime date)
        {
            return DateHelper.GetDayId(date);
        }
    }
}
