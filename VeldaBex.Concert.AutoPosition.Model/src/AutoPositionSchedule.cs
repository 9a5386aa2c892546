using System;

namespace VeldaBex.Concert.AutoPosition.Model
{
    /// <summary>
    /// 定时运行设置
    /// </summary>
    public class AutoPositionSchedule
    {
        public ScheduleMode Mode { get; set; }

        public DateTime StartDate { get; set; }

        /// <summary>
        /// Null means the schedule has no end date.
        /// </summary>
        public DateTime? EndDate { get; set; }

        public int Interval { get; set; }

        /// <summary>
        /// The time windows of a day in which the task runs.
        /// </summary>
        public ScheduleBase[] Periods { get; set; }
    }

    /// <summary>
    /// 时间段
    /// </summary>
    public class ScheduleBase
    {
        public DateTime StartDate { get; set; }

        /// <summary>
        /// Null means the window has no end time.
        /// </summary>
        public DateTime? EndDate { get; set; }
    }

    public enum ScheduleMode
    {
        SinglePeriod = 0,
        OnceADay,
        CorrespondingMonth
    }
}
