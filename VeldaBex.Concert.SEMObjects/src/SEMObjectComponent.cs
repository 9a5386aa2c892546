/*
 * Defines an abstract base that lets domain objects act as ComponentModel components, with cloning
 * through reflection, property access by name, a Disposed event and a validation service taken
 * from the site. Assigning IComponent.Site runs OnSiteChanged, which asks the new site for
 * ISEMObjectSyntaxValidation and keeps it for SyntaxValidation. Cloning creates a blank instance
 * of the runtime type, and the subclass's CopyTo then fills it. Dispose raises Disposed through a
 * handler list that is created on first use.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Reflection;

namespace VeldaBex.Concert.SEMObjects
{
    [Serializable]
    public abstract partial class SEMObjectComponent : IComponent, ICloneable
    {
        /// <summary>
        /// An empty Type array makes GetConstructor select the public parameterless constructor.
        /// </summary>
        internal static Type[] EmptyConstructorArgument = new Type[] { };
        private static readonly object sync = new object();
        /// <summary>
        /// Serves as the shared key for the Disposed handler, while each instance keeps its own
        /// handler list.
        /// </summary>
        private static readonly object DisposedEvent = new object();

        /// <summary>
        /// This is written only by OnSiteChanged and stays null until a site supplies the service.
        /// </summary>
        private ISEMObjectSyntaxValidation syntaxValidation;
        private ISite site;
        private EventHandlerList events;

        /// <summary>
        /// Gets/Sets the owner of this component.
        /// </summary>
        public SEMObjectComponent Owner { get; set; }

        protected abstract void UpdateObject(string propertyName, object propertyValue);

        protected abstract SEMObjectComponent CopyTo(SEMObjectComponent toObject, bool deepCopy);

        public virtual ISEMObjectSyntaxValidation SyntaxValidation { get { return this.syntaxValidation; } }

        /// <summary>
        /// Get the fast cached setter method for the given property.
        /// </summary>
        public Action<object, object> GetPropertySetter(string propertyName)
        {
            return this.GetFastPropertySetter(propertyName);
        }

        /// <summary>
        /// Get the fast cached getter method for the given property.
        /// </summary>
        public Func<object, object> GetPropertyGetter(string propertyName)
        {
            return this.GetFastPropertyGetter(propertyName);
        }

        /// <summary>
        /// Gets the specified property value using reflection.
        /// </summary>
        public object GetPropertyValue(string propertyName)
        {
            var getter = this.GetPropertyGetter(propertyName);
            // The getter is called with this instance as its target.
            return getter(this);
        }

        /// <summary>
        /// Sets the specified property value using reflection.
        /// </summary>
        public void SetPropertyValue(string propertyName, object value)
        {
            var setter = this.GetPropertySetter(propertyName);
            setter(this, value);
        }

        /// <summary>
        /// Returns null when there is no site or when the site does not provide T, and the cast
        /// throws if the site returns an object of another type.
        /// </summary>
        protected virtual T GetService<T>() where T : class
        {
            T returnObject = null;

            if (this.site != null)
                returnObject = (T)this.site.GetService(typeof(T));

            return returnObject;
        }

        /// <summary>
        /// SEMObjectComponent will use these fields to enforce and validate input.
        /// </summary>
        protected virtual void OnSiteChanged()
        {
            // If the site is set to null, the previously obtained validation object is left in
            // place.
            if (this.site != null)
                this.syntaxValidation = this.GetService<ISEMObjectSyntaxValidation>();
        }

        public virtual string GetPropertyName(string property)
        {
            return property;
        }

        /// <summary>
        /// The runtime type needs a public parameterless constructor; otherwise cInfo is null and
        /// the Invoke call fails.
        /// </summary>
        internal virtual SEMObjectComponent InternalClone(bool deepClone)
        {
            Type t = this.GetType();
            ConstructorInfo cInfo = t.GetConstructor(EmptyConstructorArgument);
            SEMObjectComponent newObject = (SEMObjectComponent)cInfo.Invoke(new object[] { });
            return this.CopyTo(newObject, deepClone);
        }

        object ICloneable.Clone()
        {
            // CopyTo is given deepCopy false here.
            return this.InternalClone(false);
        }

        [Browsable(false)]
        public event EventHandler Disposed
        {
            add { this.Events.AddHandler(DisposedEvent, value); }
            remove { this.Events.RemoveHandler(DisposedEvent, value); }
        }

        private EventHandlerList Events
        {
            // The list is created only when a handler is added or Dispose runs.
            get { return this.events ?? (this.events = new EventHandlerList()); }
        }

        [Browsable(false), XmlIgnore]
        ISite IComponent.Site
        {
            get { return this.site; }
            set
            {
                // The site is stored first so that GetService, called from OnSiteChanged, reads
                // the new value.
                this.site = value;
                this.OnSiteChanged();
            }
        }

        /// <summary>
        /// Intrinsically disposable
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The handlers are called with this instance as the sender, and each call to
                // Dispose raises the event again.
                EventHandler eh = (EventHandler)Events[DisposedEvent];
                if (eh != null)
                    eh(this, EventArgs.Empty);
            }
        }
    }
}
