/*
 * Nests a set of named time ranges for performance data; Yestoday, LastWeek and LastMonth reuse
 * the values of PreDay, OneWeek and OneMonth, so each pair compares equal.
 */
namespace VeldaBex.Concert.Phoenix.OnlineProvider
{
    public class CommEnum
    {
        public enum PerformanceTimeRange
        {
            OneWeek = 1,

            OneMonth = 2,

            ThreeMonth = 3,

            All = 4,

            PreDay = 5,

            Yestoday = PreDay,

            LastWeek = OneWeek,

            LastMonth = OneMonth,

            Today = 6,

            Last30Days = 7,
        }
    }
}
