/*
 * Holds a parameterless action for QueueExcuter to invoke. It is set once at construction with no
 * null check.
 */
using System;
using System.Collections.Generic;
using VeldaBex.Concert.SEMObjects;

namespace VeldaBex.Concert.AccountNavigatorApp.Queue
{
    class QueueWorkItem : IQueueWorkItem
    {
        public QueueWorkItem(Action action)
        { 
            Action= action; 
        }

        #region IQueueWorkItem Members

        public Action Action
        {
            get; 
            private set;
        }

        #endregion
    }
}
