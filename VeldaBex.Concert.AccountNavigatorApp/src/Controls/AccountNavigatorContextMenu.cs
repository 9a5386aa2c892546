/*
 * Context menu types for the account navigator. AccountNavigatorContextMenu carries the navigator
 * node it is about to act on, and ContextMenuBinder replaces that node each time the menu opens.
 * AccountNavigatorContextMenuItem links one menu item to its owning menu and to a CommandBag. It
 * pushes the command's text, image, tooltip, enabled, checked and visible values onto the item,
 * then follows the command's PropertyChanged events to pass on later changes.
 */
namespace VeldaBex.Concert.AccountNavigatorApp.Controls
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using VeldaBex.Concert.Core;
    using VeldaBex.Concert.Core.Command;
    using VeldaBex.Search.Presentation.Controls;
    using VeldaBex.Concert.AccountNavigatorApp.Binders;

    [ToolboxItem(false)]
    public class AccountNavigatorContextMenu : SageContextMenuStrip
    {
        public AccountNavigatorContextMenu(NavigatorNode node)
        {
            // A menu cannot be created without a node, but the settable property can later be
            // replaced with any value.
            if (node == null)
            {
                throw new ArgumentNullException("node");
            }
            this.NavigatorNode = node;
        }

        public NavigatorNode NavigatorNode { get; set; }
    }

    public class AccountNavigatorContextMenuItem : ToolStripMenuItem
    {
        public AccountNavigatorContextMenuItem(AccountNavigatorContextMenu owner, CommandBag command)
        {
            if (owner == null)
            {
                throw new ArgumentNullException("owner");
            }
            if (command == null)
            {
                throw new ArgumentNullException("command");
            }
            this.OwnerMenu = owner;
            this.Command = command;
        }

        public AccountNavigatorContextMenu OwnerMenu { get; private set; }

        private CommandBag command;
        /// <summary>
        /// The constructor, the only caller of the private setter, rejects null, so the setter
        /// always receives a command.
        /// </summary>
        public CommandBag Command
        {
            get { return command; }
            private set
            {
                // Setting the same command again does nothing. A new command first detaches the
                // old one's handler, so the item no longer follows the old command.
                if (command != value)
                {
                    if (command != null)
                    {
                        command.PropertyChanged -= this.command_PropertyChanged;
                    }
                    command = value;
                    Utils.UpdateCommand(this, CommandBag.PropertyEnum.Text, command.Text);
                    Utils.UpdateCommand(this, CommandBag.PropertyEnum.SmallImage, command.SmallImage);
                    Utils.UpdateCommand(this, CommandBag.PropertyEnum.Tooltip, command.Tooltip);
                    Utils.UpdateCommand(this, CommandBag.PropertyEnum.Enabled, command.Enabled);
                    Utils.UpdateCommand(this, CommandBag.PropertyEnum.Checked, command.Checked);
                    Utils.UpdateCommand(this, CommandBag.PropertyEnum.Visible, command.Visible);
                    if (command != null)
                    {
                        command.PropertyChanged += command_PropertyChanged;
                    }
                }
            }
        }

        private void command_PropertyChanged(object sender, CommandBagPropertyChangedEventArgs e)
        {
            // Each later change to the command is passed to Utils.UpdateCommand with the changed
            // property and its new value.
            Utils.UpdateCommand(this, e.Property, e.Value);
        }
    }

}
