using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace VeldaBex.Concert.Core
{
    /// <summary>
    /// The base of navigator apps, built like CustomContent: commands are registered on start, and
    /// the control is created and the binders added once, on first use.
    /// </summary>
    public abstract class Navigator : AppBase, INavigator
    {
        private object lockMe = new object();
        private bool loaded;
        private bool isActivated;
        private bool visible = true;
        private Control control;
        private List<NavigatorItem> items;

        public event EventHandler Activated;
        public event EventHandler Inactivated;
        public event EventHandler Load;
        public event EventHandler VisibleChanged;

        protected override void OnStart(EventArgs e)
        {
            this.RegisterCommands();
            base.OnStart(e);
        }

        private void RunLoadOnce()
        {
            if (!this.loaded)
            {
                lock (this.lockMe)
                {
                    if (!this.loaded)
                    {
                        this.control = this.CreateControl();
                        this.AddBinders();
                        this.OnLoad(EventArgs.Empty);
                        this.loaded = true;
                    }
                }
            }
        }

        public void Activate()
        {
            if (!this.isActivated)
            {
                this.RunLoadOnce();
                this.isActivated = true;
                this.OnActivated(EventArgs.Empty);
            }
        }

        public void Inactivate()
        {
            if (this.isActivated)
            {
                this.isActivated = false;
                this.OnInactivated(EventArgs.Empty);
            }
        }

        public List<NavigatorItem> NavigatorItems
        {
            get
            {
                if (this.items == null)
                    this.items = this.CreateItems();
                return this.items;
            }
        }

        public Control NavigatorControl
        {
            get
            {
                this.RunLoadOnce();
                return this.control;
            }
        }

        public bool IsActivated
        {
            get { return this.isActivated; }
        }

        public bool NavigatorLoaded
        {
            get { return this.loaded; }
        }

        public virtual string Title
        {
            get { return this.GetType().Name; }
        }

        public virtual string Description
        {
            get { return string.Empty; }
        }

        public virtual Image SmallImage
        {
            get { return null; }
        }

        public virtual Image LargeImage
        {
            get { return null; }
        }

        public virtual bool Available
        {
            get { return true; }
        }

        public bool Visible
        {
            get { return this.visible; }
            set
            {
                if (this.visible != value)
                {
                    this.visible = value;
                    if (this.VisibleChanged != null)
                        this.VisibleChanged(this, EventArgs.Empty);
                }
            }
        }

        public abstract void Select(object targetObject);

        protected virtual void OnLoad(EventArgs e)
        {
            if (this.Load != null)
                this.Load(this, e);
        }

        protected virtual void OnActivated(EventArgs e)
        {
            if (this.Activated != null)
                this.Activated(this, e);
        }

        protected virtual void OnInactivated(EventArgs e)
        {
            if (this.Inactivated != null)
                this.Inactivated(this, e);
        }

        protected abstract List<NavigatorItem> CreateItems();
        protected abstract Control CreateControl();
        protected abstract void RegisterCommands();
        protected abstract void AddBinders();
    }

    /// <summary>
    /// A navigator shown as a button: the host runs its click instead of opening its group.
    /// </summary>
    public abstract class NavigatorButtonApp : Navigator
    {
        public abstract void PerformButtonClick();
    }
}
