/*
 * Holds the outcome fields shared by create, update, delete and query results: success, user
 * cancel, any exception, and where the update came from. Each subclass adds its own payload and
 * passes these four values through this constructor.
 */
using System;

namespace VeldaBex.Concert.Handlers
{
    /// <summary>
    /// Immutable outcome of an operation, apart from UpdatingFrom, which stays settable.
    /// </summary>
    public abstract class HandleResult : IHandleResult
    {
        /// <summary>
        /// No check ties the values together, so a result can be unsuccessful with a null
        /// exception.
        /// </summary>
        public HandleResult(bool successful, bool userCancel, Exception exception, UpdatingFromType updatingFrom)
        {
            Successful = successful;
            UserCancel = userCancel;
            Exception = exception;
            UpdatingFrom = updatingFrom;
        }

        public bool Successful
        {
            get;
            private set;
        }

        public Exception Exception
        {
            get;
            private set;
        }

        public bool UserCancel
        {
            get;
            private set;
        }

        public UpdatingFromType UpdatingFrom
        {
            get;
            set;
        }
    }
}
