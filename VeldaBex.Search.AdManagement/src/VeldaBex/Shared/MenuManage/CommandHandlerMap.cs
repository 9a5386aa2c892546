using System.Collections.Generic;
using System.ComponentModel.Design;

namespace VeldaBex.Shared.MenuManage
{
    /// <summary>
    /// A command and the two handlers run for it: Begin first, then End when Begin returns true.
    /// </summary>
    public class CommandHandlerInfo
    {
        public CommandHandlerInfo(CommandID commandId, CommandHandler begin, CommandHandler end)
        {
            this.CommandID = commandId;
            this.Begin = begin;
            this.End = end;
        }

        public CommandID CommandID { get; private set; }

        public CommandHandler Begin { get; private set; }

        public CommandHandler End { get; private set; }
    }

    /// <summary>
    /// Finds the handlers of a command and runs them; a command with no handlers is not handled.
    /// </summary>
    public class CommandHandlerMap
    {
        private readonly Dictionary<CommandID, CommandHandlerInfo> handlers = new Dictionary<CommandID, CommandHandlerInfo>();

        public CommandHandlerMap(params CommandHandlerInfo[] handlerInfos)
        {
            foreach (CommandHandlerInfo info in handlerInfos)
            {
                this.handlers[info.CommandID] = info;
            }
        }

        /// <summary>
        /// True when the command has handlers and both of them succeed.
        /// </summary>
        public bool Invoke(System.ComponentModel.Design.MenuCommand command)
        {
            CommandHandlerInfo info;
            if (command == null || !this.handlers.TryGetValue(command.CommandID, out info))
            {
                return false;
            }
            return info.Begin(command) && info.End(command);
        }
    }
}
