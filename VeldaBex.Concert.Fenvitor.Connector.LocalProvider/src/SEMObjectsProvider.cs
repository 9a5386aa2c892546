/*
 * Stores and reads the local copies of Fenvitor agencies, users and accounts in SQLite. Agencies
 * and users live in tables of the shared login database, with password and API key encrypted on
 * write. Each account has its own database file. Its connection string is registered in
 * ConnectionStringsCache when the account is created, and the account reads and deletes look it up
 * by account id. Updates and deletes evict the matching CacheService entry, and times are written
 * as Unix seconds through strftime and read back as datetime text. Permanent deletion unregisters
 * an account before removing its file, and retries from a background worker while deleting throws
 * IOException.
 */
#region Using Directives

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
using VeldaBex.Concert.Permission;
using VeldaBex.Concert.Fenvitor.FenvitorManagementObjects;
using VeldaBex.Concert.Fenvitor.EvriTo;
using VeldaBex.Concert.Fenvitor.DradaLia;
using VeldaBex.Concert.Security;
using VeldaBex.Concert.SEMObjectManagement;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.SQLiteManager;
using VeldaBex.Concert.Static;
using VeldaBex.ObjectContainer;
using VeldaBex.Threading;
using VeldaBex.Utils;

#endregion

namespace VeldaBex.Concert.Fenvitor.Connector.LocalProvider
{
    using SearchEngineType = VeldaBex.Concert.SEMObjects.SearchEngineType;

    [AppInfo("6f080aa7-721e-462a-ad0f-67fc9013c100", "FenvitorLocalSEMObjectsProvider", "1.0", "veldaBex LLC")]
    public sealed partial class SEMObjectsProvider : AppBase, ISEMObjectsProvider
    {
        private const FenvitorKeywordStatus defaultKeywordStatus = FenvitorKeywordStatus.Eligible;
        private const FenvitorAdStatus defaultAdStatus = FenvitorAdStatus.Eligible;
        private const int defaultQuality = 0;

        /// <summary>
        /// Sets a static property, so each construction overwrites the value for the whole process
        /// with the default Fenvitor service container.
        /// </summary>
        public SEMObjectsProvider()
        {
            FenvitorDataReaderFormatter.FenvitorServiceProvider = FenvitorServiceContainer.Default;
        }

        #region ISEMObjectsProvider 成员

        /// <summary>
        /// Writes the agency into tblFenvitorAgency of the login database and returns the caller's
        /// ID. With replace into, a row clashing on a unique key is swapped for this one instead of
        /// raising a conflict error. The argument is cast to FenvitorAgency: its Name goes into
        /// UserName and its encrypted DevToken into ApiKey.
        /// </summary>
        public long CreateAgency(SEMObjectBase fenvitorAgency)
        {
            if (fenvitorAgency == null) throw new ArgumentNullException("agency");

            var agency = fenvitorAgency as FenvitorAgency;
            //replace into
            string commandText = string.Format("replace into tblFenvitorAgency({0}) " +
                "values(?,?,strftime('%s',?,'localtime'),?,?,?,?);", " LocalStatus,LocalState,LastUpdateTime,UserName,Password,ApiKey,Id");
            // Values follow the column list one for one: status and state as integers, and
            // LastUpdateTime as formatted text that strftime with the localtime modifier turns
            // into Unix seconds.
            object[] paramValues = new object[] { (int)agency.LocalStatus, (int)agency.LocalState, CuteHelper.FormatDate(agency.LastUpdateTime), agency.Name,
                CryptoHelper.Encrypt(agency.Password), CryptoHelper.Encrypt(agency.DevToken), agency.ID };
            SQLiteHelper.ExecuteNonQuery(CommonDbHelper.LoginDb, commandText, paramValues);

            return fenvitorAgency.ID;
        }

        /// <summary>
        /// Reads every agency row; datetime with unixepoch turns the stored seconds back into
        /// datetime text aliased as LastUpdateTime, so the loader finds the column under its usual
        /// name. Password and ApiKey reach the loader as the columns hold them, with no decryption
        /// here.
        /// </summary>
        public IEnumerable<SEMObjectBase> GetAgencys()
        {
            string commandText = string.Format("select {0} from tblFenvitorAgency", " LocalStatus,LocalState,datetime(LastUpdateTime,'unixepoch') AS LastUpdateTime,UserName,Password,ApiKey,Id ");
            var agencys = SQLiteHelper.ReadValues<SEMObjectBase>(
                CommonDbHelper.LoginDb, commandText,
                (reader => SEMObjectBase.LoadFromDataReader(SEMObjectDetailType.FenvitorAgency, reader)));
            return agencys;
        }

        /// <summary>
        /// The accounts of a login, from the platform; null when the login is refused.
        /// </summary>
        public IEnumerable<SEMAccountBase> GetLoginUserInfo(string userName, string password)
        {
            var user = new FenvitorUser { UserName = userName, Password = password };
            // ToList runs inside the try, so a SEMObjectOnlineServiceException thrown while the
            // accounts are enumerated is caught too; any other exception type reaches the caller.
            try
            {
                return VeldaBex.Concert.Fenvitor.DradaLia.DradaLia.OnlineService.GetAccounts(user).Cast<SEMAccountBase>().ToList();
            }
            catch (SEMObjectOnlineServiceException)
            {
                return null;
            }
        }

        /// <summary>
        /// Changes only Password, ApiKey and LastUpdateTime, the last set to the current time
        /// rather than the object's own value; status, state and name stay as stored.
        /// </summary>
        public void UpdatedAgency(SEMObjectBase fenvitorAgency)
        {
            if (fenvitorAgency == null) throw new ArgumentNullException("user");

            var agency = fenvitorAgency as FenvitorAgency; 
            string commandText = "update tblFenvitorAgency set Password=?,ApiKey=?,LastUpdateTime=strftime('%s',?,'localtime') where Id=?;";
            object[] paramValues = new object[] { CryptoHelper.Encrypt(agency.Password), CryptoHelper.Encrypt(agency.DevToken), 
                CuteHelper.FormatDate(DateTime.Now), agency.ID
            };
            SQLiteHelper.ExecuteNonQuery(CommonDbHelper.LoginDb, commandText, paramValues);

            // The cached agency is evicted after the row changes, so the next read through the
            // cache loads the new credentials; if the statement throws, the old cache entry stays.
            string cacheKey = CacheHelper.GetFenvitorObjectCacheKey(SEMObjectDetailType.FenvitorAgency, agency.ID);
            CacheService.Instance.Remove(cacheKey);
        }

        /// <summary>
        /// Same write as CreateAgency, with ParentId added as the eighth value and the user's
        /// UserName stored in the UserName column.
        /// </summary>
        public long CreateUser(SEMUserBase fenvitorUser)
        {
            if (fenvitorUser == null) throw new ArgumentNullException("user");

            var user = fenvitorUser as FenvitorUser;
            //replace into
            string commandText = string.Format("replace into tblFenvitorUser({0}) " +
                "values(?,?,strftime('%s',?,'localtime'),?,?,?,?,?);", " LocalStatus,LocalState,LastUpdateTime,UserName,Password,ApiKey,Id,ParentId ");
            object[] paramValues = new object[] { (int)user.LocalStatus, (int)user.LocalState, CuteHelper.FormatDate(user.LastUpdateTime), user.UserName,
                CryptoHelper.Encrypt(user.Password), CryptoHelper.Encrypt(user.DevToken)
                , user.ID, user.ParentID};
            SQLiteHelper.ExecuteNonQuery(CommonDbHelper.LoginDb, commandText, paramValues);

            return fenvitorUser.ID;
        }

        /// <summary>
        /// Reads the user table of the login database with no where clause; the as cast turns any
        /// loaded object that is not a SEMUserBase into a null element.
        /// </summary>
        public IEnumerable<SEMUserBase> GetUsers(long? advertiserId)
        {
            string commandText = string.Format("select {0} from tblFenvitorUser", " LocalStatus,LocalState,datetime(LastUpdateTime,'unixepoch') AS LastUpdateTime,UserName,Password,ApiKey,Id,ParentId ");
            var users = SQLiteHelper.ReadValues<SEMUserBase>(
                CommonDbHelper.LoginDb, commandText,
                (reader => SEMObjectBase.LoadFromDataReader(SEMObjectDetailType.FenvitorUser, reader) as SEMUserBase));
            return users;
        }

        public IEnumerable<SEMUserBase> GetUsers(IEnumerable<long> userIds)
        {
            // The ids are joined by CuteHelper.Concat and placed straight into the IN list of the
            // SQL text rather than bound as parameters.
            string commandText = string.Format("select {0} from tblFenvitorUser WHERE ID IN ({1})", " LocalStatus,LocalState,datetime(LastUpdateTime,'unixepoch') AS LastUpdateTime,UserName,Password,ApiKey,Id,ParentId ", CuteHelper.Concat(userIds));
            var users = SQLiteHelper.ReadValues<SEMUserBase>(
                CommonDbHelper.LoginDb, commandText,
                (reader => SEMObjectBase.LoadFromDataReader(SEMObjectDetailType.FenvitorUser, reader) as SEMUserBase));
            return users;
        }

        /// <summary>
        /// Removes the rows in one statement, then walks userIds a second time to evict each user's
        /// cache entry, so a lazily built sequence is evaluated twice.
        /// </summary>
        public void DeleteUsers(IEnumerable<long> userIds)
        {
            string ids = CuteHelper.Concat(userIds);
            string commandText = string.Format("delete from tblFenvitorUser where Id in ({0})", ids);
            SQLiteHelper.ExecuteNonQuery(CommonDbHelper.LoginDb, commandText);

            foreach(long userId in userIds)
            {
                string cacheKey = CacheHelper.GetFenvitorObjectCacheKey(SEMObjectDetailType.FenvitorUser, userId);
                CacheService.Instance.Remove(cacheKey);
            }
        }

        /// <summary>
        /// Mirrors UpdatedAgency for tblFenvitorUser: new encrypted credentials, LastUpdateTime set
        /// to now, then the user's cache entry evicted.
        /// </summary>
        public void UpdatedUser(SEMUserBase fenvitorUser)
        {
            if (fenvitorUser == null) throw new ArgumentNullException("user");

            var user = fenvitorUser as FenvitorUser;
            string commandText = "update tblFenvitorUser set Password=?,ApiKey=?,LastUpdateTime=strftime('%s',?,'localtime') where Id=?;";
            object[] paramValues = new object[] { CryptoHelper.Encrypt(user.Password), CryptoHelper.Encrypt(user.DevToken), 
                CuteHelper.FormatDate(DateTime.Now), user.ID
            };
            SQLiteHelper.ExecuteNonQuery(CommonDbHelper.LoginDb, commandText, paramValues);

            string cacheKey = CacheHelper.GetFenvitorObjectCacheKey(SEMObjectDetailType.FenvitorUser, user.ID);
            CacheService.Instance.Remove(cacheKey);
        }

        /// <summary>
        /// Each account gets its own database, located from DbRootFolder, the Fenvitor engine type
        /// and the account ID. The row is written there and the path registered in
        /// ConnectionStringsCache, which the account reads and deletes below use to find it. The
        /// user argument is only checked for null.
        /// </summary>
        public IEnumerable<long> CreateAccounts(SEMUserBase user,
            IEnumerable<SEMAccountBase> accounts)
        {
            if (user == null) throw new ArgumentNullException("user");
            if (accounts == null) throw new ArgumentNullException("accounts");

            // The statement is built once and reused for every account; ExcludeIpList fills the
            // ExcludeIps column.
            string commandText = string.Format("replace into tblFenvitorAccount({0}) " +
                "values(?,?,strftime('%s',?,'localtime'), ?,?,?,?)", " LocalStatus,LocalState,LastUpdateTime,Id,ParentId,Budget,ExcludeIps ");

            foreach (var account in accounts)
            {
                var fenvitorAccount = account as FenvitorAccount;
                string dbPath = SQLiteHelper.GetConnectionString(
                    CommonDbHelper.DbRootFolder,
                    SearchEngineType.Fenvitor,
                    fenvitorAccount.ID);

                // The per-account database is created or upgraded to the current schema before the
                // insert; without this, the replace could hit a missing or outdated
                // tblFenvitorAccount.
                var upgrader = new DbUpgrader(
                    CommonDbHelper.CurrentVersion);
                upgrader.CheckForUpgrade(dbPath);

                object[] paramValues = new object[] {
                    (int)fenvitorAccount.LocalStatus, (int)fenvitorAccount.LocalState, 
                    CuteHelper.FormatDate(fenvitorAccount.LastUpdateTime), fenvitorAccount.ID,
                    fenvitorAccount.ParentID, fenvitorAccount.Budget, fenvitorAccount.ExcludeIpList
                };

                SQLiteHelper.ExecuteNonQuery(dbPath, commandText, paramValues);

                // Registration follows a successful insert, so if the write throws, that account
                // is not added to the cache and the loop stops there.
                ConnectionStringsCache.Add_Fenvitor(account.ID, dbPath);
            }
            // The returned sequence is deferred: the IDs are read from accounts only when the
            // caller enumerates it.
            return accounts.Select(a => a.ID);
        }

        /// <summary>
        /// Queries every registered account database in turn and concatenates their rows; with a
        /// userId, only rows whose parentId matches are kept, the numeric value appended to the SQL
        /// text.
        /// </summary>
        public IEnumerable<SEMAccountBase> GetAccounts(long? userId)
        {
            var accounts = new List<SEMAccountBase>();

            string commandText = string.Format("select {0} from tblFenvitorAccount",
                " LocalStatus,LocalState,datetime(LastUpdateTime,'unixepoch') AS LastUpdateTime,Id,ParentId,Budget,ExcludeIps,Balance,Domains  ");
            if (userId.HasValue)
                commandText += " where parentId = " + userId.Value;

            var connectionStringList = ConnectionStringsCache.GetAll_Fenvitor();
            foreach (string connectionString in connectionStringList.Values)
            {
                IEnumerable<SEMAccountBase> accountInCurrent = 
                    SQLiteHelper.ReadValues<SEMAccountBase>(
                    connectionString, commandText, 
                    (reader => SEMObjectBase.LoadFromDataReader(
                        SEMObjectDetailType.FenvitorAccount, reader) as SEMAccountBase));
                accounts.AddRange(accountInCurrent);
            }
            return accounts;
        }

        public SEMAccountBase GetAccount(long accountId)
        {
            string commandText = string.Format("select {0} from tblFenvitorAccount where Id=?;", " LocalStatus,LocalState,datetime(LastUpdateTime,'unixepoch') AS LastUpdateTime,Id,ParentId,Budget,ExcludeIps,Balance,Domains  ");
            // Finds the single database registered for accountId and binds the id as the
            // statement's parameter; FirstOrDefault gives null when that database has no such row.
            string connString = ConnectionStringsCache.Get_Fenvitor(accountId);
            var accountInCurrent = SQLiteHelper.ReadValues<SEMAccountBase>(
                connString, commandText,
                (reader => SEMObjectBase.LoadFromDataReader(
                    SEMObjectDetailType.FenvitorAccount, reader) as SEMAccountBase),
                    accountId);
            return accountInCurrent.FirstOrDefault();
        }

        /// <summary>
        /// For each id the whole tblFenvitorAccount of that id's database is read, with no filter
        /// on Id, and rows are appended in the order of accountIds; a repeated id reads its
        /// database twice.
        /// </summary>
        public IEnumerable<SEMAccountBase> GetAccount(long[] accountIds)
        {
            var accounts = new List<SEMAccountBase>();

            string commandText = string.Format("select {0} from tblFenvitorAccount",
                " LocalStatus,LocalState,datetime(LastUpdateTime,'unixepoch') AS LastUpdateTime,Id,ParentId,Budget,ExcludeIps,Balance,Domains  ");
            foreach (var id in accountIds)
            {
                string connString = ConnectionStringsCache.Get_Fenvitor(id);
                IEnumerable<SEMAccountBase> accountInCurrent =
                    SQLiteHelper.ReadValues<SEMAccountBase>(
                    connString, commandText,
                    (reader => SEMObjectBase.LoadFromDataReader(
                        SEMObjectDetailType.FenvitorAccount, reader) as SEMAccountBase));
                accounts.AddRange(accountInCurrent);
            }
            return accounts;
        }

        /// <summary>
        /// Limits the result to the account IDs the security service lists for the current
        /// advertiser under the Fenvitor engine key; with no current advertiser the result is
        /// empty.
        /// </summary>
        public IEnumerable<SEMAccountBase> GetManagedAccounts(long? userId)
        {
            if (SecurityService.Default.CurrentAdvertiser == null)
                return new SEMAccountBase[] { };

            IEnumerable<long> accountIds;
            var ids = new long[] { };
            // With no Fenvitor entry, ids stays an empty array and the method returns no accounts
            // on either path below.
            if (SecurityService.Default.CurrentAccountInfos.TryGetValue((int)SearchEngineType.Fenvitor, out accountIds))
                ids = accountIds.ToArray();

            // Without a userId the managed IDs are handed to GetAccount, which returns every row
            // of each of their databases.
            if (!userId.HasValue && !userId.HasValue)
                return GetAccount(ids);

            var accounts = new List<SEMAccountBase>();

            string commandText = string.Format("select {0} from tblFenvitorAccount",
                " LocalStatus,LocalState,datetime(LastUpdateTime,'unixepoch') AS LastUpdateTime,Id,ParentId,Budget,ExcludeIps,Balance,Domains  ");
            if (userId.HasValue)
                commandText += " where parentId = " + userId.Value;

            // With a userId each managed account database is queried with the parentId filter, so
            // a database whose rows have another parent adds nothing.
            foreach (var id in ids)
            {
                string connString = ConnectionStringsCache.Get_Fenvitor(id);
                IEnumerable<SEMAccountBase> accountInCurrent =
                    SQLiteHelper.ReadValues<SEMAccountBase>(
                    connString, commandText,
                    (reader => SEMObjectBase.LoadFromDataReader(
                        SEMObjectDetailType.FenvitorAccount, reader) as SEMAccountBase));
                accounts.AddRange(accountInCurrent);
            }
            return accounts;
        }

        /// <summary>
        /// Same as GetAccounts with a null userId: every registered account database, unfiltered.
        /// </summary>
        public IEnumerable<SEMAccountBase> GetAllAccounts()
        {
            return this.GetAccounts(null);
        }

        /// <summary>
        /// Reads from the vwBaseExtendedFenvitorAccount view rather than the table. The userId is
        /// bound as a parameter, and a null parameter array is passed when there is none, matching
        /// a statement with no placeholder.
        /// </summary>
        public IEnumerable<SEMAccountBase> GetAccounts(long? userId, SEMObjectFilter objectFilter, PerformanceRange performanceRange)
        {
            var accounts = new List<SEMAccountBase>();

            var connectionStringList = ConnectionStringsCache.GetAll_Fenvitor();

            string commandText = string.Format(
                "select {0} from vwBaseExtendedFenvitorAccount t", " LocalStatus,LocalState,datetime(LastUpdateTime,'unixepoch') AS LastUpdateTime,Id,ParentId,Budget,ExcludeIps,Balance,Domains  ");
            if (userId.HasValue)
                commandText += " where parentId = ?";
            foreach (string connectionString in connectionStringList.Values)
            {
                IEnumerable<SEMAccountBase> accountInCurrent =
                    SQLiteHelper.ReadValues<SEMAccountBase>(
                    connectionString, commandText,
                    (reader => SEMObjectBase.LoadFromDataReader(
                        SEMObjectDetailType.FenvitorAccount, reader) as SEMAccountBase),
                    userId.HasValue ? new object[] { userId.Value } : null);
                accounts.AddRange(accountInCurrent);
            }
            return accounts;
        }

        /// <summary>
        /// Queries the view in the database registered for each given id, with no where clause, and
        /// appends the rows in id order.
        /// </summary>
        public IEnumerable<SEMAccountBase> GetAccounts(long[] accountIds, 
            SEMObjectFilter objectFilter, PerformanceRange performanceRange)
        {
            var accounts = new List<SEMAccountBase>();

            var connectionStringList = ConnectionStringsCache.GetAll_Fenvitor();

            string commandText = string.Format(
                "select {0} from vwBaseExtendedFenvitorAccount t", " LocalStatus,LocalState,datetime(LastUpdateTime,'unixepoch') AS LastUpdateTime,Id,ParentId,Budget,ExcludeIps,Balance,Domains  ");

            foreach(var id in accountIds)
            {
                string connString = ConnectionStringsCache.Get_Fenvitor(id);
                IEnumerable<SEMAccountBase> accountInCurrent =
                    SQLiteHelper.ReadValues<SEMAccountBase>(
                    connString, commandText,
                    (reader => SEMObjectBase.LoadFromDataReader(
                        SEMObjectDetailType.FenvitorAccount, reader) as SEMAccountBase));
                accounts.AddRange(accountInCurrent);
            }
            return accounts;
        }

        /// <summary>
        /// Deletes each account's row from its own database and evicts its cache entry. The
        /// database file and its ConnectionStringsCache registration are kept, unlike in
        /// PermanentlyDeleteAccounts.
        /// </summary>
        public void DeleteAccounts(IEnumerable<long> accountIds)
        {
            if (accountIds != null && accountIds.Any())
            {
                string commandText = "delete from tblFenvitorAccount where Id=?";

                foreach (var id in accountIds)
                {
                    string connString = ConnectionStringsCache.Get_Fenvitor(id);
                    SQLiteHelper.ExecuteNonQuery(connString, commandText, id);

                    string cacheKey = CacheHelper.GetFenvitorObjectCacheKey(SEMObjectDetailType.FenvitorAccount, id);
                    CacheService.Instance.Remove(cacheKey);
                }
            }

            // Runs even when accountIds is null or empty, and after every row has been removed.
            RemoveChildrenCacheObjects(SEMObjectDetailType.FenvitorUser);
        }

        /// <summary>
        /// Removes each account's registration and database file; a null or empty array does
        /// nothing.
        /// </summary>
        public void PermanentlyDeleteAccounts(long[] accountIds)
        {
            if (accountIds != null && accountIds.Length > 0)
            {
                foreach (var id in accountIds)
                {
                    // Unregistering first stops lookups in this class from reaching the file, and
                    // lets the retry loop below tell whether the account was registered again in
                    // the meantime.
                    ConnectionStringsCache.Delete_Fenvitor(id);

                    var accountDbFilePath = SQLiteHelper.GetDbFilePath(
                        CommonDbHelper.DbRootFolder,
                        SearchEngineType.Fenvitor,
                        id);
                    // A missing file is skipped without error; the registration is already gone.
                    if (File.Exists(accountDbFilePath))
                    {
                        try
                        {
                            File.Delete(accountDbFilePath);

                            // Every cached Fenvitor object is dropped, not only this account's,
                            // once the file is gone.
                            CacheHelper.RemoveAllBySearchEngine(
                            SEMObjects.SearchEngineType.Fenvitor);
                        }
                        catch (IOException)
                        {
                            // The copy gives the background lambda its own value for this account.
                            long _id = id;
                            ThreadWorker.Start(() =>
                            {
                                bool deCompleted = false;

                                while (!deCompleted)
                                {
                                    try
                                    {
                                        // If the account was registered again while waiting, for
                                        // example by CreateAccounts with the same ID, the loop
                                        // stops without deleting the new file or clearing the
                                        // cache.
                                        if (ConnectionStringsCache.Get_Fenvitor(_id) != null)
                                            break;

                                        File.Delete(accountDbFilePath);
                                        deCompleted = true;

                                        CacheHelper.RemoveAllBySearchEngine(
                                            SEMObjects.SearchEngineType.Fenvitor);
                                    }
                                    catch (IOException)
                                    {
                                        // An IOException, such as the file still being in use,
                                        // means a one-second wait and another try; the loop has no
                                        // limit and ends only on a successful delete or a
                                        // re-registration.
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
