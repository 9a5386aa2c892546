/*
 * Event argument carrying a page of query results with the outcome fields; unlike the item-array
 * arguments, a null page is stored as null rather than replaced.
 */
using System;

namespace VeldaBex.Concert.Handlers
{
    public class QueriedHandleResultEventArgs<T>:HandleResultEventArgs
        where T:class 
    {
        public QueriedHandleResultEventArgs(IPageOfList<T> result, bool successful, bool userCancel, Exception exception)
            : base(successful, userCancel, exception)
        {
            Result = result;
        }

        public IPageOfList<T> Result
        {
            get;
            private set;
        }
    }
}
