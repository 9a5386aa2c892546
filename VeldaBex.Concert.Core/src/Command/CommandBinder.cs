/*
 * Base class for command binders. Subclasses supply the Key that CommandService matches against
 * each command's binding settings, implement Bind and Clear, and call ExecuteCommand when their UI
 * fires. ExecuteCommand raises ExecutingCommand first so a listener can cancel, then runs the
 * command with trace info built from the caller.
 */
using System;
using System.Collections.Generic;

namespace VeldaBex.Concert.Core.Command
{
    public abstract class CommandBinder : ICommandBinder
    {
        public abstract string Key { get; }

        public abstract void Bind(Guid appId, IEnumerable<CommandBag> commands);

        public abstract void Bind(Guid appId, CommandBag command);

        public abstract void Clear(Guid appId);

        public event EventHandler<ShowingCommandShellEventArgs> ShowingCommandShell;

        public event EventHandler<ExecutingCommandEventArg> ExecutingCommand;

        protected virtual void OnShowingCommandShell(ShowingCommandShellEventArgs e)
        {
            if (this.ShowingCommandShell != null)
            {
                this.ShowingCommandShell(this, e);
            }
        }

        protected virtual void OnExecutingCommand(ExecutingCommandEventArg e)
        {
            if (this.ExecutingCommand != null)
            {
                this.ExecutingCommand(this, e);
            }
        }

        protected void ExecuteCommand(CommandBag command, object sender, EventArgs e, string caller)
        {
            if (command != null)
            {
                var arg = new ExecutingCommandEventArg(command);
                // A handler that sets Cancel to true stops the command; with no handlers attached,
                // a non-null command always runs.
                this.OnExecutingCommand(arg);
                if (!arg.Cancel)
                {
                    string traceInfo = command.GetTraceInfo(caller);
                    command.Execute(sender, e, traceInfo);
                }
            }
        }
    }
}
