/*
 * Wraps the DevExpress grid so its main view is typed as DevGridView, and adds double-click and
 * command-key events, layout persistence and change notifications around data rebinding. Saving
 * writes each view in ViewCollection order as a 4-byte big-endian length followed by that view's
 * layout bytes, so loading only lines up when the views are in the same order. Setting DataSource
 * first records each view's selected row objects and the main view's row count, then rebinds, then
 * raises selection-changed for each view whose selection differs and row-count-changed when the
 * count moved. IsUpdatingDataSource stays true while DataSource or DataMember is being assigned.
 * Every custom event is kept in the component's Events list under a private key object.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using VeldaBex.Concert.StringManagement.Common;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System.IO;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Container;

namespace VeldaBex.Concert.SEMObjectEditing.Controls
{
    public partial class DevGridControl : GridControl
    {
        /// <summary>
        /// Only stored and announced through DefaultLayoutChanged; nothing in this class reads it
        /// back to restore a layout.
        /// </summary>
        private Stream defaultLayout;
        private bool isUpdatingDataSource;

        public int NewItemRowHandleIndex
        {
            // Returns the static handle constant from GridControl, so it is the same for every
            // instance and every view.
            get { return GridControl.NewItemRowHandle; }
        }

        public DevGridControl()
        {
            InitializeComponent();
            // Must run after InitializeComponent, because mainView is created there; it replaces
            // the designer's fixed new-item-row text with the localized string.
            ApplyStringSource();
        }

        private void ApplyStringSource()
        {
            mainView.NewItemRowText = SR.GetString("Editing_AddNewItemRow");
        }

        #region Events

        /// <summary>
        /// Private key object under which CellDoubleClick handlers are stored in the component's
        /// Events list.
        /// </summary>
        private object ek_CellDoubleClick = new object();
        [Category("Action")]
        [Description("Event raised when a cell is double clicked.")]
        public event DevGridControlCellEventHandler CellDoubleClick
        {
            add { Events.AddHandler(ek_CellDoubleClick, value); }
            remove { Events.RemoveHandler(ek_CellDoubleClick, value); }
        }
        protected virtual void OnCellDoubleClick(DevGridControlCellEventArgs e)
        {
            DevGridControlCellEventHandler handler = Events[ek_CellDoubleClick] as DevGridControlCellEventHandler;
            if (handler != null)
            {
                handler(this, e);
            }
        }
        /// <summary>
        /// OnCellDoubleClick is protected, so this internal wrapper is what lets other types in the
        /// assembly raise the event.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal void RaiseCellDoubleClickInternal(DevGridControlCellEventArgs e)
        {
            OnCellDoubleClick(e);
        }

        private object ek_RowDoubleClick = new object();
        [Category("Action")]
        [Description("Event raised when a row is double clicked.")]
        public event DevGridControlRowEventHandler RowDoubleClick
        {
            add { Events.AddHandler(ek_RowDoubleClick, value); }
            remove { Events.RemoveHandler(ek_RowDoubleClick, value); }
        }
        protected virtual void OnRowDoubleClick(DevGridControlRowEventArgs e)
        {
            DevGridControlRowEventHandler handler = Events[ek_RowDoubleClick] as DevGridControlRowEventHandler;
            if (handler != null)
            {
                handler(this, e);
            }
        }
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal void RaiseRowDoubleClickInternal(DevGridControlRowEventArgs e)
        {
            OnRowDoubleClick(e);
        }

        #endregion

        #region Attributes

        /// <summary>
        /// Hides the base property with a typed version; the cast throws InvalidCastException if
        /// the base main view is some other view type. The setter is private, so only this class
        /// assigns it.
        /// </summary>
        [Browsable(false)]
        new public DevGridView MainView
        {
            get { return (DevGridView)base.MainView; }
            private set { base.MainView = value; }
        }

        #endregion

        #region General View Operations

        public int GetViewColumnCount()
        {
            return GetViewColumnCount(this.MainView);
        }

        public int GetViewColumnCount(int viewIndex)
        {
            // The "as" cast yields null for any view that is not a DevGridView, which is turned
            // into the exception below; an index out of range fails inside ViewCollection itself.
            DevGridView gview = ViewCollection[viewIndex] as DevGridView;
            if (gview != null)
            {
                return gview.Columns.Count;
            }
            else
            {
                throw new
                    InvalidProgramException("All views in DevGridControl should be " +
                    "VeldaBex.Concert.SEMObjectEditing.DevGridView.");
            }
        }

        public int GetViewColumnCount(DevGridView view)
        {
            return view.Columns.Count;
        }

        #endregion

        #region Layout

        /// <summary>
        /// Each view's layout goes into a MemoryStream first so its length is known before the
        /// 4-byte prefix is written. For example, a 300-byte layout (0x0000012C) is preceded by the
        /// bytes 00 00 01 2C.
        /// </summary>
        public void SaveLayout(Stream stream)
        {
            foreach (GridView gview in this.ViewCollection)
            {
                MemoryStream ms = new MemoryStream();
                gview.SaveLayoutToStream(ms);
                byte[] bs = ms.ToArray();
                int length = bs.Length;
                byte[] lengthBytes = new byte[4] {
                    (byte)((length & 0xFF000000) >> 24),
                    (byte)((length & 0xFF0000) >> 16),
                    (byte)((length & 0xFF00) >> 8),
                    (byte)(length & 0xFF),
                };
                stream.Write(lengthBytes, 0, 4);
                stream.Write(bs, 0, bs.Length);
            }
        }

        public void SaveLayout(String fileName)
        {
            // FileMode.Create truncates an existing file, so the previous layout is fully
            // replaced.
            using (Stream st = File.Open(fileName, FileMode.Create,
                FileAccess.Write, FileShare.None))
            {
                this.SaveLayout(st);
            }
        }

        /// <summary>
        /// Reads one length-prefixed block per view in ViewCollection order, mirroring SaveLayout.
        /// </summary>
        public void LoadLayout(Stream stream)
        {
            foreach (GridView gview in this.ViewCollection)
            {
                int b1 = stream.ReadByte();
                int b2 = stream.ReadByte();
                int b3 = stream.ReadByte();
                int b4 = stream.ReadByte();
                // ReadByte returns -1 at end of stream, and OR-ing a -1 into the others makes the
                // result negative, so a short or empty stream stops loading and leaves the
                // remaining views' layouts untouched.
                if ((b1 | b2 | b3 | b4) < 0)
                {
                    return;
                }

                // Rebuilds the big-endian length; the bytes 00 00 01 2C give 256 + 44 = 300.
                int length = (b1 << 24) + (b2 << 16) + (b3 << 8) + b4;
                byte[] viewLayout = new byte[length];
                stream.Read(viewLayout, 0, viewLayout.Length);
                MemoryStream ms = new MemoryStream(viewLayout);
                gview.RestoreLayoutFromStream(ms);
            }
        }

        public void LoadLayout(String fileName)
        {
            // OpenOrCreate makes an empty file when none exists; the first ReadByte then returns
            // -1 and no view layout changes.
            using (Stream st = File.Open(fileName, FileMode.OpenOrCreate,
                FileAccess.Read, FileShare.None))
            {
                this.LoadLayout(st);
            }
        }

        #endregion

        #region DefaultLayout

        [Browsable(false)]
        public Stream DefaultLayout
        {
            get { return this.defaultLayout; }
            set
            {
                // The event fires only when a different stream reference is assigned; assigning
                // the same instance again raises nothing.
                if (this.defaultLayout != value)
                {
                    this.defaultLayout = value;
                    this.OnDefaultLayoutChanged(EventArgs.Empty);
                }
            }
        }

        private object ek_DefaultLayoutChanged = new object();
        [Category("Property Changed")]
        [Description("Event raised when the DefaultLayout property is changed.")]
        public event EventHandler DefaultLayoutChanged
        {
            add { Events.AddHandler(ek_DefaultLayoutChanged, value); }
            remove { Events.RemoveHandler(ek_DefaultLayoutChanged, value); }
        }
        protected virtual void OnDefaultLayoutChanged(EventArgs e)
        {
            EventHandler handler = Events[ek_DefaultLayoutChanged] as EventHandler;
            if (handler != null) handler(this, e);
        }

        #endregion

        #region ProcessingCommandKey

        /// <summary>
        /// Only while no in-place editor is active, ProcessingCommandKey is raised first; a handler
        /// that sets Handled to true consumes the key and the base processing is skipped.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Don't fire ProcessingCommandKey for in-place editors.
            if (this.EditorHelper.ActiveEditor == null)
            {
                KeyEventArgs e = new KeyEventArgs(keyData);
                this.OnProcessingCommandKey(e);
                if (e.Handled)
                {
                    return true;
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        object ek_ProcessingCommandKey = new object();
        [Category("Action")]
        [Description("Event raised when the DevGridControl is processing a command key.")]
        public event KeyEventHandler ProcessingCommandKey
        {
            add { base.Events.AddHandler(ek_ProcessingCommandKey, value); }
            remove { base.Events.RemoveHandler(ek_ProcessingCommandKey, value); }
        }
        protected virtual void OnProcessingCommandKey(KeyEventArgs e)
        {
            KeyEventHandler handler = base.Events[ek_ProcessingCommandKey] as KeyEventHandler;
            if (handler != null) handler(this, e);
        }

        #endregion

        #region Refresh DataSource with Critical Modification

        public override object DataSource
        {
            get
            {
                return base.DataSource;
            }
            set
            {
                lock (this)
                {
                    try
                    {
                        this.isUpdatingDataSource = true;

                        // Recorded before rebinding so the count afterwards can be compared
                        // against it.
                        int rowCount = MainView.RowCount;
                        Dictionary<DevGridView, List<object>> viewSelection =
                            new Dictionary<DevGridView, List<object>>();
                        // Iterating as DevGridView throws InvalidCastException if the collection
                        // holds a view of another type.
                        foreach (DevGridView view in ViewCollection)
                        {
                            viewSelection.Add(view, GetViewSelectionList(view));
                        }
                        base.DataSource = value;
                        // Compares each view's selection after rebinding with the snapshot taken
                        // before it.
                        foreach (DevGridView view in viewSelection.Keys)
                        {
                            if (IsViewSelectionChanged(view, viewSelection[view]))
                            {
                                view.RaiseSelectionChangedInternal();
                            }
                        }

                        if (rowCount != MainView.RowCount)
                        {
                            MainView.RaiseRowCountChangedInternal();
                        }
                    }
                    finally
                    {
                        this.isUpdatingDataSource = false;
                    }
                }
            }
        }
        /// <summary>
        /// Stores row objects rather than row handles, so a selection counts as unchanged when the
        /// same objects stay selected even if their handles moved.
        /// </summary>
        private List<object> GetViewSelectionList(DevGridView view)
        {
            List<object> selectedRowList = new List<object>();
            foreach (int rowHandle in view.GetSelectedRows())
            {
                object row = view.GetRow(rowHandle);
                selectedRowList.Add(row);
            }

            return selectedRowList;
        }
        /// <summary>
        /// Works as a multiset comparison that consumes the list passed in: each currently selected
        /// row is removed from it, and any leftovers mean a row lost its selection. With [A, B]
        /// before, [B, A] after is unchanged, [A] leaves B and is changed, and [A, B, C] fails on C
        /// and is changed. Matching uses each row's Equals.
        /// </summary>
        private bool IsViewSelectionChanged(DevGridView view,
            List<object> lstSelectedRow)
        {
            foreach (int rowHandle in view.GetSelectedRows())
            {
                object row = view.GetRow(rowHandle);
                if (lstSelectedRow.Contains(row))
                {
                    lstSelectedRow.Remove(row);
                }
                else
                {
                    return true;
                }
            }

            if (lstSelectedRow.Count > 0)
            {
                return true;
            }
            return false;
        }

        public override string DataMember
        {
            get
            {
                return base.DataMember;
            }
            set
            {
                // Only sets the flag around the base assignment; unlike DataSource, no selection
                // or row-count events are raised here.
                try
                {
                    this.isUpdatingDataSource = true;
                    base.DataMember = value;
                }
                finally
                {
                    this.isUpdatingDataSource = false;
                }
            }
        }

        /// <summary>
        /// Handlers reacting to grid notifications can read this to tell whether they run during a
        /// DataSource or DataMember assignment.
        /// </summary>
        [Browsable(false)]
        public bool IsUpdatingDataSource
        {
            get { return this.isUpdatingDataSource; }
        }

        #endregion   
    }

    /// <summary>
    /// Carries the view, column, row handle and cell value as fixed at construction; none of them
    /// can be changed afterwards.
    /// </summary>
    public class DevGridControlCellEventArgs : EventArgs
    {
        private DevGridView view;
        private GridColumn column;
        private int rowHandle;
        private object cellValue;
        
        public DevGridControlCellEventArgs(DevGridView view,
            GridColumn column, int rowHandle, object cellValue)
        {
            this.view = view;
            this.column = column;
            this.rowHandle = rowHandle;
            this.cellValue = cellValue;
        }

        public DevGridView View
        {
            get { return this.view; }
        }
        public GridColumn Column
        {
            get { return this.column; }
        }
        public int RowHandle
        {
            get { return this.rowHandle; }
        }
        public object CellValue
        {
            get { return this.cellValue; }
        }
    }

    public class DevGridControlRowEventArgs : EventArgs
    {
        private DevGridView view;
        private int rowHandle;

        public DevGridControlRowEventArgs(DevGridView view, int rowHandle)
        {
            this.view = view;
            this.rowHandle = rowHandle;
        }

        public DevGridView View
        {
            get { return this.view; }
        }
        public int RowHandle
        {
            get { return this.rowHandle; }
        }
        /// <summary>
        /// Resolved from the view each time it is read, so it returns whatever row that handle
        /// points to at the time of access, not when the arguments were created.
        /// </summary>
        public object RowData
        {
            get { return view.GetRow(rowHandle); }
        }
    }
}
