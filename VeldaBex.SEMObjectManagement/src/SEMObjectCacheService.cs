namespace VeldaBex.SEMObjectManagement
{
    #region using
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using VeldaBex.SEMObjects;
    #endregion

    /// <summary>
    /// Process-wide cache singleton. Each SEM object goes to the container for its search engine,
    /// and other items go into the shared component container.
    /// </summary>
    internal sealed class SEMObjectCacheService : ISEMObjectCacheService
    {
        #region fields

        /// <summary>
        /// Set only once, by the ObjectCache getter under syncObject.
        /// </summary>
        private static SEMObjectCacheService objectCache;
        private static readonly Object syncObject = new Object();

        /// <summary>
        /// List of all cache containers.
        /// </summary>
        private static SEMObjectsCacheContainer[] containers =
            new SEMObjectsCacheContainer[] {
                SEMObjectsCacheContainer.PhoenixObjectsContainer
            };

        #endregion
       
        #region ctor

        private SEMObjectCacheService()
        { }

        #endregion

        #region properties

        /// <summary>
        /// Singleton property.
        /// </summary>
        public static ISEMObjectCacheService ObjectCache
        {
            get
            {
                // Double-checked lock: the outer check skips locking once the instance exists, and
                // the inner check stops two threads from both creating it.
                if (objectCache == null)
                {
                    lock(syncObject)
                    {
                        if (objectCache == null)
                        {
                            objectCache = new SEMObjectCacheService();
                        }
                    }
                }
                return objectCache;
            }
            
        }

        #endregion

        #region methods

        /// <summary>
        /// First() throws InvalidOperationException when no container matches, so any search engine
        /// other than the one listed fails here.
        /// </summary>
        private static SEMObjectsCacheContainer GetContainer(SearchEngineType searchEngineID)
        {
            // Currently only support phoenix
            return containers.First(cacheContainer => cacheContainer.SearchEngin == searchEngineID);
        }

        #region ISEMObjectCacheService Members

        /// <summary>
        /// Clears the cache by removing all SEM objects.
        /// </summary>
        void ISEMObjectCacheService.Clear()
        {
            foreach (var container in containers)
            {
                container.Clear();
            }
        }

        /// <summary>
        /// Add the item object into the cache.
        /// </summary>
        /// <param name="item">The item object.</param>
        void ISEMObjectCacheService.Add(object item)
        {
            #region exception check

            // SEM objects are routed to their search-engine container, and only other items reach
            // the component container below.
            if (item is SEMObjectBase)
            {
                ((ISEMObjectCacheService)this).Add((SEMObjectBase)item);
                return;
            }

            #endregion

            lock (SEMObjectsCacheContainer.ComponentObjectsContainer)
            {
                // A non-SEM item that does not implement IComponent throws InvalidCastException
                // here.
                SEMObjectsCacheContainer.ComponentObjectsContainer.Add((IComponent)item);
            }
        }

        /// <summary>
        /// Removes the item object from the cache.
        /// </summary>
        /// <param name="item">The item object to remove.</param>
        void ISEMObjectCacheService.Remove(object item)
        {
            #region exception check

            if (item is SEMObjectBase)
            {
                ((ISEMObjectCacheService)this).Remove((SEMObjectBase)item);
                return;
            }

            #endregion

            lock (SEMObjectsCacheContainer.ComponentObjectsContainer)
            {
                SEMObjectsCacheContainer.ComponentObjectsContainer.Remove((IComponent)item);
            }
        }

        /// <summary>
        /// Finds the object matching the specified object.
        /// </summary>
        /// <param name="item">The object to find.</param>
        /// <returns>An object matching the specified object; otherwise null if there is no match.</returns>
        object ISEMObjectCacheService.Find(object item)
        {
            SEMObjectBase semObject = item as SEMObjectBase;

            if (semObject != null)
            {
                // SEM objects are looked up by ID and type rather than by reference, so an equal
                // but different instance returns the cached one.
                return ((ISEMObjectCacheService)this).Find(semObject.ID, semObject.ObjectDetailType);
            }

            // Non-component items become null from the "as" cast before the Contains check.
            if(SEMObjectsCacheContainer.ComponentObjectsContainer.Contains(item as IComponent))
            {
                return item;
            }

            return null;
        }

        /// <summary>
        /// Adds a SEM object into cache.
        /// </summary>
        /// <param name="item">The base object to add.</param>
        void ISEMObjectCacheService.Add(SEMObjectBase item)
        {
            // Get container based on search engine ID.
            SEMObjectsCacheContainer cacheContainer = GetContainer(item.SearchEngineID);

            lock (cacheContainer)
            {
                cacheContainer.Add(item);
            }
        }

        /// <summary>
        /// Adds a collection of SEM objects into cache.
        /// </summary>
        /// <typeparam name="T">Type of SEM object.</typeparam>
        /// <param name="items">The collection of items to add.</param>
        void ISEMObjectCacheService.Add<T>(IEnumerable<T> items)
        {
            // An empty sequence is a no-op. The container is chosen from the first item, so every
            // item is assumed to share its search engine.
            T first = items.FirstOrDefault();

            // A null first element also returns early, and the remaining items are then skipped.
            if (first == null)
            {
                return;
            }

            // Get container based on search engine ID.
            SEMObjectsCacheContainer cacheContainer = GetContainer(first.SearchEngineID);

            lock (cacheContainer)
            {
                foreach(T item in items)
                {
                    cacheContainer.Add(item);
                }
            }
        }

        /// <summary>
        /// Removes a SEM object from cache.
        /// </summary>
        /// <param name="item">The item object to remove.</param>
        void ISEMObjectCacheService.Remove(SEMObjectBase item)
        {
            // Get container based on search engine ID.
            SEMObjectsCacheContainer cacheContainer = GetContainer(item.SearchEngineID);

            lock (cacheContainer)
            {
                RemoveFromContainer(cacheContainer, item);
            }
        }

        /// <summary>
        /// Removes the descendant objects matching the specified parent object.
        /// </summary>
        /// <param name="parentObject">The parent object.</param>
        void ISEMObjectCacheService.RemoveDescendant(SEMObjectBase parentObject)
        {
            // To avoid modifying a collection while enumerating it.
            var descendants = new List<SEMObjectBase>();

            // Get container based on search engine ID.
            SEMObjectsCacheContainer cacheContainer = GetContainer(parentObject.SearchEngineID);

            // Matches are collected first and removed in a second pass, because removing while
            // enumerating Components would break the loop.
            lock (cacheContainer)
            {
                // Find descendants first.
                foreach (SEMObjectBase item in cacheContainer.Components)
                {
                    if (item.IsDescendantOf(parentObject))
                    {
                        // It is a descendant. Buffer it first.
                        descendants.Add(item);
                    }
                }

                // Then remove descendants from the cache.
                foreach (SEMObjectBase item in descendants)
                {
                    cacheContainer.Remove(item);
                }
            }

            // Release the memory explicitly.
            descendants.Clear();
        }

        /// <summary>
        /// Removes the descendant objects matching the specified parent object and child object type.
        /// </summary>
        /// <param name="parentObject">The parent object.</param>
        /// <param name="childType">Child object type.</param>
        void ISEMObjectCacheService.RemoveDescendant(SEMObjectBase parentObject, SEMObjectDetailType childType)
        {
            // To avoid modifying a collection while enumerating it.
            var descendants = new List<SEMObjectBase>();

            // Get container based on search engine ID.
            SEMObjectsCacheContainer cacheContainer = GetContainer(parentObject.SearchEngineID);

            lock (cacheContainer)
            {
                // Find descendants first.
                foreach (SEMObjectBase item in cacheContainer.Components)
                {
                    // Same two-pass removal as above, limited to descendants of the given child
                    // type.
                    if (item.IsDescendantOf(parentObject) && item.ObjectDetailType == childType)
                    {
                        // It is a descendant. Buffer it first.
                        descendants.Add(item);
                    }
                }

                // Then remove descendants from the cache.
                foreach (SEMObjectBase item in descendants)
                {
                    cacheContainer.Remove(item);
                }
            }

            // Release the memory explicitly.
            descendants.Clear();
        }

        /// <summary>
        /// Removes the specified SEM objects from cache.
        /// </summary>
        /// <param name="items">The collection of items to remove.</param>
        void ISEMObjectCacheService.Remove<T>(IEnumerable<T> items)
        {
            // Get container based on search engine ID.
            SEMObjectsCacheContainer cacheContainer;
            T first = items.FirstOrDefault();

            if (first == null)
            {
                return;
            }

            // The container is chosen from the first item only; items from another search engine
            // would be looked for in the wrong container.
            cacheContainer = GetContainer(first.SearchEngineID);

            lock (cacheContainer)
            {
                foreach (T item in items)
                {
                    // Unlike RemoveSelf, this also removes populated children recursively.
                    RemoveFromContainer(cacheContainer, item);
                }
            }
        }

        void ISEMObjectCacheService.RemoveSelf<T>(IEnumerable<T> items)
        {
            SEMObjectsCacheContainer cacheContainer;
            T first = items.FirstOrDefault();

            if (first == null)
            {
                return;
            }

            cacheContainer = GetContainer(first.SearchEngineID);

            lock (cacheContainer)
            {
                foreach (T item in items)
                {
                    // Removes only the listed items; their children stay in the cache.
                    cacheContainer.Remove(item);
                }
            }
        }

        /// <summary>
        /// Determines whether the cache contains the item.
        /// </summary>
        /// <param name="item">The item object to locate.</param>
        /// <returns>true if item is found in the cache; otherwise, false.</returns>
        bool ISEMObjectCacheService.Contains(SEMObjectBase item)
        {
            // Reads without taking the container lock, unlike Add and Remove.
            return GetContainer(item.SearchEngineID).Contains(item);     
        }

        /// <summary>
        /// Finds and returns an object base on the specified ID and object type.
        /// </summary>
        /// <param name="id">ID of the object.</param>
        /// <param name="objectType">Type of the object.</param>
        /// <returns>Found object; otherwise, null if there is no match.</returns>
        SEMObjectBase ISEMObjectCacheService.Find(long id, SEMObjectDetailType objectType)
        {
            // The container is chosen from the object type, not from an instance, so no object is
            // needed to find the search engine.
            return GetContainer(
                SEMObjectStatusHelper.DetailObjectTypeToSearchEngineType(objectType)).Get(id, objectType);
        }

        /// <summary>
        /// Find children objects based on parent's ID and parent's object type.
        /// </summary>
        /// <param name="parentId">Parent ID.</param>
        /// <param name="parentObjectType">Parent's type.</param>
        /// <returns>List of children objects if found.</returns>
        IEnumerable<SEMObjectBase> ISEMObjectCacheService.FindChildren(long parentId, SEMObjectDetailType parentObjectType)
        {
            SEMObjectsCacheContainer cacheContainer = 
                GetContainer(
                    SEMObjectStatusHelper.DetailObjectTypeToSearchEngineType(parentObjectType));

            // Buffered list object.
            var children = new List<SEMObjectBase>();

            // Enumerates without the container lock, so a concurrent Add or Remove can interfere.
            // The result is a copied list, so callers can change it freely.
            foreach (SEMObjectBase item in cacheContainer.Components)
            {
                // Only direct children match, through ParentID and parent type; deeper descendants
                // are not returned.
                if (item.ParentObjectDetailType == parentObjectType && item.ParentID == parentId)
                {
                    children.Add(item);
                }
            }

            return children;
        }

        /// <summary>
        /// Find children objects based on parent's ID and parent's object type.
        /// </summary>
        /// <param name="parentId">Parent ID.</param>
        /// <param name="parentObjectType">Parent's type.</param>
        /// <param name="childObjectType">Child's type.</param>
        /// <returns>List of children objects if found.</returns>
        IEnumerable<SEMObjectBase> FindChildren(long parentId, SEMObjectDetailType parentObjectType, SEMObjectDetailType childObjectType)
        {
            SEMObjectsCacheContainer cacheContainer =
                GetContainer(
                    SEMObjectStatusHelper.DetailObjectTypeToSearchEngineType(parentObjectType));
            
            // Buffered list object.
            var children = new List<SEMObjectBase>();

            foreach (SEMObjectBase item in cacheContainer.Components)
            {
                // GetParent is called for every item of the child type, so a null parent throws
                // NullReferenceException.
                if (item.ObjectDetailType == childObjectType 
                    && item.GetParent(
                          SEMObjectStatusHelper.DetailObjectTypeToObjectType(parentObjectType)).ID == parentId)
                {
                    children.Add(item);
                }
            }

            return children;
        }
        #endregion

        /// <summary>
        /// Removes the specified item from a container.
        /// </summary>
        /// <param name="container">SEM objects cache container.</param>
        /// <param name="item">The object to remove.</param>
        private void RemoveFromContainer(SEMObjectsCacheContainer container, SEMObjectBase item)
        {
            // Removes depth-first: the item first, then each populated child, which also clears
            // the whole subtree.
            container.Remove(item);

            // Remove children recursively.
            if (item.IsChildrenPopulated)
            {
                foreach (SEMObjectBase child in item.Children)
                {
                    RemoveFromContainer(container, child);
                }
            }
        }

        #endregion
    }
}
