/*
 * Event argument describing how an operation ended. Successful and Exception are fixed by the
 * constructor. UserCancel, Source and UpdatingFrom can be changed afterwards by whoever holds the
 * argument.
 */
using System;
using VeldaBex.Concert.SEMObjects;

namespace VeldaBex.Concert.Handlers
{
    public class HandleResultEventArgs : EventArgs
    {
        public HandleResultEventArgs(bool successful, bool userCancel, Exception exception)
        {
            Successful = successful;
            UserCancel = userCancel;
            Exception = exception;
            // Always starts as Default; the constructor takes no origin, so callers must set it
            // afterwards when a different origin is needed.
            UpdatingFrom = UpdatingFromType.Default;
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
            set;
        }

        public string Source
        {
            get;
            set;
        }

        public UpdatingFromType UpdatingFrom
        {
            get;
            set;
        }

    }
}
