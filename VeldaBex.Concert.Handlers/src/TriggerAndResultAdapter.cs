/*
 * Combines both directions in one adapter. It raises create, update, delete, query and select
 * requests as events and receives the matching results through abstract Handle methods. Events
 * fire only through the protected Raise methods, which call subscribers synchronously and do
 * nothing when none are attached. Derived classes also supply the readable and writable
 * SelectedItems property.
 */
using System;
using VeldaBex.Concert.SEMObjects;

namespace VeldaBex.Concert.Handlers
{
    public abstract class TriggerAndResultAdapter<T, TCondition, TAdaptSource> : Adapter<TAdaptSource>, IHandleTrigger<T, TCondition>, IHandleTrigger<T>, IResultHandler<T>
        where T : class
        where TCondition : class
        where TAdaptSource : class
    {

        public TriggerAndResultAdapter(TAdaptSource adaptSource): base(adaptSource)
        {
        }

        public TriggerAndResultAdapter(IAdapter<TAdaptSource> adapter): base(adapter)
        {
        }

        public event EventHandler<CreateEventArgs<T>> Create;

        public event EventHandler<UpdateEventArgs<T>> Update;

        public event EventHandler<DeleteEventArgs<T>> Delete;

        public event EventHandler<QueryEventArgs<TCondition>> Query;

        public event EventHandler<SelectEventArgs<T>> Select;

        /// <summary>
        /// ItemTriggerAndResultAdapter implements these, validating each result before dispatching
        /// its items.
        /// </summary>
        public abstract void HandleCreateResult(CreateHandleResult<T> createResult);

        public abstract void HandleDeleteResult(DeleteHandleResult<T> deleteResult);

        public abstract void HandleQueryResult(QueryHandleResult<T> queryResult);

        public abstract void HandleUpdateResult(UpdateHandleResult<T> updateResult);

        public abstract void HandleSelectResult(SelectHandleResult<T> selectResult);

        /// <summary>
        /// Abstract, so its backing storage and any side effects of setting it belong to the
        /// derived class.
        /// </summary>
        public abstract T[] SelectedItems
        {
            get;
            set;
        }

        protected virtual void RaiseUpdate(UpdateEventArgs<T> args)
        {
            if (Update != null)
            {
                Update(this, args);
            }
        }

        protected virtual void RaiseSelect(SelectEventArgs<T> args)
        {
            if (Select != null)
            {
                Select(this, args);
            }
        }

        protected virtual void RaiseCreate(CreateEventArgs<T> args)
        {
            if (Create != null)
            {
                Create(this, args);
            }
        }

        protected virtual void RaiseDelete(DeleteEventArgs<T> args)
        {
            if (Delete != null)
            {
                Delete(this, args);
            }
        }

        /// <summary>
        /// Because the handlers run before this returns, a caller can check args.Cancel afterwards
        /// to learn whether a listener refused the query.
        /// </summary>
        protected virtual void RaiseQuery(QueryEventArgs<TCondition> args)
        {
            if (Query != null)
            {
                Query(this, args);
            }
        }
    }
}
