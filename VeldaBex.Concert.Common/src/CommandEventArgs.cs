using System;
using System.Windows.Forms;

namespace VeldaBex.Concert.Common
{
    /// <summary>
    /// Provides data for the event that is raised when a command on the
    /// user interface is triggered.
    /// </summary>
    public class CommandEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CommandEventArgs"/> class.
        /// </summary>
        /// <param name="commandName">Name of the command that was triggered.</param>
        /// <param name="commandArgument">Additional information for performing the command.</param>
        public CommandEventArgs(
            string commandName,
            object commandArgument
            )
        {
            // A null name is rejected, but the public setter still allows assigning null later.
            if (commandName == null)
                throw new ArgumentNullException("commandName");

            this.CommandName = commandName;
            // The argument may be null; its meaning depends on the command.
            this.CommandArgument = commandArgument;
        }

        /// <summary>
        /// Gets the name of the command that was triggered.
        /// </summary>
        public string CommandName { get; set; }

        /// <summary>
        /// Gets additional information for performing the command.
        /// </summary>
        public object CommandArgument { get; set; }
    }
}
