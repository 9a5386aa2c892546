// Stand-in for DevExpress XtraTreeList columns (commercial, not available): tree list columns and their collection.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Data;

namespace DevExpress.XtraTreeList.Columns
{
    public partial class TreeListColumn : Component
    {
        internal TreeList treeList;
        internal int visibleIndex = -1;
        private SortOrder sortOrder;

        public TreeListColumn() { OptionsColumn = new TreeListOptionsColumn(); AppearanceCell = new AppearanceObject(); AppearanceHeader = new AppearanceObject(); Format = new FormatInfo(); Width = 75; MinWidth = 20; AbsoluteIndex = -1; }

        public string Name { get; set; }
        public string Caption { get; set; }
        public string FieldName { get; set; }
        public int ImageIndex { get; set; }
        public int MinWidth { get; set; }
        public int Width { get; set; }
        public int AbsoluteIndex { get; internal set; }
        public RepositoryItem ColumnEdit { get; set; }
        public UnboundColumnType UnboundType { get; set; }
        public TreeListOptionsColumn OptionsColumn { get; private set; }
        public AppearanceObject AppearanceCell { get; private set; }
        public AppearanceObject AppearanceHeader { get; private set; }
        public FormatInfo Format { get; private set; }
        public TreeList TreeList { get { return treeList; } }

        public SortOrder SortOrder
        {
            get { return sortOrder; }
            set { sortOrder = value; if (treeList != null) treeList.RefreshView(); }
        }

        public bool Visible
        {
            get { return visibleIndex >= 0; }
            set { if (value != Visible) VisibleIndex = value ? int.MaxValue : -1; }
        }

        public int VisibleIndex
        {
            get { return visibleIndex == int.MaxValue && treeList == null ? 0 : visibleIndex; }
            set { visibleIndex = value; if (treeList != null) treeList.OnColumnsChanged(); }
        }

        public string GetCaption() { return string.IsNullOrEmpty(Caption) ? FieldName ?? Name ?? string.Empty : Caption; }
        public override string ToString() { return GetCaption(); }
    }

    public partial class TreeListOptionsColumn
    {
        public TreeListOptionsColumn() { AllowEdit = AllowFocus = AllowMove = AllowMoveToCustomizationForm = AllowSize = AllowSort = ShowInCustomizationForm = true; }
        public bool AllowEdit { get; set; }
        public bool AllowFocus { get; set; }
        public bool AllowMove { get; set; }
        public bool AllowMoveToCustomizationForm { get; set; }
        public bool AllowSize { get; set; }
        public bool AllowSort { get; set; }
        public bool ReadOnly { get; set; }
        public bool ShowInCustomizationForm { get; set; }
    }

    public partial class TreeListColumnCollection : CollectionBase, IEnumerable<TreeListColumn>
    {
        private readonly TreeList treeList;
        internal TreeListColumnCollection(TreeList treeList) { this.treeList = treeList; }
        public TreeListColumn this[int index] { get { return index >= 0 && index < List.Count ? (TreeListColumn)List[index] : null; } }
        public TreeListColumn this[string fieldName] { get { return ColumnByFieldName(fieldName) ?? ColumnByName(fieldName); } }
        public TreeListColumn Add() { var c = new TreeListColumn(); Add(c); return c; }
        public void Add(TreeListColumn column) { if (!List.Contains(column)) List.Add(column); }
        public TreeListColumn AddField(string fieldName) { var c = new TreeListColumn { FieldName = fieldName, Name = "col" + fieldName }; Add(c); return c; }
        public TreeListColumn AddVisible(string fieldName) { var c = AddField(fieldName); c.Visible = true; return c; }
        public void AddRange(TreeListColumn[] columns) { foreach (var c in columns) Add(c); }
        public void Remove(TreeListColumn column) { List.Remove(column); }
        public TreeListColumn ColumnByFieldName(string fieldName) { foreach (TreeListColumn c in List) if (c.FieldName == fieldName) return c; return null; }
        public TreeListColumn ColumnByName(string name) { foreach (TreeListColumn c in List) if (c.Name == name) return c; return null; }
        protected override void OnInsertComplete(int index, object value) { var c = (TreeListColumn)value; c.treeList = treeList; c.AbsoluteIndex = index; treeList.OnColumnsChanged(); }
        protected override void OnRemoveComplete(int index, object value) { ((TreeListColumn)value).treeList = null; for (int i = 0; i < List.Count; i++) this[i].AbsoluteIndex = i; treeList.OnColumnsChanged(); }
        protected override void OnClearComplete() { treeList.OnColumnsChanged(); }
        IEnumerator<TreeListColumn> IEnumerable<TreeListColumn>.GetEnumerator() { foreach (TreeListColumn c in List) yield return c; }
    }
}
