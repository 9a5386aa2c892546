/*
 * Runs schema upgrades for the application's SQLite databases through each upgrader's AnyUpdates
 * call. The constructor builds upgraders for the three shared databases (common, login, task
 * common). It also scans the database root folder and fills ConnectionStringsCache with one
 * connection string per account database file. UpgradeAll upgrades the shared databases and then
 * each cached Phoenix account database. UpgradeTaskDbs reads every task id from the task common
 * database and upgrades that task's database and then its log database. Account, task and task log
 * upgraders are built anew for each database, so their fields only ever hold the last one used.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using VeldaBex.Concert.SQLiteManager;
using VeldaBex.Concert.Static;
using TargetNetwork = VeldaBex.Concert.SEMObjects.SearchEngineType;
using SearchEngineConsts = VeldaBex.Concert.SEMObjects.SearchEngineType;

namespace VeldaBex.Concert.DbUpgradeManager
{
    public sealed class DbUpgraderFacade
    {
        /// <summary>
        /// The first three fields are set once in the constructor; the last three are reassigned on
        /// every per-database upgrade call.
        /// </summary>
        private DbUpgraderBase _commonDbUpgrader;
        private DbUpgraderBase _loginDbUpgrader;
        private DbUpgraderBase _taskCommonDbUpgrader;
        private DbUpgraderBase _accountDbUpgrader;
        private DbUpgraderBase _taskDbUpgrader;
        private DbUpgraderBase _taskLogDbUpgrader;

        public DbUpgraderFacade()
        {
            this._commonDbUpgrader = new CommonDbUpgrader(CommonDbHelper.CommonDb);
            this._loginDbUpgrader = new LoginDbUpgrader(CommonDbHelper.LoginDb);
            this._taskCommonDbUpgrader = new TaskCommonDbUpgrader(CommonDbHelper.TaskCommonDb);

            // This scan runs during construction, so an unsupported network folder makes the
            // constructor itself throw.
            InitializeConnectionStringCache();
        }

        /// <summary>
        /// Upgrades only the three shared databases; account databases are left to
        /// UpgradeAccountDb.
        /// </summary>
        public void UpgradeExceptAccountDb()
        {
            this._commonDbUpgrader.AnyUpdates();
            this._loginDbUpgrader.AnyUpdates();
            this._taskCommonDbUpgrader.AnyUpdates();
        }

        public void UpgradeAll()
        {
            // common
            this._commonDbUpgrader.AnyUpdates();
            this._loginDbUpgrader.AnyUpdates();
            this._taskCommonDbUpgrader.AnyUpdates();

            // The cache also receives Google, AdCenter and Facebook entries, but only the Phoenix
            // entries are upgraded here.
            foreach (var kvp in ConnectionStringsCache.GetAll_Phoenix())
            {
                UpgradeAccountDb((int)SearchEngineConsts.Phoenix, kvp.Value);
            }
        }

        /// <summary>
        /// Only the Phoenix id is accepted; any other id throws NotSupportedException before any
        /// upgrade runs.
        /// </summary>
        public void UpgradeAccountDb(int searchEngineId, string connectionString)
        {
            // account
            switch (searchEngineId)
            {
                case (int)SearchEngineConsts.Phoenix:
                    this._accountDbUpgrader = new PhoenixAccountDbUpgrader(connectionString);
                    break;
                default:
                    throw new NotSupportedException();
            }
            this._accountDbUpgrader.AnyUpdates();
        }

        public void UpgradeTaskDbs()
        {
            var taskIds = GetTaskList(CommonDbHelper.TaskCommonDb);
            foreach (var taskId in taskIds)
            {
                UpgradeTaskDb(taskId);
            }
        }

        /// <summary>
        /// The task database is upgraded before its log database, so if the first upgrade throws,
        /// the log database is left untouched.
        /// </summary>
        public void UpgradeTaskDb(long taskId)
        {
            var connectionString = CommonDbHelper.GetTaskConnectionString(taskId);
            this._taskDbUpgrader = new TaskDbUpgrader(connectionString);
            this._taskDbUpgrader.AnyUpdates();

            var logConnectionString = CommonDbHelper.GetTaskLogConnectionString(taskId);
            this._taskLogDbUpgrader = new TaskLogDbUpgrader(logConnectionString);
            this._taskLogDbUpgrader.AnyUpdates();
        }

        /// <summary>
        /// Returns every id in tblTask as a long; an empty table gives an empty array, and
        /// UpgradeTaskDbs then does nothing.
        /// </summary>
        private static long[] GetTaskList(string connectionString)
        {
            return SQLiteHelper.ReadValues(
                connectionString,
                "select id from tblTask",
                p=>p.GetInt64(0)
                ).ToArray(); ;
        }

        /// <summary>
        /// Each subfolder of the root is expected to be named by a network id: a folder named "4"
        /// is cached as Phoenix, and a name that is not an integer, such as "backup", is skipped.
        /// </summary>
        private void InitializeConnectionStringCache()
        {
            var dirTargetNetwork = new DirectoryInfo(CommonDbHelper.DbRootFolder);
            foreach (var dirTN in dirTargetNetwork.GetDirectories())
            {
                int tnId;
                if (!int.TryParse(dirTN.Name, out tnId))
                {
                    continue;
                }

                // Any integer folder name other than the four listed ids, such as "7", throws
                // NotSupportedException and stops the whole scan.
                switch (tnId)
                {
                case (int)TargetNetwork.Google:         // 0
                    CacheConnectionString(dirTN, ConnectionStringsCache.Add_Google);
                    break;
                case (int)TargetNetwork.AdCenter:       // 1
                    CacheConnectionString(dirTN, ConnectionStringsCache.Add_AdCenter);
                    break;
                case (int)TargetNetwork.Phoenix:        // 4
                    CacheConnectionString(dirTN, ConnectionStringsCache.Add_Phoenix);
                    break;
                case (int)TargetNetwork.Facebook:       // 5
                    CacheConnectionString(dirTN, ConnectionStringsCache.Add_Facebook);
                    break;
                default:
                    throw new NotSupportedException();
                }
            }
        }

        /// <summary>
        /// Looks only at files directly in the folder, not in its subfolders, and hands each usable
        /// file's account id and connection string to the given Add_ method.
        /// </summary>
        private static void CacheConnectionString(DirectoryInfo directory, Action<long, string> action)
        {
            foreach (var file in directory.GetFiles())
            {
                // Files whose name contains "-journal" are skipped, so SQLite rollback journals
                // beside a database are not cached as accounts.
                if (file.Name.Contains("-journal"))
                {
                    continue;
                }

                var accountId = GetAccountId(file.Name);
                // A zero id means the name held no parseable number, and the file is skipped.
                if (accountId == 0L)
                {
                    continue;
                }

                var connectionString = SQLiteHelper.BuildConnectionString(file.FullName,3);

                action(accountId, connectionString);
            }
        }

        /// <summary>
        /// Takes the text between the first '_' and the first ".db": for "acct_12345.db", firstFlag
        /// is 4 and secondFlag is 10, and since 9 &gt; 4 this is Substring(5, 5), giving "12345".
        /// </summary>
        private static long GetAccountId(string fileName)
        {
            var firstFlag = fileName.IndexOf('_');
            var secondFlag = fileName.IndexOf(".db");

            string strAcccountId;
            // With no ".db" (secondFlag -1) everything after '_' is used, so "acct_99" gives "99".
            // For "acct_.db", 4 > 4 fails, the remaining text is ".db", and the parse gives 0.
            if (secondFlag - 1 > firstFlag)
            {
                strAcccountId = fileName.Substring(firstFlag + 1, secondFlag - firstFlag - 1);
            }
            else
            {
                strAcccountId = fileName.Substring(firstFlag + 1);
            }
            
            long accountId;
            // A failed parse leaves accountId at 0, which CacheConnectionString treats as "not an
            // account file".
            Int64.TryParse(
                strAcccountId, out accountId
                );

            return accountId;
        }
    }
}
