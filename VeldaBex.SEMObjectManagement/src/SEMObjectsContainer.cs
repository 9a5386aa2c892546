/*
 * Holds components in a dictionary keyed by their hash codes and gives each added component a
 * site. The site links the component back to this container and answers service requests from the
 * service container passed to the constructor. Components returns a live view over the same
 * dictionary rather than a copy, so its count and enumeration reflect later adds and removes. Add,
 * Remove, Contains and Find lock on the dictionary itself.
 */
namespace VeldaBex.SEMObjectManagement
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Linq;

    class SEMObjectsContainer : IContainer
    {
        protected IServiceContainer serviceContainer;

        protected Dictionary<int, IComponent> innerList = new Dictionary<int, IComponent>();

        public SEMObjectsContainer(IServiceContainer serviceContainer)
        {
            this.serviceContainer = serviceContainer;
        }

        public void Clear()
        {
            innerList.Clear();
        }

        public bool Contains(IComponent component)
        {
            lock (innerList)
            {
                return innerList.ContainsKey(component.GetHashCode());
            }
        }

        protected IComponent Find(Func<IComponent, bool> findDelgate)
        {
            lock (innerList)
            {
                return innerList.Values.FirstOrDefault(findDelgate);                
            }
        }

        /// <summary>
        /// The name is discarded and the call forwards to Add; re-entering the same lock there is
        /// allowed because Monitor locks are reentrant.
        /// </summary>
        void IContainer.Add(IComponent component, string name)
        {
            lock (innerList)
            {
                ((IContainer)this).Add(component);
            }
        }

        public void Add(IComponent component)
        {
            lock (innerList)
            {
                // Two components with equal hash codes share one slot, so adding the second
                // replaces the first.
                innerList[component.GetHashCode()] = component;
                component.Site = new SEMObjectSite(this, component);
            }
        }

        public ComponentCollection Components
        {
            get
            {
                return new SEMComponentCollection(this);
            }
        }

        public void Remove(IComponent component)
        {
            lock (innerList)
            {
                // The site is cleared only when an entry with this hash code was actually removed.
                if (innerList.Remove(component.GetHashCode()))
                {
                    component.Site = null;
                }
            }
        }

        void IDisposable.Dispose()
        {
            innerList.Clear();
        }

        private class SEMObjectSite : ISite
        {
            private SEMObjectsContainer container;
            private IComponent component;

            public SEMObjectSite(SEMObjectsContainer container, IComponent component)
            {
                this.container = container;
                this.component = component;
            }

            IComponent ISite.Component
            {
                get { return component; }
            }

            IContainer ISite.Container
            {
                get { return container; }
            }

            bool ISite.DesignMode
            {
                get { return false; }
            }

            /// <summary>
            /// The name is always the component's ToString(), and assignments to it are ignored.
            /// </summary>
            string ISite.Name
            {
                get
                {
                    return component.ToString();
                }
                set
                {
                }
            }

            object IServiceProvider.GetService(Type serviceType)
            {
                // Service lookups go to the container's service container, so every sited
                // component sees the same services.
                return container.serviceContainer.GetService(serviceType);
            }
        }

        private class SEMComponentCollection : ComponentCollection
        {
            private static IComponent[] emptyComponents = new IComponent[0];

            private SEMObjectsContainer container;

            /// <summary>
            /// The base class gets an empty array; Count, the enumerator and the indexer read the
            /// container's dictionary directly.
            /// </summary>
            public SEMComponentCollection(SEMObjectsContainer container)
                : base(emptyComponents)
            {
                this.container = container;
            }

            public override int Count
            {
                get { return container.innerList.Count; }
            }

            public override IEnumerator GetEnumerator()
            {
                return container.innerList.Values.GetEnumerator();
            }

            public override IComponent this[int index]
            {
                get
                {
                    // The index is zero-based over the dictionary's enumeration order: for index 2
                    // the loop steps past the first two values and returns the third.
                    if (index >= Count)
                    {
                        throw new IndexOutOfRangeException();
                    }
                    foreach (IComponent c in container.innerList.Values)
                    {
                        if (index-- == 0)
                        {
                            return c;
                        }
                    }
                    return null;
                }
            }

            /// <summary>
            /// The array must have room for Count items starting at index, or the array write
            /// throws.
            /// </summary>
            public void CopyTo(IComponent[] array, int index)
            {
                foreach (IComponent c in container.innerList.Values)
                {
                    array[index++] = c;
                }
            }
        }

    }
}
