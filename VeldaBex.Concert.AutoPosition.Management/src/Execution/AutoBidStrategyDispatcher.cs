using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using global::BidAnalyzer;
using VeldaBex.Concert.AutoBidStrategyBase;

namespace VeldaBex.Concert.AutoPosition.Execution
{
    /// <summary>
    /// Takes one round's strategy output (changed bids, unchanged bids), uploads the changed bids
    /// through the platform's IBid in batches, and settles the keywords whose strategy chain has
    /// ended: Success when a new bid of theirs stands (NoNeedAdjust when the run changed nothing),
    /// Error when the upload failed.
    /// </summary>
    public class AutoBidStrategyDispatcher
    {
        private readonly IBid bid;

        private readonly int batchSize;

        private readonly int batchesPerMinute;

        private readonly Queue<DateTime> uploads = new Queue<DateTime>();

        private readonly HashSet<IKeywordModel> bidChanged = new HashSet<IKeywordModel>();

        /// <param name="bid">The platform's bid upload.</param>
        /// <param name="batchSize">Most keywords in one upload.</param>
        /// <param name="batchesPerMinute">Most uploads within one minute.</param>
        public AutoBidStrategyDispatcher(IBid bid, int batchSize, int batchesPerMinute)
        {
            this.bid = bid;
            this.batchSize = batchSize;
            this.batchesPerMinute = batchesPerMinute;
        }

        /// <summary>
        /// lists[0] holds the keywords with a new bid, lists[1] those without. Returns the
        /// keywords that are done.
        /// </summary>
        public IList<IKeywordModel> Dispatch(List<IKeywordModel>[] lists)
        {
            var failed = new HashSet<IKeywordModel>();
            for (int i = 0; i < lists[0].Count; i += batchSize)
            {
                WaitForUploadSlot();
                var batch = lists[0].Skip(i).Take(batchSize).ToList();
                foreach (var keyword in bid.Update(batch))
                {
                    failed.Add(keyword);
                }
                bidChanged.UnionWith(batch.Where(k => !failed.Contains(k)));
            }

            var finished = new List<IKeywordModel>();
            foreach (var keyword in lists[0].Concat(lists[1]))
            {
                var result = keyword.LastFindResult;
                if (failed.Contains(keyword))
                {
                    keyword.LastFindResult = new FindResult { KeyWordId = keyword.KeywordId, Type = ResultType.Error, Error = ErrorType.UploadFaild };
                    finished.Add(keyword);
                }
                else if (result != null && (result.Type == ResultType.Error || result.Type == ResultType.Fail))
                {
                    keyword.LastFindResult = new FindResult { KeyWordId = keyword.KeywordId, Type = ResultType.Error, Error = result.Error };
                    finished.Add(keyword);
                }
                else if (result != null && (result.Type == ResultType.TaskSucceed || result.Type == ResultType.Finish
                    || result.Type == ResultType.Succeed || result.Type == ResultType.Success))
                {
                    keyword.LastFindResult = new FindResult
                    {
                        KeyWordId = keyword.KeywordId,
                        Type = ResultType.Success,
                        Error = bidChanged.Contains(keyword) ? ErrorType.Success : ErrorType.NoNeedAdjust
                    };
                    finished.Add(keyword);
                }
            }
            return finished;
        }

        public void Cancel()
        {
            bid.Cancel();
        }

        private void WaitForUploadSlot()
        {
            while (uploads.Count > 0 && uploads.Peek() < DateTime.Now.AddMinutes(-1))
            {
                uploads.Dequeue();
            }
            if (uploads.Count >= batchesPerMinute)
            {
                var wait = uploads.Peek().AddMinutes(1) - DateTime.Now;
                if (wait > TimeSpan.Zero)
                {
                    Thread.Sleep(wait);
                }
                uploads.Dequeue();
            }
            uploads.Enqueue(DateTime.Now);
        }
    }
}
