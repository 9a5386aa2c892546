/*
 * Abstract adapter for the receiving side only: it holds a source through Adapter and leaves the
 * handling of each create, delete, query, update and select result to derived classes. Unlike
 * TriggerAndResultAdapter it raises no events, and it does not apply ItemTriggerAndResultAdapter's
 * validation.
 */
using VeldaBex.Concert.SEMObjects;

namespace VeldaBex.Concert.Handlers
{
    public abstract class ResultHandlerAdapter<T, TAdaptSource> : Adapter<TAdaptSource>, IResultHandler<T>
        where T : class
        where TAdaptSource : class
    {
        public ResultHandlerAdapter(TAdaptSource adaptSource)
            : base(adaptSource)
        {
        }

        public ResultHandlerAdapter(IAdapter<TAdaptSource> adapter)
            : base(adapter)
        {
        }

        public abstract void HandleCreateResult(CreateHandleResult<T> createResult);

        public abstract void HandleDeleteResult(DeleteHandleResult<T> deleteResult);

        public abstract void HandleQueryResult(QueryHandleResult<T> queryResult);

        public abstract void HandleUpdateResult(UpdateHandleResult<T> updateResult);

        public abstract void HandleSelectResult(SelectHandleResult<T> selectResult);
    }
}
