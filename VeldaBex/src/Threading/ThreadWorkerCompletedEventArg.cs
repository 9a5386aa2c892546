/*
 * Carries a finished worker's outcome: a cancellation flag, an exception (possibly null) and an
 * id; the two-argument constructor sets the id to Guid.Empty.
 */
using System;

namespace VeldaBex.Threading
{
    public class ThreadWorkerCompletedEventArg : EventArgs
    {
        public ThreadWorkerCompletedEventArg(bool cancelled, Exception error)
            : this(Guid.Empty, cancelled, error) { }

        public ThreadWorkerCompletedEventArg(Guid id, bool cancelled, Exception error)
        {
            ThreadId = id;
            IsCancelled = cancelled;
            Error = error;
        }

        public bool IsCancelled { get; private set; }

        public Exception Error { get; private set; }

        public Guid ThreadId { get; private set; }
    }
}
