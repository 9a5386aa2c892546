/*
 * Pools open SQLite connections per connection string and leases them out with retry support. The
 * manager creates a pool of 20 opened connections the first time a string is requested. Each lease
 * is a SQLiteConnectionObject that remembers its slot index; Close or Dispose marks the slot free
 * again and wakes any waiting caller. The static retry helpers run a delegate and, when
 * System.Data.SQLite throws one of the listed InvalidOperationException messages, reopen that
 * slot's connection and try again.
 */
namespace VeldaBex.SEMObjects
{
    using System;
    using System.Data.SQLite;
    using System.Threading;
    using System.Collections.Generic;
   


    /// <summary>
    /// 为不同的数据库连接对象创建连接池对象
    /// </summary>
    public static class SQLiteConnectionPoolManager
    {
        /// <summary>
        /// Keyed by the exact connection string, so two strings for the same database that are
        /// written differently get separate pools. The dictionary itself serves as the lock.
        /// </summary>
        static Dictionary<string, SQLiteConnectionPool> connectionPools = new Dictionary<string, SQLiteConnectionPool>();
        /// <summary>
        /// 连接池中连接的个数
        /// </summary>
        const int totalConnectionsInPool = 20;

        /// <summary>
        /// 得到与数据库连接串的连接
        /// </summary>
        /// <param name="connectionString"></param>
        /// <returns></returns>
        public static SQLiteConnectionObject GetSQLiteConnection(string connectionString)
        {
            SQLiteConnectionPool pool;
            lock (connectionPools)
            {
                if (!connectionPools.TryGetValue(connectionString, out pool))
                {
                    // The constructor opens all 20 connections while the manager lock is held, so
                    // every other caller waits until they are open. If opening throws, nothing is
                    // added to the dictionary.
                    pool = new SQLiteConnectionPool(connectionString, totalConnectionsInPool);
                    connectionPools.Add(connectionString, pool);
                }
            }

            // Runs outside the manager lock, so a caller blocked here waiting for a free slot does
            // not stop other strings from being served.
            return pool.GetOneConnectionObject();
        }

        /// <summary>
        /// 把连接字符串为connectionString的所有连接关闭
        /// </summary>
        /// <param name="connectionString"></param>
        /// <returns>是否关闭成功</returns>
        public static bool CloseConnection(string connectionString)
        {
            SQLiteConnectionPool sqlcp;
            // This path reads and removes under the same connectionPools lock that
            // GetSQLiteConnection uses.
            lock (connectionPools)
            {
                if (connectionPools.TryGetValue(connectionString, out sqlcp))
                {
                    // The pool is removed only when every Close succeeded. Otherwise it stays
                    // registered and false is returned. Slots are not marked used, so leases
                    // already handed out keep their connection objects.
                    if (sqlcp.CloseAll())
                    {
                        connectionPools.Remove(connectionString);
                        return true;
                    }
                }
            }
            return false;
        }
    }

    /// <summary>
    /// sqlite的连接池
    /// </summary>
    sealed class SQLiteConnectionPool
    {
        internal string ConnectionString { get; set; }


        private int Count;
        List<SQLiteConnection> ConnectionStringList { get; set; }
        /// <summary>
        /// Used[i] tells whether ConnectionStringList[i] is leased. The two lists always stay the
        /// same length, and Count is that length.
        /// </summary>
        List<bool> Used { get; set; }


        private int CurrentFreeConnections = 0;
        /// <summary>
        /// CurrentFreeConnections counts the false entries in Used. The event starts signalled, and
        /// callers wait on it once no slot is free.
        /// </summary>
        private ManualResetEvent hasFreeEvent = new ManualResetEvent(true);

        /// <summary>
        /// 构建一个连接池子,初始的时候所有的连接都已打开
        /// </summary>
        /// <param name="connectionString">数据库连接命令</param>
        /// <param name="count">数据库连接个数</param>
        internal SQLiteConnectionPool(string connectionString, int count)
        {
            this.ConnectionString = connectionString;

            this.ConnectionStringList = new List<SQLiteConnection>(count);
            this.Used = new List<bool>(count);

            for (int i = 0; i < count; ++i)
            {
                SQLiteConnection conn = new SQLiteConnection(connectionString);
                conn.Open();
                this.ConnectionStringList.Add(conn);
                this.Used.Add(false);
            }
            // Both counters start at the full count because no slot has been leased yet.
            CurrentFreeConnections = Count = count;
        }

        /// <summary>
        /// 从池子中得到一个空闲的SQLiteConnection
        /// </summary>
        /// <returns>除非得到成功，否则不返回</returns>
        internal SQLiteConnectionObject GetOneConnectionObject()
        {
            Int32 i;

            do
            {
                lock (this.ConnectionStringList)
                {
                    if (CurrentFreeConnections > 0)
                    {
                        // The scan starts at index 0, so the lowest free slot is always leased
                        // first.
                        for (i = 0; i < Count; ++i)
                        {
                            if (!this.Used[i])
                            {
                                this.Used[i] = true;
                                --CurrentFreeConnections;
                                return new SQLiteConnectionObject(this, i, ConnectionStringList[i]);
                            }
                        }
                        // Reached when the counter said a slot was free but none was found; the
                        // counter is reset to 0 to match the flags.
                        CurrentFreeConnections = 0;
                    }
                    // Example: with all 20 slots leased, the counter is 0, so the event is reset
                    // and the caller blocks. A later SetConnectFree sets the event, and the loop
                    // scans again under the lock.
                    this.hasFreeEvent.Reset();
                }
            } while (this.hasFreeEvent.WaitOne());

            // WaitOne with no timeout blocks until signalled and then returns true, so the loop
            // ends only through the return inside it.
            return null;
        }

        /// <summary>
        /// 将池子中的第i个connection设置为自由的
        /// </summary>
        /// <param name="index">That i element</param>
        internal void SetConnectFree(Int32 index)
        {
            lock (this.ConnectionStringList)
            {
                // Set and Reset both run under this list lock, so they cannot interleave with the
                // getter's scan.
                this.Used[index] = false;
                this.hasFreeEvent.Set();

                ++CurrentFreeConnections;
            }
        }

        /// <summary>
        /// 把连接池第index个连接重新建一个连接
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        internal SQLiteConnection RenewConnection(int index)
        {
            lock (this.ConnectionStringList)
            {
                try
                {
                    // Errors from closing the old connection are ignored. If Open below throws,
                    // the exception propagates and the slot still holds the old connection. The
                    // Used flag is not touched, so the lease keeps its slot.
                    ConnectionStringList[index].Close();
                }
                catch
                { }
                SQLiteConnection newConnection = new SQLiteConnection(ConnectionString);
                newConnection.Open();
                ConnectionStringList[index] = newConnection;

                return newConnection;
            }
        }

        /// <summary>
        /// 把该池子中的所有连接关闭
        /// </summary>
        /// <returns>关闭是否成功</returns>
        internal bool CloseAll()
        {
            lock (this.ConnectionStringList)
            {
                try
                {
                    // The loop stops at the first Close that throws. Connections before it are
                    // already closed, and false is returned.
                    foreach (SQLiteConnection csc in ConnectionStringList)
                    {
                        csc.Close();
                    }
                    return true;
                }
                catch
                {
                    return false;
                }
            }
        }
    }

    /// <summary>
    /// 这个对象会自动把Connection还回连接池，默认的close方法不会真正close，只是还回连接池
    /// </summary>
    public class SQLiteConnectionObject : IDisposable
    {
        private SQLiteConnectionPool Pool;
        private int IndexInPool;
        public SQLiteConnection Connection { get; set; }

        private bool isClosed;

        /// <summary>
        /// Holds lower-case messages, matched after ToLower. Only the keys matter; the value stored
        /// is the dictionary itself. The third entry is the Chinese-language form of the second
        /// message.
        /// </summary>
        static Dictionary<string, object> retryableConnectionErrors = new Dictionary<string, object>(10);
        /// <summary>
        /// As in SaveLocalChanges, a call is tried again at most three times; then the error is
        /// rethrown.
        /// </summary>
        const int retryNumber = 3;

        static SQLiteConnectionObject()
        {
            retryableConnectionErrors.Add("database is not open", retryableConnectionErrors);
            retryableConnectionErrors.Add("operation is not valid due to the current state of the object.", retryableConnectionErrors);
            retryableConnectionErrors.Add("对象的当前状态使该操作无效。", retryableConnectionErrors);
        }

        internal SQLiteConnectionObject(SQLiteConnectionPool pool, int index, SQLiteConnection conn)
        {
            this.Connection = conn;
            this.Pool = pool;
            this.IndexInPool = index;
        }

        /// <summary>
        /// 把连接设置为自由的。
        /// </summary>
        public void Close()
        {
            // The flag makes Close and Dispose return the slot only once per lease. Connection
            // still points at the pooled connection afterwards, and another caller may receive
            // that connection.
            if (!isClosed)
            {
                Pool.SetConnectFree(IndexInPool);
                isClosed = true;
            }
        }

        /// <summary>
        /// 当conn出错时，客户端调用此方法
        /// </summary>
        public void RenewConnection()
        {
            // Replaces the lease's Connection in place, so code that reads connObj.Connection
            // after a renewal sees the new connection.
            this.Connection = this.Pool.RenewConnection(this.IndexInPool);
        }

        public void Dispose()
        {
            this.Close();
        }

        /// <summary>
        /// The procedure is retried, up to retryNumber times, as long as it throws a matching
        /// System.Data.SQLite InvalidOperationException. The procedure must read connObj.Connection
        /// each time, not a captured copy.
        /// </summary>
        public static void DoProcedureCall(SQLiteConnectionObject connObj, Action procedure)
        {
            int alreadyRetryNumber = 0;
            while (true)
            {
                try
                {
                    procedure();
                }
                catch (InvalidOperationException ex)
                {
                    object ignored;
                    // The retry counter is incremented only when the source and the message both
                    // match, so other errors are rethrown at once without using up retries.
                    // Example: three matching failures each cause a renewal; a fourth is rethrown.
                    // Exceptions that are not InvalidOperationException are never caught here.
                    if (ex.Source.ToLower() == "system.data.sqlite" && retryableConnectionErrors.TryGetValue(ex.Message.ToLower(), out ignored) && alreadyRetryNumber++ < retryNumber)
                    {
                        connObj.RenewConnection();
                    }
                    else
                    {
                        throw;
                    }
                    continue;
                }

                break;
            }
        }

        /// <summary>
        /// Same retry rule as DoProcedureCall; the value returned is the result of the first call
        /// that completes.
        /// </summary>
        public static T DoFunctionCall<T>(SQLiteConnectionObject connObj, Func<T> function)
        {
            T result;
            int alreadyRetryNumber = 0;

            while (true)
            {
                try
                {
                    result = function();
                }
                catch (InvalidOperationException ex)
                {
                    object ignored;
                    if (ex.Source.ToLower() == "system.data.sqlite" && retryableConnectionErrors.TryGetValue(ex.Message.ToLower(), out ignored) && alreadyRetryNumber++ < retryNumber)
                    {
                        connObj.RenewConnection();
                    }
                    else
                    {
                        throw;
                    }
                    continue;
                }

                break;
            }

            return result;
        }
    }
}
