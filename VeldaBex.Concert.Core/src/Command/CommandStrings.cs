/*
 * Holds constant command name strings in nested static classes; the log-on entry's value is the
 * bare text LogOn.
 */
using VeldaBex.ObjectContainer;

namespace VeldaBex.Concert.Core.Command
{
    public static class CommandStrings
    {
        public static class CommandName
        {
            public const string PermissionManagment = "PermissionManagment";
            public const string PermissionManagment_LogOn = "LogOn";
        }
    }
}
