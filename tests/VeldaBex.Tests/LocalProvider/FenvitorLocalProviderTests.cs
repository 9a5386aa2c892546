using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using VeldaBex.Concert.Connector.Providers;
using VeldaBex.Concert.Core;
using VeldaBex.Concert.Fenvitor.Connector.LocalProvider;
using VeldaBex.Concert.Fenvitor.Connector.LocalProvider.ObjectIdsUpdater;
using VeldaBex.Concert.Fenvitor.DradaLia;
using VeldaBex.Concert.Fenvitor.EvriTo.ServiceProxy;
using VeldaBex.Concert.Fenvitor.FenvitorManagementObjects;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.Security;
using VeldaBex.Concert.SQLiteManager;
using VeldaBex.Hosting.MembershipModel;
using VeldaBex.Tests.Fenvitor;
using Xunit;

namespace VeldaBex.Tests.LocalProvider
{
    /// <summary>
    /// The local Fenvitor provider (VeldaBex.Concert.Fenvitor.Connector.LocalProvider) against the Fenvitor stand-in. Each test runs in an
    /// application domain of its own whose configuration puts the local databases in a fresh
    /// "db" folder, as the program's configuration file does.
    /// </summary>
    [Collection("Fenvitor")]
    public class FenvitorLocalProviderTests
    {
        private readonly FenvitorServerFixture fixture;

        public FenvitorLocalProviderTests(FenvitorServerFixture fixture)
        {
            this.fixture = fixture;
        }

        /// <summary>
        /// The account download: the structure file of the platform goes into the account's
        /// database and the provider reads campaigns and keywords back from it.
        /// </summary>
        [Fact]
        public void DownloadedStructureIsReadBackThroughTheProvider()
        {
            using (var domain = new LocalProviderDomain())
            {
                var read = domain.Scenario.DownloadAndReadBack(fixture.Server.BaseUrl);

                Assert.Equal(new[] { "2001|鲜花-全国|Eligible", "2002|鲜花-节日|Paused" }, read.Campaigns);
                Assert.Contains("4001|" + 3001, read.Keywords);
                Assert.Equal(read.KeywordsOnline, read.Keywords.Length);
                Assert.Equal("demo_flowers|2", read.AccountAsLoaded);
            }
        }

        /// <summary>
        /// After an upload the platform's id replaces the local id of a keyword, in the database
        /// and on the object.
        /// </summary>
        [Fact]
        public void KeywordIdUpdaterReplacesTheLocalId()
        {
            using (var domain = new LocalProviderDomain())
            {
                domain.Scenario.DownloadAndReadBack(fixture.Server.BaseUrl);

                Assert.Equal("9004001|9004001|0", domain.Scenario.ReplaceKeywordId(4001, 9004001));
            }
        }

        /// <summary>
        /// The upload of a campaign changed locally sends its new budget to the platform.
        /// </summary>
        [Fact]
        public void ChangedCampaignIsUploaded()
        {
            using (var domain = new LocalProviderDomain())
            {
                domain.Scenario.DownloadAndReadBack(fixture.Server.BaseUrl);

                Assert.Equal("321", domain.Scenario.UploadChangedCampaignBudget(2001, 321));
            }
        }

        /// <summary>
        /// Validation errors stored for a campaign and an ad group are both read back when the
        /// objects are asked for together.
        /// </summary>
        [Fact]
        public void StoredValidationErrorsAreReadBackForObjectsOfSeveralTypes()
        {
            using (var domain = new LocalProviderDomain())
            {
                domain.Scenario.DownloadAndReadBack(fixture.Server.BaseUrl);

                Assert.Equal("FenvitorAdGroup|组名重复,FenvitorCampaign|计划名重复", domain.Scenario.StoreAndReadValidationErrors(2001, 3001));
            }
        }

        /// <summary>
        /// A sublink ad whose delete fails online with no per-object error, as when the platform
        /// cannot be reached, stays in the local store for the next upload.
        /// </summary>
        [Fact]
        public void SublinkAdNotDeletedOnlineStaysLocal()
        {
            using (var domain = new LocalProviderDomain())
            {
                domain.Scenario.DownloadAndReadBack(fixture.Server.BaseUrl);

                Assert.Equal(1L, domain.Scenario.DeleteSublinkAdOffline(6001, "http://127.0.0.1:1/"));
            }
        }

        /// <summary>
        /// A keyword change that fails online with no per-object error, as when the login is
        /// refused, stays marked changed locally for the next upload.
        /// </summary>
        [Fact]
        public void KeywordChangeNotUploadedStaysChanged()
        {
            using (var domain = new LocalProviderDomain())
            {
                domain.Scenario.DownloadAndReadBack(fixture.Server.BaseUrl);

                Assert.Equal((int)SEMObjectStatus.Changed, domain.Scenario.UploadChangeWithRefusedLogin("UploadChangedKeyword", SEMObjectDetailType.FenvitorKeyword, "tblFenvitorKeyword", 4001));
            }
        }

        /// <summary>
        /// An ad change that fails online with no per-object error stays marked changed locally.
        /// </summary>
        [Fact]
        public void AdChangeNotUploadedStaysChanged()
        {
            using (var domain = new LocalProviderDomain())
            {
                domain.Scenario.DownloadAndReadBack(fixture.Server.BaseUrl);

                Assert.Equal((int)SEMObjectStatus.Changed, domain.Scenario.UploadChangeWithRefusedLogin("UploadChangedAds", SEMObjectDetailType.FenvitorAd, "tblFenvitorAd", 5001));
            }
        }

        /// <summary>
        /// A keyword whose delete fails online with no per-object error stays in the local store.
        /// </summary>
        [Fact]
        public void KeywordNotDeletedOnlineStaysLocal()
        {
            using (var domain = new LocalProviderDomain())
            {
                domain.Scenario.DownloadAndReadBack(fixture.Server.BaseUrl);

                Assert.Equal((int)SEMObjectStatus.Deleted, domain.Scenario.UploadChangeWithRefusedLogin("UploadDeletedKeyword", SEMObjectDetailType.FenvitorKeyword, "tblFenvitorKeyword", 4001, SEMObjectStatus.Deleted));
            }
        }

        /// <summary>
        /// An ad whose delete fails online with no per-object error stays in the local store.
        /// </summary>
        [Fact]
        public void AdNotDeletedOnlineStaysLocal()
        {
            using (var domain = new LocalProviderDomain())
            {
                domain.Scenario.DownloadAndReadBack(fixture.Server.BaseUrl);

                Assert.Equal((int)SEMObjectStatus.Deleted, domain.Scenario.UploadChangeWithRefusedLogin("UploadDeletedAds", SEMObjectDetailType.FenvitorAd, "tblFenvitorAd", 5001, SEMObjectStatus.Deleted));
            }
        }

        /// <summary>
        /// An ad group whose delete fails online with no per-object error stays in the local store.
        /// </summary>
        [Fact]
        public void AdGroupNotDeletedOnlineStaysLocal()
        {
            using (var domain = new LocalProviderDomain())
            {
                domain.Scenario.DownloadAndReadBack(fixture.Server.BaseUrl);

                Assert.Equal(1L, domain.Scenario.DeleteAdGroupWithRefusedLogin(2001, 3001));
            }
        }

        /// <summary>
        /// A campaign whose delete fails online with no per-object error stays in the local store.
        /// </summary>
        [Fact]
        public void CampaignNotDeletedOnlineStaysLocal()
        {
            using (var domain = new LocalProviderDomain())
            {
                domain.Scenario.DownloadAndReadBack(fixture.Server.BaseUrl);

                Assert.Equal(1L, domain.Scenario.DeleteCampaignWithRefusedLogin(2002));
            }
        }
        /// <summary>
        /// A user allowed only some campaigns who asks for the ad groups of a campaign not among
        /// them gets no ad groups.
        /// </summary>
        [Fact]
        public void RestrictedUserGetsNoAdGroupsOfAnUnpermittedCampaign()
        {
            using (var domain = new LocalProviderDomain())
            {
                domain.Scenario.DownloadAndReadBack(fixture.Server.BaseUrl);

                Assert.Empty(domain.Scenario.AdGroupsOfCampaignWithPermittedCampaign(2002, 2001));
            }
        }
    }

    [Serializable]
    public sealed class ReadBack
    {
        public string[] Campaigns { get; set; }

        public string[] Keywords { get; set; }

        public int KeywordsOnline { get; set; }

        public string AccountAsLoaded { get; set; }
    }

    public sealed class LocalProviderDomain : IDisposable
    {
        private readonly string root;
        private readonly AppDomain domain;

        public LocalProviderDomain()
        {
            root = Path.Combine(Path.GetTempPath(), "localprovider-" + Guid.NewGuid().ToString("N"));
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
            Scenario = (LocalProviderScenario)domain.CreateInstanceAndUnwrap(typeof(LocalProviderScenario).Assembly.FullName, typeof(LocalProviderScenario).FullName);
        }

        public LocalProviderScenario Scenario { get; private set; }

        public T Create<T>() where T : MarshalByRefObject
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
  <configSections>
    <section name=""semObjectFormatters"" type=""VeldaBex.Concert.SEMObjects.SEMObjectFormatterSection, VeldaBex.Concert.SEMObjects"" />
  </configSections>
  <connectionStrings>
    <add name=""CommonDB"" connectionString=""Data Source={0};Version=3"" />
    <add name=""LoginDB"" connectionString=""Data Source={1};Version=3"" />
    <add name=""AutoPositionDB"" connectionString=""Data Source={2};Version=3"" />
  </connectionStrings>
  <semObjectFormatters>
    <add type=""VeldaBex.Concert.Fenvitor.FenvitorManagementObjects.FenvitorUserDataReaderFormatter, VeldaBex.Concert.Fenvitor.FenvitorManagementObjects"" />
    <add type=""VeldaBex.Concert.Fenvitor.FenvitorManagementObjects.FenvitorAccountDataReaderFormatter, VeldaBex.Concert.Fenvitor.FenvitorManagementObjects"" />
    <add type=""VeldaBex.Concert.Fenvitor.FenvitorManagementObjects.FenvitorCampaignDataReaderFormatter, VeldaBex.Concert.Fenvitor.FenvitorManagementObjects"" />
    <add type=""VeldaBex.Concert.Fenvitor.FenvitorManagementObjects.FenvitorAdGroupDataReaderFormatter, VeldaBex.Concert.Fenvitor.FenvitorManagementObjects"" />
    <add type=""VeldaBex.Concert.Fenvitor.FenvitorManagementObjects.FenvitorKeywordDataReaderFormatter, VeldaBex.Concert.Fenvitor.FenvitorManagementObjects"" />
    <add type=""VeldaBex.Concert.Fenvitor.FenvitorManagementObjects.FenvitorAdDataReaderFormatter, VeldaBex.Concert.Fenvitor.FenvitorManagementObjects"" />
  </semObjectFormatters>
</configuration>";
    }

    public sealed class LocalProviderScenario : MarshalByRefObject
    {
        private FenvitorAccount account;

        /// <summary>
        /// Logs in, adds the account locally, downloads its structure and loads the file, as the
        /// sync provider's account download does, then reads the objects back.
        /// </summary>
        public ReadBack DownloadAndReadBack(string baseUrl)
        {
            ServiceFactory.Initialize(baseUrl);
            new DbUpgrader(60).CheckForUpgrade(CommonDbHelper.CommonDb);
            var user = new FenvitorUser { UserName = "demo_flowers", Password = "flowers-123", DevToken = "tok" };
            DradaLia.OnlineService.UpdateServiceFactoryAccessKey(user, true);
            account = DradaLia.OnlineService.GetAccounts(user).Cast<FenvitorAccount>().Single();

            var provider = new SEMObjectsProvider();
            provider.CreateUser(user);
            provider.CreateAccounts(user, new SEMAccountBase[] { account }).ToList();
            var files = DradaLia.OnlineService.DownloadObjectsByFile(user, null);
            ProviderHelper.InsertObjectFileToDBNew(files, account.ID, null);

            var campaigns = provider.GetCampaigns(account.ID, null, SEMObjectType.SEMAccount, null).Cast<FenvitorCampaign>()
                .OrderBy(c => c.ID).Select(c => c.ID + "|" + c.Name + "|" + c.Status).ToArray();
            var keywords = provider.GetKeywords(account.ID, null, SEMObjectType.SEMAccount, null)
                .Select(k => k.ID + "|" + k.ParentID).ToArray();
            int online = ServiceFactory.KeywordService.GetIdListByGroupId(3001, null, null).Count()
                + ServiceFactory.KeywordService.GetIdListByGroupId(3002, null, null).Count()
                + ServiceFactory.KeywordService.GetIdListByGroupId(3003, null, null).Count();
            // The account as the window loads it: its user (whom the download logs in as) and its
            // campaigns come from the store through the management service it is sited with.
            var loaded = provider.GetAccount(account.ID);
            string asLoaded = loaded.ParentUser.Name + "|" + loaded.Campaigns.Count;
            return new ReadBack { Campaigns = campaigns, Keywords = keywords, KeywordsOnline = online, AccountAsLoaded = asLoaded };
        }

        /// <summary>
        /// Gives a downloaded keyword the id the platform returned for it; answers
        /// "new id in the database|id of the object|rows left with the old id".
        /// </summary>
        public string ReplaceKeywordId(long oldId, long newId)
        {
            var provider = new SEMObjectsProvider();
            var keyword = provider.GetObject(account.ID, oldId, SEMObjectDetailType.FenvitorKeyword);

            new FenvitorKeywordIdUpdater().Update(account.ID, new[] { keyword }, new[] { newId });

            string cs = ConnectionStringsCache.Get_Fenvitor(account.ID);
            object stored = SQLiteHelper.ExecuteScalar(cs, "select Id from tblFenvitorKeyword where Id=?", false, newId);
            object left = SQLiteHelper.ExecuteScalar(cs, "select count(*) from tblFenvitorKeyword where Id=?", false, oldId);
            return stored + "|" + keyword.ID + "|" + left;
        }

        /// <summary>
        /// Changes a downloaded campaign's budget and uploads the campaign as the upload job does,
        /// with the sync provider of the "Fenvitor" catalog; answers the campaign's budget on the
        /// platform.
        /// </summary>
        public string UploadChangedCampaignBudget(long campaignId, double budget)
        {
            var campaign = (FenvitorCampaign)new SEMObjectsProvider().GetObject(account.ID, campaignId, SEMObjectDetailType.FenvitorCampaign);
            campaign.Budget = budget;
            campaign.LocalStatus = SEMObjectStatus.Changed;

            dynamic sync = SingleObjectContainer.Instance.Get<IObjectsSyncProvider>("Fenvitor");
            sync.UploadCampaigns((SEMAccountBase)account, (IEnumerable<SEMCampaignBase>)new SEMCampaignBase[] { campaign });

            return ServiceFactory.CampaignService.GetInfoByIdList(new[] { campaignId }).Single().budget.ToString();
        }

        /// <summary>
        /// Marks a downloaded sublink ad deleted and sends the delete, as the upload job's delete
        /// step does, to a platform address nothing answers at; answers the rows the local store
        /// still holds for the ad.
        /// </summary>
        public long DeleteSublinkAdOffline(long sublinkId, string unreachableUrl)
        {
            var sublink = new FenvitorSublinkAd(sublinkId) { LocalStatus = SEMObjectStatus.Deleted };
            ServiceFactory.Initialize(unreachableUrl);

            object sync = SingleObjectContainer.Instance.Get<IObjectsSyncProvider>("Fenvitor");
            sync.GetType().GetMethod("UploadDeletedSublinkAds", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(sync, new object[] { new SEMObjectBase[] { sublink }, account });

            string cs = ConnectionStringsCache.Get_Fenvitor(account.ID);
            return Convert.ToInt64(SQLiteHelper.ExecuteScalar(cs, "select count(*) from tblFenvitorSublinkAd where Id=?", false, sublinkId));
        }

        /// <summary>
        /// Marks a downloaded keyword or ad changed (or with the status given) and sends it with
        /// the upload job's step (the named private method), while the account's user no longer
        /// logs in; answers the object's local status afterwards.
        /// </summary>
        public int UploadChangeWithRefusedLogin(string uploadMethod, SEMObjectDetailType type, string table, long id, SEMObjectStatus status = SEMObjectStatus.Changed)
        {
            string cs = ConnectionStringsCache.Get_Fenvitor(account.ID);
            SQLiteHelper.ExecuteNonQuery(cs, "update " + table + " set LocalStatus=? where Id=?", (int)status, id);
            var changed = new SEMObjectsProvider().GetObject(account.ID, id, type);
            account.Parent = new FenvitorUser { ID = 77, UserName = "demo_flowers", Password = "changed-elsewhere" };

            object sync = SingleObjectContainer.Instance.Get<IObjectsSyncProvider>("Fenvitor");
            sync.GetType().GetField("currentAccount", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(sync, account);
            sync.GetType().GetMethod(uploadMethod, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(sync, new object[] { new SEMObjectBase[] { changed }, account });

            return Convert.ToInt32(SQLiteHelper.ExecuteScalar(cs, "select LocalStatus from " + table + " where Id=?", false, id));
        }

        /// <summary>
        /// Sends the delete of a downloaded ad group, as the upload job's delete step does, while
        /// the account's user no longer logs in; answers the rows the local store still holds for
        /// the ad group.
        /// </summary>
        public long DeleteAdGroupWithRefusedLogin(long campaignId, long adGroupId)
        {
            var provider = new SEMObjectsProvider();
            var campaign = provider.GetObject(account.ID, campaignId, SEMObjectDetailType.FenvitorCampaign);
            var adGroup = (SEMAdGroupBase)provider.GetObject(account.ID, adGroupId, SEMObjectDetailType.FenvitorAdGroup);
            adGroup.LocalStatus = SEMObjectStatus.Deleted;
            account.Parent = new FenvitorUser { ID = 77, UserName = "demo_flowers", Password = "changed-elsewhere" };
            campaign.Parent = account;

            object sync = SingleObjectContainer.Instance.Get<IObjectsSyncProvider>("Fenvitor");
            sync.GetType().GetMethod("UploadDeletedAdGroups", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(sync, new object[] { campaign, new[] { adGroup } });

            string cs = ConnectionStringsCache.Get_Fenvitor(account.ID);
            return Convert.ToInt64(SQLiteHelper.ExecuteScalar(cs, "select count(*) from tblFenvitorAdGroup where Id=?", false, adGroupId));
        }

        /// <summary>
        /// Sends the delete of a downloaded campaign, as the upload job's delete step does, while
        /// the account's user no longer logs in; answers the rows the local store still holds for
        /// the campaign.
        /// </summary>
        public long DeleteCampaignWithRefusedLogin(long campaignId)
        {
            var campaign = (SEMCampaignBase)new SEMObjectsProvider().GetObject(account.ID, campaignId, SEMObjectDetailType.FenvitorCampaign);
            campaign.LocalStatus = SEMObjectStatus.Deleted;
            account.Parent = new FenvitorUser { ID = 77, UserName = "demo_flowers", Password = "changed-elsewhere" };

            object sync = SingleObjectContainer.Instance.Get<IObjectsSyncProvider>("Fenvitor");
            sync.GetType().GetMethod("UploadDeletedCampaigns", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(sync, new object[] { account, new[] { campaign } });

            string cs = ConnectionStringsCache.Get_Fenvitor(account.ID);
            return Convert.ToInt64(SQLiteHelper.ExecuteScalar(cs, "select count(*) from tblFenvitorCampaign where Id=?", false, campaignId));
        }

        /// <summary>
        /// Reads the ad groups of a campaign while the current user has only the permitted campaign
        /// on the account (not full control); answers the ids of the ad groups read.
        /// </summary>
        public long[] AdGroupsOfCampaignWithPermittedCampaign(long campaignId, long permittedCampaignId)
        {
            var accountInfo = new SEMAccountInfo { AccountId = account.ID, SearchEngineId = 7, IsEntirely = false, Campaigns = new[] { new SEMCampaignInfo { CampaignId = permittedCampaignId, AccountId = account.ID } } };
            var advertiser = new AdvertiserDefinition { SEMUserInfos = new[] { new SEMUserInfo { SearchEngineId = 7, AccountInfos = new[] { accountInfo } } } };
            var security = SecurityService.Default;
            FieldInfo current = typeof(SecurityService).GetField("_currentAdvertiser", BindingFlags.NonPublic | BindingFlags.Instance);
            FieldInfo storage = typeof(SecurityService).GetField("campaignPermissionStorage", BindingFlags.NonPublic | BindingFlags.Instance);
            object oldCurrent = current.GetValue(security);
            object oldStorage = storage.GetValue(security);
            current.SetValue(security, advertiser);
            storage.SetValue(security, new[] { accountInfo });
            try
            {
                return new SEMObjectsProvider().GetAdGroups(account.ID, new[] { campaignId }, SEMObjectType.Campaign, null, null).Select(g => g.ID).ToArray();
            }
            finally
            {
                current.SetValue(security, oldCurrent);
                storage.SetValue(security, oldStorage);
            }
        }

        /// <summary>
        /// Stores a validation error for a downloaded campaign and one for a downloaded ad group;
        /// answers the errors read back for both, as "detail type|message".
        /// </summary>
        public string StoreAndReadValidationErrors(long campaignId, long adGroupId)
        {
            var provider = new SEMObjectsProvider();
            var campaign = provider.GetObject(account.ID, campaignId, SEMObjectDetailType.FenvitorCampaign);
            var adGroup = provider.GetObject(account.ID, adGroupId, SEMObjectDetailType.FenvitorAdGroup);
            string cs = ConnectionStringsCache.Get_Fenvitor(account.ID);
            const string insert = "insert into tblSEMObjectValidationResult (ObjectDetailTypeId, ID, CampaignId, ValidationResult, IsError, LastUpdateTime) values (?, ?, ?, ?, 1, 0)";
            SQLiteHelper.ExecuteNonQuery(cs, insert, (int)campaign.ObjectDetailType, campaign.ID, -1, "计划名重复");
            SQLiteHelper.ExecuteNonQuery(cs, insert, (int)adGroup.ObjectDetailType, adGroup.ID, campaign.ID, "组名重复");

            var read = ValidationManager.GetValidationResult(account.ID, new[] { campaign, adGroup });
            return string.Join(",", read.Select(r => ((SEMObjectBase)r.ValidateObject).ObjectDetailType + "|" + r.Message).OrderBy(r => r, StringComparer.Ordinal));
        }
    }
}
