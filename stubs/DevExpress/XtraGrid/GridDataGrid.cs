// Stand-in for DevExpress XtraGrid drawing (commercial, not available): the DataGridView in virtual mode that shows a GridView's rows, and its footer.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid
{
    internal partial class GridDataGrid : DataGridView
    {
        private readonly GridControl owner;
        private List<GridColumn> shown = new List<GridColumn>();
        private bool syncing, mouseSelecting;
        private int anchorRow = -1;

        public GridDataGrid(GridControl owner)
        {
            this.owner = owner;
            VirtualMode = true;
            AutoGenerateColumns = false;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            AllowUserToResizeRows = false;
            MultiSelect = false;
            SelectionMode = DataGridViewSelectionMode.CellSelect;
            EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2;
            BackgroundColor = SystemColors.Window;
            BorderStyle = BorderStyle.None;
            RowHeadersWidth = 24;
            RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            ShowCellErrors = true;
            DoubleBuffered = true;
        }

        private GridView View { get { return owner.MainView as GridView; } }

        internal GridColumn ColumnAt(int index) { return index >= 0 && index < shown.Count ? shown[index] : null; }

        public void Rebuild()
        {
            GridView view = View;
            syncing = true;
            try
            {
                if (IsCurrentCellInEditMode) CancelEdit();
                RowCount = 0;
                Columns.Clear();
                shown = view == null ? new List<GridColumn>() : view.VisibleColumns.ToList();
                bool frozen = true;
                foreach (GridColumn c in shown)
                {
                    DataGridViewColumn col;
                    if (IsCheckColumn(view, c)) col = new DataGridViewCheckBoxColumn { ThreeState = false };
                    else if (c.ColumnEdit is RepositoryItemPictureEdit) col = new DataGridViewImageColumn { ImageLayout = DataGridViewImageCellLayout.Zoom };
                    else if (c.ColumnEdit is RepositoryItemComboBox && view.CanEditColumn(c) && ((RepositoryItemComboBox)c.ColumnEdit).TextEditStyle != DevExpress.XtraEditors.Controls.TextEditStyles.Standard) col = CreateComboColumn((RepositoryItemComboBox)c.ColumnEdit);
                    else col = new DataGridViewTextBoxColumn();
                    col.Name = c.Name;
                    col.HeaderText = c.OptionsColumn.ShowCaption ? c.GetCaption() : string.Empty;
                    col.ToolTipText = c.ToolTip ?? string.Empty;
                    col.Tag = c;
                    col.SortMode = DataGridViewColumnSortMode.Programmatic;
                    col.ReadOnly = !view.CanEditColumn(c);
                    col.MinimumWidth = Math.Max(2, c.MinWidth);
                    col.Width = Math.Max(col.MinimumWidth, c.Width);
                    col.FillWeight = Math.Max(1, Math.Min(c.Width, 1000));
                    col.Resizable = c.OptionsColumn.AllowSize && !c.OptionsColumn.FixedWidth ? DataGridViewTriState.True : DataGridViewTriState.False;
                    frozen = frozen && c.Fixed == FixedStyle.Left;
                    Columns.Add(col);
                    col.Frozen = frozen;
                }
                ApplyViewOptions();
            }
            finally { syncing = false; }
            OnDataChanged();
            UpdateSortGlyphs();
        }

        private static DataGridViewComboBoxColumn CreateComboColumn(RepositoryItemComboBox item)
        {
            // Mono's combo cell maps no value to a display text, so its cells hold the display texts.
            var col = new DataGridViewComboBoxColumn { DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing, ValueType = typeof(string) };
            RepositoryItemImageComboBox imageCombo = item as RepositoryItemImageComboBox;
            if (imageCombo != null) foreach (var ci in imageCombo.Items) col.Items.Add(ci.Description ?? string.Empty);
            else foreach (object o in item.Items) col.Items.Add(Convert.ToString(o));
            return col;
        }

        private static bool IsCheckColumn(GridView view, GridColumn c)
        {
            if (c.ColumnEdit != null) return c.ColumnEdit is RepositoryItemCheckEdit;
            Type t = view.GetColumnType(c);
            return t == typeof(bool) || t == typeof(bool?);
        }

        public void ApplyViewOptions()
        {
            GridView view = View;
            if (view == null) return;
            ColumnHeadersVisible = view.OptionsView.ShowColumnHeaders;
            RowHeadersVisible = view.OptionsView.ShowIndicator;
            AllowUserToOrderColumns = view.OptionsCustomization.AllowColumnMoving;
            AllowUserToResizeColumns = view.OptionsCustomization.AllowColumnResizing;
            AutoSizeColumnsMode = view.OptionsView.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
            CellBorderStyle = view.OptionsView.ShowHorzLines && view.OptionsView.ShowVertLines ? DataGridViewCellBorderStyle.Single
                : view.OptionsView.ShowHorzLines ? DataGridViewCellBorderStyle.SingleHorizontal
                : view.OptionsView.ShowVertLines ? DataGridViewCellBorderStyle.SingleVertical : DataGridViewCellBorderStyle.None;
            if (view.RowHeight > 0) RowTemplate.Height = view.RowHeight;
            ScrollBars = view.HorzScrollVisibility == ScrollVisibility.Never && view.VertScrollVisibility == ScrollVisibility.Never ? ScrollBars.None
                : view.HorzScrollVisibility == ScrollVisibility.Never ? ScrollBars.Vertical
                : view.VertScrollVisibility == ScrollVisibility.Never ? ScrollBars.Horizontal : ScrollBars.Both;
            if (!view.Appearance.Empty.BackColor.IsEmpty) BackgroundColor = view.Appearance.Empty.BackColor;
            owner.Footer.Visible = view.OptionsView.ShowFooter;
            foreach (DataGridViewColumn col in Columns)
            {
                GridColumn c = col.Tag as GridColumn;
                if (c != null) col.ReadOnly = !view.CanEditColumn(c);
            }
        }

        public void OnDataChanged()
        {
            GridView view = View;
            syncing = true;
            try
            {
                if (IsCurrentCellInEditMode) CancelEdit();
                int count = view == null || Columns.Count == 0 ? 0 : view.RowCount;
                if (RowCount != count)
                {
                    if (count < RowCount) CurrentCell = null;
                    RowCount = count;
                }
            }
            finally { syncing = false; }
            ApplyViewOptions();
            SyncCurrentCell();
            Invalidate();
            owner.Footer.Invalidate();
        }

        public void SyncCurrentCell()
        {
            GridView view = View;
            if (view == null || syncing) return;
            syncing = true;
            try
            {
                int row = view.FocusedRowHandle;
                if (row < 0 || row >= RowCount || Columns.Count == 0) { if (CurrentCell != null) CurrentCell = null; return; }
                int col = view.FocusedColumn != null ? shown.IndexOf(view.FocusedColumn) : -1;
                if (col < 0 || !Columns[col].Visible) col = CurrentCell != null ? CurrentCell.ColumnIndex : FirstDisplayedScrollingColumnIndex;
                if (col < 0) col = 0;
                if (CurrentCell == null || CurrentCell.RowIndex != row || CurrentCell.ColumnIndex != col) CurrentCell = this[col, row];
            }
            catch (InvalidOperationException) { }
            finally { syncing = false; }
        }

        public void UpdateSortGlyphs()
        {
            foreach (DataGridViewColumn col in Columns)
            {
                GridColumn c = col.Tag as GridColumn;
                if (c == null) continue;
                col.HeaderCell.SortGlyphDirection = c.SortOrder == ColumnSortOrder.Ascending ? SortOrder.Ascending : c.SortOrder == ColumnSortOrder.Descending ? SortOrder.Descending : SortOrder.None;
            }
        }

        public void UpdateColumnWidth(GridColumn column)
        {
            int i = shown.IndexOf(column);
            if (i < 0 || syncing) return;
            syncing = true;
            try { Columns[i].Width = Math.Max(Columns[i].MinimumWidth, column.Width); Columns[i].FillWeight = Math.Max(1, Math.Min(column.Width, 1000)); }
            finally { syncing = false; }
        }

        public Rectangle GetCellBounds(int rowHandle, GridColumn column)
        {
            int i = shown.IndexOf(column);
            if (i < 0 || rowHandle < 0 || rowHandle >= RowCount) return Rectangle.Empty;
            Rectangle r = GetCellDisplayRectangle(i, rowHandle, false);
            return owner.RectangleToClient(RectangleToScreen(r));
        }

        internal AppearanceObject GetCellAppearance(GridView view, int row, GridColumn column, DataGridViewCellStyle baseStyle)
        {
            var app = new AppearanceObject { BackColor = baseStyle.BackColor, ForeColor = baseStyle.ForeColor, Font = baseStyle.Font ?? Font };
            Merge(app, view.Appearance.Row);
            if (view.OptionsView.EnableAppearanceEvenRow && row % 2 == 0) Merge(app, view.Appearance.EvenRow);
            if (column != null) Merge(app, column.AppearanceCell);
            GridRowCellState state = GridRowCellState.Default;
            if (view.IsRowSelected(row)) { state |= GridRowCellState.Selected; Merge(app, view.Appearance.SelectedRow); }
            if (row == view.FocusedRowHandle && view.OptionsSelection.EnableAppearanceFocusedRow) { state |= GridRowCellState.Focused; Merge(app, view.Appearance.FocusedRow); }
            if (row == view.FocusedRowHandle && column != null && column == view.FocusedColumn && view.OptionsSelection.EnableAppearanceFocusedCell) { state |= GridRowCellState.FocusedCell; Merge(app, view.Appearance.FocusedCell); }
            if (view.HasRowStyles)
            {
                view.DoRowStyle(new RowStyleEventArgs(row, state, app));
                if (column != null) view.DoRowCellStyle(new RowCellStyleEventArgs(row, column, state, app) { CellValue = view.GetRowCellValue(row, column) });
            }
            return app;
        }

        private static void Merge(AppearanceObject target, AppearanceObject source)
        {
            if (!source.BackColor.IsEmpty) target.BackColor = source.BackColor;
            if (!source.ForeColor.IsEmpty) target.ForeColor = source.ForeColor;
            if (source.Options.UseFont) target.Font = source.Font;
            if (source.Options.UseTextOptions) target.TextOptions.HAlignment = source.TextOptions.HAlignment;
            if (source.Options.UseTextOptions) target.TextOptions.VAlignment = source.TextOptions.VAlignment;
        }

        protected override void OnCellValueNeeded(DataGridViewCellValueEventArgs e)
        {
            base.OnCellValueNeeded(e);
            GridView view = View;
            GridColumn c = ColumnAt(e.ColumnIndex);
            if (view == null || c == null || !view.IsValidRowHandle(e.RowIndex)) return;
            object value = view.GetRowCellValue(e.RowIndex, c);
            if (Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn) e.Value = value is bool ? value : (object)(value != null && value != DBNull.Value && Convert.ToBoolean(value));
            else if (Columns[e.ColumnIndex] is DataGridViewImageColumn) e.Value = value as Image;
            else e.Value = view.GetRowCellDisplayText(e.RowIndex, c);
        }

        protected override void OnCellValuePushed(DataGridViewCellValueEventArgs e)
        {
            base.OnCellValuePushed(e);
            GridView view = View;
            GridColumn c = ColumnAt(e.ColumnIndex);
            if (view == null || c == null) return;
            object value = e.Value;
            RepositoryItemImageComboBox imageCombo = c.ColumnEdit as RepositoryItemImageComboBox;
            if (imageCombo != null && Columns[e.ColumnIndex] is DataGridViewComboBoxColumn) value = imageCombo.Items.Where(ci => (ci.Description ?? string.Empty) == Convert.ToString(value)).Select(ci => ci.Value).FirstOrDefault() ?? value;
            string error;
            if (!view.RaiseValidatingEditor(ref value, out error)) return;
            if (c.ColumnEdit != null)
            {
                var validating = new System.ComponentModel.CancelEventArgs();
                c.ColumnEdit.RaiseValidating((object)view.ActiveEditor ?? c.ColumnEdit, validating);
                if (validating.Cancel) return;
            }
            try
            {
                view.SetRowCellValue(e.RowIndex, c, value);
                RepositoryItemCheckEdit check = c.ColumnEdit as RepositoryItemCheckEdit;
                if (check != null) { check.RaiseCheckedChanged(check, EventArgs.Empty); check.RaiseCheckStateChanged(check, EventArgs.Empty); }
                else if (c.ColumnEdit != null) c.ColumnEdit.RaiseEditValueChanged(c.ColumnEdit, EventArgs.Empty);
            }
            catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is ArgumentException || ex is OverflowException || ex is NotSupportedException)
            {
                MessageBox.Show(this, ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        protected override void OnCellBeginEdit(DataGridViewCellCancelEventArgs e)
        {
            GridView view = View;
            if (view != null && !view.RaiseShowingEditor()) { e.Cancel = true; return; }
            base.OnCellBeginEdit(e);
        }

        protected override void OnEditingControlShowing(DataGridViewEditingControlShowingEventArgs e)
        {
            base.OnEditingControlShowing(e);
            GridView view = View;
            GridColumn c = CurrentCell == null ? null : ColumnAt(CurrentCell.ColumnIndex);
            if (view == null || c == null) return;
            if (e.Control is TextBox)
            {
                object raw = view.GetRowCellValue(CurrentCell.RowIndex, c);
                if (raw != null && raw != DBNull.Value && !(c.ColumnEdit is RepositoryItemImageComboBox)) e.Control.Text = Convert.ToString(raw);
            }
            view.RaiseShownEditor();
        }

        protected override void OnCurrentCellDirtyStateChanged(EventArgs e)
        {
            base.OnCurrentCellDirtyStateChanged(e);
            if (IsCurrentCellDirty && CurrentCell is DataGridViewCheckBoxCell) CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            base.OnCellFormatting(e);
            GridView view = View;
            if (view == null || e.RowIndex < 0 || !view.IsValidRowHandle(e.RowIndex)) return;
            GridColumn c = ColumnAt(e.ColumnIndex);
            AppearanceObject app = GetCellAppearance(view, e.RowIndex, c, e.CellStyle);
            e.CellStyle.BackColor = e.CellStyle.SelectionBackColor = app.BackColor.IsEmpty ? SystemColors.Window : app.BackColor;
            e.CellStyle.ForeColor = e.CellStyle.SelectionForeColor = app.ForeColor.IsEmpty ? SystemColors.ControlText : app.ForeColor;
            e.CellStyle.Font = app.Font;
            HorzAlignment h = app.TextOptions.HAlignment;
            if (h == HorzAlignment.Default && c != null && CriteriaIsNumeric(view.GetColumnType(c))) h = HorzAlignment.Far;
            e.CellStyle.Alignment = h == HorzAlignment.Far ? DataGridViewContentAlignment.MiddleRight : h == HorzAlignment.Center ? DataGridViewContentAlignment.MiddleCenter : DataGridViewContentAlignment.MiddleLeft;
        }

        private static bool CriteriaIsNumeric(Type t)
        {
            t = Nullable.GetUnderlyingType(t) ?? t;
            return t == typeof(int) || t == typeof(long) || t == typeof(decimal) || t == typeof(double) || t == typeof(float) || t == typeof(short);
        }

        protected override void OnCellErrorTextNeeded(DataGridViewCellErrorTextNeededEventArgs e)
        {
            base.OnCellErrorTextNeeded(e);
            GridView view = View;
            if (view != null && e.RowIndex == view.FocusedRowHandle) e.ErrorText = view.GetColumnError(ColumnAt(e.ColumnIndex));
        }

        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            base.OnCellPainting(e);
            GridView view = View;
            if (view == null || e.Handled) return;
            if (e.RowIndex < 0 && e.ColumnIndex >= 0)
            {
                GridColumn hc = ColumnAt(e.ColumnIndex);
                if (hc == null || !GridFilterPopup.CanFilter(view, hc)) return;
                e.Paint(e.ClipBounds, DataGridViewPaintParts.All);
                int x = e.CellBounds.Right - GridFilterPopup.ButtonWidth, y = e.CellBounds.Top + e.CellBounds.Height / 2 - 2;
                Brush glyph = ReferenceEquals(hc.FilterInfo.FilterCriteria, null) ? Brushes.Gray : Brushes.Blue;
                e.Graphics.FillPolygon(glyph, new[] { new Point(x + 2, y), new Point(x + 10, y), new Point(x + 6, y + 5) });
                e.Handled = true;
                return;
            }
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
            GridColumn c = ColumnAt(e.ColumnIndex);
            if (!view.HasCustomDrawCell || c == null || !view.IsValidRowHandle(e.RowIndex)) return;
            using (var cache = new GraphicsCache(e.Graphics))
            {
                var app = new AppearanceObject { BackColor = e.CellStyle.BackColor, ForeColor = e.CellStyle.ForeColor, Font = e.CellStyle.Font };
                app.TextOptions.HAlignment = e.CellStyle.Alignment == DataGridViewContentAlignment.MiddleRight ? HorzAlignment.Far : e.CellStyle.Alignment == DataGridViewContentAlignment.MiddleCenter ? HorzAlignment.Center : HorzAlignment.Near;
                string text = Convert.ToString(e.FormattedValue);
                var args = new RowCellCustomDrawEventArgs(cache, e.CellBounds, app, e.RowIndex, c, view.GetRowCellValue(e.RowIndex, c), text);
                view.DoCustomDrawCell(args);
                if (args.Handled) { e.Handled = true; return; }
                if (args.DisplayText != text || !IsSame(app, e.CellStyle))
                {
                    e.PaintBackground(e.ClipBounds, false);
                    e.Graphics.FillRectangle(cache.GetSolidBrush(app.BackColor), Rectangle.Inflate(e.CellBounds, -1, -1));
                    Rectangle r = new Rectangle(e.CellBounds.X + 2, e.CellBounds.Y, e.CellBounds.Width - 4, e.CellBounds.Height);
                    app.DrawString(cache, args.DisplayText, r);
                    e.Handled = true;
                }
            }
        }

        private static bool IsSame(AppearanceObject app, DataGridViewCellStyle style)
        {
            return app.BackColor == style.BackColor && app.ForeColor == style.ForeColor && Equals(app.Font, style.Font);
        }

        protected override void OnColumnHeaderMouseClick(DataGridViewCellMouseEventArgs e)
        {
            base.OnColumnHeaderMouseClick(e);
            GridView view = View;
            GridColumn c = ColumnAt(e.ColumnIndex);
            if (view == null || c == null || e.Button != MouseButtons.Left) return;
            Rectangle header = GetCellDisplayRectangle(e.ColumnIndex, -1, false);
            if (GridFilterPopup.CanFilter(view, c) && e.X >= header.Width - GridFilterPopup.ButtonWidth - 2) { GridFilterPopup.Show(view, c, this, header); return; }
            if (!view.CanSortColumn(c)) return;
            ColumnSortOrder next = c.SortOrder == ColumnSortOrder.Ascending ? ColumnSortOrder.Descending : ColumnSortOrder.Ascending;
            view.BeginSort();
            try
            {
                if ((ModifierKeys & Keys.Control) != Keys.Control) view.ClearSorting();
                c.SortOrder = next;
            }
            finally { view.EndSort(); }
        }

        protected override void OnColumnDisplayIndexChanged(DataGridViewColumnEventArgs e)
        {
            base.OnColumnDisplayIndexChanged(e);
            GridColumn c = e.Column.Tag as GridColumn;
            if (syncing || c == null || View == null) return;
            syncing = true;
            try { c.VisibleIndex = e.Column.DisplayIndex; }
            finally { syncing = false; }
        }

        protected override void OnColumnWidthChanged(DataGridViewColumnEventArgs e)
        {
            base.OnColumnWidthChanged(e);
            GridColumn c = e.Column.Tag as GridColumn;
            if (!syncing && c != null) { syncing = true; try { c.Width = e.Column.Width; } finally { syncing = false; } }
            owner.Footer.Invalidate();
        }

        protected override void OnCurrentCellChanged(EventArgs e)
        {
            base.OnCurrentCellChanged(e);
            GridView view = View;
            if (syncing || view == null || CurrentCell == null) return;
            if (!ContainsFocus && !mouseSelecting)
            {
                if (IsHandleCreated && CurrentCell.RowIndex != view.FocusedRowHandle) BeginInvoke(new MethodInvoker(SyncCurrentCell));
                return;
            }
            int row = CurrentCell.RowIndex;
            bool rowChanged = row != view.FocusedRowHandle;
            syncing = true;
            try
            {
                view.FocusedColumn = ColumnAt(CurrentCell.ColumnIndex);
                view.FocusedRowHandle = row;
            }
            finally { syncing = false; }
            if (view.FocusedRowHandle != row) { SyncCurrentCell(); return; }
            if (rowChanged && !mouseSelecting && view.IsMultiSelect)
            {
                Keys mods = ModifierKeys;
                if ((mods & Keys.Shift) == Keys.Shift && anchorRow >= 0) view.VisualSelectRows(anchorRow, row, (mods & Keys.Control) == Keys.Control);
                else if ((mods & Keys.Control) != Keys.Control) { SelectOnly(view, row); anchorRow = row; }
            }
            Invalidate();
        }

        private static void SelectOnly(GridView view, int row)
        {
            view.BeginSelection();
            try { view.ClearSelection(); view.SelectRow(row); }
            finally { view.EndSelection(); }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            GridView view = View;
            if (view != null) view.RaiseMouseDown(ToOwner(e));
            HitTestInfo hit = HitTest(e.X, e.Y);
            mouseSelecting = true;
            try { base.OnMouseDown(e); }
            finally { mouseSelecting = false; }
            if (view == null || !view.IsMultiSelect || hit.RowIndex < 0 || !view.IsValidRowHandle(hit.RowIndex)) return;
            if (hit.Type != DataGridViewHitTestType.Cell && hit.Type != DataGridViewHitTestType.RowHeader) return;
            int row = hit.RowIndex;
            Keys mods = ModifierKeys;
            if (e.Button == MouseButtons.Left && (mods & Keys.Control) == Keys.Control && (mods & Keys.Shift) != Keys.Shift)
            {
                if (view.IsRowSelected(row)) view.UnselectRow(row); else view.SelectRow(row);
                anchorRow = row;
            }
            else if (e.Button == MouseButtons.Left && (mods & Keys.Shift) == Keys.Shift && anchorRow >= 0)
                view.VisualSelectRows(anchorRow, row, (mods & Keys.Control) == Keys.Control);
            else if (e.Button == MouseButtons.Left || !view.IsRowSelected(row)) { SelectOnly(view, row); anchorRow = row; }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            GridView view = View;
            if (view == null) return;
            view.RaiseMouseUp(ToOwner(e));
            if (e.Button == MouseButtons.Right) ShowMenu(view, e.Location);
        }

        private void ShowMenu(GridView view, Point location)
        {
            Point p = owner.PointToClient(PointToScreen(location));
            GridHitInfo hit = view.CalcHitInfo(p);
            GridMenuType type = hit.InColumnPanel ? GridMenuType.Column : hit.InRow ? GridMenuType.Row : GridMenuType.User;
            GridViewMenu menu = null;
            if (type == GridMenuType.Column && view.OptionsMenu.EnableColumnMenu) menu = new GridViewColumnMenu(view) { Column = hit.Column };
            var args = new PopupMenuShowingEventArgs(type, menu, hit, p);
            view.DoPopupMenuShowing(args);
            if (args.Allow && args.Menu != null && args.Menu.Items.Count > 0) args.Menu.Show(this, location);
        }

        protected override void OnMouseMove(MouseEventArgs e) { base.OnMouseMove(e); if (View != null) View.RaiseMouseMove(ToOwner(e)); }
        protected override void OnMouseLeave(EventArgs e) { base.OnMouseLeave(e); if (View != null) View.RaiseMouseLeave(e); }
        protected override void OnClick(EventArgs e) { base.OnClick(e); if (View != null) View.RaiseClick(e); }
        protected override void OnDoubleClick(EventArgs e) { base.OnDoubleClick(e); if (View != null) View.RaiseDoubleClick(e is MouseEventArgs ? ToOwner((MouseEventArgs)e) : e); }
        protected override void OnKeyDown(KeyEventArgs e) { if (View != null) View.RaiseKeyDown(e); if (!e.Handled) base.OnKeyDown(e); }
        protected override void OnKeyUp(KeyEventArgs e) { if (View != null) View.RaiseKeyUp(e); if (!e.Handled) base.OnKeyUp(e); }
        protected override void OnKeyPress(KeyPressEventArgs e) { if (View != null) View.RaiseKeyPress(e); if (!e.Handled) base.OnKeyPress(e); }
        protected override void OnLostFocus(EventArgs e) { base.OnLostFocus(e); if (View != null) View.RaiseLostFocus(e); }

        protected override void OnCellMouseClick(DataGridViewCellMouseEventArgs e)
        {
            base.OnCellMouseClick(e);
            RaiseCellClick(e, 1);
            GridColumn c = ColumnAt(e.ColumnIndex);
            if (e.Button == MouseButtons.Left && e.RowIndex >= 0 && c != null && c.ColumnEdit != null && !(c.ColumnEdit is RepositoryItemCheckEdit))
                c.ColumnEdit.RaiseClick(c.ColumnEdit, EventArgs.Empty);
        }

        protected override void OnCellMouseDoubleClick(DataGridViewCellMouseEventArgs e)
        {
            base.OnCellMouseDoubleClick(e);
            RaiseCellClick(e, 2);
        }

        private void RaiseCellClick(DataGridViewCellMouseEventArgs e, int clicks)
        {
            GridView view = View;
            if (view == null || e.RowIndex < 0 || !view.IsValidRowHandle(e.RowIndex)) return;
            Rectangle cell = GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
            Point p = owner.PointToClient(PointToScreen(new Point(cell.X + e.X, cell.Y + e.Y)));
            var me = new MouseEventArgs(e.Button, clicks, p.X, p.Y, 0);
            GridColumn c = ColumnAt(e.ColumnIndex);
            if (c != null) view.DoRowCellClick(new RowCellClickEventArgs(me, e.RowIndex, c, view.GetRowCellValue(e.RowIndex, c)));
            view.DoRowClick(new RowClickEventArgs(me, e.RowIndex));
        }

        protected override void OnScroll(ScrollEventArgs e)
        {
            base.OnScroll(e);
            owner.Footer.Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            GridView view = View;
            if (view == null || !view.HasCustomDrawEmptyForeground || view.RowCount > 0) return;
            int top = ColumnHeadersVisible ? ColumnHeadersHeight : 0;
            using (var cache = new GraphicsCache(e.Graphics))
                view.DoCustomDrawEmptyForeground(new CustomDrawEventArgs(cache, new Rectangle(0, top, ClientSize.Width, ClientSize.Height - top), new AppearanceObject()));
        }


        // Mono's grid rebinds on a new binding context (first asked for by a combo editor) and drops the current cell; this grid binds no data source.
        protected override void OnBindingContextChanged(EventArgs e) { if (DataSource != null) base.OnBindingContextChanged(e); }

        protected override void OnDataError(bool displayErrorDialogIfNoHandler, DataGridViewDataErrorEventArgs e)
        {
            e.ThrowException = false;
        }

        private MouseEventArgs ToOwner(MouseEventArgs e)
        {
            Point p = owner.PointToClient(PointToScreen(e.Location));
            return new MouseEventArgs(e.Button, e.Clicks, p.X, p.Y, e.Delta);
        }
    }

    internal partial class GridFooterPanel : Panel
    {
        private readonly GridControl owner;

        public GridFooterPanel(GridControl owner) { this.owner = owner; Height = 22; DoubleBuffered = true; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            GridView view = owner.MainView as GridView;
            GridDataGrid grid = owner.Grid;
            if (view == null) return;
            using (var cache = new GraphicsCache(e.Graphics))
            {
                for (int i = 0; i < grid.Columns.Count; i++)
                {
                    GridColumn c = grid.ColumnAt(i);
                    Rectangle r = grid.GetColumnDisplayRectangle(i, false);
                    if (c == null || r.Width <= 0) continue;
                    Rectangle bounds = new Rectangle(r.X, 1, r.Width, Height - 2);
                    string text = c.Summary.Count == 0 ? string.Empty : string.Join(" ", c.Summary.Select(s => s.SummaryText));
                    var app = new AppearanceObject { ForeColor = view.Appearance.FooterPanel.ForeColor, Font = Font };
                    app.TextOptions.HAlignment = view.Appearance.FooterPanel.TextOptions.HAlignment == HorzAlignment.Default ? HorzAlignment.Far : view.Appearance.FooterPanel.TextOptions.HAlignment;
                    var args = new FooterCellCustomDrawEventArgs(cache, bounds, app, c, new FooterCellInfoArgs { DisplayText = text, Value = c.Summary.Count == 0 ? null : c.Summary[0].SummaryValue });
                    view.DoCustomDrawFooterCell(args);
                    if (args.Handled) continue;
                    e.Graphics.DrawRectangle(SystemPens.ControlDark, bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1);
                    app.DrawString(cache, args.Info.DisplayText, Rectangle.Inflate(bounds, -3, 0));
                }
            }
        }
    }
}
