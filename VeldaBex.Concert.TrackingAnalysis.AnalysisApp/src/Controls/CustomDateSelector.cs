/*
 * Date-range selector built on DevDateRangeSelector. It supplies its own setting keys, creates a
 * SelectDateRangeDialog lazily and builds concrete ranges for three presets. The
 * DateRangeSelectForm property keeps one SetDateRanged subscription to
 * dataRangeSelectForm_CreateDateRanged on the current dialog and unhooks the old dialog when a new
 * one is assigned. The components container is disposed together with the selector.
 */
namespace VeldaBex.Concert.TrackingAnalysis.AnalysisApp.Controls
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using VeldaBex.Concert.Design;
    using VeldaBex.Concert.Reporting.Controls.SummaryReport;
    using VeldaBex.Concert.SEMObjectEditing.Controls;
    using VeldaBex.Search.Presentation.Controls;
    // Extends DevDateRangeSelector to get the last 3, 7, 28 days
    public class CustomDateSelector : DevDateRangeSelector
    {
        /// <summary>
        /// Designer container created in InitializeComponent and released in Dispose.
        /// </summary>
        private IContainer components = null;

        public CustomDateSelector()
        {
            InitializeComponent();
            // Both constructors assign the same two key strings, so instances made either way use
            // identical keys.
            Custom_DateRanges_SettingKey = "CustomDateSelector-Custom_DateRanges_SettingKey-";
            DefaultCheckedDateRange_SettingKey = "CustomDateSelector-DefaultCheckedDateRange_SettingKey-";
        }

        public CustomDateSelector(IContainer container)
        {
            // Adding the selector to the container lets the container dispose it along with its
            // other components.
            container.Add(this);
            InitializeComponent();
            Custom_DateRanges_SettingKey = "CustomDateSelector-Custom_DateRanges_SettingKey-";
            DefaultCheckedDateRange_SettingKey = "CustomDateSelector-DefaultCheckedDateRange_SettingKey-";
        }

        public override CustomDateRangeDialog DateRangeSelectForm
        {
            set
            {
                // Assigning the dialog that is already set does nothing, so its handler is never
                // attached twice.
                if(dateRangeSelectForm != value)
                {
                    // Detaching from the old dialog stops it from pushing ranges into this
                    // selector after it is replaced.
                    if(dateRangeSelectForm != null)
                    {
                        dateRangeSelectForm.SetDateRanged -=
                            new CustomDateRangeDialog.SetDateRange<DateRange>(
                                dataRangeSelectForm_CreateDateRanged);
                    }
                    dateRangeSelectForm = value;
                    // Assigning null leaves no dialog, so the next read creates a fresh
                    // SelectDateRangeDialog.
                    if(dateRangeSelectForm != null)
                    {
                        dateRangeSelectForm.SetDateRanged +=
                            new CustomDateRangeDialog.SetDateRange<DateRange>(
                                dataRangeSelectForm_CreateDateRanged);
                    }
                }
            }
            get
            {
                if(dateRangeSelectForm == null)
                {
                    // The second null check inside the lock makes sure that only one dialog is
                    // created and subscribed when two callers get past the first check together.
                    lock(this)
                    {
                        if(dateRangeSelectForm == null)
                        {
                            dateRangeSelectForm = new SelectDateRangeDialog();
                            dateRangeSelectForm.SetDateRanged +=
                                new CustomDateRangeDialog.SetDateRange<DateRange>(
                                    dataRangeSelectForm_CreateDateRanged);
                        }
                    }
                }
                return dateRangeSelectForm;
            }
        }

        protected override DateRange CreateDateRangeByDateRangeType(DateRangeType type)
        {
            DateRange dateRange = null;
            switch(type)
            {
                // Each offset is the day count minus one because today is included. For example,
                // AddDays(-2) on day 10 gives a range from day 8 to day 10, which is three days.
                case DateRangeType.Last3Days:
                    dateRange = new DateRange(DateTime.Today.AddDays(-2).Date,
                        DateTime.Today.Date);
                    // The preset type is stored on the range because the two-date constructor does
                    // not receive it.
                    dateRange.RangeType = type;
                    break;
                case DateRangeType.Last7Days:
                    dateRange = new DateRange(DateTime.Today.AddDays(-6).Date,
                        DateTime.Today.Date);
                    dateRange.RangeType = type;
                    break;
                case DateRangeType.Last28Days:
                    dateRange = new DateRange(DateTime.Today.AddDays(-27).Date,
                        DateTime.Today.Date);
                    dateRange.RangeType = type;
                    break;
                // Every other type is handed to the DateRange constructor that takes the type.
                default:
                    dateRange = new DateRange(type);
                    break;
            }
            return dateRange;
        }

        /// <summary>
        /// The designer components are released only on an explicit dispose; the base cleanup runs
        /// in both cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if(disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
