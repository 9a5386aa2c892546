namespace VeldaBex.Concert.Design
{
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using VeldaBex.Concert.StringManagement.Common;

    /// <summary>
    /// The weekday column of the schedule grid.
    /// </summary>
    public class ScheduleDayColumn : DataGridViewTextBoxColumn
    {
    }

    /// <summary>
    /// The column that shows and opens a weekday's setting.
    /// </summary>
    public class ScheduleConfigColumn : DataGridViewColumn
    {
        public ScheduleConfigColumn()
            : base(new ScheduleConfigCell())
        {
        }
    }

    /// <summary>
    /// Shows the weekday's setting: all day (ScheduleType null, or not Customed) or the list of
    /// its intervals.
    /// </summary>
    public class ScheduleConfigCell : DataGridViewTextBoxCell
    {
        public ScheduleTypeWraper ScheduleType { get; set; }

        protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle,
            System.ComponentModel.TypeConverter valueTypeConverter, System.ComponentModel.TypeConverter formattedValueTypeConverter,
            DataGridViewDataErrorContexts context)
        {
            var schedule = this.ScheduleType;
            if (schedule == null || schedule.ScheduleStatus == ScheduleStatus.Enabled)
            {
                return SR.GetString("Schedule_AllDayRunning");
            }
            if (schedule.ScheduleStatus == ScheduleStatus.Disabled || schedule.ScheduleIntervals == null)
            {
                return SR.GetString("Schedule_AllDayNotRunning");
            }
            return string.Join(" ", schedule.ScheduleIntervals.Select(i =>
                string.Format("{0:00}:{1:00}-{2:00}:{3:00}", i.StartHour, i.StartMinute, i.EndHour, i.EndMinute)).ToArray());
        }
    }

    /// <summary>
    /// A column of four hours of the schedule grid.
    /// </summary>
    public class ScheduleColumn : DataGridViewColumn
    {
        public ScheduleColumn()
            : base(new ScheduleCell())
        {
        }
    }

    /// <summary>
    /// Four hours as 16 quarter-hour slots. Regions lists the marked slots (0-15): null marks the
    /// whole cell, an empty array none. Marks are blue for a pause schedule, yellow otherwise.
    /// </summary>
    public class ScheduleCell : DataGridViewTextBoxCell
    {
        private const int Slots = 16;

        public int[] Regions { get; set; }

        /// <summary>
        /// The bid multiplier of each slot in Regions, in the same order.
        /// </summary>
        public List<double> ListBidMultiplier { get; set; }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex,
            DataGridViewElementStates cellState, object value, object formattedValue, string errorText,
            DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, null, errorText, cellStyle, advancedBorderStyle, paintParts);

            var control = this.DataGridView == null ? null : this.DataGridView.Parent as ScheduleControl;
            Color color = control != null && control.IsPausedPeriod ? Color.SteelBlue : Color.Gold;
            Rectangle area = new Rectangle(cellBounds.X + 1, cellBounds.Y + 4, cellBounds.Width - 3, cellBounds.Height - 9);
            using (var brush = new SolidBrush(color))
            {
                for (int slot = 0; slot < Slots; slot++)
                {
                    if (this.Regions == null || this.Regions.Contains(slot))
                    {
                        int left = area.X + area.Width * slot / Slots;
                        int right = area.X + area.Width * (slot + 1) / Slots;
                        graphics.FillRectangle(brush, left, area.Y, right - left, area.Height);
                    }
                }
            }
            using (var pen = new Pen(Color.LightGray))
            {
                for (int hour = 1; hour < 4; hour++)
                {
                    int x = area.X + area.Width * hour / 4;
                    graphics.DrawLine(pen, x, area.Y, x, area.Bottom);
                }
            }
        }
    }
}
