/*
 * Holds a lock-guarded dictionary from account id to connection string. The six sealed subclasses
 * add no members and serve only as distinct types for the six static instances. Get takes the
 * ReaderWriterLockSlim in read mode, so several Get calls can overlap, while Add and Delete take
 * it in write mode and exclude every other holder.
 */
namespace VeldaBex.Concert.SQLiteManager
{
    using System;
    using System.Collections.Generic;
    using System.Threading;

    internal abstract class SearchEngineConnectionStringsCache
    {
        /// <summary>
        /// Sets only the dictionary's starting size; it grows past ten entries as needed.
        /// </summary>
        private const int capacity = 10;
        private ReaderWriterLockSlim _cacheLock = new ReaderWriterLockSlim();
        private Dictionary<long, string> _innerCache = new Dictionary<long, string>(capacity);

        public IDictionary<long, string> Cache
        {
            get { return this._innerCache; }
        }

        public string Get(long accountId)
        {
            try
            {
                this._cacheLock.EnterReadLock();
                string connectionString;
                // On a miss, TryGetValue leaves connectionString null, and Get returns that null.
                this._innerCache.TryGetValue(accountId, out connectionString);
                return connectionString;
            }
            finally
            {
                this._cacheLock.ExitReadLock();
            }
        }

        public void Add(long accountId, string connectionString)
        {
            try
            {
                this._cacheLock.EnterWriteLock();
                string connStringInCache = null;
                if (this._innerCache.TryGetValue(accountId, out connStringInCache))
                {
                    // An existing entry is replaced only by a non-empty string that differs
                    // ignoring case: with "Data Source=a.db" stored, an incoming "DATA
                    // SOURCE=A.DB" keeps the old value, and an incoming null or "" is ignored.
                    if (!string.IsNullOrEmpty(connectionString) && string.Compare(connectionString, connStringInCache, StringComparison.OrdinalIgnoreCase) != 0)
                        this._innerCache[accountId] = connectionString;
                }
                else
                {
                    // A first Add stores the value as given, null or empty included; a later
                    // non-empty Add can still replace it.
                    this._innerCache.Add(accountId, connectionString);
                }
            }
            finally
            {
                this._cacheLock.ExitWriteLock();
            }
        }

        public void Delete(long accountId)
        {
            try
            {
                this._cacheLock.EnterWriteLock();
                this._innerCache.Remove(accountId);
            }
            finally
            {
                this._cacheLock.ExitWriteLock();
            }
        }
    }

    internal sealed class GoogleConnectionStringsCache : SearchEngineConnectionStringsCache
    { }

    internal sealed class AdCenterConnectionStringsCache : SearchEngineConnectionStringsCache
    { }

    internal sealed class PhoenixConnectionStringsCache : SearchEngineConnectionStringsCache
    { }

    internal sealed class FacebookConnectionStringsCache : SearchEngineConnectionStringsCache
    { }

    internal sealed class SogouConnectionStringsCache : SearchEngineConnectionStringsCache
    { }

    internal sealed class FenvitorConnectionStringsCache : SearchEngineConnectionStringsCache
    { }
}
