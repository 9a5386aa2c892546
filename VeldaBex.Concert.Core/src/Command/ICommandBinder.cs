/*
 * Contract for binding command bags to an application identified by a Guid, clearing them per
 * application, and raising events when a command shell is shown or a command executes.
 */
using VeldaBex.Concert.Core.Command;
using VeldaBex.Concert.Static;
using System;
using System.Collections.Generic;

namespace VeldaBex.Concert.Core.Command
{
    public interface ICommandBinder
    {
        event EventHandler<ShowingCommandShellEventArgs> ShowingCommandShell;
        event EventHandler<ExecutingCommandEventArg> ExecutingCommand;

        void Bind(Guid appId, IEnumerable<CommandBag> commands);
        void Bind(Guid appId, CommandBag command);

        void Clear(Guid appId);

        string Key { get; }
    }
}
