/*
 * Gives derived managers lazy access to three shared services, the object cache, the data service
 * and the change service, all found through the IServiceProvider passed to the constructor. Each
 * property resolves its service on first read and keeps it in a field for later reads. GetService
 * is the single lookup path and subclasses can use it for other services.
 */
namespace VeldaBex.SEMObjectManagement
{
    using System;
    using VeldaBex.SEMObjects;
    using VeldaBex.PhoenixManagementObjects;

    /// <summary>
    ///  Enable the base class support IServiceProvider to share the common service instance.
    /// </summary>
    public abstract class SEMManagementManagerBase
    {
        #region fields
        /// <summary>
        /// Service provider.
        /// </summary>
        private IServiceProvider serviceProvider;

        /// <summary>
        /// Cache service.
        /// </summary>
        private ISEMObjectCacheService objectCache;

        /// <summary>
        /// Data service.
        /// </summary>
        private ISEMDataService dataService;

        /// <summary>
        /// Change service.
        /// </summary>
        private ISEMObjectChangeService changeService;

        #endregion
   
        #region ctor
        /// <summary>
        /// The provider is stored unchecked, so a null provider only shows up when a service is
        /// first requested.
        /// </summary>
        public SEMManagementManagerBase(IServiceProvider serviceProvider)
        {
            this.serviceProvider = serviceProvider;
        }
        #endregion

        #region properties

        /// <summary>
        /// SEM object cache access.
        /// </summary>
        internal ISEMObjectCacheService ObjectCache
        {
            get
            {
                // The outer test skips the lock once the service is resolved. The inner test, made
                // after taking the lock, stops two threads that both saw null from resolving the
                // service twice.
                if (objectCache == null)
                {
                    lock (this)
                    {
                        if (objectCache == null)
                        {
                            objectCache = this.GetService<ISEMObjectCacheService>();
                        }
                    }
                }

                // If the provider has no cache service, this returns null and the field stays
                // null, so the next read tries the lookup again.
                return objectCache;
            }
        }

        /// <summary>
        /// Data access.
        /// </summary>
        internal ISEMDataService DataService
        {
            get
            {
                if (dataService == null)
                {
                    lock (this)
                    {
                        if (dataService == null)
                        {
                            dataService = this.GetService<ISEMDataService>();
                        }
                    }
                }

                return dataService;
            }
        }

        /// <summary>
        /// Change service.
        /// </summary>
        internal ISEMObjectChangeService ChangeService
        {
            get
            {
                if (changeService == null)
                {
                    lock (this)
                    {
                        if (changeService == null)
                        {
                            changeService = this.GetService<ISEMObjectChangeService>();
                        }
                    }
                }

                return changeService;
            }
        }

        #endregion

        #region methods

        protected T GetService<T>() where T : class
        {
            // The cast throws InvalidCastException if the provider returns an object of another
            // type for typeof(T). A null result passes through as null.
            return (T)serviceProvider.GetService(typeof(T));
        }

        #endregion
    }

}
