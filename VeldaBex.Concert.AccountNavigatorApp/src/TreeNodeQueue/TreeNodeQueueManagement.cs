/*
 * A lazily created singleton that wraps each action in a work item and an executer and hands it to
 * one QueueManager built without a thread. Actions therefore run in FIFO order on the thread that
 * calls AddQueue. An AddQueue made while an action is running only queues its action, which runs
 * after the current one returns.
 */
using System;

using VeldaBex.Concert.AccountNavigatorApp.Queue;

namespace VeldaBex.Concert.AccountNavigatorApp.TreeNodeQueue
{
     class TreeNodeQueueManagement
    {
        private static object syncObj = new object();
        private static TreeNodeQueueManagement instance;
        private IQueueManager queueManager;

        private TreeNodeQueueManagement()
        {
            queueManager = new QueueManager(false);
        }

        public static TreeNodeQueueManagement Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncObj)
                    {
                        if (instance == null)
                        {
                            instance = new TreeNodeQueueManagement();
                        }
                    }
                }
                return instance;
            }
        }

        public void AddQueue(Action action)
        {
            IQueueWorkItem workItem = new QueueWorkItem(action);
            IQueueExcuter excuter = new QueueExcuter(workItem);
            queueManager.Enqueue(excuter);
        }
    }
}
