/*
 * Extends the DevExpress GridView with multi-row selection defaults, mouse range selection done as
 * one batch that repaints only the rows whose selection changed, and a few event gates.
 * BeginSelection and EndSelection bracket each batch and toggle the public EnableSelectionChanged
 * flag, and VisualSelectRowsCore calls them around its clear-and-select steps. RefreshData sets
 * isRefreshingData so that RaiseEndSorting stays silent while the base refresh runs. The
 * SortByColumn pair replaces any existing sort with a sort on one column.
 */
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System.Collections;

namespace VeldaBex.Concert.AutoPosition.UI.Controls
{
    public class DevGridView : GridView
    {
        /// <summary>
        /// True only while the base call inside RefreshData runs; RaiseEndSorting reads it.
        /// </summary>
        private bool isRefreshingData;
        private bool _IsMouseSelection = false;
        private bool IsMouseSelection
        {
            get
            {
                lock (this)
                {
                    return this._IsMouseSelection;
                }
            }
            set
            {
                lock (this)
                {
                    this._IsMouseSelection = value;
                }
            }
        }

        private bool _EnableSelectionChanged = false;
        /// <summary>
        /// The constructor and EndSelection set this to true and BeginSelection sets it to false,
        /// so outside code reading it can tell that a selection batch is in progress.
        /// </summary>
        public bool EnableSelectionChanged
        {
            get
            {
                lock(this)
                {
                    return this._EnableSelectionChanged;
                }
            }
            set
            {
                lock(this)
                {
                    this._EnableSelectionChanged = value;
                }
            }
        }

        /// <summary>
        /// Gates RaiseRowCountChanged and starts as true.
        /// </summary>
        private bool rowCountChangedEnabled = true;

        private object _RowCountChangedEnabledChanged = new object();

        public DevGridView()
            : base()
        {
            this.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.OptionsSelection.MultiSelect = true;

            this.OptionsView.ShowGroupPanel = false;
            this.OptionsMenu.EnableColumnMenu = false;

            // The focused row uses the selected-row back color, so focus does not look different
            // from selection.
            this.Appearance.FocusedRow.BackColor = this.Appearance.SelectedRow.BackColor;

            this.EnableSelectionChanged = true;
        }

        public override void BeginSelection()
        {
            this.EnableSelectionChanged = false;
            base.BeginSelection();
        }

        public override void EndSelection()
        {
            this.EnableSelectionChanged = true;
            base.EndSelection();
        }


        /// <summary>
        /// Cell deselection works per row: removing any one cell clears the selection of the whole
        /// row.
        /// </summary>
        public override void UnselectCell(int rowHandle, GridColumn column)
        {
            this.UnselectRow(rowHandle);
        }

        public override void RefreshData()
        {
            // The finally block resets the flag even if the base refresh throws, so later sort-end
            // notifications are not suppressed for good. The lock only excludes other code that
            // locks on this same view.
            lock(this)
            {
                try
                {
                    this.isRefreshingData = true;

                    base.RefreshData();
                }
                finally
                {
                    this.isRefreshingData = false;
                }
            }

        }

        protected override void SetCellSelection(int rowHandle, GridRowSelectionInfo info)
        {
            // A null info means all visible columns.
            if (info == null)
            {
                info = new GridRowSelectionInfo();
                info.AddRange(this.VisibleColumns);
            }
            GridRowSelectionInfo current = this.GetSelectionInfo(rowHandle);
            // Only the counts of selected columns are compared. If the row already holds A,B and
            // info holds B,C, both counts are 2, so the stored selection is kept and only the
            // selection-changed handler runs, with an Add action for the row.
            if (current == null || current.Count != info.Count)
            {
                this.DataController.Selection.SetSelected(rowHandle, true, info);
            }
            else
            {
                this.OnDataController_SelectionChanged(this, new DevExpress.Data.SelectionChangedEventArgs(System.ComponentModel.CollectionChangeAction.Add, rowHandle));
            }
        }

        protected override void VisualSelectRowsCore(GridCell start, GridCell end, bool controlPressed, bool cells)
        {
            if (!this.IsMultiSelect) return;
            if (!this.IsValidRowHandle(start.RowHandle))
                return;
            // Holds the selection state of the visible rows before the change. It stays null when
            // no row info is laid out, and then every row is repainted at the end.
            bool[] visibleRows = null;
            GridSelectionBounds newBounds = this.SelectionBounds;
            IEnumerable rows = this.ViewInfo.RowsInfo;
            if (rows != null && this.ViewInfo.RowsInfo.Count > 0)
            {
                visibleRows = GetVisibleSelectionInfo();
            }
            this.BeginSelection();
            try
            {
                // Without Ctrl the new range replaces the old selection; with Ctrl it is added to
                // it.
                if (!controlPressed)
                    ClearSelectionCore();
                SelectRow(start.RowHandle);
                SelectRange(start.RowHandle, end.RowHandle);
            }
            finally
            {
                this.EndSelection();
            }
            if (visibleRows != null)
                InvalidateVisibleSelectionChanges(visibleRows);
            else
                InvalidateRows();
        }

        protected override void RaiseRowCountChanged()
        {
            if (this.rowCountChangedEnabled == true)
            {
                base.RaiseRowCountChanged();
            }
        }

        /// <summary>
        /// Skipped during RefreshData so that a refresh does not report a sort end.
        /// </summary>
        protected override void RaiseEndSorting()
        {
            if (this.isRefreshingData)
            {
                return;
            }
            base.RaiseEndSorting();
        }

        /// <summary>
        /// Matches FieldName with an ordinal, case-sensitive comparison and sorts by the first
        /// match only. Does nothing when no column matches.
        /// </summary>
        public void SortByColumn(string name, SortOrders order)
        {
            foreach (GridColumn column in this.Columns)
            {
                if (string.Equals(column.FieldName, name))
                {
                    this.SortByColumn(column, order);
                    break;
                }
            }
        }

        /// <summary>
        /// Clears every existing sort first, so the result is a sort on one column. The SortOrders
        /// value is cast to ColumnSortOrder by its number, so the two enums must keep matching
        /// values.
        /// </summary>
        public void SortByColumn(GridColumn column, SortOrders order)
        {
            this.SortInfo.ClearSorting();
            column.SortOrder = (DevExpress.Data.ColumnSortOrder)order;
        }

        /// <summary>
        /// Entry i records whether ViewInfo.RowsInfo[i], the i-th laid-out row, is selected.
        /// </summary>
        private bool[] GetVisibleSelectionInfo()
        {
            bool[] result = new bool[this.ViewInfo.RowsInfo.Count];
            for (int i = 0; i < this.ViewInfo.RowsInfo.Count; i++)
            {
                GridRowInfo info = this.ViewInfo.RowsInfo[i];
                result[i] = this.IsRowSelected(info.RowHandle);
            }
            return result;
        }
        
        private void InvalidateVisibleSelectionChanges(bool[] prevRows)
        {
            bool[] cur = GetVisibleSelectionInfo();
            // Rows are compared by on-screen position, up to the shorter of the two snapshots. For
            // example, before [T,F,F] and after [T,T,F] repaints only position 1. In cell-select
            // mode position 0 is repainted too, because its selected cells may have changed while
            // the row stayed selected.
            int count = Math.Min(cur.Length, prevRows.Length);
            for (int i = 0; i < count; i++)
            {
                if (cur[i] != prevRows[i] || (this.IsCellSelect && prevRows[i]))
                    this.InvalidateRow(ViewInfo.RowsInfo[i].RowHandle);
            }
        }
    }
}
