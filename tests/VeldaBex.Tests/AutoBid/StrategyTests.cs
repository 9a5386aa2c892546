using System.Collections.Generic;
using BidAnalyzer;
using VeldaBex.Concert.AutoBidStrategy.Assemble;
using VeldaBex.Concert.AutoBidStrategyBase;
using VeldaBex.Concert.AutoPosition.Model;
using VeldaBex.Concert.CrawlEngine.Parser;
using Xunit;

namespace VeldaBex.Tests.AutoBid
{
    /// <summary>
    /// The bid strategies as the task manager runs them: AssembleStartegy chains them onto the
    /// keywords, then each round calls AutoBid with the changed/unchanged lists.
    /// </summary>
    public class StrategyTests
    {
        /// <summary>
        /// The keyword's analyzer: the program's BidManager behind the strategies' interface.
        /// </summary>
        private class BidManagerAnalyzer : IBidAnalyzer
        {
            private readonly BidManager manager = new BidManager();

            public FindResult Find(FindTask task, List<FindTask> history)
            {
                return manager.Find(task);
            }
        }

        private static AutoPositionKeyword Keyword(decimal currentBid)
        {
            return new AutoPositionKeyword
            {
                KeywordId = 42,
                KeywordName = "kw",
                CurrentBid = currentBid,
                OriginalBid = currentBid,
                NewBid = currentBid,
                MinBid = 0.50m,
                Epsilon = 0.10m,
                BidAnalyzer = new BidManagerAnalyzer(),
                DebugInfo = new DebugInfo()
            };
        }

        private static AutoPositionTask Task(SpillModel spill)
        {
            return new AutoPositionTask { ID = 1, SpillModel = spill };
        }

        private static List<IKeywordModel>[] Lists()
        {
            return new[] { new List<IKeywordModel>(), new List<IKeywordModel>() };
        }

        /// <summary>The ribbon's optimal choice (BestPrice) runs the optimal strategies.</summary>
        [Fact]
        public void AssembleChainsLeftThenRightWithOptimalSpill()
        {
            var keyword = Keyword(2.00m);
            keyword.TopDesiredPosition = 2;
            keyword.RightDesiredPosition = 3;

            AssembleManagement.AssembleStartegy(Task(SpillModel.BestPrice), new[] { keyword });

            var chain = new List<System.Type>();
            for (var s = keyword.Strategy; s != null; s = s.Next) chain.Add(s.GetType());
            Assert.Equal(new[] { typeof(LeftStrategy), typeof(LeftOptimalStrategy), typeof(RightStrategy), typeof(OptimalStrategy) }, chain);
        }

        [Fact]
        public void LeftStrategyRaisesBidWithinTopLimit()
        {
            var keyword = Keyword(2.00m);
            keyword.PositionType = PositionType.Top;
            keyword.CurrentPosition = 5;
            keyword.TopDesiredPosition = 2;
            keyword.TopMaxBid = 6.00m;
            AssembleManagement.AssembleStartegy(Task(SpillModel.NoSpill), new[] { keyword });
            var lists = Lists();

            keyword.AutoBid(lists);

            Assert.Contains(keyword, lists[0]);
            Assert.InRange(keyword.NewBid, 2.01m, 6.00m);
            var task = Assert.Single(keyword.FindTaskHistory);
            Assert.Equal(2, task.ExpectedRank);
            Assert.Equal(6.00m, task.UpperLimit);
            Assert.Equal(0.50m, task.LowerLimit);
        }

        [Fact]
        public void RightStrategyTargetsSideSlotOnCombinedScale()
        {
            var keyword = Keyword(1.00m);
            keyword.PositionType = PositionType.Right;
            keyword.CurrentPosition = 6;
            keyword.RightDesiredPosition = 3;
            keyword.RightMaxBid = 4.00m;
            AssembleManagement.AssembleStartegy(Task(SpillModel.NoSpill), new[] { keyword });
            var lists = Lists();

            keyword.AutoBid(lists);

            var task = Assert.Single(keyword.FindTaskHistory);
            Assert.Equal(16, task.CurrentPosition);
            Assert.Equal(13, task.ExpectedRank);
            Assert.Equal(4.00m, task.UpperLimit);
            Assert.InRange(keyword.NewBid, 1.01m, 4.00m);
        }

        [Fact]
        public void AtMaxBidBelowTargetKeepsBidWithOverUpperLimit()
        {
            var keyword = Keyword(3.00m);
            keyword.PositionType = PositionType.Top;
            keyword.CurrentPosition = 5;
            keyword.TopDesiredPosition = 1;
            keyword.TopMaxBid = 3.00m;
            AssembleManagement.AssembleStartegy(Task(SpillModel.NoSpill), new[] { keyword });
            var lists = Lists();

            keyword.AutoBid(lists);

            Assert.Equal(ResultType.Fail, keyword.LastFindResult.Type);
            Assert.Equal(ErrorType.OverUpperLimit, keyword.LastFindResult.Error);
            Assert.Equal(3.00m, keyword.NewBid);
            Assert.Contains(keyword, lists[1]);
        }

        [Fact]
        public void SecondRoundNotInTop120RollsBackToOriginalBid()
        {
            var keyword = Keyword(2.00m);
            keyword.OriginalBid = 1.50m;
            keyword.PositionType = PositionType.NotInTop120;
            keyword.TopDesiredPosition = 2;
            keyword.TopMaxBid = 6.00m;
            AssembleManagement.AssembleStartegy(Task(SpillModel.NoSpill), new[] { keyword });

            var first = Lists();
            keyword.AutoBid(first);
            Assert.Contains(keyword, first[1]);
            Assert.Equal(2.00m, keyword.NewBid);

            var second = Lists();
            keyword.AutoBid(second);
            Assert.IsType<RollbackStrategy>(keyword.Strategy);
            Assert.Equal(1.50m, keyword.NewBid);
            Assert.Equal(ResultType.Run, keyword.LastFindResult.Type);
            Assert.Equal(ErrorType.NoImpression, keyword.LastFindResult.Error);
            Assert.Contains(keyword, second[0]);
            Assert.Empty(keyword.FindTaskHistory);
        }

        [Fact]
        public void NoImpressionHoldsBidUntilRetryTime()
        {
            var retry = ConfigInit.RetryTime;
            ConfigInit.RetryTime = 2;
            try
            {
                var keyword = Keyword(2.00m);
                keyword.PositionType = PositionType.NoImpression;
                keyword.RightDesiredPosition = 3;
                keyword.RightMaxBid = 4.00m;
                AssembleManagement.AssembleStartegy(Task(SpillModel.NoSpill), new[] { keyword });
                var lists = Lists();

                keyword.AutoBid(lists);

                Assert.Equal(ResultType.Set, keyword.LastFindResult.Type);
                Assert.Equal(ErrorType.NoChange, keyword.LastFindResult.Error);
                Assert.Equal(2.00m, keyword.NewBid);
                Assert.Contains(keyword, lists[1]);
                Assert.Empty(keyword.FindTaskHistory);
            }
            finally
            {
                ConfigInit.RetryTime = retry;
            }
        }

        [Fact]
        public void MaxStrategyFirstRoundBidsUpperLimitThenSearchesAgain()
        {
            var keyword = Keyword(1.00m);
            keyword.RightDesiredPosition = 3;
            keyword.RightMaxBid = 4.00m;
            AssembleManagement.AssembleStartegy(Task(SpillModel.Maximum), new[] { keyword });
            var max = keyword.Strategy.Next;
            Assert.IsType<MaxStrategy>(max);
            // As after the right search gave up: one find task on record, the chain at MaxStrategy.
            keyword.FindTaskHistory.Add(new FindTask { CurrentPosition = int.MaxValue, ExpectedRank = 13, UpperLimit = 4.00m });
            keyword.LastFindResult = new FindResult { Type = ResultType.Set };
            keyword.Strategy = max;
            var lists = Lists();

            keyword.AutoBid(lists);

            Assert.Equal(4.00m, keyword.NewBid);
            Assert.IsType<RightStrategy>(keyword.Strategy);
            Assert.Same(max, keyword.Strategy.Next);
            Assert.Contains(keyword, lists[0]);
        }

        /// <summary>Third round, every recorded price above the side limit: the cheapest ranked price.</summary>
        [Fact]
        public void MaxStrategyThirdRoundAboveSideLimitBidsCheapestRankedPrice()
        {
            var keyword = Keyword(3.00m);
            keyword.RightDesiredPosition = 3;
            keyword.RightMaxBid = 2.00m;
            AssembleManagement.AssembleStartegy(Task(SpillModel.Maximum), new[] { keyword });
            keyword.Strategy = keyword.Strategy.Next;
            keyword.FindTaskHistory.Add(new FindTask { CurrentPrice = 3.00m, CurrentPosition = 14, ExpectedRank = 13, UpperLimit = 2.00m });
            keyword.FindTaskHistory.Add(new FindTask { CurrentPrice = 4.00m, CurrentPosition = 12, ExpectedRank = 13, UpperLimit = 2.00m });
            keyword.FindTaskHistory.Add(new FindTask { CurrentPrice = 2.50m, CurrentPosition = int.MaxValue, ExpectedRank = 13, UpperLimit = 2.00m });
            keyword.LastFindResult = new FindResult { Type = ResultType.Set };

            keyword.AutoBid(Lists());

            Assert.Equal(3.00m, keyword.NewBid);
        }
    }
}
