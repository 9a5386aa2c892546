/*
 * An exception type derived from InvalidOperationException, with no message or extra data.
 */
using System;

namespace VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.Controls
{
    public class InvalidFilterConditionException : InvalidOperationException
    {
        public InvalidFilterConditionException()
        {

        }
    }
}
