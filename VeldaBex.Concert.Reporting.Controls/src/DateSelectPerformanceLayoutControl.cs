/*
 * Adds a date range selector to a performance layout and rebinds every binder in the layout with
 * the selector's range when the user changes it. The first class places the selector as an extra
 * 29-pixel row that spans all columns above the supplied layout rows. The second docks the
 * selector at the top of the control, outside the layout table. Both create the selector in
 * InternalInitialize, which the base constructor calls. Both override StartDate and EndDate to
 * read the selector's current range, so Apply and the event handlers bind with the range the
 * selector shows.
 */
using VeldaBex.Concert.SEMObjects;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace VeldaBex.Concert.Reporting.Controls
{
    /// <summary>
    /// 拥有时间选择器的PerformanceLayoutControl控件。
    /// </summary>
    public class DateSelectorPerformanceLayoutControl : PerformanceLayoutControl
    {
        /// <summary>
        /// Created in InternalInitialize, which the base constructor runs before this class's
        /// constructor body, so it is already set when the constructor below uses it.
        /// </summary>
        ReportDateSelectControl dateSelector;

        /// <summary>
        /// 初始化<see cref="DateSelectorPerformanceLayoutControl"/>类的新实例。
        /// </summary>
        /// <param name="performanceProvider">数据绑定时使用的对象。</param>
        /// <param name="layoutInfo">控件布局数据。</param>
        /// <exception cref="ArgumentNullException"><paramref name="performanceProvider"/>或<paramref name="layoutInfo"/>为<see langword="null"/>。</exception>
        public DateSelectorPerformanceLayoutControl(IPerformance performanceProvider,
            LayoutRowCollection layoutInfo, SearchEngineType type)
            : base(performanceProvider, layoutInfo)
	    {
            // Only for Bing is the selector's menu narrowed to these four ranges; for other
            // engines the menu buttons stay as InternalInitialize left them.
            if (type == SearchEngineType.BingAdCenter)
            {

                dateSelector.InitializeMenuButtons(true, new[] {
                    Search.Presentation.Controls.DateRangeType.Yesterday,
                    Search.Presentation.Controls.DateRangeType.Last30Days,
                    Search.Presentation.Controls.DateRangeType.Last90Days,
                    Search.Presentation.Controls.DateRangeType.Last180Days }, string.Empty);
            }
	    }

        protected override void InternalInitialize()
        {
            dateSelector = new ReportDateSelectControl();
            dateSelector.Padding = Padding.Empty;
            dateSelector.Height = 29;
            dateSelector.Margin = new Padding(4, 0, 0, 0);
            dateSelector.ConversionSelectorVisible = true;
            dateSelector.ConversionsDefaultKey = "ForDetailReport";
            // The handler reads StartDate and EndDate when the event fires, so every binder is
            // rebound with the newly selected range.
            dateSelector.onDateChanged += (obj) =>
                {
                    Bind(StartDate, EndDate);
                };
            // A change of conversion type also rebinds every binder, with the dates left
            // unchanged.
            dateSelector.ConversionsTypeSelectedItemChanged += () =>
                {
                    Bind(StartDate, EndDate);
                };

            // The selector spans as many columns as the supplied layout needs, so it forms a
            // full-width row above it.
            var rows = MergeLayout(dateSelector, LayoutInfo.RequisiteColumns);

            LoadFromCollection(rows);
        }
        /// <summary>
        /// 获取 StartDate。
        /// </summary>
        public override DateTime StartDate
        {
            get { return dateSelector.CurrentSelectedDate.StartDate; }
        }

        /// <summary>
        /// 获取 EndDate。
        /// </summary>
        public override DateTime EndDate
        {
            get { return dateSelector.CurrentSelectedDate.EndDate; }
        }

        /// <summary>
        /// Builds a new collection and leaves LayoutInfo unchanged: one 29-pixel absolute row
        /// holding only the control, then every row of LayoutInfo in order. For a layout of 2 rows
        /// needing 3 columns, the result has 3 rows, and the first is a single cell with span 3.
        /// </summary>
        private LayoutRowCollection MergeLayout(Control control, int columnSpan)
        {
            LayoutRow row = new LayoutRow(SizeType.Absolute, 29);
            row.Cells.Add(new LayoutCell(control, columnSpan));
            LayoutRowCollection rows = new LayoutRowCollection();
            rows.Add(row);
            rows.AddRange(LayoutInfo);

            return rows;
        }

        /// <summary>
        /// 刷新控件。
        /// </summary>
        public void RefreshDataSelector()
        {
            dateSelector.RefreshDateSelectControl();
        }
    }

    /// <summary>
    /// 顶部停靠时间选择器的PerformanceLayoutControl控件。
    /// </summary>
    public class DateSelectPerformanceLayoutControl : PerformanceLayoutControl
    {
        ReportDateSelectControl dateSelector;

        /// <summary>
        /// 初始化<see cref="DateSelectPerformanceLayoutControl"/>类的新实例。
        /// </summary>
        /// <param name="performanceProvider">数据绑定时使用的对象。</param>
        /// <param name="layoutInfo">控件布局数据。</param>
        public DateSelectPerformanceLayoutControl(IPerformance performanceProvider, LayoutRowCollection layoutInfo)
            : base(performanceProvider, layoutInfo)
        {
        }

        protected override void InternalInitialize()
        {
            // Unlike the class above, the selector is docked at the top of this control instead of
            // becoming a layout row, and only date changes trigger a rebind.
            dateSelector = new ReportDateSelectControl();
            dateSelector.onDateChanged += (obj) =>
                {
                    Bind(StartDate, EndDate);
                };
            dateSelector.Dock = DockStyle.Top;
            this.Controls.Add(dateSelector);

            LoadFromCollection(LayoutInfo);
        }

        /// <summary>
        /// 获取 StartDate。
        /// </summary>
        public override DateTime StartDate
        {
            get { return dateSelector.CurrentSelectedDate.StartDate; }
        }

        /// <summary>
        /// 获取 EndDate。
        /// </summary>
        public override DateTime EndDate
        {
            get { return dateSelector.CurrentSelectedDate.EndDate; }
        }
    }
}
