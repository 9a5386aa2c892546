/*
 * Builds and maintains a DevExpress grid context menu from the commands bound under this binder's
 * key. Commands are arranged into blocks named by dotted group paths, and OnCommandGroupUpdated
 * marks a block and all of its ancestors as changed. When the menu is about to open, each changed
 * root block is removed and rebuilt between two hidden marker items, and group commands become
 * submenus that are filled recursively. Each built item is tied back to its command, so clicks
 * execute the command and later property changes update the item.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraGrid.Menu;
using VeldaBex.Concert.Core.Command;
using DevExpress.Utils.Menu;
using VeldaBex.Concert.SEMObjectEditing.Controls;
using System.ComponentModel;
using System.Drawing;

namespace VeldaBex.Concert.SEMObjectEditing
{
    /// <summary>
    /// Provides the ability to bind commands on the <see cref="GridViewMenu"/>.
    /// </summary>
    public class GridViewContextMenuCommandBinder : GroupingCommandBinder
    {
        private string _key;

        /// <summary>
        /// Rebuild state per block name; only root entries are consulted and reset when the menu
        /// opens.
        /// </summary>
        private Dictionary<string, BlockStatus> _blockStatus;
        /// <summary>
        /// Submenu item per group name, used as the parent when a nested block is filled.
        /// </summary>
        private Dictionary<string, DXSubMenuItem> _groupItems;
        /// <summary>
        /// Latest menu item per command, so property-change notifications reach the item currently
        /// shown.
        /// </summary>
        private Dictionary<CommandID, DXMenuItem> _menuItems;

        /// <summary>
        /// Initializes a new instance of the <see cref="GridViewContextMenuCommandBinder"/> class.
        /// </summary>
        public GridViewContextMenuCommandBinder(string key, GridViewMenu menu)
        {
            _key = key;
            HostingMenu = menu;

            _blockStatus = new Dictionary<string, BlockStatus>();
            _groupItems = new Dictionary<string, DXSubMenuItem>();
            _menuItems = new Dictionary<CommandID, DXMenuItem>();

            // The menu's View must be a DevGridView; otherwise the cast yields null and the
            // subscription throws NullReferenceException.
            DevGridView view = HostingMenu.View as DevGridView;
            view.ShortcutMenuOpening += new CancelEventHandler(HostingMenu_Opening);
        }

        void HostingMenu_Opening(object sender, CancelEventArgs e)
        {
            // Rebuilding first lets the emptiness check see the current commands. An empty menu is
            // cancelled without raising the showing event; otherwise that event's Cancel decides.
            UpdateMenu();

            if (HostingMenu.Items.Count <= 0)
            {
                e.Cancel = true;
                return;
            }

            ShowingCommandShellEventArgs args = new ShowingCommandShellEventArgs(Key, string.Empty, null);
            base.OnShowingCommandShell(args);

            e.Cancel = args.Cancel;
        }

        #region CommandBinder members

        /// <summary>
        /// The key of the command binder.
        /// </summary>
        public override string Key
        {
            get { return _key; }
        }

        public GridViewMenu HostingMenu
        {
            get;
            private set;
        }

        protected override void OnCommandGroupUpdated(string blockName)
        {
            string parentName;
            // Walks up the dotted path: updating "A.B.C" marks "A.B.C", "A.B" and "A" as Changed,
            // so the root rebuild on opening picks up the change.
            do
            {
                _blockStatus[blockName] = BlockStatus.Changed;
                parentName = GetParentGroupName(blockName);
                blockName = parentName;
            }
            while (parentName != null); ;
        }

        #endregion

        #region Internal

        private BlockStatus GetBlockStatus(string blockName)
        {
            BlockStatus blockStatus;
            if (!_blockStatus.TryGetValue(blockName, out blockStatus))
            {
                blockStatus = BlockStatus.None;
            }

            return blockStatus;
        }

        private DXSubMenuItem GetParentItem(string blockName)
        {
            if (IsRootBlock(blockName))
            {
                return HostingMenu;
            }
            else
            {
                return _groupItems[blockName];
            }
        }

        private string GetCommandGroupName(CommandBag cmd, out CommandType type)
        {
            BindingSettings settings = cmd.BindingSettings[Key];
            // A last segment that starts with "__" and is longer than that marks a group (submenu)
            // command, and the prefix is dropped: "Edit.__Copy" becomes group "Edit.Copy".
            // "Edit.Copy", "Edit.__" and dotless names such as "__Copy" stay Simple with the name
            // unchanged.
            int groupNameLength = settings.Group.LastIndexOf('.');
            if (groupNameLength >= 0)
            {
                string subName = settings.Group.Substring(groupNameLength + 1);
                if (subName.StartsWith("__") && subName.Length > 2)
                {
                    type = CommandType.Group;
                    return settings.Group.Remove(groupNameLength) + "." + subName.Substring(2);
                }
            }

            type = CommandType.Simple;
            return settings.Group;
        }

        private string GetParentGroupName(string groupName)
        {
            if (groupName != null)
            {
                // Drops the last segment, so "A.B.C" gives "A.B". A dotless name, a trailing dot
                // such as "A." or null gives null, which ends the upward walk in
                // OnCommandGroupUpdated.
                int lastDotPos = groupName.LastIndexOf('.');
                int firstIndex = lastDotPos;
                if (lastDotPos >= 0 && firstIndex < groupName.Length - 1)
                {
                    return groupName.Remove(firstIndex);
                }
            }

            return null;
        }

        private bool IsRootBlock(string blockName)
        {
            return blockName.IndexOf('.') < 0;
        }

        private void UpdateMenu()
        {
            List<string> rootNames = new List<string>();
            // Only roots are rebuilt here; nested blocks are rebuilt with their root through
            // CreateGroupItem. None and Changed both trigger a rebuild, and a root appears only
            // after an update has recorded it or one of its descendants.
            foreach (string rootName in _blockStatus.Keys.Where(p => IsRootBlock(p)))
            {
                if (GetBlockStatus(rootName) != BlockStatus.Unchanged)
                {
                    UpdateMenu(rootName);
                    rootNames.Add(rootName);
                }
            }

            // Statuses are reset after the loop so the dictionary is not written while its Keys
            // are being enumerated.
            foreach (string rootName in rootNames)
            {
                _blockStatus[rootName] = BlockStatus.Unchanged;
            }
        }

        private void UpdateMenu(string blockName)
        {
            // Hidden marker tags mark off the block inside its parent: block "Edit" uses
            // "Editstart" and "Editend".
            string startTagName = blockName + "start";
            string endTagName = blockName + "end";

            DXSubMenuItem parent = GetParentItem(blockName);

            DisposeBlock(parent, startTagName, endTagName);

            // A group command belongs to the block that is its parent path, so "Edit.__Copy" lands
            // in "Edit" as a submenu. A simple command belongs only to the block equal to its
            // group, and other returned commands are skipped.
            IEnumerable<CommandBag> commands = GetCommands(blockName);
            List<DXMenuItem> blockItems = new List<DXMenuItem>();
            foreach (CommandBag cmd in commands)
            {
                CommandType cmdType;
                string cmdGroup = GetCommandGroupName(cmd, out cmdType);

                if (cmdType == CommandType.Group && string.Equals(blockName, GetParentGroupName(cmdGroup)))
                {
                    DXSubMenuItem groupItem = CreateGroupItem(cmd, cmdGroup);
                    blockItems.Add(groupItem);
                }
                else if (cmdType == CommandType.Simple && string.Equals(blockName, cmdGroup))
                {
                    DXMenuItem item = CreateMenuItem(cmd);
                    blockItems.Add(item);
                }
            }

            if (blockItems.Count > 0)
            {
                // Starts a separator before the block when it is not the first item. The tag
                // items are hidden, so the separator goes on the block's first command.
                blockItems[0].BeginGroup = parent.Items.Count > 0;
                // The rebuilt block is appended after the parent's existing items, not put back at
                // its former position.
                parent.Items.Add(new DXMenuItem { Tag = startTagName, Visible = false });
                foreach (DXMenuItem blockItem in blockItems)
                {
                    parent.Items.Add(blockItem);
                }
                parent.Items.Add(new DXMenuItem { Tag = endTagName, Visible = false });
            }
        }

        private int DisposeBlock(DXSubMenuItem parent, string startName, string endName)
        {
            int startIndex = -1;
            int endIndex = -1;

            // Records the last start marker before the first end marker.
            for (int i = 0; i < parent.Items.Count; i++)
            {
                DXMenuItem item = parent.Items[i];
                if (string.Equals(item.Tag as string, startName))
                {
                    startIndex = i;
                }
                else if (string.Equals(item.Tag as string, endName))
                {
                    endIndex = i;
                    break;
                }
            }

            // With no start marker nothing is removed and the item count is returned. With a start
            // marker but no end marker, endIndex stays -1 and nothing is removed.
            if (startIndex < 0)
            {
                startIndex = parent.Items.Count;
            }
            else
            {
                // Removes from the end backwards so the indexes still to be visited stay valid;
                // both markers are disposed along with the items between them.
                for (int i = endIndex; i >= startIndex; i--)
                {
                    parent.Items[i].Dispose();
                    parent.Items.RemoveAt(i);
                }
            }

            return startIndex;
        }

        private DXMenuItem CreateMenuItem(CommandBag cmd)
        {
            DXMenuItem item = new DXMenuItem();
            InitializeMenuItem(item, cmd);
            return item;
        }

        private DXSubMenuItem CreateGroupItem(CommandBag cmd, string groupName)
        {
            DXSubMenuItem item = new DXSubMenuItem();
            InitializeMenuItem(item, cmd);

            // Registered before filling, because UpdateMenu(groupName) resolves its parent through
            // _groupItems and the indexer would otherwise throw KeyNotFoundException. This
            // recursion builds nested submenus to any depth.
            _groupItems[groupName] = item;
            UpdateMenu(groupName);

            return item;
        }

        private void InitializeMenuItem(DXMenuItem menuItem, CommandBag cmd)
        {
            UpdateMenuItem(menuItem, CommandBag.PropertyEnum.Text, cmd.Text);
            UpdateMenuItem(menuItem, CommandBag.PropertyEnum.SmallImage, cmd.SmallImage);
            UpdateMenuItem(menuItem, CommandBag.PropertyEnum.Checked, cmd.Checked);
            UpdateMenuItem(menuItem, CommandBag.PropertyEnum.Enabled, cmd.Enabled);
            UpdateMenuItem(menuItem, CommandBag.PropertyEnum.Visible, cmd.Visible);
            UpdateMenuItem(menuItem, CommandBag.PropertyEnum.Tooltip, cmd.Tooltip);

            // Overwrites any earlier item for the same command, so after a rebuild only the new
            // item receives property updates.
            _menuItems[cmd.CommandID] = menuItem;

            // Command items carry their CommandBag as Tag while block markers carry strings, so
            // the string comparison in DisposeBlock never matches a command item.
            menuItem.Tag = cmd;

            cmd.PropertyChanged += new EventHandler<CommandBagPropertyChangedEventArgs>(CommandPropertyChanged);
            menuItem.Click += new EventHandler(menuItem_Click);
        }

        void menuItem_Click(object sender, EventArgs e)
        {
            DXMenuItem menuItem = sender as DXMenuItem;
            if (menuItem != null)
            {
                CommandBag cmd = menuItem.Tag as CommandBag;
                if (cmd != null)
                {
                    base.ExecuteCommand(cmd, menuItem, EventArgs.Empty, "GridViewContextMenu");
                }
            }
        }

        private void CommandPropertyChanged(object sender, CommandBagPropertyChangedEventArgs e)
        {
            CommandBag cmd = sender as CommandBag;

            DXMenuItem item;
            if (cmd != null && _menuItems.TryGetValue(cmd.CommandID, out item))
            {
                UpdateMenuItem(item, e.Property, e.Value);
            }
        }

        private void UpdateMenuItem(DXMenuItem item, CommandBag.PropertyEnum property, object value)
        {
            if (item != null)
            {
                // Each value is cast to the type the property expects, and a value of another type
                // makes the cast throw. Tooltip and Checked leave the item unchanged.
                switch (property)
                {
                    case CommandBag.PropertyEnum.Text:
                        item.Caption = (string)value;
                        break;
                    case CommandBag.PropertyEnum.SmallImage:
                        item.Image = (Image)value;
                        break;
                    case CommandBag.PropertyEnum.Enabled:
                        item.Enabled = (bool)value;
                        break;
                    case CommandBag.PropertyEnum.Visible:
                        item.Visible = (bool)value;
                        break;
                    case CommandBag.PropertyEnum.Tooltip:
                    case CommandBag.PropertyEnum.Checked:
                    default:
                        break;
                }
            }
        }

        #endregion

        /// <summary>
        /// None means no status is recorded, Unchanged means the block is built and current, and
        /// Changed means it must be rebuilt before the menu next opens.
        /// </summary>
        private enum BlockStatus
        {
            None,

            Unchanged,

            Changed
        }

        private enum CommandType
        {
            Simple,

            Group
        }
    }
}
