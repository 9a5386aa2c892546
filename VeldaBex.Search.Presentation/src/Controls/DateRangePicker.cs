/*
 * A date-range selector control that keeps its current selection in _range and offers three ways
 * to set it: a preset list in cbxSelectedDates, the DateTimerPicker for arbitrary dates, and four
 * month/year combos for whole-month spans. DateType decides which of the date panel and the month
 * panel is shown and resizes the control to match. Choosing a preset computes a fresh DateRange
 * and pushes it to the picker and, when the month panel is visible, to the month combos. Editing
 * dates in the picker or the month combos builds a Custom range and moves the preset list to
 * Custom (key 0). The designer wires cbxSelectedDates.SelectedIndexChanged to the preset handler,
 * so code that sets SelectedValue runs it too.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

namespace VeldaBex.Search.Presentation.Controls
{
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    public partial class DateRangePicker:UserControl
    {
        /// <summary>
        /// Current selection; replaced with a new object by preset, picker and month/year changes,
        /// but mutated in place by SetDateRange.
        /// </summary>
        private DateRange _range;

        public ComboBox DateRangeComobox
        {
            get
            {
                return cbxSelectedDates;
            }
        }

        /// <summary>
        /// Gets/sets a data range.
        /// </summary>
       [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DateRange SelectedDateRange
        {
            get
            {
                return this._range;
            }
            set
            {
                // A null value is stored but leaves the picker and the preset list unchanged.
                this._range = value;
                if (this._range != null)
                {
                    dateTimerPickerCbx.SetSelectionRange(this._range.StartDate, this._range.EndDate);
                    // If this changes the selected index, the preset handler runs and, for any
                    // non-Custom type, replaces _range with a freshly computed range of that type,
                    // so the dates just passed in are not kept.
                    this.cbxSelectedDates.SelectedValue = (int)this._range.RangeType;
                }
             }
        }
       private DateControlType dateType;
       [DefaultValue(false)]
       public DateControlType DateType
       {
           get
           {
               return this.dateType;
           }
           set
           {
               this.dateType = value;

               // Height is recomputed so that only the header panel plus the visible panel take up
               // space; Year shows the preset list alone.
               switch (this.dateType)
               {
                   case DateControlType.Date:
                       this.pnlDate.Visible = true;
                       this.pnlMonth.Visible = false;
                       this.Height = this.panelDateType.Height + this.pnlDate.Height;
                       break;
                   case DateControlType.Month:
                       this.pnlDate.Visible = false;                       
                       this.pnlMonth.Visible = true; 
                       fmonthcbx.Visible = tmonthcbx.Visible = true; 
                       this.Height = this.panelDateType.Height + this.pnlMonth.Height;
                       break;
                   case DateControlType.Year:
                       this.pnlDate.Visible = this.pnlMonth.Visible = false;
                       this.Height = this.panelDateType.Height;
                       break;
               }
           }
       }

       public void SetDateRange(DateTime startDate, DateTime endDate)
       {
           // With no current range nothing is stored; the existing object is mutated, so any
           // holder of the same DateRange reference sees the new dates.
           if (this._range != null)
           {
               this._range.StartDate = startDate;
               this._range.EndDate = endDate;
               dateTimerPickerCbx.SetSelectionRange(this._range.StartDate, this._range.EndDate,true);
           }
       }
        /// <summary>
        /// Gets or sets default value.
        /// </summary>
        public DateRangeType? DefaultValue
        {
            get
            {
                if (cbxSelectedDates != null && cbxSelectedDates.Items.Count > 0)
                {
                    // Enum.Parse accepts the numeric key as text, so SelectedValue 2 parses to the
                    // DateRangeType whose value is 2.
                    return (DateRangeType)Enum.Parse(typeof(DateRangeType), cbxSelectedDates.SelectedValue.ToString(), true);
                }
                else
                {
                    return null;
                }
            }
            set
            {
                cbxSelectedDates.SelectedValue = (int) value;
                // Called directly so the preset's dates are applied even when the selected index
                // did not change and no SelectedIndexChanged is raised.
                cbxSelectedDates_SelectionChangeCommitted(null, new EventArgs());
            }
        }

        public DateRangePicker()
            : this(null)
        {
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public DateRangePicker(DateRange range)
            : this(range, null)
        {
        }

        
        /// <summary>
        /// Constructor.
        /// </summary>
        public DateRangePicker(DateRange range, IEnumerable<DateRangeType> types)
        {
            InitializeComponent();
            if (range == null)
            {
                // With no range given, the control starts on Today.
                range = new DateRange(DateRangeType.Today);
            }
            this._range = range;
            // Outside the zh-cn culture the separator label gets a top margin of 8 to line it up
            // with the combos.
            if (SR.Culture!=System.Globalization.CultureInfo.GetCultureInfo("zh-cn"))
            {
                label1.Margin = new System.Windows.Forms.Padding(0, 8, 3, 0);
            }
            label1.Text = SR.DateRangePicker_Separating_Character;
            // Runs after _range is set so the preset list can preselect _range.RangeType.
            this.InitializeSelectedDates(types);
          
            // Subscribed only after the preset list is filled, so the picker update made by the
            // initial selection does not reach these handlers and is not turned into a Custom
            // range.
            this.dateTimerPickerCbx.ValueChanged += this.dateTimerPickerCbx_ValueChanged;
            this.dateTimerPickerCbx.DateSelected += this.dateTimerPickerCbx_DateSelected;  
          
        }

        private void dateTimerPickerCbx_DateSelected()
        {
            // Any date picked by hand switches the list to Custom; the preset handler ignores
            // Custom, so _range is left to the ValueChanged handler.
            this.cbxSelectedDates.SelectedValue = 0;
        }

        private void dateTimerPickerCbx_ValueChanged(object sender, EventArgs e)
        {
            DateTimeChangeEventArgs args = e as DateTimeChangeEventArgs;
            // Changes that do not carry DateTimeChangeEventArgs are ignored, leaving _range
            // unchanged.
            if (args == null)
            {
                return;
            }
            var result = new DateRange(DateRangeType.Custom);
            result.StartDate = args.StartDateTime;
            result.EndDate = args.EndDateTime;
            this._range = result;
        }

        private void InitializeSelectedDates(IEnumerable<DateRangeType> types)
        {
            List<KeyValuePair<int, string>> mappings = new List<KeyValuePair<int, string>>();

            // A null or empty list falls back to all thirteen presets, in this order.
            if (types == null || types.Count() < 1)
            {
                types = new DateRangeType[] {
                        DateRangeType.Custom,
                        DateRangeType.Yesterday, 
                        DateRangeType.Today, 
                        DateRangeType.LastThreeDays, 
                        DateRangeType.LastSevenDays,
                        DateRangeType.LastThirtyDays,
                        DateRangeType.ThisWeek,
                        DateRangeType.LastWeek,
                        DateRangeType.LastBusinessWeek,
                        DateRangeType.ThisMonth,
                        DateRangeType.LastMonth,
                        DateRangeType.ThisYear,
                        DateRangeType.LastYear
                                
            };
            }
            // The combo keeps the order of types; a type with no case here is skipped, and a
            // repeated type gives a repeated entry.
            foreach (DateRangeType type in types)
            {
                switch (type)
                {
                    case DateRangeType.Custom:
                        // Keys are cast back to DateRangeType in the preset handler and set from
                        // (int)RangeType, so each key must equal the integer value of its enum
                        // member.
                        mappings.Add(new KeyValuePair<int, string>(0, SR.DateRange_Custom));
                        break;
                    case DateRangeType.Yesterday:
                        mappings.Add(new KeyValuePair<int, string>(1, SR.DateRange_Yesterday));
                        break;
                    case DateRangeType.Today:
                        mappings.Add(new KeyValuePair<int, string>(2, SR.DateRange_Today));
                        break;
                    case DateRangeType.LastThreeDays:
                        mappings.Add(new KeyValuePair<int, string>(3, SR.DateRange_LastThreeDays));
                        break;
                    case DateRangeType.LastSevenDays:
                        mappings.Add(new KeyValuePair<int, string>(4, SR.DateRange_LastSevenDays));
                        break;
                    case DateRangeType.LastThirtyDays:
                        mappings.Add(new KeyValuePair<int, string>(5, SR.DateRange_LastThirtyDays));
                        break;
                    case DateRangeType.ThisWeek:
                        mappings.Add(new KeyValuePair<int, string>(6, SR.DateRange_ThisWeek));
                        break;
                    case DateRangeType.LastWeek:
                        mappings.Add(new KeyValuePair<int, string>(7, SR.DateRange_LastWeek));
                        break;
                    case DateRangeType.LastBusinessWeek:
                        mappings.Add(new KeyValuePair<int, string>(8, SR.DateRange_LastBusinessWeek));
                        break;
                    case DateRangeType.ThisMonth:
                        mappings.Add(new KeyValuePair<int, string>(9, SR.DateRange_ThisMonth));
                        break;
                    case DateRangeType.LastMonth:
                        mappings.Add(new KeyValuePair<int, string>(10, SR.DateRange_LastMonth));
                        break;
                    case DateRangeType.ThisYear:
                        mappings.Add(new KeyValuePair<int, string>(13, SR.DateRange_ThisYear));
                        break;
                    case DateRangeType.LastYear:
                        mappings.Add(new KeyValuePair<int, string>(14, SR.DateRange_LastYear));
                        break;

                }
            }
            cbxSelectedDates.DataSource = mappings;
            cbxSelectedDates.DisplayMember = "Value";
            cbxSelectedDates.ValueMember = "Key";
            // _range is never null here when called from the constructor; this selection also runs
            // the preset handler.
            if (_range != null)
            {
                cbxSelectedDates.SelectedValue = (int)_range.RangeType;
            }
        }

        public void ResetSelectedDatesSource(List<KeyValuePair<int, string>> mappings)
        {
            // The new source must hold KeyValuePair<int, string> items, because the preset handler
            // casts SelectedItem to that type.
            this.cbxSelectedDates.SelectionChangeCommitted -= new System.EventHandler(this.cbxSelectedDates_SelectionChangeCommitted);            
            cbxSelectedDates.DataSource = mappings;
            cbxSelectedDates.DisplayMember = "Value";
            cbxSelectedDates.ValueMember = "Key";
            this.cbxSelectedDates.SelectionChangeCommitted += new System.EventHandler(this.cbxSelectedDates_SelectionChangeCommitted);
            // Selecting the first entry can raise SelectedIndexChanged and so apply that entry's
            // range; a first entry with key 0 (Custom) changes nothing.
            cbxSelectedDates.SelectedIndex = 0;
        }

        /// <summary>
        /// Keys in the month lists must be month numbers 1 to 12 and keys in the year lists must be
        /// years, because the month/year handler passes them straight to the DateTime constructor.
        /// </summary>
        public void ResetSelectedDatesSource(List<KeyValuePair<int, string>> monthMappings, List<KeyValuePair<int, string>> yearMappings, List<KeyValuePair<int, string>> tmonthMappings, List<KeyValuePair<int, string>> tyearMappings)
        {
            // Each combo is detached from the month/year handler while its source is swapped and
            // attached again afterwards.
            this.fmonthcbx.SelectionChangeCommitted -= new System.EventHandler(this.cbxSelectedMonthYear_SelectionChangeCommitted);
            fmonthcbx.DataSource = monthMappings;
            fmonthcbx.DisplayMember = "Value";
            fmonthcbx.ValueMember = "Key";
            this.fmonthcbx.SelectionChangeCommitted += new System.EventHandler(this.cbxSelectedMonthYear_SelectionChangeCommitted);

            this.fyearcbx.SelectionChangeCommitted -= new System.EventHandler(this.cbxSelectedMonthYear_SelectionChangeCommitted);
            fyearcbx.DataSource = yearMappings;
            fyearcbx.DisplayMember = "Value";
            fyearcbx.ValueMember = "Key";
            this.fyearcbx.SelectionChangeCommitted += new System.EventHandler(this.cbxSelectedMonthYear_SelectionChangeCommitted);

            this.tmonthcbx.SelectionChangeCommitted -= new System.EventHandler(this.cbxSelectedMonthYear_SelectionChangeCommitted);
            tmonthcbx.DataSource = tmonthMappings;
            tmonthcbx.DisplayMember = "Value";
            tmonthcbx.ValueMember = "Key";
            this.tmonthcbx.SelectionChangeCommitted += new System.EventHandler(this.cbxSelectedMonthYear_SelectionChangeCommitted);

            this.tyearcbx.SelectionChangeCommitted -= new System.EventHandler(this.cbxSelectedMonthYear_SelectionChangeCommitted);
            tyearcbx.DataSource = tyearMappings;
            tyearcbx.DisplayMember = "Value";
            tyearcbx.ValueMember = "Key";
            this.tyearcbx.SelectionChangeCommitted += new System.EventHandler(this.cbxSelectedMonthYear_SelectionChangeCommitted);

            // All four combos start on the current month and year; SelectionChangeCommitted is
            // raised only by user actions, so these assignments do not recompute _range.
            this.fmonthcbx.SelectedValue = DateTime.Now.Month;
            this.fyearcbx.SelectedValue = DateTime.Now.Year;
            this.tmonthcbx.SelectedValue = DateTime.Now.Month;
            this.tyearcbx.SelectedValue = DateTime.Now.Year;
        }

        /// <summary>
        /// The parameter shadows the field; only the combos are set, and _range is not touched.
        /// </summary>
        public void SetMonthDateRange(DateRange _range)
        {
            this.fmonthcbx.SelectedValue = _range.StartDate.Month;
            this.fyearcbx.SelectedValue = _range.StartDate.Year;
            this.tmonthcbx.SelectedValue = _range.EndDate.Month;
            this.tyearcbx.SelectedValue = _range.EndDate.Year;
        }

        private void cbxSelectedDates_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // The selected key becomes the range type, for example key 9 creates a DateRange of
            // type ThisMonth with its dates computed by DateRange.
            var range = new DateRange((DateRangeType)((KeyValuePair<int, string>)cbxSelectedDates.SelectedItem).Key);
            // Custom is ignored so that dates already entered in the picker or the month combos
            // stay in effect.
            if (range.RangeType != DateRangeType.Custom)
            {
                this._range = range;                
                dateTimerPickerCbx.SetSelectionRange(this._range.StartDate, this._range.EndDate);
                // The month combos follow a preset only while the month panel is shown.
                if (pnlMonth.Visible == true)
                {
                    this.SetMonthDateRange(range);
                }
            }
        }

        /// <summary>
        /// Public entry that rebuilds the range from the four month/year combos, as if the user had
        /// just changed one of them.
        /// </summary>
        public void RefreshDateRangePicker(object sender,EventArgs e)
        {
            this.cbxSelectedMonthYear_SelectionChangeCommitted(sender, e);
        }

        private void cbxSelectedMonthYear_SelectionChangeCommitted(object sender, EventArgs e)
        {
            var range = new DateRange(DateRangeType.Custom);
            // Start is the first day of the "from" month and end is the last day of the "to"
            // month, so from Feb to Feb of a leap year gives Feb 1 to Feb 29.
            range.StartDate = new DateTime((int)this.fyearcbx.SelectedValue,(int)this.fmonthcbx.SelectedValue,1,0,0,0);
            range.EndDate = new DateTime((int)this.tyearcbx.SelectedValue,(int)this.tmonthcbx.SelectedValue, DateTime.DaysInMonth((int)this.tyearcbx.SelectedValue, (int)this.tmonthcbx.SelectedValue),0,0,0);
            // A reversed span is swapped month-wise: from May to February of the same year gives
            // start May 1 after end Feb 28, so the range becomes Feb 1 to May 31.
            if (range.StartDate > range.EndDate)
            {
                DateTime temp=new DateTime();
                temp = range.StartDate;
                range.StartDate=new DateTime(range.EndDate.Year, range.EndDate.Month, 1, 0, 0, 0);
                range.EndDate = new DateTime(temp.Year, temp.Month, DateTime.DaysInMonth(temp.Year, temp.Month), 0, 0, 0);
            }
            this._range = range;
            // _range is assigned first because moving the list to Custom runs the preset handler,
            // which leaves _range alone for Custom.
            cbxSelectedDates.SelectedValue = 0;
            dateTimerPickerCbx.SetSelectionRange(this._range.StartDate, this._range.EndDate);
        }

        /// <summary>
        /// Passes the allowed bounds straight to the date picker.
        /// </summary>
        public void SetLimitedDate(DateTime minTime, DateTime maxTime)
        {
            this.dateTimerPickerCbx.SetLimitedDate(minTime, maxTime);
        }

    }
}
