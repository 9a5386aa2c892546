using System;
using System.Data;
using System.Data.Common;

namespace VeldaBex.Concert.Data
{
    /// <summary>
    /// An open connection lent by a DbConnectionPool; Dispose gives it back to the pool.
    /// </summary>
    public sealed class DbConnectionWrapper<T> : IDisposable where T : DbConnection, new()
    {
        private readonly DbConnectionPool<T> pool;
        private bool disposed;

        internal DbConnectionWrapper(DbConnectionPool<T> pool, T connection)
        {
            this.pool = pool;
            this.Connection = connection;
        }

        public T Connection { get; private set; }

        public IDbCommandProxy CreateCommand(DbOperationMode mode)
        {
            return new DbCommandProxy(Connection.CreateCommand(), mode);
        }

        public IDbCommandProxy CreateCommand()
        {
            return CreateCommand(DbOperationMode.Default);
        }

        public DbTransaction BeginTransaction()
        {
            return Connection.BeginTransaction();
        }

        /// <summary>
        /// Closes and reopens the connection; false when it could not be opened again.
        /// </summary>
        public bool RenewConnection()
        {
            try
            {
                Connection.Close();
                Connection.Open();
                return Connection.State == ConnectionState.Open;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public void Dispose()
        {
            if (!disposed)
            {
                disposed = true;
                pool.Release(Connection);
            }
        }
    }
}
