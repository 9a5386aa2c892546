/*
 * Holds the fixed state of one registered command: app identity, its CommandID, display values in
 * a dictionary, the enabled, checked and visibility flags packed into one int, the handler, trace
 * fields and per-binder settings. Visibility is derived from two inputs. The requested Visible
 * value is ANDed with Permissive, and Permissive is true only when the current advertiser's
 * functional permissions contain Permission. A change of Permission, of the current advertiser
 * (through the SecurityService event) or of Visible reruns that derivation. Setters raise
 * PropertyChanged only on a real change, and Execute runs the handler inline or on a ThreadWorker.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Collections.Specialized;
using System.Linq;
using System.Drawing;
using VeldaBex.Concert.Core.Trace;
using VeldaBex.Threading;
using VeldaBex.Concert.Security;

namespace VeldaBex.Concert.Core.Command
{
    /// <summary>
    /// A command instance. This class preserved the FIXED data for this command. 
    /// If any data changed at runtime, please try to use 'ActivityManager' instead even the data exists in this class. 
    /// </summary>
    public class CommandBag
    {
        #region Privie Const Fields

        /// <summary>
        /// Text, Tooltip, Description and both images are stored in the properties dictionary
        /// through SetProperty, while Enabled, Checked and Visible are reported from SetStatus; the
        /// same names identify the property in PropertyChanged.
        /// </summary>
        public enum PropertyEnum { Text, Tooltip, Description, SmallImage, LargeImage, Enabled, Checked, Visible, Key, Group }

        /// <summary>
        /// These are bit masks within status; the 0x10 bit is the one the Visible getter reads and
        /// RefreshSecurity writes.
        /// </summary>
        private const int INVISIBLE = (int)0x10;
        private const int ENABLED = (int)0x01;
        private const int CHECKED = (int)0x02;

        #endregion

        #region Internal Constructors

        internal CommandBag(Guid appId, string appName, CommandID commandId)
        {
            this.appId = appId;
            // A null or empty app name is stored as UNKNOWN.
            this.appName = string.IsNullOrEmpty(appName) ? "UNKNOWN" : appName;
            this.commandId = commandId;
            this.properties = new HybridDictionary();
            // Binder names ignore case, so binding under "Ribbon" and then "ribbon" writes one
            // entry.
            this.bindingSettings = new Dictionary<string, BindingSettings>(StringComparer.InvariantCultureIgnoreCase);
            // A new command starts Enabled and unchecked; its visible bit is set or cleared by
            // RefreshSecurity after the permission check.
            this.status = ENABLED;
            // Order matters: RecalcPermissive refreshes visibility only if Permissive flips from
            // its initial true, so the explicit RefreshSecurity call is what sets the visible bit
            // for a permitted command; without it, such a command would report Visible as false.
            this.RecalcPermissive();
            this.RefreshSecurity();
            SecurityService.Default.CurrentAdvertiserChanged += new EventHandler(SecurityService_CurrentAdvertiserChanged);
        }

        /// <summary>
        /// Only Permissive is recalculated here; visibility follows through OnPermissiveChanged
        /// when the result flips.
        /// </summary>
        void SecurityService_CurrentAdvertiserChanged(object sender, EventArgs e)
        {
            this.RecalcPermissive();
            
        }


        #endregion
        #region Privaie Fields
        /// <summary>
        /// Bit field of ENABLED, CHECKED and INVISIBLE; for example 0x13 means enabled, checked and
        /// the visible bit set.
        /// </summary>
        private int status;
        /// <summary>
        /// Holds the Text, Tooltip, Description and image values keyed by PropertyEnum; a key that
        /// was never set reads back as null.
        /// </summary>
        private HybridDictionary properties;
        private Dictionary<string, BindingSettings> bindingSettings;
        #endregion

        #region Public Permission Properites and Events

        /// <summary>
        /// Until it is assigned, this holds the enum's default zero value, and that is the value
        /// the constructor's permission check uses.
        /// </summary>
        private AdvertiserFunctionalPermission permission;
        [Description("Indicates the permission of the command.")]
        [DefaultValue(typeof(AdvertiserFunctionalPermission), "Common")]
        [Category("Behavior")]
        public AdvertiserFunctionalPermission Permission
        {
            get { return this.permission; }
            set
            {
                // Only defined enum members are accepted and any other numeric value throws;
                // assigning the current value raises nothing.
                if (Enum.IsDefined(typeof(AdvertiserFunctionalPermission), value))
                {
                    if (this.permission != value)
                    {
                        this.permission = value;
                        this.OnPermissionChanged(EventArgs.Empty);
                    }
                }
                else
                {
                    throw new InvalidEnumArgumentException("Permission", (int)value, typeof(AdvertiserFunctionalPermission));
                }
            }
        }

        private static readonly object EventPermissionChanged = new object();
        private EventHandler eh_PermissionChanged;

        [Description("Event raised when the Permission property is changed.")]
        [Category("Property Changed")]
        public event EventHandler PermissionChanged
        {
            add
            {
                // Add and remove are serialized on a static lock object, so every CommandBag
                // instance shares this one lock.
                lock (EventPermissionChanged)
                {
                    this.eh_PermissionChanged += value;
                }
            }
            remove
            {
                lock (EventPermissionChanged)
                {
                    this.eh_PermissionChanged -= value;
                }
            }
        }

        protected virtual void OnPermissionChanged(EventArgs e)
        {
            // Permissive is recomputed before subscribers run, so PermissionChanged handlers
            // already see the new Permissive, and if it flipped, PermissiveChanged has already
            // fired.
            RecalcPermissive();
            // The delegate is copied to a local so that a concurrent remove cannot null it between
            // the check and the call.
            EventHandler onChanged = this.eh_PermissionChanged;
            if (onChanged != null)
            {
                onChanged(this, e);
            }
        }

        #endregion
        #region Public Permissive Properites and Events

        private static readonly object EventPermissiveChanged = new object();
        private EventHandler eh_PermissiveChanged;

        /// <summary>
        /// Starts true, so the constructor's first RecalcPermissive raises PermissiveChanged only
        /// when the command turns out to be not permitted.
        /// </summary>
        private bool permissive = true;
        [Description("Indicates the current command is permissive.")]
        [DefaultValue(true)]
        [Category("Behavior")]
        public bool Permissive
        {
            get
            {
                return this.permissive;
            }
            // The setter is private because Permissive is only derived by RecalcPermissive and is
            // never assigned from outside.
            private set
            {
                if (this.permissive != value)
                {
                    this.permissive = value;
                    this.OnPermissiveChanged(EventArgs.Empty);
                }
            }
        }

        [Category("Property Changed")]
        [Description("Event raised when the Permissive property is changed.")]
        public event EventHandler PermissiveChanged
        {
            add
            {
                lock (EventPermissiveChanged)
                {
                    // PermissiveChanged subscribers are kept in their own delegate.
                    this.eh_PermissiveChanged += value;
                }
            }
            remove
            {
                lock (EventPermissiveChanged)
                {
                    this.eh_PermissiveChanged -= value;
                }
            }
        }

        protected virtual void OnPermissiveChanged(EventArgs e)
        {
            // Visibility is refreshed before PermissiveChanged subscribers run, so they read the
            // updated Visible.
            RefreshSecurity();
            EventHandler onChanged = this.eh_PermissiveChanged;
            if (onChanged != null)
            {
                onChanged(this, e);
            }
        }

        #endregion

        #region Private Permission and Permissive Methods

        private void RecalcPermissive()
        {
            // True only when the current advertiser's permission collection contains this
            // command's Permission; a command needing a permission the advertiser lacks becomes
            // non-permissive and therefore hidden.
            this.Permissive = SecurityService.Default.GetCurrentAdvertiserFunctionalPermissions().Contains(this.Permission);
        }

        private void RefreshSecurity()
        {
            // Effective visibility is the requested visibility AND Permissive: with Visible=true
            // and Permissive=false the bit is cleared and the getter returns false, while the
            // requested value is kept for when permission returns.
            this.SetStatus(CommandBag.PropertyEnum.Visible, INVISIBLE, visible && this.Permissive);
        }

        #endregion

        #region Public PropertyChanged Event

        public event EventHandler<CommandBagPropertyChangedEventArgs> PropertyChanged;

        #endregion
        #region Public Common Properites and Events

        private Guid appId;
        /// <summary>
        /// Gets the ID of the app which registered current command.
        /// </summary>
        public Guid AppId
        {
            get { return this.appId; }
        }
        private string appName;
        /// <summary>
        /// Gets the name of the app which registered current command.
        /// </summary>
        public string AppName
        {
            get { return this.appName; }
        }
        private CommandID commandId;
        /// <summary>
        /// Gets the ID of current command.
        /// </summary>
        public CommandID CommandID
        {
            get { return this.commandId; }
        }

        public string Text
        {
            get
            {
                // Unset text reads as an empty string rather than null; Tooltip and Description
                // behave the same way.
                return (string)(this.GetProperty(PropertyEnum.Text) ?? string.Empty);
            }
            set
            {
                this.SetProperty(PropertyEnum.Text, value);
            }
        }

        public string Tooltip
        {
            get
            {
                return (string)(this.GetProperty(PropertyEnum.Tooltip) ?? string.Empty);
            }
            set
            {
                this.SetProperty(PropertyEnum.Tooltip, value);
            }
        }

        public string Description
        {
            get
            {
                return (string)(this.GetProperty(PropertyEnum.Description) ?? string.Empty);
            }
            set
            {
                this.SetProperty(PropertyEnum.Description, value);
            }
        }

        public Image SmallImage
        {
            get { return this.GetProperty(PropertyEnum.SmallImage) as Image; }
            set
            {
                this.SetProperty(PropertyEnum.SmallImage, value);
            }
        }

        public Image LargeImage
        {
            get { return this.GetProperty(PropertyEnum.LargeImage) as Image; }
            set
            {
                this.SetProperty(PropertyEnum.LargeImage, value);
            }
        }

        /// <summary>
        /// Enabled and Checked write their bits directly; unlike Visible, they are not combined
        /// with Permissive.
        /// </summary>
        public bool Enabled
        {
            get { return (this.status & ENABLED) != 0; }
            set
            {
                SetStatus(PropertyEnum.Enabled, ENABLED, value);
            }
        }

        /// <summary>
        /// The visibility the caller asked for; the status bit that the getter reads is this value
        /// combined with Permissive.
        /// </summary>
        private bool visible = true;
        /// <summary>
        /// Fixed visible and not dynamic for performance concern
        /// </summary>
        public bool Visible
        {
            get { return (this.status & INVISIBLE) != 0; }
            set
            {
                if (this.visible != value)
                {
                    this.visible = value;
                }
                // Runs even when the requested value is unchanged, so any assignment to Visible
                // also reapplies the current Permissive.
                RefreshSecurity();
            }
        }

        public bool Checked
        {
            get { return (this.status & CHECKED) != 0; }
            set
            {
                SetStatus(PropertyEnum.Checked, CHECKED, value);
            }
        }

        /// <summary>
        /// Invoked by Execute; while it is null, Execute does nothing at all, not even tracing.
        /// </summary>
        private EventHandler handler;

        public EventHandler Handler
        {
            get { return this.handler; }
            set { this.handler = value; }
        }


        private bool async;
        public bool Async
        {
            get { return this.async; }
            set { this.async = value; }
        }
        #endregion

        #region UsageTracking
        public bool Trackable
        {
            get
            {
                return !string.IsNullOrEmpty(this.TraceCategory)
                && !string.IsNullOrEmpty(this.TraceItem)
                && !string.IsNullOrEmpty(this.TraceAction);
            }
        }
        public string TraceCategory { get; set; }
        public string TraceItem { get; set; }
        public string TraceAction { get; set; }
        /// <summary>
        /// Returns null unless category, item and action are all non-empty, otherwise joins them
        /// and the caller with dots; for example Menu, Report, Open and a null caller give
        /// Menu.Report.Open.UNKNOWN.
        /// </summary>
        internal string GetTraceInfo(string caller)
        {
            if (!this.Trackable) return null;
            if (string.IsNullOrEmpty(caller)) caller = "UNKNOWN";
            return this.TraceCategory + '.' + this.TraceItem + '.' + this.TraceAction + '.' + caller;
        }
        #endregion
        public object Tag { get; set; }

        #region Public Binding Methods

        public Dictionary<string, BindingSettings> BindingSettings
        {
            get { return this.bindingSettings; }
        }

        public void Bind(string binderName, BindingSettings settings)
        {
            // Replaces any settings already bound under the same name, compared without case,
            // instead of throwing.
            this.bindingSettings[binderName] = settings;
        }

        #endregion

        #region Public Execute Methods
        public void Execute(object sender, EventArgs e)
        {
            // No trace message is passed, so this overload never records usage.
            this.Execute(sender, e, null);
        }
        public void Execute(object sender, EventArgs e, string traceMessage)
        {
            if (this.handler != null)
            {
                // Usage is traced before the handler runs, and only when a message is given.
                if (!string.IsNullOrEmpty(traceMessage)) UsageTrackingService.Default.TraceCommand(traceMessage);
                if (this.async)
                {
                    // In async mode Execute returns without waiting; the completion callback
                    // rethrows any error that the worker reports.
                    ThreadWorker.Start(() => this.handler(sender, e), (completed) =>
                    {
                        if (completed.Error != null)
                            throw completed.Error;
                    });
                }
                else
                {
                    this.handler(sender, e);
                }
            }
        }
        #endregion
        private string GetStringProperty(string key)
        {
            object value = this.properties[key];
            if (value == null) return string.Empty;
            else return (string)value;
        }

        /// <summary>
        /// Fast Efficient Get
        /// </summary>
        /// <param name="property"></param>
        /// <returns></returns>
        private object GetProperty(PropertyEnum property)
        {
            return this.properties[property];
        }

        /// <summary>
        /// Fast Efficient Set
        /// </summary>
        /// <param name="property"></param>
        /// <param name="value"></param>
        public void SetProperty(PropertyEnum property, object value)
        {
            object oldValue = GetProperty(property);
            // Values are compared by reference, so a different object with equal content still
            // counts as a change; a change raises PropertyChanged with the new and the previous
            // value.
            if (oldValue != value)
            {
                this.properties[property] = value;
                OnPropertyChanged(property, value, oldValue);
            }
        }

        private void SetStatus(PropertyEnum property, int mask, bool value)
        {
            // Example: with status 0x01, setting Checked=true gives 0x03 and raises (Checked,
            // true, false); setting Checked=true again leaves 0x03 and raises nothing.
            int newStatus = this.status;
            if (value)
                newStatus |= mask;
            else
                newStatus &= ~mask;
            if (newStatus != this.status)
            {
                this.status = newStatus;
                // The old value is taken as the opposite of the new one, which holds because the
                // event is raised only when the bit actually flipped.
                this.OnPropertyChanged(property, value, !value);
            }
        }

        private void OnPropertyChanged(PropertyEnum property, object value, object oldValue)
        {
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new CommandBagPropertyChangedEventArgs(property, value, oldValue));
        }

        public override string ToString()
        {
            // The result is APPID:<guid> followed by a bar-prefixed tag for each status test
            // below.
            string result = "APPID:" + this.appId.ToString();
            if ((status & ENABLED) != 0) result += "|Enabled";
            if ((status & CHECKED) != 0) result += "|Checked";
            if ((status & INVISIBLE) == 0) result += "|Visible";
            return result;
        }
    }

    public class BindingSettings
    {
        /// <summary>
        /// By default the binding uses the Click event, an empty group and an Index of
        /// int.MaxValue.
        /// </summary>
        public BindingSettings() :
            this("Click", string.Empty, int.MaxValue)
        { }

        public BindingSettings(string eventName, string group, int index)
        {
            this.EventName = eventName;
            this.Index = index;
            this.Group = group;
        }
        public int Index { get; private set; }
        public string EventName { get; private set; }
        public string Group { get; private set; }
    }
}
