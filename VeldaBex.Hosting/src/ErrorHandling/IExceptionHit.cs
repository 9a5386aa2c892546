/*
 * Contract for a test that tells whether a given exception matches.
 */
using System;

namespace VeldaBex.Hosting.ErrorHandling
{
    public interface IExceptionHit
    {
        bool IsMatch(Exception ex);
    }
}
