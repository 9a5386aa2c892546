/*
 * Builds and maintains DevExpress ribbon pages, groups and bar items from command bags, and keeps
 * each item in step with its command. A base-class update marks a "Tab.Block" entry as Changed in
 * a per-tab table whose blocks are ordered by an enum. The block is rebuilt only when its tab
 * becomes the selected page: its links are disposed, and new buttons, check items and drop-downs
 * are created from each command's binding path. The latest item per command ID is recorded so that
 * property changes and advertiser changes reach it, and visibility changes cascade up to groups
 * and pages.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;

using VeldaBex.Concert.Core.Command;
using VeldaBex.Concert.Security;
using VeldaBex.Concert.Static;
using VeldaBex.Concert.StringManagement.Common;

#endregion

namespace VeldaBex.Concert.Common
{
    public class RibbonCommandBinder : GroupingCommandBinder, IRibbonCommandBinder
    {
        #region RibbonCommandGroupSequenceComparer
        /// <summary>
        /// Orders block names by the enum that matches the tab name, so blocks on a tab are visited
        /// in enum order rather than alphabetically.
        /// </summary>
        private class RibbonCommandGroupComparer : IComparer<string>
        {
            private List<string> sortedBlocks;

            public RibbonCommandGroupComparer(string groupName)
            {
                Array groups;

                // Every tab name ending in "Editing" shares one enum. Other names must match a
                // case exactly, since the switch is case-sensitive while allBlockStatus looks tab
                // names up ignoring case; an unmatched name throws here, on the first
                // GetBlockStatus call for that tab.
                if (groupName.EndsWith("Editing"))
                    groups = Enum.GetValues(typeof(CommandGroups.Editing));
                else
                {
                    switch (groupName)
                    {
                        case "Home":
                            groups = Enum.GetValues(typeof(CommandGroups.Home));
                            break;
                        case "Optimization":
                            groups = Enum.GetValues(typeof(CommandGroups.Optimization));
                            break;
                        case "Reporting":
                            groups = Enum.GetValues(typeof(CommandGroups.Reporting));
                            break;
                        case "ACI":
                            groups = Enum.GetValues(typeof(CommandGroups.ACI));
                            break;
                        case "TrackingAnalysis":
                            groups = Enum.GetValues(typeof(CommandGroups.TrackingAnalysis));
                            break;

                        default:
                            throw new Exception(groupName + " Ribbon Group Enum mapping not found.");
                    }
                }

                // Names are stored in the order Enum.GetValues returns them, which is by
                // underlying value, and a name's position becomes its sort rank.
                sortedBlocks = new List<string>();
                foreach (var group in groups)
                    sortedBlocks.Add(group.ToString());
            }

            /// <summary>
            /// Returns the difference of the two ranks. For example, with ranks [Adding, Sync,
            /// Tools], Compare("Tools", "Adding") gives 2 - 0 = 2, so Tools sorts after Adding. A
            /// name missing from the enum ranks -1 and sorts first, and two missing names compare
            /// equal, so the sorted dictionary treats them as one key.
            /// </summary>
            public int Compare(string x, string y)
            {
                return sortedBlocks.IndexOf(x) - sortedBlocks.IndexOf(y);
            }
        }
        #endregion

        /// <summary>
        /// Drives the lazy rebuild: UpdateTabPage rebuilds only the blocks in the Changed state and
        /// then sets every block to Normal.
        /// </summary>
        private enum BlockState
        {
            None = 0,   // Default value, should not be used.
            Changed,    // The block status has been changed after loading.
            Normal,     // The block state has been refreshed.
        }

        private string key;
        private RibbonControl ribbon;

        /// <summary>
        /// Maps each tab name, compared ignoring case, to its blocks and their states; each inner
        /// map is ordered by a RibbonCommandGroupComparer built for that tab.
        /// </summary>
        private Dictionary<string, SortedDictionary<string, BlockState>> allBlockStatus;
        /// <summary>
        /// Holds one bar item per command. The latest item created for a command is stored
        /// here, and only that item receives later property changes.
        /// </summary>
        private Dictionary<CommandID, BarItem> items;
        /// <summary>
        /// Pages created by GetTabPage, keyed by exact name; the same page object is reused each
        /// time a context tab is activated.
        /// </summary>
        private Dictionary<string, RibbonPage> tabs;
        /// <summary>
        /// Commands seen per tab name during rebuilds. Entries are added by
        /// RefreshTabNameCommandsMapping and are not removed in this class. Both the
        /// advertiser-change handler and SetRibbonItemsEnable read this map.
        /// </summary>
        private Dictionary<string, List<CommandBag>> dicTabNameCommands = new Dictionary<string, List<CommandBag>>();
        /// <summary>
        /// Context-tab categories keyed by their caption, so the first activation creates a
        /// category and later activations reuse it.
        /// </summary>
        public Dictionary<string, RibbonPageCategory> categories = new Dictionary<string, RibbonPageCategory>();

        /// <summary>
        /// The page-change subscription is what triggers rebuilds, so nothing built from
        /// OnCommandGroupUpdated appears until a page is selected.
        /// </summary>
        public RibbonCommandBinder(string key, RibbonControl ribbon)
        {
            this.key = key;
            this.ribbon = ribbon;

            ribbon.SelectedPageChanged += ribbon_ActivatedTabChanged;

            allBlockStatus = new Dictionary<string, SortedDictionary<string, BlockState>>(StringComparer.InvariantCultureIgnoreCase);
            items = new Dictionary<CommandID, BarItem>();
            tabs = new Dictionary<string, RibbonPage>();

            SecurityService.Default.CurrentAdvertiserChanged += SecurityService_CurrentAdvertiserChanged;
        }

        /// <summary>
        /// Reapplies all six properties of every recorded command to its current item. Commands
        /// that have no item yet are skipped. Because the item passed in is already the registered
        /// one, no new click handler is attached.
        /// </summary>
        void SecurityService_CurrentAdvertiserChanged(object sender, EventArgs e)
        {
            BarItem item;
            foreach (var tabName in dicTabNameCommands.Keys)
            {
                foreach (CommandBag command in dicTabNameCommands[tabName])
                {
                    if (items.TryGetValue(command.CommandID, out item))
                    {
                        UpdateRibbonBarItem(item, command);
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the Changed blocks of the newly selected page, then recomputes visibility.
        /// Groups created during the rebuild start hidden, and this refresh shows them if they hold
        /// any visible item.
        /// </summary>
        private void ribbon_ActivatedTabChanged(object sender, EventArgs e)
        {
            RibbonPage tab = ribbon.SelectedPage;
            if (tab != null)
            {
                UpdateTabPage(tab, tab.Name);

                RefreshRibbonPageVisiblity(tab);
            }
            
        }

        /// <summary>
        /// Re-enters itself on the UI thread when called from another thread. A page stays visible
        /// only while at least one of its groups is visible; a page with no groups is hidden.
        /// </summary>
        private void RefreshRibbonPageVisiblity(RibbonPage page)
        {
            if (ribbon.InvokeRequired)
            {
                ribbon.Invoke(new Action<RibbonPage>(RefreshRibbonPageVisiblity), page);
                return;
            }

            var visibility = false;
            foreach (RibbonPageGroup group in page.Groups)
            {
                RefreshRibbonPageGroupVisiblity(group);
                if (group.Visible)
                    visibility = true;
            }

            page.Visible = visibility;
        }

        private void RefreshRibbonPageGroupVisiblity(RibbonPageGroup group)
        {
            var visibility = false;
            foreach (BarItemLink link in group.ItemLinks)
            {
                var item = link.Item;
                // A link without an item uses its own Visible flag. An item counts as visible for
                // any visibility except Never. A group whose links are all hidden, or that has no
                // links, is hidden.
                if (item == null ? link.Visible : item.Visibility != BarItemVisibility.Never)
                {
                    visibility = true;
                    break;
                }
            }

            group.Visible = visibility;
        }


        #region Constant Tab Operation

        /// <summary>
        /// Creates or reuses the page and adds it straight to ribbon.Pages, bypassing OnTabGot, so
        /// the page gets no category and is not selected.
        /// </summary>
        public void AddConstantTab(string name, string title)
        {
            var tab = GetTabPage(name);
            tab.Text = title;
            ribbon.Pages.Add(tab);
        }

        /// <summary>
        /// Uses createNew false, so hiding or showing a name that was never registered does
        /// nothing.
        /// </summary>
        public void HideConstantTab(string name)
        {
            var tab = GetTabPage(name, false);
            if (tab != null)
                tab.Visible = false;
        }

        public void ShowConstantTab(string name)
        {
            var tab = GetTabPage(name, false);
            if (tab != null)
                tab.Visible = true;
        }

        #endregion

        #region Update Commands
        
        /// <summary>
        /// Expects "Tab.Block". For example, "Home.Sync" marks block "Sync" of tab "Home" as
        /// Changed. A name with no dot throws IndexOutOfRangeException, and any parts after the
        /// second are ignored. Nothing is rebuilt until that tab is next selected.
        /// </summary>
        protected override void OnCommandGroupUpdated(string groupName)
        {
            var tabName = groupName.Split('.')[0];
            var blockName = groupName.Split('.')[1];
            var groups = GetBlockStatus(tabName);
            groups[blockName] = BlockState.Changed;
        }

        /// <summary>
        /// Only commands already recorded for the tab by a rebuild are affected; an unknown tab
        /// name does nothing.
        /// </summary>
        public void SetRibbonItemsEnable(string name, bool isEnable)
        {
            if (dicTabNameCommands.ContainsKey(name))
            {
                foreach (CommandBag command in dicTabNameCommands[name])
                {
                    command.Enabled = isEnable;
                }
            }
        }

        /// <summary>
        /// Creates the tab's block map on first use, with the comparer that fixes the block order.
        /// </summary>
        private SortedDictionary<string, BlockState> GetBlockStatus(string tabName)
        {
            SortedDictionary<string, BlockState> groups;
            if (!allBlockStatus.TryGetValue(tabName, out groups))
            {
                groups = new SortedDictionary<string, BlockState>(new RibbonCommandGroupComparer(tabName));
                allBlockStatus.Add(tabName, groups);
            }

            return groups;
        }

        /// <summary>
        /// Both "key" here and the caller's argument are the tab name, which hides the binder's key
        /// field. States are reset in a second loop because setting a value while enumerating Keys
        /// would invalidate the enumerator. Every block, rebuilt or not, ends up Normal.
        /// </summary>
        private void UpdateTabPage(RibbonPage tab, string key)
        {
            var groups = GetBlockStatus(key);
            var normalGroups = new List<string>();
            foreach (var name in groups.Keys)
            {
                if (groups[name] == BlockState.Changed)
                {
                    // Commands are fetched under the full "Tab.Block" name, the same form
                    // OnCommandGroupUpdated received.
                    UpdateTabPage(tab, name, GetCommands(key + '.' + name));
                }

                normalGroups.Add(name);
            }

            foreach (var name in normalGroups)
            {
                groups[name] = BlockState.Normal;
            }
        }

        /// <summary>
        /// Merges commands into the tab's list, skipping those already present. A tab seen for the
        /// first time takes the whole sequence, including any repeats within it.
        /// </summary>
        private void RefreshTabNameCommandsMapping(string tabName, IEnumerable<CommandBag> commands)
        {
            if (dicTabNameCommands.ContainsKey(tabName))
            {
                foreach (CommandBag command in commands)
                {
                    if (!dicTabNameCommands[tabName].Contains(command))
                    {
                        dicTabNameCommands[tabName].Add(command);
                    }
                }
            }
            else
            {
                dicTabNameCommands.Add(tabName, new List<CommandBag>());
                dicTabNameCommands[tabName].AddRange(commands);
            }
        }

        /// <summary>
        /// Rebuilds one block's group from scratch. The group's caption is recomputed on each
        /// rebuild, and commands are placed in order of their Index for this binder's Key.
        /// </summary>
        private void UpdateTabPage(RibbonPage tab, string blockName, IEnumerable<CommandBag> commands)
        {
            RefreshTabNameCommandsMapping(tab.Name, commands);

            var group = GetRibbonPageGroup(tab, blockName);
            group.Text = GetRibbonGroupName(blockName);
            // Existing items are disposed here. A rebuilt command's new item replaces its entry in
            // "items" when it is created.
            ClearupItemChildren(group);

            var dropDownItems = new Dictionary<string, BarSubItem>(StringComparer.InvariantCultureIgnoreCase);
            var subMenuItems = new Dictionary<string, List<CommandBag>>(StringComparer.InvariantCultureIgnoreCase);

            foreach (CommandBag command in commands.OrderBy(cmd => cmd.BindingSettings[Key].Index))
            {
                var bindingSetting = command.BindingSettings[Key];
                // The binding group path decides the item kind. "Home.Sync" gives a plain button.
                // "Home.Sync.$" gives a check item. "Home.Sync.__Export" gives a drop-down named
                // "Export". "Home.Sync.Export" queues the command as an entry of that drop-down.
                var pathLevels = bindingSetting.Group.Split('.');
                if (pathLevels.Length == 2)
                {
                    AddRibbonBarItem(group, group.ItemLinks.Count, CreatetBarItem(command));
                }
                else
                {
                    var subMenuName = pathLevels[2];

                    // "$" does not start with "__", so the command is also queued under "$" below.
                    // It gets a second, menu item only if the block has a drop-down path "__$".
                    if (subMenuName == "$")
                    {
                        AddRibbonBarItem(group, group.ItemLinks.Count, CreateBarCheckItem(command));
                    }

                    if (subMenuName.StartsWith("__"))
                    {
                        BarSubItem ribbonDropDownItem = CreateRibbonBarSubItem(command);
                        AddRibbonBarItem(group, group.ItemLinks.Count, ribbonDropDownItem);
                        // Drop-down names within a block must be unique ignoring case;
                        // Dictionary.Add throws on a repeat.
                        dropDownItems.Add(subMenuName.Substring(2), ribbonDropDownItem);
                    }
                    else
                    {
                        List<CommandBag> items;
                        if (!subMenuItems.TryGetValue(subMenuName, out items))
                        {
                            items = new List<CommandBag>();
                            subMenuItems.Add(subMenuName, items);
                        }
                        items.Add(command);
                    }
                }
            }

            BarSubItem subMenuItem;

            // Entries keep their Index order because commands were queued in sorted order. A
            // submenu name with no matching drop-down in this block is dropped without creating
            // items. The loop variable "key" hides the field.
            foreach (var key in subMenuItems.Keys)
            {
                if (dropDownItems.TryGetValue(key, out subMenuItem))
                {
                    foreach (var command in subMenuItems[key])
                    {
                        AddRibbonSubMenuItem(subMenuItem, CreateSubMenuItem(command));
                    }
                }
            }
        }

        /// <summary>
        /// Walks backward so that removing a link does not shift the links not yet visited. Each
        /// item is disposed after its link is removed.
        /// </summary>
        private void ClearupItemChildren(RibbonPageGroup group)
        {
            for (int i = group.ItemLinks.Count - 1; i >= 0; i--)
            {
                BarItemLink link = group.ItemLinks[i];
                BarItem item = link.Item;
                group.ItemLinks.Remove(link);
                if (item != null)
                    item.Dispose();
            }
        }

        private void AddRibbonSubMenuItem(BarSubItem dropDownItem, BarItem item)
        {
            dropDownItem.AddItem(item);
        }

        // This needs to be called in UI thread.
        private void AddRibbonBarItem(RibbonPageGroup group, int insertIndex, BarItem item)
        {
            if (group.ItemLinks.Count == insertIndex)
                group.ItemLinks.Add(item);
            else
                group.ItemLinks.Insert(insertIndex, item);
        }

        private BarSubItem CreateRibbonBarSubItem(CommandBag command)
        {
            BarSubItem widgetButtonItem = new BarSubItem();
            // The drop-down gets the command's properties like any other item, and its menu
            // entries are added afterwards by UpdateTabPage.
            widgetButtonItem.RibbonStyle = RibbonItemStyles.Large;

            UpdateRibbonBarItem(widgetButtonItem, command);

            return widgetButtonItem;
        }

        private BarItem CreateBarCheckItem(CommandBag command)
        {
            var checkItem = new BarCheckItem();
            // The user's toggle is copied back into the command. The command-to-item direction
            // goes through UpdateCommandItemProperty's Checked case.
            checkItem.CheckedChanged += (param0, param1) => command.Checked = checkItem.Checked;
            checkItem.RibbonStyle = RibbonItemStyles.Large;

            UpdateRibbonBarItem(checkItem, command);

            return checkItem;
        }

        private BarItem CreatetBarItem(CommandBag command)
        {
            BarItem item = new BarButtonItem();
            item.RibbonStyle = RibbonItemStyles.Large;

            UpdateRibbonBarItem(item, command);

            return item;
        }

        private BarItem CreateSubMenuItem(CommandBag command)
        {
            BarItem subItem = new BarButtonItem();
            subItem.RibbonStyle = RibbonItemStyles.Large;

            UpdateRibbonBarItem(subItem, command);

            return subItem;
        }

        /// <summary>
        /// Pushes the command's current state into the item, then records the item as the command's
        /// live item. The PropertyChanged handler looks the item up by ID when the event fires, so
        /// after a rebuild it updates the replacement and not the disposed item.
        /// </summary>
        private void UpdateRibbonBarItem(BarItem item, CommandBag command)
        {
            UpdateCommandItemProperty(item, CommandBag.PropertyEnum.Text, command.Text);
            UpdateCommandItemProperty(item, CommandBag.PropertyEnum.LargeImage, command.LargeImage);
            UpdateCommandItemProperty(item, CommandBag.PropertyEnum.Tooltip, command.Tooltip);
            UpdateCommandItemProperty(item, CommandBag.PropertyEnum.Enabled, command.Enabled);
            UpdateCommandItemProperty(item, CommandBag.PropertyEnum.Checked, command.Checked);
            UpdateCommandItemProperty(item, CommandBag.PropertyEnum.Visible, command.Visible);

            // Subscribes the command's PropertyChanged handler only the first time that command's
            // ID is seen, so rebuilding a block does not pile up duplicate handlers.
            BarItem registered;
            if (!items.TryGetValue(command.CommandID, out registered))
            {
                command.PropertyChanged += (sender, e) =>
                {
                    if (items.ContainsKey(command.CommandID))
                    {
                        UpdateCommandItemProperty(items[command.CommandID], e.Property, e.Value);
                    }
                };
            }

            // A new item replaces the stored one and gets its own click handler. Calling again
            // with the same item, as the advertiser-change handler does, attaches nothing, so
            // clicks do not run the command twice. Commands without a Handler get no click
            // handler.
            if (registered != item)
            {
                items[command.CommandID] = item;

                if (command.Handler != null)
                    item.ItemClick += (sender, e) => ExecuteCommand(command, item, EventArgs.Empty, "Ribbon");
            }
        }

        /// <summary>
        /// Returns the first tab, in dictionary enumeration order, whose list contains the command,
        /// or "Unknown" when none does.
        /// </summary>
        private string GetTabName(CommandBag command)
        {
            foreach (string tabName in dicTabNameCommands.Keys)
            {
                if (dicTabNameCommands[tabName].Contains(command))
                {
                    return tabName;
                }
            }
            return "Unknown";
        }

        /// <summary>
        /// A null item is ignored, and Key and Group changes have no visual effect. A null image or
        /// an empty tooltip leaves the previous glyph or tooltip in place rather than clearing it.
        /// </summary>
        private void UpdateCommandItemProperty(BarItem item, CommandBag.PropertyEnum property, object value)
        {
            if (item == null)
                return;

            switch (property)
            {
                case CommandBag.PropertyEnum.Key:
                case CommandBag.PropertyEnum.Group: return;
                case CommandBag.PropertyEnum.Text:
                    item.Caption = (string)value;
                    break;
                case CommandBag.PropertyEnum.LargeImage:
                    if (value != null)
                        item.Glyph = (Image)value;
                    break;
                case CommandBag.PropertyEnum.Tooltip:
                    var tooltip = (string)value;
                    if (!string.IsNullOrEmpty(tooltip))
                    {
                        var superToolTip = new SuperToolTip();
                        var titleToolTipItem = new ToolTipItem();
                        titleToolTipItem.Text = tooltip;
                        // The title is a bold copy of the tooltip item's default font, keeping its
                        // family and size.
                        titleToolTipItem.Font = new Font(titleToolTipItem.Font.FontFamily, titleToolTipItem.Font.Size, FontStyle.Bold);
                        superToolTip.Items.Add(titleToolTipItem);
                        item.SuperTip = superToolTip;
                    }
                    break;
                case CommandBag.PropertyEnum.Enabled:
                    item.Enabled = (bool)value;
                    break;
                case CommandBag.PropertyEnum.Checked:
                    ((Action<object, object>)ObjectExtension.GetFastPropertySetter(item, "Checked"))(item, value);
                    break;
                case CommandBag.PropertyEnum.Visible:
                    // Only true maps to Always. Every page is then refreshed, since this method is
                    // not told which group owns the item.
                    item.Visibility = (bool)value ? BarItemVisibility.Always : BarItemVisibility.Never;

                    foreach (RibbonPage page in ribbon.Pages)
                    {
                        RefreshRibbonPageVisiblity(page);
                    }

                    break;
            }
        }

        /// <summary>
        /// Scans every group on every page and returns the first group holding any of the item's
        /// links, or null when none does.
        /// </summary>
        private RibbonPageGroup FindOwnerGroup(BarItem item)
        {
            foreach (RibbonPage page in ribbon.Pages)
            {
                foreach (RibbonPageGroup group in page.Groups)
                {
                    foreach (BarItemLink link in item.Links)
                    {
                        if (group.ItemLinks.Contains(link))
                            return group;
                    }
                }
            }

            return null;
        }
        #endregion

        #region Properties

        public override string Key
        {
            get { return key; }
        }

        #endregion

        #region Tab Operation

        /// <summary>
        /// Creates the page if needed, sets its title, places it through OnTabGot and selects it,
        /// which rebuilds its Changed blocks.
        /// </summary>
        public void ActivateContextTab(string contextTabGroup, string title)
        {
            SelectTab(contextTabGroup, title);
        }

        /// <summary>
        /// Goes through GetTabPage with creation, so deactivating an unknown name creates an empty
        /// page before removing it.
        /// </summary>
        public void InactivateContextTab(string contextTabGroup)
        {
            RemoveTab(contextTabGroup);
        }

        private void SelectTab(string name, string title)
        {
            RibbonPage Page = GetTabPage(name);

            Page.Text = title;

            OnTabGot(Page, false);
        }

        private RibbonPage GetTabPage(string name)
        {
            return GetTabPage(name, true);
        }

        /// <summary>
        /// With createNew false, unknown names return null; with true, a page is created, named and
        /// cached but not added to the ribbon.
        /// </summary>
        private RibbonPage GetTabPage(string name, bool createNew)
        {
            RibbonPage Page;

            if (!tabs.TryGetValue(name, out Page))
            {
                if (createNew)
                {
                    Page = new RibbonPage();
                    Page.Name = name;

                    tabs.Add(name, Page);
                }
            }

            return Page;
        }

        private void RemoveTab(string name)
        {
            RibbonPage Page = GetTabPage(name);
            OnTabGot(Page, true);
        }

        #endregion

        #region Group Operation

        /// <summary>
        /// Reuses an existing group by name; otherwise creates a hidden group whose caption
        /// GetRibbonGroupName sets later.
        /// </summary>
        private RibbonPageGroup GetRibbonPageGroup(RibbonPage tab, string groupName)
        {
            RibbonPageGroup result = null;

            result = tab.GetGroupByName(groupName);

            if (result == null)
            {
                result = InitializeRibbonGroup(tab, groupName);
            }

            return result;
        }

        /// <summary>
        /// Hidden at creation so an empty group never shows. RefreshRibbonPageGroupVisiblity turns
        /// it on once it holds a visible item.
        /// </summary>
        private RibbonPageGroup InitializeRibbonGroup(RibbonPage tab, string name)
        {
            RibbonPageGroup group = new RibbonPageGroup(name);
            group.AllowMinimize = false;
            group.ShowCaptionButton = false;
            group.Visible = false;

            tab.Groups.Add(group);
            return group;
        }

        #endregion

        #region Action

        /// <summary>
        /// Lowercases the page name and compares it against a fixed list of prefixes at position 0.
        /// A match places the page in a colored category that is created once and cached in
        /// "categories" by caption. Removing the page takes the whole category off the ribbon and
        /// clears all of its pages, not only this one. Names matching no prefix are added to or
        /// removed from ribbon.Pages directly.
        /// </summary>
        private void OnTabGot(RibbonPage tab, bool isRemove)
        {
            RibbonPageCategory category;
            string str = tab.Name.ToLowerInvariant();
            if (str.IndexOf("google") == 0)
            {
                if (!isRemove)
                {
                    if (!categories.TryGetValue(SR.GetString("Google_Text"), out category))
                    {
                        category = new RibbonPageCategory(SR.GetString("Google_Text"), Color.FromArgb(255, 128, 255), true);
                        categories.Add(SR.GetString("Google_Text"), category);
                    }
                    category.Pages.Add(tab);
                    ribbon.PageCategories.Add(category);
                }
                else if (categories.TryGetValue(SR.GetString("Google_Text"), out category))
                {
                    ribbon.PageCategories.Remove(category);
                    category.Pages.Clear();
                }
            }
            else if (str.IndexOf("adcenter") == 0)
            {
                if (!isRemove)
                {
                    if (!categories.TryGetValue(SR.GetString("AdCenter_Text"), out category))
                    {
                        category = new RibbonPageCategory(SR.GetString("AdCenter_Text"), Color.FromArgb(255, 128, 128), true);
                        categories.Add(SR.GetString("AdCenter_Text"), category);
                    }
                    category.Pages.Add(tab);
                    ribbon.PageCategories.Add(category);
                }
                else if (categories.TryGetValue(SR.GetString("AdCenter_Text"), out category))
                {
                    ribbon.PageCategories.Remove(category);
                    category.Pages.Clear();
                }
            }
            else if (str.IndexOf("sogou") == 0)
            {
                if (!isRemove)
                {
                    if (!categories.TryGetValue("搜狗", out category))
                    {
                        category = new RibbonPageCategory("搜狗", Color.FromArgb(128, 128, 128), true);
                        categories.Add("搜狗", category);
                    }
                    category.Pages.Add(tab);
                    ribbon.PageCategories.Add(category);
                }
                else if (categories.TryGetValue("搜狗", out category))
                {
                    ribbon.PageCategories.Remove(category);
                    category.Pages.Clear();
                }
            }
            else if (str.IndexOf("fenvitor") == 0)
            {
                if (!isRemove)
                {
                    if (!categories.TryGetValue("360", out category))
                    {
                        category = new RibbonPageCategory("360", Color.FromArgb(255, 128, 255), true);
                        categories.Add("360", category);
                    }
                    category.Pages.Add(tab);
                    ribbon.PageCategories.Add(category);
                }
                else if (categories.TryGetValue("360", out category))
                {
                    ribbon.PageCategories.Remove(category);
                    category.Pages.Clear();
                }
            }
            else if (str.IndexOf("phoenix") == 0)
            {
                if (!isRemove)
                {
                    if (!categories.TryGetValue(SR.GetString("Phoenix"), out category))
                    {
                        category = new RibbonPageCategory(SR.GetString("Phoenix"), Color.FromArgb(255, 128, 128), true);
                        categories.Add(SR.GetString("Phoenix"), category);
                    }
                    category.Pages.Add(tab);
                    ribbon.PageCategories.Add(category);
                }
                else if (categories.TryGetValue(SR.GetString("Phoenix"), out category))
                {
                    ribbon.PageCategories.Remove(category);
                    category.Pages.Clear();
                }
            }
            else if (str.IndexOf("facebook") == 0)
            {
                if (!isRemove)
                {
                    if (!categories.TryGetValue(SR.GetString("FaceBook_Text"), out category))
                    {
                        category = new RibbonPageCategory(SR.GetString("FaceBook_Text"), Color.FromArgb(128, 128, 255), true);
                        categories.Add(SR.GetString("FaceBook_Text"), category);
                    }
                    category.Pages.Add(tab);
                    ribbon.PageCategories.Add(category);
                }
                else if (categories.TryGetValue(SR.GetString("FaceBook_Text"), out category))
                {
                    ribbon.PageCategories.Remove(category);
                    category.Pages.Clear();
                }
            }
            else if (!isRemove)
            {
                ribbon.Pages.Add(tab);
            }
            else
            {
                ribbon.Pages.Remove(tab);
            }

            // Selecting an added page raises SelectedPageChanged, which rebuilds and refreshes it.
            if (!isRemove)
            {
                ribbon.SelectedPage = tab;
            }
        }

        /// <summary>
        /// Maps block names to display captions, mostly through SR resource keys and otherwise
        /// through fixed literals; a name without a case is shown unchanged.
        /// </summary>
        private string GetRibbonGroupName(string blockName)
        {
            string result = blockName;
            switch (blockName)
            {
                case "Adding":
                    result = SR.GetString("RibbonGroupName_Adding");
                    break;
                case "CopyPaste":
                    result = SR.GetString("RibbonGroupName_CopyPaste");
                    break;
                case "Deleting":
                    result = SR.GetString("RibbonGroupName_Deleting");
                    break;
                case "Extension":
                    result = SR.GetString("RibbonGroupName_Extension");
                    break;
                case "ImportExport":
                    result = SR.GetString("RibbonGroupName_ImportExport");
                    break;
                case "Sync":
                    result = SR.GetString("RibbonGroupName_Sync");
                    break;
                case "Advanced":
                    result = SR.GetString("RibbonGroupName_Advanced");
                    break;
                case "UserManagement":
                    result = SR.GetString("RibbonGroupName_UserManagement");
                    break;
                case "About":
                    result = SR.GetString("RibbonGroupName_About");
                    break;
                case "Tracking":
                    result = SR.GetString("RibbonGroupname_Tracking");
                    break;
                case "Optimization":
                    result = SR.GetString("RibbonGroupName_Optimization");
                    break;
                case "ExportDailyPerformance":
                    result = SR.GetString("RibbonGroupName_ExportDailyPerformance");
                    break;
                case "PrintReport":
                    result = SR.GetString("RibbonGroupName_ReportPrint");
                    break;
                case "Bulk":
                    result = SR.GetString("RibbonGroupName_Bulk");
                    break;
                case "Tools":
                    result = SR.GetString("RibbonGroupName_Tools");
                    break;
                case "Reverting":
                    result = SR.GetString("RibbonGroupName_Reverting");
                    break;
                #region For ACI.
                case "ACICompetingWordManagement":
                    result = "词组管理";
                    break;
                case "ACILabelManagement":
                    result = "标签管理";
                    break;
                case "ACIInformation":
                    result = "查询";
                    break;
                case "ACISettings":
                    result = "设置";
                    break;
                case "ACIReporting":
                    result = "报表";
                    break;
                case "ACIRefreshData":
                    result = "数据刷新";
                    break;
                case "TrackingManagement":
                    result = "跟踪";
                    break;
                case "Management":
                    result = "管理";
                    break;
                #endregion
            }

            return result;
        }

        #endregion
    }
}
