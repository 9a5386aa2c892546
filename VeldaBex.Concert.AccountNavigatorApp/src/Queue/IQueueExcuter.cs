/*
 * Executors run through Excute. The generic form exposes a typed work item and the plain form an
 * untyped one.
 */
using System.Collections.Generic;

namespace VeldaBex.Concert.AccountNavigatorApp.Queue
{
    interface IQueueExcuterBase
    {
        void Excute();
    }

    interface IQueueExcuter<T> : IQueueExcuterBase
        where T:class
    {
        IQueueWorkItem<T> WorkItem { get; }
    }

    interface IQueueExcuter : IQueueExcuterBase
    {
        IQueueWorkItem WorkItem { get; }
    }
}
