using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace VeldaBex.Concert.Data
{
    /// <summary>
    /// Connections to one connection string. A connection given back stays open for the next
    /// caller; with openOnCreate a new connection is opened before it is handed out.
    /// </summary>
    public sealed class DbConnectionPool<T> where T : DbConnection, new()
    {
        private readonly string connectionString;
        private readonly bool openOnCreate;
        private readonly Stack<T> idle = new Stack<T>();

        public DbConnectionPool(string connectionString, bool openOnCreate)
        {
            this.connectionString = connectionString;
            this.openOnCreate = openOnCreate;
        }

        public DbConnectionWrapper<T> GetDbConnection()
        {
            T connection = null;
            lock (idle)
            {
                if (idle.Count > 0)
                {
                    connection = idle.Pop();
                }
            }
            if (connection == null)
            {
                connection = new T();
                connection.ConnectionString = connectionString;
            }
            if (openOnCreate && connection.State != ConnectionState.Open)
            {
                try
                {
                    connection.Open();
                }
                catch
                {
                    connection.Dispose();
                    throw;
                }
            }
            return new DbConnectionWrapper<T>(this, connection);
        }

        internal void Release(T connection)
        {
            if (connection.State != ConnectionState.Open)
            {
                connection.Dispose();
                return;
            }
            lock (idle)
            {
                idle.Push(connection);
            }
        }
    }
}
