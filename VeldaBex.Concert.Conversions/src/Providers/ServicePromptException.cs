/*
 * An exception that carries the given prompt string as its message.
 */
using System;

namespace VeldaBex.Concert.Conversions.Providers
{
    public class ServicePromptException : Exception
    {
        public ServicePromptException(string prompt)
            : base(prompt)
        {
        }
    }
}
