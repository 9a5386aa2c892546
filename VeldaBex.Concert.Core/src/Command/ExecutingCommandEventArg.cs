/*
 * Cancelable arguments for CommandBinder.ExecutingCommand; setting Cancel skips running the
 * carried command.
 */
using System.ComponentModel;

namespace VeldaBex.Concert.Core.Command
{
    public class ExecutingCommandEventArg : CancelEventArgs
    {
        public ExecutingCommandEventArg(CommandBag command)
        {
            this.Command = command;
        }

        public CommandBag Command { get; private set; }
    }
}
