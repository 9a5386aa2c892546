using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using VeldaBex.Concert.Design;
using VeldaBex.Concert.Fenvitor.FenvitorManagementObjects;
using VeldaBex.Concert.StringManagement.Fenvitor;
using VeldaBex.Search.Presentation.Controls;

namespace VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.Controls
{
    /// <summary>
    /// Edits the weekly schedule of a Fenvitor campaign: the running hours of each day, shown and
    /// edited by the schedule control. A campaign without a schedule runs at all hours.
    /// </summary>
    public class FenvitorCampaignScheduleCheckDialog : SageForm
    {
        private const int HoursPerDay = 24;

        private readonly ScheduleControl scheduleControl = new ScheduleControl();
        private readonly Button btnOK = new Button();
        private readonly Button btnCancel = new Button();

        public FenvitorCampaignScheduleCheckDialog(List<Schedule> schedules)
        {
            Text = SR.GetString("CampaignGrid_PublishPeriodCaption");
            scheduleControl.ScheduleGranularity = ScheduleGranularity.OneHour;
            scheduleControl.IsPausedPeriod = false;
            scheduleControl.Dock = DockStyle.Fill;
            btnOK.Text = SR.GetString("OkayButtonText");
            btnOK.DialogResult = DialogResult.OK;
            btnCancel.Text = SR.GetString("CancelButtonText");
            btnCancel.DialogResult = DialogResult.Cancel;
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.Add(btnCancel);
            buttons.Controls.Add(btnOK);
            Controls.Add(scheduleControl);
            Controls.Add(buttons);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(560, 320);
            scheduleControl.SelectSchedules(ToWrapers(schedules));
        }

        /// <summary>
        /// The schedule as edited; null when every day runs at all hours.
        /// </summary>
        public List<Schedule> Schedule
        {
            get { return FromWrapers(scheduleControl.GetSchedules()); }
        }

        /// <summary>
        /// week 1 is Monday and 7 is Sunday.
        /// </summary>
        private static int GetWeek(DayOfWeek day)
        {
            return day == DayOfWeek.Sunday ? 7 : (int)day;
        }

        private static IEnumerable<ScheduleTypeWraper> ToWrapers(List<Schedule> schedules)
        {
            foreach (DayOfWeek day in Enum.GetValues(typeof(DayOfWeek)))
            {
                var wraper = new ScheduleTypeWraper { DayOfWeek = day, ScheduleIntervals = new List<ScheduleInterval>() };
                if (schedules == null || schedules.Count == 0)
                {
                    wraper.ScheduleStatus = ScheduleStatus.Enabled;
                }
                else
                {
                    var schedule = schedules.FirstOrDefault(p => p.week == GetWeek(day));
                    int[] hours = schedule == null || schedule.hour == null ? new int[HoursPerDay] : schedule.hour;
                    int on = hours.Count(p => p != 0);
                    wraper.ScheduleStatus = on == 0 ? ScheduleStatus.Disabled : on == HoursPerDay ? ScheduleStatus.Enabled : ScheduleStatus.Customed;
                    for (int start = 0; start < hours.Length; start++)
                    {
                        if (hours[start] == 0)
                            continue;
                        int end = start;
                        while (end < hours.Length && hours[end] != 0)
                            end++;
                        wraper.ScheduleIntervals.Add(new ScheduleInterval { StartHour = start, EndHour = end });
                        start = end;
                    }
                }
                yield return wraper;
            }
        }

        private static List<Schedule> FromWrapers(IEnumerable<ScheduleTypeWraper> wrapers)
        {
            var list = wrapers.ToList();
            if (list.All(p => p.ScheduleStatus == ScheduleStatus.Enabled))
                return null;

            var schedules = new List<Schedule>();
            foreach (var wraper in list)
            {
                var hours = new int[HoursPerDay];
                if (wraper.ScheduleStatus == ScheduleStatus.Enabled)
                {
                    for (int i = 0; i < HoursPerDay; i++)
                        hours[i] = 1;
                }
                else if (wraper.ScheduleStatus == ScheduleStatus.Customed && wraper.ScheduleIntervals != null)
                {
                    foreach (var interval in wraper.ScheduleIntervals)
                    {
                        for (int i = Math.Max(0, interval.StartHour); i < Math.Min(HoursPerDay, interval.EndHour); i++)
                            hours[i] = 1;
                    }
                }
                schedules.Add(new Schedule { week = GetWeek(wraper.DayOfWeek), hour = hours });
            }
            return schedules.OrderBy(p => p.week).ToList();
        }
    }
}
