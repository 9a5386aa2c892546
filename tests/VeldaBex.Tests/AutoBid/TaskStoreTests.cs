using System;
using System.Globalization;
using System.IO;
using System.Linq;
using VeldaBex.Concert.AutoPosition.Business;
using VeldaBex.Concert.AutoPosition.Database;
using VeldaBex.Concert.AutoPosition.Model;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.SQLiteManager;
using Xunit;

namespace VeldaBex.Tests.AutoBid
{
    /// <summary>
    /// Bid tasks kept in the task databases, as the main window creates and reloads them through
    /// AutoPositionBusiness. Each test runs in an application domain of its own whose
    /// configuration puts the databases in a fresh folder, created by the program's upgraders.
    /// </summary>
    public class TaskStoreTests
    {
        [Fact]
        public void CreatedTaskWithSettingsAndKeywordsReadsBackFromItsDatabase()
        {
            using (var store = new TaskStoreDomain())
            {
                Assert.Equal("花店任务|4|2.75|1.5|0.3|1|4001,4002", store.Scenario.CreateAndReadBack());
            }
        }

        [Fact]
        public void DeletedTasksOfAnAccountAreGoneFromTheTaskList()
        {
            using (var store = new TaskStoreDomain())
            {
                Assert.Equal("2|0|1", store.Scenario.DeleteAccountTasks());
            }
        }
    }

    public sealed class TaskStoreDomain : IDisposable
    {
        private readonly string root;
        private readonly AppDomain domain;

        public TaskStoreDomain()
        {
            root = Path.Combine(Path.GetTempPath(), "taskstore-" + Guid.NewGuid().ToString("N"));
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
            Scenario = (TaskStoreScenario)domain.CreateInstanceAndUnwrap(typeof(TaskStoreScenario).Assembly.FullName, typeof(TaskStoreScenario).FullName);
        }

        public TaskStoreScenario Scenario { get; private set; }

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

    public sealed class TaskStoreScenario : MarshalByRefObject
    {
        private const long AccountId = 1001;

        /// <summary>
        /// The main window's UpgradeDB, which creates the common and task-common databases, then
        /// a downloaded account's database (db\7\fenvitor_id.db) for each account used.
        /// </summary>
        private static void UpgradeDB()
        {
            new DbUpgrader(60).CheckForUpgrade(CommonDbHelper.CommonDb);
            new TaskDbUpgrader().UpgradeTaskDbs();
            var accountFolder = Path.Combine(CommonDbHelper.DbRootFolder, ((int)SearchEngineType.Fenvitor).ToString());
            Directory.CreateDirectory(accountFolder);
            foreach (var accountId in new[] { AccountId, 1002 })
            {
                var connectionString = SQLiteHelper.BuildConnectionString(Path.Combine(accountFolder, "fenvitor_" + accountId + ".db"));
                new DbUpgrader(60).CheckForUpgrade(connectionString);
                ConnectionStringsCache.Add_Fenvitor(accountId, connectionString);
            }
        }

        private static AutoPositionKeyword Keyword(long id, string name, decimal bid)
        {
            return new AutoPositionKeyword
            {
                KeywordId = id,
                KeywordName = name,
                AccountId = AccountId,
                AccountName = "demo_flowers",
                CampaignId = 2001,
                CampaignName = "鲜花-全国",
                AdGroupId = 3001,
                AdGroupName = "速递",
                Area = "北京",
                CurrentBid = bid,
                OriginalBid = bid,
                NewBid = bid,
                Status = AutoPositionStatus.Runing
            };
        }

        /// <summary>
        /// A task with its own targets and limits, then two keywords added to it; the task is
        /// read back by id and by account, the keywords from its database.
        /// </summary>
        public string CreateAndReadBack()
        {
            UpgradeDB();
            var business = AutoPositionBusiness.Default;
            var task = new AutoPositionTask
            {
                Name = "花店任务",
                AccountId = AccountId,
                CreateTime = DateTime.Now,
                LastRun = DateTime.Now,
                RunStatus = TaskRunStatus.Ready,
                TaskStatus = TaskStatus.Running,
                Epsilon = 0.3m,
                BaseEntity = new AutoPositionAreaPrice
                {
                    AreaId = 4,
                    SearchEngineId = 4,
                    TopDesiredPosition = 2,
                    TopMaxBid = 2.75m,
                    MinBid = 1.5m
                }
            };
            task.ID = business.CreateTask(task, new long[0]);
            business.AddKeywords(task, new[] { Keyword(4001, "鲜花速递", 1.5m), Keyword(4002, "玫瑰花", 1.2m) });

            var read = business.GetTaskById(task.ID);
            var keywordIds = new FenvitorAutoPositionDal().GetKeywords(AccountId, task.ID).OrderBy(i => i);
            return string.Join("|", read.Name, read.BaseEntity.AreaId,
                read.BaseEntity.TopMaxBid.ToString(CultureInfo.InvariantCulture),
                read.BaseEntity.MinBid.ToString(CultureInfo.InvariantCulture),
                read.Epsilon.ToString(CultureInfo.InvariantCulture),
                business.GetAllTasksByLocal(AccountId).Count(),
                string.Join(",", keywordIds));
        }

        /// <summary>
        /// The account list's removal of an account: its tasks' keywords, then its tasks, go;
        /// another account's task stays.
        /// </summary>
        public string DeleteAccountTasks()
        {
            UpgradeDB();
            var business = AutoPositionBusiness.Default;
            var first = business.CreateDefaultTask("一", AccountId, new long[0]);
            business.CreateDefaultTask("二", AccountId, new long[0]);
            business.CreateDefaultTask("他", 1002, new long[0]);
            business.AddKeywords(first, new[] { Keyword(4001, "鲜花速递", 1.5m) });
            int before = business.GetDeleteRunTask(AccountId).Count();

            business.DeleteTaskKeywords(AccountId);
            business.DeleteTasks(AccountId);

            return string.Join("|", before, business.GetAllTasksByLocal(AccountId).Count(), business.GetAllTasksByLocal(1002).Count());
        }
    }
}
