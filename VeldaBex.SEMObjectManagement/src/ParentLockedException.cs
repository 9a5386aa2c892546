namespace VeldaBex.SEMObjectManagement
{
    using System;

    /// <summary>
    /// Exception raised when the parent object is locked.
    /// </summary>
    public class ParentLockedException : ApplicationException
    {
        /// <summary>
        /// Raised when an operation needs a parent object that is locked.
        /// </summary>
        public ParentLockedException()
        {
        }

        public ParentLockedException(string message)
            : base(message)
        {
        }

        public ParentLockedException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
