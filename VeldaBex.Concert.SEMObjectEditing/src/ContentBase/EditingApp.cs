/*
 * Abstract base for a content page that shows SEMObjectBase items in a grid with an editor, driven
 * by one ObjectHandler. OnStart creates the handler and registers this page for every result kind.
 * CreateControl then builds the shell, the grid wrapper and adapter, and the editor adapter, and
 * wires them in as triggers and result handlers, so OnStart must run first. The Handle*Result
 * callbacks keep Items and selectedItems in step with handler outcomes under a shared lock and
 * forward them to GlobalObjectHandler. Status text, the title count and the small image are
 * refreshed from grid row counts and error or warning states. Ctrl+C, Ctrl+V and Delete are routed
 * to copy, paste and delete.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using VeldaBex.Concert.Connector.Providers;
using VeldaBex.Concert.Core;
using VeldaBex.Concert.Core.Command;
using VeldaBex.Concert.Handlers;
using VeldaBex.Concert.SEMObjectEditing.Clipboard;
using VeldaBex.Concert.SEMObjectEditing.Controls;
using VeldaBex.Concert.SEMObjectEditing.Utils;
using VeldaBex.Concert.SEMObjectManagement;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.StringManagement.Common;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

using VeldaBex.Shared;

using SR = VeldaBex.Concert.StringManagement.Common.SR;
using State = VeldaBex.Concert.SEMObjects.SEMObjectState;
using SelectedObject = VeldaBex.Concert.SEMObjectEditing.SelectedObject;
using VeldaBex.Concert.Reporting;
using VeldaBex.Concert.Common.Static;
using VeldaBex.Concert.Design;
using VeldaBex.Concert.Common;
using VeldaBex.Search.Presentation.Controls;

namespace VeldaBex.Concert.SEMObjectEditing.ContentBase
{
    public abstract partial class EditingApp<T, TCondition> : CustomContent, IResultHandler<T>
        where T : SEMObjectBase
        where TCondition : class
    {
        protected const int SHOW_PROGRESS_DIALOG_COUNT = 200;
        private const int MaxCopyRowsCount = 10000;
        protected DevEditingControlWrapper shell;
        private CommandBag statusCommand;

        /// <summary>
        /// Record count last written by RefereshStatusTitle; CanRefreshStatus compares against it
        /// to skip repeat updates.
        /// </summary>
        protected int titleCount;

        /// <summary>
        /// Created in OnStart and exposed by ObjectHandler, which CreateControl relies on.
        /// </summary>
        private ObjectHandler<T, TCondition> handler;

        /// <summary>
        /// Assigned by HandleSelectResult and may still be null; the SelectedItems property never
        /// returns null.
        /// </summary>
        protected T[] selectedItems;

        /// <summary>
        /// Static, so one lock is shared by every page with the same T and TCondition; it guards
        /// changes to Items.
        /// </summary>
        private static readonly object lockme = new object();

        /// <summary>
        /// Loaded items: replaced on query, extended on create, pruned on delete and patched in
        /// place on update.
        /// </summary>
        private List<T> items;


        protected abstract IStateWrapper<GridView> CreateGridViewWrapper(GridView gridView);

        protected abstract TriggerAndResultAdapter<T, TCondition, GridView> CreateGridViewAdapter(GridView gridView);

        protected abstract GenericEditorControlBase CreateEditorControl();
        /// <summary>
        /// Handler to deal with data operation intention
        /// </summary>
        /// <returns></returns>
        protected abstract ObjectHandler<T, TCondition> CreateHandler();

        protected abstract ISEMObjectsProvider GetObjectProvider();
        /// <summary>
        /// Create a new specified object to be added into its parent (if has).
        /// </summary>
        /// <param name="newItem"></param>
        /// <returns>If can create an object from adding form and the operation is cofirum.</returns>
        protected abstract bool TryCreateNew(out T newItem);

        protected abstract void BindGlobalCacheEvent(DevEditingControlWrapper shell);

        protected abstract void EnsureParent(IEnumerable<T> children, bool isDeep, bool isOverride);

        protected abstract void PasteItem(object sender, EventArgs e);


        protected override void OnStart(EventArgs e)
        {
            base.OnStart(e);
            this.handler = CreateHandler();

            // Registering for every kind routes all outcomes to the Handle*Result methods below.
            handler.ResultHandlers.Add(this, HandlerType.Create | HandlerType.Delete | HandlerType.Query | HandlerType.Update | HandlerType.Select);
            handler.Validated += new EventHandler<ValidatedResultEventArgs<T>>(ObjectHandler_Validated);
        }
        /// <summary>
        /// Also used as the command binder name passed to RefreshCommand for the grid's commands.
        /// </summary>
        protected string GridViewCommandBinderName
        {
            get { return base.AppInfo.Name; }
        }

        private CommandBag StatusCommand
        {
            get
            {
                if (this.statusCommand == null)
                {
                    // Fetched once and cached. Its Text is what StatusText reads and writes.
                    this.statusCommand = CommandService.Default.GetConstantCommand("ShellFormStatusCommand");
                }

                return this.statusCommand;
            }
        }

        protected override void OnInactivated(EventArgs e)
        {
            base.OnInactivated(e);
            // Clears the shared status text when this page stops being active.
            this.StatusText = string.Empty;
        }


        protected string StatusText
        {
            get { return this.StatusCommand.Text; }
            set
            {
                // Writes only on a change, so the shared command is not reassigned the same text.
                if (this.StatusCommand.Text != value)
                {
                    this.StatusCommand.Text = value;
                }
            }
        }

        protected override Control CreateControl()
        {
            // Subscribes to clipboard changes so the ribbon and grid commands are refreshed
            // through RefreshCommand.
            this.Init();
            this.shell = CreateShell();
            this.shell.InitializePerformanceOrderbyItem<T>();
            this.shell.PerformanceOrderbySelectedItemChanged += new Action<object>(
                delegate(object tag)
                {
                    // After reordering the source, the report arguments are recomputed for the new
                    // order.
                    this.shell.SourceOrderBy<T>(tag);
                    this.OnReportCommand();
                });
            this.shell.ConversionsTypeSelectedItemChanged += new Action(() => { this.shell.RefreshDataSource(); });
            this.shell.GridEndSorting += new EventHandler((sender, arg) =>
            {
                this.OnReportCommand();
            });
            this.BindGlobalCacheEvent(shell);
            this.shell.ProcessingCommandKey += new KeyEventHandler(this.GridView_KeyPress);
            this.shell.AddNewObject += new Action<object, CancelEventArgs>(shell_AddNewObject);

            this.GridViewWrapper = this.shell.InitGridWrapper<T>(CreateGridViewWrapper);
            this.GridViewAdapter = this.shell.InitGridAdapter<T, TCondition>(CreateGridViewAdapter);
            // Row-count changes drive the status and title refresh, but only while
            // ChangeTitleOnRowCountChangedEnabled is set.
            this.GridViewWrapper.Wrapping.RowCountChanged += new EventHandler(this.Wrapping_RowCountChanged);

            var gridControl = GridViewWrapper.Wrapping.GridControl;
            if (gridControl != null)
            {
                // While the grid is disabled the status shows the loading text.
                gridControl.EnabledChanged += new EventHandler(gridControl_EnabledChanged);
            }

            // The grid adapter starts queries and selections but is not given Select results;
            // selection results reach this page and the editor.
            this.ObjectHandler.HandleTriggers.Add(this.GridViewAdapter, HandlerType.Query | HandlerType.Select);
            this.ObjectHandler.ResultHandlers.Add(this.GridViewAdapter, HandlerType.Create | HandlerType.Delete | HandlerType.Query | HandlerType.Update);

            var editor = this.shell.InitEditorAdapter<T, TCondition>(CreateEditorAdapter);
            // Items pasted onto the editor itself are cast to T and sent to ObjectHandler.Paste.
            // Cast throws InvalidCastException if any element is not a T.
            editor.OnSelfPasteAction += new Action<IEnumerable<SEMObjectBase>>(OnSelfPaste);

            this.ObjectHandler.HandleTriggers.Add(editor, HandlerType.Query);
            this.ObjectHandler.ResultHandlers.Add(editor, HandlerType.Query | HandlerType.Select);
            this.ObjectHandler.BeforeQuerying += new EventHandler<CancelEventArgs>(
                (sender, e) =>
                {
                });

            // Runs after all the wiring, so overrides can use the shell, the wrapper and both
            // adapters.
            this.Initialize();
            return this.shell;
        }

        private void gridControl_EnabledChanged(object sender, EventArgs e)
        {
            GridControl gridControl = sender as GridControl;
            if(gridControl == null)
            {
                return;
            }

            // Only the change to disabled sets text; re-enabling leaves the status to other
            // refresh paths.
            if(gridControl.Enabled)
            {
                return;
            }

            this.StatusText = SR.GetString("StatusText_Loading");

        }

        protected bool ChangeTitleOnRowCountChangedEnabled
        {
            get;
            set;
        }

        private void Wrapping_RowCountChanged(object sender, EventArgs e)
        {
            // Also called directly with null arguments from HandleQueryResult; neither argument is
            // read.
            if (this.ChangeTitleOnRowCountChangedEnabled == true)
            {
                this.RefreshStatus();
                this.RefreshStatusTitle();
            }
        }

        private void shell_AddNewObject(object arg1, CancelEventArgs arg2)
        {
            T t;
            if (TryCreateNew(out t))
            {
                // The new object's name comes from arg1.ToString(). arg2 is not read, so the event
                // is never cancelled here.
                t.Name = arg1.ToString();
                this.ObjectHandler.Create(t);
            }
        }

        private void HandlerAdapter_AssociativeDelete(object sender, DeleteEventArgs<T> e)
        {
            // Treats the items as a delete result, so they go through the same pruning and global
            // forwarding as handler deletes.
            HandleDeleteResult(new DeleteHandleResult<T>(e.DeleteItems, true, false, null));
        }

        protected virtual EditorTriggerAndResultAdapter<T, TCondition> CreateEditorAdapter(GenericEditorControlBase editor)
        {
            return new EditorTriggerAndResultAdapter<T, TCondition>(editor);
        }

        private void GridView_KeyPress(object sender, KeyEventArgs e)
        {
            if (e.KeyData == (Keys.C | Keys.Control))
            {
                this.CopyItem(this, EventArgs.Empty);
                e.Handled = true;
                return;
            }
            if (e.KeyData == (Keys.V | Keys.Control))
            {
                ISEMObjectEditing editing = this as ISEMObjectEditing;
                // Paste runs only when this page implements ISEMObjectEditing and reports that it
                // can paste.
                if (editing != null && editing.CanPaste())
                {
                    this.PasteItem(this, EventArgs.Empty);
                }
                // Marked handled even when paste is refused, so the grid never acts on Ctrl+V
                // itself.
                e.Handled = true;
            }
            if (e.KeyData == Keys.Delete)
            {
                // The KeyEventArgs is passed as the EventArgs of DeleteItem.
                this.DeleteItem(this, e);
                e.Handled = true;
            }
        }

        private bool CanRefreshStatus(int newCount, Image newImage)
        {
            // Returns true if the title contains "...", if the count differs from titleCount, or
            // if the image goes from none to some or back. For example, titleCount 5 with new
            // count 5 and no image before or after gives false. Swapping one non-null image for
            // another also gives false.
            return
                (this.Title != null && this.Title.Contains("...")) || ((this.titleCount != newCount) ||
                    ((this.SmallImage == null) && (newImage != null)) ||
                    ((this.SmallImage != null) && (newImage == null)));
        }

        protected void ObjectHandler_Validated(object sender, ValidatedResultEventArgs<T> e)
        {
            if (this.shell != null)
            {
                // The error view is shown for valid results. For invalid ones it is shown only
                // when exactly one item is selected.
                if (e.IsValid || (this.selectedItems != null && this.selectedItems.Count() == 1))
                {

                    this.shell.HandleErrorViewResult(sender, e.Results, e.IsShowOKMessage);
                }


                // Select-sourced validations skip the grid and search-panel refresh; every source
                // refreshes the title.
                if (e.Source != "Select")
                {
                    this.shell.GridRefresh();
                    this.shell.RefreshSearchPanelSelectedDate();

                    RefreshStatusTitle();
                }
                else
                {
                    RefreshStatusTitle();
                }

            }
            // Forwarded even when no shell has been created yet.
            GlobalObjectHandler.Instance.Validate(e.Source, e.Items, false);
        }


        private void OnSelfPaste(IEnumerable<SEMObjectBase> source)
        {
            this.ObjectHandler.Paste(source.Cast<T>().ToArray(), null, false);
        }

        protected override void RegisterCommands()
        {
            // Only binders added after this subscription are hooked; the context menu's showing
            // event then refreshes commands for the object being shown.
            CommandService.Default.BinderAdded += delegate(ICommandBinder binder)
            {
                if (binder.Key == "AccountNavigatorContextMenu")
                {
                    binder.ShowingCommandShell += new EventHandler<ShowingCommandShellEventArgs>(this.CommandBinder_ShowingCommandShell);
                }
            };


        }

        private void CommandBinder_ShowingCommandShell(object sender, ShowingCommandShellEventArgs e)
        {

            RefreshCommand(e.CommandBinderName, e.GroupName, e.Object);
        }

        private void Init()
        {
            // Each call adds another subscription. The singleton's event keeps this page reachable
            // for as long as the subscription remains.
            ClipboardObject.SingletonInstance.ClipboardChanged += delegate()
                {
                    RefreshCommand("MainRibbon", null, null);
                    RefreshCommand(GridViewCommandBinderName, null, null);
                };
        }


        protected virtual DevEditingControlWrapper CreateShell()
        {
            return new DevEditingControlWrapper(this.CreateEditorControl(), GetSearchPanelInitializer());
        }

        protected IStateWrapper<GridView> GridViewWrapper { get; private set; }

        protected TriggerAndResultAdapter<T, TCondition, GridView> GridViewAdapter { get; private set; }

        public virtual ObjectHandler<T, TCondition> ObjectHandler
        {
            get
            {
                return this.handler;
            }
        }

        protected T[] SelectedItems
        {
            get
            {
                // The empty array is cached in the field, so callers never see null.
                if (this.selectedItems == null)
                {
                    this.selectedItems = new T[0];
                }
                return this.selectedItems;
            }
        }


        protected virtual ISEMSearchPanelArgumentsInitializer GetSearchPanelInitializer()
        {
            return new SEMSearchPanelArgumentsInitializer();
        }




        protected virtual void Initialize()
        {

        }

        /// <summary>
        /// Hook with an empty body. It is called on clipboard changes, selection results and
        /// context-menu showing.
        /// </summary>
        protected virtual void RefreshCommand(string commandBinderName, string groupName, object @object)
        {
        }


        protected virtual void AddItem(object sender, EventArgs e)
        {
            // Activates this page first, so the new item is created in the visible content.
            if (!this.IsActivated)
            {
                CustomContentService.Default.ActivateContent(base.AppId);
            }

            T t;
            if (this.TryCreateNew(out t))
            {
                // Pumps pending window messages before Create runs.
                Application.DoEvents();
                this.ObjectHandler.Create(t);
            }
        }

        protected virtual void UpdateProperty(T[] items, string commandText)
        {
            // Throws unless a derived page overrides it.
            throw new NotImplementedException("UpdateItem in " + commandText + " is not implement.");
        }


        protected List<T> Items
        {
            get
            {
                if (this.items == null)
                {
                    this.items = new List<T>();

                }
                return this.items;
            }
            set
            {
                this.items = value;
            }
        }

        protected IEnumerable<T> GetErrorItems()
        {
            // Returns an empty list when the grid source is not an IList<T> or has no rows.
            var datasource = this.GridViewWrapper.Wrapping.DataSource as IList<T>;
            if (datasource == null || datasource.Count == 0)
            {
                return new List<T>();
            }
            List<T> result;
            lock (datasource)
            {
                result = new List<T>();
                try
                {
                    foreach (T t in datasource)
                    {
                        // Error and Warning are flag bits in LocalState; either one marks the
                        // item.
                        if (t != null && ((t.LocalState & State.Error) == State.Error || (t.LocalState & State.Warning) == State.Warning))
                        {
                            result.Add(t);
                        }
                    }
                }
                catch (InvalidOperationException)
                {
                    //do nothing
                }
            }
            return result;
        }

        protected void RefreshStatusTitle()
        {
            // Skipped while the page is inactive; the overloads below do not check this.
            if (this.IsActivated)
            {
                this.RefreshStatusTitle(false);
            }
        }

        protected void RefreshStatusTitle(bool forceRefresh)
        {
            this.RefreshStatusTitle(this.GridViewWrapper.Wrapping.RowCount, forceRefresh);
        }

        protected void RefreshStatusTitle(int recordCount, bool forceRefresh)
        {
            IEnumerable<T> result = GetErrorItems();
            bool hasError = result != null && result.Any();
            // The error image is shown when any row is in error or warning; otherwise the image is
            // cleared.
            RefereshStatusTitle(recordCount, hasError ? AppUtils.GetErrorImage() : null, forceRefresh);
        }


        protected void RefereshStatusTitle(int recordCount, Image statusImage, bool forceRefresh)
        {
            // With forceRefresh false, titleCount 3, recordCount 3 and no image change, nothing
            // happens.
            if (this.CanRefreshStatus(recordCount, statusImage) || forceRefresh)
            {
                // The title postfix depends on the flag, but the image and titleCount are updated
                // either way.
                if (ChangeTitleOnRowCountChangedEnabled)
                {
                    AppUtils.SetAppTitlePostfix(
                        this,
                        recordCount.ToString()
                    );
                }
                this.SmallImage = statusImage;

                this.titleCount = recordCount;
            }
        }

        protected void RefreshStatusTitle(ObjectDescendantStatusAndCount status)
        {
            if (status == null)
            {
                return;
            }

            // status.Count is cast to int, and the image follows the descendant status.
            RefereshStatusTitle((int)status.Count, AppUtils.GetStatusImage(status.Status), false);
        }


        public virtual void HandleCreateResult(CreateHandleResult<T> createResult)
        {
            if (createResult.Successful)
            {
                lock (lockme)
                {
                    this.Items.AddRange(createResult.Items);
                }

                // Parents are ensured deeply and without override for the newly created items.
                EnsureParent(createResult.Items, true, false);
                GlobalObjectHandler.Instance.Create(createResult.Items, createResult.UpdatingFrom);
            }
        }

        public virtual void HandleDeleteResult(DeleteHandleResult<T> deleteResult)
        {
            if (deleteResult.Successful)
            {
                T updateItem = null;

                Dictionary<long, T> deleteItems = new Dictionary<long, T>(deleteResult.DeleteItems.Length);
                for (int i = 0; i < deleteResult.DeleteItems.Length; i++)
                {
                    updateItem = deleteResult.DeleteItems[i];
                    // Dictionary.Add throws ArgumentException if two deleted items share an ID.
                    deleteItems.Add(updateItem.ID, updateItem);
                }

                List<T> removeItems = new List<T>(deleteResult.DeleteItems.Count());
                lock (lockme)
                {
                    for (int i = 0; i < this.Items.Count; i++)
                    {
                        updateItem = this.Items[i];
                        // An item with a matching ID is removed only if its local status is
                        // already Deleted.
                        if (deleteItems.ContainsKey(updateItem.ID) == true && updateItem.LocalStatus == SEMObjectStatus.Deleted)
                        {
                            removeItems.Add(updateItem);
                        }
                    }

                    // Removal happens after the index loop, so the loop's indices are not shifted
                    // while scanning.
                    foreach (T t in removeItems)
                    {
                        this.Items.Remove(t);
                    }
                }

                GlobalObjectHandler.Instance.Delete(deleteResult.DeleteItems);
            }
        }

        public virtual void HandleQueryResult(QueryHandleResult<T> queryResult)
        {
            if (queryResult.Result == null)
            {
                return;
            }
            int count = queryResult.Result.Count();
            lock (lockme)
            {
                // The whole list is replaced rather than merged.
                this.Items = queryResult.Result.ToList();
            }
            if (count == 0)
            {
                // With zero rows the row-count handler is called directly, refreshing status and
                // title when enabled.
                this.Wrapping_RowCountChanged(null, null);
            }

        }

        public virtual void HandleUpdateResult(UpdateHandleResult<T> updateResult)
        {
            if (updateResult.Successful)
            {
                if(updateResult.NeedRefresh)
                {
                    // Parents are re-ensured only when the result asks for a refresh.
                    EnsureParent(updateResult.UpdateItems, true, false);
                }
                // The global handler is notified before the early return, so it sees every
                // successful update.
                GlobalObjectHandler.Instance.Update(updateResult.UpdateItems);
                if (this.SelectedItems.Length == 0)
                {
                    // With nothing selected, Items are not patched and the report is not
                    // recomputed.
                    return;
                }

                T updateItem = null;

                Dictionary<long, T> updateItems = new Dictionary<long, T>(updateResult.UpdateItems.Length);
                for (int i = 0; i < updateResult.UpdateItems.Length; i++)
                {
                    updateItem = updateResult.UpdateItems[i];
                    // Duplicate IDs in UpdateItems make Dictionary.Add throw.
                    updateItems.Add(updateItem.ID, updateItem);
                }
                for (int i = 0; i < this.SelectedItems.Length; i++)
                {
                    updateItem = this.SelectedItems[i];
                    if (updateItems.ContainsKey(updateItem.ID) == true)
                    {
                        // Replaces the selected entry with the updated instance that has the same
                        // ID.
                        this.SelectedItems[i] = updateItems[updateItem.ID];
                    }
                }


                lock (lockme)
                {
                    for (int i = 0; i < this.Items.Count; i++)
                    {
                        updateItem = this.Items[i];
                        if (updateItems.ContainsKey(updateItem.ID) == true)
                        {
                            // Items entries are likewise swapped for the updated instances, under
                            // the shared lock.
                            this.Items[i] = updateItems[updateItem.ID];
                        }
                    }
                }
                this.OnReportCommand();
            }
        }

        public virtual void HandleSelectResult(SelectHandleResult<T> selectResult)
        {
            this.selectedItems = selectResult.SelectedItems;
            RefreshStatus();
            SafeRefreshCommand();

            // A null or empty selection disables the report.
            bool reportEnabled = this.selectedItems != null && this.selectedItems.Length > 0;

            shell.SetReportEnabledState(reportEnabled);
            this.OnReportCommand();
        }
        private void SafeRefreshCommand()
        {
            Action action = (delegate()
                {
                    RefreshCommand("MainRibbon", null, null);
                    RefreshCommand(GridViewCommandBinderName, null, null);
                });
            // Invoke blocks until the commands are refreshed on the UI thread.
            if (base.ContentControl.InvokeRequired)
            {
                base.ContentControl.Invoke(action);
            }
            else
            {
                action();
            }
        }

        protected void OnReportCommand()
        {
            // A null performance range gives a null date range; otherwise its start and end times
            // are copied.
            DateRange dateRange = GlobalCachedObject.Instance.PerformanceRange == null ? null : new DateRange(GlobalCachedObject.Instance.PerformanceRange.StartTime, GlobalCachedObject.Instance.PerformanceRange.EndTime);
            new PerformanceObjectArgs(selectedItems, dateRange);
        }

        protected void RefreshStatus()
        {
            RefreshStatus(false);
        }
        protected void RefreshStatus(int recordCount)
        {
            RefreshStatus(recordCount, false);
        }
        protected void RefreshStatus(bool isForceAction)
        {
            RefreshStatus(this.GridViewWrapper.Wrapping.RowCount, isForceAction);
        }
        protected void RefreshStatus(int recordCount, bool isForceAction)
        {
            var current = CustomContentService.Default.ContentHost.CurrentContent;

            // Only the current content updates the shared status unless forced. The text is built
            // from the selected-row count and recordCount.
            if (isForceAction || this == current)
            {
                this.StatusText = SR.GetString(
                    "StatusText_Selected",
                    GridViewWrapper.Wrapping.SelectedRowsCount,
                    recordCount
                    );
            }
        }

    }
}
