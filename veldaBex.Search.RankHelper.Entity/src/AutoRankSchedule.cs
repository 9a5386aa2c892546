/*
 * Holds a ranking schedule: an on/off flag, start and optional end date, optional interval, and
 * for each weekday a list of hour ranges when ranking is allowed. CheckCurTimeIsInWeekSchedule
 * gets today's ranges through GetRankWeekDayPeriods and tests the current local hour against each
 * one. GetRankPeriodsByWeekDay returns the ranges for any day number passed in. Days are matched
 * by comparing WeekDay values with DayOfWeek values, which line up because Sunday is 0 in both.
 * None of these methods read the flag, dates or interval.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace veldaBex.Search.RankHelper.Entity
{
    public class ScheduleBase
    {
        /// <summary>
        /// 开始日期
        /// </summary>
        public DateTime StartDate { get; set; }

        /// <summary>
        /// 结束排名
        /// </summary>
        public DateTime EndDate { get; set; }
    }

    /// <summary>
    /// 排名任务计划
    /// </summary>
    public class AutoRankSchedule
    {
        /// <summary>
        /// 是否使用计划周期
        /// </summary>
        public bool IsUseTimer { get; set; }

        /// <summary>
        /// 计划排名开始日期
        /// </summary>
        public DateTime StartDate { get; set; }

        /// <summary>
        /// 计划排名结束日期
        /// </summary>
        public DateTime? EndDate { get; set; }

        /// <summary>
        /// 计划排名时间间隔
        /// </summary>
        public long? Interval { get; set; }

        /// <summary>
        /// 排名时间计划：WeekDayPeriods，星期中每天的生效时间点的集合
        /// </summary>
        public List<RankWeekSchedule> WeekDayPeriods { get; set; }

        /// <summary>
        /// 判断当前时间是否处于周计划时段内
        /// </summary>
        /// <returns></returns>
        public bool CheckCurTimeIsInWeekSchedule()
        {
            bool isIn = false;
            List<SchedulePoints> weekSchedulePoints = GetRankWeekDayPeriods();
            if (weekSchedulePoints != null && weekSchedulePoints.Count > 0)
            {
                // Takes the local hour as 0–23 by formatting with "HH" and parsing it, so 14:35
                // gives 14.
                int currentRunTime = int.Parse(DateTime.Now.ToString("HH"));
                foreach (SchedulePoints schedulePoint in weekSchedulePoints)
                {
                    // Both ends are inclusive and only whole hours are compared: StartPoint 9 and
                    // EndPoint 17 accept hours 9 through 17, which runs to 17:59. If StartPoint is
                    // greater than EndPoint, as with 22 and 2, no hour passes this test.
                    if (currentRunTime < schedulePoint.StartPoint || currentRunTime > schedulePoint.EndPoint)
                    {
                        continue;
                    }
                    else
                    {
                        isIn = true;
                        break;
                    }
                }
            }
            // Stays false when today has no entry, when the entry's list is empty, and when no
            // range holds the current hour.
            return isIn;
        }

        /// <summary>
        /// Returns the entry's own list rather than a copy. It returns null if the entry's
        /// TimeSchedulePoints is null, which is why the caller checks for null. An entry with
        /// WeekDay.Default (7) never matches, because DayOfWeek only runs from 0 to 6.
        /// </summary>
        private List<SchedulePoints> GetRankWeekDayPeriods()
        {
            List<SchedulePoints> schedulePointses = new List<SchedulePoints>();
            int weekDay = (int)DateTime.Now.DayOfWeek;
            if (WeekDayPeriods != null)
            {
                // If several entries share a day, only the first is used.
                RankWeekSchedule rankWeekSchedule = WeekDayPeriods.FirstOrDefault(w => (int)w.Week == weekDay);
                if (rankWeekSchedule != null)
                {
                    schedulePointses = rankWeekSchedule.TimeSchedulePoints;
                }
            }
            return schedulePointses;
        }

        /// <summary>
        /// 获取某天的排名计划
        /// </summary>
        /// <param name="weekDay">天</param>
        /// <returns>当天计划</returns>
        public List<SchedulePoints> GetRankPeriodsByWeekDay(int weekDay)
        {
            // A null WeekDayPeriods or a day with no entry gives a new empty list. A matching
            // entry gives its TimeSchedulePoints as stored, which may be null.
            RankWeekSchedule daySchedule = WeekDayPeriods == null ? null : WeekDayPeriods.Find(day => (int)day.Week == weekDay);
            return daySchedule != null ? daySchedule.TimeSchedulePoints : new List<SchedulePoints>();
        }
    }

    /// <summary>
    /// 排名周期
    /// </summary>
    public class RankWeekSchedule
    {
        /// <summary>
        /// 天 枚举WeekDay
        /// </summary>
        public WeekDay Week { get; set; }

        /// <summary>
        /// 当天内的时间段集合
        /// </summary>
        public List<SchedulePoints> TimeSchedulePoints { get; set; }
    }

    /// <summary>
    /// 排名计划的时间点记录
    /// </summary>
    public class SchedulePoints
    {
        /// <summary>
        /// 允许排名开始的时间点 
        /// </summary>
        public int StartPoint { get; set; }

        /// <summary>
        /// 允许排名结束的时间点
        /// </summary>
        public int EndPoint { get; set; }
    }
}
