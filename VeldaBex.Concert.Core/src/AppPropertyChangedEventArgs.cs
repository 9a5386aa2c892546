using System;

namespace VeldaBex.Concert.Core
{
    /// <summary>
    /// Represents <see cref="IApp.PropertyChanged"/> event arguments.
    /// </summary>
    public class AppPropertyChangedEventArgs : EventArgs
    {
        public AppPropertyChangedEventArgs(AppProperty property, object value)
        {
            this.Property = property;
            this.Value = value;
        }

        /// <summary>
        /// Gets the application property.
        /// </summary>
        public AppProperty Property { get; private set; }

        /// <summary>
        /// Gets the property value.
        /// </summary>
        public object Value { get; private set; }
    }
}
