/*
 * Base holding a query state flag; it starts as stateQueryFinished until a subclass sets
 * stateQuerying.
 */
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.Cache;

namespace VeldaBex.Concert.Handlers
{
    public abstract class ObjectHandler
    {
        protected const int stateQuerying = 0;

        protected const int stateQueryFinished = 1;

        protected int queryState = stateQueryFinished;

        protected ObjectHandler()
        {
        }
    }
}
