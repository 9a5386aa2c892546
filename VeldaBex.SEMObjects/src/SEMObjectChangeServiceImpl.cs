/*
 * Raises component add, remove, rename and change notifications for both the SEM-specific
 * multi-object events and the standard IComponentChangeService events. Every On* method checks
 * that a handler is attached and that notifications are not suppressed on the calling thread, then
 * hands the delegate to InvokeDelegate. That helper marshals each handler onto its own thread when
 * the handler's target implements ISynchronizeInvoke. Suppression and batch state are nesting
 * counters kept per thread in two dictionaries. Callers therefore pair BeginUpdate with EndUpdate
 * and StartBatchUpdate with FinishBatchUpdate on the same thread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Collections;
using System.Linq;
using System.Threading;

using VeldaBex.Concert.SEMObjects;

namespace VeldaBex.SEMObjects
{
    /// <summary>
    /// provides a notification service that notifies objects when changes are being made to objects
    /// which are accessed from different threads.
    /// </summary>
    public sealed class SEMObjectChangeServiceImpl : ISEMObjectChangeService, IComponentChangeService
    {
        #region Fields

        //The events that the ChangeService provides

        /// <summary>
        /// occurs when components have been added to a container
        /// </summary>
        private ComponentsEventHandler componentsAdded;

        /// <summary>
        /// occurs when components are being added to a container.
        /// </summary>
        private ComponentsEventHandler componentsAdding;

        /// <summary>
        /// occurs when components have been removed from a Container
        /// </summary>
        private ComponentsEventHandler componentsRemoved;

        /// <summary>
        /// occurs when components are being removed from a Container
        /// </summary>
        private ComponentsEventHandler componentsRemoving;

        /// <summary>
        /// occurs when components have properties that are changing
        /// </summary>
        private ComponentsChangeEventHandler componentsChanging;

        /// <summary>
        /// occurs when components have changed properties.
        /// </summary>
        private ComponentsChangeEventHandler componentsChanged;
        private ComponentEventHandler componentAdded;

        private ComponentEventHandler componentAdding;
        private ComponentEventHandler componentRemoved;
        private ComponentEventHandler componentRemoving;
        private ComponentRenameEventHandler componentRename;
        private ComponentChangedEventHandler componentChanged;
        private ComponentChangingEventHandler componentChanging;
        /// <summary>
        /// Maps each thread to how deeply it has nested BeginUpdate calls. A thread with no entry
        /// counts as zero, and entries are removed on reaching zero, so only threads currently
        /// inside an update are kept.
        /// </summary>
        private Dictionary<Thread, int> updateCountLookup = new Dictionary<Thread, int>();
        /// <summary>
        /// Holds the same kind of per-thread nesting count as updateCountLookup, but for batch
        /// edits; it is read only by IsBatchEdit and does not suppress events.
        /// </summary>
        private Dictionary<Thread, int> batchUpdateCountLookup = new Dictionary<Thread, int>();

        #endregion

        #region Construction

        public SEMObjectChangeServiceImpl() { }

        #endregion

        #region Methods

        /// <summary>
        /// Calls each handler in the invocation list separately, so each one can be routed to its
        /// own target's thread. The handlers run in order, and an exception from one stops the rest
        /// from running.
        /// </summary>
        private static void InvokeDelegate(Delegate method, params object[] args)
        {
            if (method == null) return;
            foreach (Delegate single in method.GetInvocationList())
            {
                // Static handlers have a null Target and instance handlers on plain objects fail
                // this cast; both fall through to a direct call on the raising thread.
                ISynchronizeInvoke iSync = single.Target as ISynchronizeInvoke;
                if (iSync != null)
                {
                    if (iSync.InvokeRequired)
                    {
                        // ISynchronizeInvoke.Invoke runs the handler on the target's owning thread
                        // and blocks the raising thread until it returns.
                        iSync.Invoke(single, args);
                    }
                    else
                    {
                        // DynamicInvoke wraps any exception the handler throws in a
                        // TargetInvocationException.
                        single.DynamicInvoke(args);
                    }
                }
                else
                {
                    single.DynamicInvoke(args);
                }
            }
        }

        /// <summary>
        /// Increments are made under a lock on the dictionary itself, so threads changing their own
        /// counters at the same time do not corrupt the shared dictionary.
        /// </summary>
        private static void IncrementUpdateCount(IDictionary<Thread, int> countLookup)
        {
            lock (countLookup)
            {
                int count = 0;

                // TryGetValue sets count to 0 when the thread has no entry, so the first call
                // stores 1.
                countLookup.TryGetValue(Thread.CurrentThread, out count);
                countLookup[Thread.CurrentThread] = count + 1;
            }
        }

        /// <summary>
        /// Undoes one IncrementUpdateCount for the current thread. Entries are removed instead of
        /// stored as zero, which keeps finished threads out of the dictionary.
        /// </summary>
        private static void DecrementUpdateCount(IDictionary<Thread, int> countLookup)
        {
            lock (countLookup)
            {
                int count = 0;

                // An unmatched decrement on a thread with no entry is silently ignored, so the
                // count can never go negative.
                if (countLookup.TryGetValue(Thread.CurrentThread, out count))
                {
                    // For example, after two increments the first decrement stores 1 and the
                    // second removes the entry, which makes ChangeDisabled false again.
                    if (count > 1)
                        countLookup[Thread.CurrentThread] = count - 1;
                    else
                        countLookup.Remove(Thread.CurrentThread);
                }
            }
        }

        /// <summary>
        /// Only IsBatchEdit reads this counter. Starting a batch does not by itself stop any On*
        /// method from raising its event.
        /// </summary>
        public void StartBatchUpdate()
        {
            IncrementUpdateCount(batchUpdateCountLookup);
        }

        public void FinishBatchUpdate()
        {
            DecrementUpdateCount(batchUpdateCountLookup);
        }

        /// <summary>
        /// While the current thread's count is above zero, every On* method on that thread returns
        /// without raising anything, and events raised from other threads are not affected. The
        /// notifications skipped in the meantime are not replayed by EndUpdate.
        /// </summary>
        public void BeginUpdate()
        {
            IncrementUpdateCount(updateCountLookup);
        }

        public void EndUpdate()
        {
            DecrementUpdateCount(updateCountLookup);
        }

        #endregion

        #region Properties

        /// <summary>
        /// determine if change notifications are suppressed on the current thread
        /// </summary>
        public bool ChangeDisabled
        {
            // Reads under the same lock the increment and decrement use, keyed to the calling
            // thread. The same instance can therefore report true on one thread and false on
            // another.
            get
            {
                lock (updateCountLookup)
                {
                    int count = 0;

                    updateCountLookup.TryGetValue(Thread.CurrentThread, out count);

                    return (count > 0);
                }
            }
        }

        /// <summary>
        /// determine if a batch update is in progress on the current thread
        /// </summary>
        public bool IsBatchEdit
        {
            // Returns true on the current thread between StartBatchUpdate and the matching
            // FinishBatchUpdate, counting nested calls.
            get {
                lock (batchUpdateCountLookup)
                {
                    int count = 0;
                    batchUpdateCountLookup.TryGetValue(Thread.CurrentThread, out count);

                    return (count > 0);
                }
            }
        }

        #endregion

        #region ISEMObjectChangeService Implementation

        #region Events

        /// <summary>
        /// The event accessors only combine and remove delegates on the backing fields; raising
        /// goes through the On* methods.
        /// </summary>
        public event ComponentsEventHandler ComponentsAdded
        {
            add { componentsAdded += value; }
            remove { componentsAdded -= value; }
        }
        public event ComponentsEventHandler ComponentsAdding
        {
            add { componentsAdding += value; }
            remove { componentsAdding -= value; }
        }
        public event ComponentsChangeEventHandler ComponentsChanged
        {
            add { componentsChanged += value; }
            remove { componentsChanged -= value; }
        }
        public event ComponentsChangeEventHandler ComponentsChanging
        {
            add { componentsChanging += value; }
            remove { componentsChanging -= value; }
        }
        public event ComponentsEventHandler ComponentsRemoved
        {
            add { componentsRemoved += value; }
            remove { componentsRemoved -= value; }
        }
        public event ComponentsEventHandler ComponentsRemoving
        {
            add { componentsRemoving += value; }
            remove { componentsRemoving -= value; }
        }

        #endregion

        #region Methods: Add/Remove

        /// <summary>
        /// Each On* method in both interface sections follows the same pattern: the handler must be
        /// non-null and the calling thread must not be inside BeginUpdate. The service itself is
        /// passed as sender along with a new event-args object.
        /// </summary>
        public void OnComponentsAdded(IEnumerable components)
        {
            if (componentsAdded != null && !ChangeDisabled)
                InvokeDelegate(componentsAdded, this, new ComponentsEventArgs(components));
        }
        public void OnComponentsAdding(IEnumerable components)
        {
            if (componentsAdding != null && !ChangeDisabled)
                InvokeDelegate(componentsAdding, this, new ComponentsEventArgs(components));
        }
        public void OnComponentsRemoved(IEnumerable components)
        {
            if (componentsRemoved != null && !ChangeDisabled)
                InvokeDelegate(componentsRemoved, this, new ComponentsEventArgs(components));
        }
        public void OnComponentsRemoving(IEnumerable components)
        {
            if (componentsRemoving != null && !ChangeDisabled)
                InvokeDelegate(componentsRemoving, this, new ComponentsEventArgs(components));
        }

        #endregion

        #region Method: OnComponentsChanged

        /// <summary>
        /// The member descriptor travels to handlers unchanged; a null member is passed through
        /// without checks.
        /// </summary>
        public void OnComponentsChanging(IEnumerable components, MemberDescriptor member)
        {
            if (componentsChanging != null && !ChangeDisabled)
                InvokeDelegate(componentsChanging, this, new ComponentsChangeEventArgs(components, member));
        }
        public void OnComponentsChanged(IEnumerable components, MemberDescriptor member, object newValue)
        {
            if (componentsChanged != null && !ChangeDisabled)
                InvokeDelegate(componentsChanged, this, new ComponentsChangeEventArgs(components, member, newValue));
        }

        #endregion

        #region Method: OnComponentsChangedDelta

        /// <summary>
        /// Carries a relative change factor instead of a new value; raises the same
        /// ComponentsChanged event.
        /// </summary>
        public void OnComponentsChangedDelta(IEnumerable components, MemberDescriptor member, double changeFactor)
        {
            // The double goes to the ComponentsChangeEventArgs constructor in place of a new
            // value, and it is delivered through the same ComponentsChanged handlers as an
            // ordinary change, with no separate event.
            if (componentsChanged != null && !ChangeDisabled)
                InvokeDelegate(componentsChanged, this, new ComponentsChangeEventArgs(components, member, changeFactor));
        }

        #endregion

        #region Method: OnComponentsChangedValues

        /// <summary>
        /// This overload takes a set of new values. An argument whose static type is IEnumerable
        /// binds here, not to the object overload, because C# picks the more specific parameter
        /// type.
        /// </summary>
        public void OnComponentsChanged(IEnumerable components, MemberDescriptor member, IEnumerable newValues)
        {
            if (componentsChanged != null && !ChangeDisabled)
                InvokeDelegate(componentsChanged, this, new ComponentsChangeEventArgs(components, member, newValues));
        }

        #endregion

        #endregion

        #region IComponentChangeService Implementation

        #region Events

        public event ComponentEventHandler ComponentAdded
        {
            add { componentAdded += value; }
            remove { componentAdded -= value; }
        }
        public event ComponentEventHandler ComponentAdding
        {
            add { componentAdding += value; }
            remove { componentAdding -= value; }
        }
        public event ComponentChangedEventHandler ComponentChanged
        {
            add { componentChanged += value; }
            remove { componentChanged -= value; }
        }
        public event ComponentChangingEventHandler ComponentChanging
        {
            add { componentChanging += value; }
            remove { componentChanging -= value; }
        }
        public event ComponentEventHandler ComponentRemoved
        {
            add { componentRemoved += value; }
            remove { componentRemoved -= value; }
        }
        public event ComponentEventHandler ComponentRemoving
        {
            add { componentRemoving += value; }
            remove { componentRemoving -= value; }
        }
        public event ComponentRenameEventHandler ComponentRename
        {
            add { componentRename += value; }
            remove { componentRename -= value; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// From here on the single-component IComponentChangeService notifications are raised under
        /// the same suppression rule and through the same thread-marshalling helper.
        /// </summary>
        public void OnComponentChanged(object component, MemberDescriptor member, object oldValue, object newValue)
        {
            if (componentChanged != null && !ChangeDisabled)
                InvokeDelegate(componentChanged, this, new ComponentChangedEventArgs(component, member, oldValue, newValue));
        }
        public void OnComponentChanging(object component, MemberDescriptor member)
        {
            if (componentChanging != null && !ChangeDisabled)
                InvokeDelegate(componentChanging, this, new ComponentChangingEventArgs(component, member));
        }
        public void OnComponentAdded(IComponent component)
        {
            if (componentAdded != null && !ChangeDisabled)
                InvokeDelegate(componentAdded, this, new ComponentEventArgs(component));
        }
        public void OnComponentAdding(IComponent component)
        {
            if (componentAdding != null && !ChangeDisabled)
                InvokeDelegate(componentAdding, this, new ComponentEventArgs(component));
        }
        /// <summary>
        /// The rename event carries both names as given; equal or null names are passed on without
        /// checks.
        /// </summary>
        public void OnComponentRename(IComponent component, string oldName, string newName)
        {
            if (componentRename != null && !ChangeDisabled)
                InvokeDelegate(componentRename, this, new ComponentRenameEventArgs(component, oldName, newName));
        }
        public void OnComponentRemoved(IComponent component)
        {
            if (componentRemoved != null && !ChangeDisabled)
                InvokeDelegate(componentRemoved, this, new ComponentEventArgs(component));
        }
        public void OnComponentRemoving(IComponent component)
        {
            if (componentRemoving != null && !ChangeDisabled)
                InvokeDelegate(componentRemoving, this, new ComponentEventArgs(component));
        }

        #endregion

        #endregion
    }
}
