using System.Collections.Generic;
using System.Linq;
using System.Threading;
using veldaBex.Search.RankHelper.Entity;

namespace VeldaBex.Concert.RankHelper.Management
{
    /// <summary>
    /// A logged-in Phoenix account and its web cookie. Collection holds the logged-in accounts by
    /// account id; callers take LockCookies/UnlockCookies around their use of it.
    /// </summary>
    public class PhoenixAccountCookie
    {
        private static readonly Dictionary<long, PhoenixAccountCookie> collection = new Dictionary<long, PhoenixAccountCookie>();

        public static Dictionary<long, PhoenixAccountCookie> Collection
        {
            get { return collection; }
        }

        public BaiduLoginAccount BaiduAccount { get; set; }

        public string Cookie { get; set; }

        public bool IsAccelerateAccount { get; set; }

        public bool IsBanned { get; set; }

        public bool IsValid
        {
            get { return IsValidCookie(Cookie); }
        }

        public static void LockCookies()
        {
            Monitor.Enter(collection);
        }

        public static void UnlockCookies()
        {
            Monitor.Exit(collection);
        }

        /// <summary>
        /// The logged-in account, or null when none is logged in.
        /// </summary>
        public static PhoenixAccountCookie GetSingleAccountCookie()
        {
            lock (collection)
            {
                return collection.Values.FirstOrDefault();
            }
        }

        public static PhoenixAccountCookie GetCookie(long accountId)
        {
            lock (collection)
            {
                PhoenixAccountCookie item;
                return collection.TryGetValue(accountId, out item) ? item : null;
            }
        }

        public static bool IsValidCookie(string cookie)
        {
            return !string.IsNullOrEmpty(cookie);
        }
    }
}
