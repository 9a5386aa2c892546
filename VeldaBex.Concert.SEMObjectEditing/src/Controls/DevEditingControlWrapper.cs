/*
 * Hosts a grid editing surface: a search pane docked at the top, a grid in the first panel of a
 * split container, and an editor control with a validation error view docked below it. Filter
 * state moves both ways between the search pane's filter manager and the grid. The grid-to-manager
 * handler is detached whenever a filter is written into the grid, so a filter the code applies is
 * not recorded as a user edit. Grid layouts are saved to and loaded from one file per DetailType.
 * SourceBinding runs queries on a ThreadWorker that waits on the handler event, and only the
 * newest run re-enables the UI.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using VeldaBex.Concert.Common;
using VeldaBex.Concert.Handlers;
using VeldaBex.Concert.Permission;
using VeldaBex.Concert.SEMObjectEditing.Filter;
using VeldaBex.Concert.SEMObjectEditing.Utils;
using VeldaBex.Concert.SEMObjectManagement;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.Static;
using VeldaBex.Concert.StringManagement;
using VeldaBex.Search.Presentation.Controls;
using VeldaBex.Shared;
using VeldaBex.Threading;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Drawing;
using System.IO.Compression;

namespace VeldaBex.Concert.SEMObjectEditing.Controls
{
    public partial class DevEditingControlWrapper : SageUserControl
    {
        /// <summary>
        /// Only Panel1 (the grid) is shown after InitControl; WorkspaceContainer hands the
        /// container to callers.
        /// </summary>
        private SplitContainerControl splitContainer = new SplitContainerControl() { BackColor = Color.FromArgb(235, 236, 239) };
        private GenericEditorControlBase editorControl;
        private DevGridControl gridView;
        private DevSEMSearchPane searchPane;
        /// <summary>
        /// Validation error list docked above the editor; picking an item in it is forwarded to the
        /// editor's SelectedEditorControl.
        /// </summary>
        private DropdownErrorView view;
        /// <summary>
        /// Backing delegate for FilterConditionChanged; OnFilterConditionChanged invokes it.
        /// </summary>
        private event Action<FilterOrderBy, object, bool> filterConditionChangedHandler;

        /// <summary>
        /// Together with the suffix below, this names the per-type layout file built in
        /// GetLayoutPath.
        /// </summary>
        private string mainGridLayoutFolder = "Layout";
        private string mainGridLayoutSuffix = "_MainGridView.Layout";

        public event Action<FilterOrderBy, object, bool> FilterConditionChanged
        {
            // Lock-free subscribe: the new delegate is published only if the field still holds the
            // value read; if another thread changed it in between, the loop retries with the newer
            // value so neither subscription is lost.
            add
            {
                Action<FilterOrderBy, object, bool> expected;
                Action<FilterOrderBy, object, bool> current = filterConditionChangedHandler;
                do
                {
                    expected = current;
                    Action<FilterOrderBy, object, bool> updated = (Action<FilterOrderBy, object, bool>)Delegate.Combine(expected, value);
                    current = Interlocked.CompareExchange<Action<FilterOrderBy, object, bool>>(ref filterConditionChangedHandler, updated, expected);
                }
                while (current != expected);
            }
            // Same compare-and-retry loop as add, using Delegate.Remove.
            remove
            {
                Action<FilterOrderBy, object, bool> expected;
                Action<FilterOrderBy, object, bool> current = filterConditionChangedHandler;
                do
                {
                    expected = current;
                    Action<FilterOrderBy, object, bool> updated = (Action<FilterOrderBy, object, bool>)Delegate.Remove(expected, value);
                    current = Interlocked.CompareExchange<Action<FilterOrderBy, object, bool>>(ref filterConditionChangedHandler, updated, expected);
                }
                while (current != expected);
            }
        }

        protected virtual string[] FilterColumns
        {
            get
            {
                // Returns null here; subclasses can override to supply columns.
                return null;
            }
        }
 
        public DevEditingControlWrapper(GenericEditorControlBase editorControl, ISEMSearchPanelArgumentsInitializer initializer)
            : base()
        {
            // Creates panelEditing, which InitControl needs before it can add children.
            InitializeComponent();
            this.editorControl = editorControl;
            this.gridView = new DevGridControl();
            this.searchPane = new DevSEMSearchPane(initializer);

            gridView.DataSourceChanged += gridView_DataSourceChanged;
            this.gridView.MainView.ColumnChanged += MainView_ColumnChanged;

            // detailType still holds its default value here; the DetailType setter pushes the real
            // type later.
            searchPane.FilterManager.DetailType = this.DetailType;
            searchPane.FilterManager.TargetType = TargetType.Editing;
            searchPane.FilterManager.Capacity = 10;
            searchPane.FilterManager.SelectedFilterChanged += FilterManager_SelectedFilterChanged;
            this.gridView.MainView.ColumnFilterChanged += MainView_ColumnFilterChanged;
            this.gridView.MainView.InvalidRowException += MainView_InvalidRowException;
            this.gridView.MainView.CellValueChanged += MainView_CellValueChanged;
            this.gridView.MainView.OnShowColumnCustomFilter += MainView_OnShowColumnCustomFilter;

            searchPane.FilterConditionChanged += OnFilterConditionChanged;
            searchPane.QueryHandler += searchPane_QueryHandler;
            searchPane.OnStateButtonCheckChanged += searchPane_OnStateButtonCheckChanged;

            view = new DropdownErrorView() { };
            // Hooked before InitControl adds the view to the panel.
            view.ValidationItemSelected += editorControl.SelectedEditorControl;
           
            InitControl();
            // Opens the gate that SourceBinding's worker threads block on, so no query body runs
            // before construction reaches this point.
            handler.Set();

            // Runs with the default DetailType, so this loads the layout file named after that
            // default enum value if one exists; setting DetailType later loads the matching file.
            LoadGridViewLayout();
        }

        void gridView_DataSourceChanged(object sender, EventArgs e)
        {
            // A new data source gets the currently selected saved filter again. The sender passed
            // is the filter manager, which the handler casts to FilterToolButton.
            this.FilterManager_SelectedFilterChanged(this.searchPane.FilterManager, EventArgs.Empty);
        }

        void MainView_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            // Negative row handles are not data rows, so an edit there is treated as input to a
            // new row. Subscribers can veto it through Cancel, and IsAddedNewRow records the
            // result. With no subscriber, IsAddedNewRow is left as it was.
            if (e.RowHandle < 0)
            {
                DevGridView view = sender as DevGridView;
                CancelEventArgs args = new CancelEventArgs(false);
                if (addNewObjectHandler != null)
                {
                    addNewObjectHandler(view.EditingValue, args);
                    view.IsAddedNewRow = !args.Cancel;
                }
            }
        }

        void MainView_OnShowColumnCustomFilter()
        {
            // Opens the filter manager's editor preloaded with the grid's current filter text.
            string filter = this.gridView.MainView.ActiveFilterString;
            this.searchPane.FilterManager.ShowCustomFilterEditor(filter);
        }

        /// <summary>
        /// Backing delegate for AddNewObject, raised from MainView_CellValueChanged.
        /// </summary>
        private event Action<object, CancelEventArgs> addNewObjectHandler;
        public event Action<object, CancelEventArgs> AddNewObject
        {
            // Same compare-and-retry subscription loop as FilterConditionChanged.
            add
            {
                Action<object, CancelEventArgs> expected;
                Action<object, CancelEventArgs> current = this.addNewObjectHandler;
                do
                {
                    expected = current;
                    Action<object, CancelEventArgs> updated = (Action<object, CancelEventArgs>)Delegate.Combine(expected, value);
                    current = Interlocked.CompareExchange<Action<object, CancelEventArgs>>(ref this.addNewObjectHandler, updated, expected);
                }
                while (current != expected);
            }
            remove
            {
                Action<object, CancelEventArgs> expected;
                Action<object, CancelEventArgs> current = this.addNewObjectHandler;
                do
                {
                    expected = current;
                    Action<object, CancelEventArgs> updated = (Action<object, CancelEventArgs>)Delegate.Remove(expected, value);
                    current = Interlocked.CompareExchange<Action<object, CancelEventArgs>>(ref this.addNewObjectHandler, updated, expected);
                }
                while (current != expected);
            }
        }

        void MainView_InvalidRowException(object sender, InvalidRowExceptionEventArgs e)
        {
            // Tells the grid to ignore invalid-row exceptions instead of running its default error
            // handling.
            e.ExceptionMode = DevExpress.XtraEditors.Controls.ExceptionMode.Ignore;                        
        }

        void MainView_ColumnChanged(object sender, EventArgs e)
        {
            // Subscribers to CustomColumnFilter are notified before the filter manager gets the
            // column list.
            var fields=Utils.FilterToolUtils.ColumnsFromGridView(this.gridView.MainView);
            OnCustomColumnFilter(new CustomFilterColumnEventArgs(fields));
            this.searchPane.FilterManager.SetFilterColumns(fields);
        }

        /// <summary>
        /// Key for this event in the base EventHandlerList; only the object's identity matters.
        /// </summary>
        private Object ek_CustomColumnFilter = new object();
        /// <summary>
        /// Event raised when the column filter is needed. 
        /// </summary>
        [Category("Behavior")]
        [Description("Event raised when the column filter is needed.")]
        public event CustomFilterColumnEventHandler CustomColumnFilter {
            add {
                base.Events.AddHandler(ek_CustomColumnFilter, value);
            }
            remove {
                base.Events.RemoveHandler(ek_CustomColumnFilter, value);
            }
        }

        protected virtual void OnCustomColumnFilter(CustomFilterColumnEventArgs e)
        {
            // No entry is stored for the key until someone subscribes, so the cast yields null and
            // nothing is raised.
            var handler = Events[ek_CustomColumnFilter] as CustomFilterColumnEventHandler;
            if (handler != null) handler(this, e);
        }

        void searchPane_QueryHandler(string queryText)
        {
            // Runs the text search only over the columns the search pane reports in
            // FindFilterColumns.
            this.gridView.MainView.Search(queryText, this.searchPane.FindFilterColumns);
        }

        void FilterManager_SelectedFilterChanged(object sender, EventArgs e)
        {
            // Set only after the detach succeeds, so finally re-attaches only a handler that was
            // actually removed. If the cast below throws, the handler is still restored.
            bool bindingFilter = false;
            try
            {
                //prevent reloaded filter from user defined again.
                this.gridView.MainView.ColumnFilterChanged -= MainView_ColumnFilterChanged;
                bindingFilter = true;

                FilterToolButton filterToolButton = (FilterToolButton)sender;
                // Without the detach above, this assignment would make
                // MainView_ColumnFilterChanged store the saved filter as the unnamed item and
                // select it.
                this.gridView.MainView.ActiveFilterString = filterToolButton.SelectedFilter.Value;
            }
            finally
            {
                if (bindingFilter)
                {
                    this.gridView.MainView.ColumnFilterChanged += MainView_ColumnFilterChanged;
                }
            }
        }

        void MainView_ColumnFilterChanged(object sender, EventArgs e)
        {
            // A filter the user edits in the grid becomes the filter manager's last unnamed item
            // and the selected filter. The detach in FilterManager_SelectedFilterChanged keeps
            // this from running again when that filter is written back to the grid.
            this.searchPane.FilterManager.LastUnnamedItem.Value = this.gridView.MainView.ActiveFilterString;
            this.searchPane.FilterManager.SelectedFilter = this.searchPane.FilterManager.LastUnnamedItem;
        }

        public IStateWrapper<GridView> InitGridWrapper<T>(Func<GridView, IStateWrapper<GridView>> wrapperCreator)
            where T : SEMObjectBase
        {
            // A null creator raises ArgumentException; the cast below raises InvalidCastException
            // if MainView is not a GridView.
            if (wrapperCreator == null)
            {
                throw new ArgumentException("wrapperCreator can't be null."); 
            }
            return wrapperCreator((GridView)this.gridView.MainView);
        }

        public TriggerAndResultAdapter<T, TCondition, GridView> InitGridAdapter<T, TCondition>(Func<GridView, TriggerAndResultAdapter<T, TCondition, GridView>> adapterCreator)
            where T : SEMObjectBase
            where TCondition : class
        {
            if (adapterCreator == null)
            {
                throw new ArgumentException("adapterCreator can't be null.");
            }
            // The creator gets the same main view as InitGridWrapper, cast to GridView.
            return adapterCreator((GridView)this.gridView.MainView);
        }

        public EditorTriggerAndResultAdapter<T, TCondition> InitEditorAdapter<T, TCondition>(Func<GenericEditorControlBase, EditorTriggerAndResultAdapter<T, TCondition>> editorAdapterCreator)
            where T : SEMObjectBase
            where TCondition : class
        {
            if (editorAdapterCreator == null)
            {
                throw new ArgumentException("wrapperCreator can't be null.");
            }
            // Unlike the grid initializers, the creator receives the editor control, not the grid
            // view.
            return editorAdapterCreator(editorControl);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }

        private void InitControl()
        {
            this.searchPane.Dock = DockStyle.Top;
            // Fixed pixel height for the top search strip.
            this.searchPane.Height = 31;

            // panelEditing (Fill) was added by InitializeComponent, so the search pane sits later
            // in the collection, docks first and takes the top. The panel fills what is left.
            this.Controls.Add(this.searchPane);

            // With PanelVisibility set to Panel1, only the grid half of the split is shown.
            this.splitContainer.CollapsePanel = SplitCollapsePanel.None;
            this.splitContainer.PanelVisibility = SplitPanelVisibility.Panel1;
            this.splitContainer.Dock = DockStyle.Fill;
            this.gridView.Dock = DockStyle.Fill;

            this.splitContainer.Panel1.Controls.Add(this.gridView);
            this.panelEditing.Controls.Add(this.splitContainer);

            view.Dock = DockStyle.Bottom;
            view.VisibleChanged += LayoutEditorAndView;
            editorControl.Dock = DockStyle.Bottom;
 
            // WinForms docks the last control in the collection first. editorControl, added last,
            // takes the very bottom, the error view goes directly above it, and the split
            // container fills the remaining space.
            panelEditing.Controls.Add(view);
            panelEditing.Controls.Add(editorControl);
            // Both bottom-docked controls and the fill container are in place before the layout
            // pass.
            this.PerformLayout();
        }

        public void LayoutEditorAndView()
        {
            // Each SendToBack moves a control to the end of its parent's collection. gridView is
            // only reordered within Panel1. The view goes to the end, then the editor after it, so
            // the editor docks lowest and the error view directly above it, as in InitControl.
            gridView.SendToBack();
            view.SendToBack();
            editorControl.SendToBack();
        }

        private void LayoutEditorAndView(object sender, EventArgs e)
        {
            LayoutEditorAndView();
            // When the error view appears it takes height from the grid, so the focused row is
            // scrolled back into sight. Negative handles are excluded because they are not data
            // rows.
            if (view.Visible && gridView.MainView.FocusedRowHandle >= 0)
            {
               gridView.MainView.MakeRowVisible(gridView.MainView.FocusedRowHandle, true);
            }
        }

        SEMObjectDetailType detailType;
        /// <summary>
        /// The VeldaBexServer engine and GeoTarget objects hide the performance and conversion
        /// controls. Every other type shows them.
        /// </summary>
        public SEMObjectDetailType DetailType
        {
            set
            {
                detailType = value;
                searchPane.FilterManager.DetailType = value;
                // The layout file is keyed by DetailType, so each type restores its own columns.
                // This runs before the performance-control checks and happens for every type.
                LoadGridViewLayout();

                SearchEngineType engineType = SEMObjectUtils.GetSearchEngine(detailType);
                if (engineType == SearchEngineType.VeldaBexServer)
                {
                    searchPane.HidePerformanceAndConversionConrol();
                    return;
                }

                if (detailType == SEMObjectDetailType.GeoTarget)
                {
                    searchPane.HidePerformanceAndConversionConrol();
                    return;
                }                
                // Reached only when the engine is not VeldaBexServer and the type is not
                // GeoTarget.
                searchPane.ShowPerformanceButConversionConrol();
            }
            get
            {
                return detailType;
            }
        }

        /// <summary>
        /// Passed to ApplyReportingPerformanceFilter in OnActivated; it stays null unless a caller
        /// sets it.
        /// </summary>
        public FilterCollection FilterConllection { get; set; }

        public SplitContainerControl WorkspaceContainer
        {
            get
            {
                return splitContainer;
            }
        }

        public DevExpress.XtraGrid.Menu.GridViewMenu GridViewContextMenuStrip
        {
            get { return this.gridView.MainView.ShortcutMenu; }
        }

        public event DevGridControlRowEventHandler GridRowDoubleClick
        {
            add { this.gridView.RowDoubleClick += value; }
            remove { this.gridView.RowDoubleClick -= value; }
        }

        public event KeyEventHandler ProcessingCommandKey
        {
            add { this.gridView.ProcessingCommandKey += value; }
            remove { this.gridView.ProcessingCommandKey -= value; }
        }

        public event EventHandler GridEndSorting
        {
            add { this.gridView.MainView.EndSorting += value; }
            remove { this.gridView.MainView.EndSorting -= value; }
        }

        public void GridRefresh()
        {
            // Off the UI thread the refresh is queued with BeginInvoke, so this returns before the
            // grid has refreshed.
            if (InvokeRequired)
            {
                MethodInvoker mi = () =>
                    {
                        this.gridView.MainView.RefreshData();
                    };
                this.BeginInvoke(mi);
            }
            else
            {
                this.gridView.MainView.RefreshData();
            }
        }

        public bool IsGridSorted()
        {
            // False both when SortedColumns is null and when it is empty.
            return this.gridView.MainView.SortedColumns != null && this.gridView.MainView.SortedColumns.Count > 0;
        }

        public void SetGridDataSource(object dataSource)
        {
            Action<object> setDataSource = (d) =>
            {
                this.gridView.DataSource = d;
            };
            // Unlike GridRefresh, this uses the blocking Invoke, so the data source is in place
            // when the call returns.
            if (this.gridView.InvokeRequired)
            {
                this.Invoke(setDataSource, dataSource);
            }
            else
            {
                setDataSource(dataSource);
            }
        }

        public void SetGridViewFilterString(string filter)
        {
            // The thread check and the marshalling both go through the grid control itself.
            if (this.gridView.InvokeRequired)
            {
                this.gridView.Invoke(new Action(() => { this.gridView.MainView.ActiveFilterString = filter; }));
            }
            else
            {
                this.gridView.MainView.ActiveFilterString = filter;
            }
        }

        public void GridHideEditor()
        {            
            if (this.gridView.InvokeRequired)
            {
                this.gridView.Invoke(new Action(() => { this.gridView.MainView.HideEditor(); }));
            }
            else
            {
                this.gridView.MainView.HideEditor();
            }
        }        

        public event Action<IEnumerable<SEMObjectBase>, bool> EditorFireEnsureParent
        {
            add { this.editorControl.FireEnsureParent += value; }
            remove { this.editorControl.FireEnsureParent -= value; }
        }
        
        public void HandleErrorViewResult(object sender, SEMObjectValidationResult[] results)
        {
            // Same as the three-argument overload with isShowOKMessage false.
            this.HandleErrorViewResult(sender, results, false);
        }

        public void HandleErrorViewResult(object sender, SEMObjectValidationResult[] results, bool isShowOKMessage)
        {
            view.ObjectHandler_Validated(sender, results, isShowOKMessage);
        }

        public void AdvanceEdit(AdvanceEditingType type)
        {
            this.editorControl.AdvanceEdit(type);
        }

        public void EditorSourceBinding(bool active)
        {
            this.editorControl.SourceBinding(active);
        }
        #region For filter setting

        /// <summary>
        /// Reads and writes go straight to the search pane's filter manager.
        /// </summary>
        public FilterToolItem SelectedFilter
        {
            get { return searchPane.FilterManager.SelectedFilter; }
            set { searchPane.FilterManager.SelectedFilter = value; }
        }
        #endregion End for filter setting

        #region For performance parameter setting

        public event Action<object> PerformanceOrderbySelectedItemChanged
        {
            add { searchPane.PerformanceOrderbySelectedItemChanged += value; }
            remove { searchPane.PerformanceOrderbySelectedItemChanged -= value; }
        }

        public event Action ConversionsTypeSelectedItemChanged
        {
			add{searchPane.ConversionsTypeSelectedItemChanged +=value;}
			remove{searchPane.ConversionsTypeSelectedItemChanged -= value;}
        }

        public event EventHandler SelectedFilterChanged
        {
            add { this.searchPane.FilterManager.SelectedFilterChanged += value; }
            remove { this.searchPane.FilterManager.SelectedFilterChanged -= value; }
        }

        /// <summary>
        /// Passed as the first argument to FilterConditionChanged subscribers; cleared whenever the
        /// performance order-by mode changes.
        /// </summary>
        private FilterOrderBy orderBy = null;
        public bool ShowSearchPanePerformanceOrderby
        {
            get
            {
                return searchPane.ShowPerformanceOrderbyMode;
            }
            set
            {
                // Only a real change resets orderBy. While the mode is on, column-header menus are
                // turned off and OnInActivated skips saving the layout.
                if (searchPane.ShowPerformanceOrderbyMode != value)
                {
                    orderBy = null;
                    searchPane.ShowPerformanceOrderbyMode = value;
                    gridView.MainView.ShowColumnHeaderShortcutMenu = (!value);
                }
            }
        }

        internal void InitializePerformanceOrderbyItem<T>()
            where T : SEMObjectBase
        {
            searchPane.InitializePerformanceOrderbyItem<T>();
        }

        #endregion End for performance parameter setting

        #region For reporting check state(chb_Reporting)
        void searchPane_OnStateButtonCheckChanged(bool state)
        {
            // The state button shows or hides the editor, and LayoutEditorAndView then restores
            // the docking order.
            editorControl.Visible = state;
            this.LayoutEditorAndView();
        }

        /// <summary>
        /// The CurrentObject seen on the previous raise, used to decide whether grid data can be
        /// passed along.
        /// </summary>
        private SEMObjectBase parent;
        private void OnFilterConditionChanged(bool isPerfDateChanged, bool isForce)
        {
            if (filterConditionChangedHandler != null)
            {
                // The data source is passed only when the performance date changed and
                // CurrentObject equals the object seen last time; otherwise null is passed. For
                // example, a first call has parent null and CurrentObject X, so null is passed and
                // parent becomes X. A later date change with X still current passes
                // gridView.DataSource. parent is updated only when there is a subscriber.
                filterConditionChangedHandler(orderBy, isPerfDateChanged && Equals(parent, GlobalCachedObject.Instance.CurrentObject) ? gridView.DataSource : null, isForce);
                parent = GlobalCachedObject.Instance.CurrentObject;
            }
        }

        private void SetPerformanceColumnsVisible(bool isVisible)
        {
            GridColumnCollection columns = this.gridView.MainView.Columns;
            foreach (GridColumn col in columns)
            {
                // Matches field names with a "PerformanceObject." prefix, ignoring case, so
                // "performanceobject.x" also qualifies. Columns already in the requested state are
                // not touched.
                if (col.Visible != isVisible
                    && col.FieldName.StartsWith("PerformanceObject.", StringComparison.InvariantCultureIgnoreCase))
                {
                    col.Visible = isVisible;
                }
            }
        }
        public event Action<CheckableMenuCancelEventArgs> ReportCheckStateChanged
        {
            add { searchPane.ReportCheckStateChanged += value; }
            remove { searchPane.ReportCheckStateChanged -= value; }
        }

        public void SetReportCheckState(bool isCheck)
        {
            this.searchPane.SetReportCheckState(isCheck);
        }

        public void SetReportEnabledState(bool isEnable)
        {
            this.searchPane.SetReportEnabledState(isEnable);
        }
        #endregion End for reporting check state(chb_Reporting)

        #region For tracking
        public void SetTrackingType(TrackingProviderType trackingType)
        {
            searchPane.TrackingType = trackingType;
        }
        #endregion For tracking

        public void EnsureSelectedObjectInView()
        {
            int idx = gridView.MainView.FocusedRowHandle;
            // Negative handles are not data rows and are skipped.
            if (idx >= 0)
            {
                gridView.MainView.MakeRowVisible(idx, true);
            }
        }

        /// <summary>
        /// currentArgs identifies the newest run; a completion callback that finds a different
        /// object here belongs to a superseded call.
        /// </summary>
        CancelHandlerEventArgs currentArgs;
        ThreadWorker currentWorker;
        public void SourceBinding(string currency, Action<CancelHandlerEventArgs> queryAction)
        {
            if (currentWorker != null)
            {
                // An unfinished run is cancelled both on the worker and through its args, so a
                // queryAction can check args.Cancel. currentArgs is never null here because it is
                // set in the same call as currentWorker.
                if (currentWorker.Status != ThreadWorkerStatus.Completed && !currentWorker.IsCancelled)
                {
                    currentWorker.Cancel();
                    currentArgs.Cancel = true;
                }
                currentWorker = null;
            }
            currentArgs = new CancelHandlerEventArgs();
			
                // The control stays captured, shows a wait cursor and stays disabled until the
                // newest run completes or, with no queryAction, right away below.
                this.Capture = true;
                this.Cursor = Cursors.WaitCursor;
                editorControl.UpdateUI(currency);

                // The local copy lets the callbacks compare their own args object with whatever
                // currentArgs holds when they finish.
                CancelHandlerEventArgs args = currentArgs;
                this.Enabled = false;
                if (queryAction != null)
                {
                    currentWorker = ThreadWorker.Start((Action)
                        (() =>
                        {
                            // Blocks until the constructor has set the handler event.
                            this.handler.WaitOne();
                            queryAction(args);                           
                        }),
                        (ThreadWorkerCompletedEventArg completedEvent) =>
                        {
                            // Completions from cancelled runs, or from runs superseded by a newer
                            // call (args replaced), leave the UI untouched.
                            if (completedEvent.IsCancelled || !ReferenceEquals(args, currentArgs))
                            {
                                //Here we want to exit if the call was cancelled.
                                //Actually the call has been cancelled,
                                //because only the last call will reset the grid
                                //and this call is not the last call
                                return;
                            }
                            else
                            {
                                // The completion may arrive off the UI thread, so the UI is
                                // restored through Invoke when needed. A superseded run returns
                                // above without re-enabling anything, leaving that to the newest
                                // run.
                                Action mi = () =>
                                {
                                    this.Cursor = Cursors.Default;
                                    this.Enabled = true;
                                    this.Capture = false;
                                    gridView.Focus();       
                                };

                                if (this.InvokeRequired)
                                {
                                    this.Invoke(mi);
                                }
                                else
                                {
                                    mi();
                                }
                            }
                            // Errors are reported only for the current, uncancelled run. Because
                            // Invoke waits, the UI is already enabled when the error is handled.
                            if (!completedEvent.IsCancelled && ReferenceEquals(args, currentArgs) && completedEvent.Error != null)
                            {
                                ExceptionHandler.HandleError(completedEvent.Error);
                            }

                        });
                }
                else
                {
                    // With no query to run, the UI is restored at once after UpdateUI.
                    this.Cursor = Cursors.Default;
                    this.Enabled = true;
                    this.Capture = false;
                }
        }

        private string GetLayoutPath()
        {
            // Creates the Layout folder on demand, so later saves never fail for lack of it.
            string layoutRoot = Path.Combine(VeldaBexConstants.GetGenericPath(), mainGridLayoutFolder);
            if (!Directory.Exists(layoutRoot))
            {
                Directory.CreateDirectory(layoutRoot);
            }
            // For example, GeoTarget gives "<generic path>/Layout/GeoTarget_MainGridView.Layout".
            return Path.Combine(
                layoutRoot,
                this.DetailType.ToString() + mainGridLayoutSuffix);
        }

        /// <summary>
        /// Created unsignaled, so query bodies wait until the constructor calls Set.
        /// </summary>
        private ManualResetEvent handler = new ManualResetEvent(false);
        private void LoadGridViewLayout()
        {
            string layoutFileName = GetLayoutPath();
            if (File.Exists(layoutFileName))
            {
                try
                {
                    // Detached so the loaded layout and the filter re-applied below are not stored
                    // as a user-edited unnamed filter.
                    this.gridView.MainView.ColumnFilterChanged -= MainView_ColumnFilterChanged;
                    gridView.LoadLayout(layoutFileName);
                    // The manager's selected filter replaces any filter stored in the layout file.
                    this.gridView.MainView.ActiveFilterString = searchPane.FilterManager.SelectedFilter.Value;
                }
                catch
                {                   
                    try
                    {
                        // A layout that fails to load is deleted so later loads do not fail on the
                        // same file; failure to delete is ignored.
                        System.IO.File.Delete(layoutFileName);
                    }
                    catch {  }                   
                }
                finally
                {
                    // Re-attached on every path once a layout file exists.
                    this.gridView.MainView.ColumnFilterChanged += MainView_ColumnFilterChanged;
                }
            }
        }

        public void SourceOrderBy<T>(object tag)
            where T : SEMObjectBase
        {
            // Any tag that is not an Itemize of KeyValuePair<string, int> is ignored.
            Itemize<KeyValuePair<string, int>> itemize = tag as Itemize<KeyValuePair<string, int>>;
            if (itemize != null)
            {
                // The key names the column. A value above zero sorts ascending, and zero or any
                // negative value sorts descending: 1 gives Asc, 0 and -1 give Desc.
                this.gridView.MainView.SortByColumn(
                    itemize.Item.Key, 
                    itemize.Item.Value > 0?SortOrders.Asc: SortOrders.Desc);
            }
        }

        public void RefreshDataSource()
        {
            gridView.RefreshDataSource();
        }
        
        public void RefreshSearchPanelSelectedDate()
        {
            // Off the UI thread the method calls itself again through Invoke and returns, so the
            // refresh runs once, on the UI thread.
            if (this.InvokeRequired)
            {
                Action mi = () =>
                    {
                        this.RefreshSearchPanelSelectedDate();
                    };
                this.Invoke(mi);
                return;
            }
            searchPane.RefreshSelectedDate();
        }


        public void RefreshEditorControl(SelectedObject obj)
        {
            // Same re-entry pattern, checked against the editor control's thread.
            if (editorControl.InvokeRequired)
            {
                editorControl.Invoke(new Action<SelectedObject>(RefreshEditorControl), new object[] { obj });
                return;
            }
            editorControl.RefreshControl(obj);
        }
        #region Apply date from SearchPanel filter setting

        public void OnActivated()
        {
            searchPane.InitCustomInformations(DetailType);
            DetailTypePerformanceFilter filter = GlobalCachedObject.Instance.PerformanceFilter;
            // The globally cached performance filter is applied only when it was recorded for this
            // wrapper's DetailType.
            if (filter != null && filter.DetailType == DetailType)
            {
                searchPane.ApplyReportingPerformanceFilter(filter, this.FilterConllection);
            }
        }

        #endregion End apply date from searchpanel filter setting

        public void OnActiveEditorControl()
        {
            editorControl.SourceBinding(true);
        }

        public void OnInActivated()
        {
            editorControl.SourceBinding(false);
            // No layout is saved while the performance order-by mode is on. Otherwise it is
            // written to the current DetailType's file, which LoadGridViewLayout reads later.
            if (!ShowSearchPanePerformanceOrderby)
            {
                gridView.SaveLayout(GetLayoutPath());
            }
        }

        private FilterOrderBy GetOrderBy(string orderColumName, SortOrder sortOrder)
        {
            string sfiledName = orderColumName;
            // "Paused" sorts through the "Status" field; every other name passes through
            // unchanged.
            if (orderColumName == "Paused")
            {
                sfiledName = "Status";
            }

            FilterOrderBy order = null;
            switch (sortOrder)
            {
                case SortOrder.Ascending:
                    order = new FilterOrderBy(sfiledName, OrderDirection.ASC);
                    break;
                case SortOrder.Descending:
                    order = new FilterOrderBy(sfiledName, OrderDirection.DESC);
                    break;
                // No sort direction gives a null order; a value matching none of the cases also
                // leaves order null.
                case SortOrder.None:
                    order = null;
                    break;
            }
            return order;
        }

        public void SetGridDefaultLayout(Stream stream)
        {
            // The stream is handed to the grid control as-is.
            this.gridView.DefaultLayout = stream;
        }
    }
}
