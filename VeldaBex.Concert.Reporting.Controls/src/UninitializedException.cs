/*
 * An ArgumentNullException subtype whose three constructors pass straight to the base, so handlers
 * for ArgumentNullException also catch it.
 */
using System;

namespace VeldaBex.Concert.Reporting.Controls
{
    public class UninitializedException : ArgumentNullException
    {
        public UninitializedException() : base() { }
        public UninitializedException(string paramName) : base(paramName) { }
        public UninitializedException(string paramName, string message) : base(paramName, message) { }
    }

}
