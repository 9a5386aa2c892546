// Stand-in for DevExpress XtraGrid columns (commercial, not available): GridColumn and its collection, options, filter and sort info.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using DevExpress.Data;
using DevExpress.Data.Filtering;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Columns
{
    public enum FilterPopupMode { Default, List, CheckedList, DateSmart, Date }
    public enum FixedStyle { None, Left, Right }
    public enum ColumnFilterType { None, Value, Custom, AutoFilter }
    public enum ColumnFilterKind { None, Predefined, User }

    public partial class GridColumn : Component
    {
        internal ColumnView view;
        internal int visibleIndex = -1;
        private string caption;
        private ColumnSortOrder sortOrder;
        private int width = 75;
        private ColumnFilterInfo filterInfo = ColumnFilterInfo.Empty;
        private FixedStyle fixedStyle;

        public GridColumn()
        {
            OptionsColumn = new OptionsColumn();
            OptionsFilter = new OptionsColumnFilter();
            AppearanceCell = new AppearanceObject();
            AppearanceHeader = new AppearanceObject();
            DisplayFormat = new FormatInfo();
            Summary = new GridColumnSummaryItemCollection(this);
            SortIndex = -1;
            AbsoluteIndex = -1;
            MinWidth = 20;
        }

        public string Name { get; set; }
        public string FieldName { get; set; }
        public string FieldNameSortGroup { get; set; }
        public string Caption { get { return caption ?? string.Empty; } set { caption = value; Invalidate(); } }
        public string ToolTip { get; set; }
        public object Tag { get; set; }
        public int AbsoluteIndex { get; internal set; }
        public int ColumnHandle { get { return AbsoluteIndex; } }
        public ColumnView View { get { return view; } }
        public OptionsColumn OptionsColumn { get; private set; }
        public OptionsColumnFilter OptionsFilter { get; private set; }
        public AppearanceObject AppearanceCell { get; private set; }
        public AppearanceObject AppearanceHeader { get; private set; }
        public FormatInfo DisplayFormat { get; private set; }
        public RepositoryItem ColumnEdit { get; set; }
        public UnboundColumnType UnboundType { get; set; }
        public ColumnSortMode SortMode { get; set; }
        public ColumnFilterMode FilterMode { get; set; }
        public StringAlignment ImageAlignment { get; set; }
        public int ImageIndex { get; set; }
        public int MinWidth { get; set; }
        public int MaxWidth { get; set; }
        private int groupIndex = -1;
        public int GroupIndex
        {
            get { return groupIndex; }
            set { if (groupIndex == value) return; groupIndex = value; if (view != null) view.OnColumnSortChanged(this); }
        }
        public int SortIndex { get; set; }
        public GridColumnSummaryItemCollection Summary { get; private set; }
        public GridColumnSummaryItem SummaryItem { get { if (Summary.Count == 0) Summary.Add(new GridColumnSummaryItem()); return Summary[0]; } }

        public Type ColumnType { get { return view == null ? typeof(object) : view.GetColumnType(this); } }

        public FixedStyle Fixed
        {
            get { return fixedStyle; }
            set { fixedStyle = value; if (view != null) view.OnColumnLayoutChanged(); }
        }

        public int Width
        {
            get { return width; }
            set { width = Math.Max(value, MinWidth); if (view != null) view.OnColumnWidthChanged(this); }
        }

        public bool Visible
        {
            get { return visibleIndex >= 0; }
            set
            {
                if (value == Visible) return;
                if (view != null) view.SetColumnVisibleIndex(this, value ? int.MaxValue : -1);
                else visibleIndex = value ? int.MaxValue : -1;
            }
        }

        public int VisibleIndex
        {
            get { return visibleIndex == int.MaxValue && view == null ? 0 : visibleIndex; }
            set
            {
                if (view != null) view.SetColumnVisibleIndex(this, value);
                else visibleIndex = value;
            }
        }

        public ColumnSortOrder SortOrder
        {
            get { return sortOrder; }
            set
            {
                if (sortOrder == value) return;
                sortOrder = value;
                if (view != null) view.OnColumnSortChanged(this);
            }
        }

        internal void SetSortOrderCore(ColumnSortOrder order) { sortOrder = order; }

        public ColumnFilterInfo FilterInfo
        {
            get { return filterInfo; }
            set
            {
                filterInfo = value ?? ColumnFilterInfo.Empty;
                if (view != null) view.OnColumnFilterChanged();
            }
        }

        internal void SetFilterInfoCore(ColumnFilterInfo info) { filterInfo = info ?? ColumnFilterInfo.Empty; }

        public void ClearFilter() { FilterInfo = ColumnFilterInfo.Empty; }

        public string GetCaption() { return string.IsNullOrEmpty(caption) ? FieldName ?? Name ?? string.Empty : caption; }

        public int GetBestWidth() { return view == null ? Width : view.CalcBestWidth(this); }

        public void BestFit() { Width = GetBestWidth(); }

        internal void Invalidate() { if (view != null) view.OnColumnLayoutChanged(); }

        public override string ToString() { return GetCaption(); }
    }

    public partial class OptionsColumn
    {
        public OptionsColumn() { AllowEdit = AllowFocus = AllowMove = AllowShowHide = AllowSize = ShowCaption = TabStop = true; ShowInCustomizationForm = true; }
        public bool AllowEdit { get; set; }
        public bool AllowFocus { get; set; }
        public DefaultBoolean AllowGroup { get; set; }
        public bool AllowMove { get; set; }
        public bool AllowShowHide { get; set; }
        public bool AllowSize { get; set; }
        public DefaultBoolean AllowSort { get; set; }
        public bool FixedWidth { get; set; }
        public bool ReadOnly { get; set; }
        public bool ShowCaption { get; set; }
        public bool ShowInCustomizationForm { get; set; }
        public bool TabStop { get; set; }
    }

    public partial class OptionsColumnFilter
    {
        public OptionsColumnFilter() { AllowFilter = true; AllowAutoFilter = true; }
        public bool AllowAutoFilter { get; set; }
        public bool AllowFilter { get; set; }
        public DefaultBoolean FilterBySortField { get; set; }
        public FilterPopupMode FilterPopupMode { get; set; }
    }

    public partial class ColumnFilterInfo
    {
        public static readonly ColumnFilterInfo Empty = new ColumnFilterInfo();

        public ColumnFilterInfo() { }
        public ColumnFilterInfo(CriteriaOperator filterCriteria) { FilterCriteria = filterCriteria; Type = ReferenceEquals(filterCriteria, null) ? ColumnFilterType.None : ColumnFilterType.Custom; }
        public ColumnFilterInfo(string filterString) : this(CriteriaOperator.Parse(filterString)) { }
        public ColumnFilterInfo(GridColumn column, object value) : this(new BinaryOperator(new OperandProperty(column.FieldName), new OperandValue(value), BinaryOperatorType.Equal)) { Type = ColumnFilterType.Value; Value = value; }
        public ColumnFilterInfo(ColumnFilterType type, object value, CriteriaOperator filterCriteria, string displayText) : this(filterCriteria) { Type = type; Value = value; DisplayText = displayText; }

        public CriteriaOperator FilterCriteria { get; private set; }
        public string FilterString { get { return CriteriaOperator.ToString(FilterCriteria); } }
        public ColumnFilterType Type { get; private set; }
        public ColumnFilterKind Kind { get { return ReferenceEquals(FilterCriteria, null) ? ColumnFilterKind.None : ColumnFilterKind.User; } }
        public object Value { get; private set; }
        public string DisplayText { get; set; }
    }

    public partial class GridColumnCollection : CollectionBase, IEnumerable<GridColumn>
    {
        private readonly ColumnView view;
        internal GridColumnCollection(ColumnView view) { this.view = view; }

        public GridColumn this[int index] { get { return (GridColumn)List[index]; } }
        public GridColumn this[string fieldName] { get { return ColumnByFieldName(fieldName) ?? ColumnByName(fieldName); } }

        public GridColumn Add() { var column = new GridColumn(); Add(column); return column; }
        public void Add(GridColumn column) { if (!List.Contains(column)) List.Add(column); }
        public void AddRange(GridColumn[] columns) { view.BeginColumnsUpdate(); foreach (GridColumn c in columns) Add(c); view.EndColumnsUpdate(); }
        public void Remove(GridColumn column) { if (List.Contains(column)) List.Remove(column); }
        public bool Contains(GridColumn column) { return List.Contains(column); }
        public int IndexOf(GridColumn column) { return List.IndexOf(column); }

        public GridColumn ColumnByFieldName(string fieldName)
        {
            foreach (GridColumn c in List) if (string.Equals(c.FieldName, fieldName, StringComparison.Ordinal)) return c;
            return null;
        }

        public GridColumn ColumnByName(string name)
        {
            foreach (GridColumn c in List) if (string.Equals(c.Name, name, StringComparison.Ordinal)) return c;
            return null;
        }

        protected override void OnInsertComplete(int index, object value) { view.AttachColumn((GridColumn)value); }
        protected override void OnRemoveComplete(int index, object value) { view.DetachColumn((GridColumn)value); }
        protected override void OnClearComplete() { view.OnColumnsCleared(); }

        IEnumerator<GridColumn> IEnumerable<GridColumn>.GetEnumerator() { foreach (GridColumn c in List) yield return c; }
    }

    public partial class GridColumnReadOnlyCollection : IEnumerable<GridColumn>
    {
        private readonly List<GridColumn> items;
        internal GridColumnReadOnlyCollection(List<GridColumn> items) { this.items = items; }
        public int Count { get { return items.Count; } }
        public GridColumn this[int index] { get { return index >= 0 && index < items.Count ? items[index] : null; } }
        public bool Contains(GridColumn column) { return items.Contains(column); }
        public int IndexOf(GridColumn column) { return items.IndexOf(column); }
        public IEnumerator<GridColumn> GetEnumerator() { return items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return items.GetEnumerator(); }
    }

    public partial class GridColumnSortInfo
    {
        public GridColumnSortInfo(GridColumn column, ColumnSortOrder sortOrder) { Column = column; SortOrder = sortOrder; }
        public GridColumn Column { get; private set; }
        public ColumnSortOrder SortOrder { get; private set; }
    }

    public partial class GridColumnSortInfoCollection : IEnumerable<GridColumnSortInfo>
    {
        private readonly ColumnView view;
        internal GridColumnSortInfoCollection(ColumnView view) { this.view = view; }
        private List<GridColumn> Sorted { get { return view.GetSortedColumns(); } }
        public int Count { get { return Sorted.Count; } }
        public GridColumnSortInfo this[int index] { get { GridColumn c = Sorted[index]; return new GridColumnSortInfo(c, c.SortOrder); } }
        public void Add(GridColumnSortInfo info) { view.AddSort(info.Column, info.SortOrder); }
        public void AddRange(GridColumnSortInfo[] infos) { view.BeginSort(); foreach (var i in infos) Add(i); view.EndSort(); }
        public void ClearAndAddRange(GridColumnSortInfo[] infos) { view.BeginSort(); ClearSorting(); AddRange(infos); view.EndSort(); }
        public void ClearAndAddRange(GridColumnSortInfo[] infos, int groupCount) { ClearAndAddRange(infos); }
        public void ClearSorting() { view.ClearSorting(); }
        public void Clear() { view.ClearSorting(); }
        public IEnumerator<GridColumnSortInfo> GetEnumerator() { foreach (GridColumn c in Sorted) yield return new GridColumnSortInfo(c, c.SortOrder); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }
}
