/*
 * Stores and reads Phoenix users and accounts in local SQLite files. Users share one login
 * database, while each account gets its own database file. CreateAccounts records that file's path
 * in ConnectionStringsCache, and later reads and deletes find the file by account id through that
 * cache. Reads build a select and map each row with SEMObjectBase.LoadFromDataReader, turning
 * stored Unix seconds back into text with datetime(...,'unixepoch'). Writes encrypt credentials,
 * store dates through strftime('%s',...), and evict the matching CacheService keys so later loads
 * see fresh data.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using VeldaBex.Concert.Cache;
using VeldaBex.Concert.Connector.Providers;
using VeldaBex.Concert.Core;
using VeldaBex.Concert.Data;
using VeldaBex.Concert.DbUpgradeManager;
using VeldaBex.Concert.Permission;
using VeldaBex.Concert.Phoenix.PhoenixManagementObjects;
using VeldaBex.Concert.Security;
using VeldaBex.Concert.SEMObjectManagement;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.SQLiteManager;
using VeldaBex.Concert.Static;
using VeldaBex.ObjectContainer;
using VeldaBex.Utils;
using VeldaBex.Threading;
using VeldaBex.Concert.Reporting;

namespace VeldaBex.Concert.Phoenix.Connector.LocalProvider
{
    [AppInfo("73786426-1FD7-4805-BF24-C437D6F683EE", "PhoenixLocalSEMObjectsProvider", "1.0", "veldaBex LLC")]
    public sealed partial class SEMObjectsProvider : AppBase, ISEMObjectsProvider
    {
        private const float campaignPriceRatio = 1.00f;
        /// <summary>
        /// Registers the shared Phoenix service container as the IServiceProvider keyed by the
        /// engine name, and gives the same instance to PhoenixDataReaderFormatter, so both lookups
        /// use one provider.
        /// </summary>
        public SEMObjectsProvider()
        {
            SingleObjectContainer.Instance.RegisterInstance(typeof(IServiceProvider), PhoenixServiceContainer.Default,
                                                            SearchEngineType.Phoenix.ToString());

            PhoenixDataReaderFormatter.PhoenixServiceProvider = PhoenixServiceContainer.Default;
        }

        #region ISEMObjectsProvider Members

        /// <summary>
        /// Upserts a user into the login database; SQLite "replace" deletes any row that conflicts
        /// on a unique key and inserts the new one, so saving the same Id twice leaves one row with
        /// the latest values.
        /// </summary>
        public long CreateUser(SEMUserBase phoenixUser)
        {
            if (phoenixUser == null)
                throw new ArgumentNullException("user");
            var user = phoenixUser as PhoenixUser;
            const string sql =
                "replace into tblPhoenixUser(LocalStatus,LocalState,LastUpdateTime,UserName,Password,Token,Id,ParentId) values(?,?,strftime('%s',?,'localtime'),?,?,?,?,?);";
            // Values follow the column list in order, eight placeholders for eight columns;
            // Password and Token are encrypted before they are stored, and LastUpdateTime is
            // formatted as text so strftime can turn it into Unix seconds.
            var parameters = new object[]
                                 {
                                     (int) user.LocalStatus, (int) user.LocalState,
                                     CuteHelper.FormatDate(user.LastUpdateTime), user.UserName,
                                     CryptoHelper.Encrypt(user.Password), CryptoHelper.Encrypt(user.Token), user.ID,
                                     user.ParentID
                                 };
            SQLiteHelper.ExecuteNonQuery(CommonDbHelper.LoginDb, sql, parameters);
            // The Id comes from the caller's object; the database does not assign one.
            return phoenixUser.ID;
        }

        /// <summary>
        /// Reads users from the login database and maps each row as a PhoenixUser; the datetime
        /// call turns the stored seconds back into a date string for the loader.
        /// </summary>
        public IEnumerable<SEMUserBase> GetUsers(long? advertiserId)
        {
            string sql =
                "select LocalStatus,LocalState,datetime(LastUpdateTime,'unixepoch'),UserName,Password,Token,Id,ParentId from tblPhoenixUser";
            Func<IDataReader, SEMUserBase> func = r => SEMObjectBase.LoadFromDataReader(SEMObjectDetailType.PhoenixUser, r) as SEMUserBase;
            return SQLiteHelper.ReadValues(CommonDbHelper.LoginDb, sql, func);
        }

        /// <summary>
        /// The ids are joined into the IN list text; only users whose Id is in that list are
        /// returned.
        /// </summary>
        public IEnumerable<SEMUserBase> GetUsers(IEnumerable<long> userIds)
        {
            string sql =
               "select LocalStatus,LocalState,datetime(LastUpdateTime,'unixepoch'),UserName,Password,Token,Id,ParentId from tblPhoenixUser WHERE ID IN (" + CuteHelper.Concat(userIds) + ");";
            Func<IDataReader, SEMUserBase> func = r => SEMObjectBase.LoadFromDataReader(SEMObjectDetailType.PhoenixUser, r) as SEMUserBase;
            return SQLiteHelper.ReadValues(CommonDbHelper.LoginDb, sql, func);
        }

        /// <summary>
        /// Removes all given users with one delete statement, then evicts each user's cached
        /// base-user entry; userIds is enumerated twice, so it must yield the same ids both times.
        /// </summary>
        public void DeleteUsers(IEnumerable<long> userIds)
        {
            string ids = CuteHelper.Concat(userIds);
            string sql = string.Format("delete from tblPhoenixUser where Id in ({0})", ids);
            SQLiteHelper.ExecuteNonQuery(CommonDbHelper.LoginDb, sql);
            foreach (var userId in userIds)
            {
                var cacheKey = CacheHelper.GetPhoenixObjectCacheKey(SEMObjectDetailType.PhoenixBaseUser, userId);
                CacheService.Instance.Remove(cacheKey);
            }
        }

        /// <summary>
        /// Changes only Password, Token and LastUpdateTime, with the time set to the current clock
        /// and not taken from the object; the cached base user is then evicted so the next load
        /// reads the new row.
        /// </summary>
        public void UpdatedUser(SEMUserBase phoenixUser)
        {
            if (phoenixUser == null)
                throw new ArgumentNullException("user");
            var user = phoenixUser as PhoenixUser;
            const string sql =
                "update tblPhoenixUser set Password=?,Token=?,LastUpdateTime=strftime('%s',?,'localtime') where Id=?;";
            var parameters = new object[] {CryptoHelper.Encrypt(user.Password), CryptoHelper.Encrypt(user.Token), CuteHelper.FormatDate(DateTime.Now), user.ID};
            SQLiteHelper.ExecuteNonQuery(CommonDbHelper.LoginDb, sql, parameters);

            string key = CacheHelper.GetPhoenixObjectCacheKey(SEMObjectDetailType.PhoenixBaseUser, user.ID);
            CacheService.Instance.Remove(key);
        }

        /// <summary>
        /// Writes each account into its own database file, whose path is built from the root
        /// folder, the engine number and the account id.
        /// </summary>
        public IEnumerable<Int64> CreateAccounts(SEMUserBase user, IEnumerable<SEMAccountBase> accounts)
        {
            if (user == null)
                throw new ArgumentNullException("user");

            if (accounts == null)
                throw new ArgumentNullException("accounts");

            // There are 21 columns and 21 placeholders; LastUpdateTime, StartDate and
            // LastDownloadDate pass through strftime so they are stored as Unix seconds, and the
            // remaining 18 values are stored as given.
            string sql = string.Format("replace into tblPhoenixAccount({0}) values(?,?,strftime('%s',?,'localtime'), ?,?,?, ?,?,strftime('%s',?,'localtime'), strftime('%s',?,'localtime'),?,?, ?,?,?, ?,?,?, ?,?,?)", " LocalStatus,LocalState,LastUpdateTime,Id,ParentId,Budget,RegionTarget,ExcludeIp,StartDate,LastDownloadDate,Quota,RQuota,Balance,Cost,Payment,OpenDomains,Type,BudgetType,BudgetOfflineTime,WeeklyBudget,RegDomain ");
            foreach (SEMAccountBase item in accounts)
            {
                var account = item as PhoenixAccount;

                string dbFilePath = SQLiteHelper.GetConnectionString(CommonDbHelper.DbRootFolder, (int)SearchEngineType.Phoenix, account.ID);

                // The account file is upgraded before the replace statement runs on it, so the
                // write targets the schema version the upgrader produces.
                DbUpgraderFacade dbUpgrader = new DbUpgraderFacade();
                dbUpgrader.UpgradeAccountDb((int)SearchEngineType.Phoenix, dbFilePath);

                // ExcludeIp, RegionTarget, OpenDomains, BudgetOfflineTime and WeeklyBudget go
                // through XmlEncodingUtility.GetDBString to become single column values.
                string keywordsList = XmlEncodingUtility.GetDBString(account.ExcludeIp, false);
                var parameters = new object[]
                                     {
                                         (int) account.LocalStatus, (int) account.LocalState,
                                         CuteHelper.FormatDate(account.LastUpdateTime), account.ID, account.ParentID,account.Budget,
                                         XmlEncodingUtility.GetDBString(account.RegionTarget,false), keywordsList, account.StartDate,account.LastDownloadDate,
                                         account.Quota, account.RQuota, account.Balance, account.Cost, account.Payment,XmlEncodingUtility.GetDBString(account.OpenDomains,false), account.Type,
                                         account.BudgetType, XmlEncodingUtility.GetDBString(account.BudgetOfflineTime, false), XmlEncodingUtility.GetDBString(account.WeeklyBudget, false),account.RegDomain
                                     };
                SQLiteHelper.ExecuteNonQuery(dbFilePath, sql, parameters);

                // Recording the path here is what lets GetAccount, DeleteAccounts and the
                // GetAll_Phoenix readers find this account's file later.
                ConnectionStringsCache.Add_Phoenix(item.ID, dbFilePath);
            }
            // The returned ids are taken from the input in order; Select is lazy, so the ids are
            // read when the caller enumerates the result.
            return accounts.Select(a => a.ID);
        }

        /// <summary>
        /// Runs the same query against every registered account file and concatenates the rows. A
        /// userId adds a parentId filter, so a null userId returns every account row from every
        /// file.
        /// </summary>
        public IEnumerable<SEMAccountBase> GetAccounts(long? userId)
        {
            List<SEMAccountBase> accounts = new List<SEMAccountBase>();
            string sqlCmd = "select LocalStatus,LocalState,datetime(LastUpdateTime,'unixepoch') AS LastUpdateTime,Id,ParentId,Budget,RegionTarget,ExcludeIp,datetime(StartDate,'unixepoch') AS StartDate,datetime(LastDownloadDate,'unixepoch') AS LastDownloadDate,Quota,RQuota,Balance,Cost,Payment,OpenDomains,Type,BudgetType,BudgetOfflineTime,WeeklyBudget,RegDomain from tblPhoenixAccount";
            if (userId.HasValue)
            {
                sqlCmd += " where parentId = " + userId.Value;
            }
            IDictionary<long, string> allCache = ConnectionStringsCache.GetAll_Phoenix();
            Func<IDataReader, SEMAccountBase> x = r => SEMObjectBase.LoadFromDataReader(SEMObjectDetailType.PhoenixAccount, r) as SEMAccountBase;
            foreach (var s in allCache.Values)
            {
                IEnumerable<SEMAccountBase> localaccount = new System.Collections.Generic.List<SEMAccountBase>();
                localaccount = SQLiteHelper.ReadValues(s, sqlCmd, x);
                accounts.AddRange(localaccount);
            }
            return accounts;
        }

        /// <summary>
        /// Finds the account's file through the cache and reads the row whose Id matches;
        /// FirstOrDefault yields null when the file has no such row.
        /// </summary>
        public SEMAccountBase GetAccount(long accountId)
        {
            // The columns are aliased so the reader can find them by name. The select list in
            // GetUsers does not use aliases.
            string sqlCmd = string.Format("select {0} from tblPhoenixAccount where Id=?;", " LocalStatus,LocalState,datetime(LastUpdateTime,'unixepoch') AS LastUpdateTime,Id,ParentId,Budget,RegionTarget,ExcludeIp,datetime(StartDate,'unixepoch') AS StartDate,datetime(LastDownloadDate,'unixepoch') AS LastDownloadDate,Quota,RQuota,Balance,Cost,Payment,OpenDomains,Type,BudgetType,BudgetOfflineTime,WeeklyBudget,RegDomain ");
            var parameters = new object[] { accountId };
            string dbFilePath = ConnectionStringsCache.Get_Phoenix(accountId);

            Func<IDataReader, SEMAccountBase> func = r => SEMObjectBase.LoadFromDataReader(SEMObjectDetailType.PhoenixAccount, r) as SEMAccountBase;
            var accounts = SQLiteHelper.ReadValues(dbFilePath, sqlCmd, func, parameters);
            return accounts.FirstOrDefault();
        }

        /// <summary>
        /// No Id filter is used. Each listed account's file is read in full, and the rows are
        /// appended in the order of accountIds.
        /// </summary>
        public IEnumerable<SEMAccountBase> GetAccount(long[] accountIds)
        {
            List<SEMAccountBase> accounts = new List<SEMAccountBase>();
            string sqlCmd = string.Format("select {0} from tblPhoenixAccount", " LocalStatus,LocalState,datetime(LastUpdateTime,'unixepoch') AS LastUpdateTime,Id,ParentId,Budget,RegionTarget,ExcludeIp,datetime(StartDate,'unixepoch') AS StartDate,datetime(LastDownloadDate,'unixepoch') AS LastDownloadDate,Quota,RQuota,Balance,Cost,Payment,OpenDomains,Type,BudgetType,BudgetOfflineTime,WeeklyBudget,RegDomain ");
            Func<IDataReader, SEMAccountBase> func = r => SEMObjectBase.LoadFromDataReader(SEMObjectDetailType.PhoenixAccount, r) as SEMAccountBase;

            foreach (long accountId in accountIds)
            {
                string dbFilePath = ConnectionStringsCache.Get_Phoenix(accountId);
                IEnumerable<SEMAccountBase> localaccount = new System.Collections.Generic.List<SEMAccountBase>();
                localaccount = SQLiteHelper.ReadValues(dbFilePath, sqlCmd, func);
                accounts.AddRange(localaccount);
            }
            return accounts;
        }

        /// <summary>
        /// Returns an empty array when no advertiser is signed in. The candidate ids are the
        /// signed-in user's Phoenix account ids. If SecurityService has no Phoenix entry, the id
        /// array stays empty and no file is read.
        /// </summary>
        public IEnumerable<SEMAccountBase> GetManagedAccounts(long? userId)
        {
         if (SecurityService.Default.CurrentAdvertiser == null) return new SEMAccountBase[0];

         IEnumerable<long> accountIds;
         var managedAccountIds = new long[0];
         if (SecurityService.Default.CurrentAccountInfos.TryGetValue((int)SearchEngineType.Phoenix, out accountIds))
         {
            managedAccountIds = accountIds.ToArray();
         }

         // With no userId, the managed ids are handed to GetAccount(long[]), which reads each file
         // without a parentId filter.
         if (!userId.HasValue)
            if (!userId.HasValue)
               return GetAccount(managedAccountIds);
            
         var accounts = new List<SEMAccountBase>();
         string sqlCmd = string.Format("select {0} from tblPhoenixAccount", " LocalStatus,LocalState,datetime(LastUpdateTime,'unixepoch') AS LastUpdateTime,Id,ParentId,Budget,RegionTarget,ExcludeIp,datetime(StartDate,'unixepoch') AS StartDate,datetime(LastDownloadDate,'unixepoch') AS LastDownloadDate,Quota,RQuota,Balance,Cost,Payment,OpenDomains,Type,BudgetType,BudgetOfflineTime,WeeklyBudget,RegDomain ");
         // With a userId, each managed account's file is queried with a parentId filter, so files
         // whose account has a different parent add no rows.
         if (userId.HasValue)
         {
            sqlCmd += " where parentId = " + userId.Value;
         }
         Func<IDataReader, SEMAccountBase> func = r => SEMObjectBase.LoadFromDataReader(SEMObjectDetailType.PhoenixAccount, r) as SEMAccountBase;

         foreach (long accountId in managedAccountIds)
         {
            string dbFilePath = ConnectionStringsCache.Get_Phoenix(accountId);
            IEnumerable<SEMAccountBase> localAccount = new List<SEMAccountBase>();
            localAccount = SQLiteHelper.ReadValues(dbFilePath, sqlCmd, func);
            accounts.AddRange(localAccount);
         }
         return accounts;
        }

        /// <summary>
        /// Passing null skips the parentId filter, so this reads every registered account file.
        /// </summary>
        public IEnumerable<SEMAccountBase> GetAllAccounts()
        {
            return GetAccounts(default(long?));
        }

        /// <summary>
        /// Reads the extended account view from every registered account file and merges the rows
        /// in cache order.
        /// </summary>
        public IEnumerable<SEMAccountBase> GetAccounts(long? userId, SEMObjectFilter objectFilter, PerformanceRange performanceRange)
        {
            var dbList = new List<SEMAccountBase>();
            IDictionary<long, string> dbFileList = ConnectionStringsCache.GetAll_Phoenix();
            string sqlCmd = string.Format("select {0} from vwBaseExtendedPhoenixAccount t", " LocalStatus,LocalState,datetime(LastUpdateTime,'unixepoch') AS LastUpdateTime,Id,ParentId,Budget,RegionTarget,ExcludeIp,datetime(StartDate,'unixepoch') AS StartDate,datetime(LastDownloadDate,'unixepoch') AS LastDownloadDate,Quota,RQuota,Balance,Cost,Payment,OpenDomains,Type,BudgetType,BudgetOfflineTime,WeeklyBudget,RegDomain ");

            Func<IDataReader, SEMAccountBase> func = r => SEMObjectBase.LoadFromDataReader(SEMObjectDetailType.PhoenixAccount, r) as SEMAccountBase;

            foreach (var dbFile in dbFileList.Values)
            {
                IEnumerable<SEMAccountBase> localaccount = SQLiteHelper.ReadValues(dbFile, sqlCmd, func);
                dbList.AddRange(localaccount);
            }
            return dbList;
        }

        /// <summary>
        /// Same view query as the overload above, but only the files of the listed account ids are
        /// read, in the order given.
        /// </summary>
        public IEnumerable<SEMAccountBase> GetAccounts(long[] accountIds, SEMObjectFilter objectFilter, PerformanceRange performanceRange)
        {
            var dbList = new List<SEMAccountBase>();
            IDictionary<long, string> dbFileList = ConnectionStringsCache.GetAll_Phoenix();
            string sqlCmd = string.Format("select {0} from vwBaseExtendedPhoenixAccount t", " LocalStatus,LocalState,datetime(LastUpdateTime,'unixepoch') AS LastUpdateTime,Id,ParentId,Budget,RegionTarget,ExcludeIp,datetime(StartDate,'unixepoch') AS StartDate,datetime(LastDownloadDate,'unixepoch') AS LastDownloadDate,Quota,RQuota,Balance,Cost,Payment,OpenDomains,Type,BudgetType,BudgetOfflineTime,WeeklyBudget,RegDomain ");

            Func<IDataReader, SEMAccountBase> func = r => SEMObjectBase.LoadFromDataReader(SEMObjectDetailType.PhoenixAccount, r) as SEMAccountBase;

            foreach (var accountId in accountIds)
            {
                string dbFilePath = ConnectionStringsCache.Get_Phoenix(accountId);
                IEnumerable<SEMAccountBase> localaccount = SQLiteHelper.ReadValues(dbFilePath, sqlCmd, func);
                dbList.AddRange(localaccount);
            }
            return dbList;
        }



        /// <summary>
        /// Deletes each account's row from its own file and evicts its cached base-account entry;
        /// the database file itself stays on disk and stays registered.
        /// </summary>
        public void DeleteAccounts(IEnumerable<long> accountIds)
        {
            if (accountIds != null && accountIds.Any())
            {
                const string sql = "delete from tblPhoenixAccount where Id=?";
                foreach (var id in accountIds)
                {
                    string dbFilePath = ConnectionStringsCache.Get_Phoenix(id);
                    SQLiteHelper.ExecuteNonQuery(dbFilePath, sql, new object[] { id });
                    var cacheKey = CacheHelper.GetPhoenixObjectCacheKey(SEMObjectDetailType.PhoenixBaseAccount, id);
                    CacheService.Instance.Remove(cacheKey);
                }
            }
            // Runs whether or not any id was given, including a null or empty list.
            RemoveChildrenCacheObjects(SEMObjectDetailType.PhoenixBaseUser);
        }

        /// <summary>
        /// Removes each account's database file from disk and unregisters its path, retrying in the
        /// background when the file is still in use.
        /// </summary>
        public void PermanentlyDeleteAccounts(long[] accountIds)
        {
            if (accountIds != null && accountIds.Length > 0)
            {
                foreach (var accountId in accountIds)
                {
                    // This is the file path, not a connection string; a connection string is built
                    // from it on the next line for the SQL step.
                    string dbFilePath = SQLiteHelper.GetDbFilePath(CommonDbHelper.DbRootFolder, (int) SearchEngineType.Phoenix, accountId);
                    string tempConnStr = CommonDbHelper.GetConnectionString(dbFilePath);
                    // Switches the journal to delete mode, then takes and releases an exclusive
                    // lock, so the file is quiet before it is removed.
                    SQLiteHelper.ExecuteNonQuery(tempConnStr, "pragma journal_mode=delete;begin exclusive;commit;");
                    // The path is unregistered before the file is deleted; the retry loop below
                    // checks this registration to decide whether to continue.
                    ConnectionStringsCache.Delete_Phoenix(accountId);
                    if (File.Exists(dbFilePath))
                    {
                        try
                        {
                            File.Delete(dbFilePath);
                            // After a successful delete, the cache is cleared for every Phoenix
                            // object, not just this account's entries.
                            CacheHelper.RemoveAllBySearchEngine(SearchEngineType.Phoenix);
                        }
                        catch (IOException)
                        {
                            // The id is copied into a local so the background closure keeps this
                            // iteration's value.
                            long _id = accountId;
                            ThreadWorker.Start(() =>
                                                   {
                                                       bool isDeleted = false;
                                                       while (!isDeleted)
                                                       {
                                                           try
                                                           {
                                                               // If the account id has been registered again, for
                                                               // example because the account was recreated,
                                                               // retrying stops so the new file is not removed.
                                                               if (ConnectionStringsCache.Get_Phoenix(_id) != null)
                                                                   break;
                                                               File.Delete(dbFilePath);
                                                               isDeleted = true;
                                                               CacheHelper.RemoveAllBySearchEngine(SearchEngineType.Phoenix);
                                                           }
                                                           catch (IOException)
                                                           {
                                                               // An IOException means the file is still held open;
                                                               // the loop waits one second and tries again until
                                                               // the delete succeeds or the id is registered again.
                                                               Thread.Sleep(1000);
                                                           }
                                                       }
                                                   });
                        }

                    }
                }

            }
        }


        #endregion
    }

}
