/*
 * Abstract user control that wraps a grid with a column-chooser button in its top-right corner and
 * a separate vertical scroll bar placed just below that button, kept in step with the grid's own
 * vertical bar. Subclasses supply columns through CreateGridviewColumns, cell values through
 * FillGridViewCell in virtual mode, sorting through SortDataGridColumn and menu items through
 * BuildMenuItem. The header menu lists columns in display order and toggles their visibility,
 * refusing to hide the last visible one. The scroll handlers share the ignoreEvent flag so a value
 * copied from one bar to the other does not echo back, and size or location changes reposition the
 * button and bar through a restartable 200 ms timer.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing.Design;
using System.Linq;

using VeldaBex.Shared.MenuManage;
using VeldaBex.SEMObjects.Design;
using VeldaBex.SEMObjectManagement;
using VeldaBex.SEMObjects;
using VeldaBex.Shared;
using VeldaBex.Shared.CultureChanger;
using VeldaBex.Search.Presentation.Controls;

namespace VeldaBex.SEMObjects.Design.EditorGridView.EditorGridView
{
    public abstract partial class EditorGridView : SageUserControl
    {
        /// <summary>
        /// Minimum width in pixels that SetColumnMinWidth gives every column passed to
        /// CreateGridviewColumns.
        /// </summary>
        protected const int DEFAULT_MIN_COLUMN_WIDTH = 30;

        /// <summary>
        /// Created in the constructor with this control as its owner and left for subclasses to
        /// use.
        /// </summary>
        protected MenuCommandService commandService;
        /// <summary>
        /// Columns last installed by CreateGridviewColumns; set back to null whenever that method
        /// gets a null or empty array.
        /// </summary>
        private DataGridViewColumn[] gridColumns;
        private SageContextMenuStrip contextMenuStripHeader;
        /// <summary>
        /// Subclasses fill this menu; dataGridView_MouseClick shows it only when it holds at least
        /// one item.
        /// </summary>
        protected SageContextMenuStrip contextMenuStripContent;

        /// <summary>
        /// Set while one scroll handler copies values between the grid's bar and vScrollBar, so
        /// that handlers guarded by it return at once instead of copying the value back.
        /// </summary>
        private bool ignoreEvent;
        private object syncRoot = new object();
        /// <summary>
        /// Created on the first reposition request and reused after that; see
        /// updateColumnSelectionButtonAndScrollBarWithLatency.
        /// </summary>
        private Timer updateCustomizedScrollBarTimer;


        protected abstract void BuildMenuItem();
        /// <summary>
        /// Receives the clicked column index from a single left click on a header, and only in
        /// virtual mode.
        /// </summary>
        protected abstract void SortDataGridColumn(int sortColumnIndex);


        /// <summary>
        /// InitializeComponent must run first because InitControl subscribes to events on the
        /// controls it creates; the culture handler attached last is removed in Dispose.
        /// </summary>
        protected EditorGridView()
        {
            this.InitializeComponent();

            commandService = new MenuCommandService(this);

            this.InitControl();
            this.InitData();

            this.SubscribeCultureChangedEvent();
        }


        private void InitControl()
        {
            this.dataGridView.CellValueNeeded += dataGridView_CellValueNeeded;
            this.dataGridView.ColumnHeaderMouseClick += dataGridView_ColumnHeaderMouseClick;
            this.SizeChanged += EditorGridView_SizeChanged;


            this.contextMenuStripHeader = new SageContextMenuStrip();
            this.contextMenuStripHeader.StyleName = "ContextMenu";

            this.btnHeadColumnSelection.Image = SEMObjectDesignUtils.DicContextMenuImages[ContextMenuImage.HeadColumnSelection];
            this.btnHeadColumnSelection.Click += new EventHandler(this.btnHeadColumnSelection_Click);
            this.btnHeadColumnSelection.LocationChanged += new EventHandler(btnHeadColumnSelection_LocationChanged);

            InitializeCustomizedScrollBar();
        }

        /// <summary>
        /// Moving the button does not reposition it directly; it restarts the 200 ms timer instead.
        /// </summary>
        void btnHeadColumnSelection_LocationChanged(object sender, EventArgs e)
        {
            updateColumnSelectionButtonAndScrollBarWithLatency();
        }

        private void dataGridView_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // With no columns there is no header to sort, so the click is ignored.
            if (0 >= dataGridView.Columns.Count)
            {
                return;
            }

            // Sorting runs only on a single left click, only while no cell is being edited, and
            // only in virtual mode, where the subclass owns the row order.
            if (MouseButtons.Left == e.Button && 1 == e.Clicks && !dataGridView.IsCurrentCellInEditMode && dataGridView.VirtualMode)
            {
                this.SortDataGridColumn(e.ColumnIndex);
            }
        }

        private void EditorGridView_SizeChanged(object sender, EventArgs e)
        {
            SetCustomizedScrollBar();
        }


        /// <summary>
        /// The grid asks for each cell value it needs; outside virtual mode the grid holds its own
        /// values, so the request is ignored.
        /// </summary>
        private void dataGridView_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            if (this.VirtualMode)
            {
                this.FillGridViewCell(e);
            }
        }


        /// <summary>
        /// The base does nothing; in virtual mode an override sets e.Value for e.RowIndex and
        /// e.ColumnIndex.
        /// </summary>
        protected virtual void FillGridViewCell(DataGridViewCellValueEventArgs e)
        {
        }

        private void InitData()
        {
        }


        /// <summary>
        /// Forwards to the grid, so FillGridViewCell and header sorting both follow the grid's own
        /// VirtualMode setting.
        /// </summary>
        protected bool VirtualMode
        {
            get { return this.dataGridView.VirtualMode; }
            set { this.dataGridView.VirtualMode = value; }
        }


        protected DataGridViewColumn[] GridColumns
        {
            get { return this.gridColumns; }
        }

        protected SageGridView GridView
        {
            get { return dataGridView; }
        }


        /// <summary>
        /// Replaces every grid column. A null or empty array clears GridColumns but leaves the
        /// grid's current columns in place. Minimum widths are set before AddRange, and the header
        /// menu is rebuilt afterwards so it lists the new set.
        /// </summary>
        protected virtual void CreateGridviewColumns(DataGridViewColumn[] gridColumns)
        {
            this.gridColumns = null;
            if (null == gridColumns || 0 >= gridColumns.Length)
            {
                return;
            }

            this.dataGridView.Columns.Clear();
            this.SetColumnMinWidth(gridColumns);
            this.dataGridView.Columns.AddRange(gridColumns);
            this.gridColumns = gridColumns;

            this.BuildHeaderContextMenu();
        }

        /// <summary>
        /// The base returns the array last given to CreateGridviewColumns, or null if none was
        /// kept.
        /// </summary>
        protected virtual DataGridViewColumn[] BuildColumns()
        {
            return this.gridColumns;
        }

        /// <summary>
        /// Gives each column a MinimumWidth of DEFAULT_MIN_COLUMN_WIDTH; a null or empty array is
        /// logged as fatal.
        /// </summary>
        protected virtual void SetColumnMinWidth(DataGridViewColumn[] columns)
        {
            if (null == columns || 0 >= columns.Length)
            {
                LogUtil.Fatal("SetColumnMinWidth(DataGridViewColumn[] columns) argument error");
            }

            foreach (DataGridViewColumn column in columns)
            {
                column.MinimumWidth = EditorGridView.DEFAULT_MIN_COLUMN_WIDTH;
            }
        }

        /// <summary>
        /// Moves the named column's sort glyph one step, None → Descending → Ascending → None, and
        /// returns the new direction; every other sortable column is reset to None. Names are
        /// matched with String.Compare's default culture-sensitive, case-sensitive comparison.
        /// Example: clicking a header that shows Ascending returns None. If no sortable column
        /// matches, the result is None.
        /// </summary>
        protected virtual SortOrder RefreshColumnSortState(string columnName)
        {
            SortOrder sortOrder = SortOrder.None;
            foreach (DataGridViewColumn column in dataGridView.Columns)
            {
                if (DataGridViewColumnSortMode.NotSortable != column.SortMode)
                {
                    if (0 == String.Compare(column.Name, columnName))
                    {
                        sortOrder = column.HeaderCell.SortGlyphDirection;
                        switch (sortOrder)
                        {
                            case SortOrder.Descending:
                                column.HeaderCell.SortGlyphDirection = SortOrder.Ascending;
                                break;

                            case SortOrder.Ascending:
                                column.HeaderCell.SortGlyphDirection = SortOrder.None;
                                break;

                            case SortOrder.None:
                                column.HeaderCell.SortGlyphDirection = SortOrder.Descending;
                                break;

                            default:
                                break;
                        }
                        // The glyph is read again so the caller gets the new state, not the one
                        // from before the click.
                        sortOrder = column.HeaderCell.SortGlyphDirection;
                    }
                    else
                    {
                        column.HeaderCell.SortGlyphDirection = SortOrder.None;
                    }
                }
            }
            return sortOrder;
        }

        /// <summary>
        /// The singleton keeps this control reachable through the handler until this removal runs
        /// from Dispose.
        /// </summary>
        private void UnsubscribeCultureChangedEvent()
        {
            CultureChanger.Instance.cultureChanged -= new CultureChangedEventHandler(CultureChangedHandler);
        }

        private void SubscribeCultureChangedEvent()
        {
            CultureChanger.Instance.cultureChanged += new CultureChangedEventHandler(CultureChangedHandler);
        }

        /// <summary>
        /// Hook called on each culture change; the base does nothing.
        /// </summary>
        protected virtual void CultureChangedHandler(object sender, CultureChangeEvent e)
        {
        }

        #region "Context Menu"
        /// <summary>
        /// Reacts only to a single right click while no cell is in edit mode. Clicks whose Y falls
        /// within ColumnHeadersHeight are ignored, so the header area shows no content menu. Other
        /// clicks open contextMenuStripContent at the cursor, but only if it has items.
        /// </summary>
        private void dataGridView_MouseClick(object sender, MouseEventArgs e)
        {
            if (!dataGridView.IsCurrentCellInEditMode && 1 == e.Clicks && MouseButtons.Right == e.Button)
            {
                if (0 <= e.X && dataGridView.Width >= e.X &&
                    0 <= e.Y && dataGridView.ColumnHeadersHeight >= e.Y)
                {
                    return;
                }

                if (null != this.contextMenuStripContent && 0 < this.contextMenuStripContent.Items.Count)
                {
                    this.contextMenuStripContent.Show(dataGridView, e.X, e.Y);
                }
            }
        }

        /// <summary>
        /// Builds one checkable item per column in display order and skips columns with empty
        /// header text. Each item's Tag holds the column Name, which item_Click uses to find the
        /// column, and its check mark mirrors the column's Visible.
        /// </summary>
        private void BuildHeaderContextMenu()
        {
            if (0 == this.dataGridView.Columns.Count)
            {
                return;
            }

            this.contextMenuStripHeader.Items.Clear();
            foreach (DataGridViewColumn col in this.GetSortGridViewColumns())
            {
                if (String.IsNullOrEmpty(col.HeaderText))
                {
                    continue;
                }
                ToolStripMenuItem menuItem = new ToolStripMenuItem();
                menuItem.Tag = col.Name;
                menuItem.Text = col.HeaderText;
                menuItem.CheckOnClick = true;
                menuItem.Checked = col.Visible;
                menuItem.Click += this.item_Click;
                this.contextMenuStripHeader.Items.Add(menuItem);
            }
        }

        /// <summary>
        /// Copies the columns into a list and orders them by DisplayIndex, so the menu follows the
        /// on-screen order after the user drags columns, which AllowUserToOrderColumns permits.
        /// </summary>
        private IEnumerable<DataGridViewColumn> GetSortGridViewColumns()
        {
            List<DataGridViewColumn> listViewCol = new List<DataGridViewColumn>(dataGridView.Columns.Count);
            foreach (DataGridViewColumn col in dataGridView.Columns)
            {
                listViewCol.Add(col);
            }

            return listViewCol.OrderBy(col => col.DisplayIndex);
        }

        /// <summary>
        /// CheckOnClick has already flipped the clicked item before this runs, so the count
        /// includes its new state. Example: with three columns checked, unchecking one gives a
        /// count of 2 and that column is hidden. Unchecking the last one gives 0, so the item is
        /// checked again and a warning is shown.
        /// </summary>
        private void item_Click(object sender, EventArgs e)
        {
            int visibleColumnCount = 0;
            foreach (ToolStripMenuItem item in this.contextMenuStripHeader.Items)
            {
                if (item.Checked)
                {
                    ++visibleColumnCount;
                }
            }

            ToolStripMenuItem toolStripMenuItem = (ToolStripMenuItem)sender;

            if (1 <= visibleColumnCount)
            {
                // Any edit in progress is discarded before the column changes.
                dataGridView.CancelEdit();

                // The width is reset to the header's preferred width, so a column shown again fits
                // its header text instead of keeping an earlier width.
                dataGridView.Columns[toolStripMenuItem.Tag.ToString()].Width =
                    dataGridView.Columns[toolStripMenuItem.Tag.ToString()].GetPreferredWidth(DataGridViewAutoSizeColumnMode.ColumnHeader, true);

                dataGridView.Columns[toolStripMenuItem.Tag.ToString()].Visible = toolStripMenuItem.Checked;
            }
            else
            {
                toolStripMenuItem.Checked = true;
                dataGridView.CancelEdit();
                this.ShowWarning(SR.MessageBox_GridView_IsNoColumn);
            }

            // Runs after either branch and moves the horizontal scroll offset by one pixel.
            dataGridView.HorizontalScrollingOffset = dataGridView.HorizontalScrollingOffset + 1;
        }

        protected void ShowWarning(string message)
        {
            SageMessageBox.Show(this, message, SR.MessageBox_Caption_Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
        #endregion

        #region "CustomizedScrollBar events and methods"
        /// <summary>
        /// The grid's built-in vertical bar drives vScrollBar through its visibility, value, size
        /// and location, and user scrolling on vScrollBar drives the grid back.
        /// </summary>
        private void InitializeCustomizedScrollBar()
        {
            this.dataGridView.VerticalScrollBar.VisibleChanged += new EventHandler(VerticalScrollBar_VisibleChanged);
            this.dataGridView.VerticalScrollBar.ValueChanged += new EventHandler(VerticalScrollBar_ValueChanged);
            this.dataGridView.VerticalScrollBar.LocationChanged += new EventHandler(VerticalScrollBar_LocationChanged);
            this.dataGridView.VerticalScrollBar.SizeChanged += new EventHandler(VerticalScrollBar_SizeChanged);
            this.dataGridView.VerticalScrollBar.Resize += new EventHandler(VerticalScrollBar_Resize);

            this.dataGridView.HorizontalScrollBar.VisibleChanged += new EventHandler(HorizontalScrollBar_VisibleChanged);

            this.vScrollBar.ValueChanged += new EventHandler(vScrollBar_ValueChanged);
            this.vScrollBar.Scroll += new ScrollEventHandler(vScrollBar_Scroll);
        }


        /// <summary>
        /// When the grid's bar is visible, copies its range, steps and clamped value into
        /// vScrollBar. vScrollBar gets the grid bar's height minus the button's height so it fits
        /// below the button. Example: grid bar 150 high and button 25 gives vScrollBar a height of
        /// 125.
        /// </summary>
        private void VerticalScrollBar_SizeChanged(object sender, EventArgs e)
        {
            if (!this.ignoreEvent)
            {
                lock (syncRoot)
                {
                    if (!this.ignoreEvent)
                    {
                        this.ignoreEvent = true;

                        VScrollBar verticalScrollBar = sender as VScrollBar;

                        if (null != verticalScrollBar)
                        {
                            if (verticalScrollBar.Visible)
                            {
                                this.vScrollBar.Height = verticalScrollBar.Height - this.btnHeadColumnSelection.Height;
                                this.vScrollBar.Visible = true;
                                this.vScrollBar.Minimum = verticalScrollBar.Minimum;
                                this.vScrollBar.Maximum = verticalScrollBar.Maximum;
                                this.vScrollBar.SmallChange = verticalScrollBar.SmallChange;
                                this.vScrollBar.LargeChange = verticalScrollBar.LargeChange;
                                this.SetScrollBarValue(this.vScrollBar, verticalScrollBar.Value);
                            }
                        }

                        this.ignoreEvent = false;
                    }
                }
            }
        }

        /// <summary>
        /// Clamps the value into Minimum..Maximum before assigning it, because ScrollBar.Value
        /// throws ArgumentOutOfRangeException outside that range. Example: with a range of 0–100, a
        /// request of 120 sets 100 and a request of -5 sets 0.
        /// </summary>
        private void SetScrollBarValue(ScrollBar scrollBar, int scrollBarValue)
        {
            if (null != scrollBar)
            {
                lock (scrollBar)
                {
                    if (null != scrollBar)
                    {
                        if (scrollBarValue < scrollBar.Minimum)
                        {
                            scrollBar.Value = scrollBar.Minimum;
                        }
                        else
                            if (scrollBarValue > scrollBar.Maximum)
                            {
                                scrollBar.Value = scrollBar.Maximum;
                            }
                            else
                            {
                                scrollBar.Value = scrollBarValue;
                            }
                    }
                }
            }
        }

        /// <summary>
        /// When the horizontal bar appears or disappears, vScrollBar's height is worked out again,
        /// but only if both vertical bars are showing.
        /// </summary>
        private void HorizontalScrollBar_VisibleChanged(object sender, System.EventArgs e)
        {
            if (this.vScrollBar.Visible)
            {
                if (this.dataGridView.VerticalScrollBar.Visible)
                {
                    this.vScrollBar.Height = this.dataGridView.VerticalScrollBar.Height - this.btnHeadColumnSelection.Height;
                }
            }
        }

        /// <summary>
        /// When both vertical bars are visible, queues a reposition and resizes vScrollBar to the
        /// grid bar's height minus the button.
        /// </summary>
        private void VerticalScrollBar_LocationChanged(object sender, System.EventArgs e)
        {
            if (this.vScrollBar.Visible)
            {
                if (this.dataGridView.VerticalScrollBar.Visible)
                {
                    SetCustomizedScrollBar();
                    this.vScrollBar.Height = this.dataGridView.VerticalScrollBar.Height - this.btnHeadColumnSelection.Height;
                }
            }
        }

        /// <summary>
        /// Does the same copy as VerticalScrollBar_SizeChanged, but on Resize, under the same
        /// ignoreEvent guard.
        /// </summary>
        private void VerticalScrollBar_Resize(object sender, System.EventArgs e)
        {
            if (!this.ignoreEvent)
            {
                lock (this.syncRoot)
                {
                    if (!this.ignoreEvent)
                    {
                        this.ignoreEvent = true;

                        VScrollBar vScrollBar = sender as VScrollBar;
                        if (null != vScrollBar)
                        {
                            if (vScrollBar.Visible)
                            {
                                this.vScrollBar.Height = vScrollBar.Height - this.btnHeadColumnSelection.Height;
                                this.vScrollBar.Visible = true;
                                this.vScrollBar.Minimum = vScrollBar.Minimum;
                                this.vScrollBar.Maximum = vScrollBar.Maximum;
                                this.vScrollBar.SmallChange = vScrollBar.SmallChange;
                                this.vScrollBar.LargeChange = vScrollBar.LargeChange;
                                this.SetScrollBarValue(this.vScrollBar, vScrollBar.Value);
                            }
                        }
                        this.ignoreEvent = false;
                    }
                }
            }
        }

        /// <summary>
        /// Opens the column menu below the button, with its right edge 18 pixels right of the
        /// button's left edge. Example: button at X 234 and a menu 120 wide puts the menu's left
        /// edge at 132 and its top at the button height, 25.
        /// </summary>
        private void btnHeadColumnSelection_Click(object sender, EventArgs e)
        {
            int location = (sender as Control).Location.X + 18 - this.contextMenuStripHeader.Width;

            this.contextMenuStripHeader.Show(this, new System.Drawing.Point(location, (sender as Control).Height));
        }

        /// <summary>
        /// Maps vScrollBar's position to a row: NewValue / Maximum times the row count, rounded up.
        /// Example: NewValue 50 and Maximum 200 with 1000 rows gives 0.25, so row 250. If that row
        /// would not move the view in the scroll direction, the target becomes one row past
        /// FirstDisplayedScrollingRowIndex in that direction, so each scroll moves at least one
        /// row. The result is then clamped to 0..rows-1.
        /// </summary>
        private void vScrollBar_Scroll(object sender, ScrollEventArgs e)
        {
            // Equal old and new values mean the bar did not move.
            if (e.NewValue == e.OldValue)
            {
                return;
            }

            if (!this.ignoreEvent)
            {
                lock (this.syncRoot)
                {
                    if (!this.ignoreEvent)
                    {
                        this.ignoreEvent = true;

                        double relatePercent = (double)e.NewValue / this.vScrollBar.Maximum;
                        int totalRow = dataGridView.Rows.Count;
                        int targetRow = (int)Math.Ceiling(totalRow * relatePercent);

                        if (e.NewValue > e.OldValue)
                        {
                            if (targetRow <= dataGridView.FirstDisplayedScrollingRowIndex)
                            {
                                targetRow = dataGridView.FirstDisplayedScrollingRowIndex + 1;
                            }
                        }
                        else if (e.NewValue < e.OldValue)
                        {
                            if (targetRow >= dataGridView.FirstDisplayedScrollingRowIndex)
                            {
                                targetRow = dataGridView.FirstDisplayedScrollingRowIndex - 1;
                            }
                        }

                        if (0 > targetRow)
                        {
                            targetRow = 0;
                        }
                        else if (targetRow > totalRow - 1)
                        {
                            targetRow = totalRow - 1;
                        }
                        // ignoreEvent stays set while the grid scrolls, so guarded handlers
                        // reached from here return without copying values back.
                        dataGridView.FirstDisplayedScrollingRowIndex = targetRow;

                        this.ignoreEvent = false;
                    }
                }
            }
        }

        /// <summary>
        /// Copies a vScrollBar value change into the grid's own vertical bar, clamped to that bar's
        /// range.
        /// </summary>
        private void vScrollBar_ValueChanged(object sender, EventArgs e)
        {
            if (!this.ignoreEvent)
            {
                lock (syncRoot)
                {
                    if (!this.ignoreEvent)
                    {
                        this.ignoreEvent = true;

                        ScrollBar verticalScrollBar = this.dataGridView.VerticalScrollBar as VScrollBar;
                        this.SetScrollBarValue(verticalScrollBar, this.vScrollBar.Value);

                        this.ignoreEvent = false;
                    }
                }
            }
        }

        /// <summary>
        /// When the grid's own bar moves, copies its range, steps and value into vScrollBar; the
        /// range is set before Value so the value lands within the new bounds.
        /// </summary>
        private void VerticalScrollBar_ValueChanged(object sender, EventArgs e)
        {
            if (!this.ignoreEvent)
            {
                lock (syncRoot)
                {
                    if (!this.ignoreEvent)
                    {
                        this.ignoreEvent = true;

                        VScrollBar verticalScrollBar = sender as VScrollBar;

                        this.vScrollBar.Minimum = verticalScrollBar.Minimum;
                        this.vScrollBar.Maximum = verticalScrollBar.Maximum;
                        this.vScrollBar.SmallChange = verticalScrollBar.SmallChange;
                        this.vScrollBar.LargeChange = verticalScrollBar.LargeChange;
                        this.vScrollBar.Value = verticalScrollBar.Value;

                        this.ignoreEvent = false;
                    }
                }
            }
        }

        /// <summary>
        /// Shows vScrollBar with the grid bar's height, range and value when the grid bar appears,
        /// and hides it when the grid bar hides. This handler does not check ignoreEvent.
        /// </summary>
        private void VerticalScrollBar_VisibleChanged(object sender, System.EventArgs e)
        {
            VScrollBar verticalScrollBar = sender as VScrollBar;

            if (null != verticalScrollBar)
            {
                if (verticalScrollBar.Visible)
                {
                    this.vScrollBar.Visible = true;
                    this.vScrollBar.Height = verticalScrollBar.Height - this.btnHeadColumnSelection.Height;
                    this.vScrollBar.Minimum = verticalScrollBar.Minimum;
                    this.vScrollBar.Maximum = verticalScrollBar.Maximum;
                    this.vScrollBar.SmallChange = verticalScrollBar.SmallChange;
                    this.vScrollBar.LargeChange = verticalScrollBar.LargeChange;
                    this.vScrollBar.Value = verticalScrollBar.Value;
                }
                else
                {
                    this.vScrollBar.Visible = false;
                }
            }
        }

        /// <summary>
        /// Every size change of the control goes through the delayed timer path.
        /// </summary>
        private void SetCustomizedScrollBar()
        {
            updateColumnSelectionButtonAndScrollBarWithLatency();
        }

        /// <summary>
        /// Each call stops and restarts a 200 ms timer, so a burst of size or location events ends
        /// in a single reposition 200 ms after the last one.
        /// </summary>
        private void updateColumnSelectionButtonAndScrollBarWithLatency()
        {
            if (updateCustomizedScrollBarTimer == null)
            {
                updateCustomizedScrollBarTimer = new Timer();
                updateCustomizedScrollBarTimer.Tick += new EventHandler(updateColumnSelectionButtonAndScrollBar);
            }
            if (updateCustomizedScrollBarTimer != null)
            {
                updateCustomizedScrollBarTimer.Stop();
                updateCustomizedScrollBarTimer.Interval = 200;
                updateCustomizedScrollBarTimer.Start();
            }
        }

        /// <summary>
        /// Pins the button to the control's top-right corner; example: a width of 250 and a button
        /// 16 wide gives X 234, as in the designer layout. When vScrollBar is visible it goes
        /// directly below the button, and only then is the timer stopped; while vScrollBar is
        /// hidden the timer keeps ticking every 200 ms.
        /// </summary>
        private void updateColumnSelectionButtonAndScrollBar(Object sender, EventArgs e)
        {
            this.btnHeadColumnSelection.Location =
                new System.Drawing.Point(this.Width - this.btnHeadColumnSelection.Width, 0);

            if (this.vScrollBar.Visible)
            {
                this.vScrollBar.Location =
                    new System.Drawing.Point(this.Width - this.btnHeadColumnSelection.Width,
                    this.btnHeadColumnSelection.Height);
                if (updateCustomizedScrollBarTimer != null)
                {
                    updateCustomizedScrollBarTimer.Stop();
                }
            }
        }

        #endregion

        #region "Dispose"
        /// <summary>
        /// When disposing with a non-null components container, also removes the culture handler
        /// from the singleton before base disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
                this.UnsubscribeCultureChangedEvent();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
