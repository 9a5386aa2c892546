/*
 * Defines the schema of a per-task SQLite database at version 63 and the steps that bring older
 * databases up to it. Create runs CREATE TABLE and CREATE INDEX statements, all guarded by "if not
 * exists", for task settings, task config, run schedule, manual runs, keywords and bidding
 * summaries. Upgrade reads the stored user_version and falls through a chain of cases from that
 * version onward, adding the columns introduced at each step through UpgradeHelper.AddColumn. The
 * constructor stores the connection string and target version in fields inherited from
 * DbUpgraderBase.
 */
using VeldaBex.Concert.Data;
using VeldaBex.Concert.SQLiteManager;
namespace VeldaBex.Concert.DbUpgradeManager
{
    public sealed class TaskDbUpgrader : DbUpgraderBase
    {
        /// <summary>
        /// The last Upgrade case, 62, leaves the version at 63, so a new upgrade step needs a new
        /// case and a matching bump here.
        /// </summary>
        private const int __VERSION__ = 63;

        /// <summary>
        /// The last four columns are the ones Upgrade adds to tblTask at versions 48, 54 and 56. A
        /// new database gets them here and an older one gets them through AddColumn, so both places
        /// must change together.
        /// </summary>
        private const string __CREATE_TABLE_TASK__ =
                    "CREATE TABLE if not exists tblTask(" +
                        "Id INTEGER NOT NULL primary key," +
                        "Name TEXT NOT NULL," +
                        "Model INT NOT NULL," +
                        "Step INT NOT NULL," +
                        "SpillModel INT NOT NULL," +
                        "TriggerType INT NOT NULL," +
                        "AreaId INT NOT NULL," +
                        "Epsilon decimal not null default 0, " +
                        "HandleType int not null default 0, " +
                        "IsLocalBid bit not null default 0, " +
                        "MinBid float not null default (0), " +
                        "PromotionDesiredPosition INT NOT NULL DEFAULT 0, " +
                        "PromotionMaxBid float NOT NULL DEFAULT 0, " +
                        "TopDesiredPosition INT NOT NULL DEFAULT 0, " +
                        "TopMaxBid float NOT NULL DEFAULT 0, " +
                        "RightDesiredPosition INT NOT NULL DEFAULT 0, " +
                        "RightMaxBid float NOT NULL DEFAULT 0," +
                        "DeviceType int not null default (1)," +
                        "ReviewInterval int not null default (3)," +
                        "IsAchieveIgnored bit not null default (0)," +
                        "IsOtherDeviceShowed bit" +
                    ");";
        private const string __CREATE_INDEX_AREAID__ =
                    "CREATE INDEX if not exists IX_AreaId ON tblTask (" +
                        "AreaId ASC" +
                    ");";
        /// <summary>
        /// One row per task, since TaskId is the primary key; the last three columns match those
        /// Upgrade adds at version 59.
        /// </summary>
        private const string __CREATE_TABLE_TASKCONFIG__ =
                    "CREATE TABLE if not exists tblTaskConfig (" +
                        "TaskId INTEGER NOT NULL PRIMARY KEY," +
                        "MatchTypeFilter TEXT NOT NULL DEFAULT (' ')," +
                        "QualityScoreFilter TEXT NOT NULL DEFAULT (' ')," +
                        "NegativeKeywordFilter TEXT NOT NULL DEFAULT (' ')," +
                        "IsVirtual bit NOT NULL DEFAULT 0, " +
                        "PerformanceFilter text NOT NULL DEFAULT (' ')," +
                        "IsNKFilterEnabled bit not null default (1)," +
                        "IsNKShowed bit," +
                        "IsNKRankShowed bit" +
                    ");";
        /// <summary>
        /// One run-schedule row per task; the time columns are stored as INTEGER values.
        /// </summary>
        private const string __CREATE_TABLE_TASKRUN__ =
                    "CREATE TABLE if not exists tblTaskRun (" +
                        "TaskId INTEGER NOT NULL PRIMARY KEY," +
                        "LastUpdatedAt INTEGER NOT NULL," +
                        "LastRunBegin INTEGER NOT NULL," +
                        "LastRunEnd INTEGER NOT NULL," +
                        "NextRunAt INTEGER NOT NULL," +
                        "AutoRunTime TEXT NOT NULL DEFAULT (' ')," +
                        "TimesToRun INT NOT NULL DEFAULT 0," +
                        "TimesAlreadyRun INT NOT NULL DEFAULT 0," +
                        "TaskStatus INT NOT NULL," +
                        "RunStatus INT NOT NULL" +
                    ");";
        private const string __CREATE_INDEX_NEXTRUNAT__ =
                    "CREATE INDEX if not exists IX_NextRunAt ON tblTaskRun (" +
                        "NextRunAt ASC" +
                    ");";
        private const string __CRETE_INDEX_RUNSTATUS__ =
                    "CREATE INDEX if not exists IX_RunStatus ON tblTaskRun (" +
                        "RunStatus ASC" +
                    ");";
        private const string __CREATE_TABLE_MANUALTASKRUN__ =
                    "CREATE TABLE if not exists tblManualTaskRun (" +
                        "TaskId INTEGER NOT NULL PRIMARY KEY," +
                        "RunTime INTEGER NOT NULL DEFAULT 0" +
                    ");";
        /// <summary>
        /// The composite primary key (TaskId, KeywordId) lets a keyword id appear under several
        /// tasks but only once per task. The columns from MPositionType to
        /// AdvertisementDistribution match those Upgrade adds at versions 56, 59, 60 and 62.
        /// </summary>
        private const string __CREATE_TABLE_KEYWORD__ =
                    "CREATE TABLE if not exists tblKeyword (" +
                        "TaskId INTEGER NOT NULL," +
                        "AccountId INTEGER NOT NULL," +
                        "CampaignId INTEGER NOT NULL," +
                        "AdGroupId INTEGER NOT NULL," +
                        "KeywordId INTEGER NOT NULL," +
                        "KeywordName TEXT NOT NULL," +
                        "VirtualId INTEGER NOT NULL DEFAULT 0," +
                        "CurrentBid float NOT NULL DEFAULT 0," +
                        "OriginalBid float NOT NULL DEFAULT 0," +
                        "PositionType INT NOT NULL DEFAULT (-1)," +
                        "CurrentPosition INT," +
                        "OriginalPosition INT," +
                        "QualityScore INT NOT NULL DEFAULT 0," +
                        "MatchType INT NOT NULL," +
                        "Domain TEXT NOT NULL DEFAULT (' ')," +
                        "CompetitorDomain TEXT NOT NULL DEFAULT (' ')," +
                        "HistoricalBest INT NOT NULL DEFAULT 0," +
                        "Status INT NOT NULL," +                        
                        "ErrorCode INT NOT NULL DEFAULT 0," +
                        "ErrorMessage TEXT, " +
                        "SuggestedBid float, " +
                        "DesiredOriginalPosition int, " +
                        "LastUpdateTime integer, " +
                        "MinBid float not null default (0)," +
                        "PromotionDesiredPosition INT NOT NULL DEFAULT 0, " +
                        "PromotionMaxBid float NOT NULL DEFAULT 0, " +
                        "TopDesiredPosition INT NOT NULL DEFAULT 0, " +
                        "TopMaxBid float NOT NULL DEFAULT 0, " +
                        "RightDesiredPosition INT NOT NULL DEFAULT 0, " +
                        "RightMaxBid float NOT NULL DEFAULT 0," +
                        "MPositionType int not null default (-1)," +
                        "MOriginalPosition int," +
                        "MCurrentPosition int," +
                        "ReplaceKeyword text," +
                        "PcOriginalPositionType int,"+
                        "AdvertisementDistribution int," +
                        "CONSTRAINT sqlite_autoindex_tblKeyword_1 PRIMARY KEY (TaskId,KeywordId)" +
                    ");";
        /// <summary>
        /// The primary key begins with TaskId, so lookups by KeywordId alone rely on this separate
        /// index.
        /// </summary>
        private const string __CREATE_INDEX_KEYWORD_KID__ =
                    "CREATE INDEX if not exists IX_keyword_kid ON tblKeyword (" +
                        "KeywordId ASC" +
                    ");";
        private const string __CREATE_INDEX_KEYWORD_STATUS__ =
                    "CREATE INDEX if not exists IX_Keyword_Status ON tblKeyword (" +
                        "[Status] ASC" +
                    ");";
        /// <summary>
        /// This table has no primary key, so a task can have any number of summary rows.
        /// </summary>
        private const string __CREATE_TABLE_BIDDINGSUMMARY__ =
                    "CREATE TABLE if not exists tblBiddingSummary (" +
                        "TaskId INTEGER NOT NULL," +
                        "StartTime INTEGER NOT NULL," +
                        "EndTime INTEGER," +
                        "KeywordsCount INT NOT NULL," +
                        "SucceededCount INT NOT NULL," +
                        "FailedCount INT NOT NULL," +
                        "OriginalBid float NOT NULL," +
                        "CurrentBid float NOT NULL," +
                        "AscendBid float NOT NULL," +
                        "DescendBid float NOT NULL," +
                        "ChangedBid float NOT NULL," +
                        "Count_PositionAscend INT NOT NULL," +
                        "Count_PositionDescend INT NOT NULL," +
                        "Count_PositionUnchanged INT NOT NULL," +
                        "Count_BidAscend INT NOT NULL," +
                        "Count_BidDescend INT NOT NULL," +
                        "Count_BidUnchanged INT NOT NULL," +
                        "ElapsedTime INTEGER NOT NULL," +
                        "AverageTime INTEGER NOT NULL," +
                        "CreatedAt INTEGER NOT NULL," +
                        "Result int" +
                    ");";

        public TaskDbUpgrader(string connectionString)
        {
            this._connectionString = connectionString;
            this._newVersion       = TaskDbUpgrader.__VERSION__;
        }

        /// <summary>
        /// Each table is created before its indexes because CREATE INDEX needs the table to exist.
        /// On an existing database, "if not exists" leaves existing tables as they are, so missing
        /// columns there come only from Upgrade.
        /// </summary>
        protected override void Create(IDbCommandProxy command)
        {
            command.CommandText = TaskDbUpgrader.__CREATE_TABLE_TASK__;
            command.ExecuteNonQuery();
            command.CommandText = TaskDbUpgrader.__CREATE_INDEX_AREAID__;
            command.ExecuteNonQuery();

            command.CommandText = TaskDbUpgrader.__CREATE_TABLE_TASKCONFIG__;
            command.ExecuteNonQuery();

            command.CommandText = TaskDbUpgrader.__CREATE_TABLE_TASKRUN__;
            command.ExecuteNonQuery();
            command.CommandText = TaskDbUpgrader.__CREATE_INDEX_NEXTRUNAT__;
            command.ExecuteNonQuery();
            command.CommandText = TaskDbUpgrader.__CRETE_INDEX_RUNSTATUS__;
            command.ExecuteNonQuery();

            command.CommandText = TaskDbUpgrader.__CREATE_TABLE_MANUALTASKRUN__;
            command.ExecuteNonQuery();

            command.CommandText = TaskDbUpgrader.__CREATE_TABLE_KEYWORD__;
            command.ExecuteNonQuery();
            command.CommandText = TaskDbUpgrader.__CREATE_INDEX_KEYWORD_KID__;
            command.ExecuteNonQuery();
            command.CommandText = TaskDbUpgrader.__CREATE_INDEX_KEYWORD_STATUS__;
            command.ExecuteNonQuery();

            command.CommandText = TaskDbUpgrader.__CREATE_TABLE_BIDDINGSUMMARY__;
            command.ExecuteNonQuery();
        }

        protected override void Upgrade(int oldVersion, IDbCommandProxy command)
        {
            if (_newVersion == 62)
            {
                UpgradeHelper.SetVersion(command, 41);
            }

            oldVersion = UpgradeHelper.GetVersion(command);
            
            // Each case does its own step and then jumps with goto to the next version, so
            // entering at version v runs every step from v through 62. For example, a stored 59
            // adds four columns, then PcOriginalPositionType at 60, skips 61, and adds
            // AdvertisementDistribution at 62, ending at 63.
            switch(oldVersion)
            {
                // No case exists for 42, 44 to 46 or 52, so 41 and 43 jump straight to 47, and 51
                // jumps to 53.
                case 41:
                    oldVersion = 43;
                    goto case 43;
                case 43:
                    oldVersion = 47;
                    goto case 47;
                case 47:
                    // Cases that only increment mark versions with no change to this database's
                    // schema.
                    oldVersion++;
                    goto case 48;
                case 48:
                    // AddColumn skips columns that already exist, so running a step again on a
                    // database that already has the column is harmless.
                    UpgradeHelper.AddColumn(command,new ColumnInfo("tblTask","DeviceType","int not null default (1)"));
                    oldVersion++;
                    goto case 49;
                case 49:
                    oldVersion++;
                    goto case 50;
                case 50:
                    oldVersion++;
                    goto case 51;
                case 51:
                    oldVersion = 53;
                    goto case 53;
                case 53:
                    oldVersion++;
                    goto case 54;
                case 54:
                    UpgradeHelper.AddColumn(command, new ColumnInfo("tblTask", "ReviewInterval", "int not null default (3);"));
                    UpgradeHelper.AddColumn(command, new ColumnInfo("tblTask", "IsAchieveIgnored", "bit not null default (0);"));
                    oldVersion++;
                    goto case 55;
                case 55:
                    oldVersion++;
                    goto case 56;
                case 56:
                    // Version 56 adds a tblTask flag and three M-prefixed position columns on
                    // tblKeyword.
                    UpgradeHelper.AddColumn(command, new ColumnInfo("tblTask", "IsOtherDeviceShowed", "bit"));
                    UpgradeHelper.AddColumn(command, new ColumnInfo("tblKeyword", "MPositionType", "int not null default (-1)"));
                    UpgradeHelper.AddColumn(command, new ColumnInfo("tblKeyword", "MOriginalPosition", "int"));
                    UpgradeHelper.AddColumn(command, new ColumnInfo("tblKeyword", "MCurrentPosition", "int"));
                    oldVersion++;
                    goto case 57;
                case 57:
                    oldVersion++;
                    goto case 58;
                case 58:
                    oldVersion++;
                    goto case 59;
                case 59:
                    // Version 59 adds three tblTaskConfig flags and the ReplaceKeyword column on
                    // tblKeyword.
                    UpgradeHelper.AddColumn(command, new ColumnInfo("tblTaskConfig", "IsNKFilterEnabled", "bit not null default (1)"));
                    UpgradeHelper.AddColumn(command, new ColumnInfo("tblTaskConfig", "IsNKShowed", "bit"));
                    UpgradeHelper.AddColumn(command, new ColumnInfo("tblTaskConfig", "IsNKRankShowed", "bit"));
                    UpgradeHelper.AddColumn(command, new ColumnInfo("tblKeyword", "ReplaceKeyword", "text"));
                    oldVersion++;
                    goto case 60;
                case 60:
                    UpgradeHelper.AddColumn(command, new ColumnInfo("tblKeyword", "PcOriginalPositionType", "int"));
                    oldVersion++;
                    goto case 61;
                case 61:
                    oldVersion++;
                    goto case 62;
                case 62:
                    // After this step the local oldVersion is 63, equal to __VERSION__; this
                    // method does not write it back to the database.
                    UpgradeHelper.AddColumn(command, new ColumnInfo("tblKeyword", "AdvertisementDistribution", "int"));
                    oldVersion++;
                    break;
                // Versions below 41, the unlisted ones such as 42, and 63 or higher reach this
                // case, and nothing changes.
                default:
                    break;
             }
            
        }
    }
}
