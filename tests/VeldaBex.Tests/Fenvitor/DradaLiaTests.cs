using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using Stubs.Fenvitor;
using VeldaBex.Concert.Fenvitor.DradaLia;
using VeldaBex.Concert.Fenvitor.EvriTo;
using VeldaBex.Concert.Fenvitor.EvriTo.Entity;
using VeldaBex.Concert.Fenvitor.EvriTo.ServiceProxy;
using VeldaBex.Concert.Fenvitor.FenvitorManagementObjects;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Hosting.ErrorHandling;
using Xunit;

namespace VeldaBex.Tests.Fenvitor
{
    /// <summary>
    /// The online service (VeldaBex.Concert.Fenvitor.DradaLia) against the Fenvitor stand-in: login, online edits, reports and
    /// the error a refused token raises.
    /// </summary>
    [Collection("Fenvitor")]
    public class DradaLiaTests
    {
        private readonly FenvitorServerFixture fixture;

        public DradaLiaTests(FenvitorServerFixture fixture)
        {
            this.fixture = fixture;
        }

        private static FenvitorUser User(string name, string password)
        {
            return new FenvitorUser { UserName = name, Password = password };
        }

        /// <summary>The login the main window makes: the user's token becomes the access key and its account comes back.</summary>
        [Fact]
        public void LoginMakesTheUsersTokenTheAccessKey()
        {
            var user = User("demo_flowers", "flowers-123");

            DradaLia.OnlineService.UpdateServiceFactoryAccessKey(user, true);
            var account = DradaLia.OnlineService.GetAccounts(user).Cast<FenvitorAccount>().Single();

            Assert.Equal(1001, account.ID);
            Assert.Equal(ServiceFactory.GetAccountToken(1001).accessToken, ServiceFactory.AccessKey);
            Assert.Equal("demo_flowers", account.Name);
            Assert.Same(user, account.ParentUser);
        }

        [Fact]
        public void WrongPasswordFailsTheLogin()
        {
            var user = User("demo_flowers", "wrong");

            var ex = Assert.Throws<SEMObjectOnlineServiceException>(() => DradaLia.OnlineService.UpdateServiceFactoryAccessKey(user, true));
            Assert.Contains(((SearchEngineException)ex.InnerException).Errors.Keys, e => e.ErrorCode == FenvitorStore.WrongLogin);
        }

        /// <summary>A token the platform no longer accepts (80102) surfaces as the login exception of the download.</summary>
        [Fact]
        public void RefusedTokenRaisesTheLoginException()
        {
            var user = User("demo_gifts", "gifts-456");
            DradaLia.OnlineService.UpdateServiceFactoryAccessKey(user, true);
            ServiceFactory.AddAccountToken(new NativeAccountToken { uid = 1002, accessToken = "revoked" });
            try
            {
                var ex = Assert.Throws<SEMObjectOnlineServiceLoginException>(
                    () => DradaLia.OnlineService.GetChildObjects(null, user, SEMObjectDetailType.FenvitorAccount));
                Assert.Contains(((SearchEngineException)ex.InnerException).Errors.Keys, e => e.ErrorCode == FenvitorStore.BadToken);
            }
            finally
            {
                DradaLia.OnlineService.UpdateServiceFactoryAccessKey(user, true);
            }
        }

        /// <summary>An edited keyword goes up with only its changed price; a deleted one leaves its group.</summary>
        [Fact]
        public void KeywordUpdateAndDeleteReachThePlatform()
        {
            var user = User("demo_flowers", "flowers-123");
            DradaLia.OnlineService.UpdateServiceFactoryAccessKey(user, true);
            var account = DradaLia.OnlineService.GetAccounts(user).Cast<FenvitorAccount>().Single();
            var original = (FenvitorKeyword)DradaLia.OnlineService
                .GetChildObjects(account, null, SEMObjectDetailType.FenvitorKeyword, new long[] { 4004 }).Single();
            var edited = (FenvitorKeyword)original.CopyTo(new FenvitorKeyword(), true);
            edited.Price = 4.2;

            DradaLia.OnlineService.UpdateObjects(account, null, new SEMObjectBase[] { edited }, new SEMObjectBase[] { original });
            double? priceOnline = ServiceFactory.KeywordService.GetInfoById(4004).price;
            DradaLia.OnlineService.DeleteObjects(account, null, new SEMObjectBase[] { edited });
            var left = ServiceFactory.KeywordService.GetIdListByGroupId(3003, null, null);

            Assert.Equal(4.2, priceOnline);
            Assert.DoesNotContain(4004L, left);
        }

        /// <summary>A campaign that had no regions and gets some sends them online.</summary>
        [Fact]
        public void RegionsSetOnACampaignWithoutRegionsReachThePlatform()
        {
            var user = User("demo_flowers", "flowers-123");
            DradaLia.OnlineService.UpdateServiceFactoryAccessKey(user, true);
            var account = DradaLia.OnlineService.GetAccounts(user).Cast<FenvitorAccount>().Single();
            SEMObjectBase[] before = { new FenvitorCampaign(2002) };
            SEMObjectBase[] after = { new FenvitorCampaign(2002) { Regions = new[] { 1, 2 } } };
            try
            {
                DradaLia.OnlineService.UpdateObjects(account, null, after, before);

                Assert.Equal("[1,2]", ServiceFactory.CampaignService.GetInfoById(2002).region);
            }
            finally
            {
                ServiceFactory.CampaignService.Update(new NativeCampaign { id = 2002, region = "[]" });
            }
        }

        /// <summary>Two accounts edited in one upload each get their own new budget.</summary>
        [Fact]
        public void EachAccountOfOneUploadGetsItsOwnBudget()
        {
            var flowers = new FenvitorUser(1) { UserName = "demo_flowers", Password = "flowers-123" };
            var gifts = new FenvitorUser(2) { UserName = "demo_gifts", Password = "gifts-456" };
            DradaLia.OnlineService.UpdateServiceFactoryAccessKey(flowers, true);
            DradaLia.OnlineService.UpdateServiceFactoryAccessKey(gifts, true);
            SEMObjectBase[] before = { new FenvitorAccount(1001) { ParentUser = flowers, Budget = 300 }, new FenvitorAccount(1002) { ParentUser = gifts, Budget = 150 } };
            SEMObjectBase[] after = { new FenvitorAccount(1001) { ParentUser = flowers, Budget = 310 }, new FenvitorAccount(1002) { ParentUser = gifts, Budget = 160 } };
            Func<FenvitorUser, double?> budgetOf = u => { DradaLia.OnlineService.UpdateServiceFactoryAccessKey(u, false); return ServiceFactory.AccountService.GetAccountInfo().budget; };
            try
            {
                DradaLia.OnlineService.UpdateObjects((FenvitorAccount)after[0], null, after, before);

                Assert.Equal(310, budgetOf(flowers));
                Assert.Equal(160, budgetOf(gifts));
            }
            finally
            {
                DradaLia.OnlineService.UpdateServiceFactoryAccessKey(gifts, false);
                ServiceFactory.AccountService.UpdateBudget(150);
                DradaLia.OnlineService.UpdateServiceFactoryAccessKey(flowers, false);
                ServiceFactory.AccountService.UpdateBudget(300);
            }
        }

        /// <summary>An ad group gone from the platform fails alone; the other ad group of the upload is not reported.</summary>
        [Fact]
        public void MissingAdGroupFailsAlone()
        {
            var user = User("demo_flowers", "flowers-123");
            DradaLia.OnlineService.UpdateServiceFactoryAccessKey(user, true);
            var account = DradaLia.OnlineService.GetAccounts(user).Cast<FenvitorAccount>().Single();
            SEMObjectBase[] groups = { new FenvitorAdGroup(3001), new FenvitorAdGroup(3009) };

            var ex = Assert.Throws<SEMObjectOnlineServiceException>(() => DradaLia.OnlineService.UpdateObjects(account, null, groups, groups));

            Assert.Equal(new long[] { 3009 }, ex.FailedObjects.Select(o => o.ID).ToArray());
        }

        /// <summary>Two keyword batches that both fail each report their own keywords.</summary>
        [Fact]
        public void EachFailedKeywordBatchReportsItsOwnKeywords()
        {
            SEMObjectBase[] before = { new FenvitorKeyword(4001) { Price = 2.5 }, new FenvitorKeyword(4002) { Price = 1.6 } };
            SEMObjectBase[] after = { new FenvitorKeyword(4001) { Price = 2.6 }, new FenvitorKeyword(4002) { Price = 1.7 } };
            int batchSize = DradaLia.OnlineService.MaxNumberOfKeywordsInBatch;
            DradaLia.OnlineService.MaxNumberOfKeywordsInBatch = 1;
            fixture.Server.Stop();
            try
            {
                var ex = Assert.Throws<SEMObjectOnlineServiceException>(() => DradaLia.OnlineService.UpdateObjects(null, null, after, before));

                Assert.Equal(new long[] { 4001, 4002 }, ex.FailedObjects.Select(o => o.ID).ToArray());
            }
            finally
            {
                fixture.Server.Start();
                DradaLia.OnlineService.MaxNumberOfKeywordsInBatch = batchSize;
            }
        }

        /// <summary>Sublink ads uploaded in two batches: each batch request carries only its own ad.</summary>
        [Fact]
        public void EachSublinkBatchSendsOnlyItsOwnAds()
        {
            SEMObjectBase[] before = { new FenvitorSublinkAd(6001) { Sublink = "a" }, new FenvitorSublinkAd(6002) { Sublink = "b" } };
            SEMObjectBase[] after = { new FenvitorSublinkAd(6001) { Sublink = "a2" }, new FenvitorSublinkAd(6002) { Sublink = "b2" } };
            var bodies = new List<string>();
            // A longer prefix on the stand-in's port takes the sublink update calls, records them and answers "none failed".
            var recorder = new HttpListener();
            recorder.Prefixes.Add(fixture.Server.BaseUrl + "2.0/sublink/update/");
            recorder.Start();
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        var context = recorder.GetContext();
                        using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8)) lock (bodies) bodies.Add(reader.ReadToEnd());
                        var answer = Encoding.UTF8.GetBytes("{\"failSublinkIds\":[]}");
                        context.Response.OutputStream.Write(answer, 0, answer.Length);
                        context.Response.Close();
                    }
                }
                catch (Exception) { }
            }) { IsBackground = true }.Start();
            int batchSize = DradaLia.OnlineService.MaxNumberOfAdsInBatch;
            DradaLia.OnlineService.MaxNumberOfAdsInBatch = 1;
            try
            {
                DradaLia.OnlineService.UpdateObjects(null, null, after, before);

                Assert.Equal(2, bodies.Count);
                Assert.DoesNotContain("6001", bodies[1]);
            }
            finally
            {
                DradaLia.OnlineService.MaxNumberOfAdsInBatch = batchSize;
                recorder.Close();
            }
        }

        /// <summary>A sublink update call that fails reports the sublink ads it carried.</summary>
        [Fact]
        public void FailedSublinkCallReportsItsOwnAds()
        {
            SEMObjectBase[] before = { new FenvitorSublinkAd(6001) { Sublink = "a" }, new FenvitorSublinkAd(6002) { Sublink = "b" } };
            SEMObjectBase[] after = { new FenvitorSublinkAd(6001) { Sublink = "a2" }, new FenvitorSublinkAd(6002) { Sublink = "b2" } };
            fixture.Server.Stop();
            try
            {
                var ex = Assert.Throws<SEMObjectOnlineServiceException>(() => DradaLia.OnlineService.UpdateObjects(null, null, after, before));

                Assert.Equal(new long[] { 6001, 6002 }, ex.FailedObjects.Select(o => o.ID).ToArray());
            }
            finally
            {
                fixture.Server.Start();
            }
        }

        /// <summary>Cancelled while the first of three sublink batches goes up: the two batches never sent are reported.</summary>
        [Fact]
        public void CancelledSublinkUploadReportsTheAdsNeverSent()
        {
            SEMObjectBase[] before = { new FenvitorSublinkAd(6001) { Sublink = "a" }, new FenvitorSublinkAd(6002) { Sublink = "b" }, new FenvitorSublinkAd(6003) { Sublink = "c" } };
            SEMObjectBase[] after = { new FenvitorSublinkAd(6001) { Sublink = "a2" }, new FenvitorSublinkAd(6002) { Sublink = "b2" }, new FenvitorSublinkAd(6003) { Sublink = "c2" } };
            // A longer prefix on the stand-in's port takes the sublink update calls; the user cancels during the first one.
            var recorder = new HttpListener();
            recorder.Prefixes.Add(fixture.Server.BaseUrl + "2.0/sublink/update/");
            recorder.Start();
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        var context = recorder.GetContext();
                        DradaLia.OnlineService.Cancel();
                        var answer = Encoding.UTF8.GetBytes("{\"failSublinkIds\":[]}");
                        context.Response.OutputStream.Write(answer, 0, answer.Length);
                        context.Response.Close();
                    }
                }
                catch (Exception) { }
            }) { IsBackground = true }.Start();
            int batchSize = DradaLia.OnlineService.MaxNumberOfAdsInBatch;
            DradaLia.OnlineService.MaxNumberOfAdsInBatch = 1;
            try
            {
                var ex = Assert.Throws<SEMObjectOnlineServiceException>(() => DradaLia.OnlineService.UpdateObjects(null, null, after, before));

                Assert.Equal(new long[] { 6002, 6003 }, ex.FailedObjects.Select(o => o.ID).ToArray());
            }
            finally
            {
                DradaLia.OnlineService.IsCancel = false;
                DradaLia.OnlineService.MaxNumberOfAdsInBatch = batchSize;
                recorder.Close();
            }
        }

        /// <summary>Two sublink batches whose ad is each refused online each report their own ad.</summary>
        [Fact]
        public void EachRefusedSublinkBatchReportsItsOwnAd()
        {
            SEMObjectBase[] before = { new FenvitorSublinkAd(6001) { Sublink = "a" }, new FenvitorSublinkAd(6002) { Sublink = "b" } };
            SEMObjectBase[] after = { new FenvitorSublinkAd(6001) { Sublink = "a2" }, new FenvitorSublinkAd(6002) { Sublink = "b2" } };
            // A longer prefix on the stand-in's port takes the sublink update calls and refuses the one ad of each call.
            var recorder = new HttpListener();
            recorder.Prefixes.Add(fixture.Server.BaseUrl + "2.0/sublink/update/");
            recorder.Start();
            new Thread(() =>
            {
                try
                {
                    for (long id = 6001; ; id++)
                    {
                        var context = recorder.GetContext();
                        var answer = Encoding.UTF8.GetBytes("{\"failures\":[{\"code\":90001,\"message\":\"refused\"}],\"failSublinkIds\":[" + id + "]}");
                        context.Response.OutputStream.Write(answer, 0, answer.Length);
                        context.Response.Close();
                    }
                }
                catch (Exception) { }
            }) { IsBackground = true }.Start();
            int batchSize = DradaLia.OnlineService.MaxNumberOfAdsInBatch;
            DradaLia.OnlineService.MaxNumberOfAdsInBatch = 1;
            try
            {
                var ex = Assert.Throws<SEMObjectOnlineServiceException>(() => DradaLia.OnlineService.UpdateObjects(null, null, after, before));

                Assert.Equal(new long[] { 6001, 6002 }, ex.FailedObjects.Select(o => o.ID).ToArray());
            }
            finally
            {
                DradaLia.OnlineService.MaxNumberOfAdsInBatch = batchSize;
                recorder.Close();
            }
        }

        /// <summary>The keyword report of a day is written as CSV, one row per keyword of the account.</summary>
        [Fact]
        public void KeywordReportIsSavedAsCsv()
        {
            var user = User("demo_flowers", "flowers-123");
            DradaLia.OnlineService.UpdateServiceFactoryAccessKey(user, true);
            var account = DradaLia.OnlineService.GetAccounts(user).Cast<FenvitorAccount>().Single();
            string csv = Path.Combine(Path.GetTempPath(), "fenvitor-report-" + Guid.NewGuid().ToString("N") + ".csv");
            try
            {
                DradaLia.OnlineService.DownloadPerformance(csv, ReportType.Keyword, account, DateTime.Today.AddDays(-1),
                    FenvitorReportLevel.account, null);
                var lines = File.ReadAllLines(csv);

                Assert.StartsWith(ExportObjectColumns.Date + "," + ExportObjectColumns.Id, lines[0]);
                var ids = lines.Skip(1).Select(l => long.Parse(l.Split(',')[1])).ToList();
                Assert.NotEmpty(ids);
                Assert.All(ids, id => Assert.InRange(id, 4001, 4004));
            }
            finally
            {
                File.Delete(csv);
            }
        }
    }
}
