/*
 * Keeps, for each single operation flag, a list of registered items, and lets subclasses react as
 * items join or leave a list. Every public Add, Remove, Contains and Clear first splits its
 * HandlerType argument into single flags with GetRealTypes and then acts per flag, so the
 * dictionary only ever has single-flag keys. Add and Remove call the OnAdd or OnRemove hook before
 * changing the list; Clear and the enumerator bypass the hooks. A list is created on the first add
 * for its type and is kept afterwards, even when empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;
using System.Collections;

namespace VeldaBex.Concert.Handlers
{
    public class Mapping<T> : IEnumerable<KeyValuePair<HandlerType, Collection<T>>> where T : class
    {
        /// <summary>
        /// Created lazily by InnerHandlerMap; read it only through that property so it is never
        /// seen as null.
        /// </summary>
        private Dictionary<HandlerType, Collection<T>> innerHandlerMap;
        protected Dictionary<HandlerType, Collection<T>> InnerHandlerMap
        {
            get
            {
                if (innerHandlerMap == null)
                {
                    innerHandlerMap = new Dictionary<HandlerType, Collection<T>>();
                }
                return innerHandlerMap;
            }
        }

        protected ReadOnlyCollection<T> GetHandleTypeItems(HandlerType handlerType)
        {
            if (InnerHandlerMap.ContainsKey(handlerType))
            {
                // The wrapper reads the live list, so later adds and removes for this type show
                // through it; a type that never had an item gets an empty wrapper, not null.
                return new ReadOnlyCollection<T>(InnerHandlerMap[handlerType]);
            }

            return new ReadOnlyCollection<T>(new List<T>());
        }

        public bool Contains(HandlerType handlerType, T item)
        {
            // True if the item is listed under any one of the split flags. A value with none of
            // the five bits, such as Download, yields false.
            foreach (HandlerType ht in GetRealTypes(handlerType))
            {
                if (InnerContainsResultHandler(ht, item))
                {
                    return true;
                }
            }

            return false;
        }

        public void Add(T item)
        {
            Add(item, HandlerType.All);
        }

        public void Add(T item, HandlerType handlerType)
        {
            foreach (HandlerType ht in GetRealTypes(handlerType))
            {
                // Skipping items that are already listed keeps each list free of duplicates, so
                // OnAdd runs at most once per item and flag.
                if (!InnerContainsResultHandler(ht, item))
                {
                    EnsureHandlerTypeMap(ht);
                  
                    // The hook runs before the item is stored. If it throws, the item is not
                    // listed for this flag and the remaining flags are not processed.
                    OnAdd(ht, item);

                    InnerHandlerMap[ht].Add(item);
                }
            }
        }

        public void Remove(T item)
        {
            Remove(item, HandlerType.All);
        }
        public void Remove(T item, HandlerType handlerType)
        {
            foreach (HandlerType ht in GetRealTypes(handlerType))
            {
                if (InnerContainsResultHandler(ht, item))
                {
                    // OnRemove still sees the item listed; indexing is safe because
                    // InnerContainsResultHandler has already found the key.
                    OnRemove(ht, item);
                    InnerHandlerMap[ht].Remove(item);
                }
            }
        }

        public void Clear()
        {
            Clear(HandlerType.All);
        }
        public void Clear(HandlerType handlerType)
        {
            foreach (HandlerType ht in GetRealTypes(handlerType))
            {
                if (InnerHandlerMap.ContainsKey(ht))
                {
                    // Empties the list without calling OnRemove, so subclass hooks get no notice
                    // of these removals.
                    InnerHandlerMap[ht].Clear();
                }
            }
        }

        protected virtual void OnAdd(HandlerType handlerType, T item) { }

        protected virtual void OnRemove(HandlerType handlerType, T item) { }

        /// <summary>
        /// Includes the type.
        /// </summary>
        /// <param name="sourceHandlerType">Type of the source handler.</param>
        /// <param name="includeType">Type of the include.</param>
        /// <returns></returns>
        protected bool IncludeType(HandlerType sourceHandlerType, HandlerType includeType)
        {
            // True only when every bit of includeType is set in sourceHandlerType; for example
            // Query|Update (5) includes Update (4) but not Create (2).
            return (sourceHandlerType & includeType) == includeType;
        }

        protected HandlerType[] GetRealTypes(HandlerType handlerType)
        {
            List<HandlerType> lst = new List<HandlerType>();

            // Example: Create|Delete (10) gives [Create, Delete]; Download (32) gives an empty
            // array, so Add, Remove and Clear then do nothing.
            if (IncludeType(handlerType, HandlerType.Query))
            {
                lst.Add(HandlerType.Query);
            }

            if (IncludeType(handlerType, HandlerType.Create))
            {
                lst.Add(HandlerType.Create);
            }

            if (IncludeType(handlerType, HandlerType.Update))
            {
                lst.Add(HandlerType.Update);
            }

            if (IncludeType(handlerType, HandlerType.Delete))
            {
                lst.Add(HandlerType.Delete);
            }

            if (IncludeType(handlerType, HandlerType.Select))
            {
                lst.Add(HandlerType.Select);
            }

            return lst.ToArray();
        }

        protected bool InnerContainsResultHandler(HandlerType handlerType, T item)
        {
            if (!InnerHandlerMap.ContainsKey(handlerType))
            {
                return false;
            }

            return InnerHandlerMap[handlerType].Contains(item);
        }

        protected void EnsureHandlerTypeMap(HandlerType handlerType)
        {
            if (!InnerHandlerMap.ContainsKey(handlerType))
            {
                InnerHandlerMap.Add(handlerType, new Collection<T>());
            }
        }

        public IEnumerator<KeyValuePair<HandlerType, Collection<T>>> GetEnumerator()
        {
            // Exposes the inner lists themselves, so changes made through them skip OnAdd and
            // OnRemove.
            return InnerHandlerMap.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
