using System;
using System.Linq;
using System.Reflection;

using VeldaBex.Concert.Core.Command;

namespace VeldaBex.Concert.Core
{
    /// <summary>
    /// Provide basic capabilities for app. All app should inherit this class.
    /// </summary>
    public abstract class AppBase : IApp
    {
        /// <summary>
        /// Event raise when app started.
        /// </summary>
        public event EventHandler Started;
        /// <summary>
        /// Event raise when app stopped.
        /// </summary>
        public event EventHandler Stopped;

        /// <summary>
        /// Start the app.
        /// </summary>
        public void Start()
        {
            // Start only raises the Started event through the virtual OnStart, so a subclass that
            // overrides OnStart runs its setup before or after the event depending on where it
            // calls base.
            this.OnStart(EventArgs.Empty);
        }
        /// <summary>
        /// Stop the app.
        /// </summary>
        public void Stop()
        {
            // Stop does no teardown of its own; it only raises Stopped through OnStopped.
            this.OnStopped(EventArgs.Empty);
        }
        /// <summary>
        /// Raise app started event.
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnStart(System.EventArgs e)
        {
            // The null check and invoke read the field twice, so a handler removed on another
            // thread between them can make this throw.
            if (Started != null)
                Started(this, e);
        }
        /// <summary>
        /// Raise app stopped event.
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnStopped(System.EventArgs e)
        {
            if (Stopped != null)
                Stopped(this, e);
        }
        /// <summary>
        /// Indicate the app is enabled or not. Do not Enabled the app if the license is invalid.
        /// </summary>
        public virtual bool Enabled
        {
            // Always true here; subclasses override it to switch the app off.
            get { return true; }
        }

        private Guid appId;
        /// <summary>
        /// Get the app id from AppInfoAttribute.
        /// </summary>
        public Guid AppId
        {
            get
            {
                // Guid.Empty marks "not yet read", so an attribute whose Id is the empty Guid is
                // parsed again on every access.
                if (appId == Guid.Empty)
                    appId = new Guid(this.AppInfo.Id);
                return appId;
            }
        }
        /// <summary>
        /// Get the app name from AppInfoAttribute.
        /// </summary>
        public string Name
        {
            get { return this.AppInfo.Name; }
        }

        private AppInfoAttribute appInfo;
        /// <summary>
        /// Get the AppInfoAttribute of this app.
        /// </summary>
        public AppInfoAttribute AppInfo
        {
            get
            {
                if (appInfo == null)
                {
                    // The attribute is looked up once and cached; a missing attribute throws on
                    // every access, since nothing is cached in that case.
                    appInfo = AppHelper.GetAppInfo(this.GetType());
                    if (appInfo == null)
                        throw new Exception("Missing AppInfoAttribute");
                }
                return appInfo;
            }
        }
        /// <summary>
        /// Get the hash code of the AppId.
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // Hashing on AppId keeps equal apps in the same bucket only while Equals agrees with
            // it, and Equals compares AppInfo instances, not ids.
            return AppId.GetHashCode();
        }
        /// <summary>
        /// Override the Equal method.
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            IApp other = obj as IApp;
            if (other == null)
                return false;
            // This is reference equality on the attribute objects, so two apps are equal only when
            // the helper hands back the very same AppInfoAttribute instance for both.
            return (other.AppInfo == this.AppInfo);
        }
        /// <summary>
        /// Output the string value of the AppInfo.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return this.AppInfo.ToString();
        }

        /// <summary>
        /// Associate a constant CommandID with a constant CommandBag instance.
        /// </summary>
        /// <returns></returns>
        protected FluentCommandMetadata RegisterConstantCommand()
        {
            // Each call makes a new unique CommandID, so calling this twice registers two separate
            // commands.
            return this.RegisterConstantCommand(CommandID.NewUnique());
        }
        /// <summary>
        /// Associate a constant CommandID with a constant CommandBag instance and register the command name.
        /// </summary>
        /// <param name="commandName"></param>
        /// <returns></returns>
        protected FluentCommandMetadata RegisterConstantCommand(string commandName)
        {
            return this.RegisterConstantCommand(CommandID.NewUnique(), commandName);
        }
        /// <summary>
        /// Associate a constant CommandID with a constant CommandBag instance.
        /// </summary>
        /// <param name="commandId"></param>
        /// <returns></returns>
        private FluentCommandMetadata RegisterConstantCommand(CommandID commandId)
        {
            // Constant commands are registered without the app, unlike dynamic ones, which pass
            // this app to the service.
            return CommandService.Default.RegisterConstantCommand(commandId);
        }
        /// <summary>
        /// Associate a constant CommandID with a constant CommandBag instance and register the command name.
        /// </summary>
        /// <param name="commandId"></param>
        /// <param name="commandName"></param>
        /// <returns></returns>
        private FluentCommandMetadata RegisterConstantCommand(CommandID commandId, string commandName)
        {
            return CommandService.Default.RegisterConstantCommand(commandId, commandName);
        }
        /// <summary>
        /// Associate a constant CommandID with a dynamic CommandBag instance.
        /// </summary>
        /// <returns></returns>
        protected FluentCommandMetadata RegisterDynamicCommand()
        {
            return this.RegisterDynamicCommand(CommandID.NewUnique());
        }
        /// <summary>
        /// Associate a constant CommandID with a dynamic CommandBag instance and register the command name.
        /// </summary>
        /// <param name="commandName"></param>
        /// <returns></returns>
        protected FluentCommandMetadata RegisterDynamicCommand(string commandName)
        {
            return this.RegisterDynamicCommand(CommandID.NewUnique(), commandName);
        }
        /// <summary>
        /// Associate a constant CommandID with a dynamic CommandBag instance.
        /// </summary>
        /// <param name="commandId"></param>
        /// <returns></returns>
        private FluentCommandMetadata RegisterDynamicCommand(CommandID commandId)
        {
            // The app is passed so the service can tie the dynamic command to this app.
            return CommandService.Default.RegisterDynamicCommand(this, commandId);
        }
        /// <summary>
        /// Associate a constant CommandID with a dynamic CommandBag instance and register the command name.
        /// </summary>
        /// <param name="commandId"></param>
        /// <param name="commandName"></param>
        /// <returns></returns>
        private FluentCommandMetadata RegisterDynamicCommand(CommandID commandId, string commandName)
        {
            return CommandService.Default.RegisterDynamicCommand(this, commandId, commandName);
        }
    }
}
