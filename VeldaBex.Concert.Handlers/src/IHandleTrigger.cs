using System;

namespace VeldaBex.Concert.Handlers
{
    /// <summary>
    /// Represnets connector event.
    /// </summary>
    public interface IHandleTrigger<T> where T:class 
    {
        /// <summary>
        /// Creates the <see cref="VeldaBex.Concert.Handlers.IHandleTrigger"/> event.
        /// </summary>
        event EventHandler<CreateEventArgs<T>> Create;
        /// <summary>
        /// Updates the <see cref="VeldaBex.Concert.Handlers.IHandleTrigger"/> event.
        /// </summary>
        event EventHandler<UpdateEventArgs<T>> Update;
        /// <summary>
        /// Deletes the <see cref="VeldaBex.Concert.Handlers.IHandleTrigger"/> event.
        /// </summary>
        event EventHandler<DeleteEventArgs<T>> Delete;
        /// <summary>
        /// Selects the <see cref="VeldaBex.Concert.Handlers.IHandleTrigger"/> event.
        /// </summary>
        event EventHandler<SelectEventArgs<T>> Select;
    }

    /// <summary>
    /// Represents a handle connector with query event type.
    /// </summary>
    public interface IHandleTrigger<T, TCondition> : IHandleTrigger<T> where T : class
        where TCondition : class
    {
        /// <summary>
        /// Queries the <see cref="VeldaBex.Concert.Handlers.IHandleTrigger"/> event.
        /// </summary>
        event EventHandler<QueryEventArgs<TCondition>> Query;
    }
}
