/*
 * Query outcome with its page of results. UpdatingFrom is always Default because the only
 * constructor passes it, and a null page is kept as given.
 */
using System;

namespace VeldaBex.Concert.Handlers
{
    public class QueryHandleResult<T> : HandleResult where T : class
    {
        public QueryHandleResult(IPageOfList<T> result, bool successful, bool userCancel, Exception exception)
            : base(successful, userCancel, exception, UpdatingFromType.Default)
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
