using System;
using System.Windows.Forms;
using VeldaBex.Concert.AutoPosition.Model;

namespace VeldaBex.Concert.AutoPosition.UI.Controls
{
    /// <summary>
    /// 定时的日期范围：开始日期与可选的结束日期
    /// </summary>
    public class DateScheduleControl : UserControl
    {
        private readonly DateTimePicker dateStart = new DateTimePicker { Format = DateTimePickerFormat.Short };
        private readonly CheckBox checkEnd = new CheckBox { Text = "结束日期" };
        private readonly DateTimePicker dateEnd = new DateTimePicker { Format = DateTimePickerFormat.Short, Enabled = false };

        public DateScheduleControl()
        {
            var label = new Label { Text = "开始日期", AutoSize = true, Location = new System.Drawing.Point(3, 8) };
            dateStart.SetBounds(80, 4, 150, 22);
            checkEnd.SetBounds(3, 38, 76, 22);
            dateEnd.SetBounds(80, 38, 150, 22);
            checkEnd.CheckedChanged += (s, e) => dateEnd.Enabled = checkEnd.Checked;
            dateStart.Value = DateTime.Today;
            dateEnd.Value = DateTime.Today.AddDays(7);
            Controls.AddRange(new Control[] { label, dateStart, checkEnd, dateEnd });
        }

        public AutoPositionSchedule GetSchedule()
        {
            return new AutoPositionSchedule
            {
                StartDate = dateStart.Value.Date,
                EndDate = checkEnd.Checked ? dateEnd.Value.Date.AddDays(1).AddSeconds(-1) : (DateTime?)null
            };
        }

        public bool ValidateValues(out string errorMsg)
        {
            errorMsg = string.Empty;
            if (checkEnd.Checked && dateEnd.Value.Date < dateStart.Value.Date)
            {
                errorMsg = "结束日期不能早于开始日期";
                return false;
            }
            return true;
        }

        public void SetValue(AutoPositionSchedule schedule)
        {
            dateStart.Value = schedule.StartDate < dateStart.MinDate ? DateTime.Today : schedule.StartDate;
            checkEnd.Checked = schedule.EndDate.HasValue;
            if (schedule.EndDate.HasValue)
            {
                dateEnd.Value = schedule.EndDate.Value;
            }
        }
    }
}
