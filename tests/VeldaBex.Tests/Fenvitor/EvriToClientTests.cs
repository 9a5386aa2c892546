using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Stubs.Fenvitor;
using VeldaBex.Concert.Fenvitor.EvriTo;
using VeldaBex.Concert.Fenvitor.EvriTo.Entity;
using VeldaBex.Concert.Fenvitor.EvriTo.ServiceProxy;
using Xunit;

namespace VeldaBex.Tests.Fenvitor
{
    /// <summary>
    /// Starts the Fenvitor stand-in once on a free 127.0.0.1 port and points the client at it before
    /// any proxy is created.
    /// </summary>
    public sealed class FenvitorServerFixture : IDisposable
    {
        public FenvitorServerFixture()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Server = new FenvitorServer(port);
            Server.Start();
            ServiceFactory.Initialize(Server.BaseUrl);
        }

        public FenvitorServer Server { get; private set; }

        public void Dispose()
        {
            Server.Stop();
        }
    }

    [CollectionDefinition("Fenvitor")]
    public class FenvitorCollection : ICollectionFixture<FenvitorServerFixture>
    {
    }

    [Collection("Fenvitor")]
    public class EvriToClientTests
    {
        private readonly FenvitorServerFixture fixture;

        public EvriToClientTests(FenvitorServerFixture fixture)
        {
            this.fixture = fixture;
        }

        /// <summary>Logs in the way the program's login does: the token is stored per account and becomes the access key.</summary>
        private static NativeAccountToken LogIn(string userName, string password)
        {
            var token = ServiceFactory.AccountService.ClientLogion(userName, password);
            ServiceFactory.AddAccountToken(token);
            ServiceFactory.AccessKey = token.accessToken;
            return token;
        }

        [Fact]
        public void LoginGivesTokenAndAccountInfo()
        {
            var token = LogIn("demo_flowers", "flowers-123");

            var account = ServiceFactory.AccountService.GetAccountInfo();
            var excludeIps = ServiceFactory.AccountService.GetExcludeIp();

            Assert.Equal(1001, token.uid);
            Assert.Equal("demo_flowers", account.userName);
            Assert.Equal(300, account.budget);
            Assert.Equal(new[] { "127.0.0.9" }, excludeIps.ToArray());
        }

        [Fact]
        public void WrongPasswordGivesNoTokenAndAFailure()
        {
            var token = ServiceFactory.AccountService.ClientLogion("demo_flowers", "wrong");

            Assert.Null(token);
            Assert.Equal(FenvitorStore.WrongLogin, ServiceFactory.AccountService.Failures.Single().Code);
        }

        [Fact]
        public void KeywordUpdateIsStoredOnThePlatform()
        {
            LogIn("demo_flowers", "flowers-123");

            bool updated = ServiceFactory.KeywordService.Update(new NativeKeyword { id = 4003, status = "pause", matchType = "phrase" });
            var keyword = ServiceFactory.KeywordService.GetInfoById(4003);

            Assert.True(updated);
            Assert.Equal("pause", keyword.status);
            Assert.Equal("phrase", keyword.matchType);
        }

        [Fact]
        public void KeywordDeleteRemovesItFromTheGroup()
        {
            LogIn("demo_flowers", "flowers-123");

            int deleted = ServiceFactory.KeywordService.DeleteByIdList(new long[] { 4002 });
            var left = ServiceFactory.KeywordService.GetIdListByGroupId(3001, null, null);

            Assert.Equal(1, deleted);
            Assert.DoesNotContain(4002L, left);
            Assert.Contains(4001L, left);
        }

        [Fact]
        public void UploadedBidMovesTheLiveRank()
        {
            var token = LogIn("demo_flowers", "flowers-123");
            var rank = new RankServiceProxy(token.accessToken, fixture.Server.BaseUrl);
            Assert.Equal("左2", rank.GetRank("鲜花速递", "北京").ToString());
            // The shared access key now belongs to the other account; the upload must still act for 1001.
            LogIn("demo_gifts", "gifts-456");

            var result = ServiceFactory.GetKeywordService(1001).UpdateKeywords(new[] { new NativeKeyword { id = 4001, price = 3.5 } });

            Assert.Empty(result.failKeywordIds);
            var after = rank.GetRank("鲜花速递", "北京");
            Assert.Equal("左1", after.ToString());
            Assert.Equal(3001, after.left.groupid);
        }

        [Fact]
        public void BidForAnotherAccountsKeywordComesBackAsFailed()
        {
            LogIn("demo_flowers", "flowers-123");

            var result = ServiceFactory.GetKeywordService(1001).UpdateKeywords(new[] { new NativeKeyword { id = 4101, price = 9 } });

            Assert.Equal(new long[] { 4101 }, result.failKeywordIds);
        }

        [Fact]
        public void KeywordReportPagesCarryTheAccountsRows()
        {
            LogIn("demo_gifts", "gifts-456");
            var day = new DateTime(2026, 12, 1);

            var count = ServiceFactory.ReportService.GetKeywordCount(day, FenvitorReportLevel.account, null);
            var rows = ServiceFactory.ReportService.GetKeywordReport(day, FenvitorReportLevel.account, null, 1, 1000);

            Assert.Equal(1, count.totalPage);
            Assert.Equal(new long[] { 4101, 4102 }, rows.Select(r => r.keywordId).OrderBy(id => id).ToArray());
            Assert.All(rows, r => Assert.Equal(day, r.date));
        }

        [Fact]
        public void AccountStructureFileIsBuiltAndServed()
        {
            LogIn("demo_gifts", "gifts-456");

            string fileId = ServiceFactory.AccountService.GetAllObjects(null);
            string state, path, md5;
            ServiceFactory.AccountService.GetFileState(fileId, out state, out path, out md5);

            Assert.Equal("SUCCESS", state);
            Assert.StartsWith(fixture.Server.BaseUrl, path);
            byte[] gz = new WebClient().DownloadData(path);
            string text;
            using (var reader = new StreamReader(new GZipStream(new MemoryStream(gz), CompressionMode.Decompress), Encoding.UTF8))
                text = reader.ReadToEnd();
            Assert.StartsWith("ObjectType\tId\tParentId", text);
            Assert.Contains("Keyword\t4102\t3101\t生日礼物", text);
            Assert.DoesNotContain("\t4001\t", text);
        }

        [Fact]
        public void StateOfAnUnknownStructureFileComesBackAsAFailure()
        {
            LogIn("demo_gifts", "gifts-456");

            string state, path, md5;
            ServiceFactory.AccountService.GetFileState("no-such-file", out state, out path, out md5);

            Assert.Null(state);
            Assert.Null(path);
            Assert.Equal(FenvitorStore.NotFound, ServiceFactory.AccountService.Failures.Single().Code);
        }

        [Fact]
        public void BadTokenFailsWithCode80102AndClearsTheAccessKey()
        {
            ServiceFactory.AccessKey = "not-a-token";

            var account = ServiceFactory.AccountService.GetAccountInfo();

            Assert.Null(account);
            Assert.Equal(80102, ServiceFactory.AccountService.Failures.Single().Code);
            Assert.Equal(string.Empty, ServiceFactory.AccessKey);
        }

        [Fact]
        public void ActivationCodeIsRefused()
        {
            LogIn("demo_flowers", "flowers-123");

            var expiry = ServiceFactory.AccountService.ActivationCode("ANY-CODE");

            Assert.Null(expiry);
            Assert.Equal(80202, ServiceFactory.AccountService.Failures.Single().Code);
        }
    }
}
