/*
 * Keeps a list of validation result handlers and, until disposed, passes every Validated event of
 * an ObjectHandler to each of them in order of addition. The constructor subscribes and Dispose
 * unsubscribes; the list itself is not cleared.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using VeldaBex.Concert.SEMObjects;

namespace VeldaBex.Concert.Handlers
{
    /// <summary>
    /// Represents validation result collection.
    /// </summary>
    public class ValidationCollection<T> : ICollection<IValidationResultHandler>, IDisposable where T : SEMObjectBase
    {
        private ObjectHandler<T> handler;
        /// <summary>
        /// Created lazily by InnerList; read it only through that property.
        /// </summary>
        private IList<IValidationResultHandler> innerList;

        public ValidationCollection(ObjectHandler<T> handler)
        {
            if (handler == null)
            {
                throw new ArgumentNullException("handler");
            }

            this.handler = handler;

            Initialize();
        }

        private void Initialize()
        {
            AttachEvents();
        }

        private void AttachEvents()
        {
            handler.Validated += new EventHandler<ValidatedResultEventArgs<T>>(handler_Validated);
        }

        private void DetachEvents()
        {
            handler.Validated -= new EventHandler<ValidatedResultEventArgs<T>>(handler_Validated);
        }

        private void handler_Validated(object sender, ValidatedResultEventArgs<T> e)
        {
            // The loop variable hides the handler field, and each handler gets its own new
            // ValidatedResult built from e.Results. Adding or removing handlers from inside
            // HandleValidationResult makes the List enumerator throw InvalidOperationException.
            foreach (IValidationResultHandler handler in this)
            {
                handler.HandleValidationResult(new ValidatedResult(e.Results));
            }
        }

        protected IList<IValidationResultHandler> InnerList
        {
            get
            {
                if (innerList == null)
                {
                    innerList = new List<IValidationResultHandler>();
                }

                return innerList;
            }
        }

        public void Dispose()
        {
            DetachEvents();
        }
        public void Add(IValidationResultHandler item)
        {
            // Repeated adds of an equal item are ignored, so each handler is called at most once
            // per event.
            if (!Contains(item))
            {
                InnerList.Add(item);
            }
        }

        public void Clear()
        {
            InnerList.Clear();
        }

        public bool Contains(IValidationResultHandler item)
        {
            return InnerList.Contains(item);
        }

        public void CopyTo(IValidationResultHandler[] array, int arrayIndex)
        {
            InnerList.CopyTo(array, arrayIndex);
        }

        public int Count
        {
            get { return InnerList.Count; }
        }

        public bool IsReadOnly
        {
            // Read from the inner List, which reports false.
            get { return InnerList.IsReadOnly; }
        }

        public bool Remove(IValidationResultHandler item)
        {
            // Removing a handler leaves the event subscription in place; only Dispose detaches it.
            return InnerList.Remove(item);
        }

        public IEnumerator<IValidationResultHandler> GetEnumerator()
        {
            return InnerList.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
