/*
 * Cancelable arguments for CommandBinder.ShowingCommandShell, carrying the binder name, the
 * command group and an object that a subclass passes when it raises the event.
 */
using System;
using System.ComponentModel;

namespace VeldaBex.Concert.Core.Command
{
    public class ShowingCommandShellEventArgs : CancelEventArgs
    {
        public ShowingCommandShellEventArgs(string commandBinderName, string groupName, object @object)
        {
            this.CommandBinderName = commandBinderName;
            this.GroupName = groupName;
            this.Object = @object;
        }

        public object Object { get; private set; }
        public string CommandBinderName { get; private set; }
        public string GroupName { get; private set; }
    }
}
