/*
 * Defines the schema of a per-task log database at version 62, made of the single tblLog table.
 * Create builds that table. Upgrade falls through a chain of version cases. Only the step from 43
 * changes the schema, adding CrawlStart and CrawlEnd; every later case only counts the version up.
 */
using VeldaBex.Concert.Data;
using VeldaBex.Concert.SQLiteManager;

namespace VeldaBex.Concert.DbUpgradeManager
{
    public sealed class TaskLogDbUpgrader : DbUpgraderBase
    {
        /// <summary>
        /// The last Upgrade case, 61, leaves the version at 62, matching this value.
        /// </summary>
        private const int __VERSION__ = 62;

        /// <summary>
        /// There is no primary key, so a task and keyword pair can have any number of log rows.
        /// CrawlStart and CrawlEnd here are the columns Upgrade adds at version 43.
        /// </summary>
        private const string __CREATE_TABLE_LOG__ =
                    "CREATE TABLE if not exists tblLog (" +
                        "TaskId INTEGER NOT NULL," +
                        "SearchEngineId INT NOT NULL," +
                        "KeywordId INTEGER NOT NULL," +
                        "Status INT NOT NULL DEFAULT 0," +
                        "CurrentBid float," +
                        "NewBid float," +
                        "CurrentPositionCode INT," +
                        "PositionGoalCode INT," +
                        "CreatedAt INTEGER NOT NULL," +
                        "CrawlStart integer," +
                        "CrawlEnd integer" +
                    ");";

        public TaskLogDbUpgrader(string connectionString)
        {
            this._connectionString = connectionString;
            this._newVersion = TaskLogDbUpgrader.__VERSION__;
        }

        protected override void Create(IDbCommandProxy command)
        {
            command.CommandText = TaskLogDbUpgrader.__CREATE_TABLE_LOG__;
            command.ExecuteNonQuery();
        }

        /// <summary>
        /// Unlike TaskDbUpgrader, this method switches on the oldVersion it is given rather than
        /// re-reading user_version. Entering at 50 walks 51, 53 and on to 62 with no schema change.
        /// A value below 43, 44 to 46, 52, or 62 and above reaches default, and nothing changes.
        /// </summary>
        protected override void Upgrade(int oldVersion, IDbCommandProxy command)
        {
            switch(oldVersion)
            {
                case 43:
                    UpgradeHelper.AddColumn(command, new ColumnInfo("tblLog", "CrawlStart", "integer"));
                    UpgradeHelper.AddColumn(command, new ColumnInfo("tblLog", "CrawlEnd", "integer"));
                    oldVersion = 47;
                    goto case 47;
                case 47:
                    oldVersion++;
                    goto case 48;
                case 48:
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
                    oldVersion++;
                    goto case 55;
                case 55:
                    oldVersion++;
                    goto case 56;
                case 56:
                    oldVersion++;
                    goto case 57;
                case 57:
                    oldVersion++;
                    goto case 58;
                case 58:
                    oldVersion++;
                    goto case 59;
                case 59:
                    oldVersion++;
                    goto case 60;
                case 60:
                    oldVersion++;
                    goto case 61;
                case 61:
                    oldVersion++;
                    break;
                default:
                    break;  
            }
        }
    }
}
