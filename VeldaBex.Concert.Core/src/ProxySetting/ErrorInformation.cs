/*
 * Pairs an error flag with the exception behind it; both are fixed at construction, and
 * ProxySetting carries one through its Error property.
 */
using System;

namespace VeldaBex.Concert.Core.ProxySetting
{
    public class ErrorInformation
    {
        /// <summary>
        /// The default means no error and no exception.
        /// </summary>
        public ErrorInformation()
        {
            this.HasError = false;
            this.InnerException = null;
        }

        public ErrorInformation(bool hasError, Exception innerException)
        {
            this.HasError = hasError;
            this.InnerException = innerException;
        }

        public bool HasError { get; private set; }

        public Exception InnerException { get; private set; }
    }
}
