/*
 * Extends MonthCalendar to show two months side by side and to paint the selected dates itself in
 * configurable back and fore colours. After the native control handles each WM_PAINT, WndProc
 * calls OnPaint. OnPaint finds each selected date's cell from grid measurements that
 * GetDateBoxSize takes by probing the control with HitTest. It then fills the cell and redraws the
 * day number. The mouse handlers reshape the selection when the month buttons are pressed, and
 * OnDateChanged keeps CurrentStartDate and the selection end inside the displayed months.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace VeldaBex.Search.Presentation.Controls
{
    /// <summary>
    /// 多选日历自定义控件。
    /// </summary>
    public class MultiCalendar : MonthCalendar
    {
        #region Variables & Properties

        /// <summary>
        /// 绘图消息。
        /// </summary>
        protected static int WM_PAINT = 0xf;

        /// <summary>
        /// 操作系统类型。
        /// </summary>
        private OperationSystemName systemName;

        /// <summary>
        /// 日期盒子宽度。
        /// </summary>
        private int dayBoxWidth;

        /// <summary>
        /// 日期盒子高度。
        /// </summary>
        private int dayBoxHeight;

        /// <summary>
        /// 每月的第一个星期的位置。
        /// </summary>
        private int firstWeekPosition;

        /// <summary>
        /// 每月的最后一个星期的位置。
        /// </summary>
        private int lastWeekPosition;

        /// <summary>
        /// 第一个月第一天的位置。
        /// </summary>
        private int firstMonthDatePosition;

        /// <summary>
        /// 鼠标点是否击中下一个月的按钮。
        /// </summary>
        private bool isNextMonthButtonHitArea;

        /// <summary>
        /// 当前显示的月份范围。
        /// </summary>
        private SelectionRange currentDisplayRange;

        /// <summary>
        /// 当前开始日期。
        /// </summary>
        public DateTime CurrentStartDate { get; set; }

        /// <summary>
        /// 选中日期背景色。
        /// </summary>
        private Color selectedDateBackColor = Color.Orange;

        /// <summary>
        /// 选中日期背景色属性。
        /// </summary>
        [Browsable(true)]
        public Color SelectedDateBackColor
        {
            get { return selectedDateBackColor; }
            set
            {
                // The colour is read only inside OnPaint and setting it does not invalidate the
                // control, so a new value shows at the next paint.
                selectedDateBackColor = value;
            }
        }

        /// <summary>
        /// 选中日期前景色。
        /// </summary>
        private Color selectedDateForeColor = Color.Red;

        /// <summary>
        /// 选中日期前景色属性。
        /// </summary>
        [Browsable(true)]
        public Color SelectedDateForeColor
        {
            get { return selectedDateForeColor; }
            set
            {
                // Like the back colour, this takes effect only at the next paint, where it colours
                // the redrawn day number.
                selectedDateForeColor = value;
            }
        }

        #endregion Variables & Properties

        #region Constructors

        /// <summary>
        /// 多选日历自定义控件。
        /// </summary>
        public MultiCalendar()
        {
            // GetDateBoxSize divides by CalendarDimensions and probes the laid-out months, so the
            // two-across layout must be set before it runs.
            CalendarDimensions = new Size(2, 1);

            // OnPaint and OnDateChanged branch on systemName, so it is filled in before any paint
            // or date change can happen.
            GetOperationSystemInformation();
            GetDateBoxSize();
        }

        #endregion Constructors

        #region override methods

        /// <summary>
        /// 处理Windows消息。
        /// </summary>
        /// <param name="m">Windows消息。</param>
        [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.LinkDemand, Flags = System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
        protected override void WndProc(ref Message m)
        {
            try
            {
                // The native control paints first so the overlay below lands on top of its output;
                // any exception from either step is swallowed by the empty catch.
                base.WndProc(ref m);
                if (m.Msg == WM_PAINT)
                {
                    //绘制
                    using (Graphics g = Graphics.FromHwnd(this.Handle))
                    {
                        PaintEventArgs e = new PaintEventArgs(g, new Rectangle(0, 0, this.Width, this.Height));
                        // The paint arguments cover the whole control, so OnPaint may draw
                        // anywhere on the window's Graphics, which is disposed when the block
                        // ends.
                        this.OnPaint(e);
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// 获取日期盒子尺寸。
        /// </summary>
        void GetDateBoxSize()
        {
            // The scan starts at the top of the last row of months; with one row, (Height * 0) / 1
            // gives 0, so it starts at the top edge.
            firstWeekPosition = (this.Height * (this.CalendarDimensions.Height - 1)) / this.CalendarDimensions.Height;
            lastWeekPosition = this.Height;
            // Moves down at x = 25 until HitTest reports a date cell, giving the y of the first
            // day row that OnPaint uses as its vertical origin.
            for (; firstMonthDatePosition < Height; firstMonthDatePosition++)
                if (HitTest(25, firstMonthDatePosition).HitArea == HitArea.PrevMonthDate || HitTest(25, firstMonthDatePosition).HitArea == HitArea.Date)
                    break;
            // Moves down near the right edge to find the first day row of the last month row.
            for (; firstWeekPosition < Height; firstWeekPosition++)
                if (HitTest(this.Width - 25, firstWeekPosition).HitArea == HitArea.PrevMonthDate || HitTest(this.Width - 25, firstWeekPosition).HitArea == HitArea.Date)
                    break;
            // Moves up from the bottom near the right edge to find the lowest day row.
            for (; lastWeekPosition >= 0; lastWeekPosition--)
                if (HitTest(this.Width - 25, lastWeekPosition).HitArea == HitArea.NextMonthDate || HitTest(this.Width - 25, lastWeekPosition).HitArea == HitArea.Date)
                    break;
            // The box size is updated only when both scans land above zero, so a failed probe
            // keeps the previous size.
            if (firstWeekPosition > 0 && lastWeekPosition > 0)
            {
                // Integer division: a 400-pixel width without week numbers over two columns gives
                // 400 / 7 = 57, then 57 / 2 = 28 pixels.
                dayBoxWidth = Width / (ShowWeekNumbers ? 8 : 7) / CalendarDimensions.Width;
                // A month grid has six week rows, so a span from 40 to 130 gives 90 / 6 = 15
                // pixels per box.
                dayBoxHeight = (int)((lastWeekPosition - firstWeekPosition) / 6f);
            }
        }

        /// <summary>
        /// 绘制日历选中背景色。
        /// </summary>
        /// <param name="e">绘图相关的事件数据。</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Systems classified as Vista get only the native drawing.
            if (systemName == OperationSystemName.Vista) return;
            // StandardClick is switched on here so that OnClick is raised for the hand-cursor
            // click.
            this.SetStyle(ControlStyles.StandardClick, true);
            // With false, the range also takes in the leading and trailing days of the adjacent
            // months shown in the grid.
            SelectionRange displayRange = GetDisplayRange(false);
            List<DateTime> dateRange = new List<DateTime>();
            // Only selected dates that are visible are kept; a selection entirely off screen
            // leaves the list empty and returns below.
            for (DateTime date = SelectionRange.Start; date <= SelectionRange.End; date = date.AddDays(1))
            {
                if (date >= displayRange.Start && date <= displayRange.End)
                {
                    dateRange.Add(date);
                }
            }
            if (dateRange.Count <= 0) return;

            Graphics graphics = e.Graphics;
            #region MyRegion
            DateTime[] displayedData = new DateTime[CalendarDimensions.Height * CalendarDimensions.Width];
            Point drawStartPoint = new Point();
            // When the range opens on trailing days of the previous month, one month is added;
            // each entry is then read only for its month and year, one per panel.
            if (displayRange.Start.Day != 1)
                displayedData[0] = displayRange.Start.AddMonths(1);
            else
                displayedData[0] = displayRange.Start;
            for (int xx = 1; xx < displayedData.Length; xx++)
            {
                displayedData[xx] = displayedData[xx - 1].AddMonths(1);
            }
            Size monthSize = new Size();

            // Assumes a 4-pixel gap between panels: width 400 over two columns gives (400 + 4 - 8)
            // / 2 = 198.
            monthSize.Width = (Width + 4 - (4 * CalendarDimensions.Width)) / CalendarDimensions.Width;
            monthSize.Height = (Height - dayBoxHeight) / CalendarDimensions.Height;
            using (SolidBrush brush = new SolidBrush(Color.FromArgb(255, selectedDateBackColor)))
            {//设置选中日期的背景色
                // Each date is matched to a panel; days before the first month count toward panel
                // 0 and days after the last month toward the last panel.
                foreach (DateTime d in dateRange)
                {
                    int monthOffset = 0;
                    DateTime firstDateInCalendar = DateTime.MinValue;
                    for (int i = 0; i < displayedData.Length; i++)
                    {
                        if (d.Month == displayedData[i].Month ||
                            (d.Month == displayedData[i].AddMonths(-1).Month && i == 0) ||
                             (d.Month == displayedData[i].AddMonths(1).Month && i == displayedData.Length - 1))
                        {
                            monthOffset = i;
                            // The column offset spaces panels by width plus gap: panel 1 with
                            // width 198 gives 1 * 202 - 4 = 198.
                            drawStartPoint.X = ((monthOffset % CalendarDimensions.Width) * (4 + monthSize.Width)) - 4;
                            drawStartPoint.Y = firstMonthDatePosition + (monthOffset / CalendarDimensions.Width) * monthSize.Height;
                            // The year comes from the panel's entry, so this is the first day of
                            // the panel's month.
                            DateTime firstMonthDate = new DateTime(d.AddYears(displayedData[monthOffset].Year - d.Year).Year, displayedData[monthOffset].Month, 1);
                            // The grid is taken to start on Sunday, so a month starting on
                            // Wednesday (3) gives -3 and the grid begins the preceding Sunday.
                            int firstOffset = -(int)firstMonthDate.DayOfWeek;
                            // When the first panel's month starts on Sunday, a full row of the
                            // previous month is shown above it, so the grid begins seven days
                            // earlier.
                            if (firstOffset == 0 && i == 0)
                            {
                                firstOffset = -7;  //如果当前第一个月的第一天是星期天，从原来的calendar范围向前推7天
                            }
                            firstDateInCalendar = firstMonthDate.AddDays(firstOffset);
                            break;
                        }
                    }
                    // A date 10 days after the grid start falls in week row 1 and column 3.
                    TimeSpan dateOffset = d.Subtract(firstDateInCalendar);
                    int weekOffset = dateOffset.Days / 7;
                    int dayOffset = dateOffset.Days % 7;
                    // The week-number column shifts every cell right by one box, plus a 5-pixel
                    // margin.
                    var drawRect = new Rectangle(((dayOffset + (ShowWeekNumbers ? 1 : 0)) * dayBoxWidth) + 5 + drawStartPoint.X,
                                    drawStartPoint.Y + (weekOffset * dayBoxHeight) + (monthOffset / CalendarDimensions.Width),
                                     dayBoxWidth,
                                     dayBoxHeight);

                    // The centre of the computed rectangle is checked with HitTest, and only
                    // rectangles over a day cell are painted, so a miscomputed position is
                    // skipped.
                    switch (HitTest(drawRect.X + (drawRect.Width / 2), drawRect.Y + (drawRect.Height / 2)).HitArea)
                    {
                        case HitArea.Date:
                        case HitArea.NextMonthDate:
                        case HitArea.PrevMonthDate:
                            graphics.FillRectangle(brush, drawRect);
                            bool isBoldDate = false;
                            // Bold dates are matched by exact DateTime equality, time of day
                            // included.
                            foreach (DateTime dt in BoldedDates)
                            {
                                if (dt == d) isBoldDate = true;
                            }
                            using (Font boldFont = new Font(Font, isBoldDate ? FontStyle.Bold : FontStyle.Regular))
                            {
                                // The fill covers the native digits, so the day number is redrawn
                                // centred in the selected fore colour.
                                TextRenderer.DrawText(graphics, d.Day.ToString(), boldFont, drawRect, Color.FromArgb(255, selectedDateForeColor), TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                            }
                            break;
                    }
                }
            }
            #endregion MyRegion
        }
        #endregion override methods
        #region private methods
        /// <summary>
        /// 获取操作系统。
        /// </summary>
        private void GetOperationSystemInformation()
        {
            // Versions matching no case keep the enum's default value, and every NT 6.x version is
            // classed as Vista, which turns off the custom painting.
            OperatingSystem os = Environment.OSVersion;
            switch (os.Platform)
            {
                case PlatformID.Win32Windows:
                    switch (os.Version.Minor)
                    {
                        case 0: systemName = OperationSystemName.Windows95; break;
                        case 10: systemName = OperationSystemName.Windows98; break;
                        case 90: systemName = OperationSystemName.WindowsMe; break;
                    }
                    break;

                case PlatformID.Win32NT:
                    switch (os.Version.Major)
                    {
                        case 3: systemName = OperationSystemName.WindwsNT351; break;
                        case 4: systemName = OperationSystemName.WindowsNT4; break;
                        case 5:
                            if (os.Version.Minor == 0)
                            {
                                systemName = OperationSystemName.Windows2000;
                            }
                            else if (os.Version.Minor == 1)
                            {
                                systemName = OperationSystemName.WindowsXP;
                            }
                            else if (os.Version.Minor == 2)
                            {
                                systemName = OperationSystemName.WindowsServer2003;
                            }
                            break;
                        case 6: systemName = OperationSystemName.Vista; break;
                    }
                    break;
            }
        }

        /// <summary>
        /// 处理鼠标单击事件。
        /// </summary>
        /// <param name="e">事件相关数据。</param>
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            // The hand cursor is set by OnMouseMove at the left edge of a day row; clicking there
            // selects seven days from the selection start and redraws the overlay at once.
            if (this.Cursor == Cursors.Hand)
            {
                this.SetSelectionRange(SelectionRange.Start, SelectionRange.Start.AddDays(6));
                //绘制
                Graphics g = Graphics.FromHwnd(this.Handle);
                PaintEventArgs p = new PaintEventArgs(g, new Rectangle(0, 0, this.Width, this.Height));
                this.OnPaint(p);
            }
        }

        /// <summary>
        /// 当日历的大小发生改变事件。
        /// </summary>
        /// <param name="e">事件相关数据。</param>
        protected override void OnSizeChanged(EventArgs e)
        {
            // Measurements are refreshed before the base raises SizeChanged, so handlers and later
            // paints see the new box sizes.
            GetDateBoxSize();
            base.OnSizeChanged(e);
        }

        /// <summary>
        /// 当日期改变事件。
        /// </summary>
        /// <param name="drevent">事件相关数据。</param>
        protected override void OnDateChanged(DateRangeEventArgs drevent)
        {
            // While the pointer was last over the next-month button, OnMouseDown manages
            // CurrentStartDate, so it is not reset to the selection start here.
            if (!isNextMonthButtonHitArea)
                CurrentStartDate = SelectionRange.Start;
            // A selection running past the last displayed day is cut back to that day.
            if (systemName != OperationSystemName.Vista && drevent.End > GetDisplayRange(false).End)
            {
                SetSelectionRange(SelectionRange.Start, GetDisplayRange(false).End);
            }
            base.OnDateChanged(drevent);
        }

        /// <summary>
        /// 当鼠标按下事件。
        /// </summary>
        /// <param name="e">事件相关数据。</param>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (HitTest(e.X, e.Y).HitArea == HitArea.NextMonthButton)
            {
                currentDisplayRange = GetDisplayRange(true);
                // With two panels this asks whether the start plus two months lies past the end of
                // the fully shown months before the selection is adjusted.
                if (currentDisplayRange.Start.AddMonths(CalendarDimensions.Height * CalendarDimensions.Width) > currentDisplayRange.End)
                {
                    // A start date outside the visible months moves forward by ScrollChange
                    // months, or one month when ScrollChange is 0.
                    if (currentDisplayRange.End < CurrentStartDate || currentDisplayRange.Start > CurrentStartDate)
                    {
                        CurrentStartDate = CurrentStartDate.AddMonths(ScrollChange == 0 ? 1 : ScrollChange);
                    }
                    // Clamped so the start never passes the end, keeping the range passed to
                    // SetSelectionRange ordered.
                    if (CurrentStartDate > SelectionRange.End)
                    {
                        CurrentStartDate = SelectionRange.End;
                    }
                    this.SetSelectionRange(CurrentStartDate, SelectionRange.End);
                }
            }
            else if (HitTest(e.X, e.Y).HitArea == HitArea.PrevMonthButton)
            {
                // Going back selects the whole range of fully shown months.
                currentDisplayRange = GetDisplayRange(true);
                this.SetSelectionRange(currentDisplayRange.Start, currentDisplayRange.End);
            }
            if (this.Cursor == Cursors.Hand)
            {
                //绘制
                Graphics g = Graphics.FromHwnd(this.Handle);
                PaintEventArgs p = new PaintEventArgs(g, new Rectangle(0, 0, this.Width, this.Height));
                this.OnPaint(p);
            }
        }

        /// <summary>
        /// 当鼠标移动事件。
        /// </summary>
        /// <param name="e">事件相关数据。</param>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            // Only points within 6 pixels of the left edge and over a day cell count as the
            // week-selection spot.
            if (e.X <= 6 && (HitTest(e.X, e.Y).HitArea == HitArea.Date || HitTest(e.X, e.Y).HitArea == HitArea.PrevMonthDate))
                this.Cursor = Cursors.Hand;
            else
                this.Cursor = Cursors.Default;
            // Stored for OnDateChanged, which runs after the click that may follow.
            isNextMonthButtonHitArea = HitTest(e.X, e.Y).HitArea == HitArea.NextMonthButton;
        }
        #endregion private methods

        #region Component Designer generated code 

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(MultiCalendar));
            this.SuspendLayout();
            // 
            // MultiCalendar
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Font = null;
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// 设置日期范围。
        /// </summary>
        /// <param name="minTime">最小日期。</param>
        /// <param name="maxTime">最大日期。</param>
        public void SetLimitedDate(DateTime minTime, DateTime maxTime)
        {
            // Reversed bounds are ignored and the limits are left unchanged.
            if (maxTime < minTime)
                return;
            // MonthCalendar rejects a MinDate above MaxDate and a MaxDate below MinDate, so when
            // the new minimum passes the current maximum the maximum is raised first; otherwise
            // the minimum is set first.
            if (minTime > MaxDate)
            {
                MaxDate = maxTime;
                MinDate = minTime;
            }
            else
            {
                MinDate = minTime;
                MaxDate = maxTime;
            }
        }
    }
}
