/*
 * Presents a toolbar drop-down of date ranges: preset ranges, optional extra entries above a
 * separator, user-made custom ranges, and a last entry that opens a range dialog. Custom ranges
 * and the last checked range are kept in UserSettings under keys that InitializeMenuButtons may
 * suffix. Callers build the menu with InitializeMenuButtons and then call RefreshMenuItems, which
 * reloads the custom entries and checks the saved or given range. Every check, whether by click,
 * by the dialog or by refresh, goes through CheckCurrentRange or CheckCustomRange. Both update
 * CurrentDateRange and the button text, then save the choice and raise DateRangeChanged, though
 * CheckCurrentRange does this only when the checked text changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;

using VeldaBex.Concert.Design;
using VeldaBex.Search.Presentation.Controls;

using VeldaBex.Concert.StringManagement.Common;
using VeldaBex.Concert.SEMObjectEditing.Utils;
using VeldaBex.Concert.Configuration;
using VeldaBex.Concert.Common.UI;

namespace VeldaBex.Concert.SEMObjectEditing.Controls
{
    public class CustomDateSelectButton : ToolStripDropDownButton
    {
        /// <summary>
        /// Set whenever an entry is checked, to that entry's Tag object itself.
        /// </summary>
        [Browsable(false)]
        public DateRange CurrentDateRange { get; private set; }

        /// <summary>
        /// Write-only from outside and true by default. When false, stored custom ranges are not
        /// loaded and the checked range is neither restored from nor saved to settings.
        /// </summary>
        public bool AllowUseUserSetting
        {
            private get;
            set;
        }

        /// <summary>
        /// Raised only from CheckCurrentRange and CheckCustomRange, with the newly checked range.
        /// </summary>
        public event Action<DateRange> DateRangeChanged;

        private CustomDateRangeDialog dateRangeSelectForm;
        /// <summary>
        /// Created on first use as a SelectDateRangeDialog. The null check is repeated inside the
        /// lock so that two callers cannot both create one. Assigning a dialog moves the
        /// SetDateRanged handler from the old dialog to the new one, so only the current dialog
        /// adds ranges here. Removal with a fresh delegate works because delegates compare by
        /// target and method.
        /// </summary>
        public CustomDateRangeDialog DateRangeSelectForm {
            get {
                if(dateRangeSelectForm == null) {
                    lock(this) {
                        if(dateRangeSelectForm == null){
                            dateRangeSelectForm = new SelectDateRangeDialog();
                            dateRangeSelectForm.SetDateRanged += new CustomDateRangeDialog.SetDateRange<DateRange>(dataRangeSelectForm_CreateDateRanged);
                        }
                    }
                }
                return dateRangeSelectForm;
            }
            set {
                if (dateRangeSelectForm != value)
                {
                    if (dateRangeSelectForm != null)
                    { dateRangeSelectForm.SetDateRanged -= new CustomDateRangeDialog.SetDateRange<DateRange>(dataRangeSelectForm_CreateDateRanged); }
                    dateRangeSelectForm = value;
                    if (dateRangeSelectForm != null)
                    { dateRangeSelectForm.SetDateRanged += new CustomDateRangeDialog.SetDateRange<DateRange>(dataRangeSelectForm_CreateDateRanged); }
                }
            }
       }


        /// <summary>
        /// Settings keys for the stored custom ranges and the last checked range. Each
        /// InitializeMenuButtons call with a key appends that key to both.
        /// </summary>
        string CUSTOM_DATERANGES = "!CUSTOM_DATERANGES!";
        string CUSTOM_DEFAULT_CHECKED_DATERANGE = "!CUSTOM_DEFAULT_CHECKED_DATERANGE!";
        /// <summary>
        /// Custom entries keyed by their display text, which is also the item Text. Values.First()
        /// is the entry evicted first.
        /// </summary>
        Dictionary<string, ToolStripMenuItem> customDateRanges;
        public CustomDateSelectButton()
        {
            InitializeData();
        }

        /// <summary>
        /// AllowCustomCount starts at 1, so by default one custom range is kept.
        /// </summary>
        private void InitializeData()
        {
            AllowUseUserSetting = true;
            AllowCustomCount = 1;
            Initializer = null;
        }

        /// <summary>
        /// Rebuilds customDateRanges from settings as new menu items that are not yet in
        /// DropDownItems. Callers insert them themselves.
        /// </summary>
        private void LoadCustomDateRanges()
        {
            if (customDateRanges == null)
            {
                customDateRanges = new Dictionary<string, ToolStripMenuItem>();
            }
            else
            {
                customDateRanges.Clear();
            }
            if (!AllowUseUserSetting) { return; }
            DateRange[] customRanges = UserSettings.Instance.Get<DateRange[]>(CUSTOM_DATERANGES, null);
            if (customRanges != null && customRanges.Length > 0)
            {
                // The limit is checked after the increment, so with AllowCustomCount of 0 or less
                // it never matches and every stored range is loaded.
                int count = 0; 
                foreach (DateRange range in customRanges)
                {
                    if (range != null)
                    {
                        DateRange rang2 = new DateRange(DateRangeType.Today);
                        // Drops stored ranges that reach too far forward. When today is not
                        // allowed, an end day of today or later is skipped; when it is allowed,
                        // only an end day after today is skipped.
                        if (!IsAllowSelectToday)
                        {
                            if (CompareDateTimeByDay(range.EndDate, rang2.EndDate) >= 0)
                            {
                                continue;
                            }
                        }
                        else if (this.IsAllowSelectToday && CompareDateTimeByDay(range.EndDate, rang2.EndDate) > 0)
                        {
                            continue;
                        }

                        // This localized text is both the dictionary key and the item Text, which
                        // CreateCustomDateRange uses to detect duplicates and evict entries.
                        string name = SR.GetString("DateRangeSelector_CustomDays", range.StartDate.ToString("yyyy/MM/dd"), range.EndDate.ToString("yyyy/MM/dd"));
                        range.RangeType = DateRangeType.Custom;
                        ToolStripMenuItem item = CreateDateRangeMenuItem(name, range);
                        customDateRanges.Add(name, item);
                        count++;
                        if (count == this.AllowCustomCount)
                        {
                            break;
                        }
                    }
                }
            }
            else
            {
                customDateRanges.Clear();
            }
        }

        /// <summary>
        /// Handler for the dialog's SetDateRanged. It adds and checks the range, or clicks an
        /// existing entry with the same days, without showing a warning.
        /// </summary>
        bool dataRangeSelectForm_CreateDateRanged(DateRange obj)
        {
            return CreateCustomDateRange(obj, true, false);
        }
       /// <summary>
       /// Returns true when a new entry was added or an existing one was clicked. Example with
       /// AllowCustomCount 1 and one custom entry: the loop removes that entry from the menu and
       /// the dictionary, the new entry is added, settings then hold only the new range, and it is
       /// placed just above the last drop-down item.
       /// </summary>
       private bool CreateCustomDateRange(DateRange obj,bool isPerform,bool isShowWarning)
       {
            string name = SR.GetString("DateRangeSelector_CustomDays", obj.StartDate.ToString("yyyy/MM/dd"), obj.EndDate.ToString("yyyy/MM/dd"));
            // Duplicates are matched by display text, that is by start and end day, not by range
            // type.
            if(customDateRanges.Keys.Contains(name))
            {
                if (isShowWarning)
                {
                     SimpleMessageBox.Show(SR.GetString("DateRangeSelector_Exists"), SR.GetString("Information"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    if (isPerform)
                    {
                        foreach (object item in DropDownItems)
                        {
                            ToolStripMenuItem menuItem = item as ToolStripMenuItem;
                            if (menuItem != null && menuItem.Text == name)
                            {
                                menuItem.PerformClick();
                                return true;
                            }
                        }
                    }
                }
                return false;
            }

            // Evicts from the front until there is room for one more entry. With AllowCustomCount
            // of 0 or less, every existing entry is evicted.
            while (customDateRanges.Count > 0 && customDateRanges.Count >= this.AllowCustomCount) {
                ToolStripMenuItem frist = customDateRanges.Values.First();
                frist.Click -= menuItem_DateRangeChanged;
                DropDownItems.Remove(frist);
                customDateRanges.Remove(frist.Text);
            }
            customDateRanges = customDateRanges.ToDictionary(p => p.Key, p => p.Value);

            obj.RangeType = DateRangeType.Custom;

            ToolStripMenuItem newItem = CreateDateRangeMenuItem(name, obj);
            customDateRanges.Add(name, newItem);

            // The stored array is rebuilt from the Tags of all current custom entries, so
            // LoadCustomDateRanges reads back exactly this set.
            UserSettings.Instance.Set<DateRange[]>(CUSTOM_DATERANGES, customDateRanges.Values.Select(item => item.Tag as DateRange).ToArray());


            // Count - 1 puts the entry just before the last item, which InitializeMenuButtons
            // makes the create-custom entry. This depends on that entry staying last.
            DropDownItems.Insert(DropDownItems.Count - 1, newItem);
            // CheckCustomRange saves and raises DateRangeChanged even when an entry with the same
            // text was already checked.
            if (isPerform)
            {
                CheckCustomRange(newItem);
            }
            return true;
        }

       /// <summary>
       /// Requires DateRangeSelectForm to be a SelectDateRangeDialog, as the lazily created default
       /// is.
       /// </summary>
       public void SetMinStartDate(DateTime minStart)
       {
           (DateRangeSelectForm as SelectDateRangeDialog).SetMinStartDate(minStart);
       }
        
        /// <summary>
        /// With no default types, this only reloads the custom dictionary and leaves the current
        /// items in place. Otherwise the menu is rebuilt in this order: extra items and a separator
        /// on top, then the presets, the create-custom entry last, and the stored custom entries
        /// just above it.
        /// </summary>
        public void InitializeMenuButtons(DateRangeType[] defaultDateTypes, List<CustomDateSelectMenuItem> extDisplayItems, string UserSetingkey)
        {
            if (!string.IsNullOrEmpty(UserSetingkey))
            {
                CUSTOM_DATERANGES += UserSetingkey;
                CUSTOM_DEFAULT_CHECKED_DATERANGE += UserSetingkey;
            }
            LoadCustomDateRanges();
            if(defaultDateTypes==null || defaultDateTypes.Length==0)
                return;
            DropDownItems.Clear();
            foreach (DateRangeType range in defaultDateTypes)
            {
                DateRange dRange = new DateRange(range);
                // Last28Days is recomputed to end yesterday at midnight and span 28 whole days. If
                // today is the 30th, EndDate is the 29th and StartDate is the 2nd, 27 days
                // earlier.
                if (range == DateRangeType.Last28Days)
                {
                    DateTime now = DateTime.Now;
                    dRange.EndDate = new DateTime(now.Year,now.Month,now.Day).AddDays(-1);
                    dRange.StartDate = dRange.EndDate.AddDays(-27);
                }
                // The item Name built from start and end day lets InitializeMenuChecked find the
                // item with DropDownItems.Find.
                ToolStripMenuItem item = CreateDateRangeMenuItem(GetDateTypeDisplayText(dRange), dRange);
                this.DropDownItems.Add(item);
            }

            // Clears the list kept from the previous call, which is the caller's own list object,
            // then keeps the new one for ChangeExtMenuItemVisible.
            if (this.extDisplayItems != null)
            {
                this.extDisplayItems.Clear();
            }
            this.extDisplayItems = extDisplayItems;
            AddOtherMenuButtonToTop(extDisplayItems);

            //自定义时间段选择
            ToolStripMenuItem createCustomItem = new ToolStripMenuItem(SR.GetString("DateRangeSelector_CreateCustom"));
            createCustomItem.Click += TSMCreateCustom_Click;
            DropDownItems.Add(createCustomItem);
             
            InitializeCustomMenuItems();
        }
        public void InitializeMenuButtons(DateRangeType[] defaultDateTypes)
        {
            InitializeMenuButtons(defaultDateTypes, null,null);
        }
        public void InitializeMenuButtons(DateRangeType[] defaultDateTypes, List<CustomDateSelectMenuItem> extDisplayItems)
        {
            InitializeMenuButtons(defaultDateTypes, extDisplayItems, null);
        }

        public int AllowCustomCount
        {
            private get;
            set;
        }

        public bool IsAllowSelectToday
        {
            get { return DateRangeSelectForm.IsAllowSelectToday; }
            set { DateRangeSelectForm.IsAllowSelectToday = value; }
        }

        /// <summary>
        /// Inserts entries at the top in list order and skips those with null DisplayText. One
        /// separator follows, even if every entry was skipped.
        /// </summary>
        private void AddOtherMenuButtonToTop(List<CustomDateSelectMenuItem> extDisplayItems)
        {
            if (extDisplayItems == null || extDisplayItems.Count == 0)
            {
                return;
            }
            int index = 0;
            foreach(CustomDateSelectMenuItem item in extDisplayItems)
            {
                if (item.DisplayText != null)
                {
                    ToolStripMenuItem TSMItem = CreateDateRangeMenuItem(item.DisplayText, item.Value);
                    this.DropDownItems.Insert(index, TSMItem);
                    index++;
                }
            }
            this.DropDownItems.Insert(index, new ToolStripSeparator());
        }

        /// <summary>
        /// Replaces the menu's custom entries with fresh ones from settings. Every item whose Tag
        /// has RangeType Custom is removed, including extra items tagged Custom. A new entry is
        /// re-checked when a removed checked item had the same Name, meaning the same start and end
        /// day.
        /// </summary>
        private void InitializeCustomMenuItems()
        {
            if(!AllowUseUserSetting)return;
            List<ToolStripMenuItem> removes = new List<ToolStripMenuItem>();
            foreach (object item in DropDownItems)
            {
                ToolStripMenuItem menuItem = item as ToolStripMenuItem;
                if (menuItem != null)
                {
                    DateRange range = menuItem.Tag as DateRange;
                    if (range != null && range.RangeType == DateRangeType.Custom)
                    {
                        removes.Add(menuItem);
                    }
                }
            }
            removes.ForEach(item => this.DropDownItems.Remove(item));

            LoadCustomDateRanges();

            foreach (ToolStripMenuItem item in customDateRanges.Values)
            {
                item.Checked = false;
                if (removes.Any(i => i.Name == item.Name && i.Checked))
                {
                    item.Checked = true;
                }
                this.DropDownItems.Insert(this.DropDownItems.Count - 1, item);
            }
        }

        /// <summary>
        /// The range to check is the saved one, with checkedDate as fallback, when settings are
        /// used, and checkedDate otherwise. With neither, the first drop-down item is checked. A
        /// range whose days match no item Name is added as a custom entry and checked.
        /// </summary>
        private void InitializeMenuChecked(DateRange checkedDate)
        {
            if (AllowUseUserSetting)
            {
                DateRange savedDate = UserSettings.Instance.Get<DateRange>(CUSTOM_DEFAULT_CHECKED_DATERANGE, checkedDate);
                DateRange today = new DateRange(DateRangeType.Today);
                // A saved range that now ends past the allowed day is replaced by checkedDate, by
                // the same rule LoadCustomDateRanges applies.
                if (!IsAllowSelectToday && savedDate != null)
                {
                    if (CompareDateTimeByDay(savedDate.EndDate, today.EndDate) >= 0)
                    {
                        savedDate = checkedDate;
                    }
                }
                else if (IsAllowSelectToday && savedDate != null && CompareDateTimeByDay(savedDate.EndDate, today.EndDate) > 0)
                {
                    savedDate = checkedDate;
                }
                // Find matches item Name, so any item with the same start and end day matches,
                // whether preset, extra or custom.
                ToolStripItem[] toSelectItems = DropDownItems.Find(savedDate == null ? DropDownItems[0].Name : savedDate.StartDate.ToString("yyyy/MM/dd") + savedDate.EndDate.ToString("yyyy/MM/dd"), false);
                if (toSelectItems!=null && toSelectItems.Length>0)
                {
                    if (savedDate == null)
                    {
                        CheckCurrentRange(toSelectItems[0] as ToolStripMenuItem);
                    }
                    else
                    {
                        // Only the first match is checked, because the loop breaks after one pass.
                        foreach (ToolStripMenuItem item in toSelectItems)
                        {
                            CheckCurrentRange(item);
                            break;
                        }
                    }
                }
                else if(savedDate!=null)
                {
                    CreateCustomDateRange(savedDate, true,false);
                }
            }
            else
            {
                if (checkedDate == null)
                {
                    CheckCurrentRange(this.DropDownItems[0] as ToolStripMenuItem);
                }
                else
                {
                    ToolStripItem[] toSelectItems = DropDownItems.Find(checkedDate.StartDate.ToString("yyyy/MM/dd") + checkedDate.EndDate.ToString("yyyy/MM/dd"), false);
                    if (toSelectItems != null && toSelectItems.Length > 0)
                    {
                        CheckCurrentRange(toSelectItems[0] as ToolStripMenuItem);
                    }
                    else if (checkedDate != null)
                    {
                        CreateCustomDateRange(checkedDate, true, false);
                    }
                }
            }
        }

        /// <summary>
        /// Call this after InitializeMenuButtons. Custom entries go before the last item, and
        /// checking looks items up by Name.
        /// </summary>
        public void RefreshMenuItems()
        {
            RefreshMenuItems(null);
        }
        public void RefreshMenuItems(DateRange defaultCheckedDate)
        {
            InitializeCustomMenuItems();
            InitializeMenuChecked(defaultCheckedDate);
        }
        /// <summary>
        /// The dialog's result is ignored; chosen ranges arrive through the SetDateRanged handler.
        /// </summary>
        private void TSMCreateCustom_Click(object sender, EventArgs e)
        {
            DateRangeSelectForm.ShowDialog();
        }

        /// <summary>
        /// Every item built here gets the range as its Tag and the click handler. A non-null range
        /// gives a Name of the start and end day in yyyy/MM/dd joined with no separator; a null
        /// range gives the Text as the Name.
        /// </summary>
        private ToolStripMenuItem CreateDateRangeMenuItem(string menuText, DateRange range)
        {
            ToolStripMenuItem btn = new ToolStripMenuItem();
            btn.Text = menuText;
            range = GetNewDateRange(range);
            btn.Tag = range;
            if (range != null)
            {
                btn.Name = range.StartDate.ToString("yyyy/MM/dd") + range.EndDate.ToString("yyyy/MM/dd");
            }
            else
            {
                btn.Name = btn.Text;
            }
            btn.Click += menuItem_DateRangeChanged;
            return btn;
        }

        /// <summary>
        /// Returns its argument unchanged, so the Tag is the caller's own DateRange object.
        /// </summary>
        private DateRange GetNewDateRange(DateRange oldRang)
        {
            return oldRang;
        }

        /// <summary>
        /// A click on the entry that is already checked does nothing, so the same choice does not
        /// re-raise DateRangeChanged.
        /// </summary>
        private void menuItem_DateRangeChanged(object sender, EventArgs e)
        {
            bool isChecked = ((ToolStripMenuItem)sender).Checked;
            if (isChecked) { return; }
           CheckCurrentRange((ToolStripMenuItem)sender);
           DateRange date = ((ToolStripMenuItem)sender).Tag as DateRange;
           CurrentDateRange = date;
        }

        /// <summary>
        /// Unchecks every checked item, remembering the last one, and then checks menuItem.
        /// Settings are written and DateRangeChanged is raised only when nothing was checked before
        /// or the previous text differs, so refreshing onto the already checked entry stays silent.
        /// </summary>
        private void CheckCurrentRange(ToolStripMenuItem menuItem)
        {
            ToolStripMenuItem checkedMenu = null;
            foreach (object item in DropDownItems)
            {
                ToolStripMenuItem menuItem2 = item as ToolStripMenuItem;
                if (menuItem2 != null && menuItem2.Checked)
                {
                    checkedMenu = menuItem2;
                    if (checkedMenu != null)
                    {
                        checkedMenu.Checked = false;
                    }
                }
            }
            menuItem.Checked = true;
            DateRange range = menuItem.Tag as DateRange;
            CurrentDateRange = range;
            this.Text = menuItem.Text;

            if (checkedMenu == null || menuItem.Text != checkedMenu.Text)
            {
                if (AllowUseUserSetting)
                {
                    UserSettings.Instance.Set<DateRange>(CUSTOM_DEFAULT_CHECKED_DATERANGE, range);
                }
                if (DateRangeChanged != null)
                {
                    DateRangeChanged(AddNowTime(range));
                }
            }
        }

        /// <summary>
        /// Behaves like CheckCurrentRange, except that settings and DateRangeChanged are updated
        /// every time, so a newly created custom range is always announced.
        /// </summary>
        private void CheckCustomRange(ToolStripMenuItem menuItem)
        {
            ToolStripMenuItem checkedMenu = null;
            foreach (object item in DropDownItems)
            {
                ToolStripMenuItem menuItem2 = item as ToolStripMenuItem;
                if (menuItem2 != null && menuItem2.Checked)
                {
                    checkedMenu = menuItem2;
                    if (checkedMenu != null)
                    {
                        checkedMenu.Checked = false;
                    }
                }
            }
            menuItem.Checked = true;
            DateRange range = menuItem.Tag as DateRange;
            CurrentDateRange = range;
            this.Text = menuItem.Text;
            if (AllowUseUserSetting)
            {
                UserSettings.Instance.Set<DateRange>(CUSTOM_DEFAULT_CHECKED_DATERANGE, range);
            }
            if (DateRangeChanged != null)
            {
                DateRangeChanged(AddNowTime(range));
            }
        }

        private string GetDateTypeDisplayText(DateRange range)
        {
            return SEMEditingUtils.GetDateTypeDisplayText(range);
        }

        List<CustomDateSelectMenuItem> extDisplayItems;
        public ISEMSearchPanelArgumentsInitializer Initializer { get; set; }

        /// <summary>
        /// Shows or hides items whose Text equals an extra item's DisplayText, and every separator
        /// in the menu. Nothing happens if InitializeMenuButtons received no extra list.
        /// </summary>
        public void ChangeExtMenuItemVisible(bool isShow)
        {
            if (this.extDisplayItems != null){
                foreach (object item in this.DropDownItems)
                {
                    if (item is ToolStripMenuItem)
                    {
                        ToolStripMenuItem extItem = item as ToolStripMenuItem;
                        if (extDisplayItems.Any(i => i.DisplayText == extItem.Text))
                        {
                            extItem.Visible = isShow;
                        }
                    }
                    else if (item is ToolStripSeparator)
                    {
                        (item as ToolStripSeparator).Visible = isShow;
                    }
                }
            }
        }

        /// <summary>
        /// Matches on the Tag's RangeType, so passing Custom also affects custom entries and any
        /// extra items tagged Custom.
        /// </summary>
        public void ChangeMenuItemVisible(DateRangeType[] types, bool isShow)
        {
            foreach (object item in this.DropDownItems)
            {
                ToolStripMenuItem menuItem = item as ToolStripMenuItem;
                if (menuItem != null){
                    DateRange date = menuItem.Tag as DateRange;
                    if (date != null && types.Any(t => t == date.RangeType))
                    {
                        menuItem.Visible = isShow;
                    };
                }
            }
        }

        /// <summary>
        /// Returns the range unchanged, so DateRangeChanged receives the same object as
        /// CurrentDateRange.
        /// </summary>
        DateRange AddNowTime(DateRange date)
        {
            return date;
        }

        /// <summary>
        /// Compares calendar days as yyyyMMdd integers and ignores the time of day; only the sign
        /// is meaningful. The 1st of month 3 against the 30th of month 2 in the same year gives 301
        /// - 230 = 71, which is not a day count.
        /// </summary>
        private int CompareDateTimeByDay(DateTime dt1,DateTime dt2)
        {
            int date1=dt1.Year*10000+dt1.Month*100+dt1.Day;
            int date2=dt2.Year*10000+dt2.Month*100+dt2.Day;
            return date1-date2;
        }

    }

    /// <summary>
    /// An extra entry for the top of the menu: its text, plus the range that becomes the item's
    /// Tag. Entries with null DisplayText are skipped.
    /// </summary>
    public class CustomDateSelectMenuItem
    {
        public string DisplayText
        {
            get;
            private set;
        }
        public DateRange Value
        {
            get;
            private set;
        }

        public CustomDateSelectMenuItem(string displayText, DateRange value)
        {
            this.DisplayText = displayText;
            this.Value = value;
        }
    }
}
