using System;
using System.Drawing;
using System.Windows.Forms;
using VeldaBex.Concert.Design;
using VeldaBex.Concert.StringManagement.Common;
using VeldaBex.Search.Presentation.Controls;

namespace VeldaBex.Concert.SEMObjectEditing.Controls
{
    /// <summary>
    /// Dialog for a custom date range: a start and an end date. OK hands the range to the
    /// SetDateRanged subscribers and closes when they accept it.
    /// </summary>
    public class SelectDateRangeDialog : CustomDateRangeDialog
    {
        private readonly DateTimePicker startPicker;
        private readonly DateTimePicker endPicker;
        private event SetDateRange<DateRange> setDateRanged;

        public SelectDateRangeDialog()
        {
            Text = SR.GetString("CustomDateRange_FormText");
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(300, 110);

            Label prompt = new Label { Text = SR.GetString("CustomDateRange_PromptLabel"), Location = new Point(12, 12), AutoSize = true };
            startPicker = new DateTimePicker { Format = DateTimePickerFormat.Short, Location = new Point(12, 38), Width = 130 };
            endPicker = new DateTimePicker { Format = DateTimePickerFormat.Short, Location = new Point(158, 38), Width = 130 };
            Button ok = new Button { Text = SR.GetString("Controls_OK"), Location = new Point(132, 75), Size = new Size(75, 25) };
            Button cancel = new Button { Text = SR.GetString("Controls_Cancel"), Location = new Point(213, 75), Size = new Size(75, 25), DialogResult = DialogResult.Cancel };
            ok.Click += OnOk;
            Controls.AddRange(new Control[] { prompt, startPicker, endPicker, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }

        public override bool IsAllowSelectToday
        {
            get { return base.IsAllowSelectToday; }
            set
            {
                base.IsAllowSelectToday = value;
                startPicker.MaxDate = endPicker.MaxDate = value ? DateTime.Today : DateTime.Today.AddDays(-1);
            }
        }

        public override event SetDateRange<DateRange> SetDateRanged
        {
            add { setDateRanged += value; }
            remove { setDateRanged -= value; }
        }

        /// <summary>
        /// Earliest start date the dialog offers.
        /// </summary>
        public void SetMinStartDate(DateTime minStart)
        {
            startPicker.MinDate = endPicker.MinDate = minStart.Date;
        }

        private void OnOk(object sender, EventArgs e)
        {
            DateTime start = startPicker.Value.Date;
            DateTime end = endPicker.Value.Date;
            if (end < start)
            {
                return;
            }
            if (setDateRanged == null || setDateRanged(new DateRange(start, end)))
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }
    }
}
