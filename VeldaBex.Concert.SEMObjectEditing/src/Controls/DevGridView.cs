/*
 * Extends the DevExpress grid view with mouse-drag row selection, a rebuilt column header menu,
 * localized filter dropdown entries, a quoted find search, and gates that hold back selection,
 * filter, sorting and row count notifications. A left-button press records a start row. Each move
 * that reaches a new row reselects the range from that start. A pointer outside the rows scrolls
 * the view one row and starts timerSelector, and release stops the timer and clears the drag
 * state. Search and the layout reset clear raiseColumnFilterChangedEvent around their work,
 * RefreshData sets isRefreshingData, and the matching Raise overrides check these flags. When a
 * DevGridControl hosts the view, double clicks are forwarded to it, and selection and filter
 * events are held back while it reports IsUpdatingDataSource.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using VeldaBex.Concert.SEMObjectManagement;

using Timer = System.Windows.Forms.Timer;

namespace VeldaBex.Concert.SEMObjectEditing.Controls
{
    public class DevGridView : GridView
    {
        private static class Consts
        {
            /// <summary>
            /// AppendColumnVisibilityItems looks for a menu item with this caption to anchor the
            /// column list, and adds a blank anchor when none exists.
            /// </summary>
            public const string ColumnChooser = "Column Chooser";
        }

        /// <summary>
        /// Started by GetRowAt when a drag point misses the rows. It is stopped at the start of
        /// each drag move and on release.
        /// </summary>
        private Timer timerSelector = new Timer();
        /// <summary>
        /// Row handle where the current drag started. Any negative value, including -1 after
        /// release, makes MouseMove return at once.
        /// </summary>
        private int m_startRowHandle = -1;
        /// <summary>
        /// Last row the drag reached. MouseMove reselects only when the pointer reaches a different
        /// row, and the reset to -1 on release makes the first move of the next drag select.
        /// </summary>
        private int m_currentRowHandle = -1;
        private int StartRowHandle = -1;
        private int CurrentRowHandle = -1;
        /// <summary>
        /// Close mode recorded by the last filter dropdown CloseUp. It starts as Immediate, so the
        /// custom filter callback cannot fire before some dropdown has closed in Normal mode.
        /// </summary>
        private PopupCloseMode NowCloseMode = PopupCloseMode.Immediate;

        public DevGridView()
        {
            OptionsSelection.EnableAppearanceFocusedCell = false;
            OptionsView.ShowGroupPanel = false;
            IsAddedNewRow = false;

            shortcutMenu = new GridViewMenu(this);
            ShowFilterPopupListBox += DevGridView_ShowFilterPopupListBox;
            // The selected-row color is copied once, so the focused row looks selected; later
            // changes to the selected color are not carried over.
            Appearance.FocusedRow.BackColor = Appearance.SelectedRow.BackColor;
            // The backing field starts false, and while it is false RaiseSelectionChanged drops
            // every notification.
            EnableSelectionChanged = true;

            MouseDown += new MouseEventHandler(gridView_MouseDown);
            MouseUp += new MouseEventHandler(gridView_MouseUp);
            MouseMove += new MouseEventHandler(gridView_MouseMove);
        }

        /// <summary>
        /// Replaces the whole selection with the range between the two handles inside one
        /// Begin/EndSelection batch. A negative handle at either end, such as an invalid or group
        /// row handle, leaves the selection untouched.
        /// </summary>
        void SelectRows(GridView view, int startRow, int endRow)
        {
            if (startRow > -1 && endRow > -1)
            {
                view.BeginSelection();
                view.ClearSelection();
                view.SelectRange(startRow, endRow);
                view.EndSelection();
            };
        }

        /// <summary>
        /// Maps a point to a row handle. When the point misses every row, it picks a row next to
        /// the visible area, scrolls one row toward the pointer and starts timerSelector.
        /// </summary>
        int GetRowAt(GridView view, int x, int y)
        {
            int res = view.CalcHitInfo(new Point(x, y)).RowHandle;
            if (res == DevExpress.XtraGrid.GridControl.InvalidRowHandle)
            {
                // Pointer above the rows area: take one handle past the top visible row and scroll
                // up. Data handles count down, e.g. top row 5 gives 4, while negative group
                // handles count up, e.g. -3 gives -2.
                if (((GridViewInfo)view.GetViewInfo()).ViewRects.Rows.Top > y)
                {
                    res = view.GetVisibleRowHandle(view.TopRowIndex);
                    res += res >= 0 ? -1 : 1;
                    view.TopRowIndex--;
                }
                else
                {
                    // Any other miss, below or beside the rows, starts from the top visible index
                    // and scrolls down one row afterwards.
                    int h = view.TopRowIndex;
                    // Positive indexes count up and negative ones count down. Either way the walk
                    // moves away from zero until a visible row is found or the rows run out.
                    while (view.GetVisibleRowHandle(h) != DevExpress.XtraGrid.GridControl.InvalidRowHandle && view.IsRowVisible(view.GetVisibleRowHandle(h)) != RowVisibleState.Visible)
                        h += h >= 0 ? 1 : -1;
                    res = view.GetVisibleRowHandle(h);
                    view.TopRowIndex++;
                }
                // The timer is started only on a miss, and the next drag move or the release stops
                // it again.
                timerSelector.Start();
            }
            return res;
        }

        /// <summary>
        /// Ignores buttons other than left and a press with only Ctrl or only Shift held, leaving
        /// those clicks to the base view. A combination such as Ctrl+Shift still starts a drag.
        /// </summary>
        void gridView_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
                return;

            if (Control.ModifierKeys == (Keys.Control) || Control.ModifierKeys == (Keys.Shift))
                return;
            // If the press lands on a negative handle, the drag never selects anything.
            m_startRowHandle = GetRowAt(sender as GridView, e.X, e.Y);
        }

        void gridView_MouseUp(object sender, MouseEventArgs e)
        {
            // Release ends the drag whichever button went up.
            timerSelector.Stop();
            m_startRowHandle = -1;
            m_currentRowHandle = -1;
        }

        void gridView_MouseMove(object sender, MouseEventArgs e)
        {
            // Without a recorded start row, or with the left button no longer held alone, the move
            // is not part of a drag.
            if (m_startRowHandle < 0 || e.Button != MouseButtons.Left)
                return;

            // Stopped first because GetRowAt restarts it only if this move still misses the rows.
            timerSelector.Stop();
            int rowHandle = GetRowAt(sender as GridView, e.X, e.Y);
            if (m_currentRowHandle != rowHandle)
            {
                m_currentRowHandle = rowHandle;
                SelectRows(sender as GridView, m_startRowHandle, m_currentRowHandle);
            }
        }

        /// <summary>
        /// Replays a drag move at the pointer's current position with the buttons currently held,
        /// so the selection can follow a pointer that is not moving. If the left button is no
        /// longer held, the replayed move returns early.
        /// </summary>
        void OnTimerTick(object sender, EventArgs e)
        {
            Point p = PointToClient(Control.MousePosition);
            gridView_MouseMove(this, new MouseEventArgs(Control.MouseButtons, 1, p.X, p.Y, 0));
        }

        private GridViewMenu shortcutMenu;
        /// <summary>
        /// The shortcut menu to display when the user right-clicks the GridView.
        /// </summary>
        [Category("Behavior")]
        [Description("The shortcut menu to display when the user right-clicks the GridView.")]
        public GridViewMenu ShortcutMenu
        {
            get { return shortcutMenu; }
        }

        /// <summary>
        /// Whether to add the new row
        /// </summary>
        public bool IsAddedNewRow { get; set; }

        /// <summary>
        /// Read from the hosting DevGridControl on each access; the view keeps no copy.
        /// </summary>
        public int NewItemRowHandle
        {
            get
            {
                return (GridControl as DevGridControl).NewItemRowHandleIndex;
            }
        }

        /// <summary>
        /// Column header menus are rebuilt or suppressed. Row and user menus are swapped for
        /// ShortcutMenu unless a ShortcutMenuOpening handler cancels. Other menu types pass through
        /// unchanged, and base is called in every case.
        /// </summary>
        protected override void RaisePopupMenuShowing(PopupMenuShowingEventArgs e)
        {
            if (e.MenuType == GridMenuType.Column)
            {
                if (!showColumnHeaderShortcutMenu)
                {
                    e.Menu = null;
                }
                else
                {
                    GridViewColumnMenu menu = (GridViewColumnMenu)e.Menu;
                    // The stock items are dropped, so the menu holds only Fixed Left (when a
                    // column is attached), the column list and Default layout.
                    menu.Items.Clear();

                    // No attached column means no Fixed Left item.
                    if (menu.Column != null)
                    {
                        menu.Items.Add(CreateCheckItem("Fixed Left", menu.Column, FixedStyle.Left));
                    }

                    AppendColumnVisibilityItems(menu);
                    AppendDefaultLayoutMenuItem(menu);
                }
            }
            else if (e.MenuType == GridMenuType.Row || e.MenuType == GridMenuType.User)
            {
                if (shortcutMenu != null)
                {
                    CancelEventArgs cancel = new CancelEventArgs();
                    // A handler that sets Cancel keeps the shortcut menu from being used for this
                    // click.
                    OnShortcutMenuOpening(cancel);

                    if (cancel.Cancel)
                    {
                        e.Menu = null;
                    }
                    else
                    {
                        e.Menu = shortcutMenu;
                    }
                }
                else
                {
                    e.Menu = null;
                }
            }

            base.RaisePopupMenuShowing(e);
        }

        /// <summary>
        /// Invoked by ComboBox_SelectedIndexChanged when the custom entry of a filter dropdown is
        /// committed.
        /// </summary>
        Action m_onShowColumnCustomFilter;

        public event Action OnShowColumnCustomFilter
        {
            add { m_onShowColumnCustomFilter += value; }
            remove { m_onShowColumnCustomFilter -= value; }
        }

        /// <summary>
        /// Runs each time a column filter dropdown opens. The first pass renames entries whose
        /// inner FilterItem value is 1, 2 or 3 to the localized Custom, Blanks and NonBlanks texts.
        /// The second pass rebuilds the custom entry and removes entries holding a ColumnFilterInfo
        /// of kind None.
        /// </summary>
        void DevGridView_ShowFilterPopupListBox(object sender, FilterPopupListBoxEventArgs e)
        {
            FilterItem item, innerFilterItem;

            foreach (Object obj in e.ComboBox.Items)
            {
                item = obj as FilterItem;
                if (item != null)
                {
                    innerFilterItem = item.Value as FilterItem;
                    if (innerFilterItem != null && innerFilterItem.Value is Int32)
                    {
                        switch ((Int32)innerFilterItem.Value)
                        {
                            case 1:
                                item.Text = VeldaBex.Concert.StringManagement.Common.SR.GetString("DevExpress_GridView_ColumnFilter_Custom");
                                break;

                            case 2:
                                item.Text = VeldaBex.Concert.StringManagement.Common.SR.GetString("DevExpress_GridView_ColumnFilter_Blanks");
                                break;

                            case 3:
                                item.Text = VeldaBex.Concert.StringManagement.Common.SR.GetString("DevExpress_GridView_ColumnFilter_NonBlanks");
                                break;

                            default:
                                break;
                        }
                    }
                }
            }

            // The loop is index-based so entries can be replaced and removed in place.
            for (int i = 0; i < e.ComboBox.Items.Count; i++)
            {
                FilterItem listItem = e.ComboBox.Items[i] as FilterItem;
                if (listItem != null)
                {
                    FilterItem innerItem = listItem.Value as FilterItem;
                    if (innerItem != null && innerItem.Value is Int32 && (Int32)innerItem.Value == 1)
                    {
                        // The replacement carries the column's current FilterInfo as its value and
                        // keeps the localized Custom caption, which ComboBox_SelectedIndexChanged
                        // compares against.
                        FilterItem newItem = new FilterItem(VeldaBex.Concert.StringManagement.Common.SR.GetString("DevExpress_GridView_ColumnFilter_Custom"), e.Column.FilterInfo);
                        e.ComboBox.Items.RemoveAt(i);
                        e.ComboBox.Items.Insert(i, newItem);
                        // Both handlers are attached only to dropdowns that contain a custom
                        // entry.
                        e.ComboBox.SelectedIndexChanged += new EventHandler(ComboBox_SelectedIndexChanged);
                        e.ComboBox.CloseUp += new DevExpress.XtraEditors.Controls.CloseUpEventHandler(ComboBox_CloseUp);
                    }
                    else
                    {
                        ColumnFilterInfo filterInfo = listItem.Value as ColumnFilterInfo;
                        if (filterInfo != null && filterInfo.Kind == ColumnFilterKind.None)
                        {
                            //Remove space and 'custom' choices
                            e.ComboBox.Items.Remove(listItem);
                            // A separator directly after the removed entry is removed with it.
                            if (i < e.ComboBox.Items.Count && object.Equals(e.ComboBox.Items[i], "-"))
                            {
                                e.ComboBox.Items.RemoveAt(i);
                            }
                            // Steps back so the loop's increment revisits the slot that now holds
                            // the next entry.
                            i--;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The recorded mode stays until the next CloseUp of any dropdown this view subscribed to.
        /// </summary>
        void ComboBox_CloseUp(object sender, DevExpress.XtraEditors.Controls.CloseUpEventArgs e)
        {
            NowCloseMode = e.CloseMode;
        }

        void ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only a Normal close counts as a committed choice. Selection changes after other
            // close modes, or before any close, are ignored.
            if (NowCloseMode != PopupCloseMode.Normal)
                return;

            ComboBoxEdit edit = sender as ComboBoxEdit;
            if (edit != null)
            {
                FilterItem item = edit.SelectedItem as FilterItem;
                // The custom entry is recognised by caption, so this relies on the same SR string
                // used when the entry was built.
                if (item != null && item.Text == VeldaBex.Concert.StringManagement.Common.SR.GetString("DevExpress_GridView_ColumnFilter_Custom") && m_onShowColumnCustomFilter != null)
                    m_onShowColumnCustomFilter();
            }
        }

        public void Search(string filterString)
        {
            Search(filterString, null);
        }

        /// <summary>
        /// Applies a find-panel search limited to the given field names, with
        /// RaiseColumnFilterChanged suppressed while it runs. The flag is restored in finally even
        /// if applying throws.
        /// </summary>
        public void Search(string filterString, string[] columnNames)
        {
            lock (raiseColumnFilterChangedEventLocker)
            {
                try
                {
                    raiseColumnFilterChangedEvent = false;

                    if (string.IsNullOrEmpty(filterString))
                    {
                        ClearSearch();
                    }
                    else
                    {
                        // Joins the non-empty names with ';', e.g. {"Name", "", "Size"} gives
                        // "Name;Size". A null, empty or all-empty list searches every column
                        // through "*".
                        if (columnNames != null && columnNames.Any())
                        {
                            string filterColumnsString = string.Empty;
                            foreach (string column in columnNames)
                            {
                                if (!string.IsNullOrEmpty(column))
                                    filterColumnsString += column + ";";
                            }
                            filterColumnsString = filterColumnsString.TrimEnd(';');

                            if (string.IsNullOrEmpty(filterColumnsString))
                                OptionsFind.FindFilterColumns = "*";
                            else
                                OptionsFind.FindFilterColumns = filterColumnsString;
                        }
                        else
                        {
                            OptionsFind.FindFilterColumns = "*";
                        }

                        // Quoting the text makes the find panel treat it as one phrase instead of
                        // separate words.
                        ApplyFindFilter('\"' + filterString + '\"');
                    }
                }
                finally
                {
                    raiseColumnFilterChangedEvent = true;
                }
            }
        }

        /// <summary>
        /// Called on its own, this clears the find text without the filter-change suppression that
        /// Search adds.
        /// </summary>
        public void ClearSearch()
        {
            ApplyFindFilter(string.Empty);
        }

        /// <summary>
        /// The item starts checked when the column already has the style. Its Tag carries the
        /// column and style to OnFixedClick, which runs on every check-state change.
        /// </summary>
        private DXMenuCheckItem CreateCheckItem(string caption, GridColumn column, FixedStyle style)
        {
            DXMenuCheckItem item = new DXMenuCheckItem(caption, column.Fixed == style);
            item.CheckedChanged += OnFixedClick;
            item.Tag = new MenuInfo(column, style);
            return item;
        }

        /// <summary>
        /// Checking fixes every visible column from index 0 through the clicked column's index,
        /// e.g. the column at visible index 2 fixes indexes 0, 1 and 2. Unchecking unfixes every
        /// visible column, not only the clicked one.
        /// </summary>
        private void OnFixedClick(object sender, EventArgs e)
        {
            DXMenuCheckItem item = sender as DXMenuCheckItem;
            MenuInfo info = item.Tag as MenuInfo;
            if (info == null) return;

            GridColumn column;
            if (item.Checked)
            {
                for (int i = 0; i <= info.Column.VisibleIndex; i++)
                {
                    // Looks up the column holding each visible index, and assigns the style only
                    // to visible columns that do not already use it.
                    column = this.Columns.Cast<GridColumn>().FirstOrDefault(c => c.VisibleIndex == i);

                    if (column != null && column.Visible && column.Fixed != info.Style)
                        column.Fixed = info.Style;
                }
            }
            else
            {
                int columnCount = this.Columns.Count;
                IEnumerable<GridColumn> columnList;
                GridColumn column1;
                for (int i = columnCount - 1; i >= 0; i--)
                {
                    columnList = this.Columns.Cast<GridColumn>();
                    if (columnList != null && columnList.Any())
                    {
                        column1 = columnList.FirstOrDefault(c => c.VisibleIndex == i);

                        if (column1 != null && column1.Visible && column1.Fixed != FixedStyle.None)
                            column1.Fixed = FixedStyle.None;
                    }
                }
            }
        }

        /// <summary>
        /// Inserts a checkable entry for each column that allows show/hide, starts a group at the
        /// first one, then removes the anchor item.
        /// </summary>
        private void AppendColumnVisibilityItems(GridViewColumnMenu menu)
        {
            GridView view = menu.View;

            if (view != null)
            {
                DXMenuItem item = null;
                int index = -1;
                for (int i = 0; i < menu.Items.Count; i++)
                {
                    if (String.Equals(menu.Items[i].Caption, Consts.ColumnChooser))
                    {
                        item = menu.Items[i];
                        index = i;
                        break;
                    }
                }

                if (item == null)
                {
                    item = new DXMenuItem();
                    index = menu.Items.Add(item);
                }

                if (item != null && view != null)
                {

                    // Example: with only Fixed Left present, the anchor is at 1 and columns go to
                    // 2, 3 and 4. Once the anchor is removed, the menu reads Fixed Left, then the
                    // three columns, with a group starting at the first column.
                    index++;
                    if (view.Columns.Count > 0)
                    {
                        int start = index;
                        foreach (GridColumn column in view.Columns)
                        {
                            if (column.OptionsColumn.AllowShowHide)
                            {
                                DXMenuCheckItem newItem = new DXMenuCheckItem();
                                newItem.Caption = column.Caption;
                                newItem.Checked = column.Visible;
                                newItem.Tag = column;
                                newItem.Click += new EventHandler(ColumnMenuItem_Click);
                                menu.Items.Insert(index, newItem);
                                index++;
                            }
                        }

                        // The start slot is only read if at least one column was inserted.
                        if (index > start)
                            menu.Items[start].BeginGroup = true;
                    }

                    // Starts a group at whatever follows the column entries, if anything does.
                    if (index < menu.Items.Count)
                    {
                        menu.Items[index].BeginGroup = true;
                    }

                    // The anchor, found or added, only marks the insertion point and never stays
                    // in the menu.
                    menu.Items.Remove(item);
                }
            }
        }

        private void ColumnMenuItem_Click(object sender, EventArgs e)
        {
            DXMenuCheckItem item = sender as DXMenuCheckItem;

            if (item != null)
            {
                GridColumn column = item.Tag as GridColumn;

                if (column != null)
                {
                    // Toggles from the column's own state rather than the item's, then syncs the
                    // check mark to it.
                    column.Visible = !column.Visible;
                    item.Checked = column.Visible;
                }
            }
        }

        /// <summary>
        /// Appends Default layout at the end with a group separator. If an item follows it, that
        /// item starts a group too.
        /// </summary>
        private void AppendDefaultLayoutMenuItem(GridViewColumnMenu menu)
        {
            DXMenuItem defaultLayoutItem = new DXMenuItem();
            defaultLayoutItem.Caption = "&Default layout";
            defaultLayoutItem.ShowHotKeyPrefix = true;
            defaultLayoutItem.Click += DefaultLayoutItemClick;
            defaultLayoutItem.BeginGroup = true;

            int defaultLayoutItemIndex = menu.Items.Add(defaultLayoutItem) + 1;
            if (defaultLayoutItemIndex < menu.Items.Count && !menu.Items[defaultLayoutItemIndex].BeginGroup)
            {
                menu.Items[defaultLayoutItemIndex].BeginGroup = true;
            }
        }

        /// <summary>
        /// Reloads the layout saved in DevGridControl.DefaultLayout, then puts back the filter that
        /// was active, so a layout reset keeps the user's filtering.
        /// </summary>
        private void DefaultLayoutItemClick(object sender, EventArgs e)
        {
            DevGridControl gridControl = GridControl as DevGridControl;
            if (gridControl != null && gridControl.DefaultLayout != null)
            {
                lock (raiseColumnFilterChangedEventLocker)
                {
                    string filterString = ActiveFilterString;
                    try
                    {
                        raiseColumnFilterChangedEvent = false;

                        // A stream that cannot seek is skipped. Seeking to the start lets the same
                        // stream be loaded again on each click.
                        if (gridControl.DefaultLayout.CanSeek)
                        {
                            gridControl.DefaultLayout.Seek(0, SeekOrigin.Begin);
                            gridControl.LoadLayout(gridControl.DefaultLayout);
                            // Unfixes every left-fixed visible column of MainView, so the reset
                            // layout shows no left-pinned columns.
                            for (int i = gridControl.MainView.VisibleColumns.Count - 1; i >= 0; i--)
                            {
                                GridColumn column = gridControl.MainView.VisibleColumns[i];
                                if (column.Fixed == FixedStyle.Left)
                                {
                                    column.Fixed = FixedStyle.None;
                                }
                            }
                        }
                    }
                    finally
                    {
                        // The filter is written back before the flag is reset, so this restore
                        // raises no filter-changed notification either. It also runs if loading
                        // throws.
                        ActiveFilterString = filterString;
                        raiseColumnFilterChangedEvent = true;
                    }
                }
            }
        }

        /// <summary>
        /// When false, the column header menu is suppressed entirely.
        /// </summary>
        private bool showColumnHeaderShortcutMenu = true;
        /// <summary>
        /// Indicates whether the shortcut menu of the column headers should display by right-clicked.
        /// </summary>
        [DefaultValue(true)]
        [Category("Behavior")]
        [Description("Indicates whether the shortcut menu of the column headers should display by right-clicked.")]
        public bool ShowColumnHeaderShortcutMenu
        {
            get { return showColumnHeaderShortcutMenu; }
            set
            {
                // The changed event is raised only on an actual change.
                if (showColumnHeaderShortcutMenu != value)
                {
                    showColumnHeaderShortcutMenu = value;
                    OnShowColumnHeaderShortcutMenuChanged(EventArgs.Empty);
                }
            }
        }
        /// <summary>
        /// Private key under which handlers are stored in the component's Events list.
        /// </summary>
        private object ek_ShowColumnHeaderShortcutMenuChanged = new object();
        /// <summary>
        /// Event raised when the ShowColumnHeaderShortcutMenu property is changed.
        /// </summary>
        [Category("Property Changed"), Description("Event raised when the ShowColumnHeaderShortcutMenu property is changed.")]
        public event EventHandler ShowColumnHeaderShortcutMenuChanged
        {
            add { Events.AddHandler(ek_ShowColumnHeaderShortcutMenuChanged, value); }
            remove { Events.RemoveHandler(ek_ShowColumnHeaderShortcutMenuChanged, value); }
        }

        protected virtual void OnShowColumnHeaderShortcutMenuChanged(EventArgs e)
        {
            EventHandler handler = Events[ek_ShowColumnHeaderShortcutMenuChanged] as EventHandler;
            if (handler != null) handler(this, e);
        }

        /// <summary>
        /// After the base raises the click, a click count above one is forwarded as a cell double
        /// click to the hosting DevGridControl. Any other host gets nothing extra.
        /// </summary>
        protected override void RaiseRowCellClick(RowCellClickEventArgs e)
        {
            base.RaiseRowCellClick(e);
            if (e.Clicks > 1)
            {
                DevGridControl gridControl = GridControl as DevGridControl;
                if (gridControl != null)
                {
                    DevGridControlCellEventArgs eventArgs = new DevGridControlCellEventArgs(this, e.Column, e.RowHandle, e.CellValue);
                    gridControl.RaiseCellDoubleClickInternal(eventArgs);
                }
            }
        }

        /// <summary>
        /// Same forwarding as RaiseRowCellClick, for row clicks.
        /// </summary>
        protected override void RaiseRowClick(DevExpress.XtraGrid.Views.Grid.RowClickEventArgs e)
        {
            base.RaiseRowClick(e);
            if (e.Clicks > 1)
            {
                DevGridControl gridControl = GridControl as DevGridControl;
                if (gridControl != null)
                {
                    DevGridControlRowEventArgs eventArgs = new DevGridControlRowEventArgs(this, e.RowHandle);
                    gridControl.RaiseRowDoubleClickInternal(eventArgs);
                }
            }
        }

        /// <summary>
        /// Pairs the column and the style behind a Fixed Left check item.
        /// </summary>
        private class MenuInfo
        {
            public FixedStyle Style;
            public GridColumn Column;

            public MenuInfo(GridColumn column, FixedStyle style)
            {
                Column = column;
                Style = style;
            }
        }

        private object ek_ShortcutMenuOpening = new object();
        /// <summary>
        /// Occurs when the shortcut menu is opening.
        /// </summary>
        [Category("Action")]
        [Description("Occurs when the shortcut menu is opening.")]
        public event CancelEventHandler ShortcutMenuOpening
        {
            add { Events.AddHandler(ek_ShortcutMenuOpening, value); }
            remove { Events.RemoveHandler(ek_ShortcutMenuOpening, value); }
        }

        /// <summary>
        /// Handlers run in subscription order on the same CancelEventArgs, so a later handler can
        /// undo Cancel set by an earlier one.
        /// </summary>
        protected virtual void OnShortcutMenuOpening(CancelEventArgs e)
        {
            CancelEventHandler handler = Events[ek_ShortcutMenuOpening] as CancelEventHandler;
            if (handler != null) handler(this, e);

        }

        /// <summary>
        /// FilterChanged event of the internal GirdView does not works well when setting DataSource, because each
        /// fired event will invoke the logic of DevGridControl.SelectionChanged. 
        /// Here's a way to override the internal GridView's FilterChanged, so we could handle the event logic
        /// in GridControl seperately.
        /// </summary>
        protected override void RaiseColumnFilterChanged()
        {
            DevGridControl gridControl = GridControl as DevGridControl;
            // Suppressed while Search or the layout reset holds the flag false, and while a
            // DevGridControl host updates its data source. Otherwise the base raises as usual.
            bool raiseEventFlag = raiseColumnFilterChangedEvent;
            if (gridControl != null && gridControl.IsUpdatingDataSource)
            {
                raiseEventFlag = false;
            }
            if (raiseEventFlag)
            {
                base.RaiseColumnFilterChanged();
            }
        }

        /// <summary>
        /// Matches FieldName exactly and case-sensitively and sorts by the first match; an unknown
        /// name changes nothing.
        /// </summary>
        public void SortByColumn(string name, SortOrders order)
        {
            foreach (GridColumn column in Columns)
            {
                if (string.Equals(column.FieldName, name))
                {
                    SortByColumn(column, order);
                    break;
                }
            }
        }

        public void SortByColumn(GridColumn column, SortOrders order)
        {
            // Clearing first makes the given column the only sort column. The cast converts by
            // underlying value, so SortOrders members must line up numerically with
            // ColumnSortOrder.
            this.SortInfo.ClearSorting();
            column.SortOrder = (ColumnSortOrder)order;
        }

        /// <summary>
        /// Goes through this class's override, so it still does nothing while
        /// RowCountChangedEnabled is false.
        /// </summary>
        internal void RaiseRowCountChangedInternal()
        {
            this.RaiseRowCountChanged();
        }

        /// <summary>
        /// Cleared by Search and DefaultLayoutItemClick while they change filters, and always set
        /// back in their finally blocks.
        /// </summary>
        private bool raiseColumnFilterChangedEvent = true;

        /// <summary>
        /// Locked by Search and DefaultLayoutItemClick around their flag changes, so their
        /// suppression windows cannot overlap across threads.
        /// </summary>
        private object raiseColumnFilterChangedEventLocker = new object();

        /// <summary>
        /// A change is passed on only when no DevGridControl host is updating its data source, no
        /// Begin/EndSelection batch is open and IsMouseSelection is false.
        /// </summary>
        protected override void RaiseSelectionChanged(SelectionChangedEventArgs e)
        {
            DevGridControl gridControl = GridControl as DevGridControl;
            if (gridControl == null || !gridControl.IsUpdatingDataSource)
            {
                if (EnableSelectionChanged && !IsMouseSelection)
                {
                    base.RaiseSelectionChanged(e);
                }
            }
        }
        /// <summary>
        /// Calls the base directly and skips every check in the override above, so the notification
        /// goes out even during a data-source update or an open batch.
        /// </summary>
        internal void RaiseSelectionChangedInternal()
        {
            base.RaiseSelectionChanged(new SelectionChangedEventArgs());
        }

        /// <summary>
        /// Customize this method to avoid the 'SortInfo' event being triggered.
        /// </summary>
        public override void RefreshData()
        {
            // Locks the view instance, which is the same monitor the synchronized selection
            // accessors use.
            lock (this)
            {
                try
                {
                    isRefreshingData = true;
                    base.RefreshData();
                }
                finally
                {
                    isRefreshingData = false;
                }
            }
        }

        /// <summary>
        /// Customize this evenet to avoid the 'SortInfo' event being triggered when RefreshData() is invoked.
        /// </summary>
        protected override void RaiseEndSorting()
        {
            // Sorting-end notifications produced by the base refresh are dropped; sorts at other
            // times are raised normally.
            if (!isRefreshingData)
            {
                base.RaiseEndSorting();
            }
        }

        /// <summary>
        /// A flag indicates whether we're refreshing the data.
        /// </summary>
        private bool isRefreshingData;

        /// <summary>
        /// When false, RaiseRowCountChanged drops row count notifications, including those sent
        /// through RaiseRowCountChangedInternal.
        /// </summary>
        private bool rowCountChangedEnabled = true;
        [Category("Behavior"), Description("")]
        public bool RowCountChangedEnabled
        {
            get { return rowCountChangedEnabled; }
            set
            {
                if (rowCountChangedEnabled != value)
                {
                    rowCountChangedEnabled = value;
                    OnRowCountChangedEnabledChanged(EventArgs.Empty);
                }
            }
        }

        private object ek_RowCountChangedEnabledChanged = new object();

        public event EventHandler RowCountChangedEnabledChanged
        {
            add { Events.AddHandler(ek_RowCountChangedEnabledChanged, value); }
            remove { Events.RemoveHandler(ek_RowCountChangedEnabledChanged, value); }
        }

        protected virtual void OnRowCountChangedEnabledChanged(EventArgs e)
        {
            EventHandler handler = Events[ek_RowCountChangedEnabledChanged] as EventHandler;
            if (handler != null) handler(this, e);

        }

        protected override void RaiseRowCountChanged()
        {
            if (rowCountChangedEnabled)
                base.RaiseRowCountChanged();
        }

        /// <summary>
        /// Read only in RaiseSelectionChanged, where true blocks notifications.
        /// </summary>
        private bool isMouseSelection;
        private bool IsMouseSelection
        {
            // Synchronized accessors lock the view instance for each read and write.
            [MethodImpl(MethodImplOptions.Synchronized)]
            get { return isMouseSelection; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { isMouseSelection = value; }
        }

        private bool enableSelectionChanged;
        public bool EnableSelectionChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get { return enableSelectionChanged; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { enableSelectionChanged = value; }
        }

        /// <summary>
        /// Notifications are turned off before the base starts batching, so the single changes
        /// inside the batch are not raised.
        /// </summary>
        public override void BeginSelection()
        {
            EnableSelectionChanged = false;
            base.BeginSelection();
        }
        /// <summary>
        /// Notifications are turned back on before the base closes the batch, so anything the base
        /// raises while closing passes the check in RaiseSelectionChanged.
        /// </summary>
        public override void EndSelection()
        {
            EnableSelectionChanged = true;
            base.EndSelection();
        }

        /// <summary>
        /// A null info means the whole row across all visible columns. Only counts are compared: if
        /// the row already has as many selected cells as requested, nothing is reselected and only
        /// a change notification for the row is raised. For example, with 5 visible columns all
        /// selected, selecting the row again just notifies.
        /// </summary>
        protected override void SetCellSelection(int rowHandle, GridRowSelectionInfo info)
        {
            if (info == null)
            {
                info = new GridRowSelectionInfo();
                info.AddRange(this.VisibleColumns);
            }
            GridRowSelectionInfo currentSelection = GetSelectionInfo(rowHandle);
            if (currentSelection == null || currentSelection.Count != info.Count)
                DataController.Selection.SetSelected(rowHandle, true, info);
            else
                OnDataController_SelectionChanged(this, new SelectionChangedEventArgs(CollectionChangeAction.Add, rowHandle));
        }

        /// <summary>
        /// Selects from the start cell's row to the end cell's row, and only when multi-select is
        /// on and the start handle is valid. Without Ctrl, the old selection is cleared first, and
        /// all of the work sits in one Begin/EndSelection batch.
        /// </summary>
        protected override void VisualSelectRowsCore(GridCell start, GridCell end, bool controlPressed, bool cells)
        {
            if (!IsMultiSelect) return;
            if (!IsValidRowHandle(start.RowHandle)) return;
            bool[] prevRows = null;
            GridSelectionBounds bounds = SelectionBounds;
            // Snapshots which visible rows are selected, so only rows that changed need
            // repainting. Without row info, every row is invalidated instead.
            if (ViewInfo.RowsInfo != null && ViewInfo.RowsInfo.Count > 0)
            {
                prevRows = GetVisibleSelectionInfo();
            }
            BeginSelection();
            try
            {
                if (!controlPressed) ClearSelectionCore();
                SelectRow(start.RowHandle);
                SelectRange(start.RowHandle, end.RowHandle);
            }
            finally
            {
                EndSelection();
            }
            if (prevRows != null)
                InvalidateVisibleSelectionChanges(prevRows);
            else
                InvalidateRows();
        }

        /// <summary>
        /// Holds one flag per entry of ViewInfo.RowsInfo, in that order, telling whether the row is
        /// selected.
        /// </summary>
        bool[] GetVisibleSelectionInfo()
        {
            bool[] res = new bool[ViewInfo.RowsInfo.Count];
            for (int i = 0; i < ViewInfo.RowsInfo.Count; i++)
            {
                GridRowInfo info = ViewInfo.RowsInfo[i];
                res[i] = IsRowSelected(info.RowHandle);
            }
            return res;
        }

        void InvalidateVisibleSelectionChanges(bool[] prevRows)
        {
            bool[] currRows = GetVisibleSelectionInfo();
            // Compares only the rows present in both snapshots, so rows that appeared or vanished
            // in between are not repainted here.
            int count = Math.Min(currRows.Length, prevRows.Length);
            for (int i = 0; i < count; i++)
            {
                // In cell selection a row can stay selected while its selected cells change, so
                // previously selected rows are repainted in that mode.
                if (currRows[i] != prevRows[i] || (IsCellSelect && prevRows[i]))
                    InvalidateRow(ViewInfo.RowsInfo[i].RowHandle);
            }
        }

        /// <summary>
        /// Unselects the whole row, whatever column is given.
        /// </summary>
        public override void UnselectCell(int rowHandle, GridColumn column)
        {
            UnselectRow(rowHandle);
        }
    }
}
