/*
 * Singleton that looks up connectors among the apps held in AppsCache and returns an app only when
 * it implements the requested connector type.
 */
using System;
using System.Collections.Generic;

namespace VeldaBex.Concert.Core
{
    /// <summary>
    /// 表示连接器的管理工具。
    /// </summary>
    public sealed class ConnectorService
    {
        private ConnectorService()
        { }

        public IConnectorProvider GetConnector(Guid id)
        {
            // Null when the id is empty, not cached, or the cached app is not an
            // IConnectorProvider.
            return AppsCache.Get(id) as IConnectorProvider;
        }

        public T GetConnector<T>(Guid id) where T : class, IConnectorProvider
        {
            var connector = this.GetConnector(id);
            if (connector != null)
            {
                return connector as T;
            }
            return null;
        }

        public IEnumerable<T> GetConnectors<T>() where T:class, IConnectorProvider
        {
            // Enumerated lazily over the cache dictionary read at call time; apps added afterwards
            // go into a new dictionary and do not appear in this result.
            return AppsCache.Get<T>();
        }

        public static ConnectorService Default
        {
            get { return NestedSingleton.instance; }
        }

        private static class NestedSingleton
        {
            static NestedSingleton()
            {
                instance = new ConnectorService();
            }
            internal static readonly ConnectorService instance;
        }
    }
}
