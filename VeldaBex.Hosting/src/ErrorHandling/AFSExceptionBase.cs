/*
 * Abstract base exception that adds an integer error code to the standard Exception constructors.
 */
using System;
using System.Runtime.Serialization;

namespace VeldaBex.Hosting.ErrorHandling
{
    [Serializable]
    public abstract class AFSExceptionBase : Exception
    {
        /// <summary>
        /// Stays 0 unless the (message, errorCode) constructor or the ErrorCode setter assigns a
        /// value.
        /// </summary>
        private int errorCode;

        public AFSExceptionBase() : base() { }
        public AFSExceptionBase(string message) : base(message) { }
        public AFSExceptionBase(string message, Exception innerException) : base(message, innerException) { }
        public AFSExceptionBase(SerializationInfo info, StreamingContext context) : base(info, context) { }

        public AFSExceptionBase(string message, int errorCode) : base(message) {
            this.errorCode = errorCode;
        }

        /// <summary>
        /// Can be changed after construction, so a caller can attach a code to an exception built
        /// with the message-only constructors.
        /// </summary>
        public int ErrorCode
        {
            get { return errorCode; }
            set { errorCode = value; }
        }
    }
}
