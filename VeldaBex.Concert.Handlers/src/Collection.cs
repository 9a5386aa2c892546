/*
 * Wraps a private List<T> as an IList<T> that refuses null when adding, replacing or testing
 * membership: Insert, the indexer setter, Add and Contains each throw ArgumentNullException.
 * IndexOf, Remove and the other members pass straight through to the list. Duplicates are allowed,
 * items keep insertion order, and Mapping keeps one of these per handler type.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace VeldaBex.Concert.Handlers
{
    public class Collection<T> : IList<T> where T : class
    {
        private List<T> triggers = new List<T>();


        public int IndexOf(T item)
        {
            return triggers.IndexOf(item);
        }

        public void Insert(int index, T item)
        {
            if (item == null)
            {
                throw new ArgumentNullException("item");
            }

            triggers.Insert(index, item);
        }

        public void RemoveAt(int index)
        {
            triggers.RemoveAt(index);
        }

        public T this[int index]
        {
            get
            {
                return triggers[index];
            }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException("value");
                }

                triggers[index] = value;
            }
        }

        public void Add(T item)
        {
            if (item == null)
            {
                throw new ArgumentNullException("item");
            }

            triggers.Add(item);
        }

        public void Clear()
        {
            triggers.Clear();
        }

        /// <summary>
        /// Unlike List&lt;T&gt;.Contains, a null item is an error here rather than a false result,
        /// so a caller that checks membership before adding also gets the exception.
        /// </summary>
        public bool Contains(T item)
        {
            if (item == null)
            {
                throw new ArgumentNullException("item");
            }

            return triggers.Contains(item);
        }

        public void CopyTo(T[] array, int arrayIndex)
        {
            triggers.CopyTo(array, arrayIndex);
        }

        public int Count
        {
            get { return triggers.Count; }
        }

        public bool IsReadOnly
        {
            // Always writable; nothing in the class freezes the list.
            get { return false; }
        }

        public bool Remove(T item)
        {
            return triggers.Remove(item);
        }

        public IEnumerator<T> GetEnumerator()
        {
            return this.triggers.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }
    }

}
