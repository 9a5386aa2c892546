/*
 * Keeps a lazily loaded list of SEMObjectComponent items that belong to a Parent component and
 * raises change events around every edit. The first member that reads the list goes through
 * EnsureInternalList, which calls the derived LoadElements under a lock. Add, Insert, Remove,
 * RemoveAt and Clear raise a Changing event before the edit and a Changed event after it, and
 * AddRange raises the batch pair instead. Items added through Add, Insert or AddRange get Parent
 * as their Owner. BeginUpdate and EndUpdate switch all of these events off and on, and handlers
 * are stored in an EventHandlerList created on first use.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Xml.Serialization;

namespace VeldaBex.Concert.SEMObjects
{
    //Note: this class can be used as both "object list" and "object non-list"
    //even though it inherits from the latter class, it also supports all the interface members 
    //from List<T> that mainly used for list manipulation.

    //If this collection is use for non-list scenario, no items will be added into it 
    //then you need the EnsureInternalList/LoadElements method not to be invoked to ensure 
    //we don't want to load stuff when there is nothing anyway

    [Serializable]
    public abstract class SEMObjectComponentCollection<T> : ICloneable, ISEMObjectComponentList<T>
        where T : SEMObjectComponent
    {
        /// <summary>
        /// Null means not loaded yet, and EnsureInternalList reads that as the signal to call
        /// LoadElements.
        /// </summary>
        protected List<T> internalList;
        /// <summary>
        /// Members such as ToArray and AddRange use internalList directly right after
        /// EnsureInternalList, so LoadElements must leave it assigned.
        /// </summary>
        protected abstract void LoadElements();

        public abstract SEMObjectComponentCollection<T> Clone(bool deepClone);

        public SEMObjectComponentCollection()
            : this(null)
        {
        }

        /// <summary>
        /// Parent becomes the Owner of added items and is where GetService looks for a site.
        /// </summary>
        public SEMObjectComponentCollection(SEMObjectComponent parent)
        {
            this.Parent = parent;
        }

        /// <summary>
        /// Every IList and ICollection member reads through this property, so the first call to any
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
        /// This is a single flag, not a counter. A nested EndUpdate turns events back on at once,
        /// and while the flag is set all four events are skipped.
        /// </summary>
        protected virtual bool UpdateNotificationDisabled
        {
            get;
            set;
        }

        public virtual T[] ToArray()
        {
            EnsureInternalList();

            return internalList.ToArray();
        }

        /// <summary>
        /// Double-checked locking on the instance. The outer test avoids the lock once the list is
        /// loaded, and the inner test stops a thread that waited on the lock from loading a second
        /// time.
        /// </summary>
        protected virtual void EnsureInternalList()
        {
            if (this.internalList == null)
            {
                lock (this)
                {
                    if (this.internalList == null)
                    {
                        LoadElements();
                    }
                }
            }
        }

        /// <summary>
        /// Returns null unless Parent is an IComponent whose Site is set; otherwise the site's
        /// service provider is asked for S.
        /// </summary>
        protected virtual S GetService<S>() where S : class
        {
            S service = null;

            IComponent component = this.Parent as IComponent;

            if (component != null && component.Site != null)
            {
                service = (S)component.Site.GetService(typeof(S));
            }

            return service;
        }

        public virtual SEMObjectComponentCollection<T> Clone()
        {
            return Clone(false);
        }

        public virtual SEMObjectComponentCollection<T> CopyTo(SEMObjectComponentCollection<T> toList)
        {
            return CopyTo(toList, false);
        }

        /// <summary>
        /// Each element is cloned through InternalClone, shallow unless deepCopy is set, and
        /// appended to toList, which is returned. A null toList throws as soon as there is an
        /// element to add.
        /// </summary>
        public virtual SEMObjectComponentCollection<T> CopyTo(SEMObjectComponentCollection<T> toList, bool deepCopy)
        {
            foreach (SEMObjectComponent component in this)
            {
                T newElement = (T)component.InternalClone(deepCopy);

                newElement.Owner = Parent;

                // Add on toList raises toList's events and sets the clone's Owner to toList's
                // Parent.
                toList.Add(newElement);
            }

            return toList;
        }

        #region ICloneable Members

        /// <summary>
        /// The explicit interface member gives a shallow clone through Clone().
        /// </summary>
        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion

        /// <summary>
        /// A null collection is ignored with no events. The sequence is enumerated once into a
        /// list, so the items that get an owner are the items inserted.
        /// </summary>
        public virtual void AddRange(IEnumerable<T> collection)
        {
            if (collection != null)
            {
                EnsureInternalList();
                collection = new List<T>(collection);

                // Handlers of the batch-changing event see the copied items before their Owner is
                // set and before they are in the list.
                OnCollectionBatchChanging(new CollectionBatchChangeEventArgs(CollectionChangeAction.Add, collection));

                foreach (T item in collection)
                {
                    item.Owner = this.Parent;
                }

                // The list was already loaded above, so the field is used directly.
                internalList.AddRange(collection);

                OnCollectionBatchChanged(new CollectionBatchChangeEventArgs(CollectionChangeAction.Add, collection));
            }
        }

        public virtual void BeginUpdate()
        {
            UpdateNotificationDisabled = true;
        }

        public virtual void EndUpdate()
        {
            UpdateNotificationDisabled = false;
        }

        #region ISEMObjectComponentList<T> Members

        [XmlIgnore]
        public SEMObjectComponent Parent
        {
            get;
            set;
        }

        #endregion

        #region IList<T> Members

        public int IndexOf(T item)
        {
            return InternalList.IndexOf(item);
        }

        /// <summary>
        /// The same args instance goes to both events. An out-of-range index throws from the list
        /// after the Changing event has already fired, and Owner is set only after a successful
        /// insert.
        /// </summary>
        public void Insert(int index, T item)
        {
            CollectionChangeEventArgs args = new CollectionChangeEventArgs(CollectionChangeAction.Add, item);

            OnCollectionChanging(args);

            InternalList.Insert(index, item);

            item.Owner = this.Parent;

            OnCollectionChanged(args);
        }

        /// <summary>
        /// The item is read first so that both events can carry it; a bad index throws here, before
        /// any event.
        /// </summary>
        public void RemoveAt(int index)
        {
            T item = this.InternalList[index];

            CollectionChangeEventArgs args = new CollectionChangeEventArgs(CollectionChangeAction.Remove, item);

            OnCollectionChanging(args);

            InternalList.RemoveAt(index);

            OnCollectionChanged(args);
        }

        public T this[int index]
        {
            get
            {
                return InternalList[index];
            }
            // Replacing by index always throws, so items change only through members that raise
            // events.
            set
            {
                throw new ApplicationException("The setter operation is not supported.");
            }
        }

        #endregion

        #region ICollection<T> Members

        public void Add(T item)
        {
            CollectionChangeEventArgs args = new CollectionChangeEventArgs(CollectionChangeAction.Add, item);

            OnCollectionChanging(args);

            InternalList.Add(item);

            item.Owner = this.Parent;

            OnCollectionChanged(args);
        }

        public void Clear()
        {
            // Refresh with a null element stands for a whole-list reset rather than a single item.
            CollectionChangeEventArgs args = new CollectionChangeEventArgs(CollectionChangeAction.Refresh, null);

            OnCollectionChanging(args);

            InternalList.Clear();

            OnCollectionChanged(args);
        }

        public bool Contains(T item)
        {
            return InternalList.Contains(item);
        }

        /// <summary>
        /// Writes in enumeration order from arrayIndex upward without a size check, so an array
        /// that is too short throws IndexOutOfRangeException after the earlier slots are written.
        /// </summary>
        public void CopyTo(T[] array, int arrayIndex)
        {
            foreach (T item in this)
            {
                array[arrayIndex++] = item;
            }
        }

        public int Count
        {
            get
            {
                return InternalList.Count;
            }
        }

        public bool IsReadOnly
        {
            get
            {
                return InternalList.IsReadOnly;
            }
        }

        /// <summary>
        /// Returns false with no events when the item is absent; otherwise only the first
        /// occurrence, found by the list's equality test, is removed.
        /// </summary>
        public bool Remove(T item)
        {
            int index = InternalList.IndexOf(item);

            if (index >= 0)
            {
                CollectionChangeEventArgs args = new CollectionChangeEventArgs(CollectionChangeAction.Remove, item);

                OnCollectionChanging(args);

                InternalList.RemoveAt(index);

                OnCollectionChanged(args);

                return true;
            }

            return false;
        }

        #endregion

        #region IEnumerable<T> Members

        public virtual IEnumerator<T> GetEnumerator()
        {
            return InternalList.GetEnumerator();
        }

        #endregion

        #region IEnumerable Members

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        #endregion

        #region events
        /// <summary>
        /// Static key objects identify each event in the handler list; because they live in a
        /// generic class, each T gets its own set.
        /// </summary>
        private static readonly object CollectionChangingEvent = new object();

        [Browsable(false)]
        public event CollectionChangeEventHandler CollectionChanging
        {
            add
            {
                Events.AddHandler(CollectionChangingEvent, value);
            }
            remove
            {
                Events.RemoveHandler(CollectionChangingEvent, value);
            }
        }

        private static readonly object CollectionChangedEvent = new object();

        [Browsable(false)]
        public event CollectionChangeEventHandler CollectionChanged
        {
            add
            {
                Events.AddHandler(CollectionChangedEvent, value);
            }
            remove
            {
                Events.RemoveHandler(CollectionChangedEvent, value);
            }
        }

        private static readonly object CollectionBatchChangingEvent = new object();

        [Browsable(false)]
        public event CollectionBatchChangeEventHandler CollectionBatchChanging
        {
            add
            {
                Events.AddHandler(CollectionBatchChangingEvent, value);
            }
            remove
            {
                Events.RemoveHandler(CollectionBatchChangingEvent, value);
            }
        }

        private static readonly object CollectionBatchChangedEvent = new object();

        [Browsable(false)]
        public event CollectionBatchChangeEventHandler CollectionBatchChanged
        {
            add
            {
                Events.AddHandler(CollectionBatchChangedEvent, value);
            }
            remove
            {
                Events.RemoveHandler(CollectionBatchChangedEvent, value);
            }
        }

        EventHandlerList events;

        /// <summary>
        /// The list is created on first use, either by subscribing or by firing an event while
        /// notifications are on, with the same double-checked locking as the item list.
        /// </summary>
        EventHandlerList Events
        {
            get
            {
                if (this.events == null)
                {
                    lock (this)
                    {
                        if (this.events == null)
                        {
                            this.events = new EventHandlerList();
                        }
                    }
                }

                return this.events;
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

        private void FireCollectionChangeEvent(object eventId, CollectionChangeEventArgs e)
        {
            if (!UpdateNotificationDisabled)
            {
                // Looks up the combined delegate for the key, which is null when nothing is
                // subscribed; handlers run synchronously on the calling thread.
                CollectionChangeEventHandler handler = (CollectionChangeEventHandler)Events[eventId];

                if (handler != null)
                {
                    handler(this, e);
                }
            }
        }

        private void FireCollectionBatchChangeEvent(object eventId, CollectionBatchChangeEventArgs e)
        {
            if (!UpdateNotificationDisabled )
            {
                CollectionBatchChangeEventHandler handler = (CollectionBatchChangeEventHandler)Events[eventId];

                if (handler != null)
                {
                    handler(this, e);
                }
            }
        }
        #endregion
    }
}
