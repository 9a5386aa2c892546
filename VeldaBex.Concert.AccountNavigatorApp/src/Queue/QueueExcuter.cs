/*
 * Runs one parameterless work item that is fixed at construction. Each Excute call invokes its
 * action once, and any exception reaches the caller.
 */
using System;
using System.Collections.Generic;

namespace VeldaBex.Concert.AccountNavigatorApp.Queue
{
    class QueueExcuter:IQueueExcuter
    {
        public QueueExcuter(IQueueWorkItem workItem)
        {
            WorkItem = workItem;
        }

        #region IQueueExcuter Members

        public IQueueWorkItem WorkItem
        {
            get; 
            private set;
        }

        public void Excute()
        {
            WorkItem.Action();
        }

        #endregion
    }
}
