/*
 * Caches tracking provider settings per account in a process-wide dictionary and fetches missing
 * ones from a remote tracking publisher service. LoadTrackingProvider fills the cache and
 * GetTrackingProvider only reads it, so a lookup returns null until a load for the same account
 * and object detail type has succeeded. Loading queries the service for a realm; if none comes
 * back, it asks the service to add a realm-account relation and queries once more. The smaller
 * types carry a tracking id with its destination URL and build a dotted item identifier.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Text;
using VeldaBex.Hosting.Services;
using VeldaBex.Hosting.ErrorHandling;
using System.ServiceModel;
using VeldaBex.Hosting;

using System.Data;
using VeldaBex.Hosting.JobModel;

namespace VeldaBex.Concert.Tracking
{
    public class ClientTrackingUtils
    {
        protected const string trackingSite = "http://analytics.tracker.example/track";

        protected const string pubSageTrackingSite = "http://trc.tracker.example/trc/track/x.gif";

        protected const string pubSageTrackingSiteNew = "http://trc.tracker-new.example/trc/track/x.gif";

        protected const string pubSageAndOtherTrackingSite = "http://trc.tracker-new.example/trc/ptrac/x.gif";

        protected const char ampersand = '&';

        protected const char dot = '.';

        protected const char qMark = '?';

        protected const string k = "k=";

        protected const string iid = "iid=";

        protected const string lpg = "lpg=";

        protected const string acc = "acc=";

        protected const string md = "md=1";

        protected const string comVer = "ver=7.0";

        protected const string ver = "ver=1.0";

        protected const string TestVer = "ver=AFS02_01";

        private const int OneDay = 300000;

        /// <summary>
        /// Keyed by the hash of account id and object detail type only, so calls that differ just
        /// in search engine share one entry. Every read, write and clear goes through syncObject.
        /// </summary>
        private static readonly Dictionary<int, TrackingProvider>
            DicTrackingProviders = new Dictionary<int, TrackingProvider>();

        private static readonly object syncObject = new object();

        /// <summary>
        /// Empties the whole cache under the shared lock so that later loads query the service
        /// again. The unused object parameter gives it the shape of a timer callback.
        /// </summary>
        private static void ClearTrackingProvider(object state)
        {
            lock (syncObject)
            {
                DicTrackingProviders.Clear();
            }
        }

        /// <summary>
        /// Never calls the service: it returns the cached provider or null, and searchEngineID
        /// plays no part in the lookup.
        /// </summary>
        public static TrackingProvider GetTrackingProvider(long accountId,int objectDetailType,int searchEngineID)
        {
            TrackingProvider has = null;
            lock (syncObject)
            {
                int hashCode =SEMMicroObject.GetSEMObjectHashCode(accountId,objectDetailType);

                if (DicTrackingProviders.ContainsKey(hashCode))
                {
                    has = DicTrackingProviders[hashCode];
                }
            }
            return has;
        }

        public static void LoadTrackingProvider(long accountId,int objectDetailType,int searchEngineID)
        {
            lock (syncObject)
            {                
                int hashCode = SEMMicroObject.GetSEMObjectHashCode(accountId, objectDetailType); 
                
                TrackingProvider tp;
                DataTable dt;

                if (DicTrackingProviders.ContainsKey(hashCode))
                {
                    tp = DicTrackingProviders[hashCode];
                }
                else
                {                    
                    tp = null;

                    // The remote call runs while the lock is held, so every other get, load or
                    // clear waits until it finishes.
                    dt = GetTrackingRealmByAccount(accountId, searchEngineID);

                    // Only the first row is read. A null or empty table means the lookup failed,
                    // and nothing is cached, so a later call tries again.
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        tp = new TrackingProvider();                        
                        tp.RealmName = dt.Rows[0]["RealmName"].ToString();
                        // A column value of "7.0" yields "ver=7.0", the same form as the version
                        // constants above.
                        tp.TrackingVersion = "ver=" + dt.Rows[0]["TrackingVersion"].ToString();
                        // int.Parse throws if the column is not an integer. The exception leaves
                        // the method before Add, so no half-built provider is cached.
                        tp.CustomRule = int.Parse(dt.Rows[0]["CustomRule"].ToString());

                        DicTrackingProviders.Add(hashCode, tp);
                    }
                    else
                    {
                        // The message asks the user to try logging in to the software again.
                        throw new Exception("请尝试重新登陆软件。");
                    }
                }
            }
        }

        /// <summary>
        /// Queries the realm, registers the account with the search engine when no row comes back,
        /// then queries once more. Any exception is turned into a null result.
        /// </summary>
        private static System.Data.DataTable GetTrackingRealmByAccount(long accountId, int searchEngineId)
        {
            System.Data.DataTable afsDataTable = null;

            try
            {
                afsDataTable = ChannelPoolWrapper<VeldaBex.ApplicationServices.ITrackingPublisherService>.Using(
                    "TrackingPublisherService", 1,
                    client =>
                    {
                        return client.GetTrackingRealm(accountId,searchEngineId);
                    }, new ExceptionHit<AFSSqlFault>(), new ExceptionHit<InvalidOperationException>(), new ExceptionHit<TimeoutException>());




                if (afsDataTable == null || afsDataTable.Rows.Count == 0)
                {
                    // The pooled channel wrapper is disposed by the using block once the relation
                    // has been added.
                    using (var wrapper = ChannelPoolManager.GetChannelWrapper<VeldaBex.ApplicationServices.ITrackingPublisherService>("TrackingPublisherService"))
                    {
                        wrapper.Channel.AddRealmAccountRel(accountId, searchEngineId);
                    }
                }
                else
                {
                    return afsDataTable;
                }


                // The second result is returned as is. If it is still empty, LoadTrackingProvider
                // treats it as a failure.
                afsDataTable = ChannelPoolWrapper<VeldaBex.ApplicationServices.ITrackingPublisherService>.Using(
                    "TrackingPublisherService", 1,
                    client =>
                    {
                        return client.GetTrackingRealm(accountId, searchEngineId);
                    }, new ExceptionHit<AFSSqlFault>(), new ExceptionHit<InvalidOperationException>(), new ExceptionHit<TimeoutException>());

                return afsDataTable;

            }
            catch (FaultException<AFSSqlFault> e)
            {
                // load tracking failed
                return null;
            }
            catch (Exception e)
            {
                // Every other exception also yields null, which the loader reports as the login
                // message.
                return null;
            }
        }
    }

    /// <summary>
    /// LoadTrackingProvider sets RealmName, TrackingVersion and CustomRule. It never sets
    /// SpareRealmName.
    /// </summary>
    public class TrackingProvider
    {
        public string RealmName { get; set; }

        public string SpareRealmName { get; set; }

        public string TrackingVersion { get; set; }

        public int CustomRule { get; set; }
    }

    /// <summary>
    /// Pairs a tracking id with its destination URL. Both values are fixed once the constructor has
    /// run.
    /// </summary>
    public class TrackingInfo
    {
        public TrackingInfo(long trackingId, string destUrl)
        {
            TrackingId = trackingId;
            DestUrl = destUrl;
        }

        public long TrackingId { get; private set; }

        public string DestUrl { get; private set; }
    }

    public class ItemId
    {
        private const char dot = '.';

        public string SearchEngine { get; private set; }

        public long Id { get; private set; }

        public ItemType ItemType { get; private set; }

        public string MatchType { get; private set; }

        public ItemId(string searchEngine, long id, ItemType itemType, string matchType)
        {
            SearchEngine = searchEngine;
            Id = id;
            ItemType = itemType;
            MatchType = matchType;
        }

        /// <summary>
        /// SearchEngine "g", Id 42, ItemType.k and MatchType "e" give "g.42.k.e". The enum member
        /// is written by its name, and a null string part adds nothing between its dots.
        /// </summary>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append(SearchEngine).Append(dot).Append(Id).Append(dot).Append(ItemType).Append(dot).Append(MatchType);

            return sb.ToString();
        }
    }

    /// <summary>
    /// The one-letter member names are written out directly by ItemId.ToString, so renaming a
    /// member changes the identifiers it builds.
    /// </summary>
    public enum ItemType
    {
        /// <summary>
        /// 关键词
        /// </summary>
        k,
        /// <summary>
        /// 广告
        /// </summary>
        a,
        /// <summary>
        /// 投放页
        /// </summary>
        p
    }

    
}
