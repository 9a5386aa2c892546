/*
 * Carries create, delete and update results for parent objects, and in the four-parameter form for
 * grandparent objects, over to a grid of child rows. A delete result becomes a child-typed delete
 * result that lists the rows under each deleted parent whose LocalStatus is Added. That child
 * result then runs through the inherited grid delete handler. An update result puts the updated
 * parent instance into the Parent reference of each matching row and repaints that row. Create,
 * query and select results for the ancestor types are accepted and do nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraGrid.Views.Grid;
using VeldaBex.Concert.Handlers;
using VeldaBex.Concert.SEMObjects;

namespace VeldaBex.Concert.SEMObjectEditing
{
    /// <summary>
    /// T is the row type held in the grid, and TParent is the type that result items are compared
    /// against through each row's Parent property. Matching uses Equals, so it follows whatever
    /// equality SEMObjectBase defines.
    /// </summary>
    public class AssociativeGridViewTriggerAndResultAdapter<T, TCondition, TParent> :
        GridViewTriggerAndResultAdapter<T, TCondition>,
        IResultHandler<TParent>

        where T : SEMObjectBase
        where TCondition : class
        where TParent : SEMObjectBase
    {
        #region [  Ctor  ]

        public AssociativeGridViewTriggerAndResultAdapter(
            GridView adaptSource)
            : base(adaptSource)
        {


        }

        #endregion

        #region [  IResultHandler<TParent> Members  ]

        public void HandleCreateResult(CreateHandleResult<TParent> createResult)
        {
        }

        /// <summary>
        /// Only parents whose LocalStatus is Added pull their child rows into the result. A deleted
        /// parent in any other status leaves its rows untouched here. The scan visits every row
        /// once for each deleted item.
        /// </summary>
        public void HandleDeleteResult(DeleteHandleResult<TParent> deleteResult)
        {
            // ValidHandleResult rethrows an exception carried by the result. It returns false when
            // the result was unsuccessful or canceled.
            if (!this.ValidHandleResult(deleteResult))
            {
                return;
            }

            if (deleteResult.DeleteItems == null || deleteResult.DeleteItems.Length == 0)
            {
                return;
            }

            IList<T> dataSource = this.DataSource;

            List<T> list = new List<T>();

            foreach (TParent item in deleteResult.DeleteItems)
            {
                if (item.LocalStatus == SEMObjectStatus.Added)
                {
                    for (int i = 0; i < dataSource.Count; i++)
                    {
                        T obj = dataSource[i];

                        SEMObjectBase parent = obj.Parent;

                        if (parent != null && parent.Equals(item))
                        {
                            list.Add(obj);
                        }
                    }
                }
            }

            // When no parent matched, an empty child result is still passed on, and the base
            // handler then only opens and closes a data update.
            DeleteHandleResult<T> deleteResultT = new DeleteHandleResult<T>(
                list.ToArray(), true, false, null);

            // This call resolves to the inherited handler for DeleteHandleResult<T>. That handler
            // removes collected rows whose own LocalStatus is Added, and writes back and repaints
            // the others.
            this.HandleDeleteResult(deleteResultT);
        }

        public void HandleQueryResult(QueryHandleResult<TParent> queryResult)
        {
            // 由于父类只支持子类创建，不支持子类查询，故屏蔽此方法
        }

        public void HandleUpdateResult(UpdateHandleResult<TParent> updateResult)
        {
            if (!this.ValidHandleResult(updateResult))
            {
                return;
            }

            if (updateResult.UpdateItems == null ||
                updateResult.UpdateItems.Length == 0)
            {
                return;
            }

            IList<T> dataSource = this.DataSource;

            foreach (TParent item in updateResult.UpdateItems)
            {
                for (int i = 0; i < dataSource.Count; i++)
                {
                    var obj = dataSource[i];
                    if (obj.Parent != null && obj.Parent.Equals(item))
                    {
                        // The row now points at the updated instance rather than the stale one, so
                        // later reads of Parent see the new values.
                        dataSource[i].Parent = item;
                        // SafeRefreshRow moves the repaint onto the grid's thread when this runs
                        // on another thread.
                        this.SafeRefreshRow(i);
                    }
                }
            }
        }

        public void HandleSelectResult(SelectHandleResult<TParent> selectResult)
        {
            // 由于父类只支持子类创建，不支持子类查询，故屏蔽此方法
        }

        #endregion
    }

    /// <summary>
    /// Adds a second ancestor level: results for TParentParent affect rows whose parent, or whose
    /// parent's parent, equals the result item. These members serve
    /// IResultHandler&lt;TParentParent&gt;, while the inherited TParent handlers still deal with
    /// direct parents.
    /// </summary>
    public class AssociativeGridViewTriggerAndResultAdapter<T, TCondition, TParent, TParentParent> :
        AssociativeGridViewTriggerAndResultAdapter<T, TCondition, TParent>,
        IResultHandler<TParentParent>
        where T : SEMObjectBase
        where TCondition : class
        where TParent : SEMObjectBase
        where TParentParent : SEMObjectBase
    {
        #region [  Ctor  ]

        public AssociativeGridViewTriggerAndResultAdapter(
            GridView adaptSource)
            : base(adaptSource)
        {


        }

        #endregion

        #region [  IResultHandler<TParentParent> Members  ]

        public new void HandleCreateResult(CreateHandleResult<TParentParent> createResult)
        {
        }

        public new void HandleDeleteResult(DeleteHandleResult<TParentParent> deleteResult)
        {
            if (!this.ValidHandleResult(deleteResult))
            {
                return;
            }

            if (deleteResult.DeleteItems == null || deleteResult.DeleteItems.Length == 0)
            {
                return;
            }

            IList<T> dataSource = this.DataSource;

            List<T> list = new List<T>();

            foreach (TParentParent item in deleteResult.DeleteItems)
            {
                if (item.LocalStatus == SEMObjectStatus.Added)
                {
                    for (int i = 0; i < dataSource.Count; i++)
                    {
                        var obj = dataSource[i];
                        var parent = obj.Parent;

                        // A row is collected when its direct parent or its grandparent equals the
                        // deleted Added item. Deleting an Added grandparent therefore gathers
                        // every row beneath it at either level.
                        if (parent != null && (parent.Equals(item)
                            || parent.Parent != null && parent.Parent.Equals(item)))
                        {
                            list.Add(obj);
                        }
                    }
                }
            }

            DeleteHandleResult<T> deleteResultT = new DeleteHandleResult<T>(
                list.ToArray(), true, false, null);

            this.HandleDeleteResult(deleteResultT);
        }

        public new void HandleQueryResult(QueryHandleResult<TParentParent> queryResult)
        {
            // 由于父类只支持子类创建，不支持子类查询，故屏蔽此方法
        }

        public new void HandleUpdateResult(UpdateHandleResult<TParentParent> updateResult)
        {
            if (!this.ValidHandleResult(updateResult))
            {
                return;
            }

            if (updateResult.UpdateItems == null ||
                updateResult.UpdateItems.Length == 0)
            {
                return;
            }

            IList<T> dataSource = this.DataSource;

            foreach (TParentParent item in updateResult.UpdateItems)
            {
                for (int i = 0; i < dataSource.Count; i++)
                {
                    var obj = dataSource[i];
                    if (obj.Parent != null && 
                        obj.Parent.Equals(item))
                    {
                        dataSource[i].Parent = item;
                        this.SafeRefreshRow(i);
                    }
                    else
                    {
                        // This check runs only when the direct parent did not match, so each row
                        // is updated at one level at most per item. The grandparent is replaced on
                        // the row's existing Parent object.
                        if (obj.Parent != null &&
                            obj.Parent.Parent != null &&
                            obj.Parent.Parent.Equals(item))
                        {
                            dataSource[i].Parent.Parent = item;
                            this.SafeRefreshRow(i);
                        }
                    }
                }
            }
        }

        public new void HandleSelectResult(SelectHandleResult<TParentParent> selectResult)
        {
            // 由于父类只支持子类创建，不支持子类查询，故屏蔽此方法
        }

        #endregion
    }
}
