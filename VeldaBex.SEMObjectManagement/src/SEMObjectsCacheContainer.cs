/*
 * Holds process-wide caches of SEM object containers: a shared container for component objects and
 * a Phoenix cache container, each created on first access from a service container supplied by
 * SEMObjectServicesContainer. The cache container adds typed add, remove, contains and lookup by
 * id and detail type on top of the inherited store.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using VeldaBex.SEMObjects;

namespace VeldaBex.SEMObjectManagement
{
    internal sealed class SEMObjectsCacheContainer : SEMObjectsContainer
    {
        #region private fields

        /// <summary>
        /// Singletons created lazily by the static properties below, each creation guarded by
        /// syncObject.
        /// </summary>
        private static SEMObjectsCacheContainer phoenixObjectsContainer = null;
        private static SEMObjectsContainer componentObjectsContainer = null;

        /// <summary>
        /// One lock shared by both lazy properties, so creating one container briefly blocks
        /// creation of the other.
        /// </summary>
        private static Object syncObject = new Object();        

        /// <summary>
        /// Set only by the two-argument constructor; the one-argument constructor leaves it at the
        /// enum's default value.
        /// </summary>
        private SearchEngineType searchEngineType;

        #endregion

        #region constructor and initialization

        /// <summary>
        /// constuctor
        /// </summary>
        /// <param name="serviceContainer">the service container to hold IDataService service</param>
        private SEMObjectsCacheContainer(SearchEngineType searchEngineType, IServiceContainer serviceContainer)
            : base(serviceContainer)
        {
            this.searchEngineType = searchEngineType;
        }

        private SEMObjectsCacheContainer(IServiceContainer serviceContainer)
            : base(serviceContainer)
        {
        }        

        
        #endregion


        #region public properties

        /// <summary>
        /// For the Phoenix cache this reports SearchEngineType.Phoenix, the value passed in when
        /// that instance is constructed.
        /// </summary>
        public SearchEngineType SearchEngin
        {
            get { return searchEngineType; }
        }

        /// <summary>
        /// the shared container for component objects
        /// </summary>
        public static SEMObjectsContainer ComponentObjectsContainer
        {
            get
            {
                // The unlocked check skips the lock once the instance exists; the second check
                // inside the lock keeps two racing threads from each building a container.
                if (componentObjectsContainer == null)
                {
                    lock (syncObject)
                    {
                        if (componentObjectsContainer == null)
                        {
                            componentObjectsContainer = new SEMObjectsContainer(
                                SEMObjectServicesContainer.GeneralServiceContainer);
                        }
                    }
                }

                return componentObjectsContainer;
            }
        }

        public static SEMObjectsCacheContainer PhoenixObjectsContainer
        {
            get
            {
                if (phoenixObjectsContainer == null)
                {
                    lock (syncObject)
                    {
                        if (phoenixObjectsContainer == null)
                        {
                            // Pairs the Phoenix engine type with the Phoenix service container, so
                            // this one instance serves every Phoenix lookup.
                            phoenixObjectsContainer = new SEMObjectsCacheContainer(SearchEngineType.Phoenix,
                                SEMObjectServicesContainer.PhoenixServiceContainer);
                        }
                    }
                }

                return phoenixObjectsContainer;
            }
        }

        #endregion

        #region public method       

        public bool Contains(SEMObjectBase semObject)
        {
            return base.Contains(semObject);
        }

        /// <summary>
        /// Goes through the IContainer interface with the object cast to IComponent, so the base
        /// container's own add logic stores it; Remove follows the same route.
        /// </summary>
        public void Add(SEMObjectBase semObject)
        {
            ((IContainer)this).Add(semObject as IComponent);
        }

        public void Remove(SEMObjectBase semObject)
        {
            ((IContainer)this).Remove(semObject as IComponent);
        }

        public SEMObjectBase Get(long id, SEMObjectDetailType objectType)
        {
            IComponent component = null;

            // Entries are keyed by a hash of both id and detail type, so the same id under another
            // detail type is a separate entry.
            int hashCode = SEMObjectBase.GetSEMObjectHashCode(id, objectType);

            innerList.TryGetValue(hashCode, out component);

            // Yields null when no entry was found or when the stored component is not a
            // SEMObjectBase.
            return component as SEMObjectBase;
        }

        #endregion
    }
}
