using System;
using System.Collections.Generic;
using System.Windows.Forms;
using com.phoenix.v1;

namespace VeldaBex.PhoenixManagementObjects.Design.Schedule
{
    /// <summary>
    /// A week of hours to tick: one row a day, one column an hour. A run of ticked hours on a day
    /// is one schedule entry (week day, start hour, end hour).
    /// </summary>
    public class ScheduleControl : UserControl
    {
        private static readonly ScheduleTypeScheduleWeekDay[] Days = (ScheduleTypeScheduleWeekDay[])Enum.GetValues(typeof(ScheduleTypeScheduleWeekDay));
        private readonly DataGridView grid = new DataGridView();

        public ScheduleControl()
        {
            grid.Dock = DockStyle.Fill;
            grid.AllowUserToAddRows = grid.AllowUserToDeleteRows = false;
            grid.RowHeadersWidth = 90;
            for (int hour = 0; hour < 24; hour++)
            {
                grid.Columns.Add(new DataGridViewCheckBoxColumn { HeaderText = hour.ToString(), Width = 26 });
            }
            foreach (ScheduleTypeScheduleWeekDay day in Days)
            {
                int row = grid.Rows.Add();
                grid.Rows[row].HeaderCell.Value = day.ToString();
            }
            grid.CurrentCellDirtyStateChanged += (sender, e) => grid.CommitEdit(DataGridViewDataErrorContexts.Commit);
            grid.CellValueChanged += (sender, e) => OnSelectedScheduleChanged();
            this.Controls.Add(grid);
        }

        public event EventHandler SelectedScheduleChanged;

        protected virtual void OnSelectedScheduleChanged()
        {
            if (this.SelectedScheduleChanged != null)
            {
                this.SelectedScheduleChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Ticks the hours of the given entries; no entries leaves every hour unticked.
        /// </summary>
        public void SelectionSchedule(ScheduleTypeSchedule[] schedules)
        {
            foreach (DataGridViewRow row in grid.Rows)
            {
                foreach (DataGridViewCell cell in row.Cells)
                {
                    cell.Value = false;
                }
            }
            if (schedules == null)
            {
                return;
            }
            foreach (ScheduleTypeSchedule schedule in schedules)
            {
                int row = Array.IndexOf(Days, schedule.weekDay);
                for (int hour = schedule.startTime; hour < schedule.endTime && hour < 24; hour++)
                {
                    grid.Rows[row].Cells[hour].Value = true;
                }
            }
        }

        /// <summary>
        /// The ticked hours as entries; false when none is ticked and one is required.
        /// </summary>
        public bool TryGetSelectionSchedule(out ScheduleTypeSchedule[] schedules, bool required)
        {
            List<ScheduleTypeSchedule> result = new List<ScheduleTypeSchedule>();
            for (int row = 0; row < Days.Length; row++)
            {
                int start = -1;
                for (int hour = 0; hour <= 24; hour++)
                {
                    bool ticked = hour < 24 && true.Equals(grid.Rows[row].Cells[hour].Value);
                    if (ticked && start < 0)
                    {
                        start = hour;
                    }
                    else if (!ticked && start >= 0)
                    {
                        result.Add(new ScheduleTypeSchedule { weekDay = Days[row], startTime = start, endTime = hour });
                        start = -1;
                    }
                }
            }
            schedules = result.ToArray();
            return !required || schedules.Length > 0;
        }
    }
}
