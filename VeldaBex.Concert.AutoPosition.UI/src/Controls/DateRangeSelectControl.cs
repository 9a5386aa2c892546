/*
 * Toolbar drop-down button offering preset date ranges of 1, 3, 7, 15 and 30 days, each ending
 * yesterday, with every menu item carrying its DateRange in Tag. Clicking an unchecked item goes
 * through CheckCurrentRange, which leaves only that item checked, stores its range in
 * CurrentDateRange and copies its text to the button. DateRangeChanged is then raised with the new
 * range. SetDateRange picks an item by its span in days through the same CheckCurrentRange path
 * but raises no event. CurrentDateRange stays null until one of these two paths checks an item.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using VeldaBex.Search.Presentation.Controls;

namespace VeldaBex.Concert.AutoPosition.UI.Controls
{
    /// <summary>
    /// 时间范围选择器
    /// </summary>
    public class DateRangeSelectControl : ToolStripDropDownButton
    {
        /// <summary>
        /// 当前选择时间范围
        /// </summary>
        [Browsable(false)]
        public DateRange CurrentDateRange { get; private set; }

        /// <summary>
        /// Backing delegate for DateRangeChanged; it is null while nobody subscribes, which
        /// menuItem_DateRangeChanged checks before invoking it.
        /// </summary>
        private Action<DateRange> onDateRangeChanged;
        public event Action<DateRange> DateRangeChanged
        {
            // Lock-free add: the combined delegate is written only if the field still holds the
            // value it was built from; if another thread changed it in between, CompareExchange
            // returns that newer value and the loop rebuilds from it.
            add
            {
                Action<DateRange> handler = this.onDateRangeChanged;
                Action<DateRange> comparand;
                do
                {
                    comparand = handler;
                    Action<DateRange> combined = (Action<DateRange>)Delegate.Combine(comparand, value);
                    handler = Interlocked.CompareExchange<Action<DateRange>>(ref this.onDateRangeChanged, combined, comparand);
                }
                while (handler != comparand);
            }
            // Same compare-and-retry scheme as add, with Delegate.Remove building the remaining
            // invocation list.
            remove
            {
                Action<DateRange> handler = this.onDateRangeChanged;
                Action<DateRange> comparand;
                do
                {
                    comparand = handler;
                    Action<DateRange> remaining = (Action<DateRange>)Delegate.Remove(comparand, value);
                    handler = Interlocked.CompareExchange<Action<DateRange>>(ref this.onDateRangeChanged, remaining, comparand);
                }
                while (handler != comparand);
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public DateRangeSelectControl()
        {
            // Items are built here with none checked, so no range is current after construction.
            InitializeMenuButtons();
        }

        /// <summary>
        /// 初始化内部菜单按钮
        /// </summary>
        public void InitializeMenuButtons()
        {
            // 清除已有按钮
            this.DropDownItems.Clear();

            // 初始化日期范围
            int[] dateRange = new int[]
            {
               1,
               3,
               7,
               15,
               30
            };

            // Each count becomes one item in this order. Ranges are computed from DateTime.Today
            // at build time, so calling this method again rebuilds the items for the current day,
            // all unchecked, while CurrentDateRange keeps its old value.
            foreach(int countDay in dateRange)
            {
               DateRange range = GetLastDateRange(countDay);
               ToolStripMenuItem menuItem = CreateDateRangeMenuItem(GetDateTypeDisplayText(range), range);
               DropDownItems.Add(menuItem);
            }
        }

        /// <summary>
        /// 获取时间范围
        /// </summary>
        /// <param name="count">天数</param>
        /// <returns></returns>
        private DateRange GetLastDateRange(int count)
        {
            // A one-day range is yesterday alone, with start and end equal.
            if (count == 1) // 昨天
            {
                DateTime date = DateTime.Today.AddDays(-1);
                return new DateRange(date, date);
            }

            // Longer ranges end yesterday and start count days back, giving count days inclusive:
            // with count 7 and today the 10th, the range runs from the 3rd to the 9th.
            DateTime endDate = DateTime.Today.AddDays(-1);
            DateTime startDate = DateTime.Today.AddDays(-count);
            return new DateRange(startDate, endDate);
        }

        /// <summary>
        /// 创建日期范围选择菜单
        /// </summary>
        /// <param name="menuText">菜单显示文本</param>
        /// <param name="range">菜单对应的时间范围</param>
        /// <returns></returns>
        private ToolStripMenuItem CreateDateRangeMenuItem(string menuText, DateRange range)
        {
            ToolStripMenuItem menuItem = new ToolStripMenuItem();
            menuItem.Text = menuText;
            // The Tag is how CheckCurrentRange and SetDateRange get back the item's range.
            menuItem.Tag = range;
            menuItem.Name = menuItem.Text;
            // Every item shares this one click handler, which tells items apart by sender.
            menuItem.Click += new EventHandler(menuItem_DateRangeChanged);

            return menuItem;
        }

        /// <summary>
        /// 处理日期范围改变的事件（用户点击菜单中某项）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuItem_DateRangeChanged(object sender, EventArgs e)
        {
            bool isCurrentChecked = ((ToolStripMenuItem)sender).Checked;
            if (isCurrentChecked) // 如果用户选中已经选中的项，不做任何处理
            {
                return;
            }

            // Must run before the event is raised, because handlers receive CurrentDateRange,
            // which CheckCurrentRange sets.
            CheckCurrentRange((ToolStripMenuItem)sender);

            if (this.onDateRangeChanged != null)
            {
                this.onDateRangeChanged(this.CurrentDateRange);
            }
        }

        /// <summary>
        /// 选中某菜单项，并将其他菜单项取消选中
        /// </summary>
        /// <param name="menuItem">应选中的菜单项</param>
        private void CheckCurrentRange(ToolStripMenuItem menuItem)
        {
            ToolStripMenuItem selectedItem = null;
            // Unchecks every checked menu item and skips entries that are not ToolStripMenuItem,
            // so only the target is checked afterwards.
            foreach (object obj in DropDownItems)
            {
                ToolStripMenuItem item = obj as ToolStripMenuItem;
                if (item != null && item.Checked)
                {
                    selectedItem = item;

                    if (selectedItem != null)
                    {
                        selectedItem.Checked = false;
                    }
                }
            }

            menuItem.Checked = true;

            // A Tag that is not a DateRange leaves CurrentDateRange null.
            DateRange range = menuItem.Tag as DateRange;
            CurrentDateRange = range;

            // The button caption takes the chosen item's text.
            Text = menuItem.Text;
        }

        /// <summary>
        /// 获取时间类型显示文本
        /// </summary>
        /// <param name="range">时间范围</param>
        /// <returns></returns>
        private string GetDateTypeDisplayText(DateRange range)
        {
            // Span in days between start and end: 0 for yesterday, 6 for the seven-day item and 29
            // for the thirty-day item.
            int distanceDays = (range.EndDate.Date - range.StartDate).Days;
            string value = string.Empty;
            if (distanceDays == 0) // 昨天
            {
                // The one-day text formats yesterday's date from DateTime.Today rather than from
                // the range.
                value = string.Format(
                    SR.KeywordSelection_Filter_DateRange_Yesterday, 
                    DateTime.Today.AddDays(-1).ToString(SR.KeywordSelection_Filter_DateRange_DateFormat));
            }
            else
            {
                // The day count shown is the span plus one, since both ends are included: a span
                // of 6 shows as 7 days, followed by the start and end dates.
                value = string.Format(
                    SR.KeywordSelection_Filter_DateRange_LastDays,
                    (distanceDays + 1).ToString(),
                    range.StartDate.ToString(SR.KeywordSelection_Filter_DateRange_DateFormat),
                    range.EndDate.ToString(SR.KeywordSelection_Filter_DateRange_DateFormat));
            }

            return value;
        }

        /// <summary>
        /// 更改选中的菜单项（注意：此操作不会触发事件）
        /// </summary>
        /// <param name="rangeDays">时间范围天数</param>
        public void SetDateRange(int  rangeDays)
        {
            // Matches on span, not on the day count in the menu text: passing 6 checks the
            // seven-day item and 0 checks yesterday. The spans are 0, 2, 6, 14 and 29, so at most
            // one item matches, and a value that matches none leaves the selection and
            // CurrentDateRange unchanged.
            foreach (object obj in DropDownItems)
            {
                ToolStripMenuItem item = obj as ToolStripMenuItem;
                // Every entry is treated as a ToolStripMenuItem tagged with a DateRange, as
                // InitializeMenuButtons builds them.
                DateRange range = item.Tag as DateRange;
                if (range.EndDate.Subtract(range.StartDate).Days == rangeDays)
                {
                    CheckCurrentRange(item);
                }
            }
        }
    }
}
