using System;

namespace VeldaBex.Concert.PermissionManagement.Exceptions
{
    /// <summary>
    /// An account's ad-platform sign-in was refused (wrong name or password); its message is shown
    /// to the user as it stands.
    /// </summary>
    public class ServiceException : PromptingException
    {
        public ServiceException(string message)
            : base(message)
        {
        }
    }
}
