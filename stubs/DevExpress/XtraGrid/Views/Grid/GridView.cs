// Stand-in for DevExpress XtraGrid GridView (commercial, not available): the tabular view, drawn by its GridControl's DataGridView.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridView : ColumnView
    {
        private int rowHeight = -1;

        public GridView()
        {
            OptionsView = new GridOptionsView();
            OptionsBehavior = new GridOptionsBehavior();
            OptionsCustomization = new GridOptionsCustomization();
            OptionsDetail = new GridOptionsDetail();
            OptionsFilter = new GridOptionsFilter();
            OptionsFind = new GridOptionsFind();
            OptionsHint = new GridOptionsHint();
            OptionsLayout = new GridOptionsLayout();
            OptionsMenu = new GridOptionsMenu();
            OptionsSelection = new GridOptionsSelection();
            Appearance = new GridViewAppearances();
            AppearancePrint = new GridViewPrintAppearances();
            GroupSummary = new GridGroupSummaryItemCollection();
            ViewInfo = new GridViewInfo(this);
            FocusRectStyle = DrawFocusRectStyle.CellFocus;
            GroupFormat = "{0}: [#image]{1} {2}";
            HorzScrollVisibility = VertScrollVisibility = ScrollVisibility.Auto;
        }

        public GridView(GridControl ownerGrid) : this() { GridControl = ownerGrid; }

        public GridOptionsView OptionsView { get; private set; }
        public GridOptionsBehavior OptionsBehavior { get; private set; }
        public GridOptionsCustomization OptionsCustomization { get; private set; }
        public GridOptionsDetail OptionsDetail { get; private set; }
        public GridOptionsFilter OptionsFilter { get; private set; }
        public GridOptionsFind OptionsFind { get; private set; }
        public GridOptionsHint OptionsHint { get; private set; }
        public GridOptionsLayout OptionsLayout { get; private set; }
        public GridOptionsMenu OptionsMenu { get; private set; }
        public GridOptionsSelection OptionsSelection { get; private set; }
        public GridViewAppearances Appearance { get; private set; }
        public GridViewPrintAppearances AppearancePrint { get; private set; }
        public GridGroupSummaryItemCollection GroupSummary { get; private set; }
        public GridViewInfo ViewInfo { get; private set; }
        public DrawFocusRectStyle FocusRectStyle { get; set; }
        public string GroupFormat { get; set; }
        public GroupFooterShowMode GroupFooterShowMode { get; set; }
        public int ColumnPanelRowHeight { get; set; }
        public int DetailHeight { get; set; }
        public int FixedLineWidth { get; set; }
        public int GroupRowHeight { get; set; }
        public int IndicatorWidth { get; set; }
        public string NewItemRowText { get; set; }
        public ScrollVisibility HorzScrollVisibility { get; set; }
        public ScrollVisibility VertScrollVisibility { get; set; }
        public ScrollStyleFlags ScrollStyle { get; set; }
        public ShowButtonModeEnum ShowButtonMode { get; set; }
        public GridSelectionBounds SelectionBounds { get { return new GridSelectionBounds(); } }

        public int RowHeight
        {
            get { return rowHeight; }
            set { rowHeight = value; if (GridControl != null && GridControl.MainView == this) GridControl.Grid.ApplyViewOptions(); }
        }

        public override bool IsMultiSelect { get { return OptionsSelection.MultiSelect; } }
        public bool IsCellSelect { get { return OptionsSelection.MultiSelect && OptionsSelection.MultiSelectMode == GridMultiSelectMode.CellSelect; } }
        internal override string FindFilterColumns { get { return OptionsFind.FindFilterColumns; } }

        public int TopRowIndex
        {
            get { return GridControl == null ? 0 : Math.Max(0, GridControl.Grid.FirstDisplayedScrollingRowIndex); }
            set { if (GridControl != null && value >= 0 && value < GridControl.Grid.RowCount) GridControl.Grid.FirstDisplayedScrollingRowIndex = value; }
        }

        public event RowCellCustomDrawEventHandler CustomDrawCell;
        public event CustomDrawEventHandler CustomDrawEmptyForeground;
        public event FooterCellCustomDrawEventHandler CustomDrawFooterCell;
        public event RowObjectCustomDrawEventHandler CustomDrawGroupRow;
        public event RowIndicatorCustomDrawEventHandler CustomDrawRowIndicator; // declared, not raised
        public event CustomRowCellEditEventHandler CustomRowCellEditForEditing;
        public event RowAllowEventHandler GroupRowCollapsing;
        public event PopupMenuShowingEventHandler PopupMenuShowing;
        public event RowCellClickEventHandler RowCellClick;
        public event RowClickEventHandler RowClick;
        public event RowCellStyleEventHandler RowCellStyle;
        public event RowStyleEventHandler RowStyle;
        public event FilterPopupListBoxEventHandler ShowFilterPopupListBox;
        public event FilterPopupCheckedListBoxEventHandler ShowFilterPopupCheckedListBox;
        public event DragObjectOverEventHandler DragObjectOver;

        public GridHitInfo CalcHitInfo(Point pt)
        {
            var info = new GridHitInfo { HitPoint = pt };
            if (GridControl == null) return info;
            DataGridView grid = GridControl.Grid;
            Point p = grid.PointToClient(GridControl.PointToScreen(pt));
            DataGridView.HitTestInfo hit = grid.HitTest(p.X, p.Y);
            GridColumn column = hit.ColumnIndex >= 0 && hit.ColumnIndex < grid.Columns.Count ? grid.Columns[hit.ColumnIndex].Tag as GridColumn : null;
            switch (hit.Type)
            {
                case DataGridViewHitTestType.Cell:
                    info.HitTest = GridHitTest.RowCell; info.RowHandle = hit.RowIndex; info.Column = column; break;
                case DataGridViewHitTestType.ColumnHeader:
                    info.HitTest = GridHitTest.Column; info.Column = column; break;
                case DataGridViewHitTestType.RowHeader:
                    info.HitTest = GridHitTest.RowIndicator; info.RowHandle = hit.RowIndex; break;
                case DataGridViewHitTestType.TopLeftHeader:
                    info.HitTest = GridHitTest.ColumnPanel; break;
                default:
                    info.HitTest = grid.ClientRectangle.Contains(p) ? GridHitTest.EmptyRow : GridHitTest.None; break;
            }
            return info;
        }

        public GridHitInfo CalcHitInfo(int x, int y) { return CalcHitInfo(new Point(x, y)); }

        public GridViewInfo GetViewInfo() { return ViewInfo; }

        public RowVisibleState IsRowVisible(int rowHandle)
        {
            if (GridControl == null || !IsValidRowHandle(rowHandle) || rowHandle >= GridControl.Grid.RowCount) return RowVisibleState.Hidden;
            DataGridView grid = GridControl.Grid;
            int first = grid.FirstDisplayedScrollingRowIndex;
            if (first < 0 || rowHandle < first) return RowVisibleState.Hidden;
            int full = grid.DisplayedRowCount(false), part = grid.DisplayedRowCount(true);
            if (rowHandle < first + full) return RowVisibleState.Visible;
            return rowHandle < first + part ? RowVisibleState.Partially : RowVisibleState.Hidden;
        }

        public void MakeRowVisible(int rowHandle) { MakeRowVisible(rowHandle, false); }
        public void MakeRowVisible(int rowHandle, bool invalidate)
        {
            if (GridControl == null || !IsValidRowHandle(rowHandle) || rowHandle >= GridControl.Grid.RowCount) return;
            if (IsRowVisible(rowHandle) != RowVisibleState.Visible)
            {
                DataGridView grid = GridControl.Grid;
                int full = Math.Max(1, grid.DisplayedRowCount(false));
                grid.FirstDisplayedScrollingRowIndex = rowHandle < grid.FirstDisplayedScrollingRowIndex ? rowHandle : Math.Max(0, rowHandle - full + 1);
            }
        }

        public Rectangle GetCellDisplayRectangle(int rowHandle, GridColumn column) { return GridControl == null ? Rectangle.Empty : GridControl.Grid.GetCellBounds(rowHandle, column); }

        public void ExpandAllGroups() { }
        public void ClearGrouping() { foreach (GridColumn c in Columns) c.GroupIndex = -1; }

        public virtual void SelectCell(int rowHandle, GridColumn column)
        {
            if (!IsCellSelect) { SelectRow(rowHandle); return; }
            GridRowSelectionInfo info = GetSelectionInfo(rowHandle) ?? new GridRowSelectionInfo();
            if (!info.Contains(column)) info.Add(column);
            SetCellSelection(rowHandle, info);
        }

        public virtual void UnselectCell(int rowHandle, GridColumn column)
        {
            GridRowSelectionInfo info = GetSelectionInfo(rowHandle);
            if (info == null) { UnselectRow(rowHandle); return; }
            info.Remove(column);
            if (info.Count == 0) UnselectRow(rowHandle); else SetCellSelection(rowHandle, info);
        }

        protected virtual void SetCellSelection(int rowHandle, GridRowSelectionInfo info) { DataController.Selection.SetSelected(rowHandle, true, info); }

        protected virtual void VisualSelectRowsCore(GridCell start, GridCell end, bool controlPressed, bool cells)
        {
            if (!IsMultiSelect) return;
            BeginSelection();
            try
            {
                if (!controlPressed) ClearSelectionCore();
                SelectRange(start.RowHandle, end.RowHandle);
            }
            finally { EndSelection(); }
        }

        internal void VisualSelectRows(int startRowHandle, int endRowHandle, bool controlPressed)
        {
            VisualSelectRowsCore(new GridCell(startRowHandle, FocusedColumn), new GridCell(endRowHandle, FocusedColumn), controlPressed, IsCellSelect);
        }

        protected virtual void RaisePopupMenuShowing(PopupMenuShowingEventArgs e) { if (PopupMenuShowing != null) PopupMenuShowing(this, e); }
        protected virtual void RaiseRowCellClick(RowCellClickEventArgs e) { if (RowCellClick != null) RowCellClick(this, e); }
        protected virtual void RaiseRowClick(RowClickEventArgs e) { if (RowClick != null) RowClick(this, e); }

        internal void DoPopupMenuShowing(PopupMenuShowingEventArgs e) { RaisePopupMenuShowing(e); }
        internal void DoRowCellClick(RowCellClickEventArgs e) { RaiseRowCellClick(e); }
        internal void DoRowClick(RowClickEventArgs e) { RaiseRowClick(e); }

        internal void DoShowFilterPopupListBox(FilterPopupListBoxEventArgs e) { if (ShowFilterPopupListBox != null) ShowFilterPopupListBox(this, e); }
        internal void DoShowFilterPopupCheckedListBox(FilterPopupCheckedListBoxEventArgs e) { if (ShowFilterPopupCheckedListBox != null) ShowFilterPopupCheckedListBox(this, e); }

        internal bool HasCustomDrawCell { get { return CustomDrawCell != null; } }
        internal void DoCustomDrawCell(RowCellCustomDrawEventArgs e) { if (CustomDrawCell != null) CustomDrawCell(this, e); }
        internal void DoCustomDrawEmptyForeground(CustomDrawEventArgs e) { if (CustomDrawEmptyForeground != null) CustomDrawEmptyForeground(this, e); }
        internal bool HasCustomDrawEmptyForeground { get { return CustomDrawEmptyForeground != null; } }
        internal void DoCustomDrawFooterCell(FooterCellCustomDrawEventArgs e) { if (CustomDrawFooterCell != null) CustomDrawFooterCell(this, e); }
        internal void DoRowCellStyle(RowCellStyleEventArgs e) { if (RowCellStyle != null) RowCellStyle(this, e); }
        internal void DoRowStyle(RowStyleEventArgs e) { if (RowStyle != null) RowStyle(this, e); }
        internal bool HasRowStyles { get { return RowCellStyle != null || RowStyle != null; } }

        internal bool CanEditColumn(GridColumn column)
        {
            return OptionsBehavior.Editable && !OptionsBehavior.ReadOnly && column.OptionsColumn.AllowEdit && !column.OptionsColumn.ReadOnly;
        }

        internal bool CanSortColumn(GridColumn column)
        {
            return column.OptionsColumn.AllowSort == DefaultBoolean.True || (column.OptionsColumn.AllowSort == DefaultBoolean.Default && OptionsCustomization.AllowSort);
        }

        internal override void OnColumnLayoutChanged()
        {
            base.OnColumnLayoutChanged();
        }
    }
}
