// Stand-in for DevExpress XtraGrid base view events (commercial, not available): event argument and handler types of column views.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Base
{
    public enum ScrollVisibility { Never, Always, Auto }
    public enum ShowButtonModeEnum { Default, ShowAlways, ShowForFocusedRow, ShowForFocusedCell, ShowOnlyInEditor }
    public enum ShowFilterPanelMode { Default, ShowAlways, Never }
    public enum GridRowCellState { Default = 0, Dirty = 1, Focused = 2, Selected = 4, Pressed = 8, FocusedCell = 16, FocusedAndGridFocused = 32, GridFocused = 64, Even = 128, Odd = 256, Hot = 512 }

    public partial class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(int rowHandle, GridColumn column, object value) { RowHandle = rowHandle; Column = column; Value = value; }
        public int RowHandle { get; private set; }
        public GridColumn Column { get; private set; }
        public object Value { get; private set; }
    }
    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    public partial class CustomColumnDataEventArgs : EventArgs
    {
        public CustomColumnDataEventArgs(GridColumn column, int listSourceRowIndex, object value, bool isGet) { Column = column; ListSourceRowIndex = listSourceRowIndex; Value = value; IsGetData = isGet; }
        public GridColumn Column { get; private set; }
        public int ListSourceRowIndex { get; private set; }
        public object Row { get; internal set; }
        public bool IsGetData { get; private set; }
        public bool IsSetData { get { return !IsGetData; } }
        public object Value { get; set; }
    }
    public delegate void CustomColumnDataEventHandler(object sender, CustomColumnDataEventArgs e);

    public partial class CustomColumnDisplayTextEventArgs : EventArgs
    {
        public CustomColumnDisplayTextEventArgs(int rowHandle, GridColumn column, object value, string displayText, int listSourceRowIndex) { RowHandle = rowHandle; Column = column; Value = value; DisplayText = displayText; ListSourceRowIndex = listSourceRowIndex; }
        public int RowHandle { get; private set; }
        public int ListSourceRowIndex { get; private set; }
        public GridColumn Column { get; private set; }
        public object Value { get; private set; }
        public string DisplayText { get; set; }
    }
    public delegate void CustomColumnDisplayTextEventHandler(object sender, CustomColumnDisplayTextEventArgs e);

    public partial class CustomColumnSortEventArgs : EventArgs
    {
        public CustomColumnSortEventArgs(GridColumn column, object value1, object value2, object row1, object row2, int listIndex1, int listIndex2, ColumnSortOrder sortOrder) { Column = column; Value1 = value1; Value2 = value2; RowObject1 = row1; RowObject2 = row2; ListSourceRowIndex1 = listIndex1; ListSourceRowIndex2 = listIndex2; SortOrder = sortOrder; }
        public GridColumn Column { get; private set; }
        public object Value1 { get; private set; }
        public object Value2 { get; private set; }
        public object RowObject1 { get; private set; }
        public object RowObject2 { get; private set; }
        public int ListSourceRowIndex1 { get; private set; }
        public int ListSourceRowIndex2 { get; private set; }
        public ColumnSortOrder SortOrder { get; private set; }
        public int Result { get; set; }
        public bool Handled { get; set; }
    }
    public delegate void CustomColumnSortEventHandler(object sender, CustomColumnSortEventArgs e);

    public partial class CustomDrawEventArgs : EventArgs
    {
        public CustomDrawEventArgs(GraphicsCache cache, Rectangle bounds, AppearanceObject appearance) { Cache = cache; Bounds = bounds; Appearance = appearance; }
        public GraphicsCache Cache { get; private set; }
        public Graphics Graphics { get { return Cache.Graphics; } }
        public Rectangle Bounds { get; private set; }
        public AppearanceObject Appearance { get; private set; }
        public bool Handled { get; set; }
    }
    public delegate void CustomDrawEventHandler(object sender, CustomDrawEventArgs e);

    public partial class RowCellCustomDrawEventArgs : CustomDrawEventArgs
    {
        public RowCellCustomDrawEventArgs(GraphicsCache cache, Rectangle bounds, AppearanceObject appearance, int rowHandle, GridColumn column, object cellValue, string displayText) : base(cache, bounds, appearance) { RowHandle = rowHandle; Column = column; CellValue = cellValue; DisplayText = displayText; }
        public int RowHandle { get; private set; }
        public GridColumn Column { get; private set; }
        public object CellValue { get; private set; }
        public string DisplayText { get; set; }
    }
    public delegate void RowCellCustomDrawEventHandler(object sender, RowCellCustomDrawEventArgs e);

    public partial class RowObjectCustomDrawEventArgs : CustomDrawEventArgs
    {
        public RowObjectCustomDrawEventArgs(GraphicsCache cache, Rectangle bounds, AppearanceObject appearance, int rowHandle, object info) : base(cache, bounds, appearance) { RowHandle = rowHandle; Info = info; }
        public int RowHandle { get; private set; }
        public object Info { get; private set; }
    }
    public delegate void RowObjectCustomDrawEventHandler(object sender, RowObjectCustomDrawEventArgs e);

    public partial class DragObjectDropInfo
    {
        public int Index { get; set; }
        public bool Valid { get; set; }
    }

    public partial class DragObjectOverEventArgs : EventArgs
    {
        public DragObjectOverEventArgs(object dragObject, DragObjectDropInfo dropInfo) { DragObject = dragObject; DropInfo = dropInfo; }
        public object DragObject { get; private set; }
        public DragObjectDropInfo DropInfo { get; private set; }
    }
    public delegate void DragObjectOverEventHandler(object sender, DragObjectOverEventArgs e);

    public partial class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int prevFocusedRowHandle, int focusedRowHandle) { PrevFocusedRowHandle = prevFocusedRowHandle; FocusedRowHandle = focusedRowHandle; }
        public int PrevFocusedRowHandle { get; private set; }
        public int FocusedRowHandle { get; private set; }
    }
    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    public partial class GridCell
    {
        public GridCell(int rowHandle, GridColumn column) { RowHandle = rowHandle; Column = column; }
        public int RowHandle { get; private set; }
        public GridColumn Column { get; private set; }
    }

    public partial class GridRowSelectionInfo : List<GridColumn>
    {
        public GridRowSelectionInfo() { }
        public void AddRange(GridColumnReadOnlyCollection columns) { foreach (GridColumn c in columns) if (!Contains(c)) Add(c); }
    }

    public partial class InvalidRowExceptionEventArgs : EventArgs
    {
        public InvalidRowExceptionEventArgs(int rowHandle, object row, string errorText, Exception exception) { RowHandle = rowHandle; Row = row; ErrorText = errorText; Exception = exception; ExceptionMode = ExceptionMode.DisplayError; WindowCaption = "Error"; }
        public int RowHandle { get; private set; }
        public object Row { get; private set; }
        public string ErrorText { get; set; }
        public string WindowCaption { get; set; }
        public Exception Exception { get; private set; }
        public ExceptionMode ExceptionMode { get; set; }
    }
    public delegate void InvalidRowExceptionEventHandler(object sender, InvalidRowExceptionEventArgs e);

    public partial class RowAllowEventArgs : EventArgs
    {
        public RowAllowEventArgs(int rowHandle, bool allow) { RowHandle = rowHandle; Allow = allow; }
        public int RowHandle { get; private set; }
        public bool Allow { get; set; }
    }
    public delegate void RowAllowEventHandler(object sender, RowAllowEventArgs e);

    public partial class ValidateRowEventArgs : EventArgs
    {
        public ValidateRowEventArgs(int rowHandle, object row) { RowHandle = rowHandle; Row = row; Valid = true; }
        public int RowHandle { get; private set; }
        public object Row { get; private set; }
        public bool Valid { get; set; }
        public string ErrorText { get; set; }
    }
    public delegate void ValidateRowEventHandler(object sender, ValidateRowEventArgs e);
}
