using System;
using System.ComponentModel;
using System.Reflection;

namespace VeldaBex.Concert.Security
{
    /// <summary>
    /// Provides data for the property changed event of an application user.
    /// </summary>
    public class ApplicationUserPropertyChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ApplicationUserPropertyChangedEventArgs"/> class.
        /// </summary>
        /// <param name="property">The property that changed.</param>
        /// <param name="value">The new value of the property.</param>
        /// <exception cref="InvalidEnumArgumentException">The property parameter is invalid.</exception>
        /// <exception cref="MissingMemberException">The user has no property with the specified name.</exception>
        public ApplicationUserPropertyChangedEventArgs(ApplicationUserProperties property, object value)
        {
            // Throws unless the enum member's name matches a property of ApplicationUser, because
            // the property is looked up by that name.
            if (!Enum.IsDefined(typeof(ApplicationUserProperties), property))
            {
                throw new InvalidEnumArgumentException("property", (int)property, typeof(ApplicationUserProperties));
            }

            PropertyInfo info = typeof(ApplicationUser).GetProperty(property.ToString());
            if (info == null)
            {
                throw new MissingMemberException("ApplicationUser", property.ToString());
            }

            this.Property = property;
            // Converts the value to the property's declared type. For SuperiorUser that only works
            // with null, since ApplicationUser does not implement IConvertible.
            this.Value = Convert.ChangeType(value, info.PropertyType);
        }

        /// <summary>
        /// Gets the property that changed.
        /// </summary>
        public ApplicationUserProperties Property { get; private set; }

        /// <summary>
        /// Gets the new value of the property.
        /// </summary>
        public object Value { get; private set; }
    }
}
