/*
 * Signals an internal server error as an AFSExceptionBase; each constructor passes its arguments
 * unchanged to the matching base constructor.
 */
using System;
using System.Runtime.Serialization;

namespace VeldaBex.Hosting.ErrorHandling
{
    /// <summary>
    /// Exception raised when there is an internal error on the server
    /// </summary>
    [Serializable]
    public class AFSInternalException : AFSExceptionBase
    {
        public AFSInternalException() { }

        public AFSInternalException(string message) : base(message) { }

        public AFSInternalException(string message, Exception innerException) : base(message, innerException) { }

        public AFSInternalException(string message, int errorCode) : base(message, errorCode) { }

        /// <summary>
        /// Lets the runtime rebuild the exception on deserialization, as the Serializable attribute
        /// requires.
        /// </summary>
        protected AFSInternalException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
