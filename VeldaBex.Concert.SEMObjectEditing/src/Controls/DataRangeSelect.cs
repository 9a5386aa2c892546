/*
 * A modal dialog for picking a date range between 2000-01-01 and today, seeded from its
 * constructor arguments. When the dialog closes with OK, OnClosing passes the picker's range to
 * the SetDateRanged handlers, and a false result keeps the dialog open. The event uses lock-free
 * add and remove on a single delegate field, which OnClosing reads. Callers read SelectedDateRange
 * and DateType after the dialog closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using VeldaBex.Search.Presentation.Controls;



namespace VeldaBex.Concert.SEMObjectEditing.Controls
{
    /// <summary>
    /// 时间范围显示窗口
    /// </summary>
    public partial class DataRangeSelect : SageForm
    {

        //委托绑定保存时间范围的处理函数
        SetDateRange<DateRange> setDateRangedHandler;

        /// <summary>
        /// 重载的构造函数
        /// </summary>
        /// <param name="type">时间选择的类型</param>
        /// <param name="startDate">开始日期</param>
        /// <param name="endDate">结束日期</param>
        public DataRangeSelect(DateRangeType? type, DateTime? startDate, DateTime? endDate)
        {
            // Must run first, because dateRangePicker is created inside it.
            InitializeComponent();
            // DateTime.Today is taken once here, so the upper limit stays at the day the dialog
            // was built.
            dateRangePicker.SetLimitedDate(new DateTime(2000, 01, 01), DateTime.Today);
            // A preset type other than Custom wins and the dates are ignored. For example,
            // LastWeek with two dates gives LastWeek. Custom with both dates uses the dates. A
            // null type, or Custom missing a date, falls back to LastWeek.
            if (type.HasValue && type != DateRangeType.Custom)
            {
                dateRangePicker.SelectedDateRange = new DateRange(type.Value);
            }
            else if (type.HasValue && startDate.HasValue && endDate.HasValue)
            {
                dateRangePicker.SetDateRange(startDate.Value, endDate.Value);
            }
            else
            {
                dateRangePicker.SelectedDateRange = new DateRange(DateRangeType.LastWeek);
            }
        }

        /// <summary>
        /// 无参构造函数
        /// </summary>
        public DataRangeSelect()
        {
            InitializeComponent();
            @dateRangePicker.SetLimitedDate(new DateTime(2000, 01, 01), DateTime.Today);
            // Both ends come from DateTime.Now, including the time of day, unlike the Today limit
            // above.
            @dateRangePicker.SetDateRange(DateTime.Now, DateTime.Now);
        }

        private bool isExport;

        /// <summary>
        /// 时间编辑窗口关闭事件
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            // Only an OK close is checked. Cancel, Escape or the window's close box close without
            // asking the handlers.
            if (base.DialogResult == DialogResult.OK)
            {

                // A multicast delegate returns only the last handler's result, so with several
                // subscribers only the last one can veto. Setting e.Cancel keeps the dialog and
                // its selection open for correction.
                if (setDateRangedHandler != null && !setDateRangedHandler(dateRangePicker.SelectedDateRange))
                {
                    e.Cancel = true;
                }
            }
            // Called after e.Cancel is set, so base Closing subscribers see the decision.
            base.OnClosing(e);
        }

        /// <summary>
        /// 保存选中时间范围的委托
        /// </summary>
        public event SetDateRange<DateRange> SetDateRanged
        {
            add
            {
                // Lock-free add: the loop retries whenever another thread changed setDateRangedHandler between the
                // read and the CompareExchange.
                SetDateRange<DateRange> current = setDateRangedHandler;
                SetDateRange<DateRange> expected;
                do
                {
                    expected = current;
                    SetDateRange<DateRange> updated = (SetDateRange<DateRange>)Delegate.Combine(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref setDateRangedHandler, updated, expected);
                }
                while (current != expected);
            }
            remove
            {
                SetDateRange<DateRange> current = setDateRangedHandler;
                SetDateRange<DateRange> expected;
                do
                {
                    expected = current;
                    // Delegate.Remove yields null once the last handler is gone, and then
                    // OnClosing skips the check.
                    SetDateRange<DateRange> updated =(SetDateRange<DateRange>)Delegate.Remove(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref setDateRangedHandler, updated, expected);
                }
                while (current != expected);
            }
        }

        /// <summary>
        /// 日期类型
        /// </summary>
        public DateRangeType? DateType
        {
            get
            {
                // The picker's DefaultValue reads its current selection; the designer only sets
                // Custom as the first one.
                return dateRangePicker.DefaultValue;
            }
        }

        /// <summary>
        /// 选中的时间范围的日期
        /// </summary>
        public DateRange SelectedDateRange
        {
            get
            {
                // Reads the picker's live selection, so it reflects edits made even if the dialog
                // was cancelled.
                return this.dateRangePicker.SelectedDateRange;
            }
        }

        /// <summary>
        /// 是否是导出TAG
        /// </summary>
        public bool IsExportTag
        {
            get { return isExport; }
            set { isExport = value; }
        }

        /// <summary>
        /// 是否是显示性能的
        /// </summary>
        public bool IsShowPerf { get; set; }
    }
}
