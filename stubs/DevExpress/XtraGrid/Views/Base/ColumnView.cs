// Stand-in for DevExpress XtraGrid ColumnView (commercial, not available): rows of a bound list with columns, filter, sort, focus, selection and summaries.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using DevExpress.Data;
using DevExpress.Data.Filtering;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Base
{
    public class ColumnView : BaseView
    {
        private object source;
        private IList list;
        private IBindingList boundList;
        private PropertyDescriptorCollection props = new PropertyDescriptorCollection(null);
        private List<int> rows = new List<int>();
        private readonly Dictionary<int, GridRowSelectionInfo> selection = new Dictionary<int, GridRowSelectionInfo>();
        private readonly Dictionary<KeyValuePair<int, GridColumn>, object> unboundValues = new Dictionary<KeyValuePair<int, GridColumn>, object>();
        private readonly Dictionary<GridColumn, string> columnErrors = new Dictionary<GridColumn, string>();
        private List<GridColumn> visibleColumns = new List<GridColumn>();
        private int focusedRowHandle = GridControl.InvalidRowHandle;
        private GridColumn focusedColumn;
        private CriteriaOperator viewFilter;
        private bool activeFilterEnabled = true;
        private string findFilterText = string.Empty;
        private int dataUpdateCount, sortCount, columnsUpdateCount, selectionCount;
        private bool refreshPending, selectionPending, rowDirty;

        public ColumnView()
        {
            Columns = new GridColumnCollection(this);
            SortInfo = new GridColumnSortInfoCollection(this);
            DataController = new ViewDataController(this);
        }

        public GridColumnCollection Columns { get; private set; }
        public GridColumnReadOnlyCollection VisibleColumns { get { return new GridColumnReadOnlyCollection(visibleColumns); } }
        public GridColumnReadOnlyCollection SortedColumns { get { return new GridColumnReadOnlyCollection(GetSortedColumns()); } }
        public GridColumnSortInfoCollection SortInfo { get; private set; }
        public ViewDataController DataController { get; private set; }
        public object DataSource { get { return source; } }
        public int RowCount { get { return rows.Count; } }
        public int DataRowCount { get { return rows.Count; } }
        public virtual int GroupCount { get; set; }
        public virtual bool IsMultiSelect { get { return false; } }
        public bool IsEditing { get { return GridControl != null && GridControl.Grid.IsCurrentCellInEditMode; } }
        private TextEdit activeEditor;
        private bool syncingEditor;

        public BaseEdit ActiveEditor
        {
            get
            {
                if (!IsEditing || GridControl.Grid.EditingControl == null) return null;
                if (activeEditor == null)
                {
                    activeEditor = new TextEdit();
                    activeEditor.EditValueChanged += (s, e) => { if (!syncingEditor && IsEditing && GridControl.Grid.EditingControl != null) GridControl.Grid.EditingControl.Text = Convert.ToString(activeEditor.EditValue); };
                }
                syncingEditor = true;
                try { activeEditor.EditValue = GridControl.Grid.EditingControl.Text; }
                finally { syncingEditor = false; }
                return activeEditor;
            }
        }

        public event CellValueChangedEventHandler CellValueChanged;
        public event CustomColumnDisplayTextEventHandler CustomColumnDisplayText;
        public event CustomColumnDataEventHandler CustomUnboundColumnData;
        public event CustomColumnSortEventHandler CustomColumnSort;
        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event SelectionChangedEventHandler SelectionChanged;
        public event EventHandler RowCountChanged;
        public event EventHandler StartSorting;
        public event EventHandler EndSorting;
        public event EventHandler ColumnFilterChanged;
        public event EventHandler ColumnChanged;
        public event CancelEventHandler ShowingEditor;
        public event EventHandler ShownEditor;
        public event ValidateRowEventHandler ValidateRow;
        public event InvalidRowExceptionEventHandler InvalidRowException;
        public event BaseContainerValidateEditorEventHandler ValidatingEditor;
        public event InvalidValueExceptionEventHandler InvalidValueException;
        public event CustomSummaryEventHandler CustomSummaryCalculate;

        #region Data source

        internal override void SetDataSource(object dataSource, string dataMember)
        {
            DetachData();
            source = dataSource;
            list = ResolveList(dataSource, dataMember);
            boundList = list as IBindingList;
            if (boundList != null) boundList.ListChanged += OnListChanged;
            props = list == null ? new PropertyDescriptorCollection(null) : ListBindingHelper.GetListItemProperties(list);
            if (props.Count == 0 && list != null && list.Count > 0 && list[0] != null) props = TypeDescriptor.GetProperties(list[0]);
            unboundValues.Clear();
            selection.Clear();
            if (Columns.Count == 0 && list != null) PopulateColumns();
            else OnColumnLayoutChanged();
            RaiseDataSourceChanged();
            RefreshData();
        }

        public override void EndInit()
        {
            if (GridControl != null && GridControl.MainView == this) GridControl.Grid.Rebuild();
        }

        internal override void DetachData()
        {
            if (boundList != null) boundList.ListChanged -= OnListChanged;
            boundList = null;
        }

        private static IList ResolveList(object dataSource, string dataMember)
        {
            if (dataSource == null) return null;
            object resolved = ListBindingHelper.GetList(dataSource, string.IsNullOrEmpty(dataMember) ? null : dataMember);
            IList result = resolved as IList;
            if (result != null) return result;
            IEnumerable enumerable = resolved as IEnumerable;
            return enumerable == null ? null : enumerable.Cast<object>().ToList();
        }

        private void OnListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.ItemChanged) { Invalidate(); return; }
            if (e.ListChangedType == ListChangedType.PropertyDescriptorAdded || e.ListChangedType == ListChangedType.PropertyDescriptorDeleted || e.ListChangedType == ListChangedType.PropertyDescriptorChanged)
                props = ListBindingHelper.GetListItemProperties(list);
            if (e.ListChangedType == ListChangedType.Reset || e.ListChangedType == ListChangedType.ItemDeleted) unboundValues.Clear();
            RefreshData();
        }

        public void PopulateColumns()
        {
            BeginColumnsUpdate();
            foreach (PropertyDescriptor p in props)
            {
                if (!p.IsBrowsable || Columns.ColumnByFieldName(p.Name) != null) continue;
                GridColumn c = new GridColumn { FieldName = p.Name, Name = "col" + p.Name, Caption = p.DisplayName };
                c.visibleIndex = int.MaxValue;
                Columns.Add(c);
            }
            EndColumnsUpdate();
        }

        internal PropertyDescriptor FindProperty(string name)
        {
            return string.IsNullOrEmpty(name) ? null : props.Find(name, false) ?? props.Find(name, true);
        }

        internal Type GetColumnType(GridColumn column)
        {
            switch (column.UnboundType)
            {
                case UnboundColumnType.Integer: return typeof(int);
                case UnboundColumnType.Decimal: return typeof(decimal);
                case UnboundColumnType.DateTime: return typeof(DateTime);
                case UnboundColumnType.String: return typeof(string);
                case UnboundColumnType.Boolean: return typeof(bool);
                case UnboundColumnType.Object: return typeof(object);
            }
            PropertyDescriptor p = FindProperty(column.FieldName);
            return p == null ? typeof(object) : p.PropertyType;
        }

        #endregion

        #region Columns

        internal void BeginColumnsUpdate() { columnsUpdateCount++; }
        internal void EndColumnsUpdate() { if (--columnsUpdateCount == 0) { NormalizeVisibleColumns(); OnColumnLayoutChanged(); } }

        internal void AttachColumn(GridColumn column)
        {
            column.view = this;
            column.AbsoluteIndex = Columns.IndexOf(column);
            if (columnsUpdateCount == 0) { NormalizeVisibleColumns(); OnColumnLayoutChanged(); }
        }

        internal void DetachColumn(GridColumn column)
        {
            column.view = null;
            for (int i = 0; i < Columns.Count; i++) Columns[i].AbsoluteIndex = i;
            if (focusedColumn == column) focusedColumn = null;
            NormalizeVisibleColumns();
            OnColumnLayoutChanged();
        }

        internal void OnColumnsCleared()
        {
            focusedColumn = null;
            visibleColumns = new List<GridColumn>();
            OnColumnLayoutChanged();
        }

        private void NormalizeVisibleColumns()
        {
            visibleColumns = Columns.Cast<GridColumn>().Where(c => c.visibleIndex >= 0).OrderBy(c => c.visibleIndex).ThenBy(c => c.AbsoluteIndex).ToList();
            for (int i = 0; i < visibleColumns.Count; i++) visibleColumns[i].visibleIndex = i;
        }

        internal void SetColumnVisibleIndex(GridColumn column, int index)
        {
            visibleColumns.Remove(column);
            if (index < 0) column.visibleIndex = -1;
            else visibleColumns.Insert(Math.Min(index, visibleColumns.Count), column);
            for (int i = 0; i < visibleColumns.Count; i++) visibleColumns[i].visibleIndex = i;
            if (columnsUpdateCount == 0) OnColumnLayoutChanged();
        }

        internal virtual void OnColumnLayoutChanged()
        {
            if (ColumnChanged != null) ColumnChanged(this, EventArgs.Empty);
            if (GridControl != null && GridControl.MainView == this) GridControl.Grid.Rebuild();
        }

        internal virtual void OnColumnWidthChanged(GridColumn column) { if (GridControl != null && GridControl.MainView == this) GridControl.Grid.UpdateColumnWidth(column); }

        internal int CalcBestWidth(GridColumn column)
        {
            Font font = GridControl != null ? GridControl.Font : Control.DefaultFont;
            int width = TextRenderer.MeasureText(column.GetCaption(), font).Width + 24;
            for (int h = 0; h < Math.Min(RowCount, 200); h++)
                width = Math.Max(width, TextRenderer.MeasureText(GetRowCellDisplayText(h, column) ?? string.Empty, font).Width + 12);
            return column.MaxWidth > 0 ? Math.Min(width, column.MaxWidth) : width;
        }

        public GridColumn FocusedColumn
        {
            get { return focusedColumn; }
            set
            {
                if (focusedColumn == value) return;
                focusedColumn = value;
                if (GridControl != null && GridControl.MainView == this) GridControl.Grid.SyncCurrentCell();
            }
        }

        #endregion

        #region Rows and values

        // A row the list no longer holds (the list was emptied before the view was refreshed) is
        // not valid, as in the grid.
        public bool IsValidRowHandle(int rowHandle) { return rowHandle >= 0 && rowHandle < rows.Count && list != null && rows[rowHandle] < list.Count; }
        public int GetVisibleRowHandle(int rowVisibleIndex) { return IsValidRowHandle(rowVisibleIndex) ? rowVisibleIndex : GridControl.InvalidRowHandle; }
        public int GetDataSourceRowIndex(int rowHandle) { return IsValidRowHandle(rowHandle) ? rows[rowHandle] : GridControl.InvalidRowHandle; }
        public int GetListSourceRowIndex(int rowHandle) { return GetDataSourceRowIndex(rowHandle); }
        public int GetRowHandle(int dataSourceRowIndex) { int h = rows.IndexOf(dataSourceRowIndex); return h < 0 ? GridControl.InvalidRowHandle : h; }
        public object GetRow(int rowHandle) { return IsValidRowHandle(rowHandle) ? list[rows[rowHandle]] : null; }
        public DataRow GetDataRow(int rowHandle) { DataRowView v = GetRow(rowHandle) as DataRowView; return v == null ? null : v.Row; }
        public object GetFocusedRow() { return GetRow(focusedRowHandle); }
        public object GetGroupRowValue(int rowHandle) { return null; }
        public object GetGroupRowValue(int rowHandle, GridColumn column) { return null; }

        internal object GetListSourceValue(int sourceIndex, GridColumn column)
        {
            if (column.UnboundType != UnboundColumnType.Bound)
            {
                object value;
                unboundValues.TryGetValue(new KeyValuePair<int, GridColumn>(sourceIndex, column), out value);
                if (CustomUnboundColumnData != null)
                {
                    var e = new CustomColumnDataEventArgs(column, sourceIndex, value, true) { Row = list[sourceIndex] };
                    CustomUnboundColumnData(this, e);
                    value = e.Value;
                }
                return value;
            }
            PropertyDescriptor p = FindProperty(column.FieldName);
            return p == null ? null : p.GetValue(list[sourceIndex]);
        }

        internal object GetListSourceValue(int sourceIndex, string fieldName)
        {
            GridColumn column = Columns.ColumnByFieldName(fieldName);
            if (column != null) return GetListSourceValue(sourceIndex, column);
            PropertyDescriptor p = FindProperty(fieldName);
            return p == null ? null : p.GetValue(list[sourceIndex]);
        }

        public object GetRowCellValue(int rowHandle, GridColumn column) { return IsValidRowHandle(rowHandle) && column != null ? GetListSourceValue(rows[rowHandle], column) : null; }
        public object GetRowCellValue(int rowHandle, string fieldName) { return IsValidRowHandle(rowHandle) ? GetListSourceValue(rows[rowHandle], fieldName) : null; }
        public object GetFocusedRowCellValue(GridColumn column) { return GetRowCellValue(focusedRowHandle, column); }
        public object GetFocusedRowCellValue(string fieldName) { return GetRowCellValue(focusedRowHandle, fieldName); }
        public object FocusedValue { get { return GetRowCellValue(focusedRowHandle, focusedColumn); } }
        public object GetFocusedValue() { return FocusedValue; }

        public void SetRowCellValue(int rowHandle, string fieldName, object value)
        {
            GridColumn column = Columns.ColumnByFieldName(fieldName);
            if (column != null) { SetRowCellValue(rowHandle, column, value); return; }
            PropertyDescriptor p = FindProperty(fieldName);
            if (p != null && IsValidRowHandle(rowHandle)) { p.SetValue(list[rows[rowHandle]], ConvertValue(value, p.PropertyType)); Invalidate(); }
        }

        public void SetRowCellValue(int rowHandle, GridColumn column, object value)
        {
            if (!IsValidRowHandle(rowHandle) || column == null) return;
            int src = rows[rowHandle];
            if (column.UnboundType != UnboundColumnType.Bound)
            {
                unboundValues[new KeyValuePair<int, GridColumn>(src, column)] = value;
                if (CustomUnboundColumnData != null) CustomUnboundColumnData(this, new CustomColumnDataEventArgs(column, src, value, false) { Row = list[src] });
            }
            else
            {
                PropertyDescriptor p = FindProperty(column.FieldName);
                if (p == null || p.IsReadOnly) return;
                p.SetValue(list[src], ConvertValue(value, p.PropertyType));
            }
            rowDirty = true;
            if (CellValueChanged != null) CellValueChanged(this, new CellValueChangedEventArgs(rowHandle, column, value));
            UpdateSummaries();
            Invalidate();
        }


        internal static object ConvertValue(object value, Type type)
        {
            if (value == null || value == DBNull.Value) return type == typeof(DBNull) || (!type.IsValueType || Nullable.GetUnderlyingType(type) != null) ? null : value;
            Type target = Nullable.GetUnderlyingType(type) ?? type;
            if (target.IsInstanceOfType(value) || target == typeof(object)) return value;
            if (value is string && string.IsNullOrEmpty((string)value) && target != typeof(string)) return Nullable.GetUnderlyingType(type) != null ? null : Activator.CreateInstance(target);
            TypeConverter converter = TypeDescriptor.GetConverter(target);
            if (converter.CanConvertFrom(value.GetType())) return converter.ConvertFrom(null, CultureInfo.CurrentCulture, value);
            return Convert.ChangeType(value, target, CultureInfo.CurrentCulture);
        }

        public virtual string GetRowCellDisplayText(int rowHandle, GridColumn column)
        {
            if (!IsValidRowHandle(rowHandle) || column == null) return string.Empty;
            return GetDisplayText(rowHandle, rows[rowHandle], column, GetRowCellValue(rowHandle, column));
        }

        public string GetRowCellDisplayText(int rowHandle, string fieldName) { return GetRowCellDisplayText(rowHandle, Columns.ColumnByFieldName(fieldName)); }

        internal string GetDisplayText(int rowHandle, int sourceIndex, GridColumn column, object value)
        {
            string text = FormatValue(column, value);
            if (CustomColumnDisplayText != null)
            {
                var e = new CustomColumnDisplayTextEventArgs(rowHandle, column, value, text, sourceIndex);
                CustomColumnDisplayText(this, e);
                text = e.DisplayText;
            }
            return text ?? string.Empty;
        }

        internal static string FormatValue(GridColumn column, object value)
        {
            if (value == null || value == DBNull.Value) return string.Empty;
            string itemText = RepositoryDisplayText(column.ColumnEdit, value);
            if (itemText != null) return itemText;
            if (column.DisplayFormat.FormatType != DevExpress.Utils.FormatType.None && !string.IsNullOrEmpty(column.DisplayFormat.FormatString))
            {
                try { return column.DisplayFormat.GetDisplayText(value); } catch (FormatException) { }
            }
            return Convert.ToString(value, CultureInfo.CurrentCulture);
        }

        static string RepositoryDisplayText(RepositoryItem item, object value)
        {
            RepositoryItemImageComboBox imageCombo = item as RepositoryItemImageComboBox;
            if (imageCombo != null)
                foreach (var ci in imageCombo.Items)
                    if (Equals(ci.Value, value)) return ci.Description;
            return null;
        }

        #endregion

        #region Focus

        public virtual int FocusedRowHandle
        {
            get { return focusedRowHandle; }
            set
            {
                if (rows.Count == 0) value = GridControl.InvalidRowHandle;
                else if (value >= rows.Count) value = rows.Count - 1;
                else if (value < 0 && value != GridControl.InvalidRowHandle) return;
                if (value == focusedRowHandle) return;
                if (rowDirty && !CheckValidateRow(focusedRowHandle)) return;
                int prev = focusedRowHandle;
                focusedRowHandle = value;
                if (GridControl != null && GridControl.MainView == this) GridControl.Grid.SyncCurrentCell();
                if (FocusedRowChanged != null) FocusedRowChanged(this, new FocusedRowChangedEventArgs(prev, value));
                Invalidate();
            }
        }

        public void MoveBy(int delta) { if (rows.Count > 0) FocusedRowHandle = Math.Max(0, Math.Min(rows.Count - 1, (IsValidRowHandle(focusedRowHandle) ? focusedRowHandle : 0) + delta)); }
        public void MoveFirst() { if (rows.Count > 0) FocusedRowHandle = 0; }
        public void MoveNext() { MoveBy(1); }

        private bool CheckValidateRow(int rowHandle)
        {
            rowDirty = false;
            if (ValidateRow == null || !IsValidRowHandle(rowHandle)) return true;
            var e = new ValidateRowEventArgs(rowHandle, GetRow(rowHandle));
            ValidateRow(this, e);
            if (e.Valid) return true;
            var ex = new InvalidRowExceptionEventArgs(rowHandle, e.Row, e.ErrorText ?? "Invalid row", null);
            if (InvalidRowException != null) InvalidRowException(this, ex);
            if (ex.ExceptionMode == ExceptionMode.DisplayError) MessageBox.Show(ex.ErrorText, ex.WindowCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            if (ex.ExceptionMode == ExceptionMode.ThrowException) throw new InvalidOperationException(ex.ErrorText);
            if (ex.ExceptionMode == ExceptionMode.Ignore) return true;
            rowDirty = true;
            return false;
        }

        public virtual bool UpdateCurrentRow() { CloseEditor(); return !rowDirty || CheckValidateRow(focusedRowHandle); }

        #endregion

        #region Editing

        public virtual void ShowEditor() { if (GridControl != null) GridControl.Grid.BeginEdit(true); }
        public virtual void HideEditor() { if (GridControl != null && IsEditing) GridControl.Grid.CancelEdit(); }
        public virtual void CloseEditor() { if (GridControl != null && IsEditing) GridControl.Grid.EndEdit(); }
        public object EditingValue
        {
            get { return IsEditing ? GridControl.Grid.CurrentCell.EditedFormattedValue : null; }
            set { if (IsEditing && GridControl.Grid.EditingControl != null) GridControl.Grid.EditingControl.Text = Convert.ToString(value); }
        }

        internal bool RaiseShowingEditor()
        {
            var e = new CancelEventArgs();
            if (ShowingEditor != null) ShowingEditor(this, e);
            return !e.Cancel;
        }

        internal void RaiseShownEditor() { if (ShownEditor != null) ShownEditor(this, EventArgs.Empty); }

        internal bool RaiseValidatingEditor(ref object value, out string errorText)
        {
            errorText = null;
            if (ValidatingEditor == null) return true;
            var e = new BaseContainerValidateEditorEventArgs(value);
            ValidatingEditor(this, e);
            value = e.Value;
            if (e.Valid) return true;
            errorText = e.ErrorText;
            var ex = new InvalidValueExceptionEventArgs(e.ErrorText, null, value);
            if (InvalidValueException != null) InvalidValueException(this, ex);
            if (ex.ExceptionMode == ExceptionMode.DisplayError) MessageBox.Show(ex.ErrorText ?? "Invalid value", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return ex.ExceptionMode == ExceptionMode.Ignore;
        }

        public void SetColumnError(GridColumn column, string errorText)
        {
            if (column == null) return;
            if (string.IsNullOrEmpty(errorText)) columnErrors.Remove(column); else columnErrors[column] = errorText;
            Invalidate();
        }

        public void SetColumnError(GridColumn column, string errorText, DevExpress.XtraEditors.DXErrorProvider.ErrorType errorType) { SetColumnError(column, errorText); }
        public string GetColumnError(GridColumn column) { string text; return column != null && columnErrors.TryGetValue(column, out text) ? text : string.Empty; }
        public void ClearColumnErrors() { columnErrors.Clear(); Invalidate(); }

        public virtual void DeleteSelectedRows()
        {
            if (list == null || list.IsReadOnly || list.IsFixedSize) return;
            int[] sources = GetSelectedRows().Select(h => rows[h]).OrderByDescending(i => i).ToArray();
            BeginDataUpdate();
            try { foreach (int i in sources) list.RemoveAt(i); selection.Clear(); unboundValues.Clear(); }
            finally { EndDataUpdate(); }
        }

        public virtual void AddNewRow()
        {
            IBindingList bl = list as IBindingList;
            object added = null;
            if (bl != null && bl.AllowNew) added = bl.AddNew();
            else if (list != null && !list.IsFixedSize && !list.IsReadOnly && props.Count > 0)
            {
                Type itemType = ListBindingHelper.GetListItemType(list);
                if (itemType != null && itemType.GetConstructor(Type.EmptyTypes) != null) { added = Activator.CreateInstance(itemType); list.Add(added); }
            }
            IEditableObject editable = added as IEditableObject;
            if (editable != null) editable.EndEdit();
            RefreshData();
            if (added != null) { int idx = list.IndexOf(added); int h = GetRowHandle(idx); if (h >= 0) FocusedRowHandle = h; }
        }

        #endregion

        #region Filter and sort

        public CriteriaOperator ActiveFilterCriteria
        {
            get
            {
                var parts = new List<CriteriaOperator>();
                if (!ReferenceEquals(viewFilter, null)) parts.Add(viewFilter);
                foreach (GridColumn c in Columns) if (!ReferenceEquals(c.FilterInfo.FilterCriteria, null)) parts.Add(c.FilterInfo.FilterCriteria);
                return parts.Count == 0 ? null : parts.Count == 1 ? parts[0] : new GroupOperator(GroupOperatorType.And, parts.ToArray());
            }
            set
            {
                viewFilter = value;
                foreach (GridColumn c in Columns) c.SetFilterInfoCore(null);
                OnColumnFilterChanged();
            }
        }

        public string ActiveFilterString
        {
            get { return CriteriaOperator.ToString(ActiveFilterCriteria); }
            set { ActiveFilterCriteria = CriteriaOperator.Parse(value); }
        }

        public bool ActiveFilterEnabled
        {
            get { return activeFilterEnabled; }
            set { if (activeFilterEnabled == value) return; activeFilterEnabled = value; OnColumnFilterChanged(); }
        }

        public string FindFilterText { get { return findFilterText; } }

        public void ClearColumnsFilter() { ActiveFilterCriteria = null; }

        public void ApplyFindFilter(string text)
        {
            findFilterText = text ?? string.Empty;
            OnColumnFilterChanged();
        }

        internal virtual string FindFilterColumns { get { return "*"; } }

        internal void OnColumnFilterChanged()
        {
            RefreshData();
            RaiseColumnFilterChanged();
        }

        protected virtual void RaiseColumnFilterChanged() { if (ColumnFilterChanged != null) ColumnFilterChanged(this, EventArgs.Empty); }

        private bool PassesFilter(int sourceIndex, CriteriaOperator criteria, string[] findWords, List<GridColumn> findColumns)
        {
            if (!ReferenceEquals(criteria, null) && !CriteriaOperator.IsTrue(criteria.Evaluate(name => GetListSourceValue(sourceIndex, name)))) return false;
            if (findWords == null) return true;
            foreach (string word in findWords)
            {
                bool found = false;
                foreach (GridColumn c in findColumns)
                {
                    string text = GetDisplayText(GridControl.InvalidRowHandle, sourceIndex, c, GetListSourceValue(sourceIndex, c));
                    if (text.IndexOf(word, StringComparison.CurrentCultureIgnoreCase) >= 0) { found = true; break; }
                }
                if (!found) return false;
            }
            return true;
        }

        private string[] GetFindWords()
        {
            string text = (findFilterText ?? string.Empty).Trim();
            if (text.Length == 0) return null;
            if (text.Length >= 2 && text[0] == '"' && text[text.Length - 1] == '"') return new[] { text.Substring(1, text.Length - 2) };
            return text.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
        }

        private List<GridColumn> GetFindColumns()
        {
            string names = FindFilterColumns;
            if (string.IsNullOrEmpty(names) || names == "*") return visibleColumns.ToList();
            var wanted = names.Split(';').Select(n => n.Trim()).ToList();
            return Columns.Cast<GridColumn>().Where(c => wanted.Contains(c.FieldName)).ToList();
        }

        internal List<KeyValuePair<object, string>> GetColumnFilterValues(GridColumn column)
        {
            var result = new List<KeyValuePair<object, string>>();
            if (list == null) return result;
            var seen = new HashSet<object>();
            for (int i = 0; i < list.Count; i++)
            {
                object v = GetListSourceValue(i, column);
                if (v == null || v == DBNull.Value || !seen.Add(v)) continue;
                result.Add(new KeyValuePair<object, string>(v, GetDisplayText(GridControl.InvalidRowHandle, i, column, v)));
            }
            result.Sort((a, b) => CriteriaOperator.Compare(a.Key, b.Key));
            return result;
        }

        internal List<GridColumn> GetSortedColumns()
        {
            var grouped = Columns.Cast<GridColumn>().Where(c => c.GroupIndex >= 0).OrderBy(c => c.GroupIndex);
            return grouped.Concat(Columns.Cast<GridColumn>().Where(c => c.GroupIndex < 0 && c.SortOrder != ColumnSortOrder.None).OrderBy(c => c.SortIndex < 0 ? int.MaxValue : c.SortIndex)).ToList();
        }

        internal void AddSort(GridColumn column, ColumnSortOrder order)
        {
            column.SortIndex = GetSortedColumns().Count(c => c != column);
            column.SetSortOrderCore(order);
            OnSortChanged();
        }

        internal void OnColumnSortChanged(GridColumn column)
        {
            if (column.SortOrder == ColumnSortOrder.None) column.SortIndex = -1;
            else if (column.SortIndex < 0) column.SortIndex = GetSortedColumns().Count(c => c != column);
            OnSortChanged();
        }

        public void ClearSorting()
        {
            foreach (GridColumn c in Columns) { c.SetSortOrderCore(ColumnSortOrder.None); c.SortIndex = -1; }
            OnSortChanged();
        }

        public void BeginSort() { sortCount++; }
        public void EndSort() { if (sortCount > 0 && --sortCount == 0) OnSortChanged(); }

        private void OnSortChanged()
        {
            if (sortCount > 0) return;
            RefreshRows();
            if (GridControl != null && GridControl.MainView == this) GridControl.Grid.UpdateSortGlyphs();
        }

        protected virtual void RaiseEndSorting() { if (EndSorting != null) EndSorting(this, EventArgs.Empty); }

        private int CompareRows(int a, int b, List<GridColumn> sorted)
        {
            foreach (GridColumn c in sorted)
            {
                int result;
                object v1 = GetListSourceValue(a, c), v2 = GetListSourceValue(b, c);
                var e = new CustomColumnSortEventArgs(c, v1, v2, list[a], list[b], a, b, c.SortOrder);
                if (c.SortMode == ColumnSortMode.Custom && CustomColumnSort != null) CustomColumnSort(this, e);
                if (e.Handled) result = e.Result;
                else if (c.SortMode == ColumnSortMode.DisplayText) result = string.Compare(FormatValue(c, v1), FormatValue(c, v2), StringComparison.CurrentCultureIgnoreCase);
                else result = CriteriaOperator.Compare(v1, v2);
                if (c.SortOrder == ColumnSortOrder.Descending) result = -result;
                if (result != 0) return result;
            }
            return a.CompareTo(b);
        }

        #endregion

        #region Refresh

        public void BeginDataUpdate() { dataUpdateCount++; }
        public void EndDataUpdate() { if (dataUpdateCount > 0 && --dataUpdateCount == 0) RefreshData(); }

        public virtual void RefreshData() { RefreshRows(); }

        // A sort runs this directly, so a subclass that mutes the sorting events of RefreshData still raises them for a sort.
        private void RefreshRows()
        {
            if (dataUpdateCount > 0) return;
            int prevCount = rows.Count;
            int focusedSource = IsValidRowHandle(focusedRowHandle) ? rows[focusedRowHandle] : -1;
            var newRows = new List<int>();
            if (list != null)
            {
                CriteriaOperator criteria = activeFilterEnabled ? ActiveFilterCriteria : null;
                string[] words = GetFindWords();
                List<GridColumn> findColumns = words == null ? null : GetFindColumns();
                int count = list.Count;
                for (int i = 0; i < count; i++)
                    if (PassesFilter(i, criteria, words, findColumns)) newRows.Add(i);
            }
            List<GridColumn> sorted = GetSortedColumns();
            if (sorted.Count > 0 && StartSorting != null) StartSorting(this, EventArgs.Empty);
            if (sorted.Count > 0) newRows.Sort((a, b) => CompareRows(a, b, sorted));
            rows = newRows;
            var live = new HashSet<int>(rows);
            foreach (int key in selection.Keys.Where(k => list == null || k >= list.Count).ToList()) selection.Remove(key);
            int prevFocused = focusedRowHandle;
            int newFocused = focusedSource >= 0 && live.Contains(focusedSource) ? rows.IndexOf(focusedSource)
                : rows.Count == 0 ? GridControl.InvalidRowHandle : Math.Max(0, Math.Min(prevFocused < 0 ? 0 : prevFocused, rows.Count - 1));
            focusedRowHandle = newFocused;
            UpdateSummaries();
            if (GridControl != null && GridControl.MainView == this) GridControl.Grid.OnDataChanged();
            if (prevCount != rows.Count) RaiseRowCountChanged();
            if (sorted.Count > 0) RaiseEndSorting();
            if (prevFocused != newFocused && FocusedRowChanged != null) FocusedRowChanged(this, new FocusedRowChangedEventArgs(prevFocused, newFocused));
        }

        public void RefreshRow(int rowHandle) { Invalidate(); }
        public void InvalidateRow(int rowHandle) { if (GridControl != null && GridControl.MainView == this && IsValidRowHandle(rowHandle) && rowHandle < GridControl.Grid.RowCount) GridControl.Grid.InvalidateRow(rowHandle); }
        public void InvalidateRows() { Invalidate(); }

        protected virtual void RaiseRowCountChanged() { if (RowCountChanged != null) RowCountChanged(this, EventArgs.Empty); }

        internal void UpdateSummaries()
        {
            foreach (GridColumn c in Columns)
                foreach (GridColumnSummaryItem item in c.Summary)
                    item.SummaryValue = CalcSummary(item, string.IsNullOrEmpty(item.FieldName) ? c.FieldName : item.FieldName);
            if (GridControl != null && GridControl.MainView == this) GridControl.Footer.Invalidate();
        }

        private object CalcSummary(GridSummaryItem item, string fieldName)
        {
            switch (item.SummaryType)
            {
                case SummaryItemType.None: return null;
                case SummaryItemType.Count: return rows.Count;
                case SummaryItemType.Custom:
                    if (CustomSummaryCalculate == null) return null;
                    var e = new CustomSummaryEventArgs { Item = item, SummaryProcess = CustomSummaryProcess.Start, RowHandle = GridControl.InvalidRowHandle };
                    CustomSummaryCalculate(this, e);
                    for (int h = 0; h < rows.Count && !e.TotalValueReady; h++)
                    {
                        int src = rows[h];
                        e.SummaryProcess = CustomSummaryProcess.Calculate;
                        e.RowHandle = h;
                        e.FieldValue = GetListSourceValue(src, fieldName);
                        e.valueGetter = name => GetListSourceValue(src, name);
                        CustomSummaryCalculate(this, e);
                    }
                    e.SummaryProcess = CustomSummaryProcess.Finalize;
                    e.RowHandle = GridControl.InvalidRowHandle;
                    e.valueGetter = null;
                    CustomSummaryCalculate(this, e);
                    return e.TotalValue;
            }
            var values = new List<object>();
            foreach (int src in rows)
            {
                object v = GetListSourceValue(src, fieldName);
                if (v != null && v != DBNull.Value) values.Add(v);
            }
            if (item.SummaryType == SummaryItemType.Min) return values.Count == 0 ? null : values.Aggregate((x, y) => CriteriaOperator.Compare(x, y) <= 0 ? x : y);
            if (item.SummaryType == SummaryItemType.Max) return values.Count == 0 ? null : values.Aggregate((x, y) => CriteriaOperator.Compare(x, y) >= 0 ? x : y);
            decimal sum = 0;
            foreach (object v in values) { try { sum += Convert.ToDecimal(v, CultureInfo.InvariantCulture); } catch (FormatException) { } catch (InvalidCastException) { } }
            if (item.SummaryType == SummaryItemType.Average) return values.Count == 0 ? 0m : sum / values.Count;
            return sum;
        }

        #endregion

        #region Selection

        public virtual void BeginSelection() { selectionCount++; }
        public virtual void EndSelection()
        {
            if (selectionCount > 0) selectionCount--;
            if (selectionCount == 0 && selectionPending) { selectionPending = false; OnDataController_SelectionChanged(this, new SelectionChangedEventArgs()); }
        }

        protected internal virtual void OnDataController_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (selectionCount > 0) { selectionPending = true; return; }
            RaiseSelectionChanged(e);
            Invalidate();
        }

        protected virtual void RaiseSelectionChanged(SelectionChangedEventArgs e) { if (SelectionChanged != null) SelectionChanged(this, e); }

        internal void SetSelectedCore(int rowHandle, bool selected, object info)
        {
            if (!IsValidRowHandle(rowHandle)) return;
            int src = rows[rowHandle];
            bool was = selection.ContainsKey(src);
            if (selected) selection[src] = info as GridRowSelectionInfo; else selection.Remove(src);
            if (was != selected || info != null) OnDataController_SelectionChanged(this, new SelectionChangedEventArgs(selected ? CollectionChangeAction.Add : CollectionChangeAction.Remove, rowHandle));
        }

        public void SelectRow(int rowHandle)
        {
            if (!IsMultiSelect) { FocusedRowHandle = rowHandle; return; }
            if (IsValidRowHandle(rowHandle) && !selection.ContainsKey(rows[rowHandle])) SetSelectedCore(rowHandle, true, null);
        }

        public void UnselectRow(int rowHandle) { if (IsMultiSelect && IsValidRowHandle(rowHandle) && selection.ContainsKey(rows[rowHandle])) SetSelectedCore(rowHandle, false, null); }

        public void SelectRange(int startRowHandle, int endRowHandle)
        {
            if (!IsMultiSelect) { FocusedRowHandle = endRowHandle; return; }
            BeginSelection();
            try { for (int h = Math.Min(startRowHandle, endRowHandle); h <= Math.Max(startRowHandle, endRowHandle); h++) SelectRow(h); }
            finally { EndSelection(); }
        }

        public void SelectRows(int startRowHandle, int endRowHandle) { SelectRange(startRowHandle, endRowHandle); }

        public virtual void SelectAll()
        {
            if (!IsMultiSelect) return;
            BeginSelection();
            try { for (int h = 0; h < rows.Count; h++) SelectRow(h); }
            finally { EndSelection(); }
        }

        public void ClearSelection()
        {
            if (selection.Count == 0) return;
            ClearSelectionCore();
            OnDataController_SelectionChanged(this, new SelectionChangedEventArgs(CollectionChangeAction.Refresh, GridControl.InvalidRowHandle));
        }

        protected internal virtual void ClearSelectionCore() { selection.Clear(); }

        public bool IsRowSelected(int rowHandle)
        {
            if (!IsMultiSelect) return rowHandle == focusedRowHandle && IsValidRowHandle(rowHandle);
            return IsValidRowHandle(rowHandle) && selection.ContainsKey(rows[rowHandle]);
        }

        public int[] GetSelectedRows()
        {
            if (!IsMultiSelect) return IsValidRowHandle(focusedRowHandle) ? new[] { focusedRowHandle } : new int[0];
            if (selection.Count == 0) return new int[0];
            var result = new List<int>();
            for (int h = 0; h < rows.Count; h++) if (selection.ContainsKey(rows[h])) result.Add(h);
            return result.ToArray();
        }

        public int SelectedRowsCount { get { return GetSelectedRows().Length; } }

        public GridRowSelectionInfo GetSelectionInfo(int rowHandle)
        {
            GridRowSelectionInfo info;
            return IsValidRowHandle(rowHandle) && selection.TryGetValue(rows[rowHandle], out info) ? info : null;
        }

        public GridCell[] GetSelectedCells()
        {
            var cells = new List<GridCell>();
            foreach (int h in GetSelectedRows())
            {
                GridRowSelectionInfo info = GetSelectionInfo(h);
                foreach (GridColumn c in (IEnumerable<GridColumn>)info ?? visibleColumns) cells.Add(new GridCell(h, c));
            }
            return cells.ToArray();
        }

        public GridColumn[] GetSelectedCells(int rowHandle)
        {
            if (!IsRowSelected(rowHandle)) return new GridColumn[0];
            GridRowSelectionInfo info = GetSelectionInfo(rowHandle);
            return (info != null ? (IEnumerable<GridColumn>)info : visibleColumns).ToArray();
        }

        #endregion

        #region Layout

        public void SaveLayoutToStream(Stream stream)
        {
            var settings = new XmlWriterSettings { CloseOutput = false, Indent = false };
            using (XmlWriter w = XmlWriter.Create(stream, settings))
            {
                w.WriteStartElement("View");
                w.WriteAttributeString("Filter", ActiveFilterString);
                foreach (GridColumn c in Columns)
                {
                    w.WriteStartElement("Column");
                    w.WriteAttributeString("Name", c.Name ?? string.Empty);
                    w.WriteAttributeString("FieldName", c.FieldName ?? string.Empty);
                    w.WriteAttributeString("VisibleIndex", c.VisibleIndex.ToString(CultureInfo.InvariantCulture));
                    w.WriteAttributeString("Width", c.Width.ToString(CultureInfo.InvariantCulture));
                    w.WriteAttributeString("SortOrder", c.SortOrder.ToString());
                    w.WriteAttributeString("SortIndex", c.SortIndex.ToString(CultureInfo.InvariantCulture));
                    w.WriteAttributeString("Fixed", c.Fixed.ToString());
                    w.WriteEndElement();
                }
                w.WriteEndElement();
            }
        }

        public void RestoreLayoutFromStream(Stream stream)
        {
            var buffer = new MemoryStream();
            stream.CopyTo(buffer);
            byte[] bytes = buffer.ToArray();
            int length = bytes.Length;
            while (length > 0 && bytes[length - 1] == 0) length--;
            var doc = new XmlDocument();
            try { doc.Load(new MemoryStream(bytes, 0, length)); } catch (XmlException) { return; }
            if (doc.DocumentElement == null) return;
            BeginColumnsUpdate();
            BeginSort();
            foreach (XmlElement e in doc.DocumentElement.SelectNodes("Column"))
            {
                GridColumn c = Columns.ColumnByName(e.GetAttribute("Name"));
                if (c == null && e.GetAttribute("Name").Length == 0) c = Columns.ColumnByFieldName(e.GetAttribute("FieldName"));
                if (c == null) continue;
                c.visibleIndex = int.Parse(e.GetAttribute("VisibleIndex"), CultureInfo.InvariantCulture);
                c.Width = int.Parse(e.GetAttribute("Width"), CultureInfo.InvariantCulture);
                c.SortIndex = int.Parse(e.GetAttribute("SortIndex"), CultureInfo.InvariantCulture);
                c.SetSortOrderCore((ColumnSortOrder)Enum.Parse(typeof(ColumnSortOrder), e.GetAttribute("SortOrder")));
                c.Fixed = (FixedStyle)Enum.Parse(typeof(FixedStyle), e.GetAttribute("Fixed"));
            }
            EndSort();
            EndColumnsUpdate();
            string filter = doc.DocumentElement.GetAttribute("Filter");
            ActiveFilterString = filter;
        }


        #endregion
    }

    public partial class ViewDataController
    {
        internal ViewDataController(ColumnView view) { Selection = new ViewSelectionController(view); }
        public ViewSelectionController Selection { get; private set; }
    }

    public partial class ViewSelectionController
    {
        private readonly ColumnView view;
        internal ViewSelectionController(ColumnView view) { this.view = view; }
        public void SetSelected(int controllerRow, bool selected) { view.SetSelectedCore(controllerRow, selected, null); }
        public void SetSelected(int controllerRow, bool selected, object selectedObject) { view.SetSelectedCore(controllerRow, selected, selectedObject); }
        public int Count { get { return view.SelectedRowsCount; } }
    }
}
