using System;

namespace VeldaBex.Concert.SEMObjects
{
    /// <summary>
    /// Provides data about a “Retried Time” event.
    /// </summary>
    public class RetryTimeEventArgs : EventArgs
    {
        /// <summary>
        /// The count is fixed when the event is raised and cannot be changed by handlers.
        /// </summary>
        public RetryTimeEventArgs(int retryTimes)
        {
            RetryTimes = retryTimes;
        }

        /// <summary>
        /// Gets and sets the the number of retries for further operation.
        /// </summary>
        public int RetryTimes
        {
            get;
            private set;
        }
    }
}
