/*
 * Signals a failure to find matching logic for a request as an AFSExceptionBase; each constructor
 * passes its arguments unchanged to the base.
 */
using System;
using System.Runtime.Serialization;

namespace VeldaBex.Hosting.ErrorHandling
{
    /// <summary>
    /// Represents an exception occured when finding matching logic for the request 
    /// </summary>
    [Serializable]
    public class AFSRouterException : AFSExceptionBase
    {
        public AFSRouterException() { }

        public AFSRouterException(string message) : base(message) { }

        public AFSRouterException(string message, Exception innerException) : base(message, innerException) { }

        public AFSRouterException(string message, int errorCode) : base(message, errorCode) { }

        /// <summary>
        /// Lets the runtime rebuild the exception on deserialization, as the Serializable attribute
        /// requires.
        /// </summary>
        protected AFSRouterException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
