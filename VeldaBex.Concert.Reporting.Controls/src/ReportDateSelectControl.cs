/*
 * A toolbar user control, docked to the top of its parent, that lets the user pick a report date
 * range and a conversion type. Date changes come from the embedded CustomDateSelectButton, are
 * wrapped as DateRangeInfo and raised through onDateChanged. Conversion types from ReportUtils
 * fill a drop-down. Picking one checks it, pushes it into the static
 * DisplayConversionsTypeExtension of Target and AccountSummaryDataItem, saves its Id in
 * UserSettings under a key ending in ConversionsDefaultKey, and raises
 * ConversionsTypeSelectedItemChanged. RefreshConversionsType restores that saved choice.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using VeldaBex.Concert.Configuration;
using VeldaBex.Concert.Design;
using VeldaBex.Concert.SEMObjectManagement;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.SEMObjectEditing.Controls;
using Common = VeldaBex.Concert.StringManagement.Common;
using VeldaBex.Hosting;
using VeldaBex.Hosting.DateRange;
using VeldaBex.Hosting.TrackingObjectModel;
using VeldaBex.Search.Presentation.Controls;
using DevExpress.XtraEditors;
using DateRangeType = VeldaBex.Search.Presentation.Controls.DateRangeType;

namespace VeldaBex.Concert.Reporting.Controls
{
    public class ReportDateSelectControl : XtraUserControl
    {
        /// <summary>
        /// Settings key the constructor hands to the date button's menu setup when no caller key is
        /// given.
        /// </summary>
        private const string UserKey = "UserKeyForReportDate";

        /// <summary>
        /// 选择日期改变
        /// </summary>
        public event Action<DateRangeInfo> onDateChanged;

        public event Action ConversionsTypeSelectedItemChanged;

        private double hourOffset;

        private System.ComponentModel.IContainer components = null;
        private RalreNexStrip toolStrip;
        private ToolStripLabel LabelControl1;
        private CustomDateSelectButton customDateSelectButton;
        private ToolStripDropDownButton ConversionTypeSelector;
        private ToolStripLabel LabelControl2;

        public DateRangeInfo CurrentSelectedDate
        {
            get
            {
                // Each read builds a new DateRangeInfo from the button's current start and end
                // dates.
                return new DateRangeInfo(customDateSelectButton.CurrentDateRange.StartDate, customDateSelectButton.CurrentDateRange.EndDate);
            }
        }

        public bool AllowSelectToday
        {
            get { return customDateSelectButton.IsAllowSelectToday; }
            set { customDateSelectButton.IsAllowSelectToday = value; }
        }

        public bool ConversionSelectorVisible
        {
            get { return ConversionTypeSelector.Visible; }
            set
            {
                // The label and the drop-down are shown or hidden together, while the getter reads
                // only the drop-down.
                LabelControl2.Visible = value;
                ConversionTypeSelector.Visible = value;
            }
        }

        /// <summary>
        /// The constructor uses this with the default UserKey; a null types array falls back to
        /// Yesterday, Last 7 days and Last 30 days. It attaches the handler without detaching
        /// first, whereas the public overload detaches before reattaching.
        /// </summary>
        private void InitializeMenuButtons(bool allowToday, DateRangeType[] types)
        {
            customDateSelectButton.IsAllowSelectToday = allowToday;
            if (types == null)
            {
                customDateSelectButton.InitializeMenuButtons(new DateRangeType[] { DateRangeType.Yesterday, DateRangeType.Last7Days, DateRangeType.Last30Days }, null, UserKey);
            }
            else
            {
                customDateSelectButton.InitializeMenuButtons(types, null, UserKey);
            }
            customDateSelectButton.RefreshMenuItems();
            customDateSelectButton.DateRangeChanged += customDateSelectButton_DateRangeChanged;
        }

        /// <summary>
        /// 配置隔离，使用默认的key报错
        /// </summary>
        public void InitializeMenuButtons(bool allowToday, DateRangeType[] types, string userKey)
        {
            customDateSelectButton.IsAllowSelectToday = allowToday;
            // Detaching here and reattaching at the end keeps one subscription of this handler,
            // however often this runs after the constructor's setup.
            customDateSelectButton.DateRangeChanged -= customDateSelectButton_DateRangeChanged;
            if (types == null)
            {
                customDateSelectButton.InitializeMenuButtons(new DateRangeType[] { DateRangeType.Yesterday, DateRangeType.Last7Days, DateRangeType.Last30Days }, null, userKey);
            }
            else
            {
                customDateSelectButton.InitializeMenuButtons(types, null, userKey);
            }
            customDateSelectButton.RefreshMenuItems();
            customDateSelectButton.DateRangeChanged += customDateSelectButton_DateRangeChanged;
        }
        /// <summary>
        /// The controls must exist before strings and images are applied, and ConversionsDefaultKey
        /// must be set before InitConversionsTypes builds the settings key used to restore the
        /// saved conversion.
        /// </summary>
        public ReportDateSelectControl(double hourOffset, string conversionsKey)
        {
            InitializeComponent();

            ApplyStringResource();

            customDateSelectButton.Image = Concert.Static.Properties.Resources.Calendar_16;

            this.ConversionsDefaultKey = conversionsKey;
            ConversionSelectorVisible = false;
            InitializeMenuButtons(false, null);

            this.InitConversionsTypes();

            // Forces top docking so the toolbar spans the width of the parent.
            if (this.Dock != DockStyle.Top)
            {
                this.Dock = DockStyle.Top;
            }
        }

        private void ApplyStringResource()
        {
            LabelControl1.Text = StringManagement.Common.SR.GetString("Reporting_DateSelect_DateRangeLabel");
        }
        void customDateSelectButton_DateRangeChanged(DateRange obj)
        {
            DateRangeInfo info = new DateRangeInfo(obj.StartDate, obj.EndDate);

            if (onDateChanged != null)
            {
                onDateChanged(info);
            }

            toolStrip.PerformLayout();
        }

        public void RefreshDateSelectControl()
        {
            RefreshDateSelectControl(null);
        }
        /// <summary>
        /// The parameterless overload passes null for defaultRange to RefreshMenuItems; the
        /// conversion list is rebuilt as well.
        /// </summary>
        public void RefreshDateSelectControl(DateRange defaultRange)
        {
            customDateSelectButton.RefreshMenuItems(defaultRange);
            this.InitConversionsTypes();
            toolStrip.PerformLayout();
        }

        /// <summary>
        /// Uses a zero hour offset and an empty conversions key, so the settings key is just the
        /// dashboard prefix.
        /// </summary>
        public ReportDateSelectControl()
            : this(0, string.Empty)
        {

        }

        public ReportDateSelectControl(string conversionsKey)
            : this(0, conversionsKey)
        {

        }

        public void SetCreateCustomDateDialog(CustomDateRangeDialog createDateDialog)
        {
            customDateSelectButton.DateRangeSelectForm = createDateDialog;
        }

        /// <summary>
        /// Gets the hour offset applied to the computed date ranges.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public double HourOffset
        {
            get
            {

                return hourOffset;

            }
            set { }
        }

        /// <summary>
        /// Get the date range described by DateRangeInfoType member.
        /// </summary>
        private DateRangeInfo GetDateRange(DateRangeInfoType type)
        {
            // When specifying a date range, the default date is yesterday、LastWeek or LastMonth 
            DateTimeOffset endTimeOffset;
            // Both ends start at yesterday. LastWeek and LastMonth move only the start back 7 or
            // 30 days, while other types take DateRangeInfo's own range and shift both ends by the
            // current hour of the day.
            DateTime beginTime = DateTime.Now.AddDays(-1);
            DateTime endTime = DateTime.Now.AddDays(-1);

            switch (type)
            {

                case DateRangeInfoType.LastWeek:
                    beginTime = DateTime.Now.AddDays(-7);
                    break;
                case DateRangeInfoType.LastMonth:
                    beginTime = DateTime.Now.AddDays(-30);
                    break;
                default:
                    DateRangeInfo dateRange = new DateRangeInfo(type);
                    beginTime = dateRange.StartDate.AddHours(DateTime.Now.Hour);
                    endTime = dateRange.EndDate.AddHours(DateTime.Now.Hour);
                    break;
            }

            // Each end is converted from local time to UTC, shifted by HourOffset hours and cut to
            // midnight; with HourOffset 8, a time that is 20:00 UTC becomes 04:00 and lands on the
            // next day.
            endTimeOffset = new DateTimeOffset(beginTime);
            DateTime utcBegin = endTimeOffset.UtcDateTime;
            beginTime = utcBegin.AddHours(HourOffset).Date;

            endTimeOffset = new DateTimeOffset(endTime);
            DateTime utcEnd = endTimeOffset.UtcDateTime;
            endTime = utcEnd.AddHours(HourOffset).Date;

            return new DateRangeInfo(beginTime, endTime);

        }

        public void SetEndDateRealTime(DateTime endTime)
        {


        }

        /// <summary>
        /// Packs each date as year*10000 + month*100 + day, so the sign of the difference orders
        /// the two days. For example, day 5 of month 3 against day 28 of month 2 in the same year
        /// gives 77, which is positive; the size is not a day count.
        /// </summary>
        private int CompareDateTimeByDay(DateTime dt1, DateTime dt2)
        {
            int usp1 = dt1.Year * 10000 + dt1.Month * 100 + dt1.Day;
            int usp2 = dt2.Year * 10000 + dt2.Month * 100 + dt2.Day;

            return usp1 - usp2;
        }

        public string ConversionsDefaultKey { get; set; }

        public void InitConversionsTypes()
        {
            // Clearing first lets this run again on refresh without duplicating menu entries.
            ConversionTypeSelector.DropDownItems.Clear();

            TrackingConversionStepObject[] objects = ReportUtils.GetTrackingConversionDefinitions();

            // Each definition becomes a menu item named and captioned by its Name, with the object
            // in Tag. A null or empty result gives a single placeholder item whose null Tag makes
            // clicks on it do nothing.
            if (objects != null && objects.Any())
            {
                foreach (TrackingConversionStepObject item in objects)
                {
                    ConversionTypeSelector.DropDownItems.Add(new ToolStripMenuItem(item.Name, null, null, item.Name)
                                                                 {
                                                                     Tag = item,
                                                                     ToolTipText = item.Name
                                                                 });
                }
            }
            else
            {
                ConversionTypeSelector.Text = "- 选择转化 -";
                ConversionTypeSelector.DropDownItems.Add(new ToolStripMenuItem("没有定义转化", null, null, "没有定义转化")
                                                             {
                                                                 Tag = null
                                                             });
            }

            // The static display selections are reset here, and they stay null unless
            // RefreshConversionsType finds a saved conversion that matches.
            Target.DisplayConversionsTypeExtension = null;
            AccountSummaryDataItem.DisplayConversionsTypeExtension = null;

            ConversionTypeSelector.DropDownItemClicked += ConversionTypeSelector_DropDownItemClicked;
            this.RefreshConversionsType();
        }

        public void RefreshConversionsType()
        {
            // 0 means no saved choice; it results both when the setting is absent and when the
            // dashboard key prefix is null.
            long ct = 0;
            if (ReportUtils.GetDashboardConversionsTypeConfigKey != null)
            {
                ct = UserSettings.Instance.Get(ReportUtils.GetDashboardConversionsTypeConfigKey + ConversionsDefaultKey, 0L);
            }

            if (ct != 0 && ConversionTypeSelector.DropDownItems.Count > 0)
            {
                foreach (ToolStripMenuItem item in ConversionTypeSelector.DropDownItems)
                {
                    // Placeholder items with a null Tag are skipped, and the first item whose
                    // conversion Id equals the saved value is selected.
                    if (item.Tag != null && (item.Tag as TrackingConversionStepObject).Id == ct)
                    {
                        this.SetDefaultItem(item);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Makes the given item the only checked one, shows its text on the drop-down and publishes
        /// its conversion to both static display settings, without saving or raising
        /// ConversionsTypeSelectedItemChanged.
        /// </summary>
        private void SetDefaultItem(ToolStripMenuItem currentitem)
        {
             
                ConversionTypeSelector.Text = currentitem.Text;
                currentitem.Checked = true;
                foreach (ToolStripMenuItem dt in ConversionTypeSelector.DropDownItems)
                {
                    if (dt.Checked && dt != currentitem)
                    {
                        dt.Checked = false;
                    }
                }
                 
                var selectedItemInfo = currentitem.Tag as TrackingConversionStepObject;
                AccountSummaryDataItem.DisplayConversionsTypeExtension = selectedItemInfo;
                Target.DisplayConversionsTypeExtension = selectedItemInfo;
                 
        }

        void ConversionTypeSelector_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

            var selectedItem = e.ClickedItem as ToolStripMenuItem;
            // Clicks on the placeholder (null Tag) or on the item already checked do nothing, so
            // an unchanged choice is neither saved nor announced.
            if (e.ClickedItem.Tag != null && !selectedItem.Checked)
            {

                ConversionTypeSelector.Text = e.ClickedItem.Text;
                selectedItem.Checked = true;
                foreach (ToolStripMenuItem item in ConversionTypeSelector.DropDownItems)
                {
                    if (item.Checked && item != selectedItem)
                    {
                        item.Checked = false;
                    }
                }

                var selectedItemInfo = e.ClickedItem.Tag as TrackingConversionStepObject;
                AccountSummaryDataItem.DisplayConversionsTypeExtension = selectedItemInfo;
                Target.DisplayConversionsTypeExtension = selectedItemInfo;

                // The choice is saved only when the dashboard key prefix exists; appending
                // ConversionsDefaultKey lets each control instance keep its own selection.
                if (ReportUtils.GetDashboardConversionsTypeConfigKey != null)
                {
                    UserSettings.Instance.Set(ReportUtils.GetDashboardConversionsTypeConfigKey + ConversionsDefaultKey, selectedItemInfo.Id);
                    UserSettings.Instance.Save();
                }
                // Raised after the static display settings and the saved value are updated, so
                // handlers see the new conversion.
                if (this.ConversionsTypeSelectedItemChanged != null)
                {
                    this.ConversionsTypeSelectedItemChanged();
                }

            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-style setup that places the range label, the date button, the conversion label
        /// and the drop-down on the strip in that order, with layout suspended until all are
        /// configured.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ReportDateSelectControl));
            this.toolStrip = new RalreNexStrip();
            this.LabelControl1 = new ToolStripLabel();
            this.customDateSelectButton = new CustomDateSelectButton();
            this.LabelControl2 = new ToolStripLabel();
            this.ConversionTypeSelector = new ToolStripDropDownButton();
            this.toolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip
            // 
            this.toolStrip.Dock = DockStyle.Fill;
            this.toolStrip.Font = new Font("Tahoma", 9F);
            this.toolStrip.HasBorder = false;
            this.toolStrip.Items.AddRange(new ToolStripItem[] {
                this.LabelControl1,
                this.customDateSelectButton,
                this.LabelControl2,
                this.ConversionTypeSelector});
            this.toolStrip.Location = new Point(0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Padding = new Padding(4, 4, 4, 1);
            this.toolStrip.Size = new Size(659, 30);
            this.toolStrip.TabIndex = 42;
            // 
            // LabelControl1
            // 
            this.LabelControl1.Font = new Font("Tahoma", 9.75F, FontStyle.Bold);
            this.LabelControl1.ForeColor = Color.Maroon;
            this.LabelControl1.ImageAlign = ContentAlignment.MiddleLeft;
            this.LabelControl1.Margin = new Padding(2, 0, 0, 0);
            this.LabelControl1.Name = "LabelControl1";
            this.LabelControl1.Padding = new Padding(4, 0, 4, 0);
            this.LabelControl1.Size = new Size(101, 25);
            this.LabelControl1.Text = "Date Range: ";
            // 
            // LabelControl2
            // 
            this.LabelControl2.Font = new Font("Tahoma", 9.75F, FontStyle.Bold);
            this.LabelControl2.ForeColor = Color.Maroon;
            this.LabelControl2.ImageAlign = ContentAlignment.MiddleLeft;
            this.LabelControl2.Margin = new Padding(2, 0, 0, 0);
            this.LabelControl2.Name = "LabelControl2";
            this.LabelControl2.Padding = new Padding(4, 0, 4, 0);
            this.LabelControl2.Size = new Size(101, 25);
            this.LabelControl2.Text = "转化显示为：";
            // 
            // customDateSelectButton
            // 
            this.customDateSelectButton.AccessibleDescription = "customDateSelectButton";
            this.customDateSelectButton.AccessibleName = "customDateSelectButton";
            this.customDateSelectButton.AutoSize = false;
            this.customDateSelectButton.Image = (Image)resources.GetObject("customDateSelectButton.Image");
            this.customDateSelectButton.ImageAlign = ContentAlignment.MiddleLeft;
            this.customDateSelectButton.ImageTransparentColor = Color.Magenta;
            this.customDateSelectButton.Initializer = null;
            this.customDateSelectButton.IsAllowSelectToday = false;
            this.customDateSelectButton.Margin = new Padding(2, 0, 0, 0);
            this.customDateSelectButton.Name = "customDateSelectButton";
            this.customDateSelectButton.Overflow = ToolStripItemOverflow.Never;
            this.customDateSelectButton.Padding = new Padding(4);
            this.customDateSelectButton.Size = new Size(148, 25);
            this.customDateSelectButton.Text = "Date Range Select";
            // 
            // ConversionTypeSelector
            // 
            this.ConversionTypeSelector.Name = "ConversionTypeSelector";
            this.ConversionTypeSelector.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.ConversionTypeSelector.Margin = new Padding(2, 0, 0, 0);
            this.ConversionTypeSelector.Padding = new Padding(4, 0, 4, 0);
            this.ConversionTypeSelector.Text = "- 选择转化 -";
            this.ConversionTypeSelector.AutoSize = false;
            this.ConversionTypeSelector.Size = new Size(75, 24);
            // 
            // ReportDateSelectControl
            // 
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.toolStrip);
            this.LookAndFeel.SkinName = "Caramel";
            this.Name = "ReportDateSelectControl";
            this.Size = new Size(659, 30);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
