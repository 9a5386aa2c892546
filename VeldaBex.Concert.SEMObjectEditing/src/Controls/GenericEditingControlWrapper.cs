/*
 * Hosts a search pane over an editing area in which a data grid sits above an error list and an
 * editor control, and turns grid header clicks and the pane's order-by choice into a sort order.
 * That sort order is held in orderBy and passed out through FilterConditionChanged, where a
 * listener can reload data. SourceBinding runs a query on a ThreadWorker, cancelling any query
 * still running and keeping the control disabled until the query completes. Worker threads wait on
 * a reset event that OnLoad sets, so no query body runs before the control has loaded.
 */
#region Using

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VeldaBex.Concert.Handlers;
using VeldaBex.Concert.SEMObjectManagement;
using VeldaBex.Concert.StringManagement;
using VeldaBex.Search.Presentation;
using VeldaBex.Search.Presentation.Controls;
using VeldaBex.Threading;
using DevExpress.XtraEditors;
using System.Threading;

#endregion

namespace VeldaBex.Concert.SEMObjectEditing.Controls
{

    public class GenericEditingControlWrapper : SageUserControl, IControlDriver
    {
        /// <summary>
        /// Raised with the current sort order, the grid's data source only when the performance
        /// date changed (otherwise null), and a force flag.
        /// </summary>
        public event Action<FilterOrderBy, object, bool> FilterConditionChanged;

        private GenericEditorControlBase editorControl;
        private EditingGridView gridView;
        private SEMSearchPane searchPane;
        private ErrorInfoView view;
        private LoadingCircleDriver lcd;
        /// <summary>
        /// Current sort; null means no sort. Cleared when the performance order-by mode toggles or
        /// when its column is no longer in the grid.
        /// </summary>
        private FilterOrderBy orderBy;
        /// <summary>
        /// Worker and cancel arguments of the latest SourceBinding call; a new call cancels the old
        /// worker and sets Cancel on its arguments.
        /// </summary>
        private ThreadWorker currentWorker;
        private CancelHandlerEventArgs currentArgs;

        /// <summary>
        /// Stays unsignaled until OnLoad, so worker threads started earlier block in WaitOne.
        /// </summary>
        System.Threading.ManualResetEvent handler = new System.Threading.ManualResetEvent(false);
        /// <summary>
        /// Only Panel1 is shown, and it holds the grid.
        /// </summary>
        SplitContainerControl splitContainer = new SplitContainerControl() { BackColor = Color.FromArgb(235, 236, 239) };
        /// <summary>
        /// Initializes a new instance of the <see cref="GenericEditingControlWrapper"/> class.
        /// </summary>
        /// <param name="editorControl">The editor control.</param>
        /// <param name="initializer">The initializer.</param>
        public GenericEditingControlWrapper(GenericEditorControlBase editorControl, ISEMSearchPanelArgumentsInitializer initializer)
        {
            InitializeComponent();
            this.editorControl = editorControl;
            gridView = new EditingGridView();
            gridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            // Right-clicking a row that is not selected makes it the only selected row. The menu
            // then opens at the click point, because e.Location is relative to the cell and is
            // added to the cell's screen position.
            gridView.CellMouseClick += (sender, e) =>
                {
                    if (e.RowIndex >= 0 && e.Button == MouseButtons.Right)
                    {
                        var row = gridView.Rows[e.RowIndex];
                        if (!row.Selected)
                        {
                            gridView.ClearSelection();
                            row.Selected = true;
                        }

                        var loc = gridView.RectangleToScreen(gridView.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true));
                        sageContextMenuStrip1.Show(loc.Location + (Size)e.Location);
                    }
                };

            // Init SearchPane
            this.searchPane = new SEMSearchPane(initializer);
            // The pane is set to State detail and Editing target before its events are wired.
            this.searchPane.FilterManager.DetailType = SEMObjects.SEMObjectDetailType.State;
            this.searchPane.FilterManager.TargetType = TargetType.Editing;
            this.searchPane.FilterConditionChanged += OnFilterConditionChanged;
            this.searchPane.OnStateButtonCheckChanged += searchPane_OnStateButtonCheckChanged;

            view = new ErrorInfoView();
            // Picking a validation item in the error view is forwarded to the editor control.
            view.ValidationItemSelected += editorControl.SelectedEditorControl;
            // The loading circle is drawn over panelEditing, so it covers the grid, error view and
            // editor.
            lcd = LoadingCircleDriver.GetLoadingCircle(this.panelEditing);
            lcd.SetLoadingText(BusinessSR.GetString("Loading"));

            this.searchPane.PerformanceOrderbySelectedItemChanged += (sender, e) =>
                {
                    // "Name" (any case) sorts ascending and every other item sorts descending.
                    // GetOrderBy maps "Paused" to "Status", and SortDataGrid ignores an order
                    // equal to the current one.
                    FilterOrderBy orderby = this.GetOrderBy(searchPane.SelectedPerformanceOrderbyItem, string.Equals(searchPane.SelectedPerformanceOrderbyItem, "Name", StringComparison.OrdinalIgnoreCase) ? SortOrder.Ascending : SortOrder.Descending);
                    SortDataGrid(orderby);
                };

            this.InitControl();
        }

        #region SearchPanel

        /// <summary>获取或设置搜索面板的选中项</summary>
        public FilterToolItem SelectedFilter
        {
            get { return searchPane.FilterManager.SelectedFilter; }
            set { searchPane.FilterManager.SelectedFilter = value; }
        }
        /// <summary>选中项改变</summary>
        public event EventHandler SelectedFilterChanged
        {
            add { searchPane.FilterManager.SelectedFilterChanged += value; }
            remove { searchPane.FilterManager.SelectedFilterChanged -= value; }
        }

        /// <summary>设置 FIlterColumn</summary>
        public void SetFilterColumns()
        {
            searchPane.FilterManager.SetFilterColumns();
        }

        /// <summary>设置 FilterColumn</summary>
        /// <param name="filterColumns">a list of FilterColumn being add to the <see cref="DevExpress.XtraEditors.Filtering.FilterColumnCollection"/></param>
        public void SetFilterColumns(params DevExpress.XtraEditors.Filtering.FilterColumn[] filterColumns)
        {
            searchPane.FilterManager.SetFilterColumns(filterColumns);
        }

        /// <summary>设置 FilterColumn</summary>
        /// <param name="filterColumns">the source filter columns</param>
        public void SetFilterColumns(DevExpress.XtraEditors.Filtering.FilterColumnCollection filterColumns)
        {
            searchPane.FilterManager.SetFilterColumns(filterColumns);
        }

        /// <summary>获取或设置一个<see cref="Boolean"/>值,用以判定搜索栏 Performance Date 是否显示</summary>
        public bool ShowSearchPanePerformanceOrderby
        {
            get
            {
                return this.searchPane.ShowPerformanceOrderbyMode;
            }
            set
            {
                // orderBy is reset only on a real change of mode, so setting the same value keeps
                // the current sort.
                if (this.searchPane.ShowPerformanceOrderbyMode != value)
                {
                    this.orderBy = null;
                    this.searchPane.ShowPerformanceOrderbyMode = value;
                }
            }
        }
        public void SetTrackingType(TrackingProviderType trackingType)
        {
            this.searchPane.TrackingType = trackingType;
        }
        /// <summary>
        /// The editor control's visibility follows the pane's state button.
        /// </summary>
        void searchPane_OnStateButtonCheckChanged(bool state)
        {
            this.editorControl.Visible = state;
        }
        void OnFilterConditionChanged(bool isPerfDateChanged, bool isForce)
        {
            // Listeners receive orderBy as it stands, which may be null when no sort is active.
            if (this.FilterConditionChanged != null)
                this.FilterConditionChanged(orderBy, isPerfDateChanged ? this.gridView.DataSource : null, isForce);
        }
        #endregion

        #region IControlDriver Members

        public SEMObjects.SEMObjectDetailType DetailType { get; set; }

        public Filter.FilterCollection FilterConllection { get; set; }

        protected override void OnLoad(EventArgs e)
        {
            // Releases every worker waiting in SourceBinding; the event is never reset, so later
            // queries do not wait.
            this.handler.Set();
            base.OnLoad(e);
        }
        /// <summary>
        /// Builds the layout: the search pane at the top with a fixed height of 31, the split
        /// container filling panelEditing, and the error view and editor docked at its bottom.
        /// </summary>
        private void InitControl()
        {
            // Init SearchPane
            this.searchPane.Dock = DockStyle.Top;
            this.searchPane.Height = 31;
            this.Controls.Add(this.searchPane);

            this.splitContainer.CollapsePanel = SplitCollapsePanel.None;
            this.splitContainer.PanelVisibility = SplitPanelVisibility.Panel1;
            this.splitContainer.Dock = DockStyle.Fill;
            this.gridView.Dock = DockStyle.Fill;
            this.gridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.splitContainer.Panel1.Controls.Add(this.gridView);
            this.panelEditing.Controls.Add(this.splitContainer);

            this.view.Dock = DockStyle.Bottom;
            this.editorControl.Dock = DockStyle.Bottom;
            this.panelEditing.Controls.Add(this.view);
            this.panelEditing.Controls.Add(this.editorControl);

            // InitSearchOrderby
            this.gridView.ColumnHeaderMouseClick += new DataGridViewCellMouseEventHandler(dataGridView_ColumnHeaderMouseClick);
            this.PerformLayout();
        }

        public DevExpress.XtraEditors.SplitContainerControl WorkspaceContainer
        {
            get { return this.splitContainer; }
        }
        public DataGridView GridView
        {
            get { return this.gridView; }
        }
        public ContextMenuStrip GridViewContextMenuStrip
        {
            get
            {
                return this.sageContextMenuStrip1;
            }
        }
        public ErrorInfoView ErrorView
        {
            get { return this.view; }
        }
        public GenericEditorControlBase Editor
        {
            get { return this.editorControl; }
        }

        /// <summary>
        /// Cancels the previous query, restores the sort glyph, rebuilds the header menu and passes
        /// the currency to the editor before starting a new worker. With a null queryAction, only
        /// this UI preparation runs and mouse capture is released at once.
        /// </summary>
        public void SourceBinding(string currency, Action<CancelHandlerEventArgs> queryAction)
        {
            if (currentWorker != null)
            {
                // Only a worker that is neither completed nor already cancelled is cancelled; its
                // arguments get Cancel = true so its query can stop.
                if (currentWorker.Status != ThreadWorkerStatus.Completed && !currentWorker.IsCancelled)
                {
                    currentWorker.Cancel();
                    currentArgs.Cancel = true;
                }
                currentWorker = null;
            }
            currentArgs = new CancelHandlerEventArgs();
            // Mouse capture is held while a query runs and released in the completion callback.
            this.Capture = true;

            WaitCursor wc = null;
            SetDefaultOrderBy();
            BuildHeaderContextMenu();
            this.editorControl.UpdateUI(currency);
            Guid id = Guid.Empty;
            // The local copy keeps this worker bound to its own arguments after a later call
            // replaces currentArgs.
            var args = currentArgs;
            if (queryAction != null)
            {
                currentWorker = ThreadWorker.Start(() =>
                {
                    // Blocks until OnLoad has set the event.
                    handler.WaitOne();
                    // The wait cursor and disabling have to happen on the UI thread, so the worker
                    // calls Invoke there.
                    this.Invoke(
                        new Action(() =>
                        {
                            wc = new WaitCursor(this);
                            this.Enabled = false;
                        }));
                    queryAction(args);
                }, completedEvent =>
                {
                    // Runs for every completion, cancelled or not, so the control is always
                    // enabled and released again.
                    Action aa = () =>
                        {
                            if (wc != null)
                                wc.Dispose();
                            this.Enabled = true;
                            this.Capture = false;
                            gridView.Focus();
                        };
                    if (this.InvokeRequired)
                        this.Invoke(aa);
                    else
                        aa();
                    if (completedEvent.IsCancelled)
                        return;
                    // A stale worker whose id is not the one recorded for this call reports no
                    // error.
                    if (id != completedEvent.ThreadId)
                        return;
                    if (completedEvent.Error != null)
                        VeldaBex.Shared.ExceptionHandler.HandleError(completedEvent.Error);
                });
                // The id is recorded after Start returns; the completion callback reads it through
                // the closure.
                id = currentWorker.Id;
            }
            else
            {
                this.Capture = false;
            }
        }
        /// <summary>
        /// 刷新搜索栏上的日历选择器的日期显示。
        /// </summary>
        public void RefreshSearchPanelSelectedDate()
        {
            // Called from another thread, it re-enters itself on the UI thread through a blocking
            // Invoke.
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() =>
                    {
                        this.RefreshSearchPanelSelectedDate();
                    }));
                return;
            }
            this.searchPane.RefreshSelectedDate();
        }
        #endregion

        public void OnActivated()
        {
            // A globally cached reporting filter is applied only when its DetailType matches this
            // control. Otherwise the cache is cleared and the pane's reporting filter is removed;
            // custom information is initialized in every case.
            var reportingPerformanceFilter = GlobalCachedObject.Instance.PerformanceFilter;
            if (reportingPerformanceFilter != null)
            {
                if (reportingPerformanceFilter.DetailType == this.DetailType)
                {
                    this.searchPane.ApplyReportingPerformanceFilter(reportingPerformanceFilter, this.FilterConllection);
                }
                else
                {
                    GlobalCachedObject.Instance.PerformanceFilter = null;
                    this.searchPane.ClearReportingPerformanceFilter();
                }
            }
            else
            {
                this.searchPane.ClearReportingPerformanceFilter();
            }
            this.searchPane.InitCustomInformations(this.DetailType);
        }

        public void OnActiveEditorControl()
        {
            // Activation binds the editor (true) and deactivation unbinds it (false).
            this.editorControl.SourceBinding(true);
        }
        public void OnInActivated()
        {
            this.editorControl.SourceBinding(false);
        }
        /// <summary>
        /// Shows orderBy on the grid by setting the column's sort glyph (only if the column is
        /// sortable) and selecting the column. If the grid has no such column, orderBy is dropped.
        /// </summary>
        private void SetDefaultOrderBy()
        {
            if (orderBy != null)
            {
                // Stays Ascending for any direction other than ASC or DESC.
                var sortOrder = SortOrder.Ascending;
                switch (orderBy.OrderDirection)
                {
                    case OrderDirection.ASC:
                        sortOrder = SortOrder.Ascending;
                        break;
                    case OrderDirection.DESC:
                        sortOrder = SortOrder.Descending;
                        break;
                }
                if (gridView.Columns.Contains(orderBy.OrderBy))
                {
                    var column = gridView.Columns[orderBy.OrderBy];
                    if (column.SortMode != DataGridViewColumnSortMode.NotSortable)
                    {
                        column.HeaderCell.SortGlyphDirection = sortOrder;
                    }
                    column.Selected = true;
                }
                else
                {
                    orderBy = null;
                }
            }
        }

        /// <summary>
        /// Adds one checkable item per column with a non-empty header text; Tag holds the column
        /// name and Checked mirrors visibility. When the grid has no columns, the old items are
        /// kept.
        /// </summary>
        private void BuildHeaderContextMenu()
        {
            if (gridView.Columns.Count != 0)
            {
                contextMenuStripHeader.Items.Clear();
                foreach (DataGridViewColumn column in gridView.Columns)
                {
                    if (string.IsNullOrEmpty(column.HeaderText)) continue;
                    var item = new ToolStripMenuItem();
                    item.Tag = column.Name;
                    item.Text = column.HeaderText;
                    item.CheckOnClick = true;
                    item.Checked = column.Visible;
                    item.Click += new EventHandler(item_Click);
                    contextMenuStripHeader.Items.Add(item);
                }
            }
        }

        /// <summary>
        /// CheckOnClick has already toggled the item before Click fires, so the count reflects the
        /// new state. If unchecking leaves zero items checked (for example, the one visible column
        /// of two), the item is checked again and the column stays visible.
        /// </summary>
        private void item_Click(object sender, EventArgs e)
        {
            var checkedValueCount = 0;
            foreach (ToolStripMenuItem item in contextMenuStripHeader.Items)
            {
                if (item.Checked)
                    checkedValueCount++;
            }
            var menuItem = (ToolStripMenuItem)sender;
            if (checkedValueCount >= 1)
            {
                gridView.CancelEdit();
                gridView.Columns[menuItem.Tag.ToString()].Visible = menuItem.Checked;
            }
            else
            {
                ((ToolStripMenuItem)sender).Checked = true;
                gridView.CancelEdit();
            }
        }

        /// <summary>
        /// A single right click opens the column menu, positioned at the header cell's X plus the
        /// click offset. Any other click, in virtual mode and outside edit mode, cycles that
        /// column's sort and applies it. The grid is refreshed in both cases.
        /// </summary>
        private void dataGridView_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (gridView.Columns.Count <= 0)
            {
                return;
            }
            var cellLoc = gridView.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);
            if (e.Button == MouseButtons.Right && e.Clicks == 1)
            {
                contextMenuStripHeader.Show(sender as Control,
                                            new Point(cellLoc.Location.X + e.X, e.Y));
            }
            else if (!gridView.IsCurrentCellInEditMode && gridView.VirtualMode)
            {
                var orderby = SetColumnSortState(gridView.Columns[e.ColumnIndex].Name);
                SortDataGrid(orderby);
            }
            GridRefresh();
        }

        /// <summary>
        /// Off the UI thread, the refresh is queued with BeginInvoke and the method returns without
        /// waiting.
        /// </summary>
        public void GridRefresh()
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(() =>
                {
                    this.gridView.Refresh();
                }));
            }
            else
            {
                this.gridView.Refresh();
            }
        }
        /// <summary>
        /// An order that is null or equal to the current one raises nothing. The horizontal scroll
        /// offset is restored after listeners run, because they may reload the grid.
        /// </summary>
        private void SortDataGrid(FilterOrderBy order)
        {
            if (order != null && !order.Equals(this.orderBy))
            {
                int horizontalScrollingOffset = gridView.HorizontalScrollingOffset;
                this.orderBy = order;
                this.OnFilterConditionChanged(false, true);
                gridView.HorizontalScrollingOffset = horizontalScrollingOffset;
            }
        }

        /// <summary>
        /// Cycles the clicked column None to Descending, Descending to Ascending and Ascending to
        /// Descending, and clears the glyph on other sortable columns. If the clicked column is not
        /// sortable, the name stays empty and the order stays None, so null is returned and
        /// SortDataGrid ignores it.
        /// </summary>
        private FilterOrderBy SetColumnSortState(string columnName)
        {
            string orderColumName = string.Empty;
            var sortOrder = SortOrder.None;
            foreach (DataGridViewColumn column in gridView.Columns)
            {
                if (column.SortMode != DataGridViewColumnSortMode.NotSortable)
                {
                    if (string.Compare(column.Name, columnName, StringComparison.InvariantCulture) == 0)
                    {
                        orderColumName = column.Name;
                        sortOrder = column.HeaderCell.SortGlyphDirection;
                        switch (sortOrder)
                        {
                            case SortOrder.Descending:
                                column.HeaderCell.SortGlyphDirection = SortOrder.Ascending;
                                break;
                            case SortOrder.Ascending:
                                column.HeaderCell.SortGlyphDirection = SortOrder.Descending;
                                break;
                            case SortOrder.None:
                                column.HeaderCell.SortGlyphDirection = SortOrder.Descending;
                                break;
                        }
                        sortOrder = column.HeaderCell.SortGlyphDirection;
                    }
                    else
                    {
                        column.HeaderCell.SortGlyphDirection = SortOrder.None;
                    }
                }
            }
            return GetOrderBy(orderColumName, sortOrder);
        }

        /// <summary>
        /// None yields null, which means no sort; for example, ("Paused", Ascending) yields an
        /// ascending order on "Status".
        /// </summary>
        private FilterOrderBy GetOrderBy(string orderColumName, SortOrder sortOrder)
        {
            string orderby = orderColumName;
            if (orderColumName == "Paused")
                orderby = "Status";
            FilterOrderBy newOrderBy = null;
            switch (sortOrder)
            {
                case SortOrder.Ascending:
                    newOrderBy = new FilterOrderBy(orderby, SEMObjectManagement.OrderDirection.ASC);
                    break;
                case SortOrder.Descending:
                    newOrderBy = new FilterOrderBy(orderby, SEMObjectManagement.OrderDirection.DESC);
                    break;
                case SortOrder.None:
                    newOrderBy = null;// Clears all sorting.
                    break;
            }
            return newOrderBy;
        }
        /// <summary>
        /// The header menu stays open after an item click so several columns can be toggled; other
        /// close reasons still close it.
        /// </summary>
        void contextMenuStrip_Closing(object sender, ToolStripDropDownClosingEventArgs e)
        {
            if (e.CloseReason == ToolStripDropDownCloseReason.ItemClicked)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Shows the loading circle over the editing panel; HideLoading removes it.
        /// </summary>
        public void ShowLoading()
        {
            this.lcd.ShowLoading();
        }

        public void HideLoading()
        {
            this.lcd.HideLoading();
        }

        #region Winform Designer Code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;
        /// <summary>
        /// Hosts the split container, the error view and the editor; created in
        /// InitializeComponent, so it exists before the constructor uses it.
        /// </summary>
        private Panel panelEditing;
        /// <summary>
        /// Column visibility menu, refilled by BuildHeaderContextMenu.
        /// </summary>
        private SageContextMenuStrip contextMenuStripHeader;
        /// <summary>
        /// Row menu opened on right click and exposed through GridViewContextMenuStrip.
        /// </summary>
        private SageContextMenuStrip sageContextMenuStrip1;
        /*************************************
         * Do not clear the code of Visual Studio
         *************************************/
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the base class handles the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelEditing = new System.Windows.Forms.Panel();
            this.contextMenuStripHeader = new VeldaBex.Search.Presentation.Controls.SageContextMenuStrip();
            this.sageContextMenuStrip1 = new VeldaBex.Search.Presentation.Controls.SageContextMenuStrip();
            this.SuspendLayout();
            // 
            // panelEditing
            // 
            this.panelEditing.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEditing.Location = new System.Drawing.Point(0, 33);
            this.panelEditing.Name = "panelEditing";
            this.panelEditing.Size = new System.Drawing.Size(573, 330);
            this.panelEditing.TabIndex = 0;
            // 
            // contextMenuStripHeader
            // 
            this.contextMenuStripHeader.Name = "contextMenuStrip";
            this.contextMenuStripHeader.Size = new System.Drawing.Size(61, 4);
            this.contextMenuStripHeader.Closing += new System.Windows.Forms.ToolStripDropDownClosingEventHandler(this.contextMenuStrip_Closing);
            // 
            // sageContextMenuStrip1
            // 
            this.sageContextMenuStrip1.Name = "contextMenuStrip";
            this.sageContextMenuStrip1.Size = new System.Drawing.Size(61, 4);
            // 
            // GenericEditingControlWrapper
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelEditing);
            this.Font = new System.Drawing.Font("Tahoma", 9F);
            this.Name = "GenericEditingControlWrapper";
            this.Size = new System.Drawing.Size(573, 363);
            this.StyleName = "EditorPanel";
            this.ResumeLayout(false);

        }

        #endregion
        #endregion

    }


}
