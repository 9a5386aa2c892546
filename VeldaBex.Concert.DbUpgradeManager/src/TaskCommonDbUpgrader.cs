/*
 * Defines the schema of the shared TaskCommon database and its target version for DbUpgraderBase.
 * A new file gets all tables and the delete trigger in one Create pass. An older file only has its
 * version raised, since Upgrade makes no changes.
 */
using System.Linq;
using VeldaBex.Concert.Data;

namespace VeldaBex.Concert.DbUpgradeManager
{
    public sealed class TaskCommonDbUpgrader : DbUpgraderBase
    {
        /// <summary>
        /// A new database is stamped straight to 65 by Create. One at any lower nonzero version is
        /// stamped to 65 with its schema unchanged.
        /// </summary>
        private const int __VERSION__ = 65;

        /// <summary>
        /// Each script uses IF NOT EXISTS, so Create succeeds even when some of these objects are
        /// already present.
        /// </summary>
        private const string __CREATE_TABLE_TASK__ =
@"CREATE TABLE IF NOT EXISTS tblTask (Id INTEGER NOT NULL PRIMARY KEY autoincrement,CreatedAt INTEGER NOT NULL);";

        private const string __CREATE_TABLE_TASKMAPPING__ =
@"CREATE TABLE if not exists tblTaskMapping (TaskId INTEGER NOT NULL,AccountId INTEGER NOT NULL,SearchEngineId int NOT NULL,CONSTRAINT [] PRIMARY KEY (TaskId ASC, AccountId ASC, SearchEngineId ASC));";

        /// <summary>
        /// Deleting a task row also removes its tblTaskMapping rows. That keeps the ids which
        /// DeleteRedundantTaskFile reads from tblTask the only task references left.
        /// </summary>
        private const string __CREATE_TRIGGER_TASKDELETED__ =
@"CREATE TRIGGER if not exists TaskDeleted AFTER DELETE ON tblTask BEGIN delete from tblTaskMapping where TaskId=old.Id;END;";

        /// <summary>
        /// Domains has no declared type, so SQLite stores whatever value type is inserted;
        /// MainAccount and ChildAccount default to a single space.
        /// </summary>
        private const string __CREATE_TABLE_GROUPBIDDING__ =
@"CREATE TABLE if not exists tblGroupBidding([AccountId] BIGINT NOT NULL,[TaskId] BIGINT NOT NULL,[IsEnabled] NOT NULL DEFAULT (0),[Domains],[MainAccount] TEXT NOT NULL DEFAULT (' '),[ChildAccount] TEXT NOT NULL DEFAULT (' '),[CreatedAt] INTEGER NOT NULL,primary key(AccountId,TaskId));";

        private const string __CREATE_TABLE_ACCOUNTDOMAINS__ =
@"create table if not exists tblAccountDomains(AccountId integer not null,SearchEngineId int not null,Domains text not null default (' '),SpecifiedDomainsOnly bit not null default(0),constraint [] primary key (AccountId,SearchEngineId));";

        private const string __CREATE_TABLE_MONITOR__ =
@"create table if not exists tblMonitor (AccountId bigint,Id bigint,Name text,KeywordIds text);";

        public TaskCommonDbUpgrader(string connectionString)
        {
            this._connectionString = connectionString;
            this._newVersion = __VERSION__;
        }

        protected override void Create(VeldaBex.Concert.Data.IDbCommandProxy command)
        {
            command.CommandText = __CREATE_TABLE_TASK__;
            command.ExecuteNonQuery();
            command.CommandText = __CREATE_TRIGGER_TASKDELETED__;
            command.ExecuteNonQuery();
            command.CommandText = __CREATE_TABLE_TASKMAPPING__;
            command.ExecuteNonQuery();
            command.CommandText = __CREATE_TABLE_GROUPBIDDING__;
            command.ExecuteNonQuery();
            command.CommandText = __CREATE_TABLE_ACCOUNTDOMAINS__;
            command.ExecuteNonQuery();
            command.CommandText = __CREATE_TABLE_MONITOR__;
            command.ExecuteNonQuery();  
        }

        protected override void Upgrade(int oldVersion, VeldaBex.Concert.Data.IDbCommandProxy command)
        {

        }
    }
}
