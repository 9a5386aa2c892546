/*
 * Singleton registry that keeps command bags per app id and a shared set of constant commands,
 * maps names to command ids, and pushes commands into registered binders. An app's commands reach
 * binders only while it is marked active. Apps that are custom content or navigators start
 * inactive and toggle through their Activated and Inactivated events; other apps are active from
 * registration. Binding happens when an app activates, when a binder is added, and immediately
 * when a fluent Bind call targets an active app or the constant group.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;

namespace VeldaBex.Concert.Core.Command
{
    /// <summary>
    /// Represents a manager that performs commands registration and other operations as follows:
    /// 1. Register global constant commands such as Open, New, Save etc.
    /// 2. Register application commands with context.
    /// 3. Create <see cref="CommandBag"/> objects using fluent interface.
    /// 4. Register a <see cref="ICommandBinder"/> object used to separate common commands of application with binding it.
    /// </summary>
    public sealed class CommandService
    {
        #region Init

        /// <summary>
        /// These are plain dictionaries with no locking. Names and binder keys compare
        /// case-insensitively, so "Save" and "save" share one entry.
        /// </summary>
        private CommandService()
        {
            appCommands = new Dictionary<Guid, Dictionary<CommandID, CommandBag>>();
            commandNames = new Dictionary<string, CommandID>(StringComparer.InvariantCultureIgnoreCase);
            contantCommands = new Dictionary<CommandID, CommandBag>();
            appStatus = new Dictionary<Guid, bool>();
            binders = new Dictionary<String, ICommandBinder>(StringComparer.InvariantCultureIgnoreCase);
        }

        public static CommandService Default
        {
            get { return NestedSingleton.instance; }
        }

        /// <summary>
        /// The static constructor runs once, on first access to Default, and creates the only
        /// instance; the private constructor prevents any other.
        /// </summary>
        private static class NestedSingleton
        {
            static NestedSingleton()
            {
                instance = new CommandService();
            }
            internal static readonly CommandService instance;
        }

        #endregion

        private const String ConstantCommandsAppName = "GLOBAL";
        /// <summary>
        /// Per-app command bags keyed by app id, created by EnsureGetCommandBags and also filled
        /// directly through the dictionary handed to FluentCommandAppMetadata.
        /// </summary>
        private Dictionary<Guid, Dictionary<CommandID, CommandBag>> appCommands;
        /// <summary>
        /// One name space shared by every app and the constant group; registering a name again
        /// overwrites the earlier id.
        /// </summary>
        private Dictionary<string, CommandID> commandNames;
        public static readonly Guid ConstantCommandGroup = new Guid("{10000000-0000-0000-0000-000000000001}");
        /// <summary>
        /// Commands registered under ConstantCommandGroup, bound regardless of any app's
        /// activation.
        /// </summary>
        private Dictionary<CommandID, CommandBag> contantCommands;
        /// <summary>
        /// Activation flag per app id, read by GetAppCommands, by BindCommand and when a new binder
        /// is added.
        /// </summary>
        private Dictionary<Guid, bool> appStatus;
        private Dictionary<string, ICommandBinder> binders;

        public event Action<ICommandBinder> BinderAdded;

        /// <summary>
        /// Returns a builder over the app's own dictionary, so commands added through it are stored
        /// directly in this service.
        /// </summary>
        public FluentCommandAppMetadata RegisterApp(IApp app)
        {
            var commands = EnsureGetCommandBags(app);

            return new FluentCommandAppMetadata(app, commands);
        }

        private void app_Activated(object sender, EventArgs e)
        {
            // The sender must be an AppBase; its AppId keys both the flag and the rebinding.
            Guid appId = ((AppBase)sender).AppId;
            appStatus[appId] = true;

            // The app is marked active before binding because GetAppCommands returns null for an
            // inactive app, and nothing would be bound.
            ActivateCommands(appId);
        }

        private void app_Inactivated(object sender, EventArgs e)
        {
            Guid appId = ((AppBase)sender).AppId;
            appStatus[appId] = false;

            // The flag is cleared and every binder drops this app's commands; the bags stay
            // registered for the next activation.
            InactivatateCommands(appId);
        }

        public FluentCommandMetadata RegisterDynamicCommand(IApp app, uint commandId)
        {
            // Wraps the number in a CommandID whose group is the app's id, so command 5 of app A
            // becomes (A, 5).
            return RegisterDynamicCommand(app, new CommandID(app.AppId, commandId));
        }

        public FluentCommandMetadata RegisterDynamicCommand(IApp app, uint commandId, String commandName)
        {
            return RegisterDynamicCommand(app, new CommandID(app.AppId, commandId), commandName);
        }

        public FluentCommandMetadata RegisterDynamicCommand(IApp app, CommandID commandId)
        {
            var command = new CommandBag(app.AppId, app.Name, commandId);
            var commands = EnsureGetCommandBags(app);
            // Dictionary.Add throws ArgumentException if this CommandID is already registered for
            // the app, unlike AddCommand and RegisterConstantCommand, which reuse the existing
            // bag.
            commands.Add(commandId, command);

            return new FluentCommandMetadata(app.AppId, command);
        }

        public FluentCommandMetadata RegisterDynamicCommand(IApp app, CommandID commandId, String commandName)
        {
            CommandBag command = new CommandBag(app.AppId, app.Name, commandId);
            var commands = EnsureGetCommandBags(app);
            commands.Add(commandId, command);
            commandNames[commandName] = commandId;

            return new FluentCommandMetadata(app.AppId, command);
        }

        public FluentCommandMetadata RegisterConstantCommand(CommandID commandId)
        {
            CommandBag command;
            // Repeated calls with the same CommandID return a builder over the existing bag and
            // keep its settings.
            if (!contantCommands.TryGetValue(commandId, out command))
            {
                command = new CommandBag(ConstantCommandGroup, ConstantCommandsAppName, commandId);
                contantCommands.Add(commandId, command);
            }

            return new FluentCommandMetadata(ConstantCommandGroup, command);
        }

        public FluentCommandMetadata RegisterConstantCommand(CommandID commandId, String commandName)
        {
            CommandBag command;
            if (!contantCommands.TryGetValue(commandId, out command))
            {
                command = new CommandBag(ConstantCommandGroup, ConstantCommandsAppName, commandId);
                contantCommands.Add(commandId, command);
            }
            // The name is mapped even when the bag already existed, replacing any previous id for
            // that name.
            commandNames[commandName] = commandId;

            return new FluentCommandMetadata(ConstantCommandGroup, command);
        }

        private Dictionary<CommandID, CommandBag> EnsureGetCommandBags(IApp app)
        {
            Guid appId = app.AppId;
            Dictionary<CommandID, CommandBag> commands;
            // The first time an app id is seen, its dictionary is created and its initial
            // activation state is set; later calls return the same dictionary without subscribing
            // again.
            if (!appCommands.TryGetValue(appId, out commands))
            {
                commands = new Dictionary<CommandID, CommandBag>();

                // Monitor Application activation event
                if (app is ICustomContent)
                {
                    // An app implementing both ICustomContent and INavigator is wired through this
                    // branch only, and it stays inactive until its Activated event fires.
                    ICustomContent content = app as ICustomContent;
                    content.Activated += new EventHandler(app_Activated);
                    content.Inactivated += new EventHandler(app_Inactivated);

                    appStatus[app.AppId] = false;
                }
                else if (app is INavigator)
                {
                    INavigator nav = app as INavigator;
                    nav.Activated += new EventHandler(app_Activated);
                    nav.Inactivated += new EventHandler(app_Inactivated);

                    appStatus[app.AppId] = false;
                }
                else
                {
                    // Apps without activation events count as active at once, so their commands
                    // bind as soon as a binder exists or Bind is called.
                    appStatus[app.AppId] = true;
                }

                appCommands.Add(appId, commands);
            }
            return commands;
        }

        private Dictionary<CommandID, CommandBag> GetAppCommands(Guid appId)
        {
            // The constant group bypasses the activation check and is returned even when empty.
            if (appId == ConstantCommandGroup)
            {
                return contantCommands;
            }

            bool appStatue;
            if (appStatus.TryGetValue(appId, out appStatue))
            {
                if (appStatue)
                {
                    Dictionary<CommandID, CommandBag> commands;
                    if (appCommands.TryGetValue(appId, out commands))
                    {
                        return commands;
                    }
                }
            }

            // Null covers both an unknown app and an inactive one, so GetCommand cannot reach the
            // commands of an inactive app.
            return null;
        }

        public CommandBag GetConstantCommand(CommandID commandId)
        {
            return GetCommand(ConstantCommandGroup, commandId);
        }

        public CommandBag GetConstantCommand(string commandName)
        {
            return GetCommand(ConstantCommandGroup, commandName);
        }

        public CommandBag GetCommand(Guid appId, CommandID commandId)
        {
            Dictionary<CommandID, CommandBag> commands = GetAppCommands(appId);
            if (commands != null)
            {
                if (commands.ContainsKey(commandId))
                {
                    return commands[commandId];
                }
            }
            return null;
        }

        public CommandBag GetCommand(Guid appId, string commandName)
        {
            CommandID commandId;
            // The name resolves to one CommandID shared by all apps, and that id is then searched
            // only in appId's dictionary; a name registered by another app finds nothing here
            // unless this app used the same id.
            if (commandNames.TryGetValue(commandName, out commandId))
            {
                return GetCommand(appId, commandId);
            }
            return null;
        }

        public void AddBinder(ICommandBinder binder)
        {
            // A second binder with the same key, compared case-insensitively, is ignored silently
            // and raises no BinderAdded.
            if (!binders.ContainsKey(binder.Key))
            {
                binders.Add(binder.Key, binder);
                OnBinderAdded(binder);
            }
        }

        public ICommandBinder GetBinder(string name)
        {
            ICommandBinder binder;
            if (binders.TryGetValue(name, out binder))
            {
                return binder;
            }
            return null;
        }

        /// <summary>
        /// Notifies that a command binder was added.
        /// </summary>
        private void OnBinderAdded(ICommandBinder binder)
        {
            // A new binder first receives the constant commands and those of every active app, and
            // only then are listeners told; binders added earlier are not rebound.
            ActivateCommands(binder);

            if (this.BinderAdded != null)
            {
                this.BinderAdded.Invoke(binder);
            }
        }

        /// <summary>
        /// Activates the commands belongs to an application.
        /// </summary>
        public void ActivateCommands(Guid appId)
        {
            var commands = GetAppCommands(appId);
            // A missing, inactive or empty app is skipped; otherwise each registered binder
            // receives its filtered subset.
            if ((commands != null) && (commands.Count > 0))
            {
                foreach (var binder in binders.Values)
                {
                    BindCommands(binder, appId, commands);
                }
            }
        }

        public void InactivatateCommands(Guid appId)
        {
            // This does not consult appStatus, so it runs for any id, including ones never
            // registered.
            foreach (var binder in binders.Values)
            {
                binder.Clear(appId);
            }
        }

        private void ActivateCommands(ICommandBinder binder)
        {
            // Constant commands are passed even when none exist, so the binder may receive an
            // empty sequence.
            BindCommands(binder, ConstantCommandGroup, contantCommands);
            // Adding an app from inside a binder's Bind would add a key to appStatus during this
            // loop, which Dictionary enumeration rejects with InvalidOperationException.
            foreach (Guid appId in appStatus.Keys)
            {
                if (appStatus[appId])
                {
                    BindCommands(binder, appId);
                }
            }
        }

        private void BindCommands(ICommandBinder binder, Guid appId)
        {
            var commands = GetAppCommands(appId);
            if ((commands != null) && (commands.Count > 0))
            {
                BindCommands(binder, appId, commands);
            }
        }

        private void BindCommands(ICommandBinder binder, Guid appId, Dictionary<CommandID, CommandBag> commands)
        {
            // Only commands whose BindingSettings contain this binder's key are passed, so a
            // command reaches a binder only after Bind was called for that binder name. The Where
            // filter runs lazily inside the binder's Bind.
            binder.Bind(appId, commands.Values.Where(cmd => cmd.BindingSettings.ContainsKey(binder.Key)));
        }

        internal void BindCommand(string binderName, Guid appId, CommandBag command)
        {
            // Binds at once only when the app is active or the command is constant; for an
            // inactive app the binding waits for ActivateCommands on its next activation. An
            // unknown binder name is ignored here, but the settings stored on the bag let a binder
            // added later pick the command up.
            if ((appStatus.ContainsKey(appId) && appStatus[appId]) || (appId == ConstantCommandGroup))
            {
                ICommandBinder binder;
                if (binders.TryGetValue(binderName, out binder))
                {
                    binder.Bind(appId, command);
                }
            }
        }
    }

    /// <summary>
    /// Builder tied to one app that adds or reuses bags in the same dictionary CommandService holds
    /// for that app.
    /// </summary>
    public class FluentCommandAppMetadata
    {
        private IApp app;
        private Dictionary<CommandID, CommandBag> commands;

        public FluentCommandAppMetadata(IApp app, Dictionary<CommandID, CommandBag> commands)
        {
            this.app = app;
            this.commands = commands;
        }

        public FluentCommandMetadata AddCommand(CommandID commandId)
        {
            CommandBag command;
            // An existing bag for the id is reused, so repeated calls configure the same command
            // instead of throwing.
            if (this.commands.ContainsKey(commandId))
            {
                command = this.commands[commandId];
            }
            else
            {
                command = new CommandBag(this.app.AppId, this.app.Name, commandId);
                this.commands.Add(commandId, command);
            }

            return new FluentCommandMetadata(this.app.AppId, command);
        }
    }

    /// <summary>
    /// Chainable setters over one CommandBag; each returns this so settings combine, and the chain
    /// converts implicitly to the bag.
    /// </summary>
    public class FluentCommandMetadata
    {
        private CommandBag command;
        private Guid appId;

        public FluentCommandMetadata(Guid appId, CommandBag commandBag)
        {
            this.appId = appId;
            this.command = commandBag;
        }

        public static implicit operator CommandBag(FluentCommandMetadata metadata)
        {
            // A null builder converts to a null bag rather than throwing.
            if (metadata != null)
            {
                return metadata.command;
            }
            return null;
        }

        public FluentCommandMetadata Text(String text)
        {
            command.Text = text;
            return this;
        }

        public FluentCommandMetadata Tooltip(String tooltip)
        {
            command.Tooltip = tooltip;
            return this;
        }

        public FluentCommandMetadata Description(string description)
        {
            command.Description = description;
            return this;
        }

        public FluentCommandMetadata Image(System.Drawing.Image smallImage, System.Drawing.Image largeImage)
        {
            command.SmallImage = smallImage;
            command.LargeImage = largeImage;
            return this;
        }

        public FluentCommandMetadata Enable(bool enabled)
        {
            command.Enabled = enabled;
            return this;
        }

        public FluentCommandMetadata Visible(bool visible)
        {
            command.Visible = visible;
            return this;
        }

        public FluentCommandMetadata Check(bool @checked)
        {
            command.Checked = @checked;
            return this;
        }

        public FluentCommandMetadata Trace(string category, string item, string action)
        {
            command.TraceCategory = category;
            command.TraceItem = item;
            command.TraceAction = action;
            return this;
        }

        public FluentCommandMetadata Bind(String binderName)
        {
            // Defaults are event "Click", an empty group and index int.MaxValue; the other
            // overloads fill in the same defaults.
            return Bind(binderName, "Click", string.Empty, int.MaxValue);
        }

        public FluentCommandMetadata Bind(String binderName, int index)
        {
            return Bind(binderName, "Click", string.Empty, index);
        }

        public FluentCommandMetadata Bind(String binderName, String group)
        {
            return Bind(binderName, "Click", group, int.MaxValue);
        }

        public FluentCommandMetadata Bind(String binderName, String group, int index)
        {
            return Bind(binderName, "Click", group, index);
        }

        public FluentCommandMetadata Bind(string binderName, String eventName, String group)
        {
            return Bind(binderName, eventName, group, int.MaxValue);
        }

        public FluentCommandMetadata Bind(string binderName, String eventName, String group, int index)
        {
            // The settings are stored on the bag before BindCommand, so a binder reading this
            // command's settings during Bind finds them.
            var binding = new BindingSettings(eventName, group, index);
            command.Bind(binderName, binding);
            CommandService.Default.BindCommand(binderName, appId, command);
            return this;
        }
        /// <summary>
        /// Sets an event handler of current command.
        /// </summary>
        /// <param name="handler">The event handler.</param>
        /// <returns></returns>
        public FluentCommandMetadata OnEvent(EventHandler handler)
        {
            command.Handler = handler;
            return this;
        }

        public FluentCommandMetadata OnEvent(EventHandler handler, bool async)
        {
            command.Handler = handler;
            command.Async = async;
            return this;
        }

        public FluentCommandMetadata Tag(object tag)
        {
            command.Tag = tag;
            return this;
        }
    }
}
