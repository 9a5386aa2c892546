using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using global::BidAnalyzer;
using VeldaBex.Concert.AutoBidStrategyBase;
using VeldaBex.Concert.AutoPosition.Model;
using VeldaBex.Concert.BackgroundExecution;
using VeldaBex.Concert.CrawlEngine.Contracts;
using VeldaBex.Concert.CrawlEngine.Service;
using VeldaBex.Concert.SEMObjects;

namespace VeldaBex.Concert.AutoPosition.Execution
{
    /// <summary>
    /// Runs one task's keywords in rounds: each round crawls every open keyword's rank, lets its
    /// strategy chain set the next bid, and hands the bids to the dispatcher for upload. Keywords
    /// the dispatcher settles are reported as finished; keywords still open when the round or
    /// time limit is reached are reported as failed.
    /// </summary>
    public class AutoPositionExecutor : BackgroundExecutor
    {
        private readonly List<IKeywordModel> keywords;

        private readonly AutoBidStrategyDispatcher dispatcher;

        private readonly int maxRounds;

        private readonly int maxMinutes;

        private readonly ManualResetEvent resumed = new ManualResetEvent(true);

        public AutoPositionExecutor(List<IKeywordModel> keywords, AutoBidStrategyDispatcher dispatcher, int maxRounds, int maxMinutes)
        {
            this.keywords = keywords;
            this.dispatcher = dispatcher;
            this.maxRounds = maxRounds;
            this.maxMinutes = maxMinutes;
        }

        public bool IsPaused { get; private set; }

        /// <summary>
        /// The run stops before its next round until Resume.
        /// </summary>
        public void Pause()
        {
            IsPaused = true;
            resumed.Reset();
        }

        public void Resume()
        {
            IsPaused = false;
            resumed.Set();
        }

        public override void Cancel()
        {
            base.Cancel();
            dispatcher.Cancel();
            resumed.Set();
        }

        protected override void Run()
        {
            var open = new List<IKeywordModel>(keywords);
            var deadline = maxMinutes == int.MaxValue ? DateTime.MaxValue : DateTime.Now.AddMinutes(maxMinutes);
            for (int round = 0; open.Count > 0 && round < maxRounds && DateTime.Now < deadline; round++)
            {
                resumed.WaitOne();
                if (IsCancelling)
                {
                    return;
                }

                foreach (var keyword in open)
                {
                    keyword.PasteCrawlItem(Crawl(keyword));
                }

                var lists = new[] { new List<IKeywordModel>(), new List<IKeywordModel>() };
                foreach (var keyword in open)
                {
                    keyword.AutoBid(lists);
                }

                var finished = dispatcher.Dispatch(lists);
                if (finished.Count > 0)
                {
                    open.RemoveAll(finished.Contains);
                    ReportProgress(new KeywordBidChangeCompleteEventArgs(finished, AutoBidKeywordState.Finish));
                }
            }

            if (!IsCancelling && open.Count > 0)
            {
                foreach (var keyword in open)
                {
                    keyword.LastFindResult = new FindResult { KeyWordId = keyword.KeywordId, Type = ResultType.Error, Error = ErrorType.TaskFailed };
                }
                ReportProgress(new KeywordBidChangeCompleteEventArgs(open, AutoBidKeywordState.Finish));
            }
        }

        /// <summary>
        /// The keyword's own crawl request, or one for its text and bid area.
        /// </summary>
        private static CrawlerRequestItem Crawl(IKeywordModel keyword)
        {
            var request = keyword.CrawlRequest as CrawlRequest;
            if (request == null)
            {
                var autoPositionKeyword = (AutoPositionKeyword)keyword;
                request = new CrawlRequest
                {
                    Keyword = autoPositionKeyword.KeywordName,
                    Area = autoPositionKeyword.Area,
                    SearchEngineType = SearchEngineType.FenvitorParser,
                    UserState = keyword
                };
            }
            return CrawlManager.Instance.Crawl(request);
        }
    }
}
