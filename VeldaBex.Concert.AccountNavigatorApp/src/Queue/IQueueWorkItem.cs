/*
 * Untyped work item that holds only a parameterless Action.
 */
using System;
using System.Collections.Generic;

namespace VeldaBex.Concert.AccountNavigatorApp.Queue
{
    interface IQueueWorkItem
    {
        Action Action { get; }
    }
}
