/*
 * Connects trigger objects to an owning ObjectHandler. When Mapping lists a trigger under a
 * handler type, the matching trigger event is subscribed, and each raised event is forwarded to
 * the owner's Execute method for that operation, with the trigger as source. Mapping calls OnAdd
 * and OnRemove once per single flag and skips duplicates, so a trigger listed under Query and
 * Update holds exactly two subscriptions from this class. Dispose unsubscribes every listed
 * trigger but leaves the lists filled, so items stay listed with no subscriptions.
 */
using System;
using System.Collections.Generic;
using VeldaBex.Concert.SEMObjects;

namespace VeldaBex.Concert.Handlers
{
    /// <summary>
    /// Respresents hanld connector mapping handler.
    /// </summary>
    public class HandleTriggerMapping<T, TCondition> : Mapping<IHandleTrigger<T, TCondition>>, IDisposable
        where T : SEMObjectBase
        where TCondition : class
    {
        /// <summary>
        /// Receives every forwarded event; set once in the constructor and never null after it.
        /// </summary>
        private ObjectHandler<T, TCondition> owner;

        public HandleTriggerMapping(ObjectHandler<T, TCondition> owner)
        {
            if (owner == null)
            {
                throw new ArgumentNullException("owner");
            }

            this.owner = owner;
        }

        /// <summary>
        /// Called when [add].
        /// </summary>
        /// <param name="handlerType">Type of the handler.</param>
        /// <param name="item">The item.</param>
        protected override void OnAdd(HandlerType handlerType, IHandleTrigger<T, TCondition> item)
        {
            AttachEvents(handlerType, item);
        }

        /// <summary>
        /// Called when [remove].
        /// </summary>
        /// <param name="handlerType">Type of the handler.</param>
        /// <param name="item">The item.</param>
        protected override void OnRemove(HandlerType handlerType, IHandleTrigger<T, TCondition> item)
        {
            DetachEvents(handlerType, item);
        }

        private void OnHandleTriggerQuery(object sender, QueryEventArgs<TCondition> e)
        {
            // sender is cast with as, so a raiser that is not an IHandleTrigger<T, TCondition>
            // reaches the owner as null; the event args object is passed along as well as its
            // Condition.
            owner.ExecuteQuery(sender as IHandleTrigger<T, TCondition>, e.Condition, e);
        }

        private void OnHandleTriggerCreate(object sender, CreateEventArgs<T> e)
        {
            owner.ExecuteCreate(sender as IHandleTrigger<T, TCondition>, e.Item);
        }

        private void OnHandleTriggerUpdate(object sender, UpdateEventArgs<T> e)
        {
            // The change is forwarded unaltered: the items, the property name and value, and the
            // batch flag.
            owner.ExecuteUpdate(sender as IHandleTrigger<T, TCondition>, e.UpdateItems, e.PropertyName, e.PropertyValue, e.IsBatch);
        }

        private void OnHandleTriggerDelete(object sender, DeleteEventArgs<T> e)
        {
            owner.ExecuteDelete(sender as IHandleTrigger<T, TCondition>, e.DeleteItems);
        }

        private void OnHandleTriggerSelect(object sender, SelectEventArgs<T> e)
        {
            owner.ExecuteSelect(sender as IHandleTrigger<T, TCondition>, e.SelectedItems);
        }

        private void AttachEvents(HandlerType handlerType, IHandleTrigger<T, TCondition> item)
        {
            // Each test checks one flag bit. Mapping passes a single flag here, while ClearEvents
            // passes All to reach all five events at once.
            if ((handlerType & HandlerType.Query) == HandlerType.Query)
            {
                item.Query += new EventHandler<QueryEventArgs<TCondition>>(OnHandleTriggerQuery);
            }

            if ((handlerType & HandlerType.Create) == HandlerType.Create)
            {
                item.Create += new EventHandler<CreateEventArgs<T>>(OnHandleTriggerCreate);
            }

            if ((handlerType & HandlerType.Update) == HandlerType.Update)
            {
                item.Update += new EventHandler<UpdateEventArgs<T>>(OnHandleTriggerUpdate);
            }

            if ((handlerType & HandlerType.Delete) == HandlerType.Delete)
            {
                item.Delete += new EventHandler<DeleteEventArgs<T>>(OnHandleTriggerDelete);
            }

            if ((handlerType & HandlerType.Select) == HandlerType.Select)
            {
                item.Select += new EventHandler<SelectEventArgs<T>>(OnHandleTriggerSelect);
            }
        }

        private void DetachEvents(HandlerType handlerType, IHandleTrigger<T, TCondition> item)
        {
            if ((handlerType & HandlerType.Query) == HandlerType.Query)
            {
                // Removal builds a fresh delegate, which still matches the one added in
                // AttachEvents because delegate equality compares the target instance and method,
                // not the delegate object.
                item.Query -= new EventHandler<QueryEventArgs<TCondition>>(OnHandleTriggerQuery);
            }

            if ((handlerType & HandlerType.Create) == HandlerType.Create)
            {
                item.Create -= new EventHandler<CreateEventArgs<T>>(OnHandleTriggerCreate);
            }

            if ((handlerType & HandlerType.Update) == HandlerType.Update)
            {
                item.Update -= new EventHandler<UpdateEventArgs<T>>(OnHandleTriggerUpdate);
            }

            if ((handlerType & HandlerType.Delete) == HandlerType.Delete)
            {
                item.Delete -= new EventHandler<DeleteEventArgs<T>>(OnHandleTriggerDelete);
            }

            if ((handlerType & HandlerType.Select) == HandlerType.Select)
            {
                item.Select -= new EventHandler<SelectEventArgs<T>>(OnHandleTriggerSelect);
            }
        }

        private void ClearEvents()
        {
            // Detaches with All rather than with the list's own type. An item listed under several
            // types is visited once per type, and each visit issues removals for all five events.
            foreach (KeyValuePair<HandlerType, Collection<IHandleTrigger<T, TCondition>>> mapping in InnerHandlerMap)
            {
                foreach (IHandleTrigger<T, TCondition> item in mapping.Value)
                {
                    DetachEvents(HandlerType.All, item);
                }
            }
        }

        /// <summary>
        /// Only unsubscribes: it neither clears the mapping nor releases the owner, and calling it
        /// twice repeats the removals.
        /// </summary>
        public void Dispose()
        {
            ClearEvents();
        }

    }
}
