/*
 * Pairs a typed Action with a Param of the same reference type.
 */
using System;
using System.Collections.Generic;

namespace VeldaBex.Concert.AccountNavigatorApp.Queue
{
    interface IQueueWorkItem<T>
        where T:class
    {
        Action<T> Action { get; }
        T Param { get; }
    }
}
