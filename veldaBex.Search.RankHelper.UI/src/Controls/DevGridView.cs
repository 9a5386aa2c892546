/*
 * Extends the DevExpress GridView with default options set in the constructor, row-level unselect
 * for cells, and range selection wrapped in BeginSelection/EndSelection, which switch
 * EnableSelectionChanged off and back on. RefreshData raises isRefreshingData under the instance
 * lock so that RaiseEndSorting is skipped while a refresh runs, and rowCountChangedEnabled gates
 * RaiseRowCountChanged. VisualSelectRowsCore takes a snapshot of the visible rows' selection
 * before changing it and afterwards repaints only the rows whose state differs.
 */
using System.Drawing;
using System.Runtime.CompilerServices;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System.ComponentModel;
using System;

/// <summary>
/// Grid表格的自定义扩展方法
/// </summary>
namespace veldaBex.Search.RankHelper.UI.Controls {
    public partial class DevGridView : GridView {

        /// <summary>
        /// True only while base.RefreshData runs, so that RaiseEndSorting can skip the end-sorting
        /// event a refresh causes.
        /// </summary>
        private bool isRefreshingData = false;       

        /// <summary>
        /// 是否是鼠标选择
        /// </summary>
        private bool IsMouseSelection {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set;
        }
        /// <summary>
        /// 是否允许选择改变的批处理代码执行
        /// </summary>
        public bool EnableSelectionChanged {
            // Synchronized instance accessors take the lock on this, the same lock RefreshData
            // holds, so reading the flag waits while a refresh runs on another thread.
            [MethodImpl(MethodImplOptions.Synchronized)]
            get;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set;
        }

        /// <summary>
        /// Starts true; while it is false, RaiseRowCountChanged does not raise the base event.
        /// </summary>
        private bool rowCountChangedEnabled = true;
        private object ek_RowCountChangedEnabledChanged = new object();

        public DevGridView()
            : base() {
            //grid表格的默认设置
            this.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.OptionsSelection.MultiSelect = true;
            this.OptionsView.ShowGroupPanel = false;
            this.OptionsMenu.EnableColumnMenu = false;
            // The focused row uses the selected-row back colour, so focus does not look different
            // from selection.
            this.Appearance.FocusedRow.BackColor = this.Appearance.SelectedRow.BackColor;
            this.EnableSelectionChanged = true;
        }

        public override void BeginSelection() {
            // This is a flag, not a counter: after nested BeginSelection calls, the first
            // EndSelection turns it back on.
            this.EnableSelectionChanged = false;
            base.BeginSelection();
        }


        public override void EndSelection() {
            this.EnableSelectionChanged = true;
            base.EndSelection();
        }

        public override void UnselectCell(int rowHandle, GridColumn column) {
            // Unselecting any cell removes the whole row from the selection, so a single cell
            // cannot be deselected on its own.
            this.UnselectRow(rowHandle);
        }

        public override void RefreshData() {         
            lock (this) {
                try {
                    isRefreshingData = true;
                    base.RefreshData();
                }
                finally {
                    // Resetting in finally keeps RaiseEndSorting from staying suppressed if
                    // base.RefreshData throws.
                    isRefreshingData = false;
                }
            }           
        }

        /// <summary>
        /// 获取或设置某行的列选择
        /// </summary>
      
        protected override void SetCellSelection(int rowHandle, GridRowSelectionInfo info){           
            //如果没有指定获取所有列
            if (info == null) {
                // A null info means the whole visible row; with 5 visible columns, all 5 are
                // selected.
                info = new GridRowSelectionInfo();
                info.AddRange(this.VisibleColumns);
            }

            GridRowSelectionInfo cellInfo = GetSelectionInfo(rowHandle);

            // Only the column counts are compared, not which columns they are: stored 3 against
            // requested 5 updates the data controller, while 5 against 5 skips SetSelected and
            // only raises an Add selection-changed notification for the row.
            if (cellInfo == null || cellInfo.Count != info.Count) {
                this.DataController.Selection.SetSelected(rowHandle, true, info);
            }
            else {
                OnDataController_SelectionChanged(this, new DevExpress.Data.SelectionChangedEventArgs(System.ComponentModel.CollectionChangeAction.Add, rowHandle));
            }
        }

        /// <summary>
        /// 选中指定的范围
        /// </summary>
        protected override void VisualSelectRowsCore(GridCell start, GridCell end, bool controlPressed, bool cells) {
            //如果不是如使用多选属性，直接返回
            if (!IsMultiSelect) {
                return;
            }
            if (!IsValidRowHandle(start.RowHandle)) {
                return;
            }

            bool[] prevRows = null;
            Rectangle prevBounds = SelectionBounds;

            if (ViewInfo.RowsInfo != null && ViewInfo.RowsInfo.Count > 0) {
                // The snapshot is taken only when rows are laid out; otherwise the code falls back
                // to repainting all rows.
                prevRows = GetVisibleSelectionInfo();
            }
            BeginSelection();
            try {

                // Without Ctrl the new range replaces the existing selection; with Ctrl it is
                // added to it.
                if (!controlPressed) {
                    ClearSelectionCore();
                }
                SelectRow(start.RowHandle);
                SelectRange(start.RowHandle, end.RowHandle);
            }
            finally {
                // Finally makes sure selection handling is re-enabled even if selecting throws.
                EndSelection();
            }

            if (prevRows != null)
                InvalidateVisibleSelectionChanges(prevRows);
            else
                this.InvalidateRows();
        }

        /// <summary>
        /// 如果没有禁止行数量事件，那么就会触发指定的Grid表格行数量更改事件
        /// </summary>
        protected override void RaiseRowCountChanged() {
            //如果允许激发，那么就执行
            if (this.rowCountChangedEnabled) {
                base.RaiseRowCountChanged();
            }
        }

        /// <summary>
        /// 如果正在刷新数据，那么就不必要在执行结束排序的方法
        /// </summary>
        protected override void RaiseEndSorting() {
            if (!isRefreshingData) {
                base.RaiseEndSorting();
            }
        }

        /// <summary>
        /// 按照某个列进行排序
        /// </summary>
        public void SortByColumn(string name, SortOrders order) {
            foreach (GridColumn column in this.Columns) {

                // The match is exact and case-sensitive on FieldName; the first match wins, and if
                // no column matches, sorting is left unchanged.
                if (string.Equals(column.FieldName,name)) {
                    SortByColumn(column, order);
                    return;
                }
            }
        }

        /// <summary>
        /// 按照某个列进行排序
        /// </summary>
        public void SortByColumn(GridColumn column, SortOrders order) {
            // Clearing first means the given column becomes the only sort key.
            this.SortInfo.ClearSorting();
            // The cast maps by numeric value, so SortOrders members must have the same numbers as
            // ColumnSortOrder.
            column.SortOrder = (DevExpress.Data.ColumnSortOrder)order;
        }

        private bool[] GetVisibleSelectionInfo() {
            // Entries are indexed by on-screen row position, not by row handle.
            bool[] rows = new bool[ViewInfo.RowsInfo.Count];
            for (int i = 0; i < ViewInfo.RowsInfo.Count; i++) {
                GridRowInfo rowInfo = ViewInfo.RowsInfo[i];
                rows[i] = IsRowSelected(rowInfo.RowHandle);
            }
            return rows;
        }

        private void InvalidateVisibleSelectionChanges(bool[] prevRows) {
            bool[] rows = GetVisibleSelectionInfo();
            // Only the overlapping positions are compared; with 20 rows before and 18 after, the
            // first 18 are checked.
            int minLength = Math.Min(rows.Length, prevRows.Length);
            for (int i = 0; i < minLength; i++) {
                // In cell-select mode, a row that was selected is repainted even if it is still
                // selected, because its selected cells may have changed.
                if (rows[i] != prevRows[i] || (IsCellSelect && prevRows[i])) {
                    this.InvalidateRow(ViewInfo.RowsInfo[i].RowHandle);
                }
            }
        }
    }
}
