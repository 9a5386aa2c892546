/*
 * Brings the application's SQLite databases to one target schema version. CheckForUpgrade reads a
 * database's stored version, creates the schema from DDL when that version is 0, and otherwise
 * calls Upgrade, which walks a chain of step methods from the stored version to the end of the
 * chain and records the version reached. Each step decides from the connection string which files
 * it touches: from the common database it reaches the login, task-common and auto-position
 * databases, task files listed in the task-common database and account files in the static
 * connection-string cache, while a task or account file passed directly receives only the part
 * meant for its kind. The kind comes from comparing the string with the common one, searching it
 * for the tasks path, or parsing the file's folder name as an engine type number. The cache is
 * filled from the numeric folders under the database root during a common-database check, before
 * any step runs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Text;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.Static;

namespace VeldaBex.Concert.SQLiteManager
{
    /// <summary>
    /// One instance carries one target version and can be used for several connection strings; the
    /// cache it fills is the static ConnectionStringsCache, and only the flag saying it was filled
    /// belongs to the instance.
    /// </summary>
    public sealed class DbUpgrader
    {
        #region Private Fields

        /// <summary>
        /// Target schema version. Databases whose stored version is below it are created or
        /// upgraded and then stamped with it; a stored version above it is left untouched.
        /// </summary>
        private int newVersion;
        /// <summary>
        /// Set once the engine folders under the database root have been scanned into the cache.
        /// Because it is per instance, a new DbUpgrader scans again on its first common-database
        /// check, and it stays false if a scan throws.
        /// </summary>
        private bool isCacheInitialized;

        #endregion

        public DbUpgrader(int version)
        {
            this.newVersion = version;
            this.isCacheInitialized = false;
        }

        #region CheckForUpgrade

        /// <summary>
        /// Returns the stored schema version of one database after making sure the folder of its
        /// data file exists, since SQLite can create a missing database file but not a missing
        /// directory. The file path is taken from the connection string by
        /// SQLiteHelper.GetDataSource.
        /// </summary>
        private static int CheckVersion(string connectionString)
        {
            var dbFilePath = SQLiteHelper.GetDataSource(connectionString);
            var folderPath = Path.GetDirectoryName(dbFilePath);
            CommonDbHelper.EnsureDirectory(folderPath);
            return SQLiteHelper.GetVersion(connectionString);
        }

        /// <summary>
        /// Handles one database per call: reads its version, fills the cache when it is the common
        /// database, then creates or upgrades it. The creation case recurses, so creation and the
        /// upgrade that follows happen in the same call.
        /// </summary>
        public void CheckForUpgrade(string connectionString)
        {
            var version = CheckVersion(connectionString);
            // The cache must be filled before any upgrade step runs, since steps on the common
            // database loop over the cached Phoenix and Fenvitor connection strings; an empty cache
            // makes those loops do nothing.
            InitializeConnectionStringCache(connectionString);

            // Three outcomes: below the target, the file is created (at 0) or upgraded; equal,
            // only a version of 0 triggers creation; above the target, nothing happens.
            if (version != this.newVersion)
            {
                if (version < this.newVersion)
                {
                    if (version == 0)
                    {
                        // After creation the method calls itself, and that call reads the version
                        // again from the file rather than using the local counter. A new task
                        // file, for example, gets 43 from CreateTaskDb, so with a target of 61 the
                        // second call runs Upgrade from 43 on it; how far other files go depends
                        // on the version their creation scripts leave behind.
                        Create(connectionString);
                        version++;
                        CheckForUpgrade(connectionString);
                    }
                    else
                    {
                        // Upgrade writes the version it reached to this file and the shared
                        // databases, then this line overwrites the file's version with the target.
                        // If a step throws, neither write happens and the next check starts again
                        // from the old stored version.
                        Upgrade(connectionString, version, this.newVersion);
                        SQLiteHelper.SetVersion(connectionString, this.newVersion);
                    }
                }
            }
            else
            {
                // Reached only when the target itself is 0, so a DbUpgrader built with version 0
                // still creates missing databases.
                if (version == 0)
                {
                    Create(connectionString);
                    version++;
                    CheckForUpgrade(connectionString);
                }
            }
        }

        /// <summary>
        /// Picks the creation DDL by database kind, checked in this order: the common database,
        /// then task files by path, then account files by the number in their folder name.
        /// </summary>
        private void Create(string connectionString)
        {
            if (IsCommonDb(connectionString))
            {
                // Creating the common database also creates the login database from its own DDL.
                // Both writes go to the fixed CommonDbHelper strings, not to the passed string,
                // which IsCommonDb matched only ignoring case.
                SQLiteHelper.ExecuteNonQueries(CommonDbHelper.CommonDb, DbConstants.CommonDbDdl);
                SQLiteHelper.ExecuteNonQueries(CommonDbHelper.LoginDb, DbConstants.LoginDbDdl);
                return;
            }

            if (IsTaskDb(connectionString))
            {
                // Also creates the matching log file and stamps both files with version 43.
                CreateTaskDb(connectionString);
                return;
            }

            // A file in a folder named 7 gives type 7; a folder name that is not an integer gives
            // -1, which falls to the default branch and throws.
            var type = GetSearchEngineType(connectionString);
            switch (type)
            {
                case (int)SearchEngineType.Phoenix:
                    SQLiteHelper.ExecuteNonQueries(connectionString, DbConstants.PhoenixDdl);
                    break;
                case (int)SearchEngineType.Sogou:
                    SQLiteHelper.ExecuteNonQueries(connectionString, DbConstants.SogouDdl);
                    break;
                case (int)SearchEngineType.Fenvitor:
                    SQLiteHelper.ExecuteNonQueries(connectionString, DbConstants.FenvitorDdl);
                    break;
                // Only Phoenix, Sogou and Fenvitor account files can be created here; a file in any
                // other engine folder, or in a folder without a numeric name (type -1), throws.
                default:
                    throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Whole-string comparison, ignoring case, with the configured common connection string. A
        /// string naming the same file with other spelling or extra keywords is not treated as the
        /// common database and is handled as a task or account file instead.
        /// </summary>
        private static bool IsCommonDb(string connectionString)
        {
            return string.Compare(connectionString, CommonDbHelper.CommonDb, StringComparison.OrdinalIgnoreCase) == 0;
        }

        /// <summary>
        /// Substring test for db, tasks and task_ joined with the platform separator, so on Windows
        /// any connection string containing db\tasks\task_ matches. Log files in the same folder
        /// start with log_ and do not match.
        /// </summary>
        private static bool IsTaskDb(string connectionString)
        {
            return connectionString.Contains(Path.Combine(Path.Combine("db", "tasks"), "task_"));
        }

        /// <summary>
        /// Writes one version to the given database and then to the common, login and task-common
        /// databases, in that order. When the chain ran for an account or task file, the shared
        /// databases receive that file's reached version too. If one write throws, the later ones
        /// are not made and the exception reaches the caller.
        /// </summary>
        private void EnsureVersion(string connectionString, int newVersion)
        {
            List<string> connectionStringList = new List<string>();

            connectionStringList.Add(connectionString);
            connectionStringList.Add(CommonDbHelper.CommonDb);
            connectionStringList.Add(CommonDbHelper.LoginDb);
            connectionStringList.Add(CommonDbHelper.TaskCommonDb);

            try
            {
                foreach (var item in connectionStringList)
                {
                    SQLiteHelper.SetVersion(item, newVersion);
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Runs the step methods as a chain: each if tests the counter left by the step before it,
        /// so one call walks from the stored version to the end. Starting at 47, for example, it
        /// runs 47To48, 48To49 and so on through 60To61 and ends at 61. Only the listed start
        /// versions enter the chain. Every step gets the same connection string and decides from it
        /// which databases it changes, so a step can do nothing for some kinds of file.
        /// </summary>
        private void Upgrade(string connectionString, int version, int newVersion)
        {
            if (version == 1)
            {
                UpgradeFrom1To11(connectionString);
                version = 11;
            }

            if (version == 11)
            {
                UpgradeFrom11To21(connectionString);
                version = 21;
            }

            if (version == 21)
            {
                UpgradeFrom21To31(connectionString);
                version = 31;
            }

            if (version == 31)
            {
                UpgradeFrom31To33(connectionString);
                version = 33;
            }

            if (version == 33)
            {
                UpgradeFrom33To37(connectionString);
                version = 37;
            }

            // Steps that move one version use version++, the others assign the version they jump
            // to; either way the next if must test exactly that value, or every later step is
            // skipped.
            if (version == 37)
            {
                UpgradeFrom37To38(connectionString);
                version++;
            }

            if (version == 38)
            {
                UpgradeFrom38To41(connectionString);
                version = 41;
            }

            if (version == 41)
            {
                UpgradeFrom41To43(connectionString);
                version = 43;
            }

            if (version == 43)
            {
                UpgradeFrom43To47(connectionString);
                version = 47;
            }

            if (version == 47)
            {
                UpgradeFrom47To48(connectionString);
                version++;
            }
            
            if(version == 48)
            {
                UpgradeFrom48To49(connectionString);
                version++;
            }
            
            if(version == 49)
            {
                UpgradeFrom49To50(connectionString);
                version++;
            }

            if (version == 50)
            {
                UpgradeFrom50To51(connectionString);
                version++;
            }
            
            if (version == 51)
            {
                UpgradeFrom51To53(connectionString);
                version = 53;
            }

            if (version == 53)
            {
                UpgradeFrom53To54(connectionString);
                version++;
            }

            if (version == 54)
            {
                UpgradeFrom54To55(connectionString);
                version++;
            }

            if (version == 55)  //1.1
            {
                UpgradeFrom55To56(connectionString);
                version++;
            }

            if (version == 56)
            {
                UpgradeFrom56To57(connectionString);
                version++;
            }

            if (version == 57)  //1.2
            {
                UpgradeFrom57To58(connectionString);
                version++;
            }

            if (version == 58)
            {
                UpgradeFrom58To59(connectionString);
                version++;
            }

            if (version == 59)  //1.3
            {
                UpgradeFrom59To60(connectionString);
                version++;
            }

            if (version == 60)
            {
                UpgradeFrom60To61(connectionString);
                version++;
            }
            
            // Records the version actually reached, which is 61 when the chain ran to the end.
            this.EnsureVersion(connectionString, version);
        }

        /// <summary>
        /// Adds one cache entry for each file directly in the folder, not in its subfolders, whose
        /// name yields a nonzero account id, passing the id and a connection string built from the
        /// file's full path to the given add method.
        /// </summary>
        private static void CacheConnectionString(DirectoryInfo directory, Action<long, string> action)
        {
            var accountId = 0L;
            var connString = string.Empty;

            foreach (var subFile in directory.GetFiles())
            {
                accountId = GetAccountId(subFile.Name);
                // Zero is what GetAccountId returns for a name without a parseable number, so such
                // files stay out of the cache.
                if (accountId != 0)
                {
                    connString = SQLiteHelper.BuildConnectionString(subFile.FullName);
                    action(accountId, connString);
                }
            }
        }

        /// <summary>
        /// Scans the numeric subfolders of the database root once, sending each folder's files to
        /// the cache list for its engine type. It does nothing unless the passed string is the
        /// common database, so checks on account or task files never fill the cache.
        /// </summary>
        private void InitializeConnectionStringCache(string connectionString)
        {
            if (IsCommonDb(connectionString) && !isCacheInitialized)
            {
                var directory = new DirectoryInfo(CommonDbHelper.DbRootFolder);
                foreach (var subDirectory in directory.GetDirectories())
                {
                    int type;
                    // Folders whose names are not integers are skipped without error.
                    if (int.TryParse(subDirectory.Name, out type))
                    {
                        switch (type)
                        {
                            case (int)SearchEngineType.Google:
                                CacheConnectionString(subDirectory, ConnectionStringsCache.Add_Google);
                                break;
                            case (int)SearchEngineType.AdCenter:
                                CacheConnectionString(subDirectory, ConnectionStringsCache.Add_AdCenter);
                                break;
                            case (int)SearchEngineType.Phoenix:
                                CacheConnectionString(subDirectory, ConnectionStringsCache.Add_Phoenix);
                                break;
                            case (int)SearchEngineType.Facebook:
                                CacheConnectionString(subDirectory, ConnectionStringsCache.Add_Facebook);
                                break;
                            case (int)SearchEngineType.Sogou:
                                CacheConnectionString(subDirectory, ConnectionStringsCache.Add_Sogou);
                                break;
                            case (int)SearchEngineType.Fenvitor:
                                CacheConnectionString(subDirectory, ConnectionStringsCache.Add_Fenvitor);
                                break;
                            default:
                                // A numeric folder name matching none of the six cases throws;
                                // this runs before any version comparison, so the whole
                                // CheckForUpgrade call stops before upgrading anything.
                                throw new NotSupportedException();
                        }
                    }
                }

                // Set only after the whole scan, so a scan that threw is repeated on the next
                // common-database check.
                isCacheInitialized = true;
            }
        }

        /// <summary>
        /// Takes the text between the first underscore and the first ".db" as the account id. For
        /// "x_12345.db", inx1 is 1 and inx2 is 7, so Substring(2, 5) gives "12345". With no
        /// underscore inx1 is -1, and "12345.db" still yields 12345 starting from index 0.
        /// </summary>
        private static long GetAccountId(string fileName)
        {
            var inx1 = fileName.IndexOf('_');
            var inx2 = fileName.IndexOf(".db");
            string accountId;
            // When ".db" is missing (inx2 is -1) or follows the underscore at once, everything
            // after the underscore is taken: "x_77" gives "77", while "x_.db" gives ".db", which
            // fails to parse.
            if (inx2 - 1 > inx1)
            {
                accountId = fileName.Substring(inx1 + 1, inx2 - inx1 - 1);
            }
            else
            {
                accountId = fileName.Substring(inx1 + 1);
            }


            long val;
            // TryParse leaves val at 0 on failure, and 0 is the value the cache code treats as no
            // id.
            long.TryParse(accountId, out val);
            return val;
        }

        /// <summary>
        /// Reads the name of the folder holding the data file as the engine type number: a file at
        /// .../7/x_1.db gives 7, while a file directly inside a folder named db gives -1.
        /// </summary>
        private static int GetSearchEngineType(string connectionString)
        {
            var dbPath = SQLiteHelper.GetDataSource(connectionString);
            var folderPath = Path.GetDirectoryName(dbPath);
            var folderInfo = new DirectoryInfo(folderPath);
            var folderName = folderInfo.Name;
            int type;

            if (int.TryParse(folderName, out type))
            {
                return type;
            }
            return -1;
        }

        /// <summary>
        /// The auto-position database is created from its DDL only when the common database is
        /// upgraded; every other file passes through this step unchanged.
        /// </summary>
        private void UpgradeFrom1To11(string connectionString)
        {
            if (IsCommonDb(connectionString))
            {
                SQLiteHelper.ExecuteNonQueries(CommonDbHelper.AutoPositionDb, DbConstants.AutoPositionDdl);
            }
        }

        private void UpgradeFrom11To21(string connectionString)
        {
            // Each entry names a table of the auto-position database (tblTask, tblKeyword or
            // tblTaskConfig), the new column and the SQL type with its constraints, handed to
            // UpgradeHelper as given.
            var columns_task_keyword = new[] {
                                    new ColumnInfo("tblTask", "Epsilon", "decimal not null default 0;"),
                                    new ColumnInfo("tblTask", "HandleType", "int not null default 0;"),
                                    new ColumnInfo("tblTask", "IsLocalBid", "bit not null default 0;"),
                                    new ColumnInfo("tblKeyword", "DesiredPosition", "int not null DEFAULT 0"),
                                    new ColumnInfo("tblKeyword", "LimitBid", "DOUBLE NOT NULL DEFAULT 0"),
                                    new ColumnInfo("tblKeyword", "SuggestedBid", "double"),
                                    new ColumnInfo("tblTaskConfig", "PerformanceFilter", "text NOT NULL DEFAULT (' ')"),
                                    new ColumnInfo("tblKeyword", "DesiredOriginalPosition", "int"),
                                    new ColumnInfo("tblKeyword", "LastUpdateTime", "integer"),
                                    new ColumnInfo("tblKeyword", "MinBid", "double not null default (0)"),
                                    new ColumnInfo("tblTask", "MinBid", "double not null default (0)")
                                };

            // Only a common-database upgrade touches the auto-position database; "if exists" keeps
            // the mapping-table drop from failing when the table is already gone.
            if (IsCommonDb(connectionString))
            {
                UpgradeHelper.AddColumns(CommonDbHelper.AutoPositionDb, columns_task_keyword);

                SQLiteHelper.ExecuteNonQuery(CommonDbHelper.AutoPositionDb, "drop table if exists tblTaskKeywordMapping;");
            }
        }

        private void UpgradeFrom21To31(string connectionString)
        {
            // TrackingId goes into both the live and the _bak keyword tables of Phoenix files. The
            // statements below add daily conversion tables, recreate the extended keyword view,
            // and add date and id-date indexes on the daily performance tables plus a
            // case-insensitive campaign name index, all guarded by if exists or if not exists.
            var columns = new[]
                              {
                                  new ColumnInfo("tblPhoenixKeyword", "TrackingId", "bigint"),
                                  new ColumnInfo("tblPhoenixKeyword_bak", "TrackingId", "bigint")
                              };

            var commandTexts = new[]
                              {
                                  "create table if not exists tblConvPhoenixAccount_daily (Date integer not null,ConvStepId bigint not null,Conversions bigint,Revenue real);",
                                  "create table if not exists tblConvPhoenixCampaign_daily (Date integer not null,Id bigint not null,ConvStepId bigint not null,Conversions bigint,Revenue real);",
                                  "create table if not exists tblConvPhoenixAdGroup_daily (Date integer not null,Id bigint not null,CampaignId bigint not null,ConvStepId bigint not null,Conversions bigint,Revenue real);",
                                  "create table if not exists tblConvPhoenixAd_daily (Date integer not null,Id bigint not null,AdGroupId bigint not null,CampaignId bigint not null,ConvStepId bigint not null,Conversions bigint,Revenue real);",
                                  "create table if not exists tblConvPhoenixKeyword_daily (Date integer not null,Id bigint not null,AdGroupId bigint not null,CampaignId bigint not null,ConvStepId bigint not null,Conversions bigint,Revenue real);",
                                  "DROP view IF EXISTS vwBaseExtendedPhoenixKeyword;",
                                  "CREATE view if not exists vwBaseExtendedPhoenixKeyword as select t1.*,t1.Id as PhoenixKeywordId,t2.Id as PhoenixAdGroupId,t3.Id as PhoenixCampaignId,t3.ParentId as PhoenixAccountId,t2.Name as PhoenixAdGroupName,t3.Name as PhoenixCampaignName,t1.LocalState as KeywordLocalState,t1.LocalStatus as KeywordLocalStatus,t2.LocalState as AdGroupLocalState,t2.LocalStatus as AdGroupLocalStatus,t3.LocalState as CampaignLocalState,t3.LocalStatus as CampaignLocalStatus,t1.Status as KeyworddStatus,t2.Status as AdGroupStatus,t3.Status as CampaignStatus,t2.MaxPrice,t3.Budget from tblPhoenixKeyword t1 inner join tblPhoenixAdGroup t2 on t1.ParentId=t2.Id inner join tblPhoenixCampaign t3 on t2.ParentId=t3.Id;",
                                  "create index if not exists IX_perf_ad_date on tblPerfPhoenixAd_daily(date);",
                                  "create index if not exists IX_perf_k_date on tblPerfPhoenixKeyword_daily(date);",
                                  "create index if not exists IX_perf_ag_date on tblPerfPhoenixAdGroup_daily(date);",
                                  "create index if not exists IX_perf_c_date on tblPerfPhoenixCampaign_daily(date);",
                                  "create index if not exists IX_perf_acc_date on tblPerfPhoenixAccount_daily(date);",
                                  "create index if not exists ix_pk_keyword on tblPhoenixKeyword(keyword);",
                                  "create index if not exists IX_perf_ad_id_date on tblPerfPhoenixAd_daily(id,date);",
                                  "create index if not exists IX_perf_k_id_date on tblPerfPhoenixKeyword_daily(id,date);",
                                  "create index if not exists IX_perf_ag_id_date on tblPerfPhoenixAdGroup_daily(id,date);",
                                  "create index if not exists IX_perf_c_id_date on tblPerfPhoenixCampaign_daily(id,date);",
                                  "drop index if exists ix_pk_keyword",
                                  "create index if not exists IX_pc_name on tblPhoenixCampaign(Name collate nocase);"
                              };
            if (IsCommonDb(connectionString))
            {
                // This drop goes to the passed string, which on this path equals the common
                // database ignoring case.
                SQLiteHelper.ExecuteNonQuery(connectionString, "drop table if exists tblObjectTypeDescendantStatusViewMapping;");

                // Rebuilds tblAccounts with a primary key on (AccountId, SearchEngineId) and a
                // CreatedAt column. Rows pass through tblAccounts1 with select distinct, so
                // duplicate pairs collapse to one, and every copied row gets the same CreatedAt,
                // the Unix time in seconds from strftime('%s','now'). The leading drop clears any
                // tblAccounts1 already present.
                var commandTexts2 = new string[]{ 
                "drop table if exists tblAccounts1",
                "create table [tblAccounts1] (AccountId BIGINT NOT NULL,SearchEngineId INTEGER NOT NULL,CreatedAt INTEGER NOT NULL,CONSTRAINT [] PRIMARY KEY (AccountId ASC, SearchEngineId ASC));",
                "insert into tblAccounts1 select distinct AccountId,SearchEngineId,strftime('%s','now') from tblAccounts;",
                "drop table tblAccounts;",
                "create table [tblAccounts] (AccountId BIGINT NOT NULL,SearchEngineId INTEGER NOT NULL,CreatedAt INTEGER NOT NULL,CONSTRAINT [] PRIMARY KEY (AccountId ASC, SearchEngineId ASC));",
                "replace into tblAccounts select distinct AccountId,SearchEngineId,CreatedAt from tblAccounts1;",
                "drop table tblAccounts1;",
                "create table if not exists tblConversions(AdvertiserId bigint not null,ConversionGroupId bigint not null, ConversionId bigint not null primary key,ConversionName text not null,CreatedAt integer not null)"};

                SQLiteHelper.ExecuteNonQueries(connectionString, commandTexts2);

                var commandTexts3 = new string[]{
                        "drop index if exists IX_keyword_kid;","create index if not exists IX_keyword_kid on tblKeyword (KeywordId asc);"
                    };

                // The KeywordId index of the auto-position database is dropped and built again.
                SQLiteHelper.ExecuteNonQueries(CommonDbHelper.AutoPositionDb, commandTexts3);

                // Each Phoenix account file found by the cache scan gets the new columns and the
                // statements above.
                foreach (var item in ConnectionStringsCache.GetAll_Phoenix().Values)
                {
                    UpgradeHelper.AddColumns(item, columns);
                    SQLiteHelper.ExecuteNonQueries(item, commandTexts);
                }
            }
            else
            {
                // An account file upgraded directly gets the same changes only when its folder
                // number is the Phoenix type.
                if (CheckSearchEngineType(connectionString, (int)SearchEngineType.Phoenix))
                {
                    UpgradeHelper.AddColumns(connectionString, columns);
                    SQLiteHelper.ExecuteNonQueries(connectionString, commandTexts);
                }
            }
        }

        /// <summary>
        /// Rebuilds tblKeyword and tblTask in the auto-position database so that DesiredPosition
        /// and LimitBid give way to promotion, top and right position and bid pairs. Each table is
        /// copied into a temp table with converted values, dropped, recreated and refilled. All
        /// statements for one table sit in one command text, so its temp table, which belongs to
        /// the connection that made it, is created, read and dropped within one execution.
        /// </summary>
        private void UpgradeFrom31To33(string connectionString)
        {
            //以下对 tblKeyword 表进行变更
            StringBuilder sbk = new StringBuilder();

            //创建临时表
            sbk.Append("CREATE TEMP TABLE tblTempKeyword (");
            // The temp definition repeats the columns of the final tblKeyword, so the later copy
            // back matches them one for one.
            sbk.Append("TaskId INTEGER NOT NULL,");
            sbk.Append("AccountId INTEGER NOT NULL,");
            sbk.Append("AccountName TEXT NOT NULL,");
            sbk.Append("CampaignId INTEGER NOT NULL,");
            sbk.Append("AdGroupId INTEGER NOT NULL,");
            sbk.Append("KeywordId INTEGER NOT NULL,");
            sbk.Append("KeywordName TEXT NOT NULL,");
            sbk.Append("VirtualId INTEGER NOT NULL DEFAULT 0,");
            sbk.Append("CurrentBid DOUBLE NOT NULL DEFAULT 0,");
            sbk.Append("OriginalBid DOUBLE NOT NULL DEFAULT 0,");
            sbk.Append("PositionType INT NOT NULL DEFAULT (-1),");
            sbk.Append("CurrentPosition INT,");
            sbk.Append("OriginalPosition INT,");
            sbk.Append("QualityScore INT NOT NULL DEFAULT 0,");
            sbk.Append("MatchType INT NOT NULL,");
            sbk.Append("Domain TEXT NOT NULL DEFAULT (' '),");
            sbk.Append("CompetitorDomain TEXT NOT NULL DEFAULT (' '),");
            sbk.Append("HistoricalBest INT NOT NULL DEFAULT 0,");
            sbk.Append("Status INT NOT NULL,");
            sbk.Append("ErrorCode INT NOT NULL DEFAULT 0,");
            sbk.Append("ErrorMessage TEXT, SuggestedBid double, DesiredOriginalPosition int, LastUpdateTime integer, MinBid double not null default (0),");
            sbk.Append("PromotionDesiredPosition INT NOT NULL DEFAULT 0, PromotionMaxBid DOUBLE NOT NULL DEFAULT 0,");
            sbk.Append(" TopDesiredPosition INT NOT NULL DEFAULT 0, TopMaxBid DOUBLE NOT NULL DEFAULT 0,");
            sbk.Append(" RightDesiredPosition INT NOT NULL DEFAULT 0, RightMaxBid DOUBLE NOT NULL DEFAULT 0,");
            sbk.Append("CONSTRAINT sqlite_autoindex_tblKeyword_1 PRIMARY KEY (TaskId,KeywordId));");

            //插入临时表
            sbk.Append("INSERT INTO tblTempKeyword ");
            // DesiredPosition splits at 10: a keyword at 7 with LimitBid 1.5 gets
            // PromotionDesiredPosition 7 and PromotionMaxBid 1.5 with zero right values, while one
            // at 13 gets RightDesiredPosition 3 and RightMaxBid 1.5 with zero promotion values.
            // Top values are always 0.
            sbk.Append("SELECT TaskId,AccountId,AccountName,CampaignId,AdGroupId,KeywordId,KeywordName,VirtualId,CurrentBid,OriginalBid,PositionType,CurrentPosition,OriginalPosition,QualityScore,MatchType,Domain,CompetitorDomain,HistoricalBest,Status,ErrorCode,ErrorMessage,SuggestedBid,DesiredOriginalPosition,LastUpdateTime,MinBid,");
            sbk.Append("CASE WHEN DesiredPosition <= 10 THEN DesiredPosition ELSE 0 END AS PromotionDesiredPosition,");
            sbk.Append("CASE WHEN DesiredPosition <= 10 THEN LimitBid ELSE 0 END AS PromotionMaxBid,");
            sbk.Append("0 AS TopDesiredPosition,0 AS TopMaxBid,");
            sbk.Append("CASE WHEN DesiredPosition > 10 THEN DesiredPosition-10 ELSE 0 END AS RightDesiredPosition,");
            sbk.Append("CASE WHEN DesiredPosition > 10 THEN LimitBid ELSE 0 END AS RightMaxBid ");
            sbk.Append("FROM tblKeyword;");

            //删除原始表
            sbk.Append("DROP TABLE tblKeyword;");

            //创建新表
            sbk.Append("create table tblKeyword (TaskId INTEGER NOT NULL,AccountId INTEGER NOT NULL,AccountName TEXT NOT NULL,CampaignId INTEGER NOT NULL,AdGroupId INTEGER NOT NULL,KeywordId INTEGER NOT NULL,KeywordName TEXT NOT NULL,VirtualId INTEGER NOT NULL DEFAULT 0,CurrentBid DOUBLE NOT NULL DEFAULT 0,OriginalBid DOUBLE NOT NULL DEFAULT 0,PositionType INT NOT NULL DEFAULT (-1),CurrentPosition INT,OriginalPosition INT,QualityScore INT NOT NULL DEFAULT 0,MatchType INT NOT NULL,Domain TEXT NOT NULL DEFAULT (' '),CompetitorDomain TEXT NOT NULL DEFAULT (' '),HistoricalBest INT NOT NULL DEFAULT 0,Status INT NOT NULL,ErrorCode INT NOT NULL DEFAULT 0,ErrorMessage TEXT, SuggestedBid double, DesiredOriginalPosition int, LastUpdateTime integer, MinBid double not null default (0),PromotionDesiredPosition INT NOT NULL DEFAULT 0, PromotionMaxBid DOUBLE NOT NULL DEFAULT 0, TopDesiredPosition INT NOT NULL DEFAULT 0, TopMaxBid DOUBLE NOT NULL DEFAULT 0, RightDesiredPosition INT NOT NULL DEFAULT 0, RightMaxBid DOUBLE NOT NULL DEFAULT 0,CONSTRAINT sqlite_autoindex_tblKeyword_1 PRIMARY KEY (TaskId,KeywordId));");

            //插入新表
            sbk.Append("INSERT INTO tblKeyword(TaskId,AccountId,AccountName,CampaignId,AdGroupId,KeywordId,KeywordName,VirtualId,CurrentBid,OriginalBid,PositionType,CurrentPosition,OriginalPosition,QualityScore,MatchType,Domain,CompetitorDomain,HistoricalBest,Status,ErrorCode,ErrorMessage,SuggestedBid,DesiredOriginalPosition,LastUpdateTime,MinBid,PromotionDesiredPosition,PromotionMaxBid,TopDesiredPosition,TopMaxBid,RightDesiredPosition,RightMaxBid) ");
            // Column lists are written out on both sides, so the copy does not depend on column
            // order.
            sbk.Append("SELECT TaskId,AccountId,AccountName,CampaignId,AdGroupId,KeywordId,KeywordName,VirtualId,CurrentBid,OriginalBid,PositionType,CurrentPosition,OriginalPosition,QualityScore,MatchType,Domain,CompetitorDomain,HistoricalBest,Status,ErrorCode,ErrorMessage,SuggestedBid,DesiredOriginalPosition,LastUpdateTime,MinBid,PromotionDesiredPosition,PromotionMaxBid,TopDesiredPosition,TopMaxBid,RightDesiredPosition,RightMaxBid FROM tblTempKeyword;");

            //删除临时表
            sbk.Append("DROP TABLE tblTempKeyword;");

            //以下对 tblTask 表进行变更
            StringBuilder sbt = new StringBuilder();

            //创建临时表
            sbt.Append("CREATE TEMP TABLE tblTempTask (Id INTEGER NOT NULL PRIMARY KEY AUTOINCREMENT,Name TEXT NOT NULL,Model INT NOT NULL,Step INT NOT NULL,SpillModel INT NOT NULL,TriggerType INT NOT NULL,AreaId INT NOT NULL,Epsilon decimal not null default 0, HandleType int not null default 0, IsLocalBid bit not null default 0, MinBid double not null default (0), PromotionDesiredPosition INT NOT NULL DEFAULT 0, PromotionMaxBid DOUBLE NOT NULL DEFAULT 0, TopDesiredPosition INT NOT NULL DEFAULT 0, TopMaxBid DOUBLE NOT NULL DEFAULT 0, RightDesiredPosition INT NOT NULL DEFAULT 0, RightMaxBid DOUBLE NOT NULL DEFAULT 0);");

            //插入临时表
            sbt.Append("INSERT INTO tblTempTask ");
            // tblTask gets the same split at 10 as tblKeyword. Id is copied as well, so task ids
            // stay the same even though the column is AUTOINCREMENT.
            sbt.Append("SELECT Id,Name,Model,Step,SpillModel,TriggerType,AreaId,Epsilon,HandleType,IsLocalBid,MinBid,");
            sbt.Append("CASE WHEN DesiredPosition <= 10 THEN DesiredPosition ELSE 0 END AS PromotionDesiredPosition,");
            sbt.Append("CASE WHEN DesiredPosition <= 10 THEN LimitBid ELSE 0 END AS PromotionMaxBid,");
            sbt.Append("0 AS TopDesiredPosition,0 AS TopMaxBid,");
            sbt.Append("CASE WHEN DesiredPosition > 10 THEN DesiredPosition-10 ELSE 0 END AS RightDesiredPosition,");
            sbt.Append("CASE WHEN DesiredPosition > 10 THEN LimitBid ELSE 0 END AS RightMaxBid ");
            sbt.Append("FROM tblTask;");

            //删除原始表
            sbt.Append("DROP TABLE tblTask;");

            //创建新表
            sbt.Append("create table tblTask(Id INTEGER NOT NULL PRIMARY KEY AUTOINCREMENT,Name TEXT NOT NULL,Model INT NOT NULL,Step INT NOT NULL,SpillModel INT NOT NULL,TriggerType INT NOT NULL,AreaId INT NOT NULL,Epsilon decimal not null default 0, HandleType int not null default 0, IsLocalBid bit not null default 0, MinBid double not null default (0), PromotionDesiredPosition INT NOT NULL DEFAULT 0, PromotionMaxBid DOUBLE NOT NULL DEFAULT 0, TopDesiredPosition INT NOT NULL DEFAULT 0, TopMaxBid DOUBLE NOT NULL DEFAULT 0, RightDesiredPosition INT NOT NULL DEFAULT 0, RightMaxBid DOUBLE NOT NULL DEFAULT 0);");

            //插入新表
            sbt.Append("INSERT INTO tblTask(Id,Name,Model,Step,SpillModel,TriggerType,AreaId,Epsilon,HandleType,IsLocalBid,MinBid,PromotionDesiredPosition,PromotionMaxBid,TopDesiredPosition,TopMaxBid,RightDesiredPosition,RightMaxBid) ");
            sbt.Append("SELECT Id,Name,Model,Step,SpillModel,TriggerType,AreaId,Epsilon,HandleType,IsLocalBid,MinBid,PromotionDesiredPosition,PromotionMaxBid,TopDesiredPosition,TopMaxBid,RightDesiredPosition,RightMaxBid FROM tblTempTask;");

            //删除临时表
            sbt.Append("DROP TABLE tblTempTask;");

            // Both scripts run against the auto-position database, and only when the common
            // database is being upgraded.
            string[] commandTexts = new string[] { sbk.ToString(), sbt.ToString() };
            if (IsCommonDb(connectionString))
            {
                SQLiteHelper.ExecuteNonQueries(CommonDbHelper.AutoPositionDb, commandTexts);
            }
        }

        /// <summary>
        /// Adds interval-based statistics tables to Phoenix files, plus indexes on the daily
        /// conversion tables. The trigger removes a deleted interval's rows from all five
        /// statistics tables; the unique indexes allow one row per object and interval on four of
        /// them, and the account table, having no Id, gets none.
        /// </summary>
        private void UpgradeFrom33To37(string connectionString)
        {
            var commandTexts = new[]
                                   {
                                        "create table if not exists tblStatsInterval (Id integer not null primary key autoincrement,StartDate integer not null,EndDate integer not null,GoesStale integer not null,CreatedAt integer not null);",
                                        "create table if not exists tblStatsPhoenixKeyword (IntervalId integer not null,Id bigint not null,AdGroupId bigint not null,CampaignId bigint not null,Impressions bigint not null,Clicks bigint not null,TotalCost real not null,TotalPosition real not null,AvgPosition real not null,Conversions bigint not null);",
                                        "create table if not exists tblStatsPhoenixAd (IntervalId integer not null,Id bigint not null,AdGroupId bigint not null,CampaignId bigint not null,Impressions bigint not null,Clicks bigint not null,TotalCost real not null,TotalPosition real not null,AvgPosition real not null,Conversions bigint not null);",
                                        "create table if not exists tblStatsPhoenixAdGroup (IntervalId integer not null,Id bigint not null,CampaignId bigint not null,Impressions bigint not null,Clicks bigint not null,TotalCost real not null,TotalPosition real not null,AvgPosition real not null,Conversions bigint not null);",
                                        "create table if not exists tblStatsPhoenixCampaign (IntervalId integer not null,Id bigint not null,Impressions bigint not null,Clicks bigint not null,TotalCost real not null,TotalPosition real not null,AvgPosition real not null,Conversions bigint not null);",
                                        "create table if not exists tblStatsPhoenixAccount (IntervalId integer not null,Impressions bigint not null,Clicks bigint not null,TotalCost real not null,TotalPosition real not null,AvgPosition real not null,Conversions bigint not null);",
                                        "create trigger if not exists intervalDeleted after delete on tblStatsInterval begin delete from tblStatsPhoenixKeyword where intervalId=old.id;delete from tblStatsPhoenixAd where intervalId=old.id;delete from tblStatsPhoenixAdGroup where intervalId=old.id;delete from tblStatsPhoenixCampaign where intervalId=old.id;delete from tblStatsPhoenixAccount where intervalId=old.id; end;",
                                        "create unique index if not exists ix_stats_k on tblStatsPhoenixKeyword(id,intervalId);",
                                        "create unique index if not exists ix_stats_ad on tblStatsPhoenixAd(id,intervalId);",
                                        "create unique index if not exists ix_stats_ag on tblStatsPhoenixAdGroup(id,intervalId);",
                                        "create unique index if not exists ix_stats_c on tblStatsPhoenixCampaign(id,intervalId);",
                                        "create index if not exists ix_conv_k_id_date on tblConvPhoenixKeyword_daily (id,date);",
                                        "create index if not exists ix_conv_ag_id_date on tblConvPhoenixAdGroup_daily (id,date);",
                                        "create index if not exists ix_conv_c_id_date on tblConvPhoenixCampaign_daily (id,date);",
                                        "create index if not exists ix_conv_acc_date on tblConvPhoenixAccount_daily (date);"
                                    };
            ApplyToPhoenixDB(connectionString, commandTexts);
        }

        private void UpgradeFrom37To38(string connectionString)
        {
            // CampaignId is added to tblSEMObjectValidationResult of each Phoenix file, reached
            // through the cache from the common database or directly when the file's folder is the
            // Phoenix type.
            var column = new ColumnInfo("tblSEMObjectValidationResult", "CampaignId", "BIGINT");
            if (IsCommonDb(connectionString))
            {
                foreach (var item in ConnectionStringsCache.GetAll_Phoenix().Values)
                {
                    UpgradeHelper.AddColumn(item, column);
                }
            }
            else
            {
                if (CheckSearchEngineType(connectionString, (int)SearchEngineType.Phoenix))
                {
                    UpgradeHelper.AddColumn(connectionString, column);
                }
            }
        }

        private void UpgradeFrom38To41(string connectionString)
        {
            if (IsCommonDb(connectionString))
            {
                // The split must finish before the delete, because SplitTaskDb reads the tasks
                // from the auto-position file.
                SplitTaskDb();
                var filePath = SQLiteHelper.GetDataSource(CommonDbHelper.AutoPositionDb);
                try
                {
                    // Any exception from the delete is discarded, so a file that cannot be removed
                    // stays on disk and the chain goes on.
                    File.Delete(filePath);
                }
                catch { }
            }
        }

        private void UpgradeFrom41To43(string connectionString)
        {
            if (IsCommonDb(connectionString))
            {
                var columns = new[] 
                { 
                    new ColumnInfo("tblPhoenixUser", "Question", "TEXT"),
                    new ColumnInfo("tblPhoenixUser", "Answer", "TEXT")
                };
                // Question and Answer text columns go into tblPhoenixUser of the login database,
                // only when the common database is upgraded.
                UpgradeHelper.AddColumns(CommonDbHelper.LoginDb, columns);
            }
        }

        /// <summary>
        /// Adds the group bidding table to the task-common database, the CrawlStart and CrawlEnd
        /// columns to task log files, and a keyword index to Phoenix files.
        /// </summary>
        private void UpgradeFrom43To47(string connectionString)
        {
            var columns = new[] 
            { 
                new ColumnInfo("tblLog", "CrawlStart", "integer"),
                new ColumnInfo("tblLog", "CrawlEnd", "integer")
            };

            if (IsCommonDb(connectionString))
            {
                //Common.dbOfTask增加GroupBidding数据表
                SQLiteHelper.ExecuteNonQuery(CommonDbHelper.TaskCommonDb, "CREATE TABLE if not exists tblGroupBidding ([AccountId] BIGINT NOT NULL primary key,[Domains] TEXT NOT NULL DEFAULT (' '),[MainAccount] TEXT NOT NULL DEFAULT (' '),[ChildAccount] TEXT NOT NULL DEFAULT (' '),[CreatedAt] INTEGER NOT NULL);");
                //task_*.dbOfLog加字段
                var taskList = GetTaskList(CommonDbHelper.TaskCommonDb);

                // Task ids come from tblTask of the task-common database; a task whose log
                // connection string cannot be resolved is skipped.
                if (taskList != null && taskList.Any())
                {
                    string connectOfTaskLog;
                    foreach (var taskId in taskList)
                    {
                        if (CommonDbHelper.TryGetTaskLogConnectionString(taskId, out connectOfTaskLog))
                        {
                            UpgradeHelper.AddColumns(connectOfTaskLog, columns);
                        }
                    }
                }
            }
            else if (IsTaskDb(connectionString))
            {
                //task_*.dbOfLog加字段
                string connectOfTaskLog = connectionString.Replace("task_", "log_");
                // The log file is found by swapping task_ for log_ in the connection string, and
                // Replace changes every occurrence in it.
                UpgradeHelper.AddColumns(connectOfTaskLog, columns);
            }

            //phoenix_*.db加索引
            string[] commandTexts = new string[] {
                "CREATE INDEX if not exists [ix_pk_localstatus] ON [tblPhoenixKeyword] ([ParentId], [LocalStatus]);"
          };
            // Runs for every kind of database; ApplyToPhoenixDB itself skips task files and
            // account files of other engine types.
            ApplyToPhoenixDB(connectionString, commandTexts);
        }

        private void UpgradeFrom47To48(string connectionString)
        {
            // Result is added to tblBiddingSummary of each task file listed in the task-common
            // database, or of the task file being upgraded.
            var column = new ColumnInfo("tblBiddingSummary", "Result", "int");
            if (IsCommonDb(connectionString))
            {
                var taskList = GetTaskList(CommonDbHelper.TaskCommonDb);

                if (taskList != null && taskList.Any())
                {
                    string connectString;
                    foreach (var taskId in taskList)
                    {
                        if (CommonDbHelper.TryGetTaskConnectionString(taskId, out connectString))
                        {
                            UpgradeHelper.AddColumn(connectString, column);
                        }
                    }
                }
            }
            else if (IsTaskDb(connectionString))
            {
                UpgradeHelper.AddColumn(connectionString, column);
            }
        }

        private void UpgradeFrom48To49(string connectionString)
        {
            // Phoenix campaign tables get DeviceType and Phoenix keyword tables get IsExact, live
            // and _bak alike, and each task's tblTask gets DeviceType with default 1. A Phoenix
            // file upgraded directly gets only its own columns, and a task file only the task
            // column.
            var columnsForPhoenix = new[] { 
                new ColumnInfo("tblPhoenixCampaign", "DeviceType", "int"),
                new ColumnInfo("tblPhoenixCampaign_bak", "DeviceType", "int"),
                new ColumnInfo("tblPhoenixKeyword", "IsExact", "bit"),
                new ColumnInfo("tblPhoenixKeyword_bak", "IsExact", "bit"),
            };

            var columnForTaskDb = new ColumnInfo("tblTask", "DeviceType", "int not null default (1)");

            if (IsCommonDb(connectionString))
            {
                foreach (var phoenixDB in ConnectionStringsCache.GetAll_Phoenix().Values)
                {
                    UpgradeHelper.AddColumns(phoenixDB, columnsForPhoenix);
                }

                var taskList = GetTaskList(CommonDbHelper.TaskCommonDb);

                if (taskList != null && taskList.Any())
                {
                    string connectString;
                    foreach (var taskId in taskList)
                    {
                        if (CommonDbHelper.TryGetTaskConnectionString(taskId, out connectString))
                        {
                            UpgradeHelper.AddColumn(connectString, columnForTaskDb);
                        }
                    }
                }
            }
            else if (IsTaskDb(connectionString))
            {
                UpgradeHelper.AddColumn(connectionString, columnForTaskDb);
            }
            else if (CheckSearchEngineType(connectionString, (int)SearchEngineType.Phoenix))
            {
                UpgradeHelper.AddColumns(connectionString, columnsForPhoenix);
            }
        }

        private void UpgradeFrom49To50(string connectionString)
        {
            // SQLite cannot alter a view, so it is dropped and created again. This definition
            // names the status alias KeywordStatus and leaves out MaxPrice and the keyword local
            // state aliases; the keyword's own columns still come through t1.*.
            var commandTexts = new[]
                {
                    "drop view if exists vwBaseExtendedPhoenixKeyword;",
                    "create view if not exists vwBaseExtendedPhoenixKeyword as select t1.*,t1.Id as PhoenixKeywordId,t2.Id as PhoenixAdGroupId,t3.Id as PhoenixCampaignId,t3.ParentId as PhoenixAccountId,t2.Name as PhoenixAdGroupName,t3.Name as PhoenixCampaignName,t2.LocalState as AdGroupLocalState,t2.LocalStatus as AdGroupLocalStatus,t3.LocalState as CampaignLocalState,t3.LocalStatus as CampaignLocalStatus,t1.Status as KeywordStatus,t2.Status as AdGroupStatus,t3.Status as CampaignStatus,t3.Budget from tblPhoenixKeyword t1 inner join tblPhoenixAdGroup t2 on t1.ParentId=t2.Id inner join tblPhoenixCampaign t3 on t2.ParentId=t3.Id;",

                };

            ApplyToPhoenixDB(connectionString, commandTexts);
        }

        private void UpgradeFrom50To51(string connectionString)
        {
            var commandTexts = new[]
            {
                "drop table if exists tblAccounts;",
                "drop table if exists tblObjectTypeTableMapping;",
            };

            // Both tables are dropped only from the common database, through the passed string,
            // which on this path equals it ignoring case.
            if (IsCommonDb(connectionString))
            {
                SQLiteHelper.ExecuteNonQueries(connectionString, commandTexts);
            }
        }

        private void UpgradeFrom51To53(string connectionString)
        {
            // Adds vwStatusPhoenixAd, giving each ad's local state with its ad group, campaign and
            // account ids, and recreates the keyword view, this time including t2.MaxPrice.
            var commandTexts = new[]
            {
                "drop view if exists vwStatusPhoenixAd;",
                "CREATE VIEW if not exists vwStatusPhoenixAd AS SELECT t1.LocalState,t1.LocalStatus,t1.Id as PhoenixAdId,t2.Id as PhoenixAdGroupId,t3.Id as PhoenixCampaignId,t3.ParentId as PhoenixAccountId from tblPhoenixAd t1 inner join tblPhoenixAdGroup t2 on t1.ParentId=t2.Id inner join tblPhoenixCampaign t3 on t2.ParentId=t3.Id;",
                "drop view if exists vwBaseExtendedPhoenixKeyword;",
                "create view if not exists vwBaseExtendedPhoenixKeyword as select t1.*,t1.Id as PhoenixKeywordId,t2.Id as PhoenixAdGroupId,t3.Id as PhoenixCampaignId,t3.ParentId as PhoenixAccountId,t2.Name as PhoenixAdGroupName,t3.Name as PhoenixCampaignName,t2.LocalState as AdGroupLocalState,t2.LocalStatus as AdGroupLocalStatus,t3.LocalState as CampaignLocalState,t3.LocalStatus as CampaignLocalStatus,t1.Status as KeywordStatus,t2.Status as AdGroupStatus,t2.MaxPrice,t3.Status as CampaignStatus,t3.Budget from tblPhoenixKeyword t1 inner join tblPhoenixAdGroup t2 on t1.ParentId=t2.Id inner join tblPhoenixCampaign t3 on t2.ParentId=t3.Id;",
            };

            ApplyToPhoenixDB(connectionString, commandTexts);
        }

        private void UpgradeFrom53To54(string connectionString)
        {
            // Runs only for the common database and creates a user table in the login database.
            if (!IsTaskDb(connectionString)
                && IsCommonDb(connectionString))
            {
                SQLiteHelper.ExecuteNonQuery(CommonDbHelper.LoginDb, "create table if not exists tblSogouUser(LocalStatus tinyint not null,LocalState tinyint not null,LastUpdateTime integer not null,UserName text not null,Password text not null,Token text not null,Id bigint primary key not null,ParentId bigint not null, Question TEXT, Answer TEXT);");
            }
        }

        private void UpgradeFrom54To55(string connectionString)
        {
            // New task settings for each task file: ReviewInterval with default 3 and
            // IsAchieveIgnored with default 0.
            var columnForTaskDb = new[]{
                new ColumnInfo("tblTask", "ReviewInterval", "int not null default (3);"),
                new ColumnInfo("tblTask", "IsAchieveIgnored", "bit not null default (0);"),
            };

            if (IsCommonDb(connectionString))
            {
                // tblAccountDomains of the task-common database is keyed by account and engine id;
                // the task columns then go into each listed task file.
                SQLiteHelper.ExecuteNonQuery(CommonDbHelper.TaskCommonDb, "create table if not exists tblAccountDomains(AccountId integer not null,SearchEngineId int not null,Domains text not null default (' '),constraint [] primary key (AccountId,SearchEngineId));");

                var taskList = GetTaskList(CommonDbHelper.TaskCommonDb);

                if (taskList != null && taskList.Any())
                {
                    string connectString;
                    foreach (var taskId in taskList)
                    {
                        if (CommonDbHelper.TryGetTaskConnectionString(taskId, out connectString))
                        {
                            UpgradeHelper.AddColumns(connectString, columnForTaskDb);
                        }
                    }
                }
            }
            else if (IsTaskDb(connectionString))
            {
                UpgradeHelper.AddColumns(connectionString, columnForTaskDb);
            }
        }

        private void UpgradeFrom55To56(string connectionString)
        {
            // Common database only: creates tblFenvitorUser in the login database.
            if (!IsTaskDb(connectionString)
                            && IsCommonDb(connectionString))
            {
                SQLiteHelper.ExecuteNonQuery(CommonDbHelper.LoginDb, "create table if not exists tblFenvitorUser(LocalStatus tinyint not null,LocalState tinyint not null,LastUpdateTime integer not null,UserName text not null,Password text not null,ApiKey text not null,Id bigint primary key not null,ParentId bigint not null);");
            }
        }

        private void UpgradeFrom56To57(string connectionString)
        {
            var columns = new[]{
                new ColumnInfo("tblFenvitorAccount", "UserName", "text"),
                new ColumnInfo("tblFenvitorAccount", "Resources", "text")
            };

            // UserName and Resources go into tblFenvitorAccount of Fenvitor account files.
            AddColumns_Fenvitor(connectionString, columns);
        }

        private void UpgradeFrom57To58(string connectionString)
        {
            var columns = new[]{
                                new ColumnInfo("tblFenvitorKeyword", "Quality", "int not null default (0)"),
                                new ColumnInfo("tblFenvitorKeyword_bak", "Quality", "int not null default (0)")
                            };

            // Quality, default 0, goes into the live and _bak keyword tables of Fenvitor files.
            AddColumns_Fenvitor(connectionString, columns);
        }

        private void UpgradeFrom58To59(string connectionString)
        {
            // This step has no kind check: whatever string is passed, the agency table is created
            // in the login database, and "if not exists" makes every call after the first do
            // nothing.
            SQLiteHelper.ExecuteNonQuery(CommonDbHelper.LoginDb, "create table if not exists tblFenvitorAgency (LocalStatus tinyint not null,LocalState tinyint not null,LastUpdateTime integer not null,UserName text not null,Password text not null,ApiKey text not null,Id bigint primary key not null);");
        }

        private void UpgradeFrom59To60(string connectionString)
        {
            // Pause, default 0, is added to the live and _bak keyword, campaign, ad group and ad
            // tables of Fenvitor files.
            var columns = new[]{
                                new ColumnInfo("tblFenvitorKeyword", "Pause", "int not null default (0)"),
                                new ColumnInfo("tblFenvitorKeyword_bak", "Pause", "int not null default (0)"),
                                new ColumnInfo("tblFenvitorCampaign", "Pause", "int not null default (0)"),
                                new ColumnInfo("tblFenvitorCampaign_bak", "Pause", "int not null default (0)"),
                                new ColumnInfo("tblFenvitorAdGroup", "Pause", "int not null default (0)"),
                                new ColumnInfo("tblFenvitorAdGroup_bak", "Pause", "int not null default (0)"),
                                new ColumnInfo("tblFenvitorAd", "Pause", "int not null default (0)"),
                                new ColumnInfo("tblFenvitorAd_bak", "Pause", "int not null default (0)")
                            };

            AddColumns_Fenvitor(connectionString, columns);
        }

        /// <summary>
        /// The sublink ads of Fenvitor accounts (tables and view the local provider reads), their
        /// hospital names (read by the task DAL as the account's main domains), and the
        /// per-task group bidding rows of the task-common database, keyed by account and task, with
        /// the accounts' specified-domains-only flag.
        /// </summary>
        private void UpgradeFrom60To61(string connectionString)
        {
            // Every statement here uses if not exists, so a file that already has a table or view
            // of that name keeps it as it is.
            var fenvitorCommands = new[] {
                "create table if not exists tblFenvitorSublinkAd(LocalStatus tinyint not null,LocalState tinyint not null,LastUpdateTime integer not null,Id bigint primary key not null,ParentId bigint not null,CampaignId bigint not null,Sublink text,SublinkUrl text,Status int not null,Pause int not null default (0));",
                "create table if not exists tblFenvitorSublinkAd_bak(LocalStatus tinyint not null,LocalState tinyint not null,LastUpdateTime integer not null,Id bigint primary key not null,ParentId bigint not null,CampaignId bigint not null,Sublink text,SublinkUrl text,Status int not null,Pause int not null default (0));",
                "create VIEW if not exists vwBaseExtendedFenvitorSublinkAd as select " +
                "t1.*,t1.Id as FenvitorSublinkAdId,t2.Id as FenvitorAdGroupId,t3.Id as FenvitorCampaignId," +
                "t3.ParentId as FenvitorAccountId,t2.Name as FenvitorAdGroupName,t3.Name as FenvitorCampaignName," +
                "t1.Status as SublinkAdStatus,t2.Status as AdGroupStatus,t3.Status as CampaignStatus " +
                "from tblFenvitorSublinkAd t1 inner join tblFenvitorAdGroup t2 on t1.ParentId=t2.Id inner join " +
                "tblFenvitorCampaign t3 on t2.ParentId=t3.Id;",
                "create table if not exists tblHospitalInfo(HospitalName text);"
            };

            if (!IsTaskDb(connectionString))
            {
                if (IsCommonDb(connectionString))
                {
                    // From the common database each cached Fenvitor file gets the statements; the
                    // task-common changes below also run only on this path.
                    foreach (var item in ConnectionStringsCache.GetAll_Fenvitor())
                    {
                        SQLiteHelper.ExecuteNonQueries(item.Value, fenvitorCommands);
                    }

                    var groupBiddingColumns = SQLiteHelper.ReadValues(CommonDbHelper.TaskCommonDb, "pragma table_info(tblGroupBidding)", reader => reader["name"].ToString()).ToList();
                    if (!groupBiddingColumns.Contains("TaskId", StringComparer.OrdinalIgnoreCase))
                    {
                        // The old table is renamed, the new one is created with primary key
                        // (AccountId, TaskId), and rows are copied with TaskId 0 and IsEnabled at
                        // its default 0. The copied rows cannot clash on the new key, because the
                        // old key was AccountId alone.
                        SQLiteHelper.ExecuteNonQueries(CommonDbHelper.TaskCommonDb, new[] {
                            "alter table tblGroupBidding rename to tblGroupBidding_old;",
                            "CREATE TABLE if not exists tblGroupBidding([AccountId] BIGINT NOT NULL,[TaskId] BIGINT NOT NULL,[IsEnabled] NOT NULL DEFAULT (0),[Domains],[MainAccount] TEXT NOT NULL DEFAULT (' '),[ChildAccount] TEXT NOT NULL DEFAULT (' '),[CreatedAt] INTEGER NOT NULL,primary key(AccountId,TaskId));",
                            "insert into tblGroupBidding(AccountId,TaskId,Domains,MainAccount,ChildAccount,CreatedAt) select AccountId,0,Domains,MainAccount,ChildAccount,CreatedAt from tblGroupBidding_old;",
                            "drop table tblGroupBidding_old;"
                        });
                    }
                    // SpecifiedDomainsOnly, default 0, goes into tblAccountDomains of the
                    // task-common database.
                    UpgradeHelper.AddColumn(CommonDbHelper.TaskCommonDb, new ColumnInfo("tblAccountDomains", "SpecifiedDomainsOnly", "bit not null default (0)"));
                }
                else if (GetSearchEngineType(connectionString) == (int)SearchEngineType.Fenvitor)
                {
                    SQLiteHelper.ExecuteNonQueries(connectionString, fenvitorCommands);
                }
            }
        }
        
        /// <summary>
        /// Task files are skipped. From the common database, columns go into every cached Fenvitor
        /// account file; otherwise only into the given file when its folder name marks it as Fenvitor.
        /// </summary>
        private static void AddColumns_Fenvitor(string connectionString, ColumnInfo[] columns)
        {
            if (!IsTaskDb(connectionString))
            {
                if (IsCommonDb(connectionString))
                {
                    foreach (var item in ConnectionStringsCache.GetAll_Fenvitor())
                    {
                        UpgradeHelper.AddColumns(item.Value, columns);
                    }
                }
                else if (GetSearchEngineType(connectionString) == (int)SearchEngineType.Fenvitor)
                {
                    UpgradeHelper.AddColumns(connectionString, columns);
                }
            }
        }
    
        /// <summary>
        /// Same fan-out rule as AddColumns_Fenvitor, for Phoenix files and whole SQL statements.
        /// </summary>
        private static void ApplyToPhoenixDB(string connectionString, string[] commandTexts)//需要执行语句的提取出来
        {
             if (!IsTaskDb(connectionString))
            {
                if (IsCommonDb(connectionString))
                {
                    foreach (var item in ConnectionStringsCache.GetAll_Phoenix().Values)
                    {
                        SQLiteHelper.ExecuteNonQueries(item, commandTexts);
                    }
                }
                else if (CheckSearchEngineType(connectionString, (int)SearchEngineType.Phoenix))
                {
                    SQLiteHelper.ExecuteNonQueries(connectionString, commandTexts);
                }
            }
        }
        
        /// <summary>
        /// Reads every id in tblTask of the given database as a 64-bit integer; it is used on the
        /// auto-position database during the split and on the task-common database in later steps.
        /// </summary>
        private static IEnumerable<long> GetTaskList(string connectionString)
        {
            return SQLiteHelper.ReadValues(connectionString,
                "select id from tblTask",
                reader =>
                {
                    return reader.GetInt64(0);
                });
        }

        /// <summary>
        /// Moves tasks out of the auto-position database: the task-common schema is created first,
        /// then for each task id the shared task and mapping rows are copied, a task and log file
        /// pair is created, and that task's own rows are copied into it. With no tasks, only the
        /// task-common schema is created.
        /// </summary>
        private static void SplitTaskDb()
        {
            var commonTaskList = GetTaskList(CommonDbHelper.AutoPositionDb);

            SQLiteHelper.ExecuteNonQueries(CommonDbHelper.TaskCommonDb, DbConstants.TaskCommonDdl);

            if (commonTaskList != null && commonTaskList.Any())
            {
                foreach (var taskId in commonTaskList)
                {
                    // Copies the whole task and mapping tables on each pass, not only the rows for
                    // this task id.
                    CopyTaskCommonData();
                    // The task file path comes from CommonDbHelper for this id; creating it stamps
                    // it with 43 before its data arrives.
                    var connectionString = CommonDbHelper.GetTaskConnectionString(taskId);
                    CreateTaskDb(connectionString);
                    CopyTaskData(taskId, connectionString);
                }
            }
        }

        /// <summary>
        /// Creates a task file and its log file, which sits in the same tasks folder with log_ in
        /// place of task_, and stamps both with 43. A later CheckForUpgrade on the task file
        /// therefore enters the chain at the 43 step, so the task-file branches from 43To47 onward
        /// still apply.
        /// </summary>
        private static void CreateTaskDb(string connectionString)
        {
            SQLiteHelper.ExecuteNonQueries(connectionString, DbConstants.TaskDdl);

            // Replacing tasks\task_ rather than task_ alone limits the swap to the file name part
            // inside the tasks folder.
            var logConnectionString = connectionString.Replace(Path.Combine("tasks", "task_"), Path.Combine("tasks", "log_"));
            SQLiteHelper.ExecuteNonQueries(logConnectionString, DbConstants.TaskLogDdl);

            SQLiteHelper.SetVersion(connectionString, 43);
            SQLiteHelper.SetVersion(logConnectionString, 43);
        }

        /// <summary>
        /// Attaches the auto-position file as schema t to a connection on the task-common database
        /// and copies each task's Id and CreatedAt and all task-to-account mappings. The inner join
        /// copies only tasks that have a row in tblTaskRun.
        /// </summary>
        private static void CopyTaskCommonData()
        {
            using (var connObject = SQLiteConnectionManager.GetConnection(CommonDbHelper.TaskCommonDb))
            {
                connObject.DoProcedureCall(() =>
                {
                    using (var cmd = connObject.CreateCommand(VeldaBex.Concert.Data.DbOperationMode.Update))
                    {
                        var aucDb = SQLiteHelper.GetDataSource(CommonDbHelper.AutoPositionDb);
                        // Single quotes in the path are doubled so it stays one SQL string
                        // literal.
                        cmd.CommandText = string.Format("attach database '{0}' as t;", aucDb.Replace("'", "''"));
                        cmd.ExecuteNonQuery();

                        cmd.CommandText = "replace into tblTask select Id,CreatedAt from t.tblTask t inner join t.tblTaskRun tr on t.id=tr.TaskId";
                        cmd.ExecuteNonQuery();

                        cmd.CommandText = "replace into tblTaskMapping select TaskId,AccountId,SearchEngineId from t.tblTaskMapping";
                        cmd.ExecuteNonQuery();

                        // Detaching ends the link to the auto-position file on this connection; a
                        // statement that throws before this line skips it.
                        cmd.CommandText = "detach database t;";
                        cmd.ExecuteNonQuery();
                    }
                });
            }
        }

        /// <summary>
        /// Copies one task's rows from the auto-position file into its new task file: the task row,
        /// its config, manual runs, run state, keywords and bidding summaries, all in one
        /// transaction.
        /// </summary>
        private static void CopyTaskData(long taskId, string connectionString)
        {
            using (var connObject = SQLiteConnectionManager.GetConnection(connectionString))
            {
                connObject.DoProcedureCall(() =>
                {
                    using (var cmd = connObject.CreateCommand(VeldaBex.Concert.Data.DbOperationMode.Update))
                    {
                        var auc = SQLiteHelper.GetDataSource(CommonDbHelper.AutoPositionDb);

                        // SQLite does not allow ATTACH inside a transaction, so the attach comes
                        // before BeginTransaction and the detach after the transaction block ends.
                        cmd.CommandText = String.Format("attach database '{0}' as t;", auc.Replace("'", "''"));
                        cmd.ExecuteNonQuery();

                        using (var trans = connObject.BeginTransaction())
                        {
                            cmd.Transaction = trans;

                            cmd.CommandText = "replace into tblTask (Id,Name,Model,Step,SpillModel,TriggerType,AreaId,Epsilon,HandleType,IsLocalBid,MinBid,PromotionDesiredPosition,PromotionMaxBid,TopDesiredPosition,TopMaxBid,RightDesiredPosition,RightMaxBid) select Id,Name,Model,Step,SpillModel,TriggerType,AreaId,Epsilon,HandleType,IsLocalBid,MinBid,PromotionDesiredPosition,PromotionMaxBid,TopDesiredPosition,TopMaxBid,RightDesiredPosition,RightMaxBid from t.tblTask where id=@id";
                            // The @id parameter is added once and bound to taskId; each later
                            // command text reuses it through the same command object.
                            cmd.Parameters.Add(SQLiteHelper.MakeParam("@id"));
                            cmd.Parameters["@id"].Value = taskId;
                            cmd.ExecuteNonQuery();

                            // This copy and the manual-run and bidding-summary copies name no
                            // target columns, so they fill the task file's tables by position.
                            cmd.CommandText = "replace into tblTaskConfig select TaskId,MatchTypeFilter,QualityScoreFilter,NegativeKeywordFilter,IsVirtual,PerformanceFilter from t.tblTaskConfig where TaskId=@id;";
                            cmd.ExecuteNonQuery();

                            cmd.CommandText = "replace into tblManualTaskRun select TaskId,Runtime from t.tblManualTaskRun where TaskId=@id;";
                            cmd.ExecuteNonQuery();

                            cmd.CommandText = "replace into tblTaskRun (TaskId,LastUpdatedAt,LastRunBegin,LastRunEnd,NextRunAt,AutoRunTime,TimesToRun,TimesAlreadyRun,TaskStatus,RunStatus) select TaskId,LastUpdatedAt,LastRunBegin,LastRunEnd,NextRunAt,AutoRunTime,TimesToRun,TimesAlreadyRun,TaskStatus,RunStatus from t.tblTaskRun where TaskId=@id;";
                            cmd.ExecuteNonQuery();

                            cmd.CommandText = "replace into tblKeyword (TaskId,AccountId,CampaignId,AdGroupId,KeywordId,KeywordName,VirtualId,CurrentBid,OriginalBid,PositionType,CurrentPosition,OriginalPosition,QualityScore,MatchType,Domain,CompetitorDomain,HistoricalBest,Status,ErrorCode,ErrorMessage,SuggestedBid,DesiredOriginalPosition,LastUpdateTime,MinBid,PromotionDesiredPosition,PromotionMaxBid,TopDesiredPosition,TopMaxBid,RightDesiredPosition,RightMaxBid) select TaskId,AccountId,CampaignId,AdGroupId,KeywordId,KeywordName,VirtualId,CurrentBid,OriginalBid,PositionType,CurrentPosition,OriginalPosition,QualityScore,MatchType,Domain,CompetitorDomain,HistoricalBest,Status,ErrorCode,ErrorMessage,SuggestedBid,DesiredOriginalPosition,LastUpdateTime,MinBid,PromotionDesiredPosition,PromotionMaxBid,TopDesiredPosition,TopMaxBid,RightDesiredPosition,RightMaxBid from t.tblKeyword where TaskId=@id;";
                            cmd.ExecuteNonQuery();

                            cmd.CommandText = "replace into tblBiddingSummary select TaskId,StartTime,EndTime,KeywordsCount,SucceededCount,FailedCount,OriginalBid,CurrentBid,AscendBid,DescendBid,ChangedBid,Count_PositionAscend,Count_PositionDescend,Count_PositionUnchanged,Count_BidAscend,Count_BidDescend,Count_BidUnchanged,ElapsedTime,AverageTime,CreatedAt from t.tblBiddingSummary where TaskId=@id;";
                            cmd.ExecuteNonQuery();

                            // Commit comes only after all six copies; an exception before it
                            // leaves the transaction uncommitted when the using block disposes it.
                            trans.Commit();
                        }

                        cmd.CommandText = "detach database t;";
                        cmd.ExecuteNonQuery();
                    }
                });
            }
        }

        /// <summary>
        /// Folder-number test used for the Phoenix checks; a file not inside a numeric folder
        /// yields -1 here.
        /// </summary>
        private static bool CheckSearchEngineType(string connectionString, int targetType)
        {
            var type = GetSearchEngineType(connectionString);
            return type == targetType;
        }

        #endregion
    }
}
