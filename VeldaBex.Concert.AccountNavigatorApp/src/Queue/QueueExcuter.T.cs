/*
 * Runs one typed work item by passing its stored parameter to its stored action. The item is fixed
 * at construction, and each Excute call runs the same item again.
 */
using System;
using System.Collections.Generic;

namespace VeldaBex.Concert.AccountNavigatorApp.Queue
{
    class QueueExcuter<T> : IQueueExcuter<T> where T : class
    {
        public  QueueExcuter(QueueWorkItem<T> workItem)
        {
            WorkItem = workItem;
        }
        #region IQueueExcuter<T> Members

        public IQueueWorkItem<T> WorkItem
        {
            get; 
            private set;
        }

        public void Excute()
        {
            WorkItem.Action(WorkItem.Param);
        }

        #endregion
    }
}
