/*
 * Wraps a SEMObjectCommandResult so callers can enumerate its untyped rows either as IDs or as
 * objects of a chosen type. Each wrapper takes ownership of the result, so disposing the wrapper
 * disposes the result. When an object cache is given, the typed wrapper routes each row through it
 * and yields the cached instance in place of a duplicate. Without a cache, it attaches a site so
 * the temporary object can reach services from the supplied provider. Both wrappers enumerate
 * lazily, so Result must be consumed before Dispose clears the inner result.
 */
using System;
using System.Collections.Generic;
using VeldaBex.SEMObjects;
using System.ComponentModel;

namespace VeldaBex.SEMObjectManagement
{
    /// <summary>
    /// Warpper command result to enumereate an unspecific type result
    /// </summary> 
    internal sealed class ObjectIdResultWrapper
       : IDisposable

    {
        private SEMObjectCommandResult result;
        public ObjectIdResultWrapper(SEMObjectCommandResult result)
        {
            this.result = result;
        }

        ~ObjectIdResultWrapper()
        {
            Dispose(false);
        }

        public IEnumerable<long> Result
        {
            get
            {
                // The typed foreach casts each row to SEMSimpleObject, so a row of any other type
                // throws InvalidCastException during enumeration.
                foreach (SEMSimpleObject obj in result.Result)
                {
                    yield return obj.ID;
                }
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            // Only the explicit Dispose path releases the inner result; the finalizer passes false
            // because the result may already have been finalized.
            if (disposing && result != null)
            {
                result.Dispose();
                result = null;
            }
        }
    }

    /// <summary>
    /// Warpper command result to enumereate an unspecific type result
    /// </summary> 
    internal sealed class CommandResultWrapper<T>
        : IDisposable where T : class
    {
        private SEMObjectCommandResult result;
        ISEMObjectCacheService objectCache;
        IServiceProvider serviceProvider;
        public CommandResultWrapper(SEMObjectCommandResult result, ISEMObjectCacheService objectCache, IServiceProvider serviceProvider)
        {
            this.result = result;
            this.objectCache = objectCache;
            this.serviceProvider = serviceProvider;
        }

        ~CommandResultWrapper()
        {
            Dispose(false);
        }

        public IEnumerable<T> Result
        {
            get
            {
                foreach (var item in result.Result)
                {
                    object yieldItem = item;
                    // object events are needed only for temp objects which is without object cache
                    if (objectCache != null)
                    {
                        // A row already in the cache is replaced by the cached instance so callers
                        // share one object per entity; a new row is added to the cache and yielded
                        // itself.
                        object cachedObject = objectCache.Find(item);
                        if(cachedObject == null)
                        {
                            objectCache.Add(item);
                        }
                        else
                        {
                            yieldItem = cachedObject;
                        }
                    }
                    else
                    {
                        // If no object cache mechanism, provide a site so the
                        // returned temp object works with the site context.
                        IComponent comp = yieldItem as IComponent;
                        if (comp != null)
                        {
                            // Each temp component gets its own site wrapping itself and the shared
                            // provider, replacing any site it already had.
                            comp.Site = new TempObjectSite(comp, serviceProvider);
                        }
                    }
                
                    // The cast throws InvalidCastException if a row or cached object is not a T.
                    yield return (T)yieldItem;
                }
            }
        }
        
        /// <summary>
        /// Minimal site with no container and no design mode; Name reports the component's ToString
        /// and ignores assignments.
        /// </summary>
        private class TempObjectSite : ISite
        {
            IServiceProvider serviceProvider;
            IComponent component;
            public TempObjectSite(IComponent component, IServiceProvider serviceProvider)
            {
                this.serviceProvider = serviceProvider;
                this.component = component;
            }
            #region ISite Members

            public IComponent Component
            {
                get { return component;}
            }

            public System.ComponentModel.IContainer Container
            {
                get { return null; }
            }

            public bool DesignMode
            {
                get { return false; }
            }

            public string Name
            {
                get { return component.ToString(); }
                set { ;}
            }

            #endregion

            #region IServiceProvider Members

            public object GetService(Type serviceType)
            {
                return this.serviceProvider.GetService(serviceType);
            }

            #endregion
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            if (disposing && result != null)
            {
                result.Dispose();
                result = null;
            }
        }
    }
}
