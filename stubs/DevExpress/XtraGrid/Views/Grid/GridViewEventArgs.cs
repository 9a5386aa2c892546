// Stand-in for DevExpress XtraGrid GridView events (commercial, not available): event argument, handler and option enum types of the grid view.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum DrawFocusRectStyle { None, CellFocus, RowFocus, RowFullFocus }
    public enum GridMultiSelectMode { RowSelect, CellSelect, CheckBoxRowSelect }
    public enum GroupFooterShowMode { Hidden, VisibleIfExpanded, VisibleAlways }
    public enum NewItemRowPosition { None, Top, Bottom }
    public enum RowVisibleState { Hidden, Visible, Partially }
    [Flags] public enum ScrollStyleFlags { None = 0, LiveVertScroll = 1, LiveHorzScroll = 2 }
    public enum GridMenuType { User, Summary, Column, Group, Row }

    public partial class FilterItem
    {
        public FilterItem(string text, object value) { Text = text; Value = value; }
        public string Text { get; set; }
        public object Value { get; set; }
        public override string ToString() { return Text; }
    }

    public partial class CustomRowCellEditEventArgs : EventArgs
    {
        public CustomRowCellEditEventArgs(int rowHandle, GridColumn column, RepositoryItem repositoryItem) { RowHandle = rowHandle; Column = column; RepositoryItem = repositoryItem; }
        public int RowHandle { get; private set; }
        public GridColumn Column { get; private set; }
        public RepositoryItem RepositoryItem { get; set; }
    }
    public delegate void CustomRowCellEditEventHandler(object sender, CustomRowCellEditEventArgs e);

    public partial class FilterPopupListBoxEventArgs : EventArgs
    {
        public FilterPopupListBoxEventArgs(GridColumn column, RepositoryItemComboBox comboBox) { Column = column; ComboBox = comboBox; }
        public GridColumn Column { get; private set; }
        public RepositoryItemComboBox ComboBox { get; private set; }
    }
    public delegate void FilterPopupListBoxEventHandler(object sender, FilterPopupListBoxEventArgs e);

    public partial class FilterPopupCheckedListBoxEventArgs : EventArgs
    {
        public FilterPopupCheckedListBoxEventArgs(GridColumn column, RepositoryItemCheckedComboBoxEdit checkedComboBox) { Column = column; CheckedComboBox = checkedComboBox; }
        public GridColumn Column { get; private set; }
        public RepositoryItemCheckedComboBoxEdit CheckedComboBox { get; private set; }
    }
    public delegate void FilterPopupCheckedListBoxEventHandler(object sender, FilterPopupCheckedListBoxEventArgs e);

    public partial class FooterCellInfoArgs
    {
        public string DisplayText { get; set; }
        public object Value { get; set; }
    }

    public partial class FooterCellCustomDrawEventArgs : CustomDrawEventArgs
    {
        public FooterCellCustomDrawEventArgs(GraphicsCache cache, Rectangle bounds, AppearanceObject appearance, GridColumn column, FooterCellInfoArgs info) : base(cache, bounds, appearance) { Column = column; Info = info; }
        public GridColumn Column { get; private set; }
        public FooterCellInfoArgs Info { get; private set; }
    }
    public delegate void FooterCellCustomDrawEventHandler(object sender, FooterCellCustomDrawEventArgs e);

    public partial class PopupMenuShowingEventArgs : EventArgs
    {
        public PopupMenuShowingEventArgs(GridMenuType menuType, GridViewMenu menu, GridHitInfo hitInfo, Point point) { MenuType = menuType; Menu = menu; HitInfo = hitInfo; Point = point; Allow = true; }
        public GridMenuType MenuType { get; private set; }
        public GridViewMenu Menu { get; set; }
        public GridHitInfo HitInfo { get; private set; }
        public Point Point { get; private set; }
        public bool Allow { get; set; }
    }
    public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);

    public partial class RowClickEventArgs : MouseEventArgs
    {
        public RowClickEventArgs(MouseEventArgs me, int rowHandle) : base(me.Button, me.Clicks, me.X, me.Y, me.Delta) { RowHandle = rowHandle; }
        public int RowHandle { get; private set; }
        public bool Handled { get; set; }
    }
    public delegate void RowClickEventHandler(object sender, RowClickEventArgs e);

    public partial class RowCellClickEventArgs : MouseEventArgs
    {
        public RowCellClickEventArgs(MouseEventArgs me, int rowHandle, GridColumn column, object cellValue) : base(me.Button, me.Clicks, me.X, me.Y, me.Delta) { RowHandle = rowHandle; Column = column; CellValue = cellValue; }
        public int RowHandle { get; private set; }
        public GridColumn Column { get; private set; }
        public object CellValue { get; private set; }
        public bool Handled { get; set; }
    }
    public delegate void RowCellClickEventHandler(object sender, RowCellClickEventArgs e);

    public partial class RowCellStyleEventArgs : EventArgs
    {
        public RowCellStyleEventArgs(int rowHandle, GridColumn column, GridRowCellState state, AppearanceObject appearance) { RowHandle = rowHandle; Column = column; State = state; Appearance = appearance; }
        public int RowHandle { get; private set; }
        public GridColumn Column { get; private set; }
        public GridRowCellState State { get; private set; }
        public AppearanceObject Appearance { get; private set; }
        public object CellValue { get; internal set; }
    }
    public delegate void RowCellStyleEventHandler(object sender, RowCellStyleEventArgs e);

    public partial class RowStyleEventArgs : EventArgs
    {
        public RowStyleEventArgs(int rowHandle, GridRowCellState state, AppearanceObject appearance) { RowHandle = rowHandle; State = state; Appearance = appearance; }
        public int RowHandle { get; private set; }
        public GridRowCellState State { get; private set; }
        public AppearanceObject Appearance { get; private set; }
        public bool HighPriority { get; set; }
    }
    public delegate void RowStyleEventHandler(object sender, RowStyleEventArgs e);

    public partial class RowIndicatorCustomDrawEventArgs : CustomDrawEventArgs
    {
        public RowIndicatorCustomDrawEventArgs(GraphicsCache cache, Rectangle bounds, AppearanceObject appearance, int rowHandle, IndicatorKind kind) : base(cache, bounds, appearance) { RowHandle = rowHandle; Info = new IndicatorObjectInfoArgs { Bounds = bounds, Kind = kind, RowHandle = rowHandle }; }
        public int RowHandle { get; private set; }
        public IndicatorObjectInfoArgs Info { get; private set; }
    }
    public delegate void RowIndicatorCustomDrawEventHandler(object sender, RowIndicatorCustomDrawEventArgs e);

    public partial class IndicatorObjectInfoArgs
    {
        public Rectangle Bounds { get; set; }
        public IndicatorKind Kind { get; set; }
        public int RowHandle { get; set; }
        public string DisplayText { get; set; }
    }
}
