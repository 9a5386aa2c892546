/*
 * Turns an auto-position executor's events into task run status, per-task keyword statistics,
 * adjustment log rows and static notification events. StartHandleEvent hooks the three static
 * handlers onto an executor and EndHandleEvent unhooks them, so the two calls should come in
 * pairs. State changes find the task by the executor's ID, map the background state onto
 * TaskRunStatus and raise Task_Caneled or Task_Completed when the executor stops. Each progress
 * report carries a batch of keywords: each result sets a keyword status, adds to the task's
 * counters under one shared lock and is written as log rows through the data-access object.
 */
using System;
using BidAnalyzer;
using VeldaBex.Concert.AutoBidStrategy.Assemble;
using VeldaBex.Concert.AutoPosition.Database;
using VeldaBex.Concert.AutoPosition.Execution;
using VeldaBex.Concert.AutoPosition.Model;
using VeldaBex.Concert.AutoBidStrategyBase;
using VeldaBex.Concert.BackgroundExecution.Contracts;


using System.Linq;
using System.Threading;

namespace VeldaBex.Concert.AutoPosition.Management
{
    public abstract class LogEventHandler
    {
        #region 推广终端事件
        public delegate void TaskCompletedEvent(int taskId);

        public delegate void TaskFailedEvent(int taskId, string errorCode);

        public delegate void TaskCaneledEvent(int taskId);

        public delegate void TaskWarningEvent(int taskId);

        /// <summary>
        /// These events are static, so every subscriber hears about every executor's tasks, and
        /// each handler is identified only by the task ID passed as an int.
        /// </summary>
        public static event TaskCompletedEvent Task_Completed;

        public static event TaskFailedEvent Task_Failed;

        public static event TaskCaneledEvent Task_Caneled;

        public static event TaskWarningEvent Task_Warning;
        #endregion

        /// <summary>
        /// One data-access object and one lock object are shared by all handler calls in this
        /// class.
        /// </summary>
        private static FenvitorAutoPositionDal _dal = new FenvitorAutoPositionDal();
        private static object _locker = new object();

        /// <summary>
        /// Subscribing the same executor twice attaches each handler twice, so every event would
        /// then be handled twice.
        /// </summary>
        public static void StartHandleEvent(AutoPositionExecutor executor)
        {
            executor.Error += executor_Error;
            executor.ProgressChanged += executor_ProgressChanged;
            executor.StateChanged += executor_StateChanged;
        }

        /// <summary>
        /// Removes exactly the three handlers added by StartHandleEvent; removing a handler that
        /// was never added does nothing.
        /// </summary>
        public static void EndHandleEvent(AutoPositionExecutor executor)
        {
            executor.Error -= executor_Error;
            executor.ProgressChanged -= executor_ProgressChanged;
            executor.StateChanged -= executor_StateChanged;
        }

        public static void TaskStateChanged(int taskId, TaskRunStatus taskRunStatus)
        {
            // Only Running raises an event here; the other listed states are ignored, and a value
            // not listed throws ArgumentOutOfRangeException.
            switch (taskRunStatus)
            {
                case TaskRunStatus.Running:
                    Task_Completed?.Invoke(taskId);
                    break;
                case TaskRunStatus.Unknow:
                case TaskRunStatus.Starting:
                case TaskRunStatus.Stopped:
                case TaskRunStatus.Completed:
                    break;
                default:
                    throw new ArgumentOutOfRangeException("taskRunStatus");
            }
        }

        public static void executor_StateChanged(object sender, StateChangedEventArgs e)
        {
            // The sender must be an AutoPositionExecutor, and its ID must match a task known to
            // the task manager, because the task's status and statistics are updated below.
            var executor = (AutoPositionExecutor)sender;
            var task = AutoPositionTaskManager.Instance.GetTask(executor.ID);
            switch (e.NewState)
            {
                case BackgroundExecution.BackgroundRunningState.Running:
                    task.RunStatus = TaskRunStatus.Running;
                    break;
                case BackgroundExecution.BackgroundRunningState.Stopped:
                    // The end time is stamped whenever the executor stops, whether the run was
                    // cancelled or ran to completion.
                    task.Statistics.EndTime = DateTime.Now;
                    if (e.OldState == BackgroundExecution.BackgroundRunningState.Running)
                        Task_Caneled?.Invoke((int)executor.ID);
                    else
                    {
                        // When the executor stops without having been running, wait until every
                        // keyword is counted as finished or failed (skipped keywords and those
                        // left open by a failed run count as failed) before raising the completed
                        // notice; this blocks the calling thread, polling every 500 ms.
                        while (task.Statistics.FailedWordsCount + task.Statistics.FinishWordsCount <
                               task.Statistics.TotalWordsCount)
                        {
                            Thread.Sleep(500);
                        }
                        Task_Completed?.Invoke((int)executor.ID);    
                    }
                    // RunStatus becomes Stopped only after the cancel or completed notice has been
                    // raised, including after the polling wait.
                    task.RunStatus = TaskRunStatus.Stopped;
                    break;
                case BackgroundExecution.BackgroundRunningState.Starting:
                    task.RunStatus = TaskRunStatus.Starting;
                    break;
                default:
                    task.RunStatus = TaskRunStatus.Unknow;
                    break;
            }
            // Prints the mapped status after every state change, including Unknow for states not
            // handled above.
            Console.WriteLine(task.RunStatus.ToString());
        }

        static void executor_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // The change context must be a KeywordBidChangeCompleteEventArgs, and every keyword in
            // it must be an AutoPositionKeyword, or the casts throw.
            var binfo = (KeywordBidChangeCompleteEventArgs)e.ChangeContext;
            int currentPosition;
            foreach (var bb in binfo.Keywords)
            {
                bb.DebugInfo.Roger();
                var keyword = (AutoPositionKeyword)bb;
                // Stays 0 for Error and Skipped results; only a successful finish computes the bid
                // change.
                decimal chengePirce = 0;
                switch (binfo.State)
                {
                    case AutoBidKeywordState.Finish:
                        switch (keyword.LastFindResult.Type)
                        {
                            case ResultType.Success:
                                // NoNeedAdjust, both not-found kinds, IndexNoIter and Budget all
                                // count as nothing to adjust, CounterRun maps to ReachCost, and
                                // any error kind not listed throws.
                                switch (keyword.LastFindResult.Error)
                                {
                                    case ErrorType.Success:
                                        keyword.Status = AutoPositionStatus.FinishAdjust;
                                        break;
                                    case ErrorType.NoNeedAdjust:
                                    case ErrorType.CreativesNotFound:
                                    case ErrorType.KeywordsNotFound:
                                        keyword.Status = AutoPositionStatus.NoNeedAdjust;
                                        break;
                                    case ErrorType.IndexLow:
                                    case ErrorType.InputValidError:
                                    case ErrorType.Rejected:
                                    case ErrorType.AdGroupIdNotChange:
                                        keyword.Status = AutoPositionStatus.FinishAdjustError;
                                        break;
                                    case ErrorType.CounterRun:
                                        keyword.Status = AutoPositionStatus.ReachCost;
                                        break;
                                    case ErrorType.IndexNoIter:
                                        keyword.Status = AutoPositionStatus.NoNeedAdjust;
                                        break;
                                    case ErrorType.Budget:
                                        keyword.Status = AutoPositionStatus.NoNeedAdjust;
                                        break;
                                    default:
                                        throw new ArgumentOutOfRangeException();
                                }
                                // Keeps the history steps whose price the current bid covers, or
                                // falls back to a single step at the keyword's standardized
                                // position. For example, with steps priced 1.0, 1.5 and 2.0 at
                                // positions 8, 4 and 2 and a current bid of 1.5, the steps at 8
                                // and 4 remain.
                                var currentPf = keyword.FindTaskHistory.Where(i => i.CurrentPrice <= keyword.CurrentBid).DefaultIfEmpty(new FindTask()
                                {
                                    CurrentPosition = keyword.StandardizationPostion()
                                });

                                // A lower number is a better position, so Min takes the best
                                // position reached; in the example above that is 4.
                                currentPosition = currentPf.Min(i => i.CurrentPosition);
                                // Positions 0 to 9 count as normal placement, and 10 or more as
                                // hidden behind creatives; 9 is Normal, 10 is HideBehindCreative.
                                if (currentPosition < 10)
                                {
                                    keyword.PositionType = CrawlEngine.Parser.PositionType.Normal;
                                }
                                else
                                {
                                    keyword.PositionType = CrawlEngine.Parser.PositionType.HideBehindCreative;
                                }
                                keyword.CurrentPosition = currentPosition;
                                // When detailed records are on, the fuller message after the
                                // switch replaces this short completion note.
                                if (!ConfigInit.DisplayRecord)
                                {
                                    HandleMessage.Add(keyword.TaskId,
                                    string.Format("关键词【{0}】调整完成", keyword.KeywordName));
                                }
                                // The change is measured from the original bid, not from LastBid,
                                // so it covers the whole adjustment.
                                chengePirce = keyword.NewBid - keyword.OriginalBid;
                                // A positive difference means the position number grew, so the
                                // keyword moved down: original 3 and current 5 give 2, which is
                                // counted as a rank drop.
                                var subPosition = keyword.CurrentPosition - keyword.OriginalPosition;
                                // All counter updates for one keyword happen inside one lock, so
                                // the totals stay consistent with each other across handler calls.
                                lock (_locker)
                                {
                                    if (chengePirce > 0)
                                    {
                                        keyword.Task.Statistics.PriceUpWordsCount += 1;
                                        keyword.Task.Statistics.TotalUpPrice += chengePirce;
                                    }
                                    else if (chengePirce == 0)
                                    {
                                        keyword.Task.Statistics.PriceHoldWordsCount += 1;
                                    }
                                    else
                                    {
                                        keyword.Task.Statistics.PriceDownWordsCount += 1;
                                        // The change is negative here, so subtracting it adds its
                                        // size: NewBid 1.2 against OriginalBid 1.5 gives -0.3 and
                                        // raises TotalDownPrice by 0.3.
                                        keyword.Task.Statistics.TotalDownPrice -= chengePirce;
                                    }
                                    if (subPosition > 0)
                                    {
                                        keyword.Task.Statistics.RankDownWordsCount += 1;
                                    }
                                    else if (subPosition == 0)
                                    {
                                        keyword.Task.Statistics.RankHoldWordsCount += 1;
                                    }
                                    else
                                    {
                                        keyword.Task.Statistics.RankUpWordsCount += 1;
                                    }
                                    keyword.Task.Statistics.TotalChangePrice += chengePirce;
                                    // With only a promotion target set, the keyword fails when it
                                    // ends below that target. Otherwise the right-side target is
                                    // offset by 10, so a right target of 2 fails at position 13
                                    // but not at 12.
                                    if (keyword.PromotionDesiredPosition != 0 && keyword.RightDesiredPosition == 0)
                                    {
                                        if ((keyword.CurrentPosition - keyword.PromotionDesiredPosition) > 0)
                                        {
                                            keyword.Task.Statistics.FailWordsCount += 1;
                                        }
                                    }
                                    else if ((keyword.CurrentPosition - keyword.RightDesiredPosition - 10) > 0)
                                    {
                                        keyword.Task.Statistics.FailWordsCount += 1;
                                    }
                                    // Every successful finish counts as finished, even when it was
                                    // also counted as a failure to reach the target just above.
                                    keyword.Task.Statistics.FinishWordsCount += 1;
                                }
                                break;
                            // An error result counts as failed and adds nothing to the price or
                            // rank totals.
                            case ResultType.Error:
                                keyword.Status = AutoPositionStatus.FinishAdjustError;
                                lock (_locker)
                                {
                                    keyword.Task.Statistics.FailedWordsCount += 1;
                                }
                                break;
                        }
                        // Builds one log row per search step, recording each step's price,
                        // position and target position.
                        var logList =
                            keyword.FindTaskHistory.Select(
                                i =>
                                    new AutoPositionLog
                                    {
                                        CreatedTime = DateTime.Now,
                                        CurrentBid = i.CurrentPrice,
                                        CurrentPositionCode = i.CurrentPosition,
                                        InputCrawlerTime = DateTime.Now,
                                        KeywordId = i.KeyWordId,
                                        KeywordName = keyword.KeywordName,
                                        NewBid = keyword.NewBid,
                                        OutputCrawlerTime = DateTime.Now,
                                        PositionGoalCode = i.ExpectedRank,
                                        PositionType = 0,
                                        Status = 0,
                                        TaskId = keyword.TaskId
                                    }).ToList();
                        // A closing row with the final bid, position and debug step is added only
                        // when there was at least one step, because its target comes from the last
                        // step.
                        if (logList.Count > 0)
                        {
                            logList.Add(new AutoPositionLog
                            {
                                CreatedTime = DateTime.Now,
                                CurrentBid = keyword.NewBid,
                                CurrentPositionCode = keyword.CurrentPosition,
                                InputCrawlerTime = DateTime.Now,
                                KeywordId = keyword.KeywordId,
                                KeywordName = keyword.KeywordName,
                                NewBid = keyword.NewBid,
                                OutputCrawlerTime = DateTime.Now,
                                PositionGoalCode = keyword.FindTaskHistory.Last().ExpectedRank,
                                PositionType = 0,
                                Status = (int)keyword.DebugInfo.Step,
                                TaskId = keyword.TaskId
                            });
                        }
                        // Runs for both success and error results; with no history steps, an empty
                        // list is still passed.
                        _dal.WriteLog(logList);
                        break;
                    // Skipped keywords are marked as still needing adjustment and counted as
                    // failed, so the stopped-state wait can reach the total.
                    case AutoBidKeywordState.Skipped:
                        keyword.Status = AutoPositionStatus.NeedAdjust;
                        lock (_locker)
                        {
                            keyword.Task.Statistics.FailedWordsCount += 1;
                        }
                        break;
                    default:
                        break;
                }
                try
                {
                    // The message reads from LastFindResult and Strategy for every keyword state,
                    // including skipped keywords and states outside the switch.
                    if (ConfigInit.DisplayRecord)
                    {
                        HandleMessage.Add(keyword.TaskId, string.Format("关键词【{0}】,当前策略【{5}】,价格：{1}->{2},状态:{3},信息:{4},时间:{6}", keyword.KeywordName, keyword.LastBid, keyword.NewBid, keyword.LastFindResult.Type.ToString(), keyword.LastFindResult.Error, keyword.Strategy, DateTime.Now));
                    }

                    // The same text goes to the console whether or not detailed records are
                    // enabled.
                    Console.WriteLine(string.Format("关键词【{0}】,当前策略【{5}】,价格：{1}->{2},状态:{3},信息:{4},时间:{6}", keyword.KeywordName, keyword.LastBid, keyword.NewBid, keyword.LastFindResult.Type.ToString(), keyword.LastFindResult.Error, keyword.Strategy, DateTime.Now));
                }
                catch (Exception)
                {
                }
                // Runs after the message, even when building or writing it threw, so the next
                // report's from-price starts at this report's new bid.
                keyword.LastBid = keyword.NewBid;
            }
        }

        private static void executor_Error(object sender, ErrorEventArgs e)
        {
            // A run that failed reports no more keywords, so those not yet counted count as failed.
            var statistics = AutoPositionTaskManager.Instance.GetTask(((AutoPositionExecutor)sender).ID).Statistics;
            statistics.FailedWordsCount = statistics.TotalWordsCount - statistics.FinishWordsCount;
        }
    }
}
