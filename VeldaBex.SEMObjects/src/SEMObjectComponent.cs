/*
 * Provides the component plumbing that SEM objects are built on: an owner link, a site from which
 * the change and syntax-validation services are obtained, a Disposed event and reflection-based
 * cloning. Property setters wrap their assignment in a PropertyChanger. Constructing it starts a
 * batch on the change service and sends the changing notification, and disposing it finishes the
 * batch and sends the changed notification. ChangeServiceDisabler hides the change service for the
 * lifetime of a using block, and during that time every notification path sees a null service. The
 * static helpers look up property descriptors under one shared lock, so setting a property by name
 * still goes through its setter and the change notifications it sends.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Xml.Serialization;

namespace VeldaBex.SEMObjects
{
    /// <summary>
    /// Signals too many recent changes, carrying only a message. Nothing shown here throws it.
    /// </summary>
    public class TooManyRecentChangesException : Exception
    {
        public TooManyRecentChangesException(string message)
            : base(message)
        { }
    }
    /// <summary>
    /// Provide the basic implementation of IComponent interface
    /// </summary>
    /// <remarks>
    /// The SEMObjectComponet holds the functional methods that a class needs to 
    /// be a IComponent. SEMObject classes extend from this class instead the Component class
    /// so that they don't explicitly implement IComponent interface.
    /// 
    /// The class also extends IDisposable interface. Some thread must call Dispose method
    /// to clean up unmanaged resource this object hold
    /// </remarks>
    public abstract class SEMObjectComponent : IComponent, IDisposable, ICloneable
    {
        #region Other Properies
        /// <summary>
        /// The parent component. SEMObjectBase exposes it as Parent and resolves it lazily when it
        /// is null.
        /// </summary>
        public SEMObjectComponent Owner
        {
            get;
            set;
        }
        #endregion

        #region Utility Functions
        /// <summary>
        /// Shared empty array, used both as the signature for finding the parameterless constructor
        /// and as its argument list.
        /// </summary>
        internal static Type[] EmptyConstructorArgument = new Type[0];
        /// <summary>
        /// One process-wide lock that serializes all TypeDescriptor property lookups made through
        /// GetPropertyThreadSafe.
        /// </summary>
        private static object sync = new object();

        /// <summary>
        /// Returns null when the runtime type has no property with that name.
        /// </summary>
        public static PropertyDescriptor
            GetPropertyThreadSafe(object component, string propertyName)
        {
            PropertyDescriptor pdesc;
            lock (sync)
            {
                pdesc = TypeDescriptor.GetProperties(component.GetType())[propertyName];
            }
            return pdesc;
        }

        /// <summary>
        /// Unknown property names are silently ignored. Known ones are set through the property's
        /// own setter, so its changer and notifications run as they would for a direct assignment.
        /// </summary>
        public static void ChangeComponentProperty(string propertyName,
            object component, object propertyValue)
        {
            PropertyDescriptor property = GetPropertyThreadSafe(component, propertyName);
            if (property != null)
            {
                property.SetValue(component, propertyValue);
            }
        }

        #endregion

        #region Change Controlling Facility

        protected abstract void UpdateObject(string propertyName, object propertyValue);

        protected class ChangeServiceDisabler : IDisposable
        {
            private SEMObjectComponent owningObject;
            private ISEMObjectChangeService changeService;

            /// <summary>
            /// Saves the current change service and clears the field, so ChangeService returns null
            /// until Dispose restores it. Nested disablers must be disposed in reverse order: the
            /// inner one saved null, so it restores null, and the outer one then restores the real
            /// service.
            /// </summary>
            public ChangeServiceDisabler(SEMObjectComponent owningObj)
            {
                owningObject = owningObj;
                changeService = owningObject.changeService;
                owningObject.changeService = null;
            }

            void IDisposable.Dispose()
            {
                owningObject.changeService = changeService;
            }
        }

        protected class PropertyChanger : IDisposable
        {
            protected SEMObjectComponent owingObject;
            protected string propertyName;
            private object oldValue;
            protected object newValue;

            /// <summary>
            /// The constructor starts the change at once, so the instance must be disposed exactly
            /// once to finish it. StartPropertyChange is virtual and runs before a derived
            /// constructor body.
            /// </summary>
            public PropertyChanger(SEMObjectComponent owingObject,
                string propertyName, object oldValue, object newValue)
            {
                this.owingObject = owingObject;
                this.propertyName = propertyName;
                this.oldValue = oldValue;
                this.newValue = newValue;
                this.StartPropertyChange();
            }

            protected virtual void StartPropertyChange()
            {
                // Start and End each check the change service themselves. If it is disabled or
                // replaced in between, the batch start and finish may not pair up.
                if (owingObject.ChangeService != null)
                {
                    owingObject.ChangeService.StartBatchUpdate();
                    owingObject.OnPropertyChanging(propertyName, oldValue, newValue);
                }
            }

            protected virtual void EndPropertyChange()
            {
                if (owingObject.ChangeService != null)
                {
                    owingObject.ChangeService.FinishBatchUpdate();
                    // GetExceptionPointers is zero when no exception is being handled. If the
                    // assignment inside the using block threw, the batch is still finished but no
                    // changed notification is sent.
                    if (System.Runtime.InteropServices.Marshal.GetExceptionPointers() ==
                        IntPtr.Zero)
                    {
                        owingObject.OnPropertyChanged(propertyName, oldValue, newValue);
                    }

                }
            }

            void IDisposable.Dispose()
            {
                this.EndPropertyChange();
            }
        }

        private ISEMObjectChangeService changeService;
        private ISEMObjectSyntaxValidation syntaxValidation;

        public virtual ISEMObjectChangeService ChangeService
        {
            get
            {
                return changeService;
            }
        }

        public virtual ISEMObjectSyntaxValidation SyntaxValidation
        {
            get
            {
                return syntaxValidation;
            }
        }

        /// <summary>
        /// Callers pass the old value as the property argument. Derived classes override this to
        /// supply their own changer.
        /// </summary>
        protected virtual IDisposable GetPropertyChanger(string propertyName,
            object property, object newValue)
        {
            return new PropertyChanger(this, propertyName, property, newValue);
        }

        protected virtual void OnPropertyChanging(string propertyName,
            object oldValue, object newValue)
        {
            // Notifies only when a change service exists and is not disabled. A null property name
            // is sent with a null descriptor, meaning a change not tied to one property.
            if ((this.ChangeService != null) && (!this.ChangeService.ChangeDisabled))
            {
                PropertyDescriptor descriptor = null;
                if (propertyName != null)
                {
                    descriptor = GetPropertyThreadSafe(this, propertyName);
                }
                ChangeService.OnComponentChanging(this, descriptor);
            }
        }

        /// <summary>
        /// Updates the change service that a property has changed on this SEMObject.
        /// </summary>
        /// <param name="propertyName">The property that has changed.</param>
        /// <param name="oldValue">The previous value of the property.</param>
        /// <param name="newValue">The current value of the property.</param>
        /// This method should be overriden by inherted classes.
        protected virtual void OnPropertyChanged(string propertyName,
            object oldValue, object newValue)
        {
            if ((this.ChangeService != null) && (!this.ChangeService.ChangeDisabled))
            {
                PropertyDescriptor descriptor = null;
                if (propertyName != null)
                {
                    descriptor = GetPropertyThreadSafe(this, propertyName);
                }
                this.ChangeService.OnComponentChanged(this, descriptor, oldValue, newValue);
            }
        }

        #endregion

        #region IContainer Implementation

        /// <summary>
        /// Returns null when the component has no site. It throws InvalidCastException if the site
        /// returns an object of another type.
        /// </summary>
        protected virtual T GetService<T>() where T : class
        {
            T serviceObj = default(T);
            if (this.site != null)
            {
                serviceObj = (T)this.site.GetService(typeof(T));

            }
            return (T)serviceObj;
        }

        protected virtual void OnSiteChanged()
        {
            // When the site is cleared, the previously obtained services are kept rather than
            // reset.
            if (this.site != null)
            {
                changeService = GetService<ISEMObjectChangeService>();
                syntaxValidation = GetService<ISEMObjectSyntaxValidation>();
            }

        }

        #endregion 

        #region  Name Property

        /// <summary>
        /// map a human-readable property name to a internal property name. The Name Property (Display Name)
        /// and internal property name may differ. this function accepts a property name as parameter, 
        /// and it return the corresponding internal property name
        /// </summary>
        /// <param name="property"></param>
        /// <returns></returns>
        public virtual string GetPropertyName(string property)
        {
            // By default the internal name is the name passed in; derived classes may map it
            // differently.
            return property;
        }
        #endregion

        /// <summary>
        /// Notice: please wrap the returned SEMObject with "using" keyword. 
        /// After you finish, please call Dispose().
        /// </summary>
        /// <returns></returns>
        public virtual IDisposable GetChangeServiceDisabler()
        {
            // The returned object restores the change service only when it is disposed. Until
            // then, no change notifications are sent from this object.
            return new ChangeServiceDisabler(this);
        }
        #region Copying
        protected abstract SEMObjectComponent CopyTo(SEMObjectComponent toObject, bool deepCopy);

        /// <summary>
        /// Requires a public parameterless constructor on the runtime type. Without one,
        /// GetConstructor returns null and the Invoke call throws NullReferenceException. The new
        /// object is filled by the derived CopyTo.
        /// </summary>
        internal virtual SEMObjectComponent InternalClone(bool deepClone)
        {
            // Use reflection to get a constructor for the 
            //create a new object of the same type
            Type t = GetType();
            System.Reflection.ConstructorInfo constrInfo = t.GetConstructor(EmptyConstructorArgument);
            SEMObjectComponent newObject = (SEMObjectComponent)constrInfo.Invoke(EmptyConstructorArgument);

            return CopyTo(newObject, deepClone);
        }
        #endregion


        #region ICloneable Members
        object ICloneable.Clone()
        {
            // The ICloneable path always makes a shallow clone.
            return InternalClone(false);
        }

        #endregion


        #region IComponent Implementation
        /// <summary>
        /// Key under which Disposed handlers are stored in the lazily created EventHandlerList.
        /// </summary>
        private static readonly object DisposedEvent = new object();
        private EventHandlerList events;
        private ISite site;
        [Browsable(false)]
        public event EventHandler Disposed
        {
            add { Events.AddHandler(DisposedEvent, value); }
            remove { Events.RemoveHandler(DisposedEvent, value); }
        }
        private EventHandlerList Events
        {
            get
            {
                if (events == null)
                {
                    events = new EventHandlerList();
                }
                return events;
            }
        }
        [Browsable(false), XmlIgnore()]
        ISite IComponent.Site
        {
            get
            {
                return site;
            }
            // Every assignment, including null, runs OnSiteChanged, so the services are re-read
            // whenever the site changes.
            set
            {
                site = value;
                OnSiteChanged();
            }
        }
        #endregion

        #region IDisposable Implementation
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Raises Disposed only on an explicit Dispose call; the finalizer path passes false and
        /// does nothing here.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                EventHandler handler = (EventHandler)Events[DisposedEvent];
                if (handler != null)
                {
                    handler(this, EventArgs.Empty);
                }
            }
        }
        #endregion
    }
}
