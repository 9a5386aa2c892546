using System;

namespace VeldaBex.Concert.Core.Command
{
    /// <summary>
    /// The <see cref="CommandBag.PropertyChanged"/> event arguments.
    /// </summary>
    public class CommandBagPropertyChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Carries both the new and the previous value of the changed property.
        /// </summary>
        public CommandBagPropertyChangedEventArgs(CommandBag.PropertyEnum property, object value, object oldValue)
        {
            this.Property = property;
            this.Value = value;
            this.OldValue = oldValue;
        }

        /// <summary>
        /// Gets the <see cref="CommandBag.PropertyEnum"/>.
        /// </summary>
        public CommandBag.PropertyEnum Property { get; private set; }

        /// <summary>
        /// Gets the new property value.
        /// </summary>
        public object Value { get; private set; }

        /// <summary>
        /// Gets the old property value.
        /// </summary>
        public object OldValue { get; private set; }
    }
}
