/*
 * Base for the chained bid strategies; subclasses supply only GetFindTask. AutoBid is the entry
 * point. It first turns a Retry result into a crawl-error rollback, and handles no-impression and
 * not-in-top-120 rounds with per-instance counters; in all other cases it runs BidProcess.
 * BidProcess calls the keyword's analyzer with the subclass's task and appends that task, tagged
 * with the strategy name, to the history. BidPostProcess then runs on every path. A Search result
 * moves the keyword to the next strategy, or to EndStrategy, and hands it back to AutoBid. Any
 * other result files the keyword into one of two lists by whether its bid changed.
 */
using System;
using System.Collections.Generic;
using System.Threading;

using VeldaBex.Concert.AutoBidStrategyBase;
using BidAnalyzer;
using VeldaBex.Concert.AutoPosition.Model;
using VeldaBex.Concert.CrawlEngine.Parser;

namespace VeldaBex.Concert.AutoBidStrategy.Assemble
{
    [Serializable]
    public abstract class PhoenixStrategy : IStrategy
    {
        /// <summary>
        /// Counts consecutive NotInTop120 rounds on this instance; any other position type resets
        /// it to 0.
        /// </summary>
        private long _lastItemsCount;
        /// <summary>
        /// Counts consecutive NoImpression rounds spent waiting; running BidProcess or seeing any
        /// other position type resets it.
        /// </summary>
        private long _conNoImpression;
        public abstract FindTask? GetFindTask(BaseKeyword keywordModel, out StrategyResult strategyResult);

        public void Check(IKeywordModel keywordModel)
        {
            // Replaces the keyword's whole current strategy, including its Next chain, with a
            // ReCheckStrategy.
            keywordModel.Strategy = new ReCheckStrategy();
        }

        public virtual void BidProcess(IKeywordModel keywordModel, object refence)
        {
            // Only AutoPositionKeyword instances are supported; any other model throws
            // InvalidCastException here.
            var model = (AutoPositionKeyword)keywordModel;
            FindTask? task = null;
            StrategyResult strategyResult;
            task = GetFindTask(model, out strategyResult);
            switch (strategyResult)
            {
                case StrategyResult.Analyzer:
                    if (task != null)
                    {
                        // Find runs before the task is appended, so the analyzer sees the history
                        // without the current task.
                        var findResult = keywordModel.BidAnalyzer.Find(task.Value, model.FindTaskHistory);
                        var findTask = task.Value;
                        // Domains records the keyword's current strategy name on each history
                        // entry.
                        findTask.Domains = new string[] { model.Strategy.ToString() };
                        model.FindTaskHistory.Add(findTask);
                        model.LastFindResult = findResult;
                        model.PasteFindResult(findResult);
                    }
                    else model.LastFindResult = new FindResult { Type = ResultType.Search, Error = keywordModel.LastFindResult.Error };
                    break;
                // Skip bypasses the analyzer; any NewBid set by the subclass stands, and
                // LastFindResult is left unchanged.
                case StrategyResult.Skip:
                    if (task != null)
                    {
                        var findTask = task.Value;
                        findTask.Domains = new string[] { model.Strategy.ToString() };
                        model.FindTaskHistory.Add(findTask);
                    }
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        public virtual void BidPostProcess(IKeywordModel keywordModel, object refence)
        {
            var model = (AutoPositionKeyword)keywordModel;
            // An Empty result whose new bid falls below price protection becomes a PriceProtection
            // error, and a rollback replaces the rest of the chain.
            if (keywordModel.LastFindResult.Type == ResultType.Empty
                && model.NewBid < model.PriceProtection)
            {
                keywordModel.LastFindResult.Type = ResultType.Search;
                keywordModel.LastFindResult.Error = ErrorType.PriceProtection;
                keywordModel.Strategy.Next = new RollbackStrategy();
            }

            if (keywordModel.LastFindResult.Type == ResultType.Search)
            {
                // A missing Next ends the chain with EndStrategy rather than leaving no strategy.
                if (keywordModel.Strategy.Next != null)
                {
                    keywordModel.Strategy = keywordModel.Strategy.Next;
                }
                else
                {
                    keywordModel.Strategy = new EndStrategy();
                }
                // The result is marked Set before the keyword is handed back to AutoBid with the
                // strategy just installed.
                keywordModel.LastFindResult.Type = ResultType.Set;
                keywordModel.AutoBid(refence);
            }
            else
            {
                // Any non-Search result reaches here, and refence must then be an array of at
                // least two lists.
                UpdatePrice(model, (List<IKeywordModel>[])refence);
            }
        }

        public virtual void AutoBid(IKeywordModel keywordModel, object refence)
        {
            var model = (AutoPositionKeyword)keywordModel;
            if (model.LastFindResult != null
                && model.LastFindResult.Type == ResultType.Retry)
            {
                // For example, a Retry result becomes Search/CrawlError with a rollback queued, so
                // BidPostProcess switches the keyword to RollbackStrategy.
                model.LastFindResult = new FindResult { Type = ResultType.Search, Error = ErrorType.CrawlError };
                model.Strategy.Next = new RollbackStrategy();
            }
            else
            {
                switch (model.PositionType)
                {
                    // Applies to every position type except the two cases below, and clears both
                    // counters. A TooManyRequests error keeps the current bid without calling the
                    // analyzer.
                    default:
                        _lastItemsCount = 0;
                        _conNoImpression = 0;
                        if (model.LastFindResult != null && model.LastFindResult.Error == ErrorType.TooManyRequests) model.NewBid = model.CurrentBid;
                        else BidProcess(model, refence);
                        break;

                    case PositionType.NoImpression:
                        // With RetryTime 3, the first three rounds wait and keep the bid while the
                        // counter goes from 0 to 3, and the fourth round runs BidProcess.
                        if (_conNoImpression >= ConfigInit.RetryTime)
                        {
                            BidProcess(model, refence);
                            _conNoImpression = 0;
                        }
                        else
                        {
                            // A Set result with an unchanged bid makes BidPostProcess put the
                            // keyword into refence[1]. Thread.Sleep blocks the calling thread for
                            // the delay.
                            keywordModel.LastFindResult = new FindResult { Type = ResultType.Set, Error = ErrorType.NoChange };
                            model.NewBid = model.CurrentBid;
                            Thread.Sleep(ConfigInit.NoChangeDelayedTime);
                            _conNoImpression++;
                        }
                        break;

                    case PositionType.NotInTop120:
                        // The first NotInTop120 round keeps the bid; a second consecutive one
                        // gives up with NoImpression and queues a rollback.
                        if (_lastItemsCount >= 1)
                        {
                            keywordModel.LastFindResult = new FindResult { Type = ResultType.Search, Error = ErrorType.NoImpression };
                            keywordModel.Strategy.Next = new RollbackStrategy();
                            _lastItemsCount = 0;
                        }
                        else
                        {
                            keywordModel.LastFindResult = new FindResult { Type = ResultType.Set, Error = ErrorType.NoImpression };
                            model.NewBid = model.CurrentBid;
                            _lastItemsCount++;
                        }
                        break;
                }
            }
            // Runs after every branch, so every round ends either by advancing the chain or by
            // filing the keyword into a list.
            BidPostProcess(model, refence);
        }

        public virtual void UpdatePrice(BaseKeyword keywordModel, List<IKeywordModel>[] refence)
        {
            // refence[0] collects keywords whose bid changes and refence[1] those whose bid stays
            // the same.
            if (keywordModel.NewBid != keywordModel.CurrentBid)
            {
                refence[0].Add(keywordModel);
            }
            else
            {
                refence[1].Add(keywordModel);
            }
        }

        /// <summary>
        /// The strategy that BidPostProcess switches the keyword to after a Search result; null
        /// means EndStrategy.
        /// </summary>
        public virtual IStrategy Next { get; set; }

    }
}
