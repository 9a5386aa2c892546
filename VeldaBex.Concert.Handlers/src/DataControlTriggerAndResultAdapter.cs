/*
 * Keeps a bound list in step with operation results and runs work on the control's thread. Create,
 * update and delete results pass each item, in array order, to the matching abstract add, update
 * or remove hook, then call RefreshData once. A query result replaces DataSource outright and does
 * not call RefreshData. SafeInvoke either runs an action directly or routes it through Invoke,
 * depending on InvokeRequired; its expression overloads compile the expression first.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using VeldaBex.Concert.SEMObjects;

namespace VeldaBex.Concert.Handlers
{
    public abstract class DataControlTriggerAndResultAdapter<T, TCondition, TAdaptSource>:ItemTriggerAndResultAdapter<T, TCondition, TAdaptSource>
        where T : class 
        where TCondition : class 
        where TAdaptSource:class
    {
        protected abstract IList<T> DataSource
        {
            get;
            set;
        }

        protected abstract void RefreshData();

        protected abstract void ItemAddToDataSouce(IList<T> dataSource, T item);

        protected abstract void ItemUpdateToDataSouce(IList<T> dataSource, T item);

        protected abstract void ItemRemoveFromDataSouce(IList<T> dataSource, T item);
        
        protected abstract bool InvokeRequired
        {
            get;
        }

        protected abstract void Invoke(Action action);

        protected abstract void Invoke(Action<object> action, object args);

        protected DataControlTriggerAndResultAdapter(TAdaptSource adaptSource)
            : base(adaptSource)
        {
            // This runs during base construction, before any derived constructor body, so an
            // Initialize override cannot rely on fields that a derived constructor assigns.
            Initialize();
        }

        protected virtual void Initialize()
        {
        }

        protected override void OnItemCreated(T[] items)
        {
            Process(DataSource, items, ItemAddToDataSouce);
            RefreshData();
        }

        protected override void OnItemUpdated(T[] items)
        {
            Process(DataSource, items, ItemUpdateToDataSouce);
            RefreshData();
        }

        protected override void OnItemDeleted(T[] items)
        {
            Process(DataSource, items, ItemRemoveFromDataSouce);
            RefreshData();
        }

        protected override void OnItemQueried(IPageOfList<T> pageOfItems)
        {
            DataSource = pageOfItems;
        }

        /// <summary>
        /// Applies action to each item against the same list; with an empty array nothing is
        /// called, but the callers still refresh afterwards.
        /// </summary>
        protected void Process<TItem>(IList<T> dataSource, TItem[] items, Action<IList<T>, TItem> action)
            where TItem : class
        {
            foreach (TItem item in items)
            {
                action(dataSource, item);
            }
        }

        /// <summary>
        /// Compiles the expression tree on every call, which costs more than passing a delegate to
        /// the Action overload.
        /// </summary>
        protected void SafeInvoke(Expression<Action> action)
        {
            SafeInvoke(action.Compile());
        }

        protected void SafeInvoke(Expression<Action<object>> action, object args)
        {
            SafeInvoke(action.Compile(), args);
        }

        protected void SafeInvoke(Action<object> action, object args)
        {
            // When InvokeRequired reports true, the action is routed through the abstract Invoke;
            // otherwise it runs inline on the current thread.
            if (InvokeRequired)
            {
                Invoke(action, args);
            }
            else
            {
                action(args);
            }
        }

        protected void SafeInvoke(Action action)
        {
            if (InvokeRequired)
            {
                Invoke(action);
            }
            else
            {
                action();
            }
        }

        protected void Invoke(Expression<Action> action)
        {
            Invoke(action.Compile());
        }

        protected void Invoke(Expression<Action<object>> action, object args)
        {
            Invoke(action.Compile(), args);
        }
    }
}
