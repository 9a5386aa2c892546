/*
 * Pairs a typed action with the argument it will receive. Both are set once at construction with
 * no null check, and QueueExcuter<T> invokes the one with the other.
 */
using System;
using System.Collections.Generic;

namespace VeldaBex.Concert.AccountNavigatorApp.Queue
{
    class QueueWorkItem<T>:IQueueWorkItem<T> where T : class
    {
        public QueueWorkItem(Action<T> action, T param) 
        {
            Action = action;
            Param = param;
        }

        #region IQueueWorkItem<T> Members

        public Action<T> Action
        {
            get;
            private set; 
        }

        public T Param
        {
            get; 
            private set;
        }

        #endregion
    }
}
