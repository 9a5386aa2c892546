using System;

namespace VeldaBex.Concert.PermissionManagement.Exceptions
{
    /// <summary>
    /// An account's ad-platform sign-in was refused (wrong name or password).
    /// </summary>
    public class ServiceException : ApplicationException
    {
        public ServiceException(string message)
            : base(message)
        {
        }
    }
}
