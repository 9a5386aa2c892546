using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using VeldaBex.Concert.AutoPosition.Business;
using VeldaBex.Concert.AutoPosition.Model;
using VeldaBex.Concert.AutoPosition.UI;
using VeldaBex.Concert.AutoPosition.UI.Common;
using VeldaBex.Concert.CrawlEngine.FenvitorParser;
using VeldaBex.Concert.Fenvitor.Connector.LocalProvider;
using VeldaBex.Concert.Fenvitor.EvriTo.ServiceProxy;
using VeldaBex.Concert.Fenvitor.FenvitorManagementObjects;
using VeldaBex.Concert.SynchronizationApp.Task;
using VeldaBex.Concert.SynchronizationApp.Utilities;
using VeldaBex.Conert.Fenvitor.PlatformAPI;
using VeldaBex.Tests.Fenvitor;
using VeldaBex.Tests.LocalProvider;
using Xunit;

namespace VeldaBex.Tests.AutoBid
{
    /// <summary>
    /// The keyword grid's rank refresh and real-time preview, and the account performance
    /// download of the auto-bid window, against the Fenvitor stand-in. Keyword 4001 ("鲜花速递")
    /// is second at its seed bid.
    /// </summary>
    [Collection("Fenvitor")]
    public class RankTests
    {
        private readonly FenvitorServerFixture fixture;

        public RankTests(FenvitorServerFixture fixture)
        {
            this.fixture = fixture;
        }

        /// <summary>
        /// 获取排名: the PC rank reaches the grid's current-rank field and the task's database.
        /// </summary>
        [Fact]
        public void RefreshedPcRankIsShownAndStored()
        {
            using (var domain = new LocalProviderDomain())
            {
                Assert.Equal("2|2", domain.Create<RankScenario>().RefreshPcRank(fixture.Server.BaseUrl));
            }
        }

        /// <summary>
        /// 实时预览: the preview shows the platform's live answer for the keyword.
        /// </summary>
        [Fact]
        public void RealTimePreviewShowsTheLiveResult()
        {
            var token = ServiceFactory.AccountService.ClientLogion("demo_flowers", "flowers-123");
            ServiceFactory.AddAccountToken(token);
            ServiceFactory.AccessKey = token.accessToken;
            FenvitorCrawlEngine.Initialize();
            var task = new AutoPositionTask { BaseEntity = new AutoPositionAreaPrice { AreaId = 1 } };

            string error;
            var content = new Crawler(task).GetKeywordSearchContent(new AutoPositionKeyword { KeywordName = "鲜花速递" }, out error);

            Assert.Equal("", error);
            Assert.Equal(2, new Parser().Parse(content).MatchedAdItemNode.Value.Rank);
        }

        /// <summary>
        /// 下载账户绩效: the job the dialog hands over stores the account's report rows, which the
        /// grid reads as the keyword's performance.
        /// </summary>
        [Fact]
        public void PerformanceDownloadStoresTheReportRows()
        {
            using (var domain = new LocalProviderDomain())
            {
                domain.Scenario.DownloadAndReadBack(fixture.Server.BaseUrl);

                Assert.Equal("Success|True", domain.Create<RankScenario>().DownloadPerformance());
            }
        }
    }

    public sealed class RankScenario : MarshalByRefObject
    {
        public string RefreshPcRank(string baseUrl)
        {
            ServiceFactory.Initialize(baseUrl);
            var token = ServiceFactory.AccountService.ClientLogion("demo_flowers", "flowers-123");
            ServiceFactory.AddAccountToken(token);
            ServiceFactory.AccessKey = token.accessToken;
            FenvitorCrawlEngine.Initialize();
            var task = TaskStoreScenario.TaskWithDownloadedKeywords();
            var keyword = task.Keywords.Single(k => k.KeywordId == 4001);

            var manager = new PcPositionGetManager(task);
            var completed = new ManualResetEvent(false);
            manager.GetPositionCompleted += t => completed.Set();
            manager.EnQueue(new[] { new GridBindKeyword(keyword) });
            Assert.True(completed.WaitOne(20000));

            var stored = AutoPositionBusiness.Default.GetKeywordsByTaskId(1001, task.ID).Single(k => k.KeywordId == 4001);
            return keyword.PcCurrentPosition + "|" + stored.PcCurrentPosition;
        }

        public string DownloadPerformance()
        {
            var account = (FenvitorAccount)new SEMObjectsProvider().GetAccount(1001);
            var jobs = new List<JobBaseObject> { new DownloadPerformanceObject(account, DateTime.Today.AddDays(-1), DateTime.Today.AddDays(-1)) };
            var manager = new TaskManager(jobs, TaskDetailType.DownloadPerformance);
            manager.Start();
            var watch = Stopwatch.StartNew();
            while (manager.IsRunning && watch.Elapsed < TimeSpan.FromSeconds(30))
            {
                Thread.Sleep(100);
            }

            var performance = AutoPositionBusiness.Default.GetKeywordsPerformance(1001, new long[] { 4001 });
            return jobs[0].JobGetDetailStatus + "|" + (performance[4001].Impressions > 0);
        }
    }
}
