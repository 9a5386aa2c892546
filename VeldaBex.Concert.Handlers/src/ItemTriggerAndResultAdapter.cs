/*
 * Turns result objects into item-level hooks. Every Handle method except the select one first
 * passes the result through ValidHandleResult. That check rethrows a stored exception and
 * otherwise lets through only successful, uncancelled results. A result that passes has its items
 * sent to the matching abstract OnItem method, with an empty array or empty page in place of null.
 */
using System;
using VeldaBex.Concert.SEMObjects;
using System.Linq.Expressions;

namespace VeldaBex.Concert.Handlers
{
    public abstract class ItemTriggerAndResultAdapter<T, TCondition, TAdaptSource>:
        TriggerAndResultAdapter<T, TCondition, TAdaptSource>
        where T : class
        where TCondition : class
        where TAdaptSource : class
    {

        public ItemTriggerAndResultAdapter(TAdaptSource adaptSource): base(adaptSource)
        {
        }

        public ItemTriggerAndResultAdapter(IAdapter<TAdaptSource> adapter): base(adapter)
        {
        }

        protected abstract void OnItemCreated(T[] items);

        protected abstract void OnItemUpdated(T[] items);

        protected abstract void OnItemDeleted(T[] items);

        protected abstract void OnItemQueried(IPageOfList<T> pageOfItems);

        protected abstract void OnItemSelected(T[] items);

        public override void HandleCreateResult(CreateHandleResult<T> createResult)
        {
            if (!ValidHandleResult(createResult))
            {
                return;
            }
            OnItemCreated(createResult.Items ?? new T[0]);
        }

        public override void HandleDeleteResult(DeleteHandleResult<T> deleteResult)
        {
            if (!ValidHandleResult(deleteResult))
            {
                return;
            }
            OnItemDeleted(deleteResult.DeleteItems ?? new T[0]);
        }

        public override void HandleQueryResult(QueryHandleResult<T> queryResult)
        {
            if (!ValidHandleResult(queryResult))
            {
                return;
            }
            OnItemQueried(queryResult.Result ?? CreateEmptyPage());
        }

        public override void HandleUpdateResult(UpdateHandleResult<T> updateResult)
        {
            if (!ValidHandleResult(updateResult))
            {
                return;
            }
            OnItemUpdated(updateResult.UpdateItems ?? new T[0]);
        }

        /// <summary>
        /// Skips validation, because SelectHandleResult implements IHandleResult rather than
        /// deriving from HandleResult and cannot be passed to ValidHandleResult, so it is always
        /// forwarded.
        /// </summary>
        public override void HandleSelectResult(SelectHandleResult<T> selectResult)
        {
            OnItemSelected(selectResult.SelectedItems ?? new T[0]);
        }
        
        protected bool ValidHandleResult(HandleResult handleResult)
        {
            return ValidHandleResult(handleResult, true);
        }

        /// <summary>
        /// Example: Successful true with UserCancel true returns false, so the OnItem hook is
        /// skipped. Any non-null Exception is thrown first, even when Successful is true, and
        /// rethrowing it with throw replaces its original stack trace.
        /// </summary>
        protected virtual bool ValidHandleResult(HandleResult handleResult, bool throwException)
        {
            if (throwException && handleResult.Exception != null)
            {
                throw handleResult.Exception;
            }
            return handleResult.Successful && !handleResult.UserCancel;
        }

        /// <summary>
        /// Used in place of a null query result, so OnItemQueried always receives a page.
        /// </summary>
        private static PageOfList<T> CreateEmptyPage()
        {
            return new PageOfList<T>(new T[] { }, 0, 0, 0);
        }
    }
}
