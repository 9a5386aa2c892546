using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using VeldaBex.Concert.Configuration;
using VeldaBex.Concert.Design;
using VeldaBex.Search.Presentation.Controls;

namespace VeldaBex.Concert.Reporting.Controls.SummaryReport
{
    /// <summary>
    /// A button that drops down the date range types and a custom range dialog. The chosen range
    /// type is kept in the user settings under DefaultCheckedDateRange_SettingKey, the last custom
    /// range under Custom_DateRanges_SettingKey.
    /// </summary>
    public class DevDateRangeSelector : DropDownButton
    {
        private static readonly DateRangeType[] RangeTypes =
        {
            DateRangeType.Today, DateRangeType.Yesterday, DateRangeType.LastSevenDays, DateRangeType.LastThirtyDays,
            DateRangeType.ThisWeek, DateRangeType.LastWeek, DateRangeType.ThisMonth, DateRangeType.LastMonth
        };

        protected CustomDateRangeDialog dateRangeSelectForm;
        private readonly ContextMenuStrip menu = new ContextMenuStrip();
        private DateRange dateRange;

        public DevDateRangeSelector()
        {
            Custom_DateRanges_SettingKey = "DevDateRangeSelector-Custom_DateRanges_SettingKey-";
            DefaultCheckedDateRange_SettingKey = "DevDateRangeSelector-DefaultCheckedDateRange_SettingKey-";
            menu.Opening += (sender, e) => BuildMenu();
        }

        public event EventHandler DateRangeChanged;

        public string Custom_DateRanges_SettingKey { get; set; }

        public string DefaultCheckedDateRange_SettingKey { get; set; }

        public virtual CustomDateRangeDialog DateRangeSelectForm
        {
            get
            {
                if (dateRangeSelectForm == null)
                {
                    dateRangeSelectForm = new CustomDateRangeDialog();
                    dateRangeSelectForm.SetDateRanged += dataRangeSelectForm_CreateDateRanged;
                }
                return dateRangeSelectForm;
            }
            set { dateRangeSelectForm = value; }
        }

        /// <summary>
        /// The current range: the one chosen last, else the saved range type, else the last seven
        /// days.
        /// </summary>
        public DateRange DateRange
        {
            get
            {
                if (dateRange == null)
                {
                    var type = (DateRangeType)UserSettings.Instance.Get(DefaultCheckedDateRange_SettingKey, (int)DateRangeType.LastSevenDays);
                    if (type == DateRangeType.Custom)
                    {
                        var start = UserSettings.Instance.Get(Custom_DateRanges_SettingKey + "Start", DateTime.Today.Ticks);
                        var end = UserSettings.Instance.Get(Custom_DateRanges_SettingKey + "End", DateTime.Today.Ticks);
                        dateRange = new DateRange(new DateTime(start), new DateTime(end));
                    }
                    else
                    {
                        dateRange = CreateDateRangeByDateRangeType(type);
                    }
                    Text = GetText(dateRange);
                }
                return dateRange;
            }
        }

        protected virtual DateRange CreateDateRangeByDateRangeType(DateRangeType type)
        {
            return new DateRange(type);
        }

        /// <summary>
        /// Takes a range from the custom range dialog.
        /// </summary>
        protected bool dataRangeSelectForm_CreateDateRanged(DateRange obj)
        {
            if (obj == null || obj.StartDate > obj.EndDate)
            {
                return false;
            }
            UserSettings.Instance.Set(Custom_DateRanges_SettingKey + "Start", obj.StartDate.Ticks);
            UserSettings.Instance.Set(Custom_DateRanges_SettingKey + "End", obj.EndDate.Ticks);
            SetDateRange(new DateRange(obj.StartDate, obj.EndDate));
            return true;
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            menu.Show(this, 0, Height);
        }

        private void BuildMenu()
        {
            menu.Items.Clear();
            foreach (DateRangeType type in RangeTypes)
            {
                DateRangeType current = type;
                var item = new ToolStripMenuItem(type.ToString(), null, (s, a) => SetDateRange(CreateDateRangeByDateRangeType(current)));
                item.Checked = DateRange.RangeType == type;
                menu.Items.Add(item);
            }
            menu.Items.Add(new ToolStripSeparator());
            menu.Items.Add(new ToolStripMenuItem(DateRangeType.Custom.ToString(), null, (s, a) => DateRangeSelectForm.ShowDialog(FindForm())));
        }

        private void SetDateRange(DateRange range)
        {
            dateRange = range;
            UserSettings.Instance.Set(DefaultCheckedDateRange_SettingKey, (int)range.RangeType);
            UserSettings.Instance.Save();
            Text = GetText(range);
            if (DateRangeChanged != null)
            {
                DateRangeChanged(this, EventArgs.Empty);
            }
        }

        private static string GetText(DateRange range)
        {
            return range.StartDate.ToShortDateString() + " - " + range.EndDate.ToShortDateString();
        }
    }
}
