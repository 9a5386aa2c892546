/*
 * Wraps a DevExpress GridView so that subclasses supply columns, edit rules and styling through
 * overridable hooks. Wrapper<T> holds the non-null wrapped object. GridViewWrapperBase runs
 * Initialize from its constructor and adds the columns from GetObjectColumns when Wrap is called.
 * DevGridViewWrapper sets the view options, creates a tooltip controller and attaches event
 * handlers, which Dispose detaches again. DevGridViewStateWrapper switches the grid between a
 * master-column layout and a performance layout through Wrap(state), and it keeps each column's
 * position and visibility in ColumnInfo records so that the performance layout can be restored
 * after the master one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VeldaBex.Concert.SEMObjectManagement;
using VeldaBex.Concert.SEMObjects;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Base;
using VeldaBex.Concert.Common.UI;
using System.Windows.Forms;
using VeldaBex.Concert.Common.Static;
using VeldaBex.Concert.Common;
using VeldaBex.Concert.SEMObjectEditing.Controls;

namespace VeldaBex.Concert.SEMObjectEditing
{
    public abstract class Wrapper<T>:IWrapper<T> where T : class
    {
        /// <summary>
        /// Create wrapper instance for wrapping object.
        /// </summary>
        /// <param name="wrapping">The wrapping object.</param>
        public Wrapper(T wrapping)
        {
            // Rejecting null here means every subclass member can dereference Wrapping without
            // checking it.
            if (wrapping == null) throw new ArgumentNullException("wrapping");
            Wrapping = wrapping;
        }

        /// <summary>
        /// Gets the wrapping object.
        /// </summary>
        /// <value>The wrapping object.</value>
        public T Wrapping
        {
            get;
            private set;
        }
        #region IWrapper<GridView> Members

        /// <summary>
        /// Return wrapping object.
        /// </summary>
        /// <returns>The wrapping object after wrapped.</returns>
        public abstract T Wrap();

        #endregion
    }

    public abstract class GridViewWrapperBase : Wrapper<GridView>
    {
        public GridViewWrapperBase(GridView gridView)
            : base(gridView)
        {
            // Initialize is virtual and runs inside the base constructor, so an override executes
            // before any derived constructor body and can rely only on Wrapping.
            Initialize();
        }

        #region IWrapper<GridView> 成员
        public override GridView Wrap()
        {
            // Each call appends the columns again; Wrap(object) in the state wrapper calls
            // WrapColumns only while the grid has no columns.
            WrapColumns();
            return Wrapping;
        }

        protected virtual void WrapColumns()
        {
            Wrapping.Columns.AddRange(GetObjectColumns());
        }

        protected virtual GridColumn[] GetObjectColumns()
        {
            return new GridColumn [0];
        }        

        #endregion

        protected virtual void Initialize()
        {
        }

        protected GridColumn GetFocusedColumn()
        {
            return Wrapping.FocusedColumn;
        }

        protected int GetFocusedRowHandle()
        {
            return Wrapping.FocusedRowHandle;
        }

        protected object GetFocusedItem()
        {
            return Wrapping.GetFocusedRow();
        }

        protected object GetFocusedValue()
        {
            return Wrapping.GetFocusedValue();
        }
    }

    public abstract partial class DevGridViewWrapper<T> : GridViewWrapperBase, IDisposable 
        where T : SEMObjectBase
    {
        private ToolTipController toolTipController;

        #region IWrapper<GridView> 成员
        public DevGridViewWrapper(GridView gridView)
            : base(gridView)
        {
        }

        protected override void Initialize()
        {
            // Editors open on a mouse press in a cell that already has focus, rather than on the
            // first click into a cell.
            Wrapping.OptionsBehavior.EditorShowMode = EditorShowMode.MouseDownFocused;
            Wrapping.OptionsView.ShowGroupPanel = false;
            Wrapping.OptionsView.ColumnAutoWidth = false;
            Wrapping.OptionsDetail.ShowDetailTabs = false;
            Wrapping.OptionsDetail.AllowExpandEmptyDetails = false;
            Wrapping.OptionsDetail.EnableMasterViewMode = false;            
            Wrapping.OptionsDetail.AllowOnlyOneMasterRowExpanded = false;
            // Several rows can be selected at once, and selection covers whole rows rather than
            // single cells.
            Wrapping.OptionsSelection.MultiSelect = true;
            Wrapping.OptionsSelection.MultiSelectMode = GridMultiSelectMode.RowSelect;

            Wrapping.ShowButtonMode = ShowButtonModeEnum.ShowOnlyInEditor;

            // Each wrapper creates its own controller and puts it on the grid control, replacing
            // any controller already there.
            toolTipController = new ToolTipController();
            Wrapping.GridControl.ToolTipController = toolTipController;

            // This must come after the controller is created, because AttachEvents subscribes to
            // the controller's GetActiveObjectInfo event.
            AttachEvents();
        }

        private void AttachEvents()
        {
            Wrapping.ShowingEditor += new System.ComponentModel.CancelEventHandler(Wrapping_ShowingEditor);
            Wrapping.RowCellStyle += new RowCellStyleEventHandler(Wrapping_RowCellStyle);
            Wrapping.RowStyle += new RowStyleEventHandler(Wrapping_RowStyle);
            toolTipController.GetActiveObjectInfo += new ToolTipControllerGetActiveObjectInfoEventHandler(toolTipController_GetActiveObjectInfo);
        }

        private void DetachEvents()
        {
            // Unsubscribing with new delegate instances works because delegates compare equal when
            // their target and method match.
            Wrapping.ShowingEditor -= new System.ComponentModel.CancelEventHandler(Wrapping_ShowingEditor);
            Wrapping.RowCellStyle -= new RowCellStyleEventHandler(Wrapping_RowCellStyle);
            Wrapping.RowStyle -= new RowStyleEventHandler(Wrapping_RowStyle);
            toolTipController.GetActiveObjectInfo -= new ToolTipControllerGetActiveObjectInfoEventHandler(toolTipController_GetActiveObjectInfo);         
        }

        protected virtual string GetTooltip(T item, string fieldName)
        {
            return string.Empty;
        }

        protected virtual bool CustomCellShowingEditor(T item, string fieldName, object value, int rowHandle)
        {
            return true;
        }

        /// <summary>
        /// Cancels the editor whenever CustomCellShowingEditor returns false for the focused item,
        /// field, value and row handle; with the default override, every editor opens.
        /// </summary>
        void Wrapping_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Uses the hiding GetFocusedItem below, so a focused row object that is not a T makes
            // the cast throw InvalidCastException.
            T item = GetFocusedItem(); 
            string fieldName = GetFocusedColumn().FieldName;
            object value = GetFocusedValue();
            e.Cancel = !CustomCellShowingEditor(item, fieldName, value, GetFocusedRowHandle());
        }

        /// <summary>
        /// Declared with new, so calls made through a GridViewWrapperBase reference still get the
        /// uncast object.
        /// </summary>
        protected new T GetFocusedItem()
        {
            return (T)base.GetFocusedItem();
        }

        /// <summary>
        /// For a value type, the boxed cell value must be exactly TValue, or the unboxing cast
        /// throws.
        /// </summary>
        protected TValue GetFocusedItemalue<TValue>()
        {
            return (TValue)GetFocusedValue();
        }
        
        protected virtual void CustomRowStyle(T item, int rowHandle, GridRowCellState rowState, AppearanceObject appearance)
        {
        }     

        protected virtual void CustomCellStyle(T item, string fieldName, object cellValue, AppearanceObject appearance)
        {
        }      
        #endregion

        /// <summary>
        /// Only the event subscriptions are undone here; the tooltip controller stays assigned to
        /// the grid control.
        /// </summary>
        public virtual void Dispose()
        {
            DetachEvents();
        }
    }

    public abstract class DevGridViewStateWrapper<T> : DevGridViewWrapper<T>, IStateWrapper<GridView>
        where T:SEMObjectBase
    {
        /// <summary>
        /// Holds the state last passed to Wrap(object), which tells the next call which layout the
        /// grid is leaving.
        /// </summary>
        private object stateCache = null;
        /// <summary>
        /// Holds one entry per column, recorded on the first wrap and refreshed when the grid
        /// leaves the performance layout.
        /// </summary>
        private List<ColumnInfo> columnCache;
        protected abstract GridColumn DefaultAddNewRowColumn { get; }

        public DevGridViewStateWrapper(GridView gridView)
            : base(gridView)
        {
            gridView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(gridView_SelectionChanged);

        }

        void gridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // A negative focused handle stands for the new-item row here; focus moves to
            // DefaultAddNewRowColumn and its editor opens.
            GridView view = sender as GridView;
            if (view != null && 
                e.FocusedRowHandle < 0          //如果是添加新行被选中，则进入该字段的编辑模式
                && DefaultAddNewRowColumn != null
                )
            {
                // Field names are compared rather than column instances, so focus changes only
                // when a different field is focused.
                if (view.FocusedColumn == null || 
                    view.FocusedColumn.FieldName != DefaultAddNewRowColumn.FieldName)
                    view.FocusedColumn = DefaultAddNewRowColumn;
                view.ShowEditor();
            }
        }

        void gridView_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            // The sender must be a DevGridView, or the as-cast yields null and neither branch
            // runs.
            DevGridView view = sender as DevGridView;
            if (view != null && view.FocusedRowHandle < 0         //如果是添加新行被选中，则进入该字段的编辑模式
                && DefaultAddNewRowColumn != null               //当默认列不为null时
                )
            {
                // Only a Refresh action opens the editor. For example, with handle -1 and an Add
                // action, the outer condition holds but nothing happens, and the else branch is
                // skipped.
                if (e.Action == System.ComponentModel.CollectionChangeAction.Refresh)
                {
                    if (view.FocusedColumn == null ||
                        view.FocusedColumn.FieldName != DefaultAddNewRowColumn.FieldName)
                        view.FocusedColumn = DefaultAddNewRowColumn;
                    view.ShowEditor();
                    return;
                }
            }
            else if (view != null && view.IsAddedNewRow)
            {
                // The flag is cleared first, so the selection change raised while reselecting
                // cannot re-enter this branch.
                view.IsAddedNewRow = false;
                // The clear, select and focus steps are batched so that they arrive as one
                // selection change.
                view.BeginSelection();
                view.ClearSelection();
                view.SelectRow(view.NewItemRowHandle);
                view.FocusedRowHandle = view.NewItemRowHandle;
                view.FocusedColumn = DefaultAddNewRowColumn; 
                view.EndSelection();
                view.ShowEditor();
            }
        }
        #region IGridViewWrapper 成员

        public GridView Wrap(object state)
        {
            try
            {
                // EndUpdate sits in finally, so the grid is unlocked even on the early return or
                // on an exception.
                Wrapping.BeginUpdate();
                if (columnCache == null)
                    columnCache = new List<ColumnInfo>();
                //wrap columns
                Wrapping.OptionsView.ColumnAutoWidth = false;
                // Columns are built only on the first call, and each column's field name, visible
                // index and visibility become the baseline layout.
                if (Wrapping.Columns.Count < 1)
                {
                    WrapColumns();
                    WrapPerformanceColumns();                    
                    foreach (GridColumn column in Wrapping.Columns)
                    {
                        columnCache.Add(new ColumnInfo(column.FieldName, column.VisibleIndex, column.Visible));
                    }
                }
                // For a master state, the layout being left is saved into the cache if it was the
                // performance one; the master columns are then applied and the method returns
                // without touching the performance options.
                MasterColumnsState masterColunmsStat = state as MasterColumnsState;
                if (masterColunmsStat != null)
                {
                    if (stateCache is PerformanceState)
                    {
                        foreach (GridColumn column in Wrapping.Columns)
                        {
                            // Cache entries are matched to columns by field name, ignoring case,
                            // and the first match wins.
                            var col = columnCache
                                .FirstOrDefault(c => string.Compare(c.Key, column.FieldName, StringComparison.InvariantCultureIgnoreCase) == 0);
                            col.Visible = column.Visible;
                            col.Index = column.VisibleIndex;
                        }
                    }
                    WrapMasterColumns(masterColunmsStat.FillColumnWidth);                    
                    stateCache = state;
                    return Wrapping;
                }
                // A performance state updates IncludePerformance and Currency; the
                // IncludePerformance setter shows or hides the performance columns only when the
                // value actually changes.
                PerformanceState performanceStat = state as PerformanceState;
                if (performanceStat != null)
                {
                    IncludePerformance = performanceStat.IncludePerformance;
                    Currency = performanceStat.Currency;
                }
                // On leaving the master layout, every column is first given the same large index,
                // so the cached positions are applied from a common starting point rather than
                // from the master order.
                if (stateCache is MasterColumnsState)
                {
                    foreach (GridColumn column in Wrapping.Columns)
                    {
                        column.VisibleIndex = 1000;                        
                    }
                    // Selected rows are captured before the columns move, then reselected cell by
                    // cell for each restored column.
                    int[] selectedRows = Wrapping.GetSelectedRows();
                    foreach (GridColumn column in Wrapping.Columns)
                    {
                        var col = columnCache
                            .FirstOrDefault(c => string.Compare(c.Key, column.FieldName, StringComparison.InvariantCultureIgnoreCase) == 0);
                        column.Visible = columnCache == null || col.Visible;
                        column.VisibleIndex = col.Index;                        
                        foreach(int row in selectedRows)
                        {
                            Wrapping.SelectCell(row, column);
                        }

                    }
                }
                // This runs for any state that is not a master state, including null; for example,
                // Wrap(null) after a master state restores the cached layout and then stores null.
                WrapColumnsDisplayContent();
                stateCache = state;
                return Wrapping;
            }
            finally
            {
                Wrapping.EndUpdate();
            }
        }

        protected virtual void WrapColumnsDisplayContent()
        {
            //do nothing
        }

        /// <summary>
        /// For example, with the default PerformanceObjectName and a field named "Cost", the result
        /// is "PerformanceObject.Cost".
        /// </summary>
        protected string GetPerformanceFieldFullName(string performanceFiledName)
        {
            return string.Format("{0}.{1}",
                PerformanceObjectName, performanceFiledName);
        }

        /// <summary>
        /// The title is passed second, because Show takes the message first.
        /// </summary>
        protected void ShowWarning(string title, string message)
        {
            SimpleMessageBox.Show(message, title,
                                          MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        protected void ShowError(string message)
        {
            SimpleMessageBox.Show(message, SR.MessageBox_Caption_Error,
                MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        
        /// <summary>
        /// The value starts as true, so a first PerformanceState that also says true leaves the
        /// columns untouched.
        /// </summary>
        public bool IncludePerformance
        {
            get
            {
                return includePerformance;
            }
            private set
            {
                if (value != includePerformance)
                {
                    includePerformance = value;
                    SetPerformanceColumnVisible(includePerformance);
                }
            }
        }
        private void SetPerformanceColumnVisible(bool visible)
        {            
            // The columns returned may be fresh instances that are not in the grid; in that case
            // the grid column is looked up by its prefixed field name, and columns that are
            // missing are skipped.
            GridColumn[] columns = GetPerformanceColumns();
            if (columns != null && columns.Any())
            {
                foreach (GridColumn performanceColumn in columns)
                {
                    GridColumn column = Wrapping.Columns.Contains(performanceColumn)
                        ? performanceColumn
                        : Wrapping.Columns.ColumnByFieldName(GetPerformanceFieldFullName(performanceColumn.FieldName));
                    if (column == null)
                        continue;
                    // Showing a column restores its cached visible index instead of setting
                    // Visible, so a column cached as hidden (index -1) stays hidden; hiding sets
                    // Visible to false.
                    if (visible)
                    {
                        var col = columnCache
                            .FirstOrDefault(c => string.Compare(c.Key, column.FieldName, StringComparison.InvariantCultureIgnoreCase) == 0);
                        column.VisibleIndex = col.Index;
                    }
                    else
                    {
                        column.Visible = visible;
                    }
                }                                            
            }
        }
        private bool includePerformance = true;

        public string Currency
        {
            get;
            private set;
        }
        
        /// <summary>
        /// This renames the returned columns in place by adding the prefix, so it must run only
        /// once per column set; Wrap ensures this by calling it only while the grid is empty.
        /// </summary>
        protected virtual void WrapPerformanceColumns()
        {
            GridColumn[] columns = GetPerformanceColumns();
            foreach (GridColumn column in columns)
            {
                column.FieldName = GetPerformanceFieldFullName(column.FieldName);
            }
            Wrapping.Columns.AddRange(columns);
        }

        protected virtual GridColumn[] GetPerformanceColumns()
        {
            return new GridColumn[0];
        }

        protected virtual void WrapMasterColumns(bool fillColumnWidth)
        {
        }

        /// <summary>
        /// This prefix is used both when naming the columns in WrapPerformanceColumns and when
        /// looking them up in SetPerformanceColumnVisible, so an override changes both at once.
        /// </summary>
        protected virtual string PerformanceObjectName
        {
            get
            {
                return "PerformanceObject";
            }
        }

        #endregion
    }

    /// <summary>
    /// A mutable record of a column's field name (Key), visible index and visibility; Wrap updates
    /// entries in place instead of replacing them.
    /// </summary>
    public class ColumnInfo
    {
        public ColumnInfo(string key, int index, bool visible)
        {
            Key = key;
            Index = index;
            Visible = visible;
        }

        public string Key
        {
            get;
            set;
        }

        public int Index
        {
            get;
            set;
        }

        public bool Visible
        {
            get;
            set;
        }
    }
}
