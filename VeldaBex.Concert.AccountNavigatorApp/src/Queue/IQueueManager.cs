/*
 * Queue contract: Enqueue accepts any executor, and UseThread is exposed as a flag.
 */
using System.Collections.Generic;

namespace VeldaBex.Concert.AccountNavigatorApp.Queue
{
    interface IQueueManager
    {
        bool UseThread { get; }
        void Enqueue(IQueueExcuterBase excuter);
    }
}
