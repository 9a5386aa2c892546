namespace VeldaBex.Concert.AccountNavigatorApp.Binders
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using VeldaBex.Concert.Core.Command;
    using System.Windows.Forms;
    using System.ComponentModel;
    using VeldaBex.Concert.AccountNavigatorApp.Controls;
    using VeldaBex.Concert.SEMObjectManagement;
    using VeldaBex.Search.Presentation.Controls;
    using VeldaBex.Concert.SEMObjectEditing;
    using VeldaBex.Concert.Core;

    /// <summary>
    /// Builds and caches one context menu per key for the account navigator, split into named
    /// blocks of commands. When a command group called "key.block" is updated,
    /// OnCommandGroupUpdated marks that block as Changed. A Changed block is rebuilt lazily, either
    /// when its menu is first created or each time it opens. Each block sits between a named start
    /// separator and a hidden end separator, so TryDisposeBlock can find and remove it and a
    /// rebuilt block goes back in the same place. When a menu opens, RefreshMenuLayout shows or
    /// hides the start separators according to which blocks have visible commands.
    /// </summary>
    public class ContextMenuBinder : GroupingCommandBinder
    {
        public ContextMenuBinder(AccountNavigatorControl navigator)
        {
            // MenuCache uses the default case-sensitive string comparison, while block status is
            // compared case-insensitively.
            MenuCache = new Dictionary<string, AccountNavigatorContextMenu>();
            BlockStatusContainer = new Dictionary<string, Dictionary<string, BlockStatus>>(StringComparer.InvariantCultureIgnoreCase);
            CommandCache = new Dictionary<CommandID, ToolStripMenuItem>();
            this.NavigatorControl = navigator;
            // Registers this binder with the navigator control.
            this.NavigatorControl.SetContextMenuBinderInternal(this);
        }

        /// <summary>
        /// Keyed by menu key; menu_Opening only shows a menu whose key equals the contextual node's
        /// object detail type name.
        /// </summary>
        private Dictionary<string, AccountNavigatorContextMenu> MenuCache { get; set; }
        private Dictionary<string, Dictionary<string, BlockStatus>> BlockStatusContainer { get; set; }
        /// <summary>
        /// Maps each command ID to the menu item built for it most recently.
        /// </summary>
        private Dictionary<CommandID, ToolStripMenuItem> CommandCache { get; set; }

        public override string Key
        {
            get { return "AccountNavigatorContextMenu"; }
        }

        public AccountNavigatorControl NavigatorControl { get; private set; }

        protected override void OnCommandGroupUpdated(string groupName)
        {
            //get key01 toolbar menu01 and block
            string[] names = groupName.Split('.');

            // A group name with fewer than two dot-separated parts is ignored. For
            // "FenvitorCampaign.Sync", the key is FenvitorCampaign and the block is Sync; any
            // parts after the second are ignored.
            if (names.Length >= 2)
            {
                string key01 = names[0];
                string blockName = names[1];

                Dictionary<string, BlockStatus> blockStatus = GetBlockStatus(key01);
                blockStatus[blockName] = BlockStatus.Changed;
            }
        }

        /// <summary>
        /// Changed means the block must be rebuilt before its menu is next used; Normal means it is
        /// up to date.
        /// </summary>
        enum BlockStatus
        {
            None = 0,
            Changed,
            Normal
        }

        public SageContextMenuStrip GetContextMenu(string key, NavigatorNode node)
        {
            AccountNavigatorContextMenu menu;
            // A cached menu is returned as is, even when node differs; its NavigatorNode is
            // replaced each time it opens.
            if (!MenuCache.TryGetValue(key, out menu))
            {
                menu = new AccountNavigatorContextMenu(node);
                menu.Name = key;
                menu.Opening += menu_Opening;
                // Builds every block already marked Changed for this key before the menu is
                // cached.
                UpdateContextMenu(menu, key);
                MenuCache.Add(key, menu);
            }
            return menu;
        }

        private void menu_Opening(object sender, CancelEventArgs e)
        {
            AccountNavigatorContextMenu menu = sender as AccountNavigatorContextMenu;
            // Opening is cancelled unless the contextual node matches this menu's key, the menu
            // has items, and no ShowingCommandShell handler cancels it.
            bool cancel = true;
            if (menu != null)
            {
                NavigatorNode node = this.NavigatorControl.ContextualNode as NavigatorNode;
                if (node != null && string.Equals(menu.Name, node.EditingObject.ObjectDetailType.ToString(),
                    StringComparison.InvariantCultureIgnoreCase))
                {
                    menu.NavigatorNode = node;
                    // Rebuilds any blocks changed since the menu was last shown, against the node
                    // now right-clicked.
                    this.UpdateContextMenu(menu, menu.Name);
                    if (menu.Items.Count > 0)
                    {
                        ShowingCommandShellEventArgs args = new ShowingCommandShellEventArgs(this.Key,
                            menu.Name, menu.NavigatorNode.EditingObject);

                        this.OnShowingCommandShell(args);
                        cancel = args.Cancel;
                    }
                }
            }
            // Assigns the final cancel decision to the event, and adjusts separator visibility
            // only when the menu will actually appear.
            if ((e.Cancel = cancel) == false)
            {
                RefreshMenuLayout(menu);
            }
        }

        /// <summary>
        /// Pairs separators in order: one opens a block and the next closes it. When a block
        /// closes, its opening separator is shown only if the block has a visible command, and the
        /// first such separator is hidden again. For blocks A (nothing visible), B and C, A's and
        /// B's start separators end up hidden and C's is shown. End separators are not changed
        /// here.
        /// </summary>
        void RefreshMenuLayout(ContextMenuStrip menu)
        {
            bool inside = false;
            int lastSeparatorIndex = 0;
            bool hasCommand = false;
            bool canHide = true;

            for (int index = 0; index < menu.Items.Count; index++)
            {
                ToolStripItem item = menu.Items[index];
                if (item is ToolStripSeparator)
                {
                    if (inside)
                    {
                        inside = false;
                        // This is an assignment, not a comparison: the separator's visibility is
                        // set to hasCommand, and the branch runs when that value is true.
                        if (menu.Items[lastSeparatorIndex].Visible = hasCommand)
                        {
                            if (canHide)
                            {
                                menu.Items[lastSeparatorIndex].Visible = false;
                                canHide = false;
                            }
                        }
                        hasCommand = false;
                    }
                    else
                    {
                        inside = true;
                        lastSeparatorIndex = index;
                        hasCommand = false;
                    }
                }
                else
                {
                    // Every non-separator item is expected to be an
                    // AccountNavigatorContextMenuItem, as BlockBuilder creates them.
                    AccountNavigatorContextMenuItem command = item as AccountNavigatorContextMenuItem;
                    if (command.Command.Visible)
                    {
                        hasCommand = true;
                    }
                }
            }
        }

        private Dictionary<string, BlockStatus> GetBlockStatus(string blockName)
        {
            Dictionary<string, BlockStatus> status;
            if (!BlockStatusContainer.TryGetValue(blockName, out status))
            {
                // A key seen for the first time gets an empty status table, so no block is rebuilt
                // until its group is reported as updated.
                status = new Dictionary<string, BlockStatus>(StringComparer.InvariantCultureIgnoreCase);
                BlockStatusContainer.Add(blockName, status);
            }
            return status;
        }

        private void UpdateContextMenu(AccountNavigatorContextMenu menu, string key)
        {
            Dictionary<string, BlockStatus> blockStatus = GetBlockStatus(key);
            // The Adding block is rebuilt first and set to Normal, so the loop below skips it.
            if (blockStatus.ContainsKey("Adding")
                && blockStatus["Adding"] == BlockStatus.Changed)
            {
                UpdateContextMenu(menu, "Adding", GetCommands(key + ".Adding").ToArray());
                blockStatus["Adding"] = BlockStatus.Normal;
            }

            List<string> appendList = new List<string>();
            // Iterates over a copy of the keys because the loop writes statuses back into the same
            // dictionary.
            foreach (string blockName in blockStatus.Keys.ToArray())
            {
                if (blockStatus[blockName] == BlockStatus.Changed
                    && string.Compare(blockName, "Sync", StringComparison.InvariantCultureIgnoreCase) != 0)
                {
                    UpdateContextMenu(menu, blockName, GetCommands(key + "." + blockName).ToArray());
                    appendList.Add(blockName);
                    blockStatus[blockName] = BlockStatus.Normal;
                }
            }

            //Sync blockName had to be the last
            if (blockStatus.ContainsKey("Sync")
                && blockStatus["Sync"] == BlockStatus.Changed)
            {
                // Sync commands are placed in a block whose separators are named after the menu
                // key rather than "Sync".
                UpdateContextMenu(menu, key, GetCommands(key + ".Sync").ToArray());
                blockStatus["Sync"] = BlockStatus.Normal;
            }

            if (menu.Items.Count > 0)
            {
                // Hides the first item; this is the leading start separator when the menu begins
                // with a block.
                menu.Items[0].Visible = false;
            }
        }

        /// <summary>
        /// Inserts one block into the menu starting at startIndex: the start separator, then each
        /// added command after it, and on Dispose a hidden end separator. With startIndex 4 and two
        /// commands, the start separator is at 4, the commands at 5 and 6, and the end separator at
        /// 7.
        /// </summary>
        private class BlockBuilder : IDisposable
        {
            public BlockBuilder(AccountNavigatorContextMenu menu, string blockName, int startIndex)
            {
                this.menu = menu;
                this.blockName = blockName;
                this.position = startIndex;
                this.contentItems = new List<AccountNavigatorContextMenuItem>();
                // contentItems is still empty here, so the start separator lands exactly at
                // position.
                this.start = CreateSeparator(Helper.GetBlockStartSeparatorName(this.blockName));
            }

            AccountNavigatorContextMenu menu;
            string blockName;
            int position;
            List<AccountNavigatorContextMenuItem> contentItems;
            ToolStripSeparator start;
            ToolStripSeparator end;

            public void Dispose()
            {
                if (this.menu != null)
                {
                    // Temporarily raises position by one so the end separator lands right after
                    // the last command, at position + 1 + count.
                    position++;
                    end = CreateSeparator(Helper.GetBlockEndSeparatorName(blockName));
                    end.Visible = false;
                    position--;
                }
                // Clearing menu makes a second Dispose, or a later CreateSeparator, do nothing.
                this.menu = null;
                this.blockName = null;
            }

            private ToolStripSeparator CreateSeparator(string name)
            {
                ToolStripSeparator seperator = null;
                if (menu != null)
                {
                    seperator = new ToolStripSeparator();
                    seperator.Name = name;
                    menu.Items.Insert(position + contentItems.Count, seperator);
                }
                return seperator;
            }

            public AccountNavigatorContextMenuItem AddCommand(CommandBag command)
            {
                AccountNavigatorContextMenuItem result = null;
                if (command != null)
                {
                    result = new AccountNavigatorContextMenuItem(menu, command);
                    contentItems.Add(result);
                    // Adding the item to contentItems before inserting places it one slot after
                    // the previous item, behind the start separator.
                    menu.Items.Insert(position + contentItems.Count, result);
                }
                return result;
            }
        }

        private void UpdateContextMenu(AccountNavigatorContextMenu menu, string blockName, CommandBag[] commands)
        {
            if (menu != null)
            {
                int startIndex;
                // An existing block is removed and the new one is inserted where it was; otherwise
                // the block is appended at the end of the menu.
                if (!TryDisposeBlock(menu, blockName, out startIndex))
                {
                    startIndex = menu.Items.Count;
                }

                // With no commands, the old block is still removed but nothing is inserted in its
                // place.
                if (blockName != null && commands != null && commands.Length > 0)
                {
                    using (BlockBuilder blockBuilder = new BlockBuilder(menu, blockName, startIndex))
                    {
                        // Commands are ordered by the Index of their binding settings under this
                        // binder's Key.
                        foreach (CommandBag command in commands.OrderBy(p => p.BindingSettings[this.Key].Index))
                        {
                            AccountNavigatorContextMenuItem item = blockBuilder.AddCommand(command);
                            if (item != null)
                            {
                                item.Click += ContextMenuItem_Click;
                                if (!CommandCache.ContainsKey(command.CommandID))
                                {
                                    CommandCache.Add(command.CommandID, item);
                                }
                                else
                                {
                                    CommandCache[command.CommandID] = item;
                                }

                            }
                        }
                    }
                }
            }
        }

        private void ContextMenuItem_Click(object sender, EventArgs e)
        {
            AccountNavigatorContextMenuItem item = sender as AccountNavigatorContextMenuItem;
            if (item != null && item.Command != null && item.Command.Handler != null)
            {
                object completeExecuting = item.Command.Tag;
                NavigatorNode node = item.OwnerMenu.NavigatorNode;
                // A command whose Tag is boolean true first selects the menu's node in the
                // navigator, then runs.
                if (completeExecuting != null && completeExecuting is bool && (bool)completeExecuting)
                {
                    NavigatorControl.SelectedNavigatorNode = node;
                }
                if (node != null)
                {
                    // The command runs against the object of the node the menu was opened for,
                    // with "AccountNavigator" as the source.
                    this.ExecuteCommand(item.Command, item, new SelectedItemEventArgs(node.EditingObject), "AccountNavigator");
                }
            }
        }

        private bool TryDisposeBlock(SageContextMenuStrip menu, string blockName, out int startIndex)
        {
            startIndex = -1; 
            int endIndex = -1;
            bool result = false;
            
            if (menu != null)
            {
                blockName = blockName ?? string.Empty;
                if (blockName.Trim().Length != 0)
                {
                    string startSeparatorName = Helper.GetBlockStartSeparatorName(blockName);
                    string endSeparatorName = Helper.GetBlockEndSeparatorName(blockName);

                    // Scanning stops at the first end separator found. The start index is the last
                    // start separator seen before that point.
                    for (int i = 0; (i < menu.Items.Count) && (endIndex < 0); i++)
                    {
                        ToolStripSeparator sep;

                        if ((sep = menu.Items[i] as ToolStripSeparator) == null)
                        {
                            continue;
                        }

                        if (string.CompareOrdinal(sep.Name, startSeparatorName) == 0)
                        {
                            startIndex = i;
                            continue; 
                        }

                        if (string.CompareOrdinal(sep.Name, endSeparatorName) == 0)
                        {
                            endIndex = i;
                            continue; 
                        }
                    }

                    if (startIndex >= 0)
                    {
                        // Removes endIndex - startIndex + 1 items, always at startIndex, since
                        // each removal shifts the rest down. If no end separator was found,
                        // nothing is removed but true is still returned.
                        for (int i = startIndex; i <= endIndex; i++)
                        {
                            ToolStripItem item = menu.Items[startIndex];
                            menu.Items.RemoveAt(startIndex);
                            item.Dispose();
                            item = null;
                        }
                        result = true;
                    }
                }
            }

            return result;
        }

        private static class Helper
        {
            public static string GetBlockStartSeparatorName(string blockName)
            {
                return blockName + "StartSeparator";
            }

            public static string GetBlockEndSeparatorName(string blockName)
            {
                return blockName + "EndSeparator";
            }
        }
    }
}
