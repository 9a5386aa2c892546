// Stand-in for DevExpress XtraGrid GridView view info (commercial, not available): hit-test results and the rows on screen, read from the DataGridView.
using System.Collections.Generic;
using System.Drawing;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public enum GridHitTest { None, Column, ColumnEdge, ColumnFilterButton, ColumnPanel, RowCell, RowIndicator, RowGroupButton, Row, RowPreview, EmptyRow, Footer, GroupPanel, VScrollBar, HScrollBar }

    public partial class GridHitInfo
    {
        public GridHitInfo() { RowHandle = GridControl.InvalidRowHandle; }
        public GridHitTest HitTest { get; internal set; }
        public int RowHandle { get; internal set; }
        public GridColumn Column { get; internal set; }
        public Point HitPoint { get; internal set; }
        public bool InRow { get { return HitTest == GridHitTest.RowCell || HitTest == GridHitTest.RowIndicator || HitTest == GridHitTest.Row; } }
        public bool InRowCell { get { return HitTest == GridHitTest.RowCell; } }
        public bool InColumn { get { return HitTest == GridHitTest.Column; } }
        public bool InColumnPanel { get { return HitTest == GridHitTest.Column || HitTest == GridHitTest.ColumnPanel; } }
        public bool InGroupRow { get { return false; } }
        public bool IsValid { get { return HitTest != GridHitTest.None; } }
    }

    public partial class GridRowInfo
    {
        internal GridRowInfo(int rowHandle, Rectangle bounds) { RowHandle = rowHandle; Bounds = bounds; }
        public int RowHandle { get; private set; }
        public Rectangle Bounds { get; private set; }
    }

    public partial class GridGroupRowInfo : GridRowInfo
    {
        internal GridGroupRowInfo(int rowHandle, Rectangle bounds) : base(rowHandle, bounds) { }
        public object EditValue { get; set; }
        public string GroupText { get; set; }
    }

    public partial class GridSelectionBounds
    {
        public Rectangle Bounds { get; internal set; }
        public static implicit operator Rectangle(GridSelectionBounds bounds) { return bounds == null ? Rectangle.Empty : bounds.Bounds; }
    }

    public partial class GridViewRects
    {
        public Rectangle Rows { get; internal set; }
        public Rectangle ColumnPanel { get; internal set; }
        public Rectangle Footer { get; internal set; }
    }

    public partial class GridViewInfo
    {
        private readonly GridView view;
        internal GridViewInfo(GridView view) { this.view = view; }

        public GridViewRects ViewRects
        {
            get
            {
                var rects = new GridViewRects();
                if (view.GridControl == null) return rects;
                var grid = view.GridControl.Grid;
                int top = grid.ColumnHeadersVisible ? grid.ColumnHeadersHeight : 0;
                rects.ColumnPanel = new Rectangle(0, 0, grid.ClientSize.Width, top);
                rects.Rows = new Rectangle(0, top, grid.ClientSize.Width, grid.ClientSize.Height - top);
                return rects;
            }
        }

        public List<GridRowInfo> RowsInfo
        {
            get
            {
                var result = new List<GridRowInfo>();
                if (view.GridControl == null) return result;
                var grid = view.GridControl.Grid;
                int first = grid.FirstDisplayedScrollingRowIndex;
                if (first < 0) return result;
                int count = grid.DisplayedRowCount(true);
                for (int i = first; i < first + count && i < grid.RowCount; i++)
                    result.Add(new GridRowInfo(i, grid.GetRowDisplayRectangle(i, false)));
                return result;
            }
        }
    }
}
