/*
 * A lazily loaded, parent-owned list of SEM objects, plus a converter that shows such a list as a
 * list of a base type. The collection fills its list on first access through EnsureInternalList,
 * which asks the parent's site for an ISEMObjectManagement service and loads the parent's children
 * of ElementType. Loading, Add, Insert and AddRange set each element's Parent to the collection's
 * parent. Insert, Add, Remove, RemoveAt and Clear raise CollectionChanging before and
 * CollectionChanged after the change, unless BeginUpdate has turned notifications off until
 * EndUpdate. The converter forwards most operations to the wrapped collection, casting items
 * between the two types.
 */
namespace VeldaBex.Concert.SEMObjects
{
    using System;
    using System.Collections.Generic;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.Collections;
    using System.Linq;
    using System.Reflection;
    using VeldaBex.Concert.Common.Static;

    public class SEMObjectCollection<T> : ICloneable, ISEMObjectList<T> where T : SEMObjectBase
    {
        /// <summary>
        /// Creates a collection with no parent; GetService then finds no site, so the first load
        /// yields an empty list.
        /// </summary>
        public SEMObjectCollection() : this(null)
        {
        }

        public SEMObjectCollection(SEMObjectBase parent)
        {
            this.parent = parent;
            // Unknown makes LoadElements take the element type from the parent's
            // ChildObjectDetailType on the first load.
            this.ElementType=SEMObjectDetailType.Unknown;
        }

        /// <summary>
        /// Detail type of the children requested from the management service; when left Unknown it
        /// is replaced by the parent's ChildObjectDetailType at load time and kept, so later
        /// reloads reuse it.
        /// </summary>
        public SEMObjectDetailType ElementType{ get; set; }

        /// <summary>
        /// Reload the internal list of the ad object.
        /// </summary>
        public virtual void Reload()
        {
            // Items added since the last load are dropped, because the list is rebuilt only from
            // what the service returns.
            this.internalList = null;			// Set the internal list to null
            EnsureInternalList();				// Reload the internal list from the parent object.
        }

        
        /// <summary>
        /// Reading loads the list first if needed. The setter casts to List&lt;T&gt;, so assigning
        /// another IList&lt;T&gt; implementation throws InvalidCastException; assigning null makes
        /// the next read load again from the service.
        /// </summary>
        public virtual IList<T> InternalList 
        { 
            get
            {
                EnsureInternalList();
                return internalList;
            }
            set
            {
                internalList=(List<T>)value;
            }
        }

        /// <summary>
        /// When true, FireCollectionChangeEvent raises nothing; BeginUpdate and EndUpdate switch
        /// it.
        /// </summary>
        protected virtual bool UpdateNotificationDisabled { get; set; }

        /// <summary>
        /// The list is already set, so EnsureInternalList does not call the service for this
        /// collection until Reload or a null assignment clears it.
        /// </summary>
        public static SEMObjectCollection<T> GetEmptyCollection(SEMObjectBase parent)
        {
            return new SEMObjectCollection<T>(parent) { internalList = new List<T>() };
        }

        /// <summary>
        /// Convert the internal list to array.
        /// </summary>
        /// <returns>The object array</returns>
        public virtual T[] ToArray()
        {
            // The returned array is a copy; later changes to the collection do not show in it.
            EnsureInternalList();
            return this.internalList.ToArray();
        }

        /// <summary>
        /// Ensure the internal list initialized.
        /// </summary>
        protected virtual void EnsureInternalList()
        {
            // Double-checked load: the outer test skips the lock once loaded, and the inner test
            // stops a thread that waited on the lock from loading a second time.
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
        /// Load defined elements to the internal list.
        /// </summary>
        protected virtual void LoadElements()
        {
            // The list is filled locally and assigned only when complete, so other threads never
            // see a partial list. If no service is found the list stays empty.
            List<T> list = new List<T>();
            ISEMObjectManagement objectManager = GetService<ISEMObjectManagement>();

            if (objectManager != null)
            {
                // Resolved here from the parent and stored, so later reloads reuse the same type
                // even if the parent's value changes.
                if (this.ElementType == SEMObjectDetailType.Unknown)
                {
                    this.ElementType = this.parent.ChildObjectDetailType;
                }
                // The result chunk is disposed when the using block ends, after its objects have
                // been copied into the local list.
                using (SEMObjectResultChunk<SEMObjectBase> objects = objectManager.GetChildren(this.Parent.AccountId,this.Parent, this.ElementType))
                {
                    if (objects != null)
                    {
                        // A null chunk or a zero ResultCount leaves an empty list that is still
                        // assigned, so the service is not asked again until Reload.
                        if (objects.ResultCount > 0)
                        {
                            foreach (SEMObjectBase so in objects.Result)
                            {
                                // The cast to T throws InvalidCastException if the service returns
                                // an object of another type, leaving internalList unassigned.
                                so.Parent = this.Parent;
                                list.Add((T)so);
                            }
                        }
                    }
                }
            }
            this.internalList = list;
        }

        /// <summary>
        /// Returns null when there is no parent or the parent has no site; otherwise whatever the
        /// site returns for the type, cast to S.
        /// </summary>
        protected virtual S GetService<S>() where S : class
        {
            S service = null;

            IComponent comp = this.Parent;
            if (comp != null && comp.Site != null)
            {
                service = (S)comp.Site.GetService(typeof(S));
            }
            return service;
        }

        /// <summary>
        /// Clone the collection.
        /// </summary>
        /// <returns>The cloned instance.</returns>
        public virtual SEMObjectCollection<T> Clone()
        {
            // Elements are still cloned one by one, with false passed to each element's Clone.
            return Clone(false);
        }

        /// <summary>
        /// Clone the collection.
        /// </summary>
        /// <param name="deepClone">Whether each element is cloned deeply into the new collection.</param>
        /// <returns>The cloned instance.</returns>
        public virtual SEMObjectCollection<T> Clone(bool deepClone)
        {
            Type thisType = this.GetType();
            // A concrete type without a public parameterless constructor, such as the collection
            // converter, is cloned into a plain collection.
            ConstructorInfo ci = thisType.GetConstructor(SEMObjectComponent.EmptyConstructorArgument);

            // Reflection uses the runtime type, so a subclass with a public parameterless
            // constructor is cloned into an instance of that same subclass.
            SEMObjectCollection<T> clonedList = ci == null ? new SEMObjectCollection<T>() : (SEMObjectCollection<T>)ci.Invoke(SEMObjectComponent.EmptyConstructorArgument);

            // Copying enumerates this collection, which loads it first if it has not been loaded
            // yet.
            return this.CopyTo(clonedList, deepClone);
        }

        /// <summary>
        /// Copy the elements of the collection to another one.
        /// </summary>
        /// <param name="toList">The destination collection.</param>
        public virtual SEMObjectCollection<T> CopyTo(SEMObjectCollection<T> toList)
        {
            return CopyTo(toList, false);
        }

        /// <summary>
        /// Copy the elements of the collection to another one.
        /// </summary>
        /// <param name="toList">The destination collection.</param>
        public virtual SEMObjectCollection<T> CopyTo(SEMObjectCollection<T> toList, bool deepCopy)
        {
            T so = null;

            // Each element is cloned and added through toList.Add, so toList raises its own change
            // events for every copy.
            foreach (SEMObjectBase iko in this)
            {
                so = (T)iko.Clone(deepCopy);
                so.Parent = this.Parent;
                toList.Add(so);
            }

            return toList;
        }

        #region ICloneable Members

        object ICloneable.Clone()
        {
                return Clone();
        }

        #endregion

        /// <summary>
        /// Add a range of objects into this collection. The added objects overwrites the objects which has the same ID in the current collection.
        /// </summary>
        /// <param name="collection">The collection contains the objects will be added.</param>
        public virtual void AddRange(IEnumerable<T> collection, bool syncWithServer)
        {
            if (collection != null)
            {
                // Whether the list was unloaded decides the merge: when this call triggers the
                // load, each new item replaces a loaded item with the same ID or is appended; when
                // the list was already loaded, items are appended without an ID check.
                bool isInternalListNull = this.internalList == null;

                EnsureInternalList();
                // The input is copied once because it may be enumerated twice, by the loop and by
                // List.AddRange, and a lazy sequence would otherwise run twice.
                collection = new List<T>(collection);

                foreach (T so in collection)
                {
                    so.Parent = this.Parent;
                    if (isInternalListNull)
                    {
                        AddToList_AvoidDuplicate(internalList, so);
                    }
                }

                // No CollectionChanging or CollectionChanged events are raised for items added by
                // AddRange.
                if (!isInternalListNull)
                {
                    this.internalList.AddRange(collection);
                }
            }
        }

        /// <summary>
        /// Add a range of objects into this collection. The added objects overwrites the objects which has the same ID in the current collection.
        /// </summary>
        /// <param name="collection">The collection contains the objects will be added.</param>
        public virtual void AddRange(IEnumerable<T> collection)
        {
            AddRange(collection, true);
        }

        /// <summary>
        /// Linear scan by ID: the first element with the same ID is replaced in place and the scan
        /// stops; if none matches, i ends equal to Count and the object is appended. With IDs [5,
        /// 7], adding ID 7 replaces index 1, while adding ID 9 leaves i at 2 and appends. A null
        /// list is ignored.
        /// </summary>
        protected virtual void AddToList_AvoidDuplicate(IList<T> list, T obj)
        {
            if (list == null)
            {
                return;
            }

            int i = 0;

            for (; i < list.Count; i++)
            {
                T so = list[i];

                if (so.ID == obj.ID)
                {
                    list[i] = obj;
                    break;
                }
            }

            if (i == list.Count)
            {
                list.Add(obj);
            }
        }

        /// <summary>
        /// Calls do not nest: the flag is a single bool, so one EndUpdate re-enables notifications
        /// after any number of BeginUpdate calls.
        /// </summary>
        public virtual void BeginUpdate()
        {
            this.UpdateNotificationDisabled = true;
        }

        public virtual void EndUpdate()
        {
            this.UpdateNotificationDisabled = false;
        }

        /// <summary>
        /// Keys for the EventHandlerList; being static, each key is shared by all instances of the
        /// same closed generic type, while the handlers themselves are stored per instance.
        /// </summary>
        private static readonly object CollectionChangingEvent = new object();
        private static readonly object CollectionChangedEvent = new object();
        private static readonly object CollectionBatchChangingEvent = new object();
        private static readonly object CollectionBatchChangedEvent = new object();

        private SEMObjectBase parent;
        private List<T> internalList;
        /// <summary>
        /// Created by Events on the first handler add or on the first event fired with
        /// notifications on.
        /// </summary>
        private EventHandlerList events;

        /// <summary>
        /// Represents the parent object of this collection.
        /// </summary>
        [XmlIgnore]
        public virtual SEMObjectBase Parent
        {
            get { return parent; }
            set { parent = value; }
        }

        #region IList<T> Members

        /// <summary>
        /// Members reading through InternalList load the list first, so the first query on a
        /// parented collection may call the management service.
        /// </summary>
        public virtual int IndexOf(T item)
        {
            return InternalList.IndexOf(item);
        }

        /// <summary>
        /// Inserts are reported with the Add action; Parent is set after the insert but before
        /// CollectionChanged, so handlers of the changed event see the new parent.
        /// </summary>
        public virtual void Insert(int index, T item)
        {
            EnsureInternalList();

            CollectionChangeEventArgs e = new CollectionChangeEventArgs(CollectionChangeAction.Add, item);

            OnCollectionChanging(e);

            InternalList.Insert(index, item);
            item.Parent = this.Parent;

            OnCollectionChanged(e);
        }

        public virtual void RemoveAt(int index)
        {
            // Reading the item first makes a bad index throw before any event is raised, and
            // supplies the element for the Remove event.
            T o = InternalList[index];

            CollectionChangeEventArgs e = new CollectionChangeEventArgs(CollectionChangeAction.Remove, o);

            OnCollectionChanging(e);

            InternalList.RemoveAt(index);

            OnCollectionChanged(e);
        }

        public virtual T this[int index]
        {
            get
            {
                return InternalList[index];
            }
            set
            {
                // Replacing an element by index is refused with ApplicationException; a
                // replacement takes RemoveAt followed by Insert.
                throw new ApplicationException("The setter operation is not supported.");
            }
        }

        #endregion

        #region ICollection<T> Members

        /// <summary>
        /// As in AddRange, only the add that triggers the load checks IDs: the item replaces a
        /// loaded element with the same ID or is appended, and later adds append without a check.
        /// CollectionChanging is raised after the load, so its handlers see the loaded list.
        /// </summary>
        public virtual void Add(T item)
        {
            bool isInternalListNull = this.internalList == null;

            EnsureInternalList();

            CollectionChangeEventArgs e = new CollectionChangeEventArgs(CollectionChangeAction.Add, item);

            OnCollectionChanging(e);

            if (isInternalListNull)
            {
                AddToList_AvoidDuplicate(internalList, item);
            }
            else
            {
                InternalList.Add(item);
            }
            item.Parent = this.Parent;

            OnCollectionChanged(e);
        }

        public virtual void Clear()
        {
            // The whole clear is reported as one Refresh action with a null element, not as one
            // Remove per item.
            CollectionChangeEventArgs e = new CollectionChangeEventArgs(CollectionChangeAction.Refresh, null);

            OnCollectionChanging(e);

            // The list stays loaded but empty, so a later read does not refill it from the
            // service; only Reload does.
            InternalList.Clear();

            OnCollectionChanged(e);
        }

        public virtual bool Contains(T item)
        {
            return InternalList.Contains(item);
        }

        /// <summary>
        /// No bounds check is made first, so an array too short throws IndexOutOfRangeException
        /// after the earlier slots have already been written.
        /// </summary>
        public virtual void CopyTo(T[] array, int arrayIndex)
        {
            foreach (T so in this)
            {
                array[arrayIndex++] = so;
            }
        }

        public virtual int Count
        {
            get { return InternalList.Count; }
        }

        public virtual bool IsReadOnly
        {
            get { return InternalList.IsReadOnly; }
        }

        /// <summary>
        /// Matching uses Equals through List.IndexOf, not the ID; a missing item returns false and
        /// raises no event.
        /// </summary>
        public virtual bool Remove(T item)
        {
            int index = InternalList.IndexOf(item);

            if (index >= 0)
            {
                CollectionChangeEventArgs e = new CollectionChangeEventArgs(CollectionChangeAction.Remove, item);

                OnCollectionChanging(e);

                InternalList.RemoveAt(index);

                OnCollectionChanged(e);

                return true;
            }

            return false;
        }

        #endregion

        #region IEnumerable<T> Members

        /// <summary>
        /// The enumerator is the live list's own, so adding or removing during a foreach makes it
        /// throw InvalidOperationException.
        /// </summary>
        public virtual IEnumerator<T> GetEnumerator()
        {
            return InternalList.GetEnumerator();
        }

        #endregion

        #region IEnumerable Members

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        #endregion

        [Browsable(false)]
        public virtual event CollectionChangeEventHandler CollectionChanging
        {
            add { Events.AddHandler(SEMObjectCollection<T>.CollectionChangingEvent, value); }
            remove { Events.RemoveHandler(SEMObjectCollection<T>.CollectionChangingEvent, value); }
        }

        [Browsable(false)]
        public virtual event CollectionChangeEventHandler CollectionChanged
        {
            add { Events.AddHandler(SEMObjectCollection<T>.CollectionChangedEvent, value); }
            remove { Events.RemoveHandler(SEMObjectCollection<T>.CollectionChangedEvent, value); } 
        }

        [Browsable(false)]
        public virtual event CollectionBatchChangeEventHandler CollectionBatchChanging
        {
            add { Events.AddHandler(SEMObjectCollection<T>.CollectionBatchChangingEvent, value); }
            remove { Events.RemoveHandler(SEMObjectCollection<T>.CollectionBatchChangingEvent, value); }
        }

        [Browsable(false)]
        public virtual event CollectionBatchChangeEventHandler CollectionBatchChanged
        {
            add { Events.AddHandler(SEMObjectCollection<T>.CollectionBatchChangedEvent, value); }
            remove { Events.RemoveHandler(SEMObjectCollection<T>.CollectionBatchChangedEvent, value); }
        }

        #region Protected Methods

        /// <summary>
        /// Same double-checked creation as EnsureInternalList, locking on the collection itself.
        /// </summary>
        private EventHandlerList Events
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

        /// <summary>
        /// Handlers are found by key in the EventHandlerList; while notifications are off nothing
        /// fires, and EndUpdate does not replay the changes made meanwhile.
        /// </summary>
        private void FireCollectionChangeEvent(object eventId, CollectionChangeEventArgs e)
        {
            if (!UpdateNotificationDisabled)
            {
                CollectionChangeEventHandler c = (CollectionChangeEventHandler)Events[eventId];
                if (c != null)
                {
                    c(this, e);
                }
            }
        }

        #endregion
    }

    /// <summary>
    /// The collection converter to convert a collection to another one.
    /// </summary>
    /// <example>
    /// The one collection of derived objects could be converted as one collection of the based objects:
    /// SEMObjectCollectionConverter&lt;Ad, SEMObjectBase&gt; converter = new SEMObjectCollectionConverter&lt;Ad, SEMObjectBase&gt;;
    /// </example>
    public sealed class SEMObjectCollectionConverter<From, To> : SEMObjectCollection<To> where From : To where To : SEMObjectBase
    {
        private SEMObjectCollection<From> from;

        public SEMObjectCollectionConverter(SEMObjectCollection<From> from)
            : base()
        {
            // The wrapped collection supplies the items, the parent and the events; the converter
            // keeps no elements of its own.
            this.from = from;
        }

        /// <summary>
        /// Left empty so the converter never loads a list of its own from a service.
        /// </summary>
        protected override void EnsureInternalList()
        {
        }

        public override void Reload()
        {
            this.from.Reload();
        }

        public override To[] ToArray()
        {
            // Array covariance keeps the result a From[] at runtime, so storing a To that is not a
            // From into it throws ArrayTypeMismatchException.
            return (To[])(object)this.from.ToArray();
        }

        /// <summary>
        /// Clones are made from the wrapped items and added to toList as To values.
        /// </summary>
        public override SEMObjectCollection<To> CopyTo(SEMObjectCollection<To> toList, bool deepCopy)
        {
            From partyObj = null;

            foreach (SEMObjectBase iko in this.from)
            {
                partyObj = (From)iko.Clone(deepCopy);
                partyObj.Parent = this.Parent;
                toList.Add(partyObj);
            }

            return toList;
        }

        public override void AddRange(IEnumerable<To> collection)
        {
            // Cast<From> throws InvalidCastException, while AddRange copies the sequence, for any
            // item that is not a From.
            this.from.AddRange(collection.Cast<From>());
        }

        public override void BeginUpdate()
        {
            this.from.BeginUpdate();

        }

        public override void EndUpdate()
        {
            this.from.EndUpdate();

        }

        public override SEMObjectBase Parent
        {
            get
            {
                return this.from.Parent;
            }
            set
            {
                this.from.Parent = value;
            }
        }

        public override int IndexOf(To item)
        {
            // The (From)(object) cast throws InvalidCastException for a To that is not a From;
            // Insert, Add, Contains, Remove and the indexer setter behave the same, so Contains
            // throws rather than returning false.
            return this.from.IndexOf((From)(object)item);
        }

        public override void Insert(int index, To item)
        {
            this.from.Insert(index, (From)(object)item);
        }

        public override void RemoveAt(int index)
        {
            this.from.RemoveAt(index);
        }

        public override To this[int index]
        {
            get
            {
                return (To)(object)this.from[index];
            }
            set
            {
                // Forwards to the wrapped indexer, whose setter throws ApplicationException.
                this.from[index] = (From)(object)value;
            }
        }

        public override void Add(To item)
        {
            this.from.Add((From)(object)item);
        }

        public override void Clear()
        {
            this.from.Clear();
        }

        public override bool Contains(To item)
        {
            return this.from.Contains((From)(object)item);
        }

        public override void CopyTo(To[] array, int arrayIndex)
        {
            // Copies element by element, so any array of To with enough room works.
            base.CopyTo(array, arrayIndex);
        }

        public override int Count
        {
            get { return this.from.Count; }
        }

        public override bool IsReadOnly
        {
            get { return this.from.IsReadOnly; }
        }

        public override bool Remove(To item)
        {
            return this.from.Remove((From)(object)item);
        }

        public override IEnumerator<To> GetEnumerator()
        {
            // Adapts the wrapped collection's enumerator so its items come out typed as To.
            return new EnumeratorConverter<From, To>(this.from.GetEnumerator());
        }

        public override event CollectionChangeEventHandler CollectionChanging
        {
            // Handlers are attached to the wrapped collection, so it raises them with itself, not
            // the converter, as sender.
            add { from.CollectionChanging += value; }
            remove { from.CollectionChanging -= value; }
        }

        public override event CollectionChangeEventHandler CollectionChanged
        {
            add { from.CollectionChanged += value; }
            remove { from.CollectionChanged -= value; }
        }

        public override event CollectionBatchChangeEventHandler CollectionBatchChanging
        {
            add { from.CollectionBatchChanging += value; }
            remove { from.CollectionBatchChanging -= value; }
        }

        public override event CollectionBatchChangeEventHandler CollectionBatchChanged
        {
            add { from.CollectionBatchChanged += value; }
            remove { from.CollectionBatchChanged -= value; }
        }
    }
}
