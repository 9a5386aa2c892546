using System;
using System.Linq;
using System.Collections.Generic;

namespace VeldaBex.Concert.Core
{
    /// <summary>
    /// Represents the apps cache.
    /// </summary>
    public static class AppsCache
    {
        static AppsCache()
        {
            // Keyed by application id; holds only apps that were enabled when added.
            apps = new Dictionary<Guid, IApp>(100);
        }

        private static volatile Dictionary<Guid, IApp> apps;

        private static readonly object appsLock = new object();

        /// <summary>
        /// Adds an enabled <see cref="IApp"/> into the cache.
        /// </summary>
        /// <param name="id">The application id.</param>
        /// <param name="app">The <see cref="IApp"/> object.</param>
        public static void Add(Guid id, IApp app)
        {
            // Empty ids, null apps, disabled apps and ids already present are ignored rather than
            // rejected. The outer check runs without the lock and the inner one repeats it under
            // the lock.
            if (id != Guid.Empty && app != null && app.Enabled && !apps.ContainsKey(id))
            {
                lock (appsLock)
                {
                    if (!apps.ContainsKey(id))
                    {
                        var copy = new Dictionary<Guid, IApp>(apps);
                        copy.Add(id, app);
                        apps = copy;
                    }
                }
            }
        }

        /// <summary>
        /// Gets the <see cref="IApp"/> object 
        /// </summary>
        /// <param name="id">The application id.</param>
        /// <returns>The <see cref="IApp"/> object.</returns>
        public static IApp Get(Guid id)
        {
            IApp app = null;
            // Guid.Empty never has an entry, so it short-circuits to null.
            if (id != Guid.Empty && apps.TryGetValue(id, out app))
            {
                return app;
            }
            return null;
        }

        /// <summary>
        /// Gets all <see cref="IApp"/> objects in the current application domain.
        /// </summary>
        public static IEnumerable<IApp> Apps
        {
            // View over the values of the current dictionary snapshot, not a copy.
            get { return apps.Values; }
        }

        /// <summary>
        /// Apps without a group are excluded; the rest are ordered by group index, with unindexed
        /// apps (int.MaxValue) last.
        /// </summary>
        public static IEnumerable<IApp> GetByGroup(string group)
        {
            return apps.Values
                .Where(app => app.AppInfo.Group != null && app.AppInfo.Group.IsGroup(group))
                .OrderBy(app => app.AppInfo.Group.Index);
        }

        public static bool Contains(Guid id)
        {
            return apps.ContainsKey(id);
        }

        /// <summary>
        /// Filters the cached apps by runtime type.
        /// </summary>
        public static IEnumerable<T> Get<T>() where T : IApp
        {
            return apps.Values.Where(app => app is T).Cast<T>();
        }
    }
}
