/*
 * Keeps one in-memory map from account id to connection string for each of six engines, reached
 * through static Get, GetAll, Add and Delete methods whose suffix names the engine. Each static
 * field holds its own SearchEngineConnectionStringsCache instance, so an account id stored for one
 * engine is not seen by the others and may map to a different string in each. Every method
 * forwards to that instance. Add and Delete first take a monitor lock on the instance, and the
 * instance then takes its own write lock; Get relies only on the instance's read lock. The maps
 * start empty and are filled only through Add.
 */
namespace VeldaBex.Concert.SQLiteManager
{
    using System.Collections.Generic;

    public static class ConnectionStringsCache
    {
        /// <summary>
        /// Created during static initialization, so all six maps exist before any method runs;
        /// nothing reassigns these fields, so each engine keeps one map for as long as the class is
        /// loaded.
        /// </summary>
        private static SearchEngineConnectionStringsCache googleCache = new GoogleConnectionStringsCache();
        private static SearchEngineConnectionStringsCache adCenterCache = new AdCenterConnectionStringsCache();
        private static SearchEngineConnectionStringsCache phoenixCache = new PhoenixConnectionStringsCache();
        private static SearchEngineConnectionStringsCache facebookCache = new FacebookConnectionStringsCache();

        private static SearchEngineConnectionStringsCache sogouCache = new SogouConnectionStringsCache();
        private static SearchEngineConnectionStringsCache fenvitorCache = new FenvitorConnectionStringsCache();
        #region Phoenix

        /// <summary>
        /// Returns null when the account has no entry, and also when null was what the first Add
        /// stored for it.
        /// </summary>
        public static string Get_Phoenix(long accountId)
        {
            return phoenixCache.Get(accountId);
        }

        /// <summary>
        /// Returns the instance's live dictionary rather than a snapshot, so later Add and Delete
        /// calls show through the returned reference.
        /// </summary>
        public static IDictionary<long, string> GetAll_Phoenix()
        {
            return phoenixCache.Cache;
        }

        /// <summary>
        /// Locking on the cache object makes Add_Phoenix and Delete_Phoenix calls from different
        /// threads run one at a time; the other engines lock different objects, so they are not
        /// blocked.
        /// </summary>
        public static void Add_Phoenix(long accountId, string connectionString)
        {
            lock (phoenixCache)
            {
                phoenixCache.Add(accountId, connectionString);
            }
        }

        /// <summary>
        /// Deleting an account that has no entry does nothing.
        /// </summary>
        public static void Delete_Phoenix(long accountId)
        {
            lock (phoenixCache)
            {
                phoenixCache.Delete(accountId);
            }
        }

        #endregion

        #region Sogou

        public static string Get_Sogou(long accountId)
        {
            return sogouCache.Get(accountId);
        }

        public static IDictionary<long, string> GetAll_Sogou()
        {
            return sogouCache.Cache;
        }

        public static void Add_Sogou(long accountId, string connectionString)
        {
            lock (sogouCache)
            {
                sogouCache.Add(accountId, connectionString);
            }
        }

        public static void Delete_Sogou(long accountId)
        {
            lock (sogouCache)
            {
                sogouCache.Delete(accountId);
            }
        }

        #endregion

        #region Fenvitor

        public static string Get_Fenvitor(long accountId)
        {
            return fenvitorCache.Get(accountId);
        }

        public static IDictionary<long, string> GetAll_Fenvitor()
        {
            return fenvitorCache.Cache;
        }

        public static void Add_Fenvitor(long accountId, string connectionString)
        {
            lock (fenvitorCache)
            {
                fenvitorCache.Add(accountId, connectionString);
            }
        }

        public static void Delete_Fenvitor(long accountId)
        {
            lock (fenvitorCache)
            {
                fenvitorCache.Delete(accountId);
            }
        }

        #endregion

        #region Google

        public static string Get_Google(long accountId)
        {
            return googleCache.Get(accountId);
        }

        public static IDictionary<long, string> GetAll_Google()
        {
            return googleCache.Cache;
        }

        /// <summary>
        /// Re-adding an existing account with a string that differs only in letter case leaves the
        /// stored value unchanged, because the comparison in the instance's Add ignores case.
        /// </summary>
        public static void Add_Google(long accountId, string connectionString)
        {
            lock (googleCache)
            {
                googleCache.Add(accountId, connectionString);
            }
        }

        public static void Delete_Google(long accountId)
        {
            lock (googleCache)
            {
                googleCache.Delete(accountId);
            }
        }

        #endregion

        #region AdCenter

        public static string Get_AdCenter(long accountId)
        {
            return adCenterCache.Get(accountId);
        }

        public static IDictionary<long, string> GetAll_AdCenter()
        {
            return adCenterCache.Cache;
        }

        public static void Add_AdCenter(long accountId, string connectionString)
        {
            lock (adCenterCache)
            {
                adCenterCache.Add(accountId, connectionString);
            }
        }

        public static void Delete_AdCenter(long accountId)
        {
            lock (adCenterCache)
            {
                adCenterCache.Delete(accountId);
            }
        }

        #endregion

        #region Facebook

        public static string Get_Facebook(long accountId)
        {
            return facebookCache.Get(accountId);
        }

        public static IDictionary<long, string> GetAll_Facebook()
        {
            return facebookCache.Cache;
        }

        public static void Add_Facebook(long accountId, string connectionString)
        {
            lock (facebookCache)
            {
                facebookCache.Add(accountId, connectionString);
            }
        }

        /// <summary>
        /// Removes only the Facebook entry; the same account id stays in the other engines' maps.
        /// </summary>
        public static void Delete_Facebook(long accountId)
        {
            lock (facebookCache)
            {
                facebookCache.Delete(accountId);
            }
        }

        #endregion
    }
}
