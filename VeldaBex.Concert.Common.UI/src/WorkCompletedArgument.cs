using System;

namespace VeldaBex.Concert.Common
{
    /// <summary>
    /// Result of a UIThreadWorker run, passed to its completion callback.
    /// </summary>
    public class WorkCompletedArgument
    {
        public WorkCompletedArgument(bool isCancel, Exception error)
        {
            IsCancel = isCancel;
            Error = error;
        }

        public bool IsCancel { get; private set; }

        public Exception Error { get; private set; }
    }
}
