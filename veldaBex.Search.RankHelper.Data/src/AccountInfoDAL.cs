/*
 * Persists Phoenix users to the shared login SQLite database and their accounts to one SQLite
 * database per account, and reads users back. SyncAccounts drives the flow: it upgrades the login
 * database, then for each user upgrades that user's account database, writes the user through
 * CreateUser and writes one account built from the user through CreateAccounts. CreateUser calls
 * GetUser to choose between insert and update. CreateAccounts registers each account's connection
 * string in ConnectionStringsCache whether or not it wrote a row. Timestamps are stored as Unix
 * seconds through strftime and turned back into text when users are read.
 */
namespace veldaBex.Search.RankHelper.Data
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Globalization;
    using System.Linq;

    using VeldaBex.Concert.DbUpgradeManager;
	using VeldaBex.Concert.Phoenix.PhoenixManagementObjects;
    using VeldaBex.Concert.SEMObjects;
	using VeldaBex.Concert.SQLiteManager;
    using VeldaBex.Concert.Static;
    using VeldaBex.Utils;


    /// <summary>
    /// The account info dal.
    /// </summary>
    public class AccountInfoDAL
    {
        /// <summary>
        /// Phoenix user type.
        /// </summary>
        private const int PhoenixUserType = 4;

        /// <summary>
        /// Date format used when storing timestamps.
        /// </summary>
        private const string DateFormat = "yyyy-MM-ddTHH:mm:ss.fff";

        /// <summary>
        /// 用户列
        /// </summary>
        private static string userColumns = " LocalStatus,LocalState,datetime(LastUpdateTime,'unixepoch') AS LastUpdateTime,UserName,Password,Token,Id,ParentId,Question,Answer ";

		/// <summary>
		/// The concat.
		/// </summary>
		/// <param name="ids">The ids.</param>
		/// <typeparam name="T"></typeparam>
		/// <returns>The System.String.</returns>
		public static string Concat<T>(IEnumerable<T> ids)
		{
			// Null or empty input gives an empty string; otherwise each element's ToString is
			// joined with commas, so ids 3, 5 and 8 give "3,5,8".
			if (ids == null || !ids.Any())
			{
				return string.Empty;
			}

			return string.Join(",", ids.Select(id => id.ToString()).ToArray());
		}

        /// <summary>
        /// Create/Update 用户
        /// </summary>
        /// <param name="phoenixUser">Phoenix account info.</param>
        /// <returns>System.Int64.</returns>
        /// <exception cref="System.ArgumentNullException">user is null.</exception>
        public long CreateUser(SEMUserBase phoenixUser)
        {
            if (phoenixUser == null)
            {
                throw new ArgumentNullException("user");
            }

			var user = phoenixUser as PhoenixUser;

            string sql = "replace into tblPhoenixUser(LocalStatus,LocalState,LastUpdateTime,UserName,Password,Token,ParentId,Id) values(?,?,strftime('%s',?,'localtime'),?,?,?,?,?);";
            // An existing row with this Id switches the statement to an update; otherwise the
            // replace inserts. Both statements bind the same eight values in the same order, with
            // Id last so it also serves as the update's where value.
            if (this.GetUser(user.ID) != null)
            {
                sql =
                    @"update 
                            tblPhoenixUser 
                            set
                               LocalStatus=?,
                               LocalState=?,
                               LastUpdateTime=strftime('%s',?,'localtime'),
                               UserName=?,
                               Password=?,
                               Token=?,
                               ParentId=?
                             where Id=?
                            ";
            }

            // Values are positional and must match the ? placeholders in order. The time is
            // formatted with DateFormat under the invariant culture so strftime can parse it, and
            // Password and Token pass through CryptoHelper.Encrypt before they are stored.
            object[] values = new object[]
                                  {
                                      (int)user.LocalStatus, 
                                      (int)user.LocalState, 
                                      user.LastUpdateTime.ToString(DateFormat, CultureInfo.InvariantCulture), 
                                      user.UserName,
                                      CryptoHelper.Encrypt(user.Password), 
                                      CryptoHelper.Encrypt(user.Token), 
                                      user.ParentID, 
                                      user.ID
                                  };

            SQLiteHelper.ExecuteNonQuery(CommonDbHelper.LoginDb, sql, values);

            return phoenixUser.ID;
        }

        /// <summary>
        /// Creates the accounts.
        /// </summary>
        /// <param name="user">User info.</param>
        /// <param name="accounts">The accounts.</param>
        /// <returns>The ids of the accounts.</returns>
        /// <exception cref="System.ArgumentNullException">user or accounts is null.</exception>
        public IEnumerable<long> CreateAccounts(SEMUserBase user, IEnumerable<SEMAccountBase> accounts)
        {
            if (user == null)
            {
                throw new ArgumentNullException("user");
            }

            if (accounts == null)
            {
                throw new ArgumentNullException("accounts");
            }

            // Counts rows to tell whether this account's database already holds its account
            // record.
            string checkDeviceConn = "SELECT COUNT(*) FROM tblPhoenixAccount";
            string createSql =
                "replace into tblPhoenixAccount(LocalStatus,LocalState,LastUpdateTime,Id,ParentId,Budget,RegionTarget,ExcludeIp,StartDate,LastDownloadDate,Quota,RQuota,Balance,Cost,Payment,OpenDomains,Type) values(?,?,strftime('%s',?,'localtime'), ?,?,?, ?,?,strftime('%s',?,'localtime'), strftime('%s',?,'localtime'),?,?, ?,?,?, ?,?)";

            foreach (var account in accounts)
            {
				var phoenixAccount = account as PhoenixAccount;

                var upgrader = new DbUpgraderFacade();

                // Each account gets its own database, located from the root folder,
                // PhoenixUserType and the account's ID.
                string connectionString = SQLiteHelper.GetConnectionString(
                    CommonDbHelper.DbRootFolder, 
                    PhoenixUserType, 
                    phoenixAccount.ID);

                var accountCount = SQLiteHelper.ExecuteScalar(connectionString, checkDeviceConn, false);

                // A positive count means the database is already populated: the connection string
                // is cached and no row is written, so existing data stays as it is.
                if (accountCount != null && accountCount != DBNull.Value && Convert.ToInt32(accountCount) > 0)
                {
                    ConnectionStringsCache.Add_Phoenix(phoenixAccount.ID, connectionString);
                    continue;
                }

                // The schema upgrade runs only for databases with no account rows, and before the
                // insert that follows.
                upgrader.UpgradeAccountDb(PhoenixUserType, connectionString);
                string serializedDevices = XmlEncodingUtility.GetDBString(phoenixAccount.ExcludeIp, false);

                // Seventeen positional values matching the column list; RegionTarget, ExcludeIp
                // and OpenDomains are turned into strings by XmlEncodingUtility.GetDBString, and
                // StartDate and LastDownloadDate, like LastUpdateTime, become Unix seconds through
                // strftime.
                object[] values =
                    {
                        (int)phoenixAccount.LocalStatus, 
                        (int)phoenixAccount.LocalState, 
                        phoenixAccount.LastUpdateTime.ToString(DateFormat, CultureInfo.InvariantCulture),
                        phoenixAccount.ID, 
                        phoenixAccount.ParentID, 
                        phoenixAccount.Budget, 
                        XmlEncodingUtility.GetDBString(phoenixAccount.RegionTarget, false), 
                        serializedDevices, 
                        phoenixAccount.StartDate, 
                        phoenixAccount.LastDownloadDate, 
                        phoenixAccount.Quota, 
                        phoenixAccount.RQuota, 
                        phoenixAccount.Balance, 
                        phoenixAccount.Cost, 
                        phoenixAccount.Payment, 
                        XmlEncodingUtility.GetDBString(phoenixAccount.OpenDomains, false),
                        phoenixAccount.Type
                    };

                SQLiteHelper.ExecuteNonQuery(connectionString, createSql, values);

                ConnectionStringsCache.Add_Phoenix(phoenixAccount.ID, connectionString);
            }

            // The IDs are projected lazily from accounts, so accounts is enumerated again each
            // time the result is.
            return accounts.Select(a => a.ID);
        }

        /// <summary>
        /// Syncs the accounts.
        /// </summary>
        /// <param name="advertiserId">The advertiser id.</param>
        /// <param name="users">The users.</param>
        public void SyncAccounts(long advertiserId, IEnumerable<PhoenixUser> users)
        {
            var upgrader = new DbUpgraderFacade();

            // The login database is upgraded before the null check, so this runs even when no
            // users are given.
            new LoginDbUpgrader(CommonDbHelper.LoginDb).AnyUpdates();

            if (users == null || !users.Any())
            {
                return;
            }

            foreach (var user in users)
            {
                // Each user's account database is upgraded up front, keyed by the user's ID.
                upgrader.UpgradeAccountDb(PhoenixUserType, SQLiteHelper.GetConnectionString(CommonDbHelper.DbRootFolder, PhoenixUserType, user.ID));

                this.CreateUser(user);

                // Each user yields exactly one account, constructed from the user and written
                // through CreateAccounts.
                this.CreateAccounts(user, new[] { new PhoenixAccount(user) });
            }
        }

        /// <summary>
        /// Gets the user.
        /// </summary>
        /// <param name="accountID">The account ID.</param>
        /// <returns>The PhoenixUser, or null if none is found.</returns>
        public PhoenixUser GetUser(long accountID)
        {
            // Only the column list is formatted into the text; the Id is bound as a parameter.
            string sql = string.Format("select {0} from tblPhoenixUser WHERE Id=?", userColumns);

			var users = SQLiteHelper.ReadValues(
				            CommonDbHelper.LoginDb, 
							sql,
				            reader => SEMObjectBase.LoadFromDataReader(SEMObjectDetailType.PhoenixUser, reader) as PhoenixUser,
				            new object[] { accountID });

			// Returns the first loaded user, or null when ReadValues returns null or no rows.
			return users == null || !users.Any() ? null : users.First();
        }
    }
}
