/*
 * A borderless, taskbar-less popup that wraps a MultiCalendar for picking a date range. It matches
 * its size to the calendar, reports every selection change through multiCalenderDateSelectChanged,
 * and on a final pick raises DateSelected and hides. It also hides on Escape or when it loses
 * activation.
 */
using System;
using System.Windows.Forms;

namespace VeldaBex.Search.Presentation.Controls
{
    public partial class MultiCalenderPickerForm : SageForm
    {
        public event EventHandler multiCalenderDateSelectChanged;
        public event Action DateSelected;
        public MultiCalenderPickerForm()
        {
            InitializeComponent();
            // Lifts the day-count cap so a range of any length can be selected.
            this.multiCalendar1.MaxSelectionCount = int.MaxValue;
            // Form size follows the calendar here and again in multiCalendar1_SizeChanged.
            this.Size = this.multiCalendar1.Size;
        }

        public void SetDateRange(DateTime startDate, DateTime endDate)
        {
            // Clamps the range into the calendar's bounds before applying it. For example, a start
            // earlier than MinDate becomes MinDate.
            startDate = startDate < multiCalendar1.MinDate ? multiCalendar1.MinDate : startDate;
            endDate = endDate > multiCalendar1.MaxDate ? multiCalendar1.MaxDate : endDate;

            this.multiCalendar1.SetSelectionRange(startDate, endDate);
            this.multiCalendar1.CurrentStartDate = startDate;
        }
        public void setCalenderDimensions(int width,int height)
        {
            this.multiCalendar1.SetCalendarDimensions(width, height);
        }
        private void multiCalendar1_SizeChanged(object sender, EventArgs e)
        {
            Size = multiCalendar1.Size;
        }

        private void MultiCalenderPickerForm_Deactivate(object sender, EventArgs e)
        {
            this.Hide();
        }

        private void multiCalendar1_DateChanged(object sender, DateRangeEventArgs e)
        {
            if (multiCalenderDateSelectChanged != null)
            {
                // Passes the calendar's current selection start and end, not the values in e.
                multiCalenderDateSelectChanged(this, new DateTimeChangeEventArgs(multiCalendar1.SelectionStart, multiCalendar1.SelectionEnd));
            }
        }

        private void MultiCalenderPickerForm_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Hide();
            }
        }

        private void multiCalendar1_DateSelected(object sender, DateRangeEventArgs e)
        {
            // Handlers run before Hide, while the form is still visible.
            if (this.DateSelected != null) this.DateSelected();
            this.Hide();
        }

        public void SetLimitedDate(DateTime minTime, DateTime maxTime)
        {
            this.multiCalendar1.SetLimitedDate(minTime, maxTime);
        }

        public bool ShowToday
        {
            get
            {
                return this.multiCalendar1.ShowToday;
            }
            set
            {
               this.multiCalendar1.ShowToday = value;
            }
        }
    }
}
