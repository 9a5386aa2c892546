using System;
using System.Drawing;
using System.Windows.Forms;

namespace VeldaBex.Concert.Core
{
    /// <summary>
    /// Provide basic implementation for all custom content so you can directly override the pre-defined method to implement the content.
    /// </summary>
    public abstract class CustomContent : AppBase, ICustomContent
    {
        #region Private Fields

        private object lockMe = new object();
        private bool loaded;
        private Control control;
        private bool isActivated;
        private string description = "";
        private string title;
        private Image smallImage;
        private Image largeImage;

        #endregion

        #region IContent Members

        /// <summary>
        /// Event raise when activated.
        /// </summary>
        public event EventHandler Activated;
        /// <summary>
        /// Event raise when inactivated.
        /// </summary>
        public event EventHandler Inactivated;
        /// <summary>
        /// Event raise when load the content.
        /// </summary>
        public event EventHandler Load;
        /// <summary>
        /// Event raise when propertyies changed.
        /// </summary>
        public event EventHandler<AppPropertyChangedEventArgs> PropertyChanged;
        /// <summary>
        /// Initialize content when start.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnStart(EventArgs e)
        {
            // Commands are registered before Started fires, so Started handlers can already find
            // this content's commands.
            this.RegisterCommands();
            base.OnStart(e);
        }
        /// <summary>
        /// Create a control first
        /// </summary>
        private void InitializeControl()
        {
            // CreateControl must not return null; the next line sets Dock on it.
            this.control = this.CreateControl();
            this.control.Dock = DockStyle.Fill;
            // Binders are added after the control exists, because they attach commands to it.
            this.AddBinders();
        }
        /// <summary>
        /// Trigger when load the control.
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnLoad(EventArgs e)
        {
            if (this.Load != null)
                this.Load(this, e);
        }
        /// <summary>
        /// Raise the activated event.
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnActivated(EventArgs e)
        {
            if (this.Activated != null)
                this.Activated(this, e);
        }
        /// <summary>
        /// Raise the inactivated event.
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnInactivated(EventArgs e)
        {
            if (this.Inactivated != null)
                this.Inactivated(this, e);
        }
        /// <summary>
        /// Raise the Properties Changed event.
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnPropertyChanged(AppPropertyChangedEventArgs e)
        {
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, e);
        }
        /// <summary>
        /// execute the custom content loading event, and create the content.
        /// </summary>
        private void RunLoadOnce()
        {
            // Double-checked locking: the first check skips the lock once loaded, and the second
            // check stops two threads from both building the control.
            if (!this.loaded)
            {
                lock (this.lockMe)
                {
                    if (!this.loaded)
                    {
                        // The control is built before Load fires, so Load handlers can use
                        // ContentControl.
                        this.InitializeControl();
                        this.OnLoad(EventArgs.Empty);
                        // loaded is set only after Load returns, so if InitializeControl or Load
                        // throws, the next activation tries again.
                        this.loaded = true;
                    }
                }
            }
        }
        /// <summary>
        /// Active the content.
        /// </summary>
        public void Activate()
        {
            if (!this.isActivated)
            {
                // The first activation builds the control, so the control is null until then;
                // Inactivate relies on that order because it can only run after an Activate.
                this.RunLoadOnce();
                this.control.Visible = true;
                this.isActivated = true;
                this.OnActivated(EventArgs.Empty);
            }
        }
        /// <summary>
        /// Call the lambda function then active when the content is activiated.
        /// </summary>
        public void Activate(Action<ICustomContent> OnActivateContent)
        {
            // Same steps as Activate(), with the callback run after the control is shown and
            // before the Activated event.
            if (!this.isActivated)
            {
                this.RunLoadOnce();
                this.control.Visible = true;
                this.isActivated = true;
                if (OnActivateContent != null)
                    OnActivateContent(this);
                this.OnActivated(EventArgs.Empty);
            }
        }
        /// <summary>
        /// Inactivate the content.
        /// </summary>
        public void Inactivate()
        {
            if (this.isActivated)
            {
                this.control.Visible = false;
                this.isActivated = false;
                this.OnInactivated(EventArgs.Empty);
            }
        }
        /// <summary>
        /// Return the content's control instance.
        /// </summary>
        public Control ContentControl
        {
            get { return this.control; }
        }
        /// <summary>
        /// Indicate the content is activated or not.
        /// </summary>
        public bool IsActivated
        {
            get { return this.isActivated; }
        }
        /// <summary>
        /// Indicate the content is loaded or not.
        /// </summary>
        public bool ContentLoaded
        {
            get { return this.loaded; }
        }
        /// <summary>
        /// Title for the content
        /// </summary>
        public string Title
        {
            // An empty or null title falls back to the runtime type name; a subclass named
            // SalesContent shows "SalesContent".
            get { return string.IsNullOrEmpty(this.title) ? this.GetType().Name : this.title; }
            set
            {
                // Setting the same string again raises no PropertyChanged.
                if (this.title != value)
                {
                    this.title = value;
                    this.OnPropertyChanged(new AppPropertyChangedEventArgs(AppProperty.Title, this.title));
                }
            }
        }
        /// <summary>
        /// Description for the content
        /// </summary>
        public string Description
        {
            get { return this.description; }
            set
            {
                if (this.description != value)
                {
                    this.description = value;
                    this.OnPropertyChanged(new AppPropertyChangedEventArgs(AppProperty.Description, this.description));
                }
            }
        }
        public Image SmallImage
        {
            get { return smallImage; }
            set
            {
                // Images are compared by reference, so a new Image with the same pixels still
                // raises PropertyChanged.
                if (this.smallImage != value)
                {
                    this.smallImage = value;
                    this.OnPropertyChanged(new AppPropertyChangedEventArgs(AppProperty.SmallImage, this.smallImage));
                }
            }
        }
        public Image LargeImage
        {
            get { return largeImage; }
            set
            {
                if (this.largeImage != value)
                {
                    this.largeImage = value;
                    this.OnPropertyChanged(new AppPropertyChangedEventArgs(AppProperty.LargeImage, this.largeImage));
                }
            }
        }
        /// <summary>
        /// Create the custom content control.
        /// </summary>
        /// <returns></returns>
        protected abstract Control CreateControl();
        /// <summary>
        /// Initialize the custom content commands.
        /// </summary>
        protected abstract void RegisterCommands();
        /// <summary>
        /// Add binders to the custom content command.
        /// </summary>
        protected abstract void AddBinders();
        #endregion
    }
    /// <summary>
    /// Strong typed custom content class with default implementation.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public abstract class CustomContent<T> : CustomContent where T : Control, new()
    {
        /// <summary>
        /// Create the control for the content.
        /// </summary>
        /// <returns></returns>
        protected override Control CreateControl()
        {
            // The new() constraint lets the content build its control with no factory code.
            return new T();
        }
        /// <summary>
        /// The instance of the custom content.
        /// </summary>
        public T ContentInstance
        {
            // The cast returns null before the first activation, because the control does not
            // exist until then.
            get { return (T)this.ContentControl; }
        }
    }
}
