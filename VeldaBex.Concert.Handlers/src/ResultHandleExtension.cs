/*
 * Picks the IResultHandler method that matches the runtime type of a result and hands that call to
 * ThreadWorker.Start instead of running it inline. A result of any other type starts nothing.
 */
using System;
using VeldaBex.Threading;

namespace VeldaBex.Concert.Handlers
{
    public static class ResultHandleExtension
    {
        public static void HandleResultAsync<T>(this IResultHandler<T> resultHandler, IHandleResult handleResult) where T : class
        {
            Action handler = null;

            if (handleResult is SelectHandleResult<T>)
            {
                handler = () =>
                {
                    // The lambda captures resultHandler and handleResult, so the call uses these
                    // same objects whenever the worker runs it.
                    resultHandler.HandleSelectResult(handleResult as SelectHandleResult<T>);
                };
            }

            if (handleResult is QueryHandleResult<T>)
            {
                handler = () =>
                {
                    resultHandler.HandleQueryResult(handleResult as QueryHandleResult<T>);
                };
            }
            else if (handleResult is UpdateHandleResult<T>)
            {
                handler = () =>
                {
                    resultHandler.HandleUpdateResult(handleResult as UpdateHandleResult<T>);
                };
            }
            else if (handleResult is CreateHandleResult<T>)
            {
                handler = () =>
                {
                    resultHandler.HandleCreateResult(handleResult as CreateHandleResult<T>);
                };
            }
            else if (handleResult is DeleteHandleResult<T>)
            {
                handler = () =>
                {
                    resultHandler.HandleDeleteResult(handleResult as DeleteHandleResult<T>);
                };
            }

            if (handler != null)
            {
                // The returned worker is not kept, so the caller can neither wait on nor cancel
                // the handler call.
                ThreadWorker.Start(() =>
                {
                    handler();
                });
            }
        }
    }
}
