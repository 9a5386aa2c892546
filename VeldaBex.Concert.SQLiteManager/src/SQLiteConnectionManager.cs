/*
 * Hands out pooled SQLite connections, keeping one DbConnectionPool per connection string in a
 * static dictionary that all callers share. A pool is created on the first request for a string
 * and reused after that. SQLite failures to open the file or to get past a busy database are
 * rewrapped with a hint for the user.
 */
using System;
using System.Data.SQLite;
using System.Collections.Generic;
using VeldaBex.Concert.Data;

namespace VeldaBex.Concert.SQLiteManager
{
    public static class SQLiteConnectionManager
    {
        /// <summary>
        /// Keys compare without regard to case, so strings that differ only in letter case share
        /// one pool; it is read and written only under lockMe.
        /// </summary>
        private static Dictionary<string, DbConnectionPool<SQLiteConnection>> pools;

        private static readonly object lockMe;
        static SQLiteConnectionManager()
        {
            lockMe = new object();
            pools = new Dictionary<string, DbConnectionPool<SQLiteConnection>>(StringComparer.OrdinalIgnoreCase);
        }


        public static DbConnectionWrapper<SQLiteConnection> GetConnection(string connectionString)
        {
            try
            {
                DbConnectionPool<SQLiteConnection> DbConnectionPool;
                lock(lockMe)
                {
                    if (!pools.TryGetValue(connectionString, out DbConnectionPool))
                    {
                        DbConnectionPool = new DbConnectionPool<SQLiteConnection>(connectionString, true);
                        pools.Add(connectionString, DbConnectionPool);
                    }
                }      
                // This runs outside the lock, so callers wait on each other only for the
                // dictionary lookup, not while a connection is taken from the pool.
                return DbConnectionPool.GetDbConnection();
            }
            catch (SQLiteException ex)
            {
                if (ex.ResultCode == SQLiteErrorCode.CantOpen)
                {
                    throw new ApplicationException(ex.Message + ".\nPlease make sure that you have configured the database file path correctly.", ex);
                }
                if (ex.ResultCode == SQLiteErrorCode.Busy)
                {
                    throw new ApplicationException(ex.Message + ".\nThere may exist concurrent writes to the database.", ex);
                }
                // Any other SQLite error code propagates unchanged.
                throw;
            }
        }

    }
}
