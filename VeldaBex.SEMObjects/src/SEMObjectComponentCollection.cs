/*
 * Provides an abstract base for lazily loaded lists of SEMObjectComponent items. It raises change
 * events and sets each added item's Owner to the collection's Parent. Subclasses supply
 * LoadElements, which fills internalList on first access, and Clone(bool). Single-item changes
 * raise CollectionChanging before and CollectionChanged after the list is modified, while AddRange
 * raises the batch pair instead. Handlers live in a lazily created EventHandlerList. BeginUpdate
 * and EndUpdate toggle one flag that silences every event while the list still changes.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace VeldaBex.SEMObjects
{
    /// <summary>
    /// This is the signature of the batch events, which AddRange raises once with the whole
    /// snapshot of added items.
    /// </summary>
    public delegate void CollectionBatchChangeEventHandler(object sender, CollectionBatchChangeEventArgs e);

    public abstract class SEMObjectComponentCollection<T> : ICloneable, ISEMObjectComponentList<T> where T : SEMObjectComponent
    {
        #region Constructor

        public SEMObjectComponentCollection()
            : this(null)
        {
        }

        public SEMObjectComponentCollection(SEMObjectComponent parent)
        {
            this.Parent = parent;
        }

        #endregion // Constructor

        #region Protected Properites

        /// <summary>
        /// This field stays null until LoadElements assigns it. EnsureInternalList tests exactly
        /// this null, so setting it back to null makes the next access reload.
        /// </summary>
        protected List<T> internalList;

        /// <summary>
        /// Every IList and ICollection member reads through this property, so the first call of any
        /// of them triggers loading.
        /// </summary>
        protected virtual IList<T> InternalList
        {
            get
            {
                EnsureInternalList();
                return internalList;
            }
        }

        /// <summary>
        /// When true, both Fire methods drop every event, but the list changes still happen.
        /// Nothing replays the missed events when the flag turns false again.
        /// </summary>
        protected virtual bool UpdateNotificationDisabled
        {
            get;
            set;
        }

        #endregion // Public Properties

        #region Public Methods

        /// <summary>
        /// This method reads the field directly after EnsureInternalList, so an override of
        /// InternalList is not consulted here. List.ToArray returns a new array.
        /// </summary>
        public virtual T[] ToArray()
        {
            EnsureInternalList();
            return internalList.ToArray();
        }

        #endregion // Public Properties        

        #region Protected Methods

        /// <summary>
        /// An implementation must assign internalList, because EnsureInternalList and ToArray use
        /// the field right after this call. It runs under lock(this).
        /// </summary>
        protected abstract void LoadElements();

        protected virtual void EnsureInternalList()
        {
            // The unlocked test skips the lock once the list is loaded. The second test inside the
            // lock stops two threads that both saw null from loading twice.
            if (internalList == null)
            {
                lock (this)
                {
                    if (internalList == null)
                    {
                        LoadElements();
                    }
                }
            }
        }

        /// <summary>
        /// Returns null when there is no Parent or the Parent has no Site. The direct cast throws
        /// InvalidCastException if the site hands back an object that is not an S.
        /// </summary>
        protected virtual S GetService<S>() where S : class
        {
            S retval = default(S);
            IComponent Comp = this.Parent;
            if (Comp != null && Comp.Site != null)
            {
                retval = (S)Comp.Site.GetService(typeof(S));
            }
            return retval;
        }

        public abstract SEMObjectComponentCollection<T> Clone(bool deepClone);

        /// <summary>
        /// This is a shallow clone, and ICloneable.Clone also ends up here.
        /// </summary>
        public virtual SEMObjectComponentCollection<T> Clone()
        {
            return Clone(false);
        }

        public virtual SEMObjectComponentCollection<T> CopyTo(SEMObjectComponentCollection<T> toList)
        {
            return CopyTo(toList, false);
        }

        /// <summary>
        /// Each element is cloned with InternalClone(deepCopy) and added through toList.Add, so
        /// toList loads its list and raises its own per-item change events. The method returns
        /// toList for chaining.
        /// </summary>
        public virtual SEMObjectComponentCollection<T> CopyTo(SEMObjectComponentCollection<T> toList, bool deepCopy)
        {
            foreach (T semObject in this)
            {
                var clonedObject = (T)semObject.InternalClone(deepCopy);
                clonedObject.Owner = Parent;
                toList.Add(clonedObject);
            }
            return toList;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        public virtual void AddRange(IEnumerable<T> collection)
        {
            // A null input is ignored and raises no events.
            if (collection != null)
            {
                // This call is needed because the code below uses the internalList field directly
                // rather than the lazy property.
                EnsureInternalList();
                // Copying into a List means a lazy sequence is enumerated only once. The same
                // snapshot then reaches both batch events, the owner assignment and the append. No
                // per-item CollectionChanging or CollectionChanged events are raised.
                collection = new List<T>(collection);
                OnCollectionBatchChanging(new CollectionBatchChangeEventArgs(CollectionChangeAction.Add, collection));
                foreach (T item in collection)
                {
                    item.Owner = Parent;
                }
                internalList.AddRange(collection);
                OnCollectionBatchChanged(new CollectionBatchChangeEventArgs(CollectionChangeAction.Add, collection));
            }
        }

        /// <summary>
        /// Calls are not counted, so a single EndUpdate re-enables events no matter how many
        /// BeginUpdate calls came before.
        /// </summary>
        public virtual void BeginUpdate()
        {
            UpdateNotificationDisabled = true;
        }

        public virtual void EndUpdate()
        {
            UpdateNotificationDisabled = false;
        }

        /// <summary>
        /// This property is excluded from XML serialization. Add, Insert and AddRange copy it into
        /// each item's Owner, and GetService reaches services through its Site.
        /// </summary>
        [XmlIgnore]
        public SEMObjectComponent Parent
        {
            get;
            set;
        }

        #endregion // Public Methods

        #region IList<T> Members

        public int IndexOf(T item)
        {
            return InternalList.IndexOf(item);
        }

        public void Insert(int index, T item)
        {
            // CollectionChanging fires before the list is touched. An out-of-range index therefore
            // throws only after that event has been raised, and CollectionChanged handlers see the
            // item in place with its Owner set.
            var e = new CollectionChangeEventArgs(CollectionChangeAction.Add, item);
            OnCollectionChanging(e);
            InternalList.Insert(index, item);
            item.Owner = Parent;
            OnCollectionChanged(e);
        }

        public void RemoveAt(int index)
        {
            // The item is read first so both events can carry it. A bad index throws at this read,
            // before any event is raised.
            T item = InternalList[index];
            var e = new CollectionChangeEventArgs(CollectionChangeAction.Remove, item);
            OnCollectionChanging(e);
            InternalList.RemoveAt(index);
            OnCollectionChanged(e);
        }

        public T this[int index]
        {
            get
            {
                return InternalList[index];
            }
            set
            {
                // Replacing an element by index is not supported. Use RemoveAt followed by Insert,
                // which raise the normal events.
                throw new ApplicationException("The setter operation is not supported.");
            }
        }

        #endregion

        #region ICollection<T> Members

        public void Add(T item)
        {
            var e = new CollectionChangeEventArgs(CollectionChangeAction.Add, item);
            OnCollectionChanging(e);
            InternalList.Add(item);
            item.Owner = Parent;
            OnCollectionChanged(e);
        }

        public void Clear()
        {
            // Clearing is reported as a single Refresh action with a null element, rather than one
            // Remove event per item.
            var e = new CollectionChangeEventArgs(CollectionChangeAction.Refresh, null);
            OnCollectionChanging(e);
            InternalList.Clear();
            OnCollectionChanged(e);
        }

        public bool Contains(T item)
        {
            return InternalList.Contains(item);
        }

        public void CopyTo(T[] array, int arrayIndex)
        {
            // Elements are written from arrayIndex onward. If the array is too short, the write
            // past its end throws, and the elements copied before that remain in place.
            foreach (T element in this)
            {
                array[arrayIndex++] = element;
            }
        }

        public int Count
        {
            get { return InternalList.Count; }
        }

        public bool IsReadOnly
        {
            get { return InternalList.IsReadOnly; }
        }

        public bool Remove(T item)
        {
            // The lookup uses IndexOf, so Equals decides the match and only the first match is
            // removed. When the item is absent, the method returns false without raising events.
            int i = InternalList.IndexOf(item);
            if (i >= 0)
            {
                var e = new CollectionChangeEventArgs(CollectionChangeAction.Remove, item);
                OnCollectionChanging(e);
                InternalList.RemoveAt(i);
                OnCollectionChanged(e);
                return true;
            }

            return false;
        }

        #endregion // ICollection<T> Members

        #region IEnumerable<T> Members

        public virtual IEnumerator<T> GetEnumerator()
        {
            return InternalList.GetEnumerator();
        }

        #endregion // IEnumerable<T> Members

        #region IEnumerable Members

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        #endregion // IEnumerable Members

        #region Events & Handlers

        /// <summary>
        /// These static keys are shared by all instances, but each instance keeps its own
        /// EventHandlerList, so handlers belong to one collection.
        /// </summary>
        private static readonly object CollectionChangingEvent = new object();
        private static readonly object CollectionChangedEvent = new object();
        private static readonly object CollectionBatchChangingEvent = new object();
        private static readonly object CollectionBatchChangedEvent = new object();

        private EventHandlerList events;

        [Browsable(false)]
        public event CollectionChangeEventHandler CollectionChanging
        {
            add { Events.AddHandler(CollectionChangingEvent, value); }
            remove { Events.RemoveHandler(CollectionChangingEvent, value); }
        }

        [Browsable(false)]
        public event CollectionChangeEventHandler CollectionChanged
        {
            add { Events.AddHandler(CollectionChangedEvent, value); }
            remove { Events.RemoveHandler(CollectionChangedEvent, value); }
        }

        [Browsable(false)]
        public event CollectionBatchChangeEventHandler CollectionBatchChanging
        {
            add { Events.AddHandler(CollectionBatchChangingEvent, value); }
            remove { Events.RemoveHandler(CollectionBatchChangingEvent, value); }
        }

        [Browsable(false)]
        public event CollectionBatchChangeEventHandler CollectionBatchChanged
        {
            add { Events.AddHandler(CollectionBatchChangedEvent, value); }
            remove { Events.RemoveHandler(CollectionBatchChangedEvent, value); }
        }

        private EventHandlerList Events
        {
            get
            {
                // This uses the same double-checked creation under lock(this) as
                // EnsureInternalList, so concurrent first subscriptions share a single list.
                if (events == null)
                {
                    lock (this)
                    {
                        if (events == null)
                        {
                            events = new EventHandlerList();
                        }
                    }
                }

                return events;
            }
        }

        protected virtual void OnCollectionChanging(CollectionChangeEventArgs e)
        {
            FireCollectionChangeEvent(CollectionChangingEvent, e);
        }

        protected virtual void OnCollectionChanged(CollectionChangeEventArgs e)
        {
            FireCollectionChangeEvent(CollectionChangedEvent, e);
        }

        protected virtual void OnCollectionBatchChanging(CollectionBatchChangeEventArgs e)
        {
            FireCollectionBatchChangeEvent(CollectionBatchChangingEvent, e);
        }

        protected virtual void OnCollectionBatchChanged(CollectionBatchChangeEventArgs e)
        {
            FireCollectionBatchChangeEvent(CollectionBatchChangedEvent, e);
        }

        /// <summary>
        /// Central method to fire collection change event.
        /// </summary>
        /// <param name="eventId">Event key.</param>
        /// <param name="e">CollectionChangeEventArgs.</param>
        private void FireCollectionChangeEvent(object eventId, CollectionChangeEventArgs e)
        {
            if (!UpdateNotificationDisabled)
            {
                // The indexer returns null for a key that has no handler. Otherwise it returns the
                // delegate combined from every subscriber, which are invoked in subscription
                // order.
                var handler = (CollectionChangeEventHandler)Events[eventId];
                if (handler != null)
                {
                    handler(this, e);
                }
            }
        }

        private void FireCollectionBatchChangeEvent(object eventId, CollectionBatchChangeEventArgs e)
        {
            if (!UpdateNotificationDisabled)
            {
                var handler = (CollectionBatchChangeEventHandler)Events[eventId];
                if (handler != null)
                {
                    handler(this, e);
                }
            }
        }

        #endregion        
    }
}
