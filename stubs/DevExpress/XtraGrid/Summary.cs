// Stand-in for DevExpress XtraGrid summaries (commercial, not available): total and group summary items computed over the view's rows.
using System;
using System.Collections.Generic;
using DevExpress.Data;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid
{
    public partial class GridSummaryItem
    {
        public GridSummaryItem() { DisplayFormat = string.Empty; }
        public GridSummaryItem(SummaryItemType summaryType, string fieldName, string displayFormat) { SummaryType = summaryType; FieldName = fieldName; DisplayFormat = displayFormat ?? string.Empty; }
        public string FieldName { get; set; }
        public SummaryItemType SummaryType { get; set; }
        public string DisplayFormat { get; set; }
        public IFormatProvider Format { get; set; }
        public object Tag { get; set; }
        public object SummaryValue { get; internal set; }

        public string GetDisplayText(object value, bool formatted)
        {
            if (value == null) return string.Empty;
            if (string.IsNullOrEmpty(DisplayFormat)) return Convert.ToString(value, Format);
            string pattern = DisplayFormat.Contains("{") ? DisplayFormat : "{0:" + DisplayFormat + "}";
            return string.Format(Format, pattern, value);
        }
    }

    public partial class GridColumnSummaryItem : GridSummaryItem
    {
        public GridColumnSummaryItem() { }
        public GridColumnSummaryItem(SummaryItemType summaryType) { SummaryType = summaryType; }
        public GridColumnSummaryItem(SummaryItemType summaryType, string fieldName, string displayFormat) : base(summaryType, fieldName, displayFormat) { }
        public GridColumnSummaryItem(SummaryItemType summaryType, string fieldName, string displayFormat, object tag) : base(summaryType, fieldName, displayFormat) { Tag = tag; }
        public GridColumn Column { get; internal set; }
        public string SummaryText { get { return GetDisplayText(SummaryValue, true); } }
    }

    public partial class GridColumnSummaryItemCollection : List<GridColumnSummaryItem>
    {
        private readonly GridColumn column;
        internal GridColumnSummaryItemCollection(GridColumn column) { this.column = column; }
        public new void Add(GridColumnSummaryItem item) { item.Column = column; base.Add(item); }
        public GridColumnSummaryItem Add(SummaryItemType summaryType, string fieldName, string displayFormat) { var item = new GridColumnSummaryItem(summaryType, fieldName, displayFormat); Add(item); return item; }
        public void AddRange(GridSummaryItem[] items) { foreach (GridSummaryItem item in items) if (item is GridColumnSummaryItem) Add((GridColumnSummaryItem)item); }
    }

    public partial class GridGroupSummaryItem : GridSummaryItem
    {
        public GridGroupSummaryItem() { }
        public GridGroupSummaryItem(SummaryItemType summaryType, string fieldName, GridColumn showInGroupColumnFooter, string displayFormat) : base(summaryType, fieldName, displayFormat) { ShowInGroupColumnFooter = showInGroupColumnFooter; }
        public GridColumn ShowInGroupColumnFooter { get; set; }
    }

    public partial class GridGroupSummaryItemCollection : List<GridGroupSummaryItem>
    {
        public GridGroupSummaryItem Add(SummaryItemType summaryType, string fieldName, GridColumn showInGroupColumnFooter, string displayFormat) { var item = new GridGroupSummaryItem(summaryType, fieldName, showInGroupColumnFooter, displayFormat); Add(item); return item; }
        public void AddRange(GridSummaryItem[] items) { foreach (GridSummaryItem item in items) if (item is GridGroupSummaryItem) Add((GridGroupSummaryItem)item); }
    }
}
