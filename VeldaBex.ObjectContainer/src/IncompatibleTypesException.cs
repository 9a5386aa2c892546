using System;

namespace VeldaBex.ObjectContainer
{
    /// <summary>
    /// Thrown when the mapped type or instance cannot be assigned to the service type.
    /// </summary>
    public class IncompatibleTypesException : Exception
    {
        public IncompatibleTypesException(string message)
            : base(message)
        { }
    }
}
