/*
 * Static handlers that translate the events of an AutoPositionExecutor into task run states,
 * per-keyword statuses, task statistics, user messages and CSV log rows. StartHandleEvent wires
 * the three handlers onto an executor and EndHandleEvent removes them again. On a state change the
 * owning task is looked up by the executor's ID, its RunStatus is updated, and the static
 * Task_Completed or Task_Caneled event is raised when the run completes. Each progress event
 * carries a batch of keywords. For each one the handler sets its status, folds its bid and rank
 * change into the shared task statistics under a lock, and appends its search history to a
 * per-task CSV file under a second lock.
 */
using VeldaBex.Concert.AutoBidStrategyBase;
using BidAnalyzer;
using VeldaBex.Concert.AutoBidStrategy.Assemble;
using VeldaBex.Concert.AutoPosition.Execution;
using VeldaBex.Concert.AutoPosition.Model;
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;


namespace VeldaBex.Concert.AutoPosition.Management
{
    /// <summary>
    /// Holds only static members, so every subscribed executor shares the same handlers, events and
    /// locks.
    /// </summary>
    public abstract class TestLogEventHandler
    {
        #region Public Events

        public delegate void TaskCompletedEvent(int taskId);
        public delegate void TaskFailedEvent(int taskId, String errorCode);
        public delegate void TaskCaneledEvent(int taskId);
        public delegate void TaskWarningEvent(int taskId);

        /// <summary>
        /// Serialises appends to the per-task CSV files.
        /// </summary>
        private static object sync = new object();
        /// <summary>
        /// Serialises updates to AutoPositionTask.Statistics, which several progress events may
        /// touch at once.
        /// </summary>
        private static object _locker = new object();

        /// <summary>
        /// Raised for every executor, so subscribers tell tasks apart by the taskId argument.
        /// </summary>
        public static event TaskCompletedEvent Task_Completed;
        public static event TaskFailedEvent Task_Failed;
        public static event TaskCaneledEvent Task_Caneled;
        public static event TaskWarningEvent Task_Warning;

        #endregion

        /// <summary>
        /// Each call adds one more subscription, so calling it twice for the same executor makes
        /// every event be handled twice until EndHandleEvent is called twice.
        /// </summary>
        public static void StartHandleEvent(AutoPositionExecutor executor)
        {
            executor.Error += executor_Error;
            executor.ProgressChanged += executor_ProgressChanged;
            executor.StateChanged += executor_StateChanged;
        }

        public static void EndHandleEvent(AutoPositionExecutor executor)
        {
            executor.Error -= executor_Error;
            executor.ProgressChanged -= executor_ProgressChanged;
            executor.StateChanged -= executor_StateChanged;
        }

        /// <summary>
        /// Only Pausing leads to an action; the other known states are accepted and ignored, and
        /// any other value throws.
        /// </summary>
        public static void TaskStateChanged(int taskId, TaskRunStatus taskRunStatus)
        {
            switch (taskRunStatus)
            {
                case TaskRunStatus.Crawling:
                    break;
                case TaskRunStatus.NotStart:
                    break;
                case TaskRunStatus.TaskFinish:
                    break;
                case TaskRunStatus.Pausing:
                    // Pausing raises Task_Completed. If no handler is subscribed, nothing is
                    // raised.
                    Task_Completed?.Invoke(taskId);
                    break;
                case TaskRunStatus.ExcuteBid:
                    break;
                default:
                    throw new ArgumentOutOfRangeException("taskRunStatus");
            }
        }

        public static void executor_StateChanged(object sender, VeldaBex.Concert.BackgroundExecution.Contracts.StateChangedEventArgs e)
        {
            // The sender must be an AutoPositionExecutor, or the cast throws; its ID is the key
            // for the task in AutoPositionTaskManager.
            AutoPositionExecutor executor = (AutoPositionExecutor)sender;
            AutoPositionTask task = AutoPositionTaskManager.Instance.GetTask(executor.ID);
            switch (e.NewState)
            {
                case VeldaBex.Concert.BackgroundExecution.BackgroundRunningState.Running:
                    task.RunStatus = TaskRunStatus.Crawling;
                    break;
                // EndTime is stamped on every completion, whether it is reported as canceled or as
                // completed.
                case VeldaBex.Concert.BackgroundExecution.BackgroundRunningState.Completed:
                    task.RunStatus = TaskRunStatus.TaskFinish;
                    task.Statistics.EndTime = DateTime.Now;
                    if (e.OldState == VeldaBex.Concert.BackgroundExecution.BackgroundRunningState.Pausing)
                    {
                        // A run that reaches Completed directly from Pausing is reported to
                        // subscribers as canceled rather than completed.
                        Task_Caneled?.Invoke((int)executor.ID);
                    }
                    else
                    {
                        Task_Completed?.Invoke((int)executor.ID);
                    }
                    break;
                case VeldaBex.Concert.BackgroundExecution.BackgroundRunningState.Pausing:
                    task.RunStatus = TaskRunStatus.Pausing;
                    break;
                default:
                    // Any background state other than Running, Completed or Pausing resets the
                    // task to NotStart.
                    task.RunStatus = TaskRunStatus.NotStart;
                    break;
            }
            Console.WriteLine(task.RunStatus.ToString());
        }

        static void executor_ProgressChanged(object sender, VeldaBex.Concert.BackgroundExecution.Contracts.ProgressChangedEventArgs e)
        {

            // The progress context must be a KeywordBidChangeCompleteEventArgs and each keyword an
            // AutoPositionKeyword, or the casts throw.
            KeywordBidChangeCompleteEventArgs args = (KeywordBidChangeCompleteEventArgs)e.ChangeContext;
            foreach (IKeywordModel kmodel in args.Keywords)
            {
                kmodel.DebugInfo.Roger(); 
                VeldaBex.Concert.AutoPosition.Model.AutoPositionKeyword keyword = (VeldaBex.Concert.AutoPosition.Model.AutoPositionKeyword)kmodel;
                switch (args.State)
                {
                    case AutoBidKeywordState.KeywordBided:
                        // Only Success and Error are handled; any other result type leaves the
                        // status unchanged, but the log rows below are still written.
                        switch (keyword.LastFindResult.Type)
                        {
                            case ResultType.Success:
                                switch (keyword.LastFindResult.Error)
                                {
                                    case ErrorType.DataError:
                                        keyword.Status = Model.AutoPositionStatus.CrawlingDataError;
                                        break;
                                    case ErrorType.Normal:
                                    case ErrorType.FenvitorMonery:
                                    case ErrorType.FenvitorSucceeded:
                                        keyword.Status = Model.AutoPositionStatus.Completed;
                                        break;
                                    case ErrorType.NoPositiion:
                                    case ErrorType.HasPositiionButPriceTooHigh:
                                    case ErrorType.UpperLimit:
                                        // All() is true on an empty set, so the error also becomes
                                        // UpperLimit when every recorded price exceeds the upper
                                        // limit. Example: limit 2.0 and a history of (1.0,
                                        // MaxValue) and (3.0, 1) keeps only the first entry, so
                                        // the error is rewritten.
                                        if (keyword.FindTaskHistory.Count > 1)//次数大于1的时候检测是不是价格一直在最大值
                                        {
                                            var tasks = keyword.FindTaskHistory;
                                            if (tasks.Where(i => i.CurrentPrice <= keyword.GetLeftSetting().UpperLimit).All(i => i.CurrentPosition == int.MaxValue))
                                            {
                                                keyword.LastFindResult.Error = ErrorType.UpperLimit;
                                            }
                                        }
                                        // All three errors in this group end as ReachedUpperLimit,
                                        // whether or not the error was rewritten above.
                                        keyword.Status = Model.AutoPositionStatus.ReachedUpperLimit;
                                        break;
                                    case ErrorType.LowerLimit:
                                        keyword.Status = Model.AutoPositionStatus.ReachedLowerLimit;
                                        break;
                                    case ErrorType.ApiError:
                                        keyword.Status = Model.AutoPositionStatus.Completed;
                                        break;
                                    case ErrorType.KeywordNotReadly:
                                    case ErrorType.KeywordNotReadlyButBidSet:
                                        keyword.Status = Model.AutoPositionStatus.Completed;
                                        break;
                                    // An unknown error value throws, which also stops processing
                                    // of the remaining keywords in this batch.
                                    default:
                                        throw new ArgumentOutOfRangeException();
                                }

                                var difference = keyword.NewBid - keyword.OriginalBid;
                                // A larger position number is a worse rank, so a positive diff
                                // counts as rank down. This uses CurrentPosition before it is
                                // recomputed below.
                                var diff = keyword.CurrentPosition - keyword.OriginalPosition;
                                lock (_locker)
                                {
                                    if (difference > 0)
                                    {
                                        keyword.Task.Statistics.PriceUpWordsCount += 1;
                                        keyword.Task.Statistics.TotalUpPrice += difference;
                                    }
                                    else if (difference == 0)
                                    {
                                        keyword.Task.Statistics.PriceHoldWordsCount += 1;
                                    }
                                    else
                                    {
                                        keyword.Task.Statistics.PriceDownWordsCount += 1;
                                        // Subtracting the negative difference adds its size.
                                        // Example: OriginalBid 2.0 and NewBid 1.5 give -0.5, so
                                        // TotalDownPrice grows by 0.5 and TotalChangePrice falls
                                        // by 0.5.
                                        keyword.Task.Statistics.TotalDownPrice -= difference;//负数
                                    }
                                    //排名
                                    if (diff > 0)
                                    {
                                        keyword.Task.Statistics.RankDownWordsCount += 1;
                                    }
                                    else if (diff == 0)
                                    {
                                        keyword.Task.Statistics.RankHoldWordsCount += 1;
                                    }
                                    else
                                    {
                                        keyword.Task.Statistics.RankUpWordsCount += 1;
                                    }

                                    keyword.Task.Statistics.TotalChangePrice += difference;
                                    keyword.Task.Statistics.FinishWordsCount += 1;
                                }
                                //更新最终的排名
                                keyword.CurrentPosition = (from i in keyword.FindTaskHistory.Where(i => i.CurrentPrice <= keyword.CurrentBid).DefaultIfEmpty(new FindTask() { CurrentPosition = int.MaxValue }) select i.CurrentPosition).Min();
                                // With DisplayRecord off, only this short completion note is sent;
                                // with it on, the detailed line further down replaces it.
                                if (!ConfigInit.DisplayRecord)
                                {
                                    HandleMessage.Add(keyword.TaskId, string.Format("关键词【{0}】调整完成", keyword.KeywordName));
                                }
                                break;
                            // An Error result is treated like hitting the upper limit and skips
                            // the statistics and the position update.
                            case ResultType.Error: keyword.Status = Model.AutoPositionStatus.ReachedUpperLimit; break;
                        }

                        // One row is built per History entry, with the first domain (or null) as
                        // its strategy; all timestamps are the moment of logging.
                        var logs = (from i in keyword.History select new AutoPositionLog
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
                                TaskId = keyword.TaskId,
                                Strategy = i.Domains.FirstOrDefault()
                            }).ToList();
                        // The summary row is added only when History produced rows. Its Last()
                        // call needs FindTaskHistory to hold at least one entry in that case.
                        if (logs.Count > 0)
                        {
                            logs.Add(new AutoPositionLog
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
                                TaskId = keyword.TaskId,
                                Strategy = keyword.LastFindResult.Type.ToString() + ":" + keyword.LastFindResult.Error,
                            });
                        }
                        {
                            lock (sync)
                            {
                                // The folder is the current directory plus "\t" and the task name.
                                // StreamWriter does not create folders, so it must already exist.
                                var str = Directory.GetCurrentDirectory() + "\\t" + keyword.Task.Name + "\\";
                                // The file is opened in append mode, so rows from successive
                                // progress events build up in one file per task.
                                using (var file = new StreamWriter(str + keyword.Task.Name + ".csv", true, Encoding.UTF8))
                                {
                                    foreach (var modle in logs)
                                    {
                                        // Only name, position, bid and strategy are written,
                                        // comma-separated, with no quoting.
                                        file.WriteLine(modle.KeywordName + "," + modle.CurrentPositionCode + "," + modle.CurrentBid + "," + modle.Strategy);
                                    }
                                }
                            }
                        }
                        break;
                    // Keywords whose bid is not ready get a status only: no statistics, no
                    // position update and no CSV rows.
                    case AutoBidKeywordState.NotBidReadly:
                        keyword.Status = Model.AutoPositionStatus.NotGetResultYet;
                        break;
                }
                // The detailed line covers every keyword in the batch, whatever its state. It
                // shows the bid change from LastBid to NewBid.
                if (ConfigInit.DisplayRecord)
                {
                    HandleMessage.Add(keyword.TaskId, string.Format("关键词【{0}】,当前策略【{5}】,价格：{1}->{2},状态:{3},信息:{4},时间:{6}", keyword.KeywordName, keyword.LastBid, keyword.NewBid, keyword.LastFindResult.Type.ToString(), keyword.LastFindResult.Error, keyword.Strategy, DateTime.Now));
                }
                Console.WriteLine(string.Format("关键词【{0}】,当前策略【{5}】,价格：{1}->{2},状态:{3},信息:{4},时间:{6}", keyword.KeywordName, keyword.LastBid, keyword.NewBid, keyword.LastFindResult.Type.ToString(), keyword.LastFindResult.Error, keyword.Strategy, DateTime.Now));
                // Carrying NewBid into LastBid makes the next event's "from" price start at this
                // bid.
                keyword.LastBid = keyword.NewBid;
            }
        }

        static void executor_Error(object sender, VeldaBex.Concert.BackgroundExecution.Contracts.ErrorEventArgs e)
        {
        }
    }
}
