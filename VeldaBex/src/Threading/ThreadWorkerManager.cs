using System.Linq;
using System.Collections.Generic;

namespace VeldaBex.Threading
{
    /// <summary>
    /// Static registry of workers; every access goes through syncLock, so registration, removal and
    /// cancellation never interleave.
    /// </summary>
    internal static class ThreadWorkerManager
    {
        private static List<ICancelableThreadWorker> workers = new List<ICancelableThreadWorker>();
        private static object syncLock = new object();

        /// <summary>
        /// Registers a thread worker.
        /// </summary>
        /// <param name="worker">The thread worker.</param>
        public static void Register(ICancelableThreadWorker worker)
        {
            lock (syncLock)
            {
                workers.Add(worker);
            }
        }

        /// <summary>
        /// Removes the specified thread worker.
        /// </summary>
        /// <param name="worker">The thread worker.</param>
        public static void Remove(ICancelableThreadWorker worker)
        {
            lock (syncLock)
            {
                workers.Remove(worker);
            }
        }

        /// <summary>
        /// Cancels the thread worker.
        /// </summary>
        /// <param name="threadId">The thread identifier.</param>
        public static void CancelChildrenThread(int threadId)
        {
            lock (syncLock)
            {
                // The query is lazy and runs inside the lock, so workers registered or removed by
                // other threads cannot change the list mid-enumeration.
                var children = from worker in workers where worker.ParentThreadId == threadId select worker;
                foreach (var c in children)
                {
                    if ((c != null) && (c.ParentThreadId == threadId))
                    {
                        // Cancel runs while the lock is held, so a Cancel that calls Register or
                        // Remove from another thread waits until this loop ends.
                        c.Cancel();
                    }
                }
            }
        }
    }
}
