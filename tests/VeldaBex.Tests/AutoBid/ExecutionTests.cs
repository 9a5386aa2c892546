using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using BidAnalyzer;
using VeldaBex.Concert.AutoBidStrategyBase;
using VeldaBex.Concert.AutoPosition.Execution;
using VeldaBex.Concert.AutoPosition.Management;
using VeldaBex.Concert.AutoPosition.Model;
using VeldaBex.Concert.BackgroundExecution;
using VeldaBex.Concert.Fenvitor.EvriTo.Entity;
using VeldaBex.Concert.Fenvitor.EvriTo.ServiceProxy;
using VeldaBex.Conert.Fenvitor.PlatformAPI;
using VeldaBex.Tests.Fenvitor;
using Xunit;

namespace VeldaBex.Tests.AutoBid
{
    /// <summary>
    /// A running bid task as the main window steers it through AutoPositionTaskManager: pause,
    /// resume, and cancel with the bids put back on the platform (the Fenvitor stand-in).
    /// </summary>
    [Collection("Fenvitor")]
    public class ExecutionTests
    {
        private readonly FenvitorServerFixture fixture;

        public ExecutionTests(FenvitorServerFixture fixture)
        {
            this.fixture = fixture;
        }

        /// <summary>
        /// A keyword whose strategy keeps searching: every round it asks for one more crawl and
        /// keeps its bid, so the run goes on until it is stopped.
        /// </summary>
        private sealed class SearchingKeyword : AutoPositionKeyword
        {
            public int Rounds;

            public override void PasteCrawlItem(object item)
            {
                Interlocked.Increment(ref Rounds);
            }
        }

        private sealed class KeepSearching : IStrategy
        {
            public IStrategy Next { get; set; }

            public void AutoBid(IKeywordModel keywordModel, object refence)
            {
                keywordModel.LastFindResult = new FindResult { Type = ResultType.Doing };
                ((List<IKeywordModel>[])refence)[1].Add(keywordModel);
            }
        }

        private sealed class NoUpload : IBid
        {
            public IList<IKeywordModel> Update(IEnumerable<IKeywordModel> keywordModel)
            {
                return new List<IKeywordModel>();
            }

            public void Cancel()
            {
            }
        }

        /// <summary>
        /// A run that leaves all its keywords out: it reports them skipped and ends.
        /// </summary>
        private sealed class SkippingRun : AutoPositionExecutor
        {
            private readonly List<IKeywordModel> skipped;

            public SkippingRun(List<IKeywordModel> keywords)
                : base(keywords, new AutoBidStrategyDispatcher(new NoUpload(), 25, 60), 1, 1)
            {
                skipped = keywords;
            }

            protected override void Run()
            {
                ReportProgress(new KeywordBidChangeCompleteEventArgs(skipped, AutoBidKeywordState.Skipped));
            }
        }

        private static AutoPositionExecutor StartRun(AutoPositionTask task, SearchingKeyword keyword)
        {
            keyword.KeywordName = "鲜花速递";
            keyword.Strategy = new KeepSearching();
            var executor = new AutoPositionExecutor(new List<IKeywordModel> { keyword }, new AutoBidStrategyDispatcher(new NoUpload(), 25, 60), int.MaxValue, int.MaxValue) { ID = task.ID };
            task.Executer = executor;
            AutoPositionTaskManager.Instance.Add(task);
            BackgroundExecutionManager.Instance.Start(executor);
            Assert.True(SpinWait.SpinUntil(() => keyword.Rounds >= 2, 10000));
            return executor;
        }

        [Fact]
        public void PausedTaskRunsNoMoreRoundsUntilResumed()
        {
            var task = new AutoPositionTask { ID = 9101, AccountId = 1001 };
            var keyword = new SearchingKeyword();
            var executor = StartRun(task, keyword);

            AutoPositionTaskManager.Instance.Pause(task.ID);
            Thread.Sleep(300);
            int pausedAt = keyword.Rounds;
            Thread.Sleep(300);

            Assert.True(executor.IsPaused);
            Assert.Equal(BackgroundRunningState.Running, executor.State);
            Assert.Equal(pausedAt, keyword.Rounds);

            AutoPositionTaskManager.Instance.Resume(task.ID);
            Assert.True(SpinWait.SpinUntil(() => keyword.Rounds > pausedAt + 1, 10000));
            Assert.False(executor.IsPaused);

            AutoPositionTaskManager.Instance.Cancel(task.ID);
            Assert.True(SpinWait.SpinUntil(() => executor.State == BackgroundRunningState.Stopped, 10000));
        }

        /// <summary>
        /// Cancel with revert stops the run and uploads the keyword's bid from before the run
        /// (keyword 4001 of account 1001 on the stand-in, whose seed bid is 2.5).
        /// </summary>
        [Fact]
        public void CancelWithRevertStopsTheRunAndPutsTheOriginalBidBack()
        {
            var token = ServiceFactory.AccountService.ClientLogion("demo_flowers", "flowers-123");
            ServiceFactory.AddAccountToken(token);
            ServiceFactory.AccessKey = token.accessToken;
            ServiceFactory.GetKeywordService(1001).UpdateKeywords(new[] { new NativeKeyword { id = 4001, price = 2.4 } });

            var task = new AutoPositionTask { ID = 9102, AccountId = 1001, RunId = 1 };
            var bidKeyword = new AutoPositionKeyword
            {
                KeywordId = 4001,
                AccountId = 1001,
                KeywordName = "鲜花速递",
                RunId = 1,
                OriginalBid = 2.5m,
                CurrentBid = 2.4m,
                NewBid = 2.4m,
                OriginalPosition = 3
            };
            task.Keywords.Add(bidKeyword);
            task.runingKeywordIds = new long[] { 4001 };
            var executor = StartRun(task, new SearchingKeyword());

            AutoPositionTaskManager.Instance.Cancel(task.ID, true);

            Assert.True(SpinWait.SpinUntil(() => executor.State == BackgroundRunningState.Stopped, 10000));
            Assert.Equal(2.5m, bidKeyword.CurrentBid);
            Assert.Equal(AutoPositionStatus.Wait, bidKeyword.Status);
            Assert.Equal(2.5, ServiceFactory.KeywordService.GetInfoById(4001).price);
        }

        /// <summary>
        /// A run whose keyword was skipped still ends with the completed notice.
        /// </summary>
        [Fact]
        public void RunThatSkipsItsKeywordsIsReportedCompleted()
        {
            var task = new AutoPositionTask { ID = 9104, AccountId = 1001 };
            var keyword = new AutoPositionKeyword { KeywordId = 4001, KeywordName = "鲜花速递", Task = task, DebugInfo = new DebugInfo() };
            task.Statistics.TotalWordsCount = 1;
            var executor = new SkippingRun(new List<IKeywordModel> { keyword }) { ID = task.ID };
            AutoPositionTaskManager.Instance.Add(task);
            var completed = new ManualResetEvent(false);
            LogEventHandler.TaskCompletedEvent onCompleted = id => { if (id == task.ID) completed.Set(); };
            LogEventHandler.Task_Completed += onCompleted;
            try
            {
                LogEventHandler.StartHandleEvent(executor);
                BackgroundExecutionManager.Instance.Start(executor);
                Assert.True(completed.WaitOne(10000));
            }
            finally
            {
                LogEventHandler.Task_Completed -= onCompleted;
            }
            Assert.Equal(AutoPositionStatus.NeedAdjust, keyword.Status);
        }

        /// <summary>
        /// A whole run: ranks crawled from the stand-in, the task's strategies, bids uploaded
        /// until keyword 4001 ("鲜花速递", second at its seed bid 2.5) holds the first left slot
        /// asked for, within the task's limit. The task comes as the window hands it over (syncing,
        /// its keywords at rest).
        /// </summary>
        [Fact]
        public void TaskRunBidsTheKeywordUpToItsTargetRank()
        {
            var token = ServiceFactory.AccountService.ClientLogion("demo_flowers", "flowers-123");
            ServiceFactory.AddAccountToken(token);
            ServiceFactory.AccessKey = token.accessToken;
            FenvitorCrawlEngine.Initialize();

            var task = new AutoPositionTask
            {
                ID = 9103,
                AccountId = 1001,
                Name = "鲜花",
                RunStatus = TaskRunStatus.Syncing,
                Epsilon = 0.1m,
                BaseEntity = new AutoPositionAreaPrice { AreaId = 1, PromotionDesiredPosition = 1, PromotionMaxBid = 5m, MinBid = 0.5m }
            };
            var keyword = new AutoPositionKeyword { KeywordId = 4001, AccountId = 1001, KeywordName = "鲜花速递", CurrentBid = 2.5m };
            task.Keywords.Add(keyword);
            var completed = new ManualResetEvent(false);
            LogEventHandler.TaskCompletedEvent onCompleted = id => { if (id == task.ID) completed.Set(); };
            LogEventHandler.Task_Completed += onCompleted;
            try
            {
                AutoPositionTaskManager.Instance.Add(task);
                AutoPositionTaskManager.Instance.Execute(task.ID);
                Assert.True(completed.WaitOne(60000));
            }
            finally
            {
                LogEventHandler.Task_Completed -= onCompleted;
            }

            var rank = new RankServiceProxy(token.accessToken, fixture.Server.BaseUrl).GetRank("鲜花速递", "北京");
            Assert.Equal(AutoPositionStatus.FinishAdjust, keyword.Status);
            Assert.Equal(1, rank.left.ranking);
            Assert.True(keyword.CurrentBid > 2.5m && keyword.CurrentBid <= 5m);
            Assert.Equal((double)keyword.CurrentBid, ServiceFactory.KeywordService.GetInfoById(4001).price);
            ServiceFactory.GetKeywordService(1001).UpdateKeywords(new[] { new NativeKeyword { id = 4001, price = 2.5 } });
        }
    }
}
