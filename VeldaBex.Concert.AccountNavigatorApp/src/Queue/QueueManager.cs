/*
 * Runs queued executers one at a time in FIFO order. Enqueue adds under a lock on the queue and
 * starts a drain only when none is running. The drain takes the sync lock, sets the executing flag
 * and keeps dequeuing until the queue is empty. With UseThread false the drain runs on the
 * enqueuing thread; with UseThread true it is handed to ThreadWorker.
 */
using System;
using System.Collections.Generic;

using VeldaBex.Threading;

namespace VeldaBex.Concert.AccountNavigatorApp.Queue
{
    class QueueManager : IQueueManager
    {
        private object syncObj = new object();
        private bool excuting;
        /// <summary>
        /// Shared between enqueuing callers and the drain loop; every access to it in this class
        /// locks on the queue itself.
        /// </summary>
        public Queue<IQueueExcuterBase> excuterQueue = new Queue<IQueueExcuterBase>();

        public QueueManager(bool useThread)
        {
            UseThread = useThread;
        }

        #region IQueueManager Members

        public void Enqueue(IQueueExcuterBase excuter)
        {
            lock (excuterQueue)
            {
                excuterQueue.Enqueue(excuter);
            }

            // When a drain is already running, the item is only queued and the running loop picks
            // it up. An action that enqueues more work therefore does not recurse.
            if (!excuting)
            {
                Excute();
            }
        }

        private void ExcuteWithThread()
        {
            ThreadWorker.Start(new Action(()=>
            {
                ExcuteWithoutThread();
            }), new Action<ThreadWorkerCompletedEventArg>((args)=>
            {
                if (args.Error != null)
                {
                    // An error reported for the worker run is rethrown from the completion
                    // callback.
                    throw args.Error;
                }
            }));
        }

        private void ExcuteWithoutThread()
        {
            if (!excuting)
            {
                // The second test under the lock stops two callers that both saw the flag clear
                // from draining at once.
                lock (syncObj)
                {
                    if (!excuting)
                    {
                        excuting = true;
                        try
                        {
                            // Count and Dequeue are under the queue lock that Enqueue takes. The flag
                            // is cleared under it too when the queue is empty, so an item enqueued
                            // after that starts a drain of its own.
                            while (true)
                            {
                                IQueueExcuterBase queueExcuter;
                                lock (excuterQueue)
                                {
                                    if (excuterQueue.Count == 0)
                                    {
                                        excuting = false;
                                        break;
                                    }
                                    queueExcuter = excuterQueue.Dequeue();
                                }
                                // If an executer throws, the flag is still reset, so the next
                                // Enqueue starts a drain again.
                                queueExcuter.Excute();
                            }
                        }
                        finally
                        {
                            excuting = false;
                        }
                    }
                }
            }
        }

        private void Excute()
        {
            if (UseThread)
            {
                ExcuteWithThread();
            }
            else
            {
                ExcuteWithoutThread();
            }
        }
        #endregion

        public bool UseThread { get; private set; }
    }
}
