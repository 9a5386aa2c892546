using System;
using System.Collections.Generic;
using System.Linq;
using VeldaBex.Concert.AutoPosition.Model;

namespace VeldaBex.Concert.AutoPosition.UI
{
    /// <summary>
    /// 计算定时任务的运行时间
    /// </summary>
    public static class CalculateTaskRunTime
    {
        /// <summary>
        /// The first moment at or after <paramref name="from"/> that lies between the schedule's
        /// start and end dates and inside one of its day periods (any time of day when there are
        /// none). DateTime.MaxValue when there is no such moment.
        /// </summary>
        public static DateTime GetNextRunTime(AutoPositionSchedule schedule, DateTime? from)
        {
            if (schedule == null)
            {
                return DateTime.MaxValue;
            }
            var start = from ?? DateTime.Now;
            if (start < schedule.StartDate)
            {
                start = schedule.StartDate;
            }
            var periods = schedule.Periods ?? new ScheduleBase[0];
            for (var day = start.Date; !schedule.EndDate.HasValue || day <= schedule.EndDate.Value; day = day.AddDays(1))
            {
                if (!periods.Any())
                {
                    return start;
                }
                DateTime? next = null;
                foreach (var period in periods)
                {
                    var periodStart = day + period.StartDate.TimeOfDay;
                    var periodEnd = period.EndDate.HasValue ? day + period.EndDate.Value.TimeOfDay : day.AddDays(1);
                    var candidate = start > periodStart ? start : periodStart;
                    if (candidate < periodEnd && (!next.HasValue || candidate < next.Value))
                    {
                        next = candidate;
                    }
                }
                if (next.HasValue && (!schedule.EndDate.HasValue || next.Value <= schedule.EndDate.Value))
                {
                    return next.Value;
                }
                if (day == DateTime.MaxValue.Date)
                {
                    break;
                }
            }
            return DateTime.MaxValue;
        }

        /// <summary>
        /// Splits the scheduled tasks into those whose schedule is due now and those whose next run
        /// time is to be recalculated. Tasks without a schedule go to neither list.
        /// </summary>
        public static void CheckWhetherOperation(IEnumerable<AutoPositionTask> tasks, out IList<AutoPositionTask> needToRunTasks, out IList<AutoPositionTask> needToRecalculateRunTimeTasks)
        {
            needToRunTasks = new List<AutoPositionTask>();
            needToRecalculateRunTimeTasks = new List<AutoPositionTask>();
            var now = DateTime.Now;
            foreach (var task in tasks)
            {
                if (task.AutoRunTime == null)
                {
                    continue;
                }
                if (GetNextRunTime(task.AutoRunTime, now) <= now)
                {
                    needToRunTasks.Add(task);
                }
                else
                {
                    needToRecalculateRunTimeTasks.Add(task);
                }
            }
        }
    }
}
