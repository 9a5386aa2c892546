using System;
using System.IO;
using System.Linq;
using VeldaBex.Concert.Connector.Providers;
using VeldaBex.Concert.Phoenix.Connector.LocalProvider;
using VeldaBex.Concert.Phoenix.Connector.LocalProvider.ObjectIdsUpdater;
using VeldaBex.Concert.Phoenix.PhoenixManagementObjects;
using VeldaBex.Concert.SEMObjectManagement;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.SQLiteManager;
using VeldaBex.Hosting.DateRange;
using Xunit;

namespace VeldaBex.Tests.LocalProvider
{
    /// <summary>
    /// The local Phoenix provider (VeldaBex.Concert.Phoenix.Connector.LocalProvider) on a local database only, no Phoenix server. The test runs in an application domain of its own whose
    /// configuration puts the databases in a fresh "db" folder.
    /// </summary>
    public class PhoenixLocalProviderTests
    {
        /// <summary>
        /// An account added locally takes a campaign, which is stored in the account's database;
        /// a copy pasted under the same account gets a name no campaign has yet.
        /// </summary>
        [Fact]
        public void CampaignWrittenThroughTheProviderIsStoredAndCopiedUnderANewName()
        {
            using (var domain = new PhoenixProviderDomain())
            {
                Assert.Equal("鲜花-全国|鲜花-全国(1)", domain.Scenario.CreateAndCopyCampaign());
            }
        }

        /// <summary>
        /// A campaign stored through the provider is read back from the account's database as a
        /// Phoenix campaign, through the formatter registered under its Phoenix type.
        /// </summary>
        [Fact]
        public void StoredCampaignIsReadBackAsPhoenixCampaign()
        {
            using (var domain = new PhoenixProviderDomain())
            {
                Assert.Equal("PhoenixCampaign|鲜花-全国", domain.Scenario.CreateAndReadCampaign());
            }
        }

        /// <summary>
        /// Reverting an ad group renamed after its download restores the downloaded name and
        /// returns the ad group read back from its table.
        /// </summary>
        [Fact]
        public void RevertedAdGroupIsReadBackWithItsDownloadedName()
        {
            using (var domain = new PhoenixProviderDomain())
            {
                Assert.Equal("鲜花-玫瑰|鲜花-玫瑰", domain.Scenario.RenameAndRevertAdGroup());
            }
        }

        /// <summary>
        /// The account report over several accounts runs on each account's database and joins
        /// the rows of all of them into one reader.
        /// </summary>
        [Fact]
        public void AccountReportJoinsTheRowsOfEveryAccount()
        {
            using (var domain = new PhoenixProviderDomain())
            {
                Assert.Equal("2|50,70", domain.Scenario.DailyAccountReport());
            }
        }

        /// <summary>
        /// Each row of the account report over several accounts carries the id of the account
        /// whose database it came from.
        /// </summary>
        [Fact]
        public void AccountReportRowsCarryTheirOwnAccountId()
        {
            using (var domain = new PhoenixProviderDomain())
            {
                Assert.Equal("2|8001,8002", domain.Scenario.DailyAccountReport("Id"));
            }
        }

        /// <summary>
        /// In the summary account report a day with two conversion steps counts its performance
        /// once.
        /// </summary>
        [Fact]
        public void SummaryAccountReportCountsADayWithSeveralConversionStepsOnce()
        {
            using (var domain = new PhoenixProviderDomain())
            {
                Assert.Equal("50|3|4", domain.Scenario.SummaryAccountReportWithConversions());
            }
        }
        /// <summary>
        /// A user and an account stored through the provider are read back as Phoenix objects
        /// with their fields.
        /// </summary>
        [Fact]
        public void StoredUserAndAccountAreReadBackAsPhoenixObjects()
        {
            using (var domain = new PhoenixProviderDomain())
            {
                Assert.Equal("demo_flowers|flowers-123|7301|7301|250", domain.Scenario.CreateAndReadUserAndAccount());
            }
        }

        /// <summary>
        /// After a campaign upload the platform's id replaces the local id of the campaign, in
        /// its row, in its ad group's parent id and on the object.
        /// </summary>
        [Fact]
        public void CampaignIdUpdaterMovesTheCampaignAndItsAdGroupToTheNewId()
        {
            using (var domain = new PhoenixProviderDomain())
            {
                Assert.Equal("9000401|1|9000401|0", domain.Scenario.ReplaceCampaignId(9000401));
            }
        }

        /// <summary>
        /// Validation errors stored for a campaign and its ad group are both read back when the
        /// objects are asked for together.
        /// </summary>
        [Fact]
        public void StoredValidationErrorsAreReadBackForObjectsOfSeveralTypes()
        {
            using (var domain = new PhoenixProviderDomain())
            {
                Assert.Equal("PhoenixAdGroup|组名重复,PhoenixCampaign|计划名重复", domain.Scenario.StoreAndReadValidationErrors());
            }
        }
    }

    public sealed class PhoenixProviderDomain : IDisposable
    {
        private readonly string root;
        private readonly AppDomain domain;

        public PhoenixProviderDomain()
        {
            root = Path.Combine(Path.GetTempPath(), "phoenixprovider-" + Guid.NewGuid().ToString("N"));
            string dbFolder = Path.Combine(root, "db");
            Directory.CreateDirectory(dbFolder);
            string configFile = Path.Combine(root, "test.config");
            File.WriteAllText(configFile, string.Format(ConfigTemplate, Path.Combine(dbFolder, "Common.db"), Path.Combine(dbFolder, "Login.db"), Path.Combine(dbFolder, "AutoPosition.db")));
            var setup = new AppDomainSetup
            {
                ApplicationBase = AppDomain.CurrentDomain.BaseDirectory,
                ConfigurationFile = configFile
            };
            domain = AppDomain.CreateDomain(Path.GetFileName(root), null, setup);
            Scenario = (PhoenixProviderScenario)domain.CreateInstanceAndUnwrap(typeof(PhoenixProviderScenario).Assembly.FullName, typeof(PhoenixProviderScenario).FullName);
        }

        public PhoenixProviderScenario Scenario { get; private set; }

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
  <configSections>
    <section name=""semObjectFormatters"" type=""VeldaBex.Concert.SEMObjects.SEMObjectFormatterSection, VeldaBex.Concert.SEMObjects"" />
  </configSections>
  <connectionStrings>
    <add name=""CommonDB"" connectionString=""Data Source={0};Version=3"" />
    <add name=""LoginDB"" connectionString=""Data Source={1};Version=3"" />
    <add name=""AutoPositionDB"" connectionString=""Data Source={2};Version=3"" />
  </connectionStrings>
  <semObjectFormatters>
    <add type=""VeldaBex.Concert.Phoenix.PhoenixManagementObjects.PhoenixUserDataReaderFormatter, VeldaBex.Concert.Phoenix.PhoenixManagementObjects"" />
    <add type=""VeldaBex.Concert.Phoenix.PhoenixManagementObjects.PhoenixAccountDataReaderFormatter, VeldaBex.Concert.Phoenix.PhoenixManagementObjects"" />
    <add type=""VeldaBex.Concert.Phoenix.PhoenixManagementObjects.PhoenixCampaignDataReaderFormatter, VeldaBex.Concert.Phoenix.PhoenixManagementObjects"" />
    <add type=""VeldaBex.Concert.Phoenix.PhoenixManagementObjects.PhoenixAdGroupDataReaderFormatter, VeldaBex.Concert.Phoenix.PhoenixManagementObjects"" />
    <add type=""VeldaBex.Concert.Phoenix.PhoenixManagementObjects.PhoenixOrderItemDataReaderFormatter, VeldaBex.Concert.Phoenix.PhoenixManagementObjects"" />
    <add type=""VeldaBex.Concert.Phoenix.PhoenixManagementObjects.PhoenixAdDataReaderFormatter, VeldaBex.Concert.Phoenix.PhoenixManagementObjects"" />
  </semObjectFormatters>
</configuration>";
    }

    public sealed class PhoenixProviderScenario : MarshalByRefObject
    {
        /// <summary>
        /// Answers "name stored in the database|name of the pasted copy".
        /// </summary>
        public string CreateAndCopyCampaign()
        {
            new DbUpgrader(60).CheckForUpgrade(CommonDbHelper.CommonDb);
            var user = new PhoenixUser(7001);
            var account = new PhoenixAccount(8001) { ParentUser = user };
            var provider = new SEMObjectsProvider();
            provider.CreateAccounts(user, new SEMAccountBase[] { account }).ToList();

            var campaign = new PhoenixCampaign { Name = "鲜花-全国", Pause = false };
            long id = provider.CreateCampaigns(account.ID, new SEMCampaignBase[] { campaign }).Single();

            var copy = provider.PasteObjects(account.ID, account, new SEMObjectBase[] { campaign }, false).Single();
            string cs = ConnectionStringsCache.Get_Phoenix(account.ID);
            object stored = SQLiteHelper.ExecuteScalar(cs, "select Name from tblPhoenixCampaign where Id=?", false, id);
            return stored + "|" + copy.Name;
        }

        /// <summary>
        /// Answers "detail type|name" of the campaign read back by its id.
        /// </summary>
        public string CreateAndReadCampaign()
        {
            new DbUpgrader(60).CheckForUpgrade(CommonDbHelper.CommonDb);
            var account = new PhoenixAccount(8101) { ParentUser = new PhoenixUser(7101) };
            var provider = new SEMObjectsProvider();
            provider.CreateAccounts(account.ParentUser, new SEMAccountBase[] { account }).ToList();
            long id = provider.CreateCampaigns(account.ID, new SEMCampaignBase[] { new PhoenixCampaign { Name = "鲜花-全国", Pause = false } }).Single();

            var read = provider.GetCampaigns(account.ID, new[] { id }, SEMObjectType.CampaignList, null).Single();
            return read.ObjectDetailType + "|" + read.Name;
        }

        /// <summary>
        /// An ad group stored as downloaded (its backup row written), then renamed locally and
        /// reverted; answers "name returned by the revert|name stored".
        /// </summary>
        public string RenameAndRevertAdGroup()
        {
            new DbUpgrader(60).CheckForUpgrade(CommonDbHelper.CommonDb);
            var account = new PhoenixAccount(8201) { ParentUser = new PhoenixUser(7201) };
            var provider = new SEMObjectsProvider();
            provider.CreateAccounts(account.ParentUser, new SEMAccountBase[] { account }).ToList();
            long campaignId = provider.CreateCampaigns(account.ID, new SEMCampaignBase[] { new PhoenixCampaign { Name = "鲜花-全国", Pause = false } }).Single();
            long id = provider.CreateAdGroups(account.ID, campaignId, new SEMAdGroupBase[] { new PhoenixAdGroup { Name = "鲜花-玫瑰", Pause = false } }).Single();
            string cs = ConnectionStringsCache.Get_Phoenix(account.ID);
            SQLiteHelper.ExecuteNonQuery(cs, "update tblPhoenixAdGroup set LocalStatus=0, LocalState=0; replace into tblPhoenixAdGroup_bak select * from tblPhoenixAdGroup");

            provider.UpdateObjectSingleProperty(account.ID, SEMObjectDetailType.PhoenixAdGroup, new[] { id }, "Name", "鲜花-月季");
            var reverted = provider.RevertObjects(account.ID, SEMObjectDetailType.PhoenixAdGroupWithStats, new[] { id }, false).Single();
            return reverted.Name + "|" + SQLiteHelper.ExecuteScalar(cs, "select Name from tblPhoenixAdGroup where Id=?", false, id);
        }

        /// <summary>
        /// Answers "user name|password|account id|account's user|budget" as read back.
        /// </summary>
        public string CreateAndReadUserAndAccount()
        {
            new DbUpgrader(60).CheckForUpgrade(CommonDbHelper.CommonDb);
            var provider = new SEMObjectsProvider();
            var user = new PhoenixUser(7301) { UserName = "demo_flowers", Password = "flowers-123", Token = "t" };
            provider.CreateUser(user);
            provider.CreateAccounts(user, new SEMAccountBase[] { new PhoenixAccount(user) { Budget = 250 } }).ToList();

            var readUser = (PhoenixUser)provider.GetUsers(new[] { 7301L }).Single();
            var readAccount = (PhoenixAccount)provider.GetAccounts(7301L).Single();
            return readUser.UserName + "|" + readUser.Password + "|" + readAccount.ID + "|" + readAccount.ParentID + "|" + readAccount.Budget;
        }

        /// <summary>
        /// A local campaign with an ad group, given a new id as the upload does; answers
        /// "campaign id|rows with the new id|ad group's parent id|rows left with the old id".
        /// </summary>
        public string ReplaceCampaignId(long newId)
        {
            new DbUpgrader(60).CheckForUpgrade(CommonDbHelper.CommonDb);
            var account = new PhoenixAccount(8401) { ParentUser = new PhoenixUser(7401) };
            var provider = new SEMObjectsProvider();
            provider.CreateAccounts(account.ParentUser, new SEMAccountBase[] { account }).ToList();
            var campaign = new PhoenixCampaign { Name = "鲜花-全国", Pause = false };
            long oldId = provider.CreateCampaigns(account.ID, new SEMCampaignBase[] { campaign }).Single();
            long adGroupId = provider.CreateAdGroups(account.ID, oldId, new SEMAdGroupBase[] { new PhoenixAdGroup { Name = "鲜花-玫瑰", Pause = false } }).Single();

            new PhoenixCampaignIdUpdater().Update(account.ID, new SEMObjectBase[] { campaign }, new[] { newId });

            string cs = ConnectionStringsCache.Get_Phoenix(account.ID);
            return campaign.ID + "|" + SQLiteHelper.ExecuteScalar(cs, "select count(*) from tblPhoenixCampaign where Id=?", false, newId)
                + "|" + SQLiteHelper.ExecuteScalar(cs, "select ParentId from tblPhoenixAdGroup where Id=?", false, adGroupId)
                + "|" + SQLiteHelper.ExecuteScalar(cs, "select count(*) from tblPhoenixCampaign where Id=?", false, oldId);
        }

        /// <summary>
        /// A campaign and its ad group, each with a stored validation error; answers the errors
        /// read back for both, as "detail type|message".
        /// </summary>
        public string StoreAndReadValidationErrors()
        {
            new DbUpgrader(60).CheckForUpgrade(CommonDbHelper.CommonDb);
            var account = new PhoenixAccount(8501) { ParentUser = new PhoenixUser(7501) };
            var provider = new SEMObjectsProvider();
            provider.CreateAccounts(account.ParentUser, new SEMAccountBase[] { account }).ToList();
            var campaign = new PhoenixCampaign { Name = "鲜花-全国", Pause = false };
            provider.CreateCampaigns(account.ID, new SEMCampaignBase[] { campaign }).Single();
            var adGroup = new PhoenixAdGroup { Name = "鲜花-玫瑰", Pause = false };
            provider.CreateAdGroups(account.ID, campaign.ID, new SEMAdGroupBase[] { adGroup }).Single();

            var errors = new System.Collections.Generic.Dictionary<SEMObjectBase, System.Collections.Generic.IEnumerable<SEMObjectValidationResult>>
            {
                { campaign, new SEMObjectValidationResult[] { new SEMObjectValidationError(campaign, "Name", "计划名重复") } },
                { adGroup, new SEMObjectValidationResult[] { new SEMObjectValidationError(adGroup, "Name", "组名重复") } },
            };
            SEMObjectValidationResultManager.Default.SetValidationResult(account.ID, errors);

            var read = SEMObjectValidationResultManager.Default.GetValidationResult(account.ID, new SEMObjectBase[] { campaign, adGroup });
            return string.Join(",", read.Select(r => ((SEMObjectBase)r.ValidateObject).ObjectDetailType + "|" + r.Message).OrderBy(r => r, StringComparer.Ordinal));
        }

        /// <summary>
        /// Two accounts with one day of performance each; answers "rows|column of each row".
        /// </summary>
        public string DailyAccountReport(string column = "Clicks")
        {
            new DbUpgrader(60).CheckForUpgrade(CommonDbHelper.CommonDb);
            var accounts = new SEMAccountBase[] { new PhoenixAccount(8001) { ParentUser = new PhoenixUser(8001) }, new PhoenixAccount(8002) { ParentUser = new PhoenixUser(8002) } };
            foreach (var account in accounts)
            {
                new SEMObjectsProvider().CreateAccounts(account.ParentUser, new[] { account }).ToList();
            }
            int clicks = 50;
            foreach (var account in accounts)
            {
                SQLiteHelper.ExecuteNonQuery(ConnectionStringsCache.Get_Phoenix(account.ID),
                    "insert into tblPerfPhoenixAccount_daily values(strftime('%s','2026-11-02'),1000,?,12.5,3000,3,0.05,0.25,0,0,0)", clicks);
                clicks += 20;
            }

            IReportsProvider reports = new ReportProvider();
            var day = new DateTime(2026, 11, 2);
            using (var reader = reports.GetBasicAccountReport(day.AddDays(-1), day, DateTimeGranularity.Daily, DateRangeInfoType.CUSTOM_DATE,
                TrackingProviderType.Phoenix, accounts.Select(a => a.ID), null))
            {
                var read = new System.Collections.Generic.List<long>();
                while (reader.Read())
                {
                    read.Add(Convert.ToInt64(reader[column]));
                }
                return read.Count + "|" + string.Join(",", read.OrderBy(c => c));
            }
        }

        /// <summary>
        /// One account with one day of performance and two conversion steps that day; answers
        /// "clicks|conversions of step 1|conversions of step 2" of the summary report.
        /// </summary>
        public string SummaryAccountReportWithConversions()
        {
            new DbUpgrader(60).CheckForUpgrade(CommonDbHelper.CommonDb);
            var account = new PhoenixAccount(8601) { ParentUser = new PhoenixUser(7601) };
            new SEMObjectsProvider().CreateAccounts(account.ParentUser, new SEMAccountBase[] { account }).ToList();
            SQLiteHelper.ExecuteNonQuery(ConnectionStringsCache.Get_Phoenix(account.ID),
                "insert into tblPerfPhoenixAccount_daily values(strftime('%s','2026-11-02'),1000,50,12.5,3000,3,0.05,0.25,0,0,0);"
                + "insert into tblConvPhoenixAccount_daily values(strftime('%s','2026-11-02'),1,3,30.0);"
                + "insert into tblConvPhoenixAccount_daily values(strftime('%s','2026-11-02'),2,4,40.0)");

            IReportsProvider reports = new ReportProvider();
            var day = new DateTime(2026, 11, 2);
            using (var reader = reports.GetBasicAccountReport(day.AddDays(-1), day, DateTimeGranularity.Summary, DateRangeInfoType.CUSTOM_DATE,
                TrackingProviderType.Phoenix, new[] { account.ID }, new[] { 1L, 2L }))
            {
                reader.Read();
                return Convert.ToInt64(reader["Clicks"]) + "|" + Convert.ToInt64(reader["c_1"]) + "|" + Convert.ToInt64(reader["c_2"]);
            }
        }
    }
}
