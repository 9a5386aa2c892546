using System.Linq;
using System.Threading;
using VeldaBex.Concert.AutoPosition.Model;
using VeldaBex.Concert.CrawlEngine.Contracts;
using VeldaBex.Concert.CrawlEngine.Parser;
using VeldaBex.Concert.Fenvitor.DradaLia;
using VeldaBex.Concert.Fenvitor.FenvitorManagementObjects;
using VeldaBex.Concert.Fenvitor.PlatformAPI;
using VeldaBex.Conert.Fenvitor.PlatformAPI;
using Xunit;

namespace VeldaBex.Tests.Fenvitor
{
    /// <summary>
    /// Auto-bid against the Fenvitor stand-in: a bid goes up through FenvitorUploadAPI (VeldaBex.Concert.Fenvitor.PlatformAPI), and
    /// the rank crawled through the crawl engine (VeldaBex.Concert.CrawlEngine) follows it.
    /// </summary>
    [Collection("Fenvitor")]
    public class AutoBidUploadTests
    {
        public AutoBidUploadTests(FenvitorServerFixture fixture)
        {
        }

        /// <summary>Queues the keyword's rank crawl the way PositionGetManager does and waits for PasteCrawlItem.</summary>
        private static void CrawlRank(AutoPositionKeyword keyword)
        {
            using (var done = new ManualResetEvent(false))
            {
                var session = new CrawlSession(1);
                session.WaitCallback = state =>
                {
                    foreach (var item in (CrawlerRequestItem[])state)
                    {
                        ((AutoPositionKeyword)item.Request.UserState).PasteCrawlItem(item);
                    }
                    done.Set();
                };
                keyword.Parser = new VeldaBex.Concert.CrawlEngine.FenvitorParser.Parser();
                FenvitorCrawlEngine.Engine.QueueCrawlRequest(session, new[]
                {
                    new CrawlRequest { Keyword = keyword.KeywordName, Area = "北京", UserState = keyword }
                });
                Assert.True(done.WaitOne(10000), "crawl did not complete");
            }
        }

        [Fact]
        public void UploadedBidIsFollowedByTheCrawledRank()
        {
            DradaLia.OnlineService.UpdateServiceFactoryAccessKey(new FenvitorUser { UserName = "demo_flowers", Password = "flowers-123" }, true);
            FenvitorCrawlEngine.Initialize();
            var keyword = new AutoPositionKeyword { AccountId = 1001, KeywordId = 4001, KeywordName = "鲜花速递" };
            var upload = new FenvitorUploadAPI(new AutoPositionTask());

            keyword.NewBid = 9.9m;
            var failedHigh = upload.Update(new[] { keyword });
            CrawlRank(keyword);
            var afterHigh = new { keyword.CurrentBid, keyword.PositionType, keyword.CurrentPosition };

            keyword.NewBid = 0.5m;
            var failedLow = upload.Update(new[] { keyword });
            CrawlRank(keyword);

            Assert.Empty(failedHigh);
            Assert.Empty(failedLow);
            Assert.Equal(9.9m, afterHigh.CurrentBid);
            Assert.Equal(PositionType.Promotion, afterHigh.PositionType);
            Assert.Equal(1, afterHigh.CurrentPosition);
            Assert.Equal(0.5m, keyword.CurrentBid);
            Assert.Equal(PositionType.Promotion, keyword.PositionType);
            Assert.Equal(2, keyword.CurrentPosition);
        }

        /// <summary>A refused token gives the crawl error that the rank screen turns into "token invalid".</summary>
        [Fact]
        public void CrawlWithARefusedTokenReportsTokenInvalid()
        {
            FenvitorCrawlEngine.Initialize();
            string key = VeldaBex.Concert.Fenvitor.EvriTo.ServiceProxy.ServiceFactory.AccessKey;
            VeldaBex.Concert.Fenvitor.EvriTo.ServiceProxy.ServiceFactory.AccessKey = "revoked";
            try
            {
                var result = FenvitorCrawlEngine.Engine.Crawl(new CrawlRequest { Keyword = "鲜花速递", Area = "北京" });

                Assert.Null(result.ResultHtml);
                Assert.Equal(CrawlException.TokenInvalid, ((CrawlException)result.Error).ErrorCode);
            }
            finally
            {
                VeldaBex.Concert.Fenvitor.EvriTo.ServiceProxy.ServiceFactory.AccessKey = key;
            }
        }
    }
}
