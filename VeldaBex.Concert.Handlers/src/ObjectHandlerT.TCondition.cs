using System;
using System.Linq;
using VeldaBex.Concert.SEMObjects;
using System.ComponentModel;

namespace VeldaBex.Concert.Handlers
{
    /// <summary>
    /// Object handler
    /// </summary>
    /// <typeparam name="T"></typeparam>
	/// <typeparam name="TCondition"></typeparam>
    public abstract class ObjectHandler<T, TCondition> : ObjectHandler<T>
        where T : SEMObjectBase // Inherits the T from the SEMObjectBase
        where TCondition : class
    {
        #region Public Events

        /// <summary>
        /// Querying EventHandler.
        /// </summary>
        public event EventHandler<CancelEventArgs> Querying;

        /// <summary>
        /// BeforeQuerying EventHandler.
        /// </summary>
        public event EventHandler<CancelEventArgs> BeforeQuerying;

        #endregion

        #region Trigger

        private HandleTriggerMapping<T, TCondition> handleTriggers;
        /// <summary>
        /// Gets the handle trigger collection.
        /// </summary>
        public HandleTriggerMapping<T, TCondition> HandleTriggers
        {
            get 
            {
                if (handleTriggers == null)
                {
                    handleTriggers = new HandleTriggerMapping<T, TCondition>(this);
                }
                return handleTriggers;
            }
        }
        #endregion

        #region ACTION METHOD


        /// <summary>
        /// Query to check whether can
        /// </summary>
        /// <returns></returns>
        public bool ReadyQuery()
        {
            CancelEventArgs cancleEvent = new CancelEventArgs();
            if (this.BeforeQuerying != null)
            {
                this.BeforeQuerying(this, cancleEvent);
            }
            // Returns false only when a BeforeQuerying handler set Cancel. With no handlers
            // attached, the query is always ready.
            if (!cancleEvent.Cancel)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Query from server
        /// </summary>
        /// <param name="condition"></param>
        /// <param name="cancelEventArgs"></param>
        public void Query(TCondition condition, CancelHandlerEventArgs cancelEventArgs)
        {
            if (cancelEventArgs == null)
            {
                throw new ArgumentException("cancel event cannot be null.");
            }

            // The flag is set before the Querying handlers run. Because it is cleared in finally,
            // waiters are released on cancel, on return and on an exception alike.
            this.IsQuerying = true;

            try
            {
                if (this.Querying != null)
                {
                    this.Querying(this, cancelEventArgs);
                }

                // A cancel from a Querying handler skips QueryCore. No Queried event is raised.
                if (cancelEventArgs.Cancel)
                {
                    return;
                }

                QueryHandleResult<T> actionResult = this.QueryCore(condition, cancelEventArgs);

                // QueryCore can set Cancel while it runs. If it does, its result is discarded and
                // no Queried event is raised.
                if (cancelEventArgs.Cancel)
                {
                    return;
                }

                // Cancel is always false at this point, so UserCancel is passed as false.
                this.RaiseQueried(actionResult, cancelEventArgs.Cancel);
            }
            finally
            {
                this.IsQuerying = false;
            }
        }

        /// <summary>
        /// Raises the Queried event for a query result.
        /// </summary>
        /// <param name="result"></param>
        /// <param name="cancel"></param>
        protected void RaiseQueried(QueryHandleResult<T> result, bool cancel)
        {
            QueriedHandleResultEventArgs<T> eventArgs = this.ConvertToEventArgs(result);
            // UserCancel on the event is overwritten with the caller's flag, replacing the value
            // in the result.
            eventArgs.UserCancel = cancel;
            
            this.RaiseQueried(eventArgs);
        }

        #endregion

        #region trigger


        /// <summary>
        /// Execute Query method
        /// </summary>
        /// <param name="trigger"></param>
        /// <param name="condition"></param>
        /// <param name="cancelEventArgs"></param>
        protected internal void ExecuteQuery(IHandleTrigger<T, TCondition> trigger, TCondition condition, CancelHandlerEventArgs cancelEventArgs)
        {
            this.Query(condition, cancelEventArgs);
        }

        /// <summary>
        /// Execute Create method
        /// </summary>
        /// <param name="trigger"></param>
        /// <param name="newItem"></param>
        protected internal void ExecuteCreate(IHandleTrigger<T, TCondition> trigger, T newItem)
        {
            this.Create(newItem);
        }

        /// <summary>
        /// Execute Update method
        /// </summary>
        /// <param name="trigger"></param>
        /// <param name="updateItems"></param>
        protected internal void ExecuteUpdate(IHandleTrigger<T, TCondition> trigger, T[] updateItems, string propertyName, object propertyValue, bool isBatch)
        {
            this.Update(updateItems, propertyName, propertyValue, isBatch);
        }

        /// <summary>
        /// Execute Delete method
        /// </summary>
        /// <param name="trigger"></param>
        /// <param name="deleteItems"></param>
        protected internal void ExecuteDelete(IHandleTrigger<T, TCondition> trigger, T[] deleteItems)
        {
            this.Delete(deleteItems);
        }

        /// <summary>
        /// Execute Select method
        /// </summary>
        /// <param name="trigger"></param>
        /// <param name="selectedItems"></param>
        protected internal void ExecuteSelect(IHandleTrigger<T, TCondition> trigger, T[] selectedItems)
        {
            this.Select(selectedItems);
        }
        #endregion
        #region abstract method

        /// <summary>
        /// Query CORE process.
        /// </summary>
        /// <param name="condition"></param>
        /// <param name="cancelEventArgs"></param>
        /// <returns></returns>
        protected abstract QueryHandleResult<T> QueryCore(TCondition condition,
            CancelHandlerEventArgs cancelEventArgs);

        #endregion
        #region IDisposable Members
        /// <summary>
        /// Dispose method
        /// </summary>
        public override void Dispose()
        {
            // Triggers are disposed before the base class disposes its result and validation
            // collections.
            this.HandleTriggers.Dispose();
            base.Dispose();
        }

        #endregion

    }
}
