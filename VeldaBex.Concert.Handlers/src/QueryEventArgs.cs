/*
 * Query request argument holding a condition that is fixed at construction; listeners can set the
 * inherited Cancel flag for the raiser to read back.
 */
namespace VeldaBex.Concert.Handlers
{
    public class QueryEventArgs<TCondition> : CancelHandlerEventArgs where TCondition : class
    {
        public QueryEventArgs(TCondition condition)
        {
            Condition = condition;
        }

        public TCondition Condition
        {
            get;
            private set;
        }
    }
}
