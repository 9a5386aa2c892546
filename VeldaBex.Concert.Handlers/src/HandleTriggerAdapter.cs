/*
 * Adapter that raises create, update, delete, query and select requests as events for listeners to
 * act on. Derived classes raise these only through the protected Raise methods. Those methods call
 * subscribers synchronously on the current thread and do nothing when there are none. Because each
 * call returns only after every handler has run, the caller can read back a handler's changes,
 * such as the Cancel flag on QueryEventArgs.
 */
using System;
using VeldaBex.Concert.SEMObjects;

namespace VeldaBex.Concert.Handlers
{
    public abstract class HandleTriggerAdapter<T, TCondition, TAdaptSource> : Adapter<TAdaptSource>, IHandleTrigger<T, TCondition>, IHandleTrigger<T>
        where T : class
        where TCondition : class
        where TAdaptSource : class
    {
        public HandleTriggerAdapter(TAdaptSource adaptSource): base(adaptSource)
        {
        }

        public HandleTriggerAdapter(IAdapter<TAdaptSource> adapter): base(adapter)
        {
        }

        public event EventHandler<CreateEventArgs<T>> Create;

        public event EventHandler<UpdateEventArgs<T>> Update;

        public event EventHandler<DeleteEventArgs<T>> Delete;

        public event EventHandler<QueryEventArgs<TCondition>> Query;

        public event EventHandler<SelectEventArgs<T>> Select;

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
        /// Being virtual, each Raise method can be overridden to add work around the raise or to
        /// suppress it.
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
