/*
 * Wraps a start and an end date picker with a label between them, exposing both values and letting
 * callers bound them and set defaults. SetRestrict fixes the outer limits and, unless same-day
 * ranges are allowed, keeps a one-day gap between the latest start and the earliest end.
 */
using System;
using System.Windows.Forms;

using VeldaBex.Search.Presentation.Controls;

namespace VeldaBex.Concert.Design
{
    public partial class SimpleDateRangePicker : SageUserControl
    {
        public string CenterText
        {
            get
            {
                return labCenterText.Text;
            }
            set
            {
                labCenterText.Text = value;
            }
        }

        /// <summary>
        /// Returns the picker value as is; nothing checks it against EndDate.
        /// </summary>
        public DateTime StartDate
        {
            get
            {
                return dateTimePickerStart.Value;
            }
        }

        public DateTime EndDate
        {
            get
            {
                return dateTimePickerEnd.Value;
            }
        }

        public SimpleDateRangePicker()
        {
            InitializeComponent();
            // Replaces the designer's clear button and short-date format with a fixed
            // month/day/year format.
            dateTimePickerStart.ShowClear = dateTimePickerEnd.ShowClear = false;
            dateTimePickerStart.CustomFormat = dateTimePickerEnd.CustomFormat = "MM/dd/yyyy";
        }

        public void SetRestrict(DateTime minStart, DateTime maxEnd, bool allowSameDayToStartAndEnd)
        {
            dateTimePickerStart.MinDate = minStart;
            dateTimePickerEnd.MaxDate = maxEnd;
            if (allowSameDayToStartAndEnd)
            {
                dateTimePickerStart.MaxDate = maxEnd;
                dateTimePickerEnd.MinDate = minStart;
            }
            else
            {
                // For example, minStart Jan 1 and maxEnd Jan 10 give starts Jan 1 to Jan 9 and
                // ends Jan 2 to Jan 10.
                dateTimePickerStart.MaxDate = maxEnd.AddDays(-1);
                dateTimePickerEnd.MinDate = minStart.AddDays(1);
            }
        }

        public void SetDefaultValue(DateTime start, DateTime end)
        {
            dateTimePickerStart.Value = start;
            dateTimePickerEnd.Value = end;
        }
    }
}
