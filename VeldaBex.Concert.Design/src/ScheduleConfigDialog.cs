/*
 * Lets the user edit one day's schedule as a list of time-range rows and turns those rows back
 * into a ScheduleTypeWraper. The constructor builds rows from the given schedule through InitData,
 * the link adds rows through AddControl, and each row's removal event shrinks the dialog again. OK
 * and Copy both call ApplySchedule, which first runs ValidateScheduleRange over the lazily built,
 * sorted intervals list, merging touching rows, then stores the result in ScheduleType and closes
 * with DialogResult.OK. When isPausedPeriod is true the rows mean paused time, so the empty and
 * all-day cases map to the opposite statuses.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using VeldaBex.Search.Presentation.Controls;
using VeldaBex.Concert.StringManagement.Common;
using VeldaBex.Search.Presentation;

namespace VeldaBex.Concert.Design
{
    public partial class ScheduleConfigDialog : SageForm
    {
        /// <summary>
        /// Rows in the order they were added; its Count drives the row offset, the maxRange limit
        /// and the status message.
        /// </summary>
        List<ScheduleConfigControl> configControls;
        private ScheduleTypeWraper schedule;
        private ScheduleGranularity scheduleGranularity;
        /// <summary>
        /// Row limit; when the row count reaches exactly this value, the add link is disabled until
        /// a row is removed.
        /// </summary>
        private int maxRange;
        /// <summary>
        /// True when the rows describe paused periods rather than running periods, which inverts
        /// how the empty and all-day cases map to ScheduleStatus.
        /// </summary>
        private bool isPausedPeriod;

        public ScheduleConfigDialog(ScheduleTypeWraper schedule, ScheduleGranularity scheduleGranularity, int maxRange, bool isPausedPeriod)
        {
            // InitializeComponent must run first because ApplyStringsSource and InitData write to
            // the controls it creates.
            InitializeComponent();
            ApplyStringsSource();

            this.schedule = schedule;
            this.scheduleGranularity = scheduleGranularity;
            this.maxRange = maxRange;
            this.isPausedPeriod = isPausedPeriod;

            this.Text = GetDayOfWeekString(schedule.DayOfWeek);
            // The wait cursor stays in place only for the using block, covering the row creation
            // in InitData.
            using (new WaitCursor(this))
            {
                InitData();
            }
        }

        #region Localization
        private void ApplyStringsSource()
        {
            // These two captions are literal strings, while the OK and Cancel captions are looked
            // up through SR.
            this.lblConfig.Text = "+添加一个时间段";
            this.btnCopy.Text = "全部复制";
            this.btnOK.Text = SR.GetString("OkayButtonText");
            this.btnCancel.Text = SR.GetString("CancelButtonText");
        }
        #endregion

        private void InitData()
        {
            configControls = new List<ScheduleConfigControl>();
            // A missing or unset schedule means all day running: with paused rows that is shown as
            // a message and no rows, otherwise as a single 0:00 to 24:00 row.
            if (schedule == null || schedule.ScheduleStatus == ScheduleStatus.NotSet)
            {
                if (isPausedPeriod)
                {
                    lblMessage.Text = SR.GetString("Schedule_AllDayRunning");
                }
                else
                {
                    var control = AddControl();
                    var interval = new ScheduleInterval();
                    interval.StartHour = 0;
                    interval.EndHour = 24;
                    control.SetSchedule(interval);
                }
            }
            else if (schedule.ScheduleStatus == ScheduleStatus.Disabled)
            {
                // Disabled is the mirror case: with paused rows it becomes one full-day paused
                // row, otherwise a message and no rows.
                if (isPausedPeriod)
                {
                    var control = AddControl();
                    var interval = new ScheduleInterval();
                    interval.StartHour = 0;
                    interval.EndHour = 24;
                    control.SetSchedule(interval);
                }
                else
                {
                    lblMessage.Text = SR.GetString("Schedule_AllDayNotRunning");
                }
            }
            else
            {
                // Any other status gets one row per stored interval, in the stored order.
                foreach (var interval in schedule.ScheduleIntervals)
                {
                    var control = AddControl();
                    control.SetSchedule(interval);
                }
            }
        }

        /// <summary>
        /// Builds the interval list from the rows on first read and caches it; a failed OK or Copy
        /// sets it to null so the next attempt reads the rows again.
        /// </summary>
        private List<ScheduleInterval> intervals
        {
            get
            {
                if (dateIntervals == null)
                {
                    dateIntervals = new List<ScheduleInterval>();
                    foreach (var control in configControls)
                    {
                        var interval = control.GetScheduleInterval();
                        dateIntervals.Add(interval);
                    }
                    // Sorted by start time so that an interval that ends where another starts is
                    // met before it, e.g. 8:00-12:00 before 12:00-14:00, which lets the merge in
                    // ValidateScheduleRange chain forward.
                    dateIntervals = dateIntervals.OrderBy(interval => interval.StartHour).ThenBy(interval => interval.StartMinute).ToList();
                }
                return dateIntervals;
            }
            set { dateIntervals = value; }
        }
        private List<ScheduleInterval> dateIntervals;

        private void lblConfig_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            AddControl();
        }

        /// <summary>
        /// Any value not matched above, including Sunday, falls through to the Sunday string.
        /// </summary>
        public static string GetDayOfWeekString(DayOfWeek day)
        {
            switch (day)
            {
                case DayOfWeek.Monday:
                    return SR.GetString("Schedule_Monday");
                case DayOfWeek.Tuesday:
                    return SR.GetString("Schedule_Tuesday");
                case DayOfWeek.Wednesday:
                    return SR.GetString("Schedule_Wednesday");
                case DayOfWeek.Thursday:
                    return SR.GetString("Schedule_Thursday");
                case DayOfWeek.Friday:
                    return SR.GetString("Schedule_Friday");
                case DayOfWeek.Saturday:
                    return SR.GetString("Schedule_Saturday");
                default:
                    return SR.GetString("Schedule_Sunday");
            }
        }


        private ScheduleConfigControl AddControl()
        {
            this.SuspendLayout();
            var control = new ScheduleConfigControl(DayOfWeek.Monday, scheduleGranularity);
            control.ScheduleControlRemoved += new Action<ScheduleConfigControl>(this.control_ScheduleControlRemoved);
            control.Dock = DockStyle.Bottom;
            // The offset is taken before the new row is added, so the third row (Count 2) gets y =
            // 6 + 2 * 28 = 62.
            var location = new Point(10, (6 + configControls.Count * 28));
            control.Location = location;
            configControls.Add(control);
            this.pnlControls.Controls.Add(control);
            // Each row grows the dialog by 28 pixels; control_ScheduleControlRemoved subtracts the
            // same amount.
            this.Height += 28;
            this.ResumeLayout();

            // Resets the red colour that a failed validation may have left on the message.
            lblMessage.ForeColor = Color.Black;
            if (configControls.Count == maxRange)
            {
                lblMessage.Text = SR.GetString("Schedule_ReachMaxCount");
                lblConfig.Enabled = false;
            }
            else
            {
                if (isPausedPeriod)
                {
                    lblMessage.Text = SR.GetString("Schedule_SelectedPausedCount(count)", configControls.Count.ToString());
                }
                else
                {
                    lblMessage.Text = SR.GetString("Schedule_SelectedCount(count)", configControls.Count.ToString());
                }
            }
            return control;
        }

        /// <summary>
        /// Handles a row's own removal event: the Contains check keeps height and list unchanged if
        /// the row is not tracked, and the link is re-enabled because the count is now below the
        /// limit.
        /// </summary>
        private void control_ScheduleControlRemoved(ScheduleConfigControl control)
        {
            if (configControls.Contains(control))
            {
                this.Height -= 28;
                configControls.Remove(control);
                this.pnlControls.Controls.Remove(control);
            }
            lblMessage.ForeColor = Color.Black;
            // With no rows left the message describes the whole day, using the same mapping as
            // InitData.
            if (configControls.Count == 0)
            {
                if (isPausedPeriod)
                {
                    lblMessage.Text = SR.GetString("Schedule_AllDayRunning");
                }
                else
                {
                    lblMessage.Text = SR.GetString("Schedule_AllDayNotRunning");
                }
            }
            else
            {
                if (isPausedPeriod)
                {
                    lblMessage.Text = SR.GetString("Schedule_SelectedPausedCount(count)", configControls.Count.ToString());
                }
                else
                {
                    lblMessage.Text = SR.GetString("Schedule_SelectedCount(count)", configControls.Count.ToString());
                }
            }
            lblConfig.Enabled = true;
        }

        public ScheduleTypeWraper ScheduleType { get; private set; }
        public bool IsCopy { get; private set; }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // IsCopy is set before validation so that it matches the button used once the dialog
            // closes with OK.
            IsCopy = false;
            if (!ApplySchedule())
            {
                // Drops the cached list so edits made after the error are picked up on the next
                // click.
                intervals = null;
                return;
            }
            DialogResult = DialogResult.OK;
            this.Close();
        }

        private bool ValidateScheduleRange()
        {
            //如果没有正确的时间段就不处理交集的情况
            List<ScheduleInterval> matchInterval = new List<ScheduleInterval>();
            // Entries already merged into an earlier interval are skipped and removed at the end.
            foreach (var interval in intervals)
            {
                if (matchInterval.Contains(interval))
                {
                    continue;
                }
                var spanBegin = new TimeSpan(interval.StartHour, interval.StartMinute, 0);
                var spanEnd = new TimeSpan(interval.EndHour, interval.EndMinute, 0);
                // An end at or before the start is rejected, e.g. 14:00-09:00 or 10:00-10:00.
                if( spanEnd <= spanBegin)
                {
                    lblMessage.Text = SR.GetString("Schedule_TimeError");
                    lblMessage.ForeColor = Color.Red;
                    return false;
                }
                // Two rows with identical start and end count as an overlap.
                int count = intervals.Count(inter => inter.StartHour == interval.StartHour && inter.StartMinute == interval.StartMinute && inter.EndHour == interval.EndHour && inter.EndMinute == interval.EndMinute);
                if (count > 1)
                {
                    lblMessage.Text = SR.GetString("Schedule_TimeOverlap");
                    lblMessage.ForeColor = Color.Red;
                    return false;
                }
                // Flags any interval whose start or end lies strictly inside this one, e.g.
                // 8:00-12:00 against 10:00-14:00; touching ranges such as 8:00-12:00 and
                // 12:00-14:00 pass because the comparisons are strict, and this interval never
                // matches itself.
                if (intervals.Any(inter => (spanBegin < new TimeSpan(inter.StartHour, inter.StartMinute, 0) && spanEnd > new TimeSpan(inter.StartHour, inter.StartMinute, 0)) ||
                                            (spanBegin < new TimeSpan(inter.EndHour, inter.EndMinute, 0) && spanEnd > new TimeSpan(inter.EndHour, inter.EndMinute, 0))))
                {
                    lblMessage.Text = SR.GetString("Schedule_TimeOverlap");
                    lblMessage.ForeColor = Color.Red;
                    return false;
                }
                //如果时间段挨着，并且出价系数相同，就合并为一个储存
                foreach (var sameInterval in intervals)
                {
                    // A different interval that starts exactly at this end and has the same
                    // BidMultiplier is absorbed: 8:00-12:00 and 12:00-14:00 become 8:00-14:00, and
                    // since the end is updated inside the loop a later 14:00-16:00 is absorbed in
                    // the same pass.
                    if(sameInterval != interval && new TimeSpan(sameInterval.StartHour, sameInterval.StartMinute, 0) == new TimeSpan(interval.EndHour, interval.EndMinute, 0) && sameInterval.BidMultiplier == interval.BidMultiplier)
                    {
                        interval.EndHour = sameInterval.EndHour;
                        interval.EndMinute = sameInterval.EndMinute;
                        matchInterval.Add(sameInterval);
                    }
                }
               
            }
            // Removal happens after the loops because changing a List while a foreach enumerates
            // it throws InvalidOperationException.
            matchInterval.ForEach(inter => intervals.Remove(inter));
            return true;
        }

        private void btnCopy_Click(object sender, EventArgs e)
        {
            IsCopy = true;
            if (!ApplySchedule())
            {
                intervals = null;
                return;
            }
            DialogResult = DialogResult.OK;
            this.Close();
        }

        private bool ApplySchedule()
        {
            // Validation runs first and also merges adjacent intervals, so the list used below is
            // already merged.
            if (!ValidateScheduleRange())
            {
                return false;
            }
           
            ScheduleTypeWraper schedule = new ScheduleTypeWraper();
            schedule.DayOfWeek = this.schedule.DayOfWeek;
            // With no rows, validation passes trivially and only the status is set, opposite for
            // paused rows.
            if (configControls.Count == 0)
            {
                if (isPausedPeriod)
                {
                    schedule.ScheduleStatus = ScheduleStatus.Enabled;
                }
                else
                {
                    schedule.ScheduleStatus = ScheduleStatus.Disabled;
                }
            }
            else
            {
                schedule.ScheduleStatus = ScheduleStatus.Customed;
                bool isAllday = false;
                foreach (var timeInterval in intervals)
                {
                    // A row from 0:00 to hour 24 covers the whole day, so it is stored as a plain
                    // status with no intervals, the reverse of the mapping in InitData.
                    if (timeInterval.StartHour == 0 && timeInterval.StartMinute == 0 && timeInterval.EndHour == 24)
                    {
                        isAllday = true;
                        break;
                    }
                }
                if (isAllday)
                {
                    if (isPausedPeriod)
                    {
                        schedule.ScheduleStatus = ScheduleStatus.Disabled;
                    }
                    else
                    {
                        schedule.ScheduleStatus = ScheduleStatus.Enabled;
                    }
                    schedule.ScheduleIntervals = null;
                }
                else
                {
                    schedule.ScheduleIntervals = intervals;
                }
            }

            ScheduleType = schedule;
            if (ScheduleType.ScheduleStatus == ScheduleStatus.Customed)
            {
                // Re-sorts by start hour only, producing a new list for the result.
                ScheduleType.ScheduleIntervals = ScheduleType.ScheduleIntervals.OrderBy(sche => sche.StartHour).ToList();
            }

            return true;
        }

    }
}
