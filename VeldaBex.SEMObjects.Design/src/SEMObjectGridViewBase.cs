/*
 * Hosts a virtual-mode grid with a column-chooser menu, a content context menu and a second
 * vertical scrollbar, and serves as the abstract base for object list views. Assigning
 * GridViewColumns detaches the column-layout handlers, rebuilds the columns, applies saved widths,
 * order and visibility under ColumnSettingKey, rebuilds the header menu and attaches the handlers
 * again. Later width, visibility or order changes write the layout back through
 * UpdateColumnSettings. Header clicks cycle a column's sort glyph, build an order string, and
 * reload through LoadCollection and SetRowCount. Most grid events are forwarded to empty virtual
 * hooks, and the ignoreEvent flag stops the two scrollbars from updating each other in a loop.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Reflection;
using VeldaBex.Search.Presentation.Controls;
using VeldaBex.SEMObjectManagement;
using VeldaBex.LocationManagement;


namespace VeldaBex.SEMObjects.Design
{
    public abstract class SEMObjectGridViewBase : System.Windows.Forms.UserControl
    {
        protected const int MIN_COLUMN_WIDTH = 30;

        /// <summary>
        /// Same value as the literal 2 tested in dataGridView_ColumnWidthChanged, where a column
        /// dragged down to this width is hidden.
        /// </summary>
        protected const int MIN_GENERIC_COLUMN_WIDTH = 2;

        protected const int Default_Chunk_Size = 5000;

        protected const int MAX_SHOW_PROCESS = 1000;

        private System.ComponentModel.IContainer components;

        protected VeldaBex.Search.Presentation.Controls.SageGridView dataGridView;

        private VeldaBex.Search.Presentation.Controls.SageContextMenuStrip contextMenuStripHeader;
        
        private VeldaBex.Search.Presentation.Controls.SageContextMenuStrip contextMenuStripContent;

        private VeldaBex.Search.Presentation.Controls.SageButton btnHeadColumnSelection;

        private System.Windows.Forms.VScrollBar vScrollBar;

        /// <summary>
        /// Locked by the scrollbar handlers around their ignoreEvent check; C# locks are re-entrant
        /// on the same thread, so the flag, not the lock, is what blocks nested handler calls.
        /// </summary>
        protected readonly object syncRoot = new object();

        /// <summary>
        /// True while one scrollbar handler is copying values between the grid's scrollbar and
        /// vScrollBar, so the ValueChanged events raised by those writes return without doing
        /// anything.
        /// </summary>
        private bool ignoreEvent;

        protected bool pressMouseUp;//防止鼠标点击右键，选择后，弹出菜单，又点击弹出菜单之外的区域，菜单关闭后，右键菜单又被弹出。

        protected string customerFilter;

        protected System.Windows.Forms.DataGridViewCell previousCell;

        protected bool isShowDuplicateKeywords;
        protected int chunk_Size = 1000;
        protected string orderBy = string.Empty;

        protected SEMObjectGridViewBase()
        {
            // Must run before InitializeCustomizedScrollBar, which attaches handlers to the
            // button, the grid and vScrollBar created here.
            this.InitializeComponent();

            //重写滚动条
            this.InitializeCustomizedScrollBar();
        }

        /// <summary>
        /// Called by CreateGridviewColumns before the columns are added to the grid, so the minimum
        /// widths are already in place when saved settings are applied.
        /// </summary>
        protected abstract void SetColumnMinWidth(DataGridViewColumn[] columns);

        protected abstract void BuildMenuItem();

        /// <summary>
        /// Called each time the content context menu opens, after SelectedCompleted has been set.
        /// </summary>
        protected abstract void SetMenuItemStatus();

        /// <summary>
        /// The base SortSEMObjects calls this just before SetRowCount, so it must refresh
        /// TotalCount for the new order.
        /// </summary>
        protected abstract void LoadCollection();

        public abstract void DisposeCollection();

        /// <summary>
        /// Raised only through OnSelectObjectsChanged, which skips the call when there are no
        /// subscribers.
        /// </summary>
        public event Action<SelectedObject> SelectObjectsChanged;

        public event Action<int, int> SelectObjectsCountChanged;

        #region properties

        #region Gridview PublicProperty

        public SEMObjectFilter SEMObjectFilter { get; protected set; }

        /// <summary>
        /// Read by SetRowCount and SelecFirstRow; it must hold the new row count before either is
        /// called.
        /// </summary>
        public int TotalCount { get; set; }

        public int SelectedCount { get; set; }

        public SageGridView GridView
        {
            get
            {
                return this.dataGridView;
            }
        }

        protected ContextMenuStrip ContentContextMenuStrip
        {
            get
            {
                return this.contextMenuStripContent;
            }
        }

        public SEMObjectDetailType ObjectDetailType { get; protected set; }

        /// <summary>
        /// Key under which CustomerSettingHelper keeps this grid's column layout; the same key is
        /// used to read it in ApplyCustomerSettings and to write it in UpdateColumnSettings, so an
        /// override changes both.
        /// </summary>
        public virtual string ColumnSettingKey
        {
            get
            {
                return this.ObjectDetailType.ToString();
            }
        }

        public SEMObjectType ObjectType { get; protected set; }

        public SEMObjectBase SEMObjectParent { get; protected set; }

        /// <summary>
        /// CellValueNeeded and header-click sorting do nothing unless this is true;
        /// InitializeComponent turns it on.
        /// </summary>
        protected bool VirtualMode
        {
            get
            {
                return this.GridView.VirtualMode;
            }
            set
            {
                this.GridView.VirtualMode = value;
            }
        }

        public DataGridViewColumn[] GridViewColumns
        {
            get
            {
                return this.gridColumns;
            }
            set
            {
                // The stored array is also what dataGridView_VisibleChanged walks, so it has to
                // hold the same column objects that are placed in the grid.
                this.gridColumns = value;
                // Detaching first keeps the handlers from saving half-applied layouts while
                // columns are rebuilt; ApplyCustomerSettings attaches them again. With a null or
                // empty array, the old columns stay and the handlers stay detached.
                this.RemoveColumnEvent();
                this.CreateGridviewColumns(this.gridColumns);
            }
        }

        public QuickEditorSourceObject SourceObject { get; protected set; }

        #endregion Gridview PublicProperty


        #endregion properties

        /// <summary>
        /// 填充gridview的单元格的值
        /// </summary>
        /// <param name="e"></param>
        protected virtual void FillGridViewCell(DataGridViewCellValueEventArgs e)
        {

        }

        protected virtual void CellBeginEdit(DataGridViewCellCancelEventArgs e)
        {

        }

        //单元格获取焦点时触发
        protected virtual void EnterCell(DataGridViewCellEventArgs e)
        {

        }

        protected virtual void ShowEditControl(DataGridViewEditingControlShowingEventArgs e)
        {
        }

        protected virtual void CellDoubleClick(DataGridViewCellEventArgs e)
        {

        }

        protected virtual void PressDownKey(KeyEventArgs e)
        {

        }

        protected virtual void GotoParent(DataGridViewCellMouseEventArgs e)
        {

        }

        protected virtual void PushCellValue(DataGridViewCellValueEventArgs e)
        {

        }

        protected virtual void ChangedCellValue(DataGridViewCellEventArgs e)
        {

        }

        public virtual void ShowSEMObjects(QuickEditorSourceObject sourceObject)
        {

        }

        /// <summary>
        /// The base version reports no edit: it returns false and sets both out values to empty
        /// strings.
        /// </summary>
        protected virtual bool TryGetEditedValue(int rowIndex, int columnIndex, string cellValue,
                            out string propertyName, out object propertyValue)
        {
            propertyName = string.Empty;

            propertyValue = string.Empty;

            return false;

        }

        protected virtual void SetRowCount()
        {
            // The selection and current cell are cleared before the count changes, so neither can
            // point at a row index the new count removes.
            this.dataGridView.ClearSelection();

            this.dataGridView.CurrentCell = null;

            this.dataGridView.SetRowCount(this.TotalCount);

            if (this.TotalCount > 0)
            {
                // When the count is zero, no row is selected, but SelectedCompleted is still set
                // and the grid refreshed.
                this.dataGridView.Rows[0].Selected = true;
            }

            this.SelectedCompleted = true;

            this.GridRefresh();
        }

        #region methods

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-style setup: the grid starts in virtual mode with user row adding and deleting
        /// off, and both context menus are shown from code rather than attached to the grid.
        /// vScrollBar is placed at y = 22, just under the 22-pixel column button, and stays hidden
        /// until the grid's own vertical scrollbar appears.
        /// </summary>
        private void InitializeComponent()
        {
            this.contextMenuStripHeader = new VeldaBex.Search.Presentation.Controls.SageContextMenuStrip();
            this.dataGridView = new VeldaBex.Search.Presentation.Controls.SageGridView();
            this.contextMenuStripContent = new VeldaBex.Search.Presentation.Controls.SageContextMenuStrip();
            this.btnHeadColumnSelection = new VeldaBex.Search.Presentation.Controls.SageButton();
            this.vScrollBar = new System.Windows.Forms.VScrollBar();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // contextMenuStrip
            // 
            this.contextMenuStripHeader.Name = "contextMenuStrip";
            this.contextMenuStripHeader.Size = new System.Drawing.Size(61, 4);
            this.contextMenuStripHeader.StyleName = "ContextMenu";
            this.contextMenuStripHeader.Closing += new System.Windows.Forms.ToolStripDropDownClosingEventHandler(this.contextMenuStrip_Closing);
            // 
            // dataGridView
            // 
            this.dataGridView.AllowDrop = true;
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.AllowUserToDeleteRows = false;
            this.dataGridView.AllowUserToOrderColumns = true;
            this.dataGridView.AllowUserToResizeRows = false;
            this.dataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            dataGridView.GridColor = SystemColors.Window;
            this.dataGridView.GroupRowFont = new System.Drawing.Font("Tahoma", 9F);
            this.dataGridView.Location = new System.Drawing.Point(0, 0);
            this.dataGridView.Margin = new System.Windows.Forms.Padding(0);
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridView.RowHeight = 22;
            this.dataGridView.Size = new System.Drawing.Size(250, 150);
            this.dataGridView.TabIndex = 0;
            this.dataGridView.VirtualMode = true;
            this.dataGridView.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(dataGridView_CellValueChanged);
            this.dataGridView.CellMouseUp += new System.Windows.Forms.DataGridViewCellMouseEventHandler(dataGridView_CellMouseUp);
            this.dataGridView.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(dataGridView_CellBeginEdit);
            this.dataGridView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_CellDoubleClick);
            this.dataGridView.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView_ColumnHeaderMouseClick);
            this.dataGridView.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dataGridView_MouseClick);
            this.dataGridView.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView_CellMouseDown);
            this.dataGridView.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridView_CellValueNeeded);
            this.dataGridView.ColumnDividerDoubleClick += new System.Windows.Forms.DataGridViewColumnDividerDoubleClickEventHandler(this.dataGridView_ColumnDividerDoubleClick);
            this.dataGridView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.dataGridView_MouseUp);
            this.dataGridView.CellEndEdit += new DataGridViewCellEventHandler(this.dataGridView_CellEndEdit);
            this.dataGridView.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView_CellMouseDoubleClick);
            this.dataGridView.CellValuePushed += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridView_CellValuePushed);
            this.dataGridView.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridView_EditingControlShowing);
            this.dataGridView.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridView_DataError);
            this.dataGridView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridView_KeyDown);
            this.dataGridView.CellEnter += new DataGridViewCellEventHandler(dataGridView_CellEnter);
            this.dataGridView.KeyUp += new System.Windows.Forms.KeyEventHandler(this.dataGridView_KeyUp);
            this.dataGridView.VisibleChanged += new System.EventHandler(this.dataGridView_VisibleChanged);
            // 
            // contextMenuStripContent
            // 
            this.contextMenuStripContent.Name = "contextMenuStripContent";
            this.contextMenuStripContent.Size = new System.Drawing.Size(61, 4);
            this.contextMenuStripContent.StyleName = "ContextMenu";
            this.contextMenuStripContent.Opened += new System.EventHandler(this.contextMenuStripContent_Opened);
            // 
            // btnHeadColumnSelection
            // 
            this.btnHeadColumnSelection.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnHeadColumnSelection.DescriptionFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnHeadColumnSelection.Location = new System.Drawing.Point(234, 0);
            this.btnHeadColumnSelection.Margin = new System.Windows.Forms.Padding(0);
            this.btnHeadColumnSelection.Name = "btnHeadColumnSelection";
            this.btnHeadColumnSelection.Size = new System.Drawing.Size(16, 22);
            this.btnHeadColumnSelection.StyleName = "ColumnHeadSelectionButton";
            this.btnHeadColumnSelection.TabIndex = 2;
            this.btnHeadColumnSelection.TextFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnHeadColumnSelection.UseVisualStyleBackColor = true;
            // 
            // vScrollBar
            // 
            this.vScrollBar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.vScrollBar.Location = new System.Drawing.Point(234, 22);
            this.vScrollBar.Name = "vScrollBar";
            this.vScrollBar.Size = new System.Drawing.Size(17, 112);
            this.vScrollBar.TabIndex = 3;
            this.vScrollBar.Visible = false;
            // 
            // SEMObjectGridViewBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.vScrollBar);
            this.Controls.Add(this.btnHeadColumnSelection);
            this.Controls.Add(this.dataGridView);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "SEMObjectGridViewBase";
            this.Size = new System.Drawing.Size(250, 150);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            this.ResumeLayout(false);

        }

        #region Construct GridViewColumns

        /// <summary>
        /// Removing a handler that is not attached does nothing, so this is harmless on the first
        /// call. Pairing it with the attach in ApplyCustomerSettings keeps each handler attached at
        /// most once across repeated column assignments.
        /// </summary>
        private void RemoveColumnEvent()
        {
            //移除Column的事件
            this.GridView.ColumnWidthChanged -= new DataGridViewColumnEventHandler(this.dataGridView_ColumnWidthChanged);

            this.GridView.ColumnStateChanged -= new DataGridViewColumnStateChangedEventHandler(this.dataGridView_ColumnStateChanged);

            this.GridView.ColumnDisplayIndexChanged -= new DataGridViewColumnEventHandler(this.dataGridView_ColumnDisplayIndexChanged);

        }


        /// <summary>
        /// Order matters: minimum widths are set, columns added, saved settings applied (which
        /// attaches the layout handlers), and then the header menu is built from the resulting
        /// visibility and display order.
        /// </summary>
        private void CreateGridviewColumns(DataGridViewColumn[] gridColumns)
        {
            if (gridColumns != null && gridColumns.Length > 0)
            {
                this.GridView.Columns.Clear();

                this.SetColumnMinWidth(gridColumns);

                this.GridView.Columns.AddRange(gridColumns);

                //加载用户设置
                this.ApplyCustomerSettings();

                //创建表头右键菜单
                this.BuildHeaderContextMenu();

                // In duplicate-keyword mode, any sort glyph is cleared and the layout saved at
                // once, since the handlers are now attached.
                if (this.isShowDuplicateKeywords)
                {
                    this.DisabledDataGridOrder();
                    this.UpdateColumnSettings();
                }
            }
        }

        /// <summary>
        /// Copied into a list so LINQ can sort the columns by DisplayIndex; the header menu then
        /// lists columns in the order the user sees, not in Columns index order.
        /// </summary>
        private IEnumerable<DataGridViewColumn> GetSortGridViewColumns()
        {
            List<DataGridViewColumn> lstColumn = new List<DataGridViewColumn>(this.GridView.Columns.Count);
            foreach (DataGridViewColumn col in this.GridView.Columns)
            {
                lstColumn.Add(col);
            }

            return from col in lstColumn
                   orderby col.DisplayIndex
                   select col;
        }

        /// <summary>
        /// 创建表头右键菜单
        /// </summary>
        private void BuildHeaderContextMenu()
        {
            if (this.GridView.Columns.Count != 0)
            {
                this.contextMenuStripHeader.Items.Clear();

                ToolStripMenuItem menuItem;

                var columns = GetSortGridViewColumns();

                foreach (DataGridViewColumn column in columns)
                {

                    // Columns with an empty HeaderText get no menu item, so they can't be toggled
                    // from the menu.
                    if (!string.IsNullOrEmpty(column.HeaderText))
                    {
                        menuItem = new ToolStripMenuItem();

                        // The column Name is stored in Tag; item_Click and
                        // dataGridView_ColumnWidthChanged use it to map an item back to its
                        // column.
                        menuItem.Tag = column.Name;

                        menuItem.Text = column.HeaderText;

                        menuItem.CheckOnClick = true;

                        menuItem.Checked = column.Visible;

                        menuItem.Click += new System.EventHandler(item_Click);

                        this.contextMenuStripHeader.Items.Add(menuItem);
                    }
                }
            }
        }

        public void ChangeHeaderContextMenuText()
        {
            this.BuildHeaderContextMenu();
        }

        /// <summary>
        /// CheckOnClick has already flipped the clicked item when this runs, so count is the number
        /// of columns that would stay visible. If the click would uncheck the last one, count is 0
        /// and the item is re-checked with a warning instead.
        /// </summary>
        private void item_Click(object sender, EventArgs e)
        {
            int count = 0;

            foreach (ToolStripMenuItem item in this.contextMenuStripHeader.Items)
            {
                if (item.Checked)
                {
                    count = count + 1;
                }
            }

            ToolStripMenuItem menuItem = (ToolStripMenuItem)sender;

            if (count >= 1)
            {
                this.dataGridView.CancelEdit();

                // A column being shown or hidden is first sized to fit its header text, so it
                // reappears readable even if it was hidden by being dragged to 2 pixels.
                this.dataGridView.Columns[menuItem.Tag.ToString()].Width = this.dataGridView.Columns[menuItem.Tag.ToString()].GetPreferredWidth(DataGridViewAutoSizeColumnMode.ColumnHeader, true);

                this.dataGridView.Columns[menuItem.Tag.ToString()].Visible = menuItem.Checked;
            }
            else
            {
                menuItem.Checked = true;

                this.dataGridView.CancelEdit();

                this.ShowWarning(SR.MessageBox_GridView_IsNoColumn);
            }

            // Runs in both branches, after the toggle or the warning.
            this.dataGridView.HorizontalScrollingOffset = this.dataGridView.HorizontalScrollingOffset + 1;
        }

        /// <summary>
        /// 获取用户配置信息
        /// </summary>
        /// <returns></returns>
        protected virtual void ApplyCustomerSettings()
        {
            // SourceObject must be set before columns are assigned, because it is dereferenced
            // here. When CurrentParent is null, the finally block is skipped and the column
            // handlers stay detached.
            if (this.SourceObject.CurrentParent != null)
            {
                var customerSetting = CustomerSettingHelper.QuickEditorSettings;

                try
                {
                    //获取customer数据
                    Dictionary<string, ColumnSetting> columnSettings;

                    if (customerSetting.GridViewSettings.TryGetValue(this.ColumnSettingKey, out columnSettings))
                    {
                        Dictionary<string, int> pairDictionary = new Dictionary<string, int>();

                        List<string> orderColumns = new List<string>();

                        // Saved keys with no matching grid column are skipped, so stale entries do
                        // no harm. Example: saved {A: 5, B: 2, Z: 1} with grid columns A and B
                        // gives the ordered pairs B(2), A(5).
                        foreach (string key in columnSettings.Keys)
                        {
                            if (this.GridView.Columns.Contains(key))
                            {
                                pairDictionary.Add(key, columnSettings[key].DisplayIndex);
                            }
                        }
                        //按列的先后顺序进行排序
                        var resultColumns = from pair in pairDictionary
                                            orderby pair.Value
                                            select pair;


                        foreach (var column in resultColumns)
                        {
                            orderColumns.Add(column.Key);
                        }

                        foreach (string key in columnSettings.Keys)
                        {
                            if (this.GridView.Columns.Contains(key))
                            {
                                // The position in orderColumns becomes the new index, packing
                                // saved indices into 0, 1, 2 and so on. In the example above, B
                                // gets DisplayIndex 0 and A gets 1.
                                this.GridView.Columns[key].DisplayIndex = orderColumns.IndexOf(key);

                                this.GridView.Columns[key].Width = columnSettings[key].Width;

                                this.GridView.Columns[key].Visible = columnSettings[key].Visible;
                            }
                        }
                    }

                    else
                    {
                        // With no saved layout, the last column fills the leftover width only when
                        // all columns already fit; otherwise it keeps its own width and the grid
                        // scrolls horizontally.
                        if (this.GridView.PreferredSize.Width > this.GridView.Width)
                        {
                            this.GridView.Columns[this.GridView.Columns.Count - 1].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                        }
                        else
                        {
                            this.GridView.Columns[this.GridView.Columns.Count - 1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                        }
                    }
                }
                finally//加载完数据后，恢复事件
                {
                    // Attached in finally so the layout handlers come back even if applying
                    // settings throws. An override that skips the base method must attach them
                    // itself.
                    this.GridView.ColumnWidthChanged += new DataGridViewColumnEventHandler(this.dataGridView_ColumnWidthChanged);

                    this.GridView.ColumnStateChanged += new DataGridViewColumnStateChangedEventHandler(this.dataGridView_ColumnStateChanged);

                    this.GridView.ColumnDisplayIndexChanged += new DataGridViewColumnEventHandler(this.dataGridView_ColumnDisplayIndexChanged);
                }
            }
        }
        #endregion Construct GridViewColumns

        #region Column click

        /// <summary>
        /// Only the glyphs are cleared; each column's SortMode stays as it is.
        /// </summary>
        private void DisabledDataGridOrder()
        {
            foreach (DataGridViewColumn column in this.dataGridView.Columns)
            {
                if (column.SortMode != DataGridViewColumnSortMode.NotSortable)
                {
                    column.HeaderCell.SortGlyphDirection = SortOrder.None;
                }
            }
        }
        /// <summary>
        /// 排序
        /// </summary>
        private void SortDataGridColumn(int columnIndex)
        {
            // Cycles the glyph, stores the column name, order string and direction in the fields,
            // and returns the string.
            string orderBy = this.SetColumnSortState(this.dataGridView.Columns[columnIndex].Name);

            if (this.VirtualMode)
            {
                this.SortSEMObjects(orderBy);
            }

            this.UpdateColumnSettings();

        }

        /// <summary>
        /// The base version does not read its parameter; the same string is already in the orderBy
        /// field set by SetColumnSortState.
        /// </summary>
        protected virtual void SortSEMObjects(string orderBy)
        {
            this.LoadCollection();

            this.SetRowCount();
        }

        /// <summary>
        /// 刷新排序状态
        /// </summary>
        /// <param name="columnName"></param>
        /// <returns></returns>
        protected virtual SortOrder RefreshColumnSortState(string columnName)
        {

            // Stays None when columnName matches no sortable column, and in that case every
            // sortable glyph is cleared.
            SortOrder sortMode = SortOrder.None;

            //set column sort state
            foreach (DataGridViewColumn column in this.dataGridView.Columns)
            {
                if (column.SortMode != DataGridViewColumnSortMode.NotSortable)
                {
                    if (string.Compare(column.Name, columnName) == 0)
                    {
                        sortMode = column.HeaderCell.SortGlyphDirection;

                        // Each click moves the glyph one step around the cycle None → Descending →
                        // Ascending → None, so the third click on a column removes its sort.
                        switch (sortMode)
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
                        }

                        sortMode = column.HeaderCell.SortGlyphDirection;
                    }
                    else
                    {
                        // Only one column shows a glyph at a time; the others are reset.
                        column.HeaderCell.SortGlyphDirection = SortOrder.None;
                    }
                }
            }

            return sortMode;
        }

        protected string SetColumnSortState(string columnName)
        {
            SortOrder sortMode = this.RefreshColumnSortState(columnName);

            // GetOrderByString runs before orderByColumn is set to the new column, so its "Paused"
            // test sees the column that was sorted on the previous click.
            string orderBy = this.GetOrderByString(columnName, sortMode);

            this.orderByColumn = columnName;

            this.orderBy = orderBy;

            this.orderType = sortMode;

            return orderBy;
        }

        protected string orderByColumn;

        protected SortOrder orderType = SortOrder.None;
        private DataGridViewColumn[] gridColumns;

        /// <summary>
        /// Example: ("Name", Ascending) gives "Name asc", and ("Name", None) gives an empty string.
        /// If the column sorted on the previous click was "Paused", ("Paused", Descending) gives
        /// "Paused desc,Status desc".
        /// </summary>
        private string GetOrderByString(string orderColumName, SortOrder sortOrder)
        {
            string orderBy = "desc";

            StringBuilder OrderString = new StringBuilder();

            switch (sortOrder)
            {
                case SortOrder.Ascending:
                    orderBy = "asc";
                    break;

                case SortOrder.Descending:
                    orderBy = "desc";
                    break;

                case SortOrder.None:
                    return string.Empty;
            }

            this.orderType = sortOrder;

            OrderString.Append(orderColumName).Append(" ").Append(orderBy);

            if (this.orderByColumn == "Paused")
            {
                OrderString.Append(",").Append("Status").Append(" ").Append(orderBy);
            }

            return OrderString.ToString();

        }
        #endregion Column click

        #region Grid OutPut

        public void GridRefresh()
        {
            if (this.InvokeRequired)
            {
                // Off the UI thread, the refresh is queued with BeginInvoke and this call returns
                // before the repaint happens.
                this.BeginInvoke(new MethodInvoker(this.dataGridView.Refresh));
            }
            else
            {
                this.dataGridView.Refresh();
            }
        }


        public void SelecFirstRow()
        {
            this.dataGridView.ClearSelection();

            // Unlike SetRowCount, SelectedCompleted is set only when there is at least one row.
            if (this.TotalCount > 0)
            {
                this.dataGridView.Rows[0].Selected = true;

                this.SelectedCompleted = true;
            }
        }

        public void ScrollToSelectRow()
        {
            // Acts only when rows are selected and shown and the current row is scrolled out of
            // view. It then scrolls so the first selected row's first cell is at the top.
            if (this.dataGridView.Rows.GetRowCount(DataGridViewElementStates.Selected) > 0 &&
                this.dataGridView.Rows.GetRowCount(DataGridViewElementStates.Displayed) > 0 &&
                this.dataGridView.CurrentRow != null &&
                !this.dataGridView.CurrentRow.Displayed)
            {
                this.dataGridView.FirstDisplayedCell = this.dataGridView.Rows[this.dataGridView.Rows.GetFirstRow(DataGridViewElementStates.Selected)].Cells[0];
            }
        }

        #endregion Grid OutPut

        #region Helper

        protected void ShowWarning(string message)
        {
            SageMessageBox.Show(this, message, SR.MessageBox_Caption_Warning,
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        protected void ShowError(string message)
        {
            SageMessageBox.Show(this, message, SR.MessageBox_Caption_Error,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        protected void SetEditCell()
        {

            // Targets the last row, so RowCount must be at least 1. Columns are checked in Columns
            // index order, not display order, and the first displayed editable one becomes
            // current.
            int rowIndex = this.dataGridView.RowCount - 1;

            foreach (DataGridViewColumn column in this.dataGridView.Columns)
            {
                if (column.Displayed == true
                    && column.ReadOnly == false)
                {
                    this.dataGridView.CurrentCell = this.dataGridView.Rows[rowIndex].Cells[column.Index];
                    break;
                }
            }

        }

        //选择新添加的几行
        protected void SelectNewRows(int rowCount)
        {
            // Selects the last rowCount rows without clearing the existing selection; rowCount
            // must not exceed RowCount. Example: RowCount 10 and rowCount 3 select rows 9, 8 and
            // 7, while 0 selects nothing.
            int totalRows = this.dataGridView.RowCount;

            for (int i = 1; i <= rowCount; i++)
            {

                this.dataGridView.Rows[totalRows - i].Selected = true;

            }
        }

        protected void OnSelectObjectsChanged(SelectedObject selectObject)
        {
            if (this.SelectObjectsChanged != null)
            {
                this.SelectObjectsChanged(selectObject);
            }

        }

        protected void OnSelectObjectsCountChanged(int selectedCount, int totalCount)
        {
            if (this.SelectObjectsCountChanged != null)
            {
                this.SelectObjectsCountChanged(selectedCount, totalCount);
            }
        }

        protected void CancelEdit()
        {
            this.dataGridView.CancelEdit();
        }



        #region gridview event

        private void dataGridView_Resize(object sender, EventArgs e)
        {
            this.ScrollToSelectRow();
        }

        private void dataGridView_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            this.UpdateColumnSettings();
        }

        private void dataGridView_ColumnStateChanged(object sender, DataGridViewColumnStateChangedEventArgs e)
        {
            // Only visibility changes are saved; other state changes, such as selection, are
            // ignored.
            if (e.StateChanged == DataGridViewElementStates.Visible)
            {
                this.UpdateColumnSettings();
            }
        }

        private void dataGridView_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // A width of exactly 2 on a column that does not fill the grid is read as a request to
            // hide it. count includes this column's own item, so the column is hidden only if at
            // least one other column stays checked.
            if (e.Column.Width == 2 && e.Column.AutoSizeMode != DataGridViewAutoSizeColumnMode.Fill)
            {
                ToolStripMenuItem menuItem = null;

                int count = 0;

                foreach (ToolStripMenuItem item in this.contextMenuStripHeader.Items)
                {
                    if (item.Checked)
                    {
                        count = count + 1;
                    }

                    // menuItem is found only for columns that have a header menu item, and those
                    // with empty HeaderText have none.
                    if (item.Tag.ToString() == e.Column.Name)
                    {
                        menuItem = item;
                    }
                }

                if (count > 1)
                {
                    //触发此事件的原因是有些cell表达的属性（比如：BelongTo）是复合属性，有Property和Name的信息，
                    //Column的可见性的取消操作会导致异常。
                    this.dataGridView.CancelEdit();

                    // Hiding the column raises ColumnStateChanged for Visible, which saves the
                    // layout, so the early return skips only the direct save below.
                    e.Column.Visible = false;

                    menuItem.Checked = false;

                    return;
                }
            }

            this.UpdateColumnSettings();
        }

        protected virtual void UpdateColumnSettings()
        {
            // Nothing is saved while SEMObjectParent is null; reading is gated separately, on
            // SourceObject.CurrentParent, in ApplyCustomerSettings.
            if (this.SEMObjectParent != null)
            {
                CustomerSettingHelper.UpdateColumnSettings(this.ColumnSettingKey, this.dataGridView.Columns, this.SEMObjectParent.ObjectType);
            }
        }

        protected virtual void OnColumnHeaderClick(DataGridViewCellMouseEventArgs e)
        {

        }

        private void dataGridView_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (this.dataGridView.Columns.Count <= 0)
                return;

            // The derived hook runs before sorting, for every header click on a grid with columns,
            // including right clicks.
            this.OnColumnHeaderClick(e);

            //点击列头，按该列排序
            if (e.Button != MouseButtons.Right || e.Clicks != 1)
            {
                if (!this.dataGridView.IsCurrentCellInEditMode && this.dataGridView.VirtualMode)
                {
                    this.SortDataGridColumn(e.ColumnIndex);
                }
            }

            this.GridRefresh();
        }

        //右键弹出菜单
        private void dataGridView_MouseClick(object sender, MouseEventArgs e)
        {
            if (!this.dataGridView.IsCurrentCellInEditMode)
            {
                if (e.Clicks != 1)
                {
                    return;
                }

                if (e.Button == MouseButtons.Left)
                {
                    return;
                }

                if (e.Button == MouseButtons.Right)
                {
                    // A right click inside the header band opens nothing here; coordinates are
                    // relative to the grid, and the band spans from 0 to ColumnHeadersHeight.
                    if (0 <= e.X && e.X <= this.dataGridView.Width && 0 <= e.Y && e.Y <= this.dataGridView.ColumnHeadersHeight)
                    {
                        return;
                    }
                    else
                    {
                        this.contextMenuStripContent.Show(this.dataGridView, e.X, e.Y);
                    }
                }
            }
        }


        private void dataGridView_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            this.PushCellValue(e);
        }

        private void dataGridView_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            // In virtual mode the grid asks for each visible cell's value here, and the derived
            // class supplies it from its collection.
            if (this.VirtualMode)
            {
                this.FillGridViewCell(e);
            }
        }

        private void dataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            this.ChangedCellValue(e);
        }

        private void dataGridView_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            this.EnterCell(e);
        }

        private void dataGridView_ColumnDividerDoubleClick(object sender, DataGridViewColumnDividerDoubleClickEventArgs e)
        {
            //禁止两边移动
            e.Handled = true;
        }

        private void dataGridView_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Only right clicks on data rows, not the header row at index -1, act, and nothing
            // happens while the current cell is being edited.
            if (e.Button == System.Windows.Forms.MouseButtons.Right && e.RowIndex >= 0)
            {
                if (this.dataGridView.CurrentCell != null && this.dataGridView.CurrentCell.IsInEditMode)
                {
                    return;
                }

                //判断鼠标右键点击之前，该页面有没选中的具体项(行），如果有，单击右键的时候，取消选择，重新选中该行
                if (e.ColumnIndex < 0 ? !this.dataGridView.Rows[e.RowIndex].Selected : !this.dataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Selected)
                {
                    this.CancelEdit();
                    this.dataGridView.ClearSelection();
                    this.dataGridView.Rows[e.RowIndex].Selected = true;
                }

                //区分cell和鼠标点击位置，前者是上次左击的位置，后者是本次右击的位置
                Rectangle cellRect = this.dataGridView.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);

                // e.X and e.Y are relative to the clicked cell, so the cell rectangle's origin is
                // added to place the menu at the pointer within the grid.
                this.contextMenuStripContent.Show(this.dataGridView, new Point(cellRect.Location.X + e.X, cellRect.Location.Y + e.Y));
            }

            // Reset on every cell mouse-down, for any button.
            this.pressMouseUp = false;
        }

        private void dataGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Handling DataError keeps the grid's default error dialog from appearing, and Cancel
            // discards the failed value.
            e.Cancel = true;
        }

        private void dataGridView_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            this.ShowEditControl(e);
        }

        private void dataGridView_KeyDown(object sender, KeyEventArgs e)
        {
            this.PressDownKey(e);
        }

        private void dataGridView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // This handler and the KeyUp, MouseUp and menu-open handlers all set SelectedCompleted
            // to true; what that does is up to the derived setter.
            this.SelectedCompleted = true;
        }

        private void dataGridView_KeyUp(object sender, KeyEventArgs e)
        {
            this.SelectedCompleted = true;
        }

        private void dataGridView_MouseUp(object sender, MouseEventArgs e)
        {
            this.SelectedCompleted = true;
        }

        private void dataGridView_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Forwards only data-row double clicks made outside edit mode.
            if (!this.dataGridView.IsCurrentCellInEditMode && e.RowIndex >= 0)
            {
                this.GotoParent(e);
            }
        }

        private void dataGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header-row double clicks are dropped, but row-header cells (column -1) on data rows
            // still reach CellDoubleClick.
            if (e.RowIndex == -1)
            {
                return;
            }

            this.CellDoubleClick(e);
        }

        private void dataGridView_VisibleChanged(object sender, EventArgs e)
        {
            // Tests the control's own Visible, not the grid's. After this, no column in the stored
            // array fills, so a layout saved later keeps fixed widths.
            if (this.Visible && this.gridColumns != null)
            {
                foreach (DataGridViewColumn column in this.gridColumns)
                {
                    //如果只有一列，最后一列的属性为Fill属性，将导致双击Database的树节点，DataGridViewColumn和vScrollBar的显示不正常
                    if (column.AutoSizeMode == DataGridViewAutoSizeColumnMode.Fill)
                    {
                        column.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                    }
                }
            }
        }

        private void dataGridView_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            this.CellBeginEdit(e);
        }

        private void contextMenuStripContent_Opened(object sender, EventArgs e)
        {
            this.SelectedCompleted = true;

            this.SetMenuItemStatus();
        }

        private void contextMenuStrip_Closing(object sender, ToolStripDropDownClosingEventArgs e)
        {
            // The header menu stays open after an item is clicked, so several columns can be
            // toggled in one visit.
            if (e.CloseReason == ToolStripDropDownCloseReason.ItemClicked)
            {
                e.Cancel = true;
            }
        }

        protected virtual void OnCellMouseUp(DataGridViewCellMouseEventArgs e)
        {
        }

        private void dataGridView_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            this.OnCellMouseUp(e);
        }

        #endregion gridview event

        #region ScrollBar
        /// <summary>
        /// The column button gets its image and opens the header menu, and grid resizes keep the
        /// selected row in view. Four handlers on the grid's own vertical scrollbar and two on
        /// vScrollBar keep the two bars matched in range, size and position.
        /// </summary>
        private void InitializeCustomizedScrollBar()
        {
            this.btnHeadColumnSelection.Image = SEMObjectDesignUtils.DicContextMenuImages[ContextMenuImage.HeadColumnSelection];

            this.btnHeadColumnSelection.Click += new EventHandler(this.btnHeadColumnSelection_Click);

            this.dataGridView.Resize += new EventHandler(this.dataGridView_Resize);

            this.dataGridView.VerticalScrollBar.VisibleChanged += new EventHandler(this.VerticalScrollBar_VisibleChanged);

            this.dataGridView.VerticalScrollBar.ValueChanged += new EventHandler(this.VerticalScrollBar_ValueChanged);

            this.dataGridView.VerticalScrollBar.LocationChanged += new EventHandler(this.VerticalScrollBar_LocationChanged);

            this.dataGridView.VerticalScrollBar.SizeChanged += new EventHandler(this.VerticalScrollBar_SizeChanged);

            this.dataGridView.VerticalScrollBar.Resize += new EventHandler(this.VerticalScrollBar_Resize);

            //在此事件中改变自定义滚动条的高度
            this.dataGridView.HorizontalScrollBar.VisibleChanged += new EventHandler(this.HorizontalScrollBar_VisibleChanged);

            this.vScrollBar.ValueChanged += new System.EventHandler(this.vScrollBar_ValueChanged);

            this.vScrollBar.Scroll += new ScrollEventHandler(this.vScrollBar_Scroll);
        }

        private void VerticalScrollBar_SizeChanged(object sender, EventArgs e)
        {
            // The flag is checked before and after taking the lock. Setting vScrollBar.Value
            // inside raises its ValueChanged, which then finds the flag set and returns.
            if (!this.ignoreEvent)
            {
                lock (this.syncRoot)
                {
                    if (!this.ignoreEvent)
                    {
                        this.ignoreEvent = true;

                        VScrollBar verticalScrollBar = sender as VScrollBar;

                        if (verticalScrollBar != null
                            && verticalScrollBar.Visible)
                        {
                            //最小高度则为gridview的高度减去columnheader的高度21和HorizontalScrollBar的高度,由或者verticalScrollBar.Visible = false;
                            this.vScrollBar.Height = verticalScrollBar.Height - 25;

                            this.vScrollBar.Visible = true;

                            this.vScrollBar.Minimum = verticalScrollBar.Minimum;

                            this.vScrollBar.Maximum = verticalScrollBar.Maximum;

                            this.vScrollBar.SmallChange = verticalScrollBar.SmallChange;

                            this.vScrollBar.LargeChange = verticalScrollBar.LargeChange;

                            this.SetScrollBarValue(this.vScrollBar, verticalScrollBar.Value);
                        }
                        // Cleared even when the sender is hidden or not a VScrollBar, so later
                        // events are not blocked.
                        this.ignoreEvent = false;
                    }
                }
            }
        }

        private void HorizontalScrollBar_VisibleChanged(object sender, EventArgs e)
        {
            //当verticalscrollbar显示，horizaontal出现时，令其height为vz的高度
            if (this.vScrollBar.Visible &&
                this.dataGridView.VerticalScrollBar.Visible)
            {
                this.vScrollBar.Height = this.dataGridView.VerticalScrollBar.Height - 25;
            }
        }

        private void VerticalScrollBar_LocationChanged(object sender, EventArgs e)
        {
            // Moves vScrollBar only horizontally, keeping its y position under the column button.
            if (this.vScrollBar.Visible &&
                 this.dataGridView.VerticalScrollBar.Visible)
            {
                this.vScrollBar.Location = new Point(this.dataGridView.VerticalScrollBar.Location.X, this.vScrollBar.Location.Y);

                this.vScrollBar.Height = this.dataGridView.VerticalScrollBar.Height - 25;
            }
        }

        /// <summary>
        /// Same copy as VerticalScrollBar_SizeChanged, run on Resize so vScrollBar also follows
        /// changes that raise only one of the two events.
        /// </summary>
        private void VerticalScrollBar_Resize(object sender, EventArgs e)
        {
            if (!this.ignoreEvent)
            {
                lock (this.syncRoot)
                {
                    if (!this.ignoreEvent)
                    {
                        this.ignoreEvent = true;

                        VScrollBar verticalScrollBar = sender as VScrollBar;

                        if (verticalScrollBar != null && verticalScrollBar.Visible)
                        {
                            //最小高度则为gridview的高度减去columnheader的高度21和HorizontalScrollBar的高度,由或者verticalScrollBar.Visible = false;
                            this.vScrollBar.Height = verticalScrollBar.Height - 25;

                            this.vScrollBar.Visible = true;

                            this.vScrollBar.Minimum = verticalScrollBar.Minimum;

                            this.vScrollBar.Maximum = verticalScrollBar.Maximum;

                            this.vScrollBar.SmallChange = verticalScrollBar.SmallChange;

                            this.vScrollBar.LargeChange = verticalScrollBar.LargeChange;

                            this.SetScrollBarValue(this.vScrollBar, verticalScrollBar.Value);
                        }

                        this.ignoreEvent = false;
                    }
                }
            }
        }

        private void btnHeadColumnSelection_Click(object sender, EventArgs e)
        {
            // Places the header menu so its right edge lines up 18 pixels to the right of the
            // button's left edge. Example: button at x = 234 and a 120-pixel menu give x = 132,
            // shown just below the button.
            int x = (sender as Control).Location.X + 18 - this.contextMenuStripHeader.Width;

            this.contextMenuStripHeader.Show(this, new Point(x, (sender as Control).Height));
        }

        private void vScrollBar_Scroll(object sender, ScrollEventArgs e)
        {
            // Events that don't change the value are dropped before anything is computed.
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

                        // Maps the bar position to a row by proportion. Example: Maximum 100,
                        // NewValue 50 and 1000 rows give ceiling(0.5 × 1000) = row 500.
                        double newPositionPercentage = (double)e.NewValue / (double)this.vScrollBar.Maximum;

                        int rowCount = this.dataGridView.Rows.Count;

                        int newPositionIndex = (int)Math.Ceiling(rowCount * newPositionPercentage);

                        // Each scroll moves at least one row in its direction. Scrolling down to
                        // 500 while row 520 is already first makes row 521 first; scrolling up
                        // mirrors this with first - 1.
                        if (e.NewValue > e.OldValue)
                        {
                            if (newPositionIndex <= this.dataGridView.FirstDisplayedScrollingRowIndex)
                            {
                                newPositionIndex = this.dataGridView.FirstDisplayedScrollingRowIndex + 1;
                            }
                        }
                        else if (e.NewValue < e.OldValue)
                        {
                            if (newPositionIndex >= this.dataGridView.FirstDisplayedScrollingRowIndex)
                            {
                                newPositionIndex = this.dataGridView.FirstDisplayedScrollingRowIndex - 1;
                            }
                        }

                        // Clamped to the range 0 to rowCount - 1 so the row index set below stays
                        // in range.
                        if (newPositionIndex < 0)
                        {
                            newPositionIndex = 0;
                        }
                        else if (newPositionIndex > rowCount - 1)
                        {
                            newPositionIndex = rowCount - 1;
                        }

                        // Moving the grid raises ValueChanged on its own scrollbar, which
                        // VerticalScrollBar_ValueChanged ignores because the flag is still set.
                        this.dataGridView.FirstDisplayedScrollingRowIndex = newPositionIndex;

                        this.ignoreEvent = false;
                    }
                }
            }
        }

        private void vScrollBar_ValueChanged(object sender, EventArgs e)
        {
            if (!this.ignoreEvent)
            {
                lock (this.syncRoot)
                {
                    if (!this.ignoreEvent)
                    {
                        this.ignoreEvent = true;

                        // The user's position on vScrollBar is copied into the grid's own
                        // scrollbar, which scrolls the rows.
                        VScrollBar verticalScrollBar = this.dataGridView.VerticalScrollBar as VScrollBar;

                        this.SetScrollBarValue(verticalScrollBar, this.vScrollBar.Value);

                        this.ignoreEvent = false;
                    }
                }
            }
        }

        private void VerticalScrollBar_ValueChanged(object sender, EventArgs e)
        {

            if (!this.ignoreEvent)
            {
                lock (this.syncRoot)
                {
                    if (!this.ignoreEvent)
                    {
                        this.ignoreEvent = true;

                        // The sender is cast without a null check; this handler is attached only
                        // to the grid's VerticalScrollBar.
                        VScrollBar verticalScrollBar = sender as VScrollBar;

                        // Range and step sizes are copied before the value, so the value is
                        // clamped against the new range, not the old one.
                        this.vScrollBar.Minimum = verticalScrollBar.Minimum;

                        this.vScrollBar.Maximum = verticalScrollBar.Maximum;

                        this.vScrollBar.SmallChange = verticalScrollBar.SmallChange;

                        this.vScrollBar.LargeChange = verticalScrollBar.LargeChange;


                        this.SetScrollBarValue(vScrollBar, verticalScrollBar.Value);

                        this.ignoreEvent = false;
                    }
                }
            }
        }

        /// <summary>
        /// This handler does not use the ignoreEvent guard; its value write goes through the
        /// guarded ValueChanged handler. Hiding the grid's bar also hides vScrollBar.
        /// </summary>
        private void VerticalScrollBar_VisibleChanged(object sender, EventArgs e)
        {
            VScrollBar verticalScrollBar = sender as VScrollBar;

            if (verticalScrollBar != null)
            {
                if (verticalScrollBar.Visible)
                {
                    this.vScrollBar.Visible = true;

                    this.vScrollBar.Height = verticalScrollBar.Height - 25;

                    this.vScrollBar.Minimum = verticalScrollBar.Minimum;

                    this.vScrollBar.Maximum = verticalScrollBar.Maximum;

                    this.vScrollBar.SmallChange = verticalScrollBar.SmallChange;

                    this.vScrollBar.LargeChange = verticalScrollBar.LargeChange;

                    this.SetScrollBarValue(this.vScrollBar, verticalScrollBar.Value);
                }
                else
                {
                    this.vScrollBar.Visible = false;
                }
            }
        }



        /// <summary>
        /// Clamps the value into the bar's range before assigning it. Example: Minimum 0, Maximum
        /// 100 and value 120 set 100, while value -5 sets 0; a null bar is ignored.
        /// </summary>
        private void SetScrollBarValue(ScrollBar scrollBar, int scrollBarValue)
        {
            if (scrollBar != null)
            {
                lock (scrollBar)
                {
                    if (scrollBar != null)
                    {
                        if (scrollBarValue < scrollBar.Minimum)
                        {
                            scrollBar.Value = scrollBar.Minimum;
                        }
                        else if (scrollBarValue > scrollBar.Maximum)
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
        #endregion ScrollBar

        #endregion Helper

        /// <summary>
        /// Set to true after edits, key and mouse releases, row-count resets and menu opening; this
        /// class only writes it, so reading it is left to derived classes.
        /// </summary>
        public abstract bool SelectedCompleted { get; set; }

        #endregion methods
    }
}
