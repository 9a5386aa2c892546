using System;
using System.Data.SQLite;
using System.Globalization;
using System.IO;
using System.Linq;
using VeldaBex.Concert.Data;
using VeldaBex.Concert.SQLiteManager;
using Xunit;

namespace VeldaBex.Tests.Data
{
    /// <summary>
    /// The local SQLite databases. Everything runs in an application domain of its own: its
    /// configuration names the common, login and auto-position databases in a fresh "db" folder,
    /// as the program's configuration file does, and its assemblies are loaded from the output
    /// folder, beside the native SQLite library.
    /// </summary>
    public class LocalDatabaseTests
    {
        [Fact]
        public void UpgradeDB_CreatesTheCommonAndTaskDatabasesFromNothing()
        {
            using (var db = new DbDomain())
            {
                db.Scenario.UpgradeDB();

                Assert.Equal(60L, db.Scenario.Scalar("CommonDB", "pragma user_version"));
                Assert.Equal(1L, db.Scenario.Scalar("CommonDB", "select count(*) from sqlite_master where name='tblConversions'"));
                Assert.Equal(1L, db.Scenario.Scalar("TaskCommonDB", "select count(*) from sqlite_master where name='tblTask'"));

                // A task listed in the task-common database gets its own task and log files.
                db.Scenario.AddTask(7);
                db.Scenario.UpgradeDB();
                Assert.Equal(2L, db.Scenario.Scalar("Task7", "pragma user_version"));
                Assert.True(db.Scenario.TaskLogExists(7));
            }
        }

        [Fact]
        public void UpgradeDB_AddsTheNewColumnsToAnOlderDatabase()
        {
            const string QuestionAndAnswer = "select count(*) from pragma_table_info('tblPhoenixUser') where name in ('Question','Answer')";
            using (var db = new DbDomain())
            {
                db.Scenario.CreateCommonDbAt(1);
                Assert.Equal(0L, db.Scenario.Scalar("LoginDB", QuestionAndAnswer));

                db.Scenario.UpgradeDB();

                Assert.Equal(60L, db.Scenario.Scalar("CommonDB", "pragma user_version"));
                Assert.Equal(2L, db.Scenario.Scalar("LoginDB", QuestionAndAnswer));
            }
        }

        [Fact]
        public void SQLiteHelper_ParametersRoundTripRows()
        {
            using (var db = new DbDomain())
            {
                Assert.Equal(new[] { "1|flowers|1.5", "2|o'brien; drop table tblKeyword|null", "count=1" }, db.Scenario.RoundTrip());
            }
        }

        [Fact]
        public void DoFunctionCall_RenewsAClosedConnectionAndRetries()
        {
            using (var db = new DbDomain())
            {
                Assert.Equal("42|2", db.Scenario.RetryOnClosedConnection());
            }
        }

        [Fact]
        public void GetEmptyDateRange_StartsEachGapTheDayAfterTheDataBeforeIt()
        {
            DateTime today = DateTime.Today;
            DateTime earliest = today.AddMonths(-1);
            if ((today - earliest).Days == 31)
            {
                earliest = earliest.AddDays(1);
            }
            using (var db = new DbDomain())
            {
                // Data from 20 to 15 days back and from 10 days back to yesterday.
                var ranges = db.Scenario.EmptyDateRanges(new[] { -20, -19, -18, -17, -16, -15, -10, -9, -8, -7, -6, -5, -4, -3, -2, -1 }, 1);

                Assert.Equal(new[]
                {
                    earliest.ToString("yyyy-MM-dd") + "|" + today.AddDays(-21).ToString("yyyy-MM-dd"),
                    today.AddDays(-14).ToString("yyyy-MM-dd") + "|" + today.AddDays(-11).ToString("yyyy-MM-dd"),
                }, ranges);
            }
        }

        [Fact]
        public void GetConnection_ReportsABusyDatabase()
        {
            using (var db = new DbDomain())
            {
                Assert.Equal("Busy|True", db.Scenario.OpenWhileLocked());
            }
        }
    }

    public sealed class DbDomain : IDisposable
    {
        private readonly string root;
        private readonly AppDomain domain;

        public DbDomain()
        {
            root = Path.Combine(Path.GetTempPath(), "localdb-" + Guid.NewGuid().ToString("N"));
            string dbFolder = Path.Combine(root, "db");
            Directory.CreateDirectory(dbFolder);
            string configFile = Path.Combine(root, "test.config");
            File.WriteAllText(configFile, string.Format(ConfigTemplate,
                Path.Combine(dbFolder, "Common.db"), Path.Combine(dbFolder, "Login.db"), Path.Combine(dbFolder, "AutoPosition.db")));
            var setup = new AppDomainSetup
            {
                ApplicationBase = AppDomain.CurrentDomain.BaseDirectory,
                ConfigurationFile = configFile
            };
            domain = AppDomain.CreateDomain(Path.GetFileName(root), null, setup);
            Scenario = (DbScenario)domain.CreateInstanceAndUnwrap(typeof(DbScenario).Assembly.FullName, typeof(DbScenario).FullName);
            Scenario.Folder = root;
        }

        public DbScenario Scenario { get; private set; }

        public void Dispose()
        {
            AppDomain.Unload(domain);
            try
            {
                Directory.Delete(root, true);
            }
            catch (IOException)
            {
            }
        }

        private const string ConfigTemplate = @"<?xml version=""1.0"" encoding=""utf-8""?>
<configuration>
  <connectionStrings>
    <add name=""CommonDB"" connectionString=""Data Source={0};Version=3"" />
    <add name=""LoginDB"" connectionString=""Data Source={1};Version=3"" />
    <add name=""AutoPositionDB"" connectionString=""Data Source={2};Version=3"" />
  </connectionStrings>
</configuration>";
    }

    public sealed class DbScenario : MarshalByRefObject
    {
        public string Folder { get; set; }

        /// <summary>
        /// The main window's UpgradeDB: the common database to version 60, then every task's
        /// database.
        /// </summary>
        public void UpgradeDB()
        {
            new DbUpgrader(60).CheckForUpgrade(CommonDbHelper.CommonDb);
            new TaskDbUpgrader().UpgradeTaskDbs();
        }

        /// <summary>
        /// A common and login database as an older release left them.
        /// </summary>
        public void CreateCommonDbAt(int version)
        {
            new DbUpgrader(version).CheckForUpgrade(CommonDbHelper.CommonDb);
        }

        public void AddTask(long taskId)
        {
            SQLiteHelper.ExecuteNonQuery(CommonDbHelper.TaskCommonDb, "insert into tblTask (Id, CreatedAt) values (?, strftime('%s','now'))", taskId);
        }

        public bool TaskLogExists(long taskId)
        {
            return File.Exists(Path.Combine(CommonDbHelper.TaskFolder, "log_" + taskId));
        }

        public object Scalar(string database, string sql)
        {
            string cs;
            switch (database)
            {
                case "CommonDB": cs = CommonDbHelper.CommonDb; break;
                case "LoginDB": cs = CommonDbHelper.LoginDb; break;
                case "TaskCommonDB": cs = CommonDbHelper.TaskCommonDb; break;
                default: cs = CommonDbHelper.GetTaskConnectionString(long.Parse(database.Substring(4))); break;
            }
            return SQLiteHelper.ExecuteScalar(cs, sql, false);
        }

        public string[] RoundTrip()
        {
            string cs = SQLiteHelper.BuildConnectionString(Path.Combine(Folder, "helper.db"));
            SQLiteHelper.ExecuteNonQueries(cs, new[] { "create table tblKeyword (KeywordId bigint primary key, Word text, MaxBid double)" });
            SQLiteHelper.ExecuteNonQuery(cs, "insert into tblKeyword values (?,?,?)", 1L, "flowers", 1.5);

            SQLiteHelper.ExecuteTransaction(cs, (long id, string word, IDbCommandProxy command) =>
            {
                command.CommandText = "insert into tblKeyword (KeywordId, Word, MaxBid) values (@Id, @Word, @MaxBid)";
                var pId = SQLiteHelper.MakeParam("@Id");
                var pWord = SQLiteHelper.MakeParam("@Word");
                var pMaxBid = SQLiteHelper.MakeParam("@MaxBid");
                command.Parameters.Add(pId);
                command.Parameters.Add(pWord);
                command.Parameters.Add(pMaxBid);
                pId.Value = id;
                pWord.Value = word;
                pMaxBid.Value = DBNull.Value;
                command.ExecuteNonQuery();
            }, 2L, "o'brien; drop table tblKeyword");

            var rows = SQLiteHelper.ReadValues(cs, "select KeywordId, Word, MaxBid from tblKeyword where KeywordId >= ? order by KeywordId",
                r => r.GetInt64(0) + "|" + r.GetString(1) + "|" + (r.IsDBNull(2) ? "null" : r.GetDouble(2).ToString(CultureInfo.InvariantCulture)), 1L);
            object count = SQLiteHelper.ExecuteScalar(cs, "select count(*) from tblKeyword where Word = ?", false, "flowers");
            return rows.Concat(new[] { "count=" + count }).ToArray();
        }

        /// <summary>
        /// The empty ranges of the window for data on the given days (offsets from today), as
        /// "first day|last day".
        /// </summary>
        public string[] EmptyDateRanges(int[] daysWithData, int months)
        {
            return CuteHelper.GetEmptyDateRange(daysWithData.Select(d => DateTime.Today.AddDays(d)), months)
                .Select(r => r.Key.ToString("yyyy-MM-dd") + "|" + r.Value.ToString("yyyy-MM-dd")).ToArray();
        }

        public string RetryOnClosedConnection()
        {
            string cs = SQLiteHelper.BuildConnectionString(Path.Combine(Folder, "retry.db"));
            int calls = 0;
            object value;
            using (DbConnectionWrapper<SQLiteConnection> connection = SQLiteConnectionManager.GetConnection(cs))
            {
                connection.Connection.Close();
                value = connection.DoFunctionCall(() =>
                {
                    calls++;
                    using (var command = connection.CreateCommand(DbOperationMode.Read))
                    {
                        command.CommandText = "select 42";
                        return command.ExecuteScalar();
                    }
                });
            }
            return value + "|" + calls;
        }

        /// <summary>
        /// Another connection holds the database file exclusively while SQLiteConnectionManager
        /// opens it.
        /// </summary>
        public string OpenWhileLocked()
        {
            string file = Path.Combine(Folder, "busy.db");
            using (var holder = new SQLiteConnection(SQLiteHelper.BuildConnectionString(file)))
            {
                holder.Open();
                using (var command = holder.CreateCommand())
                {
                    command.CommandText = "create table t (v int); pragma locking_mode=exclusive; begin exclusive; insert into t values (1);";
                    command.ExecuteNonQuery();
                }
                try
                {
                    SQLiteConnectionManager.GetConnection(SQLiteHelper.BuildConnectionString(file) + ";Default Timeout=1;Journal Mode=Wal").Dispose();
                    return "opened";
                }
                catch (ApplicationException ex)
                {
                    var inner = (SQLiteException)ex.InnerException;
                    return inner.ResultCode + "|" + ex.Message.Contains("concurrent writes");
                }
            }
        }
    }
}
