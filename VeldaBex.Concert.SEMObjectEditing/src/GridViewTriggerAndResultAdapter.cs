/*
 * Connects a DevExpress GridView to the trigger/result adapter base. Selection changes in the grid
 * are raised as select events, and create, delete, query and update results are applied to the
 * list bound to the grid. Each handler first passes ValidHandleResult, which rethrows a carried
 * exception and goes on only for successful, uncanceled results. The DataSource property is the
 * shared access point to the bound list: it creates an empty BindingList on demand and rebinds on
 * assignment. Grid calls are routed through SafeInvoke, Invoke or the Source*Update helpers, so
 * they run on the grid control's thread. The constructor attaches events, and Dispose detaches
 * them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraGrid.Views.Grid;
using VeldaBex.Concert.Handlers;
using VeldaBex.Concert.SEMObjects;
using DevExpress.XtraGrid.Views.Base;
using System.ComponentModel;
using DevExpress.Data;
using System.Windows.Forms;
using System.Linq.Expressions;

namespace VeldaBex.Concert.SEMObjectEditing
{
    public partial class GridViewTriggerAndResultAdapter<T, TCondition> :
        TriggerAndResultAdapter<T, TCondition, GridView>, IDisposable
        where T : SEMObjectBase
        where TCondition : class
    {
        /// <summary>
        /// 每次添加新控件时，都会极大地占用内存，
        /// 为了防止内存不堪重负造成系统崩溃，所以主动执行垃圾回收，将某些未使用的最不常访问的数据清除
        /// </summary>
        private static int listCountPreviousLoaded;

        /// <summary>
        /// An update result with more items than this is applied while the grid is bound to an
        /// empty placeholder list, and the real list is rebound afterwards.
        /// </summary>
        private int countLimit = 5000;

        /// <summary>
        /// The constructor subscribes to grid events at once. Until Dispose removes them, the
        /// grid's handlers keep this adapter reachable.
        /// </summary>
        public GridViewTriggerAndResultAdapter(GridView gridView)
            : base(gridView)
        {
            this.AttachEvents();
        }

        private void AttachEvents()
        {
            AdaptSource.CellValueChanged += AdaptSource_CellValueChanged;
            AdaptSource.SelectionChanged += AdaptSource_SelectionChanged;
        }

        private void DetachEvents()
        {
            AdaptSource.CellValueChanged -= AdaptSource_CellValueChanged;
            AdaptSource.SelectionChanged -= AdaptSource_SelectionChanged;
        }

        private void AdaptSource_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            RaiseSelect();
        }

        private void RaiseSelect()
        {
            this.RaiseSelect(new SelectEventArgs<T>(this.SelectedItems));
        }

        public override void HandleCreateResult(CreateHandleResult<T> createResult)
        {
            if (!this.ValidHandleResult(createResult)) return;

            // Indices are recorded during the data update and used afterwards to select the added
            // rows.
            List<int> lstIndex = new List<int>();
            try
            {
                SourceBeginUpdate();

                IList<T> list = this.DataSource;
                if (list != null)
                {
                    foreach (T item in createResult.Items)
                    {
                        list.Add(item);
                        // IndexOf returns the first occurrence, so an item already in the list
                        // records its earlier position rather than the appended one.
                        lstIndex.Add(list.IndexOf(item));
                    }
                }
            }
            finally
            {
                SourceEndUpdate();
            }

            // BeginSelection and EndSelection batch the selection changes, and the finally block
            // still calls EndSelection if a lookup throws.
            SafeInvoke(() =>
                {
                    // [ Refactoring #2659 ]
                    try
                    {
                        this.AdaptSource.BeginSelection();
                        if (lstIndex.Count > 0)
                        {
                            this.AdaptSource.ClearSelection();
                            foreach (var index in lstIndex)
                            {
                                // GetRowHandle turns a list index into the grid's row handle,
                                // which can differ from the index once the view is sorted or
                                // filtered.
                                this.AdaptSource.SelectRow(this.AdaptSource.GetRowHandle(index));
                            }
                            // The last added item gets the focus. An empty create result leaves
                            // selection and focus unchanged.
                            this.AdaptSource.FocusedRowHandle = this.AdaptSource.GetRowHandle(lstIndex[lstIndex.Count - 1]);
                        }
                    }
                    finally
                    {
                        this.AdaptSource.EndSelection();
                    }
                });
        }

        /// <summary>
        /// This must be paired with SourceEndUpdate, as the handlers do in finally blocks. Between
        /// the two calls the grid holds back reprocessing its data.
        /// </summary>
        public void SourceBeginUpdate()
        {
            if (this.AdaptSource.GridControl.InvokeRequired)
            {
                this.AdaptSource.GridControl.Invoke(new Action(() => this.AdaptSource.BeginDataUpdate()));
            }
            else
            {
                this.AdaptSource.BeginDataUpdate();
            }
        }

        public void SourceEndUpdate()
        {
            if (this.AdaptSource.GridControl.InvokeRequired)
            {
                this.AdaptSource.GridControl.Invoke(new Action(() => this.AdaptSource.EndDataUpdate()));
            }
            else
            {
                this.AdaptSource.EndDataUpdate();
            }
        }

        public override void HandleDeleteResult(DeleteHandleResult<T> deleteResult)
        {
            if (!this.ValidHandleResult(deleteResult))
            {
                return;
            }

            IList<T> list = this.DataSource;   
            
            // Maps each row's ID to its list index. Duplicate IDs in the bound list make Add throw
            // before the data update begins.
            Dictionary<long, int> dicObj = new Dictionary<long, int>(list.Count);
            for (int i = 0; i < list.Count; i++)
            {
                dicObj.Add(list[i].ID, i);
            }
            
            int index = 0;

            try
            {

                this.SourceBeginUpdate();

                List<int> removeList = new List<int>();

                foreach (T item in deleteResult.DeleteItems)
                {
                    if (dicObj.ContainsKey(item.ID))
                    {
                        index = dicObj[item.ID];


                        // Rows whose returned item has LocalStatus Added are removed. For any
                        // other status the returned item replaces the row and the row is
                        // repainted. Items whose ID is not in the grid are ignored.
                        if (item.LocalStatus == SEMObjectStatus.Added)
                        {
                            removeList.Add(index);
                            continue;
                        }

                        list[index] = item;
                        SafeRefreshRow(index);
                    }
                }
                if (removeList.Count > 0)
                {
                    // Indices are sorted ascending and removed from the end so the earlier ones
                    // stay valid. With indices 2 and 5, removing 5 first leaves row 2 in place,
                    // whereas removing 2 first would shift the row at 5 to 4.
                    removeList.Sort();
                    for (int i = removeList.Count - 1; i >= 0; i--)
                    {
                        list.RemoveAt(removeList[i]);
                    }
                    // After removal, SetRowDefaultSelected selects and focuses the last row.
                    SafeInvoke(() =>
                    {
                        this.AdaptSource.RefreshData();
                        this.SetRowDefaultSelected();
                    });
                }
            }
            finally
            {
                SourceEndUpdate();
            }
        }

        public override void HandleQueryResult(QueryHandleResult<T> queryResult)
        {
            if (!this.ValidHandleResult(queryResult))
            {
                return;
            }
            

            // A null Result keeps the current rows but still re-sorts and repaints them.
            if (queryResult.Result != null)
            {
                IList<T> list = this.DataSource;
                DataSource = queryResult.Result; 
            }

            Action action = new Action(() =>
            {
                try
                {
                    // BeginSort and EndSort wrap the refresh so the grid sorts once with the new
                    // data in place.
                    this.AdaptSource.BeginSort();      
                    this.AdaptSource.RefreshData();
                    this.AdaptSource.Invalidate();   
                }
                finally
                {
                    this.AdaptSource.EndSort();
                }
            });            

            // [Refactoring #2631]
            if (this.AdaptSource.GridControl.InvokeRequired)
            {
                this.AdaptSource.GridControl.Invoke(action);
            }
            else
            {
                action();
            }
        }

        public override void HandleUpdateResult(UpdateHandleResult<T> updateResult)
        {
            if (!this.ValidHandleResult(updateResult))
            {
                return;
            }

            IList<T> dataSource = this.DataSource;

            try
            {
                // The placeholder binding takes the real list away from the grid while many rows
                // are replaced. dataSource still refers to the original list, which the finally
                // block rebinds.
                if (updateResult.UpdateItems.Length > this.countLimit)
                {
                    this.SafeInvoke(() => { this.AdaptSource.GridControl.DataSource = new BindingList<T>(new PageOfList<T>(new List<T>(), 0, 10, 100)) { AllowNew = false }; });
                }

                Dictionary<long, int> dicObj = new Dictionary<long, int>(dataSource.Count);
                for (int i = 0; i < dataSource.Count; i++)
                {
                    dicObj.Add(dataSource[i].ID, i);
                }
                
                int row = 0;

                (this.AdaptSource as Controls.DevGridView).RowCountChangedEnabled = false;
                // Row-count notifications on the DevGridView are switched off just above and back
                // on in finally, even if this loop throws.
                foreach (T item in updateResult.UpdateItems)
                {
                    MethodInvoker iInvoke = null;
                    if (dicObj.ContainsKey(item.ID))
                    {
                        row = dicObj[item.ID];

                        var obj = dataSource[row];
                        // The replacement item takes over the old row's PerformanceObject and,
                        // when both objects track changes, its EnableTracking flag, so that state
                        // survives the swap.
                        item.PerformanceObject = obj.PerformanceObject;

                        if (obj is ITrackingEnable && item is ITrackingEnable)
                        {
                            (item as ITrackingEnable).EnableTracking = (obj as ITrackingEnable).EnableTracking;
                        }
                        // Control.Invoke is synchronous, so the lambda that captures row runs
                        // before the next iteration changes row.
                        if (this.AdaptSource.GridControl.InvokeRequired)
                        {
                            if (iInvoke == null)
                            {
                                iInvoke = () => { dataSource[row] = item; };
                            }
                            this.AdaptSource.GridControl.Invoke(iInvoke);
                        }
                        else
                        {
                            dataSource[row] = item;
                        }
                      
                    }
                }
                 
            }
            finally
            {
                (this.AdaptSource as Controls.DevGridView).RowCountChangedEnabled = true;
                // Rebinding happens only after the placeholder case. Otherwise the list was
                // changed in place and only needs RefreshData.
                Action iAction = () =>
                {
                    if (updateResult.UpdateItems.Length > this.countLimit)
                    {
                        this.DataSource = dataSource;
                    }
                    this.AdaptSource.RefreshData();
                };

                if (this.AdaptSource.GridControl.InvokeRequired)
                {
                    this.AdaptSource.GridControl.Invoke(iAction);
                }
                else
                {
                    iAction();
                }
            }
        }

        #region [  Properties  ]

        protected IList<T> DataSource
        {
            get
            {
                // Runs on the grid's thread to make sure a list is bound. The cast below yields
                // null when the bound source is not an IList<T>.
                Action action = () =>
                    {
                        if (this.AdaptSource.DataSource == null)
                            this.AdaptSource.GridControl.DataSource
                                = new BindingList<T>();
                    };
                SafeInvoke(action);

                return this.AdaptSource.DataSource as IList<T>;
            }
            set
            {
                // The setter wraps the value in a BindingList that forbids new rows. When nothing
                // is selected and the list has rows, selecting row 0 fires SelectionChanged;
                // otherwise select listeners are told directly.
                Action<IList<T>> action = v =>
                    {
                        this.AdaptSource.GridControl.DataSource =
                                 new BindingList<T>(v) { AllowNew = false };
                        if (this.AdaptSource.SelectedRowsCount == 0 &&
                            v.Count > 0)
                        {
                            this.AdaptSource.SelectRow(0);
                        }
                        else
                        {
                            this.RaiseSelect();
                        }
                    };
                // The previous list is read before rebinding so that its items can drop their
                // PerformanceObject afterwards.
                var list = DataSource;
                this.SafeInvoke(action, value);

                if (list != null)
                    foreach (var item in list)
                    {
                        item.PerformanceObject = null;
                    }

                // The static counter is shared by all adapters of the same constructed generic
                // type. It is checked before the new list's size is added, so collection happens
                // on the bind after the total passes 10000. Example: binding 6000 and then 5000
                // rows brings it to 11000, and the next bind collects and restarts from zero plus
                // that list's count.
                if (listCountPreviousLoaded > 10000)
                {
                    listCountPreviousLoaded = 0;
                    System.GC.Collect();
                }

                BindingList<T> lst =
                                this.AdaptSource.GridControl.DataSource
                                    as BindingList<T>;
                listCountPreviousLoaded += lst != null ? lst.Count : 0;

            }
        }

        #endregion

        #region [  Utilities  ]      

        protected void SafeRefreshRow(int rowIndex)
        {
            this.SafeInvoke(RefreshRow, rowIndex);
        }

        protected void RefreshRow(int rowIndex)
        {
            this.AdaptSource.RefreshRow(rowIndex);
        }

        protected void SetRowDefaultSelected()
        {
            this.AdaptSource.ClearSelection();
            int index = this.AdaptSource.RowCount - 1;
            this.AdaptSource.FocusedRowHandle = index;
            this.AdaptSource.SelectRow(index);
        }

        /// <summary>
        /// The action runs directly when already on the grid's thread; otherwise the caller blocks
        /// in Control.Invoke until the grid's thread has run it.
        /// </summary>
        protected void SafeInvoke<TArgs>(Action<TArgs> action, TArgs args)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(action, args);
            }
            else
            {
                action(args);
            }
        }

        protected void SafeInvoke(Action<object> action, object args)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(action, args);
            }
            else
            {
                action(args);
            }
        }

        protected void SafeInvoke(Action action)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(action);
            }
            else
            {
                action();
            }
        }

        protected bool InvokeRequired 
        {
            get
            {
                return this.AdaptSource.GridControl.InvokeRequired;
            }
        }

        /// <summary>
        /// Compiles the expression tree on each call, then sends the resulting delegate to the
        /// grid's thread.
        /// </summary>
        protected void Invoke(System.Linq.Expressions.Expression<Action> action)
        {
            this.Invoke(action.Compile());
        }

        protected void Invoke(System.Linq.Expressions.Expression<Action<object>> action, object args)
        {
            this.Invoke(action.Compile(), args);
        }

        protected void Invoke(Action action)
        {
            this.AdaptSource.GridControl.Invoke(action);
        }

        /// <summary>
        /// Wrapping args in a one-element array makes Invoke pass it as a single parameter, even
        /// when args is itself an object array.
        /// </summary>
        protected void Invoke(Action<object> action, object args)
        {
            this.AdaptSource.GridControl.Invoke(action, new object[] { args });
        }

        protected void Invoke<TArgs>(Action<TArgs> action, TArgs args)
        {
            this.AdaptSource.GridControl.Invoke(action, new object[] {args});
        }

        protected bool ValidHandleResult(HandleResult handleResult)
        {
            return this.ValidHandleResult(handleResult, true);
        }

        /// <summary>
        /// With throwException true, a carried exception is rethrown before success is checked.
        /// With false, only Successful and UserCancel decide.
        /// </summary>
        protected virtual bool ValidHandleResult(HandleResult handleResult, bool throwException)
        {
            if (throwException && handleResult.Exception != null)
            {
                throw handleResult.Exception;
            }

            return handleResult.Successful && !handleResult.UserCancel;
        }

        #endregion

        #region [  Weak Method Warning... >.<||||||  ]

        /// <summary>
        /// Dispose only detaches the grid events; the grid and its bound list stay as they are.
        /// </summary>
        public virtual void Dispose()
        {
            this.DetachEvents();
        }

        #endregion
    }
}
