/*
 * Pushes new keyword bids to a per-account keyword service and reports which keywords it could not
 * update. FenvitorUploadAPI.Update groups the incoming models by account and sends one batch per
 * account. It copies NewBid into CurrentBid for each keyword the service accepted and returns the
 * input models that failed. Cancel only sets a flag, which Update reads before it starts sending.
 */
using System.Collections.Generic;
using System.Linq;
using BidAnalyzer;
using VeldaBex.Concert.AutoBidStrategyBase;
using VeldaBex.Concert.AutoPosition.Model;
using VeldaBex.Concert.CrawlEngine.Service;
using VeldaBex.Concert.Fenvitor.PlatformAPI;
using VeldaBex.Concert.Fenvitor.EvriTo.Entity;
using VeldaBex.Concert.Fenvitor.EvriTo.ServiceProxy;

namespace VeldaBex.Concert.Fenvitor.PlatformAPI
{
    /// <summary>
    /// Carries only an id, a bid and debug info; every strategy, analyzer and crawl member throws
    /// NotSupportedException.
    /// </summary>
    public class NativeKeywordModel : IKeywordModel
    {
        public long KeywordId
        {
            get;
            set;
        }

        public decimal NewBid
        {
            get;
            set;
        }

        public void AutoBid(object refence)
        {
            throw new System.NotSupportedException();
        }

        public IBidAnalyzer BidAnalyzer
        {
            get
            {
                throw new System.NotSupportedException();
            }

            set
            {
                throw new System.NotSupportedException();
            }
        }

        public IStrategy CheckStrategy
        {
            get
            {
                throw new System.NotSupportedException();
            }

            set
            {
                throw new System.NotSupportedException();
            }
        }

        public DebugInfo DebugInfo
        {
            get;
            set;
        }

        public object CrawlRequest
        {
            get
            {
                throw new System.NotSupportedException();
            }
        }

        public FindResult LastFindResult
        {
            get
            {
                throw new System.NotSupportedException();
            }

            set
            {
                throw new System.NotSupportedException();
            }
        }

        public void PasteCrawlItem(object item)
        {
            throw new System.NotSupportedException();
        }

        public IStrategy Strategy
        {
            get
            {
                throw new System.NotSupportedException();
            }

            set
            {
                throw new System.NotSupportedException();
            }
        }
    }

    public class FenvitorUploadAPI : IBid
    {
        private AutoPositionTask Task { get; set; }

        /// <summary>
        /// Never cleared once set, so every later Update call sends nothing and returns an empty
        /// list.
        /// </summary>
        private bool cancelling;

        public FenvitorUploadAPI(AutoPositionTask task)
        {
            this.Task = task;
            this.cancelling = false;
        }

        public IList<IKeywordModel> Update(IEnumerable<IKeywordModel> keywordModel)
        {
            // Each model must be an AutoPositionKeyword or the cast throws InvalidCastException;
            // this runs even when cancelling, because it comes before the flag check.
            var bidAPIList = keywordModel.Select(i => (AutoPositionKeyword)i).ToList();
            IList<long> errorIds = new List<long>();
            if (!cancelling)
            {
                // Batches per AccountId because a separate keyword service is obtained for each
                // account.
                var groupByUser = from autoPositionKeyword in bidAPIList
                                  group autoPositionKeyword by autoPositionKeyword.AccountId into newGroup
                                  select newGroup;
                foreach (var bidApiGroup in groupByUser)
                {
                    var keywordList = new List<NativeKeyword>();
                    var service = ServiceFactory.GetKeywordService(bidApiGroup.Key);
                    foreach (var autoPositionKeyword in bidApiGroup)
                    {
                        // The service takes the price as a double, so the decimal bid is converted
                        // and may lose precision.
                        var nativeKeyword = new NativeKeyword()
                        {
                            id = autoPositionKeyword.KeywordId,
                            price = (double)autoPositionKeyword.NewBid
                        };
                        keywordList.Add(nativeKeyword);
                    }

                    var result = service.UpdateKeywords(keywordList);
                    // Success with no failed ids commits every bid in the group.
                    if (result != null && result.failKeywordIds.Count() == 0)
                    {
                        bidApiGroup.ToList().ForEach(s => s.CurrentBid = s.NewBid);
                    }
                    else if (result == null)
                    {
                        // A null result counts every keyword of this account as failed, and their
                        // CurrentBid is left unchanged.
                        bidApiGroup.ToList().ForEach(s=> errorIds.Add(s.KeywordId));
                    }
                    else
                    {
                        // On partial failure only ids absent from failKeywordIds are committed.
                        // For example, account 7 sends ids 1 and 2 and the service reports [2]:
                        // keyword 1 gets CurrentBid updated and keyword 2 goes to errorIds.
                        bidApiGroup.Where(s => !result.failKeywordIds.Contains(s.KeywordId)).ToList().ForEach(i => i.CurrentBid = i.NewBid);
                        bidApiGroup.Where(s => result.failKeywordIds.Contains(s.KeywordId)).ToList().ForEach(i=> errorIds.Add(i.KeywordId));
                    }
                }
            }

            // Returns the caller's own model objects in input order; if a KeywordId appears twice
            // in the input, both entries are returned.
            return keywordModel.Where(i => errorIds.Contains(((AutoPositionKeyword)i).KeywordId)).ToList();
        }

        public void Cancel()
        {
            // Does not interrupt an Update already past its flag check; that call still sends all
            // of its groups.
            this.cancelling = true;
        }
    }
}
