/*
 * Wraps a collection of a derived SEM type so it can be used as a collection of a base type
 * without copying. Each read, write, event subscription and update bracket is forwarded to the
 * wrapped source. Items coming out are returned as-is, since From derives from To, and items going
 * in are cast to From. A To that is not a From therefore throws InvalidCastException instead of
 * being stored. Changes made through the wrapper or the source are visible through both, because
 * only the source holds the data.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Collections;
using System.Linq;

namespace VeldaBex.SEMObjects
{
    /// <summary>
    /// allows SEM objects of some base class to be treated as objects of a subclass.
    /// </summary>
    /// <typeparam name="From">object of type From</typeparam>
    /// <typeparam name="To">object of type To</typeparam>
    public sealed class SEMObjectCollectionConverter<From, To> : SEMObjectCollection<To>
        where From : To
        where To : SEMObjectBase
    {
        private SEMObjectCollection<From> from;

        /// <summary>
        /// Stores the reference without copying, so later changes to the source show through the
        /// wrapper.
        /// </summary>
        public SEMObjectCollectionConverter(SEMObjectCollection<From> from)
        {
            this.from = from;
        }

        #region Overrides

        /// <summary>
        /// Left empty because every item lives in the wrapped source, and all the members below
        /// read and write there.
        /// </summary>
        protected override void EnsureInternalList() { }
        public override void Reload()
        {
            from.Reload();
        }
        public override To[] ToArray()
        {
            return from.ToArray();
        }
        /// <summary>
        /// Each clone is cast back to From and its Parent is set to this wrapper's Parent, which is
        /// the source's Parent, not the parent of toList. The deepCopy flag is passed straight to
        /// Clone.
        /// </summary>
        public override SEMObjectCollection<To> CopyTo(SEMObjectCollection<To> toList, bool deepCopy)
        {
            foreach (SEMObjectBase semObject in from)
            {
                From copy = (From)semObject.Clone(deepCopy);
                copy.Parent = Parent;
                toList.Add(copy);
            }

            return toList;
        }
        public override void AddRange(IEnumerable<To> collection)
        {
            // Enumerable.Cast is lazy, so the casts run while the source's AddRange enumerates
            // them, and an element that is not a From throws at that point.
            from.AddRange(Enumerable.Cast<From>(collection));
        }

        public override void BeginUpdate()
        {
            from.BeginUpdate();
        }
        public override void EndUpdate()
        {
            from.EndUpdate();
        }

        #endregion

        #region IList Implementation

        public override SEMObjectBase Parent
        {
            get { return from.Parent; }
            set { from.Parent = value; }
        }
        public override int IndexOf(To item)
        {
            // The cast runs before the lookup, so asking for a To that is not a From throws
            // instead of returning -1; Contains and Remove behave the same way.
            return from.IndexOf((From)item);
        }
        public override void Insert(int index, To item)
        {
            from.Insert(index, (From)item);
        }
        public override void RemoveAt(int index)
        {
            from.RemoveAt(index);
        }

        public override To this[int index]
        {
            get { return from[index]; }
            set { from[index] = (From)value; }
        }

        #endregion

        #region ICollection Implementation

        public override void Add(To item)
        {
            from.Add((From)item);
        }
        public override void Clear()
        {
            from.Clear();
        }
        public override bool Contains(To item)
        {
            return from.Contains((From)item);
        }
        public override void CopyTo(To[] array, int arrayIndex)
        {
            // Items are copied one by one, so any array whose element type accepts To works.
            From[] items = from.ToArray();
            // The source is snapshotted with ToArray first. Array.Copy throws when the array has
            // fewer than items.Length slots after arrayIndex.
            Array.Copy(items, 0, array, arrayIndex, items.Length);
        }
        public override int Count
        {
            get { return from.Count; }
        }
        public override bool IsReadOnly
        {
            get { return from.IsReadOnly; }
        }
        public override bool Remove(To item)
        {
            return from.Remove((From)item);
        }

        #endregion

        #region IEnumerable Implementation

        public override IEnumerator<To> GetEnumerator()
        {
            // The source's enumerator is handed to EnumeratorConverter, which yields its items
            // typed as To.
            return new EnumeratorConverter<From, To>(from.GetEnumerator());
        }

        #endregion

        #region Events

        /// <summary>
        /// Subscriptions are attached directly to the source. Handlers therefore see the source's
        /// own sender and arguments, and also fire for changes made to the source without going
        /// through this wrapper.
        /// </summary>
        public override event CollectionChangeEventHandler CollectionChanging
        {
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

        #endregion
    }
}
