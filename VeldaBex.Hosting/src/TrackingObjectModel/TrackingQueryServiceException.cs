/*
 * Exception for tracking query failures, with the three usual constructors passing a message and
 * an inner exception to ApplicationException.
 */
using System;

namespace VeldaBex.Hosting.TrackingObjectModel
{
    public class TrackingQueryServiceException : ApplicationException
    {
        public TrackingQueryServiceException()
        { }

        public TrackingQueryServiceException(string message)
            : base(message)
        { }

        public TrackingQueryServiceException(string message, Exception inner) : base(message, inner)
        { }
    }
}
