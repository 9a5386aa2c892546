// Members of the older object model (VeldaBex.SEMObjects) that its callers (VeldaBex.PhoenixManagementObjects, VeldaBex.SEMObjectManagement) still use: the
// change service notifications around property assignments, and the locked property lookup.
namespace VeldaBex.Concert.SEMObjects
{
    using System;
    using System.ComponentModel;

    public abstract partial class SEMObjectComponent
    {
        /// <summary>
        /// Wraps a single property assignment. The constructor opens a batch and raises "changing",
        /// and Dispose closes the batch and raises "changed". Use it only in a using block so the
        /// end step always runs.
        /// </summary>
        protected class PropertyChanger : IDisposable
        {
            protected SEMObjectComponent owingObject;
            protected string propertyName;
            private object oldValue;
            protected object newValue;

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
                    // A non-zero pointer means Dispose is running while an exception unwinds the
                    // using block; then "changed" is not raised, but the batch is still closed.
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

        /// <summary>
        /// TypeDescriptor lookups are serialized through one static lock shared by every component.
        /// Returns null when the type has no property with that name.
        /// </summary>
        public static PropertyDescriptor GetPropertyThreadSafe(object component, string propertyName)
        {
            PropertyDescriptor pdesc;
            lock (sync)
            {
                pdesc = TypeDescriptor.GetProperties(component.GetType())[propertyName];
            }
            return pdesc;
        }

        /// <summary>
        /// The change service of the site, or null when the component has no site or the site
        /// offers none.
        /// </summary>
        public virtual ISEMObjectChangeService ChangeService
        {
            get { return this.GetService<ISEMObjectChangeService>(); }
        }

        /// <summary>
        /// Factory for the using-block changer. Subclasses override it to return their own changer
        /// type.
        /// </summary>
        protected virtual IDisposable GetPropertyChanger(string propertyName,
            object property, object newValue)
        {
            return new PropertyChanger(this, propertyName, property, newValue);
        }

        protected virtual void OnPropertyChanging(string propertyName,
            object oldValue, object newValue)
        {
            ISEMObjectChangeService changeService = this.ChangeService;
            if ((changeService != null) && (!changeService.ChangeDisabled))
            {
                PropertyDescriptor descriptor = null;
                if (propertyName != null)
                {
                    descriptor = GetPropertyThreadSafe(this, propertyName);
                }
                changeService.OnComponentChanging(this, descriptor);
            }
        }

        protected virtual void OnPropertyChanged(string propertyName,
            object oldValue, object newValue)
        {
            ISEMObjectChangeService changeService = this.ChangeService;
            if ((changeService != null) && (!changeService.ChangeDisabled))
            {
                PropertyDescriptor descriptor = null;
                if (propertyName != null)
                {
                    descriptor = GetPropertyThreadSafe(this, propertyName);
                }
                changeService.OnComponentChanged(this, descriptor, oldValue, newValue);
            }
        }
    }
}
