using System;

namespace VeldaBex.ObjectContainer
{
    /// <summary>
    /// Thrown when no mapping is registered for the requested type and name.
    /// </summary>
    public class MissingMappingException : Exception
    {
        public MissingMappingException(string message)
            : base(message)
        { }
    }
}
