namespace VeldaBex.Concert.Design
{
    /// <summary>
    /// One weekday of an hour schedule: week runs 1 (first row) to 7, and hour holds 24 values,
    /// one per hour (0 off, 1 on).
    /// </summary>
    public class BaseSchedule
    {
        public int week;

        public int[] hour;
    }
}
