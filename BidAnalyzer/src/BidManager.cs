/*
 * Runs a per-keyword price search for the cheapest bid that still reaches the expected rank.
 * Callers report each tried price and the position it got through Find. Each report is appended to
 * a per-keyword log, reduced to a hit or a miss, and checked against earlier reports. FindMatching
 * then either suggests the next price to try (Doing) or ends the search with Succeed or Fail,
 * dropping all state for that keyword. Three dictionaries keyed by keyword id hold the working
 * history, the full log and a count of inconsistent reports. Find, Delete, IsExists and
 * FindMatching share one lock around them.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BidAnalyzer
{
    /// <summary>
    /// 搜索关键词出价结果
    /// </summary>
    public class FindResult
    {
        /// <summary>
        /// 搜索状态
        /// </summary>
        public ErrorType Error;
        /// <summary>
        /// 当前搜索关键词Id
        /// </summary>
        public long KeyWordId;
        /// <summary>
        /// Reads the domains of the last log entry, so Logs must be set and non-empty.
        /// </summary>
        public string[] Domains { get { return this.Logs.Last().Domains; } }
        /// <summary>
        /// While Type is Doing, the next price to try; on Succeed, the final price; on Fail, the
        /// first logged price.
        /// </summary>
        public decimal Price;
        /// <summary>
        /// 当前搜索的结果排序
        /// </summary>
        public int Rank;
        /// <summary>
        /// 搜索状态
        /// </summary>
        public ResultType Type;
        /// <summary>
        /// 日志
        /// </summary>
        public List<FindTask> Logs;
    }

    public class BidManager
    {
        public BidManager()
        {
            TaskPool = new Dictionary<Int64, List<FindTask>>();
            TaskPool2 = new Dictionary<Int64, List<FindTask>>();
            LogsWrongCountPool = new Dictionary<long, int>();
        }

        private bool _isbusy;
        public bool IsBusy
        {
            get
            {
                return _isbusy;
            }
        }
        private object objlock = new object();

        /// <summary>
        /// Working history per keyword: a seed entry (position int.MaxValue, price 0), then the
        /// accepted reports with positions already reduced to hit or miss. An entry here marks the
        /// search as active.
        /// </summary>
        private Dictionary<Int64, List<FindTask>> TaskPool;
        /// <summary>
        /// Number of inconsistent reports seen for a keyword; it is not reset while the search
        /// lives.
        /// </summary>
        private Dictionary<Int64, int> LogsWrongCountPool;
        /// <summary>
        /// Full log per keyword of every report as received, with the caller's raw position.
        /// FindMatching reads it by indexer, so the entry must exist before that call.
        /// </summary>
        private Dictionary<Int64, List<FindTask>> TaskPool2;

        /// <summary>
        /// Source of the noise term in FindMatching.
        /// </summary>
        private Random random = new Random(DateTime.Now.Millisecond);
        /// <summary>
        /// Records one report and returns the outcome for its keyword. Public prices are rounded to
        /// cents into the internal fields the search uses, and the report is logged. A copy goes to
        /// FindMatching with its position reduced to ExpectedRank for a hit or ExpectedRank + 1 for
        /// a miss: with ExpectedRank 3, position 2 becomes 3 and position 7 becomes 4.
        /// </summary>
        public FindResult Find(FindTask task)
        {
            task.currentPrice = decimal.Round(task.CurrentPrice, 2);
            task.epsilon = decimal.Round(task.Epsilon, 2);
            task.lowerLimit = decimal.Round(task.LowerLimit, 2);
            task.upperLimit = decimal.Round(task.UpperLimit, 2);

            lock (this.objlock)
            {
                List<FindTask> list;
                if (this.TaskPool2.TryGetValue(task.KeyWordId, out list))
                {
                    list.Add(task);
                }
                else
                {
                    list = new List<FindTask> { task };
                    this.TaskPool2.Add(task.KeyWordId, list);
                }
            }

            // FindMatching builds exactly one result, for this keyword.
            var res = FindMatching(new FindTask { CurrentPosition = task.CurrentPosition <= task.ExpectedRank ? task.ExpectedRank : task.ExpectedRank + 1, currentPrice = task.currentPrice, Domains = task.Domains, epsilon = task.epsilon, ExpectedRank = task.ExpectedRank, KeyWordId = task.KeyWordId, lowerLimit = task.lowerLimit, upperLimit = task.upperLimit }).First(i => i.KeyWordId == task.KeyWordId);

            #region test
            // If the suggested price was already tried, the logged position for it is reused and
            // the search runs again without asking the caller. Each such round appends another log
            // entry for this task.
            if (res.Type == ResultType.Doing)
            {
                var list = res.Logs.Where(i => i.CurrentPrice == res.Price).ToList();
                if (list.Count > 0)
                {
                    task.CurrentPrice = res.Price;
                    task.CurrentPosition = list.First().CurrentPosition;
                    return Find(task);
                }
            }
            #endregion

            return res;
        }
        /// <summary>
        /// Logs the task and searches with it exactly as given: the public fields are not rounded
        /// into the internal ones, and the position is not reduced to hit or miss.
        /// </summary>
        public FindResult OldFind(FindTask task)
        {
            if (this.TaskPool2.ContainsKey(task.KeyWordId))
            {
                this.TaskPool2[task.KeyWordId].Add(task);
            }
            else
            {
                this.TaskPool2.Add(task.KeyWordId, new List<FindTask> { task });
            }

            return FindMatching(task).First(i => i.KeyWordId == task.KeyWordId);
        }

        /// <summary>
        /// Drops all state for a keyword, but only if its search is active in TaskPool; otherwise
        /// any log for it stays.
        /// </summary>
        public void Delete(Int64 keywordId)
        {
            lock (this.objlock)
            {
                if (TaskPool.Remove(keywordId))
                {
                    TaskPool2.Remove(keywordId);
                    LogsWrongCountPool.Remove(keywordId);
                }
            }
        }
        /// <summary>
        /// True when the keyword's search is active and some logged report had an internal price
        /// below price and a position other than int.MaxValue.
        /// </summary>
        public bool IsExists(Int64 keywordId, decimal price)
        {
            lock (this.objlock)
            {
                return TaskPool.ContainsKey(keywordId) ? TaskPool2[keywordId].Exists(c => c.currentPrice < price && c.CurrentPosition < int.MaxValue) : false;
            }
        }

        /// <summary>
        /// Feeds one reduced report into the keyword's search and decides the outcome; the report
        /// must already be in TaskPool2.
        /// </summary>
        private IEnumerable<FindResult> FindMatching(FindTask task)
        {
            // Noise in [-1, 1), added to some suggested prices before clamping.
            decimal undecimal = (decimal)random.NextDouble() * 2 - 1;

            lock (this.objlock)
            {
                this._isbusy = true;
                var reslut = new Dictionary<Int64, FindResult> { { task.KeyWordId, new FindResult { KeyWordId = task.KeyWordId } } };

                List<FindTask> tmplist;
                // In an active search, a report is consistent when its price is below every
                // better-ranked entry and above every worse-ranked one. With reduced positions, a
                // hit must cost more than all misses, and a miss less than all hits and more than
                // the seed's 0.
                if (this.TaskPool.TryGetValue(task.KeyWordId, out tmplist))
                {
                    //尝试上边界
                    if (task.currentPrice < tmplist.Where(i => i.CurrentPosition < task.CurrentPosition).DefaultIfEmpty(new FindTask { currentPrice = decimal.MaxValue }).Min(i => i.currentPrice) && task.currentPrice > tmplist.Where(i => i.CurrentPosition > task.CurrentPosition).DefaultIfEmpty(new FindTask { currentPrice = 0 }).Max(i => i.currentPrice))
                    {
                        var tmpItem = tmplist.Last();
                        // Fails the search in three cases: a bid at or above the upper limit still
                        // misses now, the previous entry did so, or the price exceeds the upper
                        // limit.
                        if ((task.currentPrice >= task.upperLimit && task.CurrentPosition > task.ExpectedRank) ||//第一次就在最大值
                            (tmpItem.currentPrice >= task.upperLimit && tmpItem.CurrentPosition > tmpItem.ExpectedRank) ||//第二次就在最大值
                            (task.currentPrice > task.upperLimit))
                        {
                            var logs = TaskPool2[task.KeyWordId];

                            reslut[task.KeyWordId].Type = ResultType.Fail;
                            reslut[task.KeyWordId].Error = ErrorType.OverUpperLimit;
                            // A failure reports the price and raw position of the first logged
                            // report.
                            reslut[task.KeyWordId].Price = logs.First().currentPrice;
                            reslut[task.KeyWordId].Rank = logs.First().CurrentPosition;

                            this.TaskPool[task.KeyWordId].Add(task);
                            reslut[task.KeyWordId].Logs = logs;

                            TaskPool.Remove(task.KeyWordId);
                            TaskPool2.Remove(task.KeyWordId);
                            LogsWrongCountPool.Remove(task.KeyWordId);
                        }
                        else
                        {
                            tmplist.Add(task);
                        }
                    }
                    else
                    {
                        // An inconsistent report replaces the last entry up to three times; the
                        // fourth fails the search. The count is checked before it is raised, so
                        // counts 0, 1 and 2 pass and 3 fails.
                        if (this.LogsWrongCountPool[task.KeyWordId] >= 3)
                        {
                            var logs = this.TaskPool2[task.KeyWordId];

                            reslut[task.KeyWordId].Type = ResultType.Fail;
                            reslut[task.KeyWordId].Error = ErrorType.LogsWrong;
                            reslut[task.KeyWordId].Price = logs.First().currentPrice;
                            reslut[task.KeyWordId].Rank = logs.First().CurrentPosition;
                            tmplist.Add(task);
                            reslut[task.KeyWordId].Logs = logs;

                            TaskPool.Remove(task.KeyWordId);
                            TaskPool2.Remove(task.KeyWordId);
                            LogsWrongCountPool.Remove(task.KeyWordId);
                        }
                        else
                        {
                            LogsWrongCountPool[task.KeyWordId]++;
                            tmplist.Remove(tmplist.Last());
                            tmplist.Add(task);
                        }
                    }
                }
                else
                {
                    // A new search starts with a seed miss at price 0, so later steps always find
                    // at least one miss.
                    tmplist = new List<FindTask>
                    { 
                        new FindTask{ CurrentPosition=int.MaxValue,currentPrice=0,epsilon=task.epsilon,ExpectedRank=task.ExpectedRank,KeyWordId=task.KeyWordId,upperLimit=task.upperLimit,lowerLimit=task.lowerLimit,Domains=task.Domains},//标记
                        task 
                    };
                    this.TaskPool.Add(task.KeyWordId, tmplist);
                    this.LogsWrongCountPool.Add(task.KeyWordId, 0);

                    // A first report priced exactly at the upper limit that still misses fails at
                    // once.
                    if (task.currentPrice == task.upperLimit && task.CurrentPosition > task.ExpectedRank)//最大值已经大于第一位，无法爬取
                    {
                        var logs = TaskPool2[task.KeyWordId];
                        reslut[task.KeyWordId].Type = ResultType.Fail;
                        reslut[task.KeyWordId].Error = ErrorType.OverUpperLimit;
                        reslut[task.KeyWordId].Price = logs.First().currentPrice;
                        reslut[task.KeyWordId].Rank = logs.First().CurrentPosition;
                        reslut[task.KeyWordId].Logs = logs;

                        TaskPool.Remove(task.KeyWordId);
                        TaskPool2.Remove(task.KeyWordId);
                        LogsWrongCountPool.Remove(task.KeyWordId);
                    }
                }

                //计算结果
                var tmpres = from i in this.TaskPool
                             where i.Key == task.KeyWordId
                             select i;

                // Holds the keyword's history, or nothing if a branch above ended the search; in
                // that case the result built there is returned unchanged.
                var list = tmpres.ToList();

                foreach (var res in list)
                {
                    var latestItem = res.Value.Last();

                    // Only misses so far, the seed included, so the search moves upward.
                    if (res.Value.All(i => i.CurrentPosition > i.ExpectedRank))//第一个最大值：<最大，最大，最大>or<最大>
                    {
                        // When no report has ranked at all, the history is cut back to the seed
                        // alone.
                        if (TaskPool2[res.Key].All(i => i.CurrentPosition == int.MaxValue))//Logs为最大值时
                        {
                            TaskPool[res.Key].RemoveRange(1, TaskPool[res.Key].Count - 1);
                        }


                        reslut[res.Key].Type = ResultType.Doing;

                        // If the latest try reached the upper limit, that limit is suggested.
                        // After only one logged report, the suggestion is the midpoint to the
                        // upper limit plus noise, but at least epsilon plus a cent above the
                        // current price. Otherwise it jumps to the upper limit. The value is then
                        // clamped to the limits and rounded. Example: upper 10, current 4, epsilon
                        // 0.5 and noise 0.3 give max(7.3, 4.51) = 7.30.
                        reslut[res.Key].Price = Math.Round(Math.Min(Math.Max(//始终基于第一个最大值
                            latestItem.currentPrice>=latestItem.upperLimit?latestItem.upperLimit:
                            TaskPool2[res.Key].Count() <= 1 ?//保证至少两条才开始优化
                            Math.Max((latestItem.upperLimit + latestItem.currentPrice) / 2 + undecimal, latestItem.currentPrice + latestItem.epsilon + .01m)
                            : latestItem.upperLimit, latestItem.lowerLimit), latestItem.upperLimit), 2, MidpointRounding.AwayFromZero);
                        reslut[res.Key].Logs = TaskPool2[res.Key];
                    }
                    else //执行计算
                    {
                        {
                            {
                                // Cheapest hit so far; on equal prices the later entry wins.
                                var may = res.Value.Where(i => i.CurrentPosition <= i.ExpectedRank).Aggregate((a, b) => a.currentPrice < b.currentPrice ? a : b);

                                // Dearest miss, never below the seed's 0.
                                var disPrice = (decimal?)res.Value.Where(i => i.CurrentPosition > i.ExpectedRank).Select(i => i.currentPrice).Max();

                                // Cheapest hit and dearest miss are within epsilon (or one cent),
                                // so the cheapest hit is the answer. Both Where clauses are non-empty
                                // here, because this branch runs only when some entry hits and the
                                // seed always misses.
                                if (may.currentPrice - disPrice <= Math.Max(latestItem.epsilon, .01m))//达到精度，查找精度范围内最大值
                                {
                                    // A hit above the upper limit is not accepted; the search
                                    // stays Doing and suggests the upper limit.
                                    if (may.currentPrice > latestItem.upperLimit)//最低上限价也超过了最大值，无法爬取
                                    {
                                        reslut[res.Key].Type = ResultType.Doing;
                                        reslut[res.Key].Price = latestItem.upperLimit;

                                        reslut[res.Key].Logs = TaskPool2[res.Key];
                                    }
                                    else
                                    {
                                        reslut[res.Key].Type = ResultType.Succeed;
                                        reslut[res.Key].Price = Math.Round(may.currentPrice, 2, MidpointRounding.AwayFromZero);
                                        // Rank is the raw position of the last log entry with the
                                        // winning price.
                                        reslut[res.Key].Rank = TaskPool2[res.Key].Last(i => i.currentPrice == may.currentPrice).CurrentPosition;
                                        reslut[res.Key].Logs = TaskPool2[res.Key];

                                        TaskPool.Remove(res.Key);
                                        TaskPool2.Remove(res.Key);
                                        LogsWrongCountPool.Remove(res.Key);
                                    }
                                }
                                else
                                {
                                    reslut[res.Key].Type = ResultType.Doing;
                                    // A hit at or below the lower limit cannot go any cheaper, so
                                    // the search ends with Succeed and the OverLowerLimit code.
                                    if (latestItem.currentPrice <= latestItem.lowerLimit && latestItem.CurrentPosition <= latestItem.ExpectedRank)//当前价格已经低于等于最低限价
                                    {
                                        reslut[res.Key].Type = ResultType.Succeed;
                                        reslut[res.Key].Error = ErrorType.OverLowerLimit;
                                        reslut[res.Key].Price = latestItem.currentPrice;
                                        reslut[res.Key].Logs = TaskPool2[res.Key];
                                        reslut[res.Key].Rank = TaskPool2[res.Key].Last().CurrentPosition;//最后一个肯定是满足条件结果

                                        TaskPool.Remove(res.Key);
                                        TaskPool2.Remove(res.Key);
                                        LogsWrongCountPool.Remove(res.Key);
                                    }
                                    else
                                    {
                                        // With more than one log entry, the next price is the
                                        // midpoint of the cheapest hit and the dearest miss: hit 8
                                        // and miss 5 give 6.50. After a single report that hit, it
                                        // is 90% of that price plus noise, but at least epsilon
                                        // below it: 10 with epsilon 0.5 and noise -0.2 gives
                                        // min(8.8, 9.5) = 8.80. Both results are clamped to the
                                        // limits and rounded to cents.
                                        reslut[res.Key].Price = TaskPool2[res.Key].Count() > 1 ?
                                                Math.Round(Math.Min(Math.Max((may.currentPrice + disPrice.Value) / 2, latestItem.lowerLimit), latestItem.upperLimit), 2, MidpointRounding.AwayFromZero) :
                                                Math.Round(Math.Min(Math.Max(Math.Min(latestItem.currentPrice * 0.9m + undecimal, latestItem.currentPrice - latestItem.epsilon), latestItem.lowerLimit), latestItem.upperLimit), 2, MidpointRounding.AwayFromZero);
                                        reslut[res.Key].Logs = TaskPool2[res.Key];
                                    }
                                }
                            }
                        }
                    }
                }
                // IsBusy is true only while this call left the keyword's search in progress.
                this._isbusy = reslut.Any(i => i.Value.Type == ResultType.Doing);
                return from i in reslut select i.Value;
            }
        }
    }
}
