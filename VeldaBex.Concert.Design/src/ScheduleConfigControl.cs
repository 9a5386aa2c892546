/*
 * Lets a user pick one time-of-day interval with a start and an end combo box plus a percentage
 * spin box, and turns that choice into a ScheduleInterval or fills the controls from one. The
 * granularity passed to the constructor chooses which pair of cached time lists feeds the combo
 * boxes. SetSchedule looks items up in those same lists, so the selection matches by reference.
 * The remove link does not remove the control itself; it raises ScheduleControlRemoved so the
 * owner can.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using VeldaBex.Concert.StringManagement.Common;

namespace VeldaBex.Concert.Design
{
    public partial class ScheduleConfigControl : UserControl
    {
        /// <summary>
        /// Static caches filled lazily by the matching properties below, so every instance shares
        /// the same ScheduleTime objects.
        /// </summary>
        private static IEnumerable<ScheduleTime> fifteenMinutesGranularityStartTime;
        private static IEnumerable<ScheduleTime> fifteenMinutesGranularityEndTime;

        private static IEnumerable<ScheduleTime> oneHourGranularityStartTime;
        private static IEnumerable<ScheduleTime> oneHourGranularityEndTime;

        private static IEnumerable<ScheduleTime> FifteenMinutesGranularityStartTime
        {
            get
            {
                // The list is built on first access only; later calls return the same list.
                if (fifteenMinutesGranularityStartTime == null)
                {
                    List<ScheduleTime> scheduleList = new List<ScheduleTime>();
                    // 24 hours times 4 quarters gives 96 start times, 00:00 through 23:45.
                    for (int i = 0; i < 24; ++i)
                    {
                        for (int j = 0; j < 4; ++j)
                        {
                            ScheduleTime time = new ScheduleTime { Hour = i, Minute = j * 15 };
                            scheduleList.Add(time);
                        }
                    }
                    fifteenMinutesGranularityStartTime = scheduleList;
                }
                return fifteenMinutesGranularityStartTime;
            }
        }
        protected override void OnLoad(EventArgs e)
        {
            // Runs before base.OnLoad so the label texts are set again before any Load handlers
            // run; the constructor has already set them once.
            ApplyStringsSource();
            base.OnLoad(e);
        }

        private static IEnumerable<ScheduleTime> FifteenMinutesGranularityEndTime
        {
            get
            {
                if (fifteenMinutesGranularityEndTime == null)
                {
                    List<ScheduleTime> scheduleList = new List<ScheduleTime>();
                    for (int i = 0; i < 24; ++i)
                    {
                        for (int j = 0; j < 4; ++j)
                        {
                            // Skips 00:00 here and appends 24:00 after the loop, so the 96 end
                            // times run from 00:15 to 24:00, each one step later than the start at
                            // the same index.
                            if (i != 0 || j != 0)
                            {
                                ScheduleTime time = new ScheduleTime { Hour = i, Minute = j * 15 };
                                scheduleList.Add(time);
                            }
                        }
                    }
                    scheduleList.Add(new ScheduleTime { Hour = 24, Minute = 0 });
                    fifteenMinutesGranularityEndTime = scheduleList;
                }
                return fifteenMinutesGranularityEndTime;
            }
        }

        private static IEnumerable<ScheduleTime> OneHourGranularityStartTime
        {
            get
            {
                if (oneHourGranularityStartTime == null)
                {
                    List<ScheduleTime> scheduleList = new List<ScheduleTime>();
                    // Whole hours only, 00:00 through 23:00.
                    for (int i = 0; i < 24; ++i)
                    {
                        scheduleList.Add(new ScheduleTime { Hour = i, Minute = 0 });
                    }
                    oneHourGranularityStartTime = scheduleList;
                }
                return oneHourGranularityStartTime;
            }
        }


        private static IEnumerable<ScheduleTime> OneHourGranularityEndTime
        {
            get
            {
                if (oneHourGranularityEndTime == null)
                {
                    List<ScheduleTime> scheduleList = new List<ScheduleTime>();
                    // Starts at 1 and includes 24, so end choices run 01:00 through 24:00.
                    for (int i = 1; i <= 24; ++i)
                    {
                        scheduleList.Add(new ScheduleTime { Hour = i, Minute = 0 });
                    }
                    oneHourGranularityEndTime = scheduleList;
                }
                return oneHourGranularityEndTime;
            }
        }

        public event Action<ScheduleConfigControl> ScheduleControlRemoved;

        enum ScheduleTimeType
        {
            StartTime,
            EndTime,
        }
        public ScheduleConfigControl(DayOfWeek day, ScheduleGranularity granularity)
        {
            InitializeComponent();
            ApplyStringsSource();
            this.day = day;
            this.granularity = granularity;
            InitData();
        }

        private void ApplyStringsSource()
        {
            lblRemove.Text = "删除";
            lblTo.Text = SR.GetString("Design_ScheduleConfigControlToLabel");            
        }

        private void InitData()
        {
            // Only the two listed granularities bind data sources; any other value leaves both
            // combo boxes without items.
            switch (granularity)
            {
                case ScheduleGranularity.FifteenMinutes:
                    cbStartTime.DataSource = FifteenMinutesGranularityStartTime;                    
                    cbEndTime.DataSource = FifteenMinutesGranularityEndTime;
                    break;
                case ScheduleGranularity.OneHour:
                    cbStartTime.DataSource = OneHourGranularityStartTime;                    
                    cbEndTime.DataSource = OneHourGranularityEndTime;
                    break;
            }
        }

        private void lblRemove_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Hands this instance to subscribers; with none attached, clicking does nothing.
            if (ScheduleControlRemoved != null)
            {
                ScheduleControlRemoved(this);
            }
        }

        #region class ScheduleTime
        /// <summary>
        /// Item type bound into the combo boxes; its ToString gives the text each item displays.
        /// </summary>
        private class ScheduleTime
        {
            public int Hour { get; set; }
            public int Minute { get; set; }
            public double BidMultiplier { get; set; }

            public override string ToString()
            {
                // Both parts are zero-padded to two digits before formatting, e.g. hour 7 and
                // minute 5 become "07" and "05".
                string time = SR.GetString("Schedule_SelectedTime(hour,minute)", new object[] { Hour.ToString().PadLeft(2, '0'), Minute.ToString().PadLeft(2, '0') });
                // An empty localized result throws instead of showing a blank item.
                if (string.IsNullOrEmpty(time))
                {
                    throw new Exception("can not be null");
                }
                return time;
            }
        }
        #endregion

        private ScheduleGranularity granularity;
        private DayOfWeek day;

        public ScheduleInterval GetScheduleInterval()
        {
            // With no ValueMember set, SelectedValue yields the selected ScheduleTime itself; both
            // combo boxes need a selection, since both values are dereferenced below.
            var startTime = cbStartTime.SelectedValue as ScheduleTime;
            var endTime = cbEndTime.SelectedValue as ScheduleTime;

            double multiplier = 0f;
            // The percent text becomes a fraction, e.g. "125" gives 1.25; if parsing fails,
            // TryParse leaves the multiplier at 0.
            if (double.TryParse(txtPercent.Text.Trim(), out multiplier))
            {
                multiplier = multiplier / 100;
            }
            // This writes to the shared cached ScheduleTime objects, not to copies.
            startTime.BidMultiplier = multiplier;
            endTime.BidMultiplier = multiplier;

            var interval = new ScheduleInterval
            {
                StartHour = startTime.Hour,
                StartMinute = startTime.Minute,
                EndHour = endTime.Hour,
                EndMinute = endTime.Minute,
                BidMultiplier = multiplier
            };
            return interval;
        }

        public void SetSchedule(ScheduleInterval interval)
        {
            ScheduleTime startTime = null;
            ScheduleTime endTime = null;
            // Looks up the cached instances so that setting SelectedItem matches by reference; a
            // time not in the list yields null.
            switch (granularity)
            {
                case ScheduleGranularity.FifteenMinutes:
                    {
                        startTime = FifteenMinutesGranularityStartTime.FirstOrDefault<ScheduleTime>(time => time.Hour == interval.StartHour && time.Minute == interval.StartMinute);
                        endTime = FifteenMinutesGranularityEndTime.FirstOrDefault<ScheduleTime>(time => time.Hour == interval.EndHour && time.Minute == interval.EndMinute);
                    }
                    break;
                case ScheduleGranularity.OneHour:
                    // One-hour lists are matched on hour only, so any minutes in the interval are
                    // ignored.
                    startTime = OneHourGranularityStartTime.FirstOrDefault<ScheduleTime>(time => time.Hour == interval.StartHour);
                    endTime = OneHourGranularityEndTime.FirstOrDefault<ScheduleTime>(time => time.Hour == interval.EndHour);
                    break;
            }

            cbStartTime.SelectedItem = startTime;
            cbEndTime.SelectedItem = endTime;
            
            // A multiplier of 0 is shown as 100; otherwise, e.g., 1.25 is shown as 125.
            double m = interval.BidMultiplier == 0 ? 1f : interval.BidMultiplier;
            txtPercent.Text = (m * 100f).ToString();
        }
    }
}
