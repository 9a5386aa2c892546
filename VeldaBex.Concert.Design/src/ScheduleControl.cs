/*
 * Shows a seven-row weekly grid, Monday to Sunday, whose third to eighth columns each cover four
 * hours split into sixteen quarter-hour slots, and lets the user edit one day through a dialog
 * opened from the second column. SelectSchedules is the one path that writes state: it stores each
 * ScheduleTypeWraper in its row's Tag and paints the cells. GetSchedules, RestSchedules and the
 * click handler read those Tags back, so every row must be tagged first. IsPausedPeriod switches
 * between marking running and paused periods, and in paused mode a Customed day's intervals are
 * replaced by the gaps between them before painting.
 */
namespace VeldaBex.Concert.Design
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Collections.Generic;
    using System.Linq;
    using VeldaBex.Search.Presentation.Controls;
    using VeldaBex.Concert.StringManagement.Common;
    using DevExpress.XtraGrid.Views.Grid.ViewInfo;

    public partial class ScheduleControl : UserControl
    {
        /// <summary>
        /// Raised by RestSchedules and after a confirmed dialog edit; SelectSchedules does not
        /// raise it, so loading schedules from code stays silent.
        /// </summary>
        public event Action ScheduleChanged = null;
        private bool isPausedPeriod = false;

        /// <summary>
        /// Only passed on to ScheduleConfigDialog; nothing else here reads it.
        /// </summary>
        public ScheduleGranularity ScheduleGranularity { get; set; }

        /// <summary>
        /// Only passed on to ScheduleConfigDialog, like ScheduleGranularity.
        /// </summary>
        public int MaxRange { get; set; }

        /// <summary>
        /// 设置附加条件时间段的模式，为true设置为暂停时间段(蓝色)，为false设置为附加条件(黄色)
        /// </summary>
        public bool IsPausedPeriod
        {
            get
            {
                return this.isPausedPeriod;
            }
            set
            {
                // Only the config column's header (index 1) changes here; cells already painted
                // keep their regions until SelectSchedules runs again and GetConvertScheduleType
                // reads the flag.
                this.isPausedPeriod = value;
                if (value)
                {
                    this.sageGridView.Columns[1].HeaderText = SR.GetString("Schedule_PausedPeriod");
                }
                else
                {
                    this.sageGridView.Columns[1].HeaderText = SR.GetString("Schedule_RunningPeriod");
                }
            }
        }

        public ScheduleControl()
        {
            // Order matters: InitializeComponent creates the eight columns that InitData fills,
            // and InitData adds rows in the Monday-to-Sunday order that SelectSchedules' day
            // switch relies on.
            InitializeComponent();
            ApplyStringsSource();
            InitData();
        }

        private void ApplyStringsSource()
        {
            // Set from a fixed literal rather than through SR, unlike the row labels.
            this.Column1.HeaderText = "星期";
        }

        /// <summary>
        /// Adds one row per weekday, Monday at index 0 to Sunday at index 6, with a space-prefixed
        /// localized name in column 0 and null in the other seven cells; no row gets a Tag here.
        /// </summary>
        private void InitData()
        {
            DataGridViewRowCollection rows = this.sageGridView.Rows;
            object[] rowValues = new object[] { " " + SR.GetString("Schedule_Monday"), null, null, null, null, null, null, null };
            rows.Add(rowValues);
            DataGridViewRowCollection rows1 = this.sageGridView.Rows;
            object[] rowValues1 = new object[] { " " + SR.GetString("Schedule_Tuesday"), null, null, null, null, null, null, null };
            rows1.Add(rowValues1);
            DataGridViewRowCollection rows2 = this.sageGridView.Rows;
            object[] rowValues2 = new object[] { " " + SR.GetString("Schedule_Wednesday"), null, null, null, null, null, null, null };
            rows2.Add(rowValues2);
            DataGridViewRowCollection rows3 = this.sageGridView.Rows;
            object[] rowValues3 = new object[] { " " + SR.GetString("Schedule_Thursday"), null, null, null, null, null, null, null };
            rows3.Add(rowValues3);
            DataGridViewRowCollection rows4 = this.sageGridView.Rows;
            object[] rowValues4 = new object[] { " " + SR.GetString("Schedule_Friday"), null, null, null, null, null, null, null };
            rows4.Add(rowValues4);
            DataGridViewRowCollection rows5 = this.sageGridView.Rows;
            object[] rowValues5 = new object[] { " " + SR.GetString("Schedule_Saturday"), null, null, null, null, null, null, null };
            rows5.Add(rowValues5);
            DataGridViewRowCollection rows6 = this.sageGridView.Rows;
            object[] rowValues6 = new object[] { " " + SR.GetString("Schedule_Sunday"), null, null, null, null, null, null, null };
            rows6.Add(rowValues6);
        }

        /// <summary>
        /// Every row's Tag must already hold a ScheduleTypeWraper, or the as-cast yields null and
        /// the property write throws. The Tag objects themselves are reset to Enabled with no
        /// intervals, so SelectSchedules takes its Enabled branch and clears every cell before
        /// listeners are told.
        /// </summary>
        public void RestSchedules()
        {
            List<ScheduleTypeWraper> schedules = new List<ScheduleTypeWraper>();
            foreach (DataGridViewRow row in this.sageGridView.Rows)
            {
                ScheduleTypeWraper oneSchedule = row.Tag as ScheduleTypeWraper;
                oneSchedule.ScheduleIntervals = null;
                oneSchedule.ScheduleStatus = ScheduleStatus.Enabled;
                schedules.Add(oneSchedule);
            }

            SelectSchedules(schedules);

            if (ScheduleChanged != null)
            {
                ScheduleChanged();
            }
        }

        /// <summary>
        /// 返回列表的对象，不可更改返回列表的对象
        /// </summary>
        /// <returns></returns>
        public IEnumerable<ScheduleTypeWraper> GetSchedules()
        {
            // Returns the live Tag objects, so callers see and change the grid's own state.
            List<ScheduleTypeWraper> schedules = new List<ScheduleTypeWraper>();
            foreach (DataGridViewRow row in this.sageGridView.Rows)
            {
                ScheduleTypeWraper oneSchedule = row.Tag as ScheduleTypeWraper;
                if (oneSchedule.ScheduleStatus == ScheduleStatus.Customed)
                {
                    // Customed intervals are replaced by a new list sorted by StartHour;
                    // GetConvertScheduleInterval reads gaps between consecutive entries, and
                    // SelectSchedules does not sort.
                    oneSchedule.ScheduleIntervals = oneSchedule.ScheduleIntervals.OrderBy(sche => sche.StartHour).ToList();
                }
                schedules.Add(row.Tag as ScheduleTypeWraper);
            }
            return schedules;
        }

        /// <summary>
        /// 设置时间表
        /// </summary>
        /// <param name="schedules">时间表，如果存在DayOfWeek不同的项，元素值进行合并</param>
        public void SelectSchedules(IEnumerable<ScheduleTypeWraper> schedules)
        {
            // A day whose only interval runs from hour 0 to 24 becomes a status-only day with null
            // intervals, Disabled in paused mode and Enabled otherwise; minutes are not checked,
            // and these writes change the caller's objects.
            foreach (ScheduleTypeWraper item in schedules ?? Enumerable.Empty<ScheduleTypeWraper>())
            {
                if (item.ScheduleIntervals != null && item.ScheduleIntervals.Count == 1 &&
                    item.ScheduleIntervals.First().StartHour == 0 &&
                    item.ScheduleIntervals.First().EndHour == 24)
                {
                    item.ScheduleIntervals = null;
                    item.ScheduleStatus = this.IsPausedPeriod ? ScheduleStatus.Disabled : ScheduleStatus.Enabled;
                }
            }

            if (schedules == null)
            {
                // A null argument clears each row's config cell and schedule cells but leaves the
                // row Tags as they were.
                foreach (DataGridViewRow row in this.sageGridView.Rows)
                {
                    ((row.Cells[1]) as ScheduleConfigCell).ScheduleType = null;
                    foreach (DataGridViewCell cell in row.Cells)
                    {
                        if (cell.ColumnIndex >= 2)
                        {
                            ((cell) as ScheduleCell).Regions = null;
                        }
                    }
                }
            }
            else
            {
                // Only rows whose day appears are rewritten; the rest keep their earlier content.
                // With duplicate days the last item wins, overwriting the earlier Tag and cells.
                foreach (ScheduleTypeWraper item in schedules)
                {
                    DataGridViewRow row;
                    // Maps the day to its InitData row; Sunday falls to the default branch and
                    // lands on row 6.
                    switch (item.DayOfWeek)
                    {
                        case DayOfWeek.Monday:
                            {
                                row = this.sageGridView.Rows[0];
                                break;
                            }
                        case DayOfWeek.Tuesday:
                            {
                                row = this.sageGridView.Rows[1];
                                break;
                            }
                        case DayOfWeek.Wednesday:
                            {
                                row = this.sageGridView.Rows[2];
                                break;
                            }
                        case DayOfWeek.Thursday:
                            {
                                row = this.sageGridView.Rows[3];
                                break;
                            }
                        case DayOfWeek.Friday:
                            {
                                row = this.sageGridView.Rows[4];
                                break;
                            }
                        case DayOfWeek.Saturday:
                            {
                                row = this.sageGridView.Rows[5];
                                break;
                            }
                        default:
                            {
                                row = this.sageGridView.Rows[6];
                                break;
                            }
                    }
                    // This Tag is what GetSchedules, RestSchedules and the click handler read
                    // back.
                    row.Tag = item;
                    switch (item.ScheduleStatus)
                    {
                        // Enabled clears the config cell and all six schedule cells to null
                        // regions.
                        case ScheduleStatus.Enabled:
                            {
                                (row.Cells[1] as ScheduleConfigCell).ScheduleType = null;
                                for (int columnIndex = 2; columnIndex < this.sageGridView.ColumnCount; columnIndex++)
                                {
                                    (row.Cells[columnIndex] as ScheduleCell).Regions = null;
                                }

                                break;
                            }
                        case ScheduleStatus.Customed:
                            {
                                (row.Cells[1] as ScheduleConfigCell).ScheduleType = item;
                                // SetScheduleRange writes cells only when intervals are present,
                                // so a Customed day with an empty list leaves the schedule cells
                                // as they were.
                                SetScheduleRange(row, item);
                                break;
                            }
                        // Any other status, such as Disabled, keeps the item on the config cell
                        // and gives each schedule cell an empty region array instead of null,
                        // which is what sets it apart from Enabled.
                        default:
                            {
                                (row.Cells[1] as ScheduleConfigCell).ScheduleType = item;
                                for (int columnIndex = 2; columnIndex < this.sageGridView.ColumnCount; columnIndex++)
                                {
                                    (row.Cells[columnIndex] as ScheduleCell).Regions = new int[] { };
                                }
                                break;
                            }
                    }
                }
            }
            this.sageGridView.Invalidate();
        }

        /// <summary>
        /// Turns intervals into per-column slot lists: the day is cut into 96 quarter-hour slots,
        /// 16 per schedule column.
        /// </summary>
        private void SetScheduleRange(DataGridViewRow row, ScheduleTypeWraper schedule)
        {
            // Works on a new wrapper, so the row's item keeps its own status and intervals even
            // when paused mode inverts them.
            schedule = GetConvertScheduleType(schedule);
            if (schedule.ScheduleIntervals != null && schedule.ScheduleIntervals.Any())
            {
                Dictionary<int, List<int>> rangeDictionary = new Dictionary<int, List<int>>();
                Dictionary<int, List<double>> bidDictionary = new Dictionary<int, List<double>>();
                double bid = 0d;
                foreach (var interval in schedule.ScheduleIntervals)
                {
                    // Slot number is hour times 4 plus whole quarter hours; minutes are divided by
                    // 15 as integers, so 10 minutes counts as 0.
                    int startValue = interval.StartHour * 4;
                    startValue += interval.StartMinute / 15;
                    int endValue = interval.EndHour * 4;
                    // The end slot is exclusive, hence minus one: 9:00 to 10:30 covers slots 36 to
                    // 41 (40 + 2 - 1), and 24:00 ends at slot 95.
                    endValue = endValue + (interval.EndMinute / 15) - 1;
                    for (int index = startValue; index <= endValue; index++)
                    {
                        // Each area spans 16 slots, four hours: slot 36 gives area 2 and position
                        // 4, so 9:00 to 10:30 marks positions 4 to 9 in area 2.
                        int area = index / 16;
                        if (!rangeDictionary.ContainsKey(area))
                        {
                            List<int> areaValue = new List<int>();
                            int value = index % 16;
                            areaValue.Add(value);
                            rangeDictionary.Add(area, areaValue);

                            List<double> bidAreaValue = new List<double>();
                            // Every slot appends its interval's multiplier, so an area's bid list
                            // runs parallel to its region list, one entry per slot in input order.
                            bid = interval.BidMultiplier;
                            bidAreaValue.Add(bid);
                            bidDictionary.Add(area, bidAreaValue);
                        }
                        else
                        {
                            int value = index % 16;
                            rangeDictionary[area].Add(value);
                            bid = interval.BidMultiplier;
                            bidDictionary[area].Add(bid);
                        }
                    }
                }

                // Fills in any of the six areas no interval touched, so every schedule column is
                // rewritten; such an area gets empty regions and a one-entry bid list holding the
                // multiplier of the last slot processed.
                for (int area = 0; area < 6; area++)
                {
                    if (!rangeDictionary.ContainsKey(area))
                    {
                        rangeDictionary.Add(area, new List<int>());
                        List<double> bidAreaValue = new List<double>();
                        bidAreaValue.Add(bid);
                        bidDictionary.Add(area, bidAreaValue);
                    }
                }

                foreach (var item in rangeDictionary)
                {
                    int columnIndex = 0;
                    // Areas 0 to 5 map to grid columns 2 to 7, after the day and config columns.
                    columnIndex = (item.Key) + 2;
                    ((row.Cells[columnIndex]) as ScheduleCell).Regions = item.Value.ToArray();
                    ((row.Cells[columnIndex]) as ScheduleCell).ListBidMultiplier =
                        (from p in bidDictionary where p.Key == item.Key select p).Select(p => p.Value).SelectMany(l => l).ToList();
                }
            }
        }

        private void sageGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only clicks on data rows of the config column open the dialog; header clicks have
            // RowIndex -1.
            if (e.RowIndex >= 0 && e.ColumnIndex == 1)
            {
                Rectangle cellDispRect = this.sageGridView.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);
                // Converts the cell's top-left corner to screen coordinates so the dialog can open
                // directly under the cell.
                Point point = this.sageGridView.PointToScreen(cellDispRect.Location);
                // The row's Tag, null if it was never set, is the item the dialog starts from.
                ScheduleTypeWraper selectedItem = this.sageGridView.Rows[e.RowIndex].Tag as ScheduleTypeWraper;
                using (ScheduleConfigDialog dialog = new ScheduleConfigDialog((selectedItem), this.ScheduleGranularity, this.MaxRange, this.IsPausedPeriod))
                {
                    dialog.StartPosition = FormStartPosition.Manual;
                    dialog.Location = new Point(point.X, point.Y + cellDispRect.Height);
                    DialogResult result = dialog.ShowDialog();
                    if (result == DialogResult.OK)
                    {
                        if (dialog.IsCopy)
                        {
                            List<ScheduleTypeWraper> schedules = new List<ScheduleTypeWraper>();
                            // Copy mode builds seven wrappers, one per DayOfWeek value, each with
                            // the dialog's status and the same interval list instance, so all days
                            // share one list object.
                            foreach (DayOfWeek dayofWeek in Enum.GetValues(typeof(DayOfWeek)))
                            {
                                ScheduleTypeWraper type = new ScheduleTypeWraper();
                                type.DayOfWeek = dayofWeek;
                                type.ScheduleStatus = dialog.ScheduleType.ScheduleStatus;
                                type.ScheduleIntervals = dialog.ScheduleType.ScheduleIntervals;
                                schedules.Add(type);
                            }
                            SelectSchedules(schedules);
                        }
                        else
                        {
                            // A single edit lands on the row given by the returned item's
                            // DayOfWeek, not by which row was clicked.
                            SelectSchedules(new ScheduleTypeWraper[] { dialog.ScheduleType }.ToList());
                        }

                        // Listeners are notified only when the dialog returns OK.
                        if (this.ScheduleChanged != null)
                        {
                            this.ScheduleChanged();
                        }
                    }
                }
            }
        }

        private void sageGridView_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Hand cursor and tooltip over config cells; every other cell, and the header row,
            // gets the default cursor.
            if (e.RowIndex >= 0 && e.ColumnIndex == 1)
            {
                Cursor = Cursors.Hand;
                this.sageGridView[e.ColumnIndex, e.RowIndex].ToolTipText = SR.GetString("Schedule_ToolTipText");
            }
            else
            {
                Cursor = Cursors.Default;
            }
        }
        // (时间段不能交集)对时间段进行转化，得到用在附加条件时间段的时间段列表
        private ScheduleTypeWraper GetConvertScheduleType(ScheduleTypeWraper schedule)
        {
            // The new wrapper shares the caller's interval list until a conversion below replaces
            // it.
            ScheduleTypeWraper scheduleResult = new ScheduleTypeWraper();
            // 1. 页面参数赋值;
            scheduleResult.DayOfWeek = schedule.DayOfWeek;
            scheduleResult.ScheduleIntervals = schedule.ScheduleIntervals;
            scheduleResult.ScheduleStatus = schedule.ScheduleStatus;
            // 2. 附加时间段状态且设置模式为自定义时
            if (this.IsPausedPeriod && scheduleResult.ScheduleStatus == ScheduleStatus.Customed)
            {
                // 3. 对集合进行逆操作;
                if (scheduleResult.ScheduleIntervals.Count == 1 &&
                    scheduleResult.ScheduleIntervals.First().StartHour == 0 &&
                    scheduleResult.ScheduleIntervals.First().EndHour == 24)
                {
                    // In paused mode a running period covering the whole day becomes Disabled with
                    // no intervals.
                    scheduleResult.ScheduleStatus = ScheduleStatus.Disabled;
                    scheduleResult.ScheduleIntervals = null;
                }
                else
                {
                    // Otherwise the running intervals are replaced by the gaps between them, which
                    // are what gets painted as paused.
                    scheduleResult.ScheduleIntervals = GetConvertScheduleInterval(scheduleResult.ScheduleIntervals.ToArray()).ToList();
                }
            }

            return scheduleResult;
        }

        /// <summary>
        /// Returns the gaps between intervals, reading only hours and expecting ascending order;
        /// new intervals keep zero minutes and multiplier. Example: [2-5, 8-10] gives [0-2, 5-8,
        /// 10-24], and [0-3, 20-24] gives [3-20].
        /// </summary>
        private IEnumerable<ScheduleInterval> GetConvertScheduleInterval(ScheduleInterval[] intervals)
        {
            List<ScheduleInterval> scheduleIntervals = new List<ScheduleInterval>();
            for (int i = 0; i < intervals.Length; i++)
            {
                ScheduleInterval interval = new ScheduleInterval();
                if (i == 0)
                {
                    // A first interval starting at 0 has no leading gap, only the one after it up
                    // to the next start, or to 24 if it is alone.
                    if (intervals[i].StartHour == 0)
                    {
                        interval.StartHour = intervals[i].EndHour;
                        interval.EndHour = i + 1 >= intervals.Length ? 24 : intervals[i + 1].StartHour;
                        scheduleIntervals.Add(interval);
                    }
                    else
                    {
                        // Otherwise a leading gap from 0 to its start is added, then the gap after
                        // it, which is dropped when it has zero length.
                        interval.StartHour = 0;
                        interval.EndHour = intervals[i].StartHour;

                        scheduleIntervals.Add(interval);

                        interval = new ScheduleInterval();
                        interval.StartHour = intervals[i].EndHour;
                        interval.EndHour = i + 1 >= intervals.Length ? 24 : intervals[i + 1].StartHour;
                        if (interval.StartHour == interval.EndHour)
                        {
                            continue;
                        }
                        scheduleIntervals.Add(interval);
                    }
                    continue;
                }
                // Later intervals ending at 24 leave no trailing gap.
                if (intervals[i].EndHour == 24)
                {
                    continue;
                }
                // Gap from this interval's end to the next one's start, or to 24 after the last;
                // zero-length gaps are skipped.
                interval.StartHour = intervals[i].EndHour;
                interval.EndHour = i + 1 >= intervals.Length ? 24 : intervals[i + 1].StartHour;
                if (interval.StartHour == interval.EndHour)
                {
                    continue;
                }
                scheduleIntervals.Add(interval);
            }
            return scheduleIntervals;
        }
    }

    /// <summary>
    /// One day's schedule: DayOfWeek picks the grid row, ScheduleStatus picks the painting branch
    /// in SelectSchedules, and intervals are painted only for Customed.
    /// </summary>
    public class ScheduleTypeWraper
    {
        public DayOfWeek DayOfWeek
        {
            get;
            set;
        }

        /// <summary>
        /// Left null for days normalized to Enabled or Disabled, and for Enabled days after
        /// RestSchedules.
        /// </summary>
        public List<ScheduleInterval> ScheduleIntervals
        {
            get;
            set;
        }

        public ScheduleStatus ScheduleStatus
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Hours run from 0 to 24; minutes count only in whole quarter hours in the slot math.
    /// </summary>
    public class ScheduleInterval
    {
        public int StartHour
        {
            get;
            set;
        }

        public int EndHour
        {
            get;
            set;
        }

        public int StartMinute
        {
            get;
            set;
        }

        public int EndMinute
        {
            get;
            set;
        }

        /// <summary>
        /// Copied once per covered slot into the cell's ListBidMultiplier; intervals built by
        /// paused-mode inversion keep 0.
        /// </summary>
        public double BidMultiplier
        {
            get;
            set;
        }
    }
}
