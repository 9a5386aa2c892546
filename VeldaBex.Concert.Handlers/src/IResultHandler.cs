/*
 * Declares one callback per operation result kind; ResultHandlerMapping reaches them through
 * HandleResultAsync for Query, Create, Update, Delete and Select.
 */
namespace VeldaBex.Concert.Handlers
{
    public interface IResultHandler<T> where T : class
    {
        void HandleCreateResult(CreateHandleResult<T> createResult);

        void HandleDeleteResult(DeleteHandleResult<T> deleteResult);

        void HandleQueryResult(QueryHandleResult<T> queryResult);

        void HandleUpdateResult(UpdateHandleResult<T> updateResult);

        void HandleSelectResult(SelectHandleResult<T> selectResult);
    }
}
