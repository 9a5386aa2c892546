using System;
using System.Globalization;
using System.IO;
using System.Linq;
using VeldaBex.Concert.AutoPosition.Business;
using VeldaBex.Concert.AutoPosition.Database;
using VeldaBex.Concert.AutoPosition.Management;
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
                Assert.Equal("花店任务|4|2.75|1.5|0.3|1|4001,4002|2", store.Scenario.CreateAndReadBack());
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

        [Fact]
        public void RenamedTaskWithEditedSettingsAndNegativeKeywordsReadsBack()
        {
            using (var store = new TaskStoreDomain())
            {
                Assert.Equal("新竞价|玫瑰专场|3|12.5|0.8|5|Optimal|Mobile|True|免费,批发|True|True|False|Mobile",
                    store.Scenario.EditTaskAndReadBack());
            }
        }

        [Fact]
        public void EditedKeywordsOfATaskReadBackAsTheGridLoadsThem()
        {
            using (var store = new TaskStoreDomain())
            {
                Assert.Equal("4001|2|1|3|2|9.5|0.6|1.7", store.Scenario.EditKeywordsAndReadBack());
            }
        }

        [Fact]
        public void TaskLoadedByTheTreeKeepsItsKeywordsWhenSaved()
        {
            using (var store = new TaskStoreDomain())
            {
                Assert.Equal("4001,4002|4001,4002", store.Scenario.ReloadAndSaveTask());
            }
        }

        [Fact]
        public void TaskSavedByTheTreeKeepsTheCentsOfItsTopLimit()
        {
            using (var store = new TaskStoreDomain())
            {
                Assert.Equal("2.75", store.Scenario.SaveTopLimitAndReadBack());
            }
        }

        [Fact]
        public void RunSummaryReadsBackInTheLogSummary()
        {
            using (var store = new TaskStoreDomain())
            {
                Assert.Equal("3|2", store.Scenario.SaveRunSummaryAndReadBack());
            }
        }

        [Fact]
        public void TaskWithOnlyAManualRunInItsDatabaseReadsAsNone()
        {
            using (var store = new TaskStoreDomain())
            {
                Assert.Equal("True", store.Scenario.ReadTaskWithoutItsRow());
            }
        }

        [Fact]
        public void DownloadedKeywordKeepsItsStatusApartFromItsPause()
        {
            using (var store = new TaskStoreDomain())
            {
                Assert.Equal("False|41", store.Scenario.LoadKeywordWithStatus());
            }
        }

        [Fact]
        public void GroupBiddingAndDomainsOfAnAccountReadBack()
        {
            using (var store = new TaskStoreDomain())
            {
                Assert.Equal("True,flowers.example/gifts.example,demo_agency,demo_flowers|True|flowers.example/花店|True",
                    store.Scenario.SaveAccountSettingsAndReadBack());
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

        public T Create<T>()
        {
            return (T)domain.CreateInstanceAndUnwrap(typeof(T).Assembly.FullName, typeof(T).FullName);
        }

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

    public sealed partial class TaskStoreScenario : MarshalByRefObject
    {
        private const long AccountId = 1001;

        /// <summary>
        /// The main window's UpgradeDB, which creates the common and task-common databases, then
        /// a downloaded account's database (db\7\fenvitor_id.db) for each account used.
        /// </summary>
        internal static void UpgradeDB()
        {
            new DbUpgrader(61).CheckForUpgrade(CommonDbHelper.CommonDb);
            new TaskDbUpgrader().UpgradeTaskDbs();
            var accountFolder = Path.Combine(CommonDbHelper.DbRootFolder, ((int)SearchEngineType.Fenvitor).ToString());
            Directory.CreateDirectory(accountFolder);
            foreach (var accountId in new[] { AccountId, 1002 })
            {
                var connectionString = SQLiteHelper.BuildConnectionString(Path.Combine(accountFolder, "fenvitor_" + accountId + ".db"));
                new DbUpgrader(61).CheckForUpgrade(connectionString);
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
                string.Join(",", keywordIds),
                task.Keywords.Count(k => k.Area == new AutoPositionAreas(4).DisplayName));
        }

        /// <summary>
        /// A task created without a name, then the window's edits: a new name, the ribbon's
        /// targets, bids, region, spill model, device and local bidding, and the negative keyword
        /// dialog; read back by id and by account.
        /// </summary>
        public string EditTaskAndReadBack()
        {
            UpgradeDB();
            var business = AutoPositionBusiness.Default;
            var task = business.CreateDefaultTask("", AccountId, new long[0]);
            string created = business.GetTaskById(task.ID).Name;
            business.UpdateTaskSingleProperty(task.ID, "Name", "玫瑰专场");
            business.UpdateTaskSingleProperty(task.ID, "TopDesiredPosition", 3);
            business.UpdateTaskSingleProperty(task.ID, "PromotionMaxBid", 12.5m);
            business.UpdateTaskSingleProperty(task.ID, "MinBid", 0.8m);
            business.UpdateTaskSingleProperty(task.ID, "AreaId", 5);
            business.UpdateTaskSingleProperty(task.ID, "SpillModel", SpillModel.Optimal);
            business.UpdateTaskSingleProperty(task.ID, "DeviceType", (int)BidDevice.Mobile);
            business.UpdateTaskSingleProperty(task.ID, "IsLocalBid", true);
            business.UpdateTaskNegativeKeywords(task.ID, new[] { "免费", "批发" }, true, true, false);

            var read = business.GetTaskById(task.ID);
            return string.Join("|", created, read.Name, read.BaseEntity.TopDesiredPosition,
                read.BaseEntity.PromotionMaxBid.ToString(CultureInfo.InvariantCulture),
                read.BaseEntity.MinBid.ToString(CultureInfo.InvariantCulture),
                read.BaseEntity.AreaId, read.SpillModel, read.BidDevice, read.IsLocalBid,
                string.Join(",", read.NegativeKeywords), read.IsNegativeKeywordFilterEnabled,
                read.IsNegativeKeywordShowed, read.IsNegativeKeywordRankShowed,
                business.GetAllTasksByLocal(AccountId).Single().BidDevice);
        }

        /// <summary>
        /// A default task holding two keywords of the account's downloaded campaign.
        /// </summary>
        internal static AutoPositionTask TaskWithDownloadedKeywords()
        {
            UpgradeDB();
            var account = ConnectionStringsCache.Get_Fenvitor(AccountId);
            SQLiteHelper.ExecuteNonQuery(account, "insert into tblFenvitorCampaign(LocalStatus,LocalState,LastUpdateTime,Id,ParentId,Status,Name) values(0,0,0,?,?,0,?)", 2001L, AccountId, "鲜花-全国");
            SQLiteHelper.ExecuteNonQuery(account, "insert into tblFenvitorAdGroup(LocalStatus,LocalState,LastUpdateTime,Id,ParentId,Status,Name) values(0,0,0,?,?,0,?)", 3001L, 2001L, "速递");
            var keywords = new[] { Keyword(4001, "鲜花速递", 1.5m), Keyword(4002, "玫瑰花", 1.2m) };
            foreach (var keyword in keywords)
            {
                SQLiteHelper.ExecuteNonQuery(account, "insert into tblFenvitorKeyword(LocalStatus,LocalState,LastUpdateTime,Id,ParentId,CampaignId,Status,Keyword,MatchType,Price) values(0,0,0,?,?,?,0,?,1,?)",
                    keyword.KeywordId, 3001L, 2001L, keyword.KeywordName, keyword.CurrentBid);
            }
            var task = AutoPositionBusiness.Default.CreateDefaultTask("一", AccountId, new long[0]);
            AutoPositionBusiness.Default.AddKeywords(task, keywords);
            return task;
        }

        /// <summary>
        /// The task tree loads an account's tasks through the task manager, which takes their
        /// keywords from the account's objects, and saves the task it leaves for another.
        /// </summary>
        public string ReloadAndSaveTask()
        {
            var task = TaskWithDownloadedKeywords();
            var loaded = AutoPositionTaskManager.Instance.GetAllTasks(AccountId).Single();
            AutoPositionTaskManager.Instance.Save(task.ID);
            return string.Join("|", string.Join(",", loaded.Keywords.Select(k => k.KeywordId).OrderBy(i => i)),
                string.Join(",", new FenvitorAutoPositionDal().GetKeywords(AccountId, task.ID).OrderBy(i => i)));
        }

        /// <summary>
        /// The ribbon's top limit with cents on a task the tree has loaded, then saved as the tree
        /// saves the task it leaves.
        /// </summary>
        public string SaveTopLimitAndReadBack()
        {
            var task = TaskWithDownloadedKeywords();
            var loaded = AutoPositionTaskManager.Instance.GetAllTasks(AccountId).Single();
            loaded.BaseEntity.TopMaxBid = 2.75m;
            AutoPositionTaskManager.Instance.Save(task.ID);
            return AutoPositionBusiness.Default.GetTaskById(task.ID).BaseEntity.TopMaxBid.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// A finished run's summary, built as the task manager builds it (one column per
        /// BidStatusDetails name), stored and read back as the log summary preview reads it.
        /// </summary>
        public string SaveRunSummaryAndReadBack()
        {
            UpgradeDB();
            var business = AutoPositionBusiness.Default;
            var task = business.CreateDefaultTask("一", AccountId, new long[0]);
            var summary = new System.Data.DataTable();
            foreach (string name in Enum.GetNames(typeof(BidStatusDetails)))
            {
                summary.Columns.Add(name);
            }
            var row = summary.NewRow();
            foreach (System.Data.DataColumn column in summary.Columns)
            {
                row[column] = 0;
            }
            row["Total"] = 3;
            row["Finished"] = 2;
            row["StartTime"] = "2026-12-01T10:00:00";
            row["EndTime"] = "2026-12-01T10:05:00";
            summary.Rows.Add(row);

            business.SaveBiddingSummary(task.ID, summary);

            var read = business.GetHistorySummary(task.ID, 10).Rows[0];
            return string.Join("|", read[BidStatusDetails.ActiveKeywordCount.ToString()], read[BidStatusDetails.TotalManualKeywordCount.ToString()]);
        }

        /// <summary>
        /// The keyword grid's edits of a task: one keyword removed, the other's PC and mobile
        /// positions, its own bid limits and its uploaded bid; read back as the grid loads them.
        /// </summary>
        public string EditKeywordsAndReadBack()
        {
            var business = AutoPositionBusiness.Default;
            var task = TaskWithDownloadedKeywords();

            business.DeleteKeywords(task.ID, new long[] { 4002 });
            business.UpdateKeywordsPcCurrentPosition(task.ID, new[] { new CurrentPositionLite { KeywordId = 4001, CurrentPosition = 2, PositionType = 1 } }, true);
            business.UpdateKeywordsMobileCurrentPosition(task.ID, new[] { new CurrentPositionLite { KeywordId = 4001, CurrentPosition = 3, PositionType = 2 } }, true);
            var loaded = business.GetKeywordsByTaskId(AccountId, task.ID).ToList();
            loaded[0].TopMaxBid = 9.5m;
            loaded[0].MinBid = 0.6m;
            business.UpdateKeywordsAutoBidSetting(task.ID, loaded);
            loaded[0].NewBid = 1.7m;
            business.UpdateKeywordPrice(loaded);

            var read = business.GetKeywordsByTaskId(AccountId, task.ID).Single();
            return string.Join("|", read.KeywordId, read.PcCurrentPosition, read.PcPositionType,
                read.MoblieCurrentPosition, read.MobliePositionType,
                read.TopMaxBid.ToString(CultureInfo.InvariantCulture), read.MinBid.ToString(CultureInfo.InvariantCulture),
                read.CurrentBid.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// An account's group bidding for a task saved, read back and deleted; the account's own
        /// domains saved as the only ones to match and read back.
        /// </summary>
        public string SaveAccountSettingsAndReadBack()
        {
            UpgradeDB();
            var business = AutoPositionBusiness.Default;
            business.SaveGroupBidding(AccountId, 7, new AutoPositionGroup
            {
                IsEnable = true,
                GroupDomain = new[] { "flowers.example", "gifts.example" },
                MainAccount = "demo_agency",
                ChildAccount = "demo_flowers"
            });
            var group = business.GetGroupBidding(AccountId, 7);
            string saved = string.Join(",", group.IsEnable, string.Join("/", group.GroupDomain), group.MainAccount, group.ChildAccount);
            business.DeleteGroupBidding(AccountId, 7);
            business.SaveDomains(AccountId, new[] { "flowers.example", "花店" }, true);
            bool specifiedOnly = false;
            var domains = business.GetDomains(AccountId, ref specifiedOnly);
            return string.Join("|", saved, business.GetGroupBidding(AccountId, 7) == null, string.Join("/", domains), specifiedOnly);
        }

        /// <summary>
        /// A task run by hand, whose row is then gone from its own database; read by id.
        /// </summary>
        public string ReadTaskWithoutItsRow()
        {
            UpgradeDB();
            var business = AutoPositionBusiness.Default;
            var task = business.CreateDefaultTask("一", AccountId, new long[0]);
            business.UpdateManualRunTime(task.ID);
            string taskDb;
            CommonDbHelper.TryGetTaskConnectionString(task.ID, out taskDb);
            SQLiteHelper.ExecuteNonQuery(taskDb, "delete from tblTask");

            return (business.GetTaskById(task.ID) == null).ToString();
        }

        /// <summary>
        /// A downloaded keyword with a platform status and no pause, as the task's account tree
        /// loads it when its ad group is ticked.
        /// </summary>
        public string LoadKeywordWithStatus()
        {
            TaskWithDownloadedKeywords();
            SQLiteHelper.ExecuteNonQuery(ConnectionStringsCache.Get_Fenvitor(AccountId), "update tblFenvitorKeyword set Status=41");
            var keyword = AutoPositionBusiness.Default.GetAfsKeywords(AccountId, new[] { 3001L }, SEMObjectDetailType.FenvitorAdGroup).First();
            return keyword.Pause + "|" + keyword.KeywordStatus;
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
