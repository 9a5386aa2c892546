/*
 * An exception type derived from ApplicationException whose constructors pass a message, and
 * optionally an inner exception, straight to the base class.
 */
using System;

namespace VeldaBex.Shared.Update
{
    public class UpdateProcessorRunningException : ApplicationException
    {
        public UpdateProcessorRunningException(string message) : base(message) { }

        public UpdateProcessorRunningException(string message , Exception innerEx) : base(message, innerEx) { }
    }
}
