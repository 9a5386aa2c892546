/*
 * Binds Windows Forms UI elements (tool strip items, legacy toolbar buttons and menu items) to
 * MenuCommand objects keyed by CommandID, and implements IMenuCommandService over them. A click on
 * a registered element invokes its command. Commands created here pass invocation to the first
 * ICommandHandler in a chain of controls built from the focused handle. On every Application.Idle
 * the same chain is asked to update each command's state, and each CommandChanged event copies
 * Checked, Enabled and Visible onto every element bound to that command. For each kind of element,
 * one map goes from element to command and another from command to a list of elements; the Add and
 * Remove methods keep the two in step.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;
using VeldaBex.Search.Presentation.Controls;

namespace VeldaBex.Shared.MenuManage
{
    /// <summary>
    /// Provides the MenuCommand service.
    /// </summary>
    public sealed class MenuCommandService : IMenuCommandService, IDisposable
    {
        /// <summary>
        /// Owner and coordinate reference for both context menus; a tool strip click also focuses
        /// it before invoking.
        /// </summary>
        private Control mainForm;
        /// <summary>
        /// Tool strip context menu from the latest ShowToolStripContextMenu call, kept so
        /// CloseContextMenu can close it; null until that method has shown one.
        /// </summary>
        private SageContextMenuStrip menu;
        /// <summary>
        /// Screen point passed to the latest Show*ContextMenu call, stored even when no menu is
        /// registered for the requested ID.
        /// </summary>
        private System.Drawing.Point contextMenuLastShownLocation = new Point(0, 0);
        /// <summary>
        /// Returned by Verbs; AddVerb and RemoveVerb throw, so this class never adds entries to it.
        /// </summary>
        private DesignerVerbCollection verbs = new DesignerVerbCollection();
        #region Private ui item/command lookup

        /// <summary>
        /// Used as a set of ToolBar parents whose ButtonClick is already hooked; the values are
        /// always null.
        /// </summary>
        private Hashtable toolbarLookup = new Hashtable();
        /// <summary>
        /// Central registry from CommandID to MenuCommand; every AddUICommand overload reuses an
        /// entry here before creating a new command.
        /// </summary>
        private Hashtable menuCommandLookup = new Hashtable();
        /// <summary>
        /// Legacy toolbar button to its MenuCommand; OnButtonClick and RemoveUICommand read it.
        /// </summary>
        private Hashtable toolbarButtonLookupMenuComand = new Hashtable();
        /// <summary>
        /// Tool strip item (button or menu item) to its MenuCommand; OnToolStripButtonClick reads
        /// it.
        /// </summary>
        private Hashtable toolstripButtonLookupMenuComand = new Hashtable();
        private Hashtable toolstripMenuLookupMenuCommand = new Hashtable();
        /// <summary>
        /// Legacy MenuItem to its MenuCommand; OnMenuItemClick reads it.
        /// </summary>
        private Hashtable menuItemLookupMenuCommand = new Hashtable();

        /// <summary>
        /// Reverse map from a command to an ArrayList of its toolbar buttons, used by
        /// OnCommandChanged to push state and by RemoveCommand to clean up.
        /// </summary>
        private Hashtable toolbarButtonLookup = new Hashtable();
        /// <summary>
        /// Reverse map from a command to its tool strip items; ShowToolStripContextMenu takes entry
        /// 0 as the menu source.
        /// </summary>
        private Hashtable toolstripButtonLookup = new Hashtable();
        
        /// <summary>
        /// Reverse map from a command to its MenuItems; ShowContextMenu takes entry 0 as the menu
        /// source.
        /// </summary>
        private Hashtable menuItemLookup = new Hashtable();

        #endregion

        /// <summary>
        /// Primary constructor
        /// </summary>
        /// <param name="mainForm">Reference to the main form</param>
        public MenuCommandService(Control mainForm)
        {
            this.mainForm = mainForm;
            // From here until Dispose(true), command status is refreshed each time the message
            // loop goes idle.
            Application.Idle += new EventHandler(OnIdle);
        }

        /// <summary>
        /// The screen location where the last context menu was shown
        /// </summary>
        public Point ContextMenuLastShownLocation
        {
            get
            {
                return contextMenuLastShownLocation;
            }
        }

        /// <summary>
        /// Dispose(false) skips the cleanup block, so the finalizer touches no managed objects.
        /// </summary>
        ~MenuCommandService()
        {
            // make sure we have cleaned up
            // 
            Dispose(false);
        }

        /// <summary>
        /// Creates a new menucommand using an event handler for the click, and the specified commandid.
        /// </summary>
        /// <param name="commandId">The commandId to assign to the menucommand</param>
        /// <returns>The new menucommand</returns>
        public MenuCommand CreateNewMenuCommand(CommandID commandId)
        {
            // Invoking a command made here runs OnMenuCommandInvoke, which passes the command to
            // the control chain rather than doing the work itself.
            return new MenuCommand(new EventHandler(OnMenuCommandInvoke), commandId);
        }

        /// <summary>
        /// Adds a menu item to the list of commands associated with a specific
        /// command ID
        /// </summary>
        /// <param name="button">Toolbar button to add</param>
        /// <param name="commandId">ID of the command to assoicate with it</param>
        public void AddUICommand(ToolStripItem button, CommandID commandId)
        {
            // An item that is already registered is ignored, even under a different commandId, so
            // its first binding stays.
            if (!toolstripButtonLookupMenuComand.Contains(button))
            {
                MenuCommand command;
                // Items with the same ID share one MenuCommand; a new one is registered through
                // AddCommand so its CommandChanged is hooked.
                if (menuCommandLookup.Contains(commandId))
                {
                    command = (MenuCommand)menuCommandLookup[commandId];
                }
                else
                {
                    command = CreateNewMenuCommand(commandId);
                    AddCommand(command);
                }

                toolstripButtonLookupMenuComand[button] = command;

                // The reverse list grows by one per item, so state changes on the command reach
                // every bound item.
                if (toolstripButtonLookup.Contains(command))
                {
                    ((ArrayList)toolstripButtonLookup[command]).Add(button);
                }
                else
                {
                    ArrayList arrayList = new ArrayList();
                    arrayList.Add(button);
                    toolstripButtonLookup[command] = arrayList;
                }

                // The outer guard means each item gets this handler once.
                button.Click += new EventHandler(OnToolStripButtonClick);
            }
        }

        /// <summary>
        /// Adds a menu item to the list of commands associated with a specific
        /// command ID
        /// </summary>
        /// <param name="button">Toolbar button to add</param>
        /// <param name="commandId">ID of the command to assoicate with it</param>
        public void AddUICommand(ToolBarButton button, CommandID commandId)
        {
            // A button that is already registered is ignored, so its first binding stays.
            if (!toolbarButtonLookupMenuComand.Contains(button))
            {
                MenuCommand command;
                // Buttons with the same ID share one MenuCommand; otherwise a new command is
                // created and registered.
                if (menuCommandLookup.Contains(commandId))
                {
                    command = (MenuCommand)menuCommandLookup[commandId];
                }
                else
                {
                    command = CreateNewMenuCommand(commandId);
                    AddCommand(command);
                }

                toolbarButtonLookupMenuComand[button] = command;

                // The reverse list lets OnCommandChanged update every button bound to this
                // command.
                if (toolbarButtonLookup.Contains(command))
                {
                    ((ArrayList)toolbarButtonLookup[command]).Add(button);
                }
                else
                {
                    ArrayList arrayList = new ArrayList();
                    arrayList.Add(button);
                    toolbarButtonLookup[command] = arrayList;
                }


                // ToolBar raises ButtonClick for the whole bar, so the handler is attached once
                // per parent; for three buttons on one bar, only the first adds it. The button
                // must already sit on a toolbar, because Hashtable rejects a null key.
                ToolBar toolbar = button.Parent;
                if (!toolbarLookup.Contains(toolbar))
                {
                    toolbarLookup.Add(toolbar, null);
                    button.Parent.ButtonClick += new ToolBarButtonClickEventHandler(OnButtonClick);
                }
            }
        }

        /// <summary>
        /// Adds a menu item to the list of commands associated with a specific
        /// command ID
        /// </summary>
        /// <param name="menuItem">Menu item to add</param>
        /// <param name="commandId">ID of the command to assoicate with it</param>
        public void AddUICommand(MenuItem menuItem, CommandID commandId)
        {
            // A menu item that is already registered is ignored, so its first binding stays.
            if (!menuItemLookupMenuCommand.Contains(menuItem))
            {
                MenuCommand command;                
                // Menu items with the same ID share one MenuCommand; otherwise a new command is
                // created and registered.
                if (menuCommandLookup.Contains(commandId))
                {
                    command = (MenuCommand)menuCommandLookup[commandId];
                }
                else
                {
                    command = CreateNewMenuCommand(commandId);
                    AddCommand(command);
                }

                menuItemLookupMenuCommand[menuItem] = command;

                // ShowContextMenu uses the first item in this list as the source of the popup's
                // children.
                if (menuItemLookup.Contains(command))
                {
                    ((ArrayList)menuItemLookup[command]).Add(menuItem);
                }
                else
                {
                    ArrayList arrayList = new ArrayList();
                    arrayList.Add(menuItem);
                    menuItemLookup[command] = arrayList;
                }

                menuItem.Click += new EventHandler(OnMenuItemClick);
            }
        }

        /// <summary>
        /// Remove a UI command
        /// </summary>
        public void RemoveUICommand(ToolStripMenuItem menuItem, CommandID commandId)
        {
            // Goes through the ToolStripItem overload, so menu items are unhooked and unmapped
            // like any other tool strip item.
            RemoveUICommand((ToolStripItem)menuItem, commandId);
        }

        /// <summary>
        /// Remove a UI command
        /// </summary>
        public void RemoveUICommand(ToolBarButton button, CommandID commandId)
        {
            //find associated menu command            
            MenuCommand command = toolbarButtonLookupMenuComand[button] as MenuCommand;
            // The Hashtable indexer returns null for an unregistered button, so the list update is
            // skipped and the removals below do nothing.
            if (command != null)
            {
                if (toolbarButtonLookup.Contains(command))
                {
                    ArrayList list = (ArrayList)toolbarButtonLookup[command];
                    list.Remove(button);
                }
            }
            toolbarButtonLookupMenuComand.Remove(button);
            // Called after this button's mapping is gone, so the check only sees other elements.
            RemoveCommandIdWhenUnused(command, commandId);
        }

        /// <summary>
        /// Remove a UI command
        /// </summary>
        public void RemoveUICommand(ToolStripItem button, CommandID commandId)
        {
            // A new delegate instance works here because delegate equality compares the target and
            // the method.
            button.Click -= new EventHandler(OnToolStripButtonClick);

            //find associated menu command            
            MenuCommand command = toolstripButtonLookupMenuComand[button] as MenuCommand;
            // Null when the item was never registered; then only the ID check below has any
            // effect.
            if (command != null)
            {
                if (toolstripButtonLookup.Contains(command))
                {
                    ArrayList list = (ArrayList)toolstripButtonLookup[command];
                    list.Remove(button);
                }
            }
            toolstripButtonLookupMenuComand.Remove(button);
            // Decides whether commandId also leaves the central registry.
            RemoveCommandIdWhenUnused(command, commandId);
        }

        /// <summary>
        /// The ID stays while another item still uses its command.
        /// </summary>
        private void RemoveCommandIdWhenUnused(MenuCommand command, CommandID commandId)
        {
            // Example: two tool strip items share command X; removing the first leaves the second
            // among the values, so the ID stays, and removing the second drops it. A null command
            // drops the ID without checks. ContainsValue scans every entry.
            if (command == null || (!toolstripButtonLookupMenuComand.ContainsValue(command) && !toolbarButtonLookupMenuComand.ContainsValue(command) && !menuItemLookupMenuCommand.ContainsValue(command)))
            {
                menuCommandLookup.Remove(commandId);
            }
        }

        public void AddCommand(MenuCommand command)
        {
            // A second command with an ID that is already registered is ignored; the first stays
            // and the new one's CommandChanged is not hooked.
            if (!this.menuCommandLookup.Contains(command.CommandID))
            {
                this.menuCommandLookup.Add(command.CommandID, command);
                command.CommandChanged += new EventHandler(OnCommandChanged);            
            }
        }

        public void RemoveVerb(DesignerVerb verb)
        {
            // Verbs cannot be added or removed through this service.
            throw new NotSupportedException();
        }
        
        /// <summary>
        /// Does nothing for an unregistered ID. Otherwise it clears the command from every map.
        /// </summary>
        public void RemoveCommand(MenuCommand command)
        {
            if (menuCommandLookup.Contains(command.CommandID))
            {
                menuCommandLookup.Remove(command.CommandID);

                if (toolstripButtonLookup.Contains(command))
                {
                    ArrayList arrayList = (ArrayList)toolstripButtonLookup[command];
                    // Tool strip items and toolbars keep their click handlers, but those handlers
                    // look the sender up in these maps, so later clicks do nothing.
                    foreach (object o in arrayList)
                    {
                        toolstripButtonLookupMenuComand.Remove(o);
                    }
                    toolstripButtonLookup.Remove(command);
                }

                if (toolbarButtonLookup.Contains(command))
                {
                    ArrayList arrayList = (ArrayList)toolbarButtonLookup[command];
                    foreach (object o in arrayList)
                    {
                        toolbarButtonLookupMenuComand.Remove(o);
                    }
                    toolbarButtonLookup.Remove(command);
                }

                if (menuItemLookup.Contains(command))
                {
                    ArrayList arrayList = (ArrayList)menuItemLookup[command];
                    // Only legacy menu items have their Click handler detached here.
                    foreach (MenuItem o in arrayList)
                    {
                        o.Click -= new EventHandler(OnMenuItemClick);
                        menuItemLookupMenuCommand.Remove(o);
                    }
                    menuItemLookup.Remove(command);
                }

                // After this, changes to the command no longer reach any element.
                command.CommandChanged -= new EventHandler(OnCommandChanged);
            }
        }

        /// <summary>
        /// Returns null when no command is registered for the ID.
        /// </summary>
        public MenuCommand FindCommand(CommandID commandID)
        {
            if (menuCommandLookup.Contains(commandID))
            {
                return (MenuCommand)menuCommandLookup[commandID];
            }

            return null;
        }

        /// <summary>
        /// Returns true whenever the ID is registered, whether or not any handler acted on the
        /// invocation.
        /// </summary>
        public bool GlobalInvoke(CommandID commandID)
        {
            if (menuCommandLookup.Contains(commandID))
            {
                ((MenuCommand)menuCommandLookup[commandID]).Invoke();
                return true;
            }
            return false;
        }
        public void CloseContextMenu()
        {
            // Closes only the tool strip context menu; the legacy ContextMenu is handled inside
            // ShowContextMenu.
            if (menu != null)
                menu.Close();
        }
        /// <summary>
        /// Shows the children of the first MenuItem registered for menuID as a popup at screen
        /// point (x, y). An unknown ID or a command with no MenuItem shows nothing.
        /// </summary>
        public void ShowContextMenu(CommandID menuID, int x, int y)
        {
            contextMenuLastShownLocation = new Point(x, y);
            if (this.menuCommandLookup.Contains(menuID))
            {
                MenuCommand command = (MenuCommand)menuCommandLookup[menuID];
                if (menuItemLookup.Contains(command))
                {
                    MenuItem foundMenuItem = (MenuItem)((ArrayList)menuItemLookup[command])[0];

                    // Sized before any removal, while Count still holds the full number of
                    // children.
                    MenuItem[] menuItems = new MenuItem[foundMenuItem.MenuItems.Count];
                    using (ContextMenu newMenu = new ContextMenu())
                    {
                        try
                        {
                            // Runs backwards so that RemoveAt does not shift the indices still to
                            // be read. With 3 children, i goes 2, 1, 0 and the array ends as [c0,
                            // c1, c2] in the original order.
                            for (int i = foundMenuItem.MenuItems.Count - 1; i >= 0; i--)
                            {
                                menuItems[i] = foundMenuItem.MenuItems[i];
                                foundMenuItem.MenuItems.RemoveAt(i);
                            }
                            // The children are moved because a MenuItem can belong to only one
                            // parent menu at a time.
                            newMenu.MenuItems.AddRange(menuItems);

                            // Update these menu item's status before showing the context menu
                            // Note: this is necessary in several instances to have menu commands eligible when we right click on a menu item instead of left click.
                            // Rigth clicking a menu item sets the focus on this menu item and consequently needs to have this menu item updated so that it can
                            // be clickable as we must recalculate which message to conduct (at menu items and clicks level)
                            this.UpdateCommandStatus();

                            // PointToClient turns the screen coordinates into mainForm client
                            // coordinates, which Show expects.
                            newMenu.Show(mainForm, mainForm.PointToClient(new Point(x, y)));

                        }
                        finally
                        {
                            // The children are moved back even if showing fails, so the source
                            // item keeps its submenu.
                            foundMenuItem.MenuItems.AddRange(menuItems);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// The tool strip version of ShowContextMenu. The first tool strip item registered for
        /// menuID must be a ToolStripMenuItem, or the cast below throws.
        /// </summary>
        public void ShowToolStripContextMenu(CommandID menuID, int x, int y)
        {
            contextMenuLastShownLocation = new Point(x, y);
            if (this.menuCommandLookup.Contains(menuID))
            {
                MenuCommand command = (MenuCommand)menuCommandLookup[menuID];
                if (toolstripButtonLookup.Contains(command))
                {
                    ToolStripMenuItem foundMenuItem = (ToolStripMenuItem)((ArrayList)toolstripButtonLookup[command])[0];

                    // Sized from DropDownItems before the loop empties it.
                    ToolStripItem[] menuItems = new ToolStripItem[foundMenuItem.DropDownItems.Count];


                    // Each call replaces the field with a fresh strip, which is what
                    // CloseContextMenu later closes.
                    menu =new  SageContextMenuStrip();
                    menu.StyleName = "ContextMenu";
                    // Runs backwards so RemoveAt does not shift the unread indices, and the array
                    // keeps the original order.
                    for (int i = foundMenuItem.DropDownItems.Count - 1; i >= 0; i--)
                    {
                        menuItems[i] = foundMenuItem.DropDownItems[i];
                        foundMenuItem.DropDownItems.RemoveAt(i);
                    }
                    menu.Items.AddRange(menuItems);
                    // Tool strip menus do not block in Show, so the items go back to the source
                    // item when the menu closes rather than in a finally block.
                    menu.Closed += delegate { foundMenuItem.DropDownItems.AddRange(menuItems); };

                    // Update these menu item's status before showing the context menu
                    // Note: this is necessary in several instances to have menu commands eligible when we right click on a menu item instead of left click.
                    // Rigth clicking a menu item sets the focus on this menu item and consequently needs to have this menu item updated so that it can
                    // be clickable as we must recalculate which message to conduct (at menu items and clicks level)
                    this.UpdateCommandStatus();

                    // The point is converted to mainForm client coordinates, as in
                    // ShowContextMenu.
                    menu.Show(mainForm, mainForm.PointToClient(new Point(x, y)));


                }
            }
        }
        public void AddVerb(DesignerVerb verb)
        {            
            // Adding verbs is not supported; Verbs stays empty.
            throw new NotSupportedException();
        }

        public DesignerVerbCollection Verbs
        {
            get
            {
                return verbs;
            }
        }

        /// <summary>
        /// Called to dispose this instance
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // The finalizer has nothing left to do once managed cleanup has run.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Called to dispose this object
        /// </summary>
        /// <param name="disposing"></param>
        private void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Stops the idle-time status refresh.
                Application.Idle -= new EventHandler(OnIdle);
                // Detaches the ButtonClick handler added once per toolbar in AddUICommand.
                foreach (ToolBar toolbar in toolbarLookup.Keys)
                {
                    toolbar.ButtonClick -= new ToolBarButtonClickEventHandler(OnButtonClick);
                }
                foreach (ArrayList items in menuItemLookup.Values)
                {
                    foreach (MenuItem menuItem in items)
                    {
                        menuItem.Click -= new EventHandler(OnMenuItemClick);
                    }
                }
                // Commands can outlive the service, so their CommandChanged handlers are removed
                // before the registry is cleared.
                foreach (MenuCommand command in menuCommandLookup.Values)
                {
                    command.CommandChanged -= new EventHandler(OnCommandChanged);
                }

                // Clearing every map makes later click events find nothing and do nothing.
                toolbarLookup.Clear();                
                toolbarButtonLookupMenuComand.Clear();
                toolstripButtonLookupMenuComand.Clear();
                menuItemLookupMenuCommand.Clear();

                toolbarButtonLookup.Clear();
                toolstripButtonLookup.Clear();
                menuItemLookup.Clear();

                menuCommandLookup.Clear();
            }
        }

        /// <summary>
        /// Builds the handler chain in order, starting from the handle NativeMethods.GetFocus
        /// returns and following NativeMethods.GetParent until it returns zero, so the innermost
        /// control gets the first chance. Handles with no managed Control are skipped, but the walk
        /// goes on past them.
        /// </summary>
        private static IEnumerable<Control> GetWindowsChain()
        {
            List<Control> result = new List<Control>();
            IntPtr ptr = NativeMethods.GetFocus();
            while (ptr != IntPtr.Zero)
            {
                Control ctrl = Control.FromHandle(ptr);
                if (ctrl != null)
                    result.Add(ctrl);
                ptr = NativeMethods.GetParent(ptr);
            }
            // When no control was found, the active form is the only candidate; the result may
            // still be empty.
            if (result.Count == 0)
            {
                Form form = Form.ActiveForm;
                if (form != null)
                    result.Add(form);
            }
            return result;
        }

        /// <summary>
        /// For each command, the windows are asked in order and the first ICommandHandler that
        /// returns true from UpdateCommand ends the search. A command no handler claims keeps its
        /// current state. Work grows as commands times windows.
        /// </summary>
        public void UpdateCommandStatus(IEnumerable<Control> windows)
        {
            foreach (MenuCommand menuCommand in menuCommandLookup.Values)
            {
                foreach (Control window in windows)
                {
                    ICommandHandler obj = window as ICommandHandler;
                    if (obj != null && obj.UpdateCommand(menuCommand))
                        break;
                }
            }
        }

        public void UpdateCommandStatus()
        {
            // Runs on every idle pass and before each context menu is shown.
            UpdateCommandStatus(GetWindowsChain());
        }
        
        /// <summary>
        /// Handler for commands made by CreateNewMenuCommand; the first ICommandHandler in the
        /// chain that returns true from Invoke handles the command. If none does, nothing happens.
        /// </summary>
        private void OnMenuCommandInvoke(object sender, EventArgs e)
        {
            MenuCommand command = (MenuCommand)sender;

            IEnumerable<Control> chain = GetWindowsChain();
            foreach (Control window in chain)
            {
                ICommandHandler obj = window as ICommandHandler;
                if (obj != null && obj.Invoke(command))
                    break;
            }
        }

        /// <summary>
        /// Called when application is idle so we can set our UI elements based on
        /// what we do or do not have the ability to undo etc.
        /// </summary>
        private void OnIdle(object sender, EventArgs e)
        {
            // Asks the current focus chain to update every command's state.
            UpdateCommandStatus();
        }

        /// <summary>
        /// called when an associate command is changed
        /// </summary>
        private void OnCommandChanged(object sender, EventArgs e)
        {
            // Each property is written only when it differs from the command, so unchanged
            // elements are not touched.
            MenuCommand command = (MenuCommand)sender;
            if (toolstripButtonLookup.Contains(command))
            {
                ArrayList arrayList = (ArrayList)toolstripButtonLookup[command];
                foreach (object o in arrayList)
                {
                    // ToolStripButton reflects Checked through CheckState.
                    ToolStripButton toolStripButton = o as ToolStripButton;
                    if (toolStripButton != null)
                    {
                        if (toolStripButton.CheckState == CheckState.Checked && !command.Checked)
                        {
                            toolStripButton.CheckState = CheckState.Unchecked;
                        }
                        else if (toolStripButton.CheckState != CheckState.Checked && command.Checked)
                        {
                            toolStripButton.CheckState = CheckState.Checked;
                        }
                    }

                    // ToolStripMenuItem reflects it through Checked; other tool strip item kinds
                    // only get Enabled and Visible.
                    ToolStripMenuItem toolStripMenuItem = o as ToolStripMenuItem;
                    if (toolStripMenuItem != null)
                    {
                        if (toolStripMenuItem.CheckState == CheckState.Checked && !command.Checked)
                        {
                            toolStripMenuItem.Checked = false;
                        }
                        else if (toolStripMenuItem.CheckState != CheckState.Checked && command.Checked)
                        {
                            toolStripMenuItem.Checked = true;
                        }
                    }


                    // Every tool strip item, whatever its kind, follows the command's Enabled and
                    // Visible.
                    if (((ToolStripItem)o).Enabled && !command.Enabled)
                    {
                        ((ToolStripItem)o).Enabled = false;
                    }
                    else if (!((ToolStripItem)o).Enabled && command.Enabled)
                    {
                        ((ToolStripItem)o).Enabled = true;
                    }

                    if (((ToolStripItem)o).Visible && !command.Visible)
                    {
                        ((ToolStripItem)o).Visible = false;
                    }
                    else if (!((ToolStripItem)o).Visible && command.Visible)
                    {
                        ((ToolStripItem)o).Visible = true;
                    }
                }
            }

            if (toolbarButtonLookup.Contains(command))
            {
                ArrayList arrayList = (ArrayList)toolbarButtonLookup[command];
                foreach (ToolBarButton item in arrayList)
                {
                    // On a legacy toolbar button, Pushed stands for the command's Checked state.
                    if (item.Pushed && !command.Checked)
                    {
                        item.Pushed = false;
                    }
                    else if (!item.Pushed && command.Checked)
                    {
                        item.Pushed = true;
                    }

                    if (item.Enabled && !command.Enabled)
                    {
                        item.Enabled = false;
                    }
                    else if (!item.Enabled && command.Enabled)
                    {
                        item.Enabled = true;
                    }

                    if (item.Visible && !command.Visible)
                    {
                        item.Visible = false;
                    }
                    else if (!item.Visible && command.Visible)
                    {
                        item.Visible = true;
                    }
                }
            }

            if (menuItemLookup.Contains(command))
            {
                ArrayList arrayList = (ArrayList)menuItemLookup[command];
                // Legacy menu items follow Checked, Enabled and Visible directly.
                foreach (MenuItem item in arrayList)
                {
                    if (item.Checked && !command.Checked)
                    {
                        item.Checked = false;
                    }
                    else if (!item.Checked && command.Checked)
                    {
                        item.Checked = true;
                    }

                    if (item.Enabled && !command.Enabled)
                    {
                        item.Enabled = false;
                    }
                    else if (!item.Enabled && command.Enabled)
                    {
                        item.Enabled = true;
                    }

                    if (item.Visible && !command.Visible)
                    {
                        item.Visible = false;
                    }
                    else if (!item.Visible && command.Visible)
                    {
                        item.Visible = true;
                    }
                }
            }
        }

        /// <summary>
        /// Called when a menu item is clicked
        /// </summary>
        private void OnMenuItemClick(object sender, EventArgs e)
        {            
            // An item that was removed from the map does nothing when clicked.
            if (menuItemLookupMenuCommand.Contains(sender))
            {
                MenuCommand command = (MenuCommand)menuItemLookupMenuCommand[sender];                
                command.Invoke();
            }    
        }

        /// <summary>
        /// Called when a toolbar button is clicked
        /// </summary>
        private void OnButtonClick(object sender, ToolBarButtonClickEventArgs e)
        {
            // The sender is the toolbar, so the clicked button is read from e.Button.
            if (toolbarButtonLookupMenuComand.Contains(e.Button))
            {                
                ((MenuCommand)toolbarButtonLookupMenuComand[e.Button]).Invoke();
            }
        }

        /// <summary>
        /// Called when a toolbar button is clicked
        /// </summary>
        private void OnToolStripButtonClick(object sender, EventArgs e)
        {
            // Focus moves to mainForm before invoking, which changes the handle GetWindowsChain
            // starts from when the command is passed along.
            if (mainForm != null && mainForm.CanFocus && !mainForm.Focused)
            {
                mainForm.Focus();
            }
            // An item no longer in the map does nothing when clicked.
            if (toolstripButtonLookupMenuComand.Contains(sender))
            {
                ((MenuCommand)toolstripButtonLookupMenuComand[sender]).Invoke();
            }
        }
    }
}
