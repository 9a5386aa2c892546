/*
 * Wraps a TaskPool of auto-position tasks behind a shared instance that is created on first use,
 * and passes lookups, adds, removals and saves on to the pool. Execute builds an executor for a
 * task that is ready or stopped, attaches it to the task, hooks up logging and hands it to the
 * background execution manager. Pause, Resume and Cancel then act on that attached executor.
 * RollBack puts the current run's keywords back to their original bids, works out each keyword's
 * position from its search history, and uploads the changed keywords.
 */
using System;
using BidAnalyzer;
using System.Collections.Generic;
using System.Linq;
using VeldaBex.Concert.AutoPosition.Execution;
using VeldaBex.Concert.AutoPosition.Model;
using VeldaBex.Concert.AutoPosition.Database;
using VeldaBex.Concert.AutoBidStrategyBase;
using VeldaBex.Concert.BackgroundExecution;
using VeldaBex.Concert.BackgroundExecution.Contracts;
using VeldaBex.Concert.Fenvitor.PlatformAPI;


namespace VeldaBex.Concert.AutoPosition.Management
{
    //使用单例模式

    public class AutoPositionTaskManager
    {
        private static AutoPositionTaskManager _instance = null;
        internal TaskPool TaskPool { get; private set; }
        public static AutoPositionTaskManager Instance
        {
            // The instance is created on the first read of Instance. Because the constructor is
            // public, other instances with their own pools can also exist.
            get { return _instance ?? (_instance = new AutoPositionTaskManager()); }
        }

        /// <summary>
        /// Each construction sets the concurrency limit of the shared background manager to 20
        /// again.
        /// </summary>
        public AutoPositionTaskManager()
        {
            ///重设
            BackgroundExecutionManager.Instance.NumberOfConcurrentTasks = 20;
            this.TaskPool = new TaskPool();
        }

        public List<AutoPositionTask> GetAllTasks(long accountId)
        {
            return TaskPool.GetAllTasks(accountId);
        }

        /// <summary>
        /// Both account queries go straight to the pool, so any difference between them comes from
        /// the pool.
        /// </summary>
        public List<AutoPositionTask> GetAllTasksFromMemoery(long accountId)
        {
            return TaskPool.GetAllTasksFromMemoery(accountId);
        }


        /// <summary>
        /// 根据任务id获取任务
        /// </summary>
        /// <param name="taskId"></param>
        /// <returns></returns>
        public AutoPositionTask GetTask(long taskId)
        {
            return this.TaskPool.Get(taskId);
        }

        /// <summary>
        /// 获得所有任务的Id
        /// </summary>
        /// <returns></returns>
        public List<long> GetAllTaskId()
        {
            return this.TaskPool.GetAllTaskId();
        }

        /// <summary>
        /// 添加一个新的自动任务
        /// </summary>
        /// <param name="task"></param>
        public bool Add(AutoPositionTask task)
        {
            return this.TaskPool.Add(task);
        }

        /// <summary>
        /// 删除一个任务
        /// </summary>
        /// <param name="taskId"></param>
        public bool Remove(long taskId)
        {
            return this.TaskPool.Remove(taskId);
        }


        /// <summary>
        /// 持久化任务
        /// </summary>
        /// <param name="taskId"></param>
        /// <returns></returns>
        public bool Save(long taskId)
        {
            // Saving one task is passed on to the pool's Hiber.
            return TaskPool.Hiber(taskId);
        }

        /// <summary>
        /// 批量同步所有任务
        /// </summary>
        /// <param name="ignores"></param>
        public void SaveAll(params long[] ignores)
        {
            // When called with no arguments, ignores is an empty array and no task id is skipped.
            this.TaskPool.HiberAll(ignores);
        }

        /// <summary>
        /// 开始执行任务
        /// </summary>
        /// <param name="taskId"></param>
        /// <param name="ids"></param>
        public void Execute(long taskId, IEnumerable<long> ids)
        {
            AutoPositionTask task = this.TaskPool.Get(taskId);
            // Tasks in any other run state, or with an unknown id, are ignored without any signal
            // to the caller.
            if (task != null && (task.RunStatus == TaskRunStatus.Ready || task.RunStatus == TaskRunStatus.Stoped || task.RunStatus == TaskRunStatus.Ctrl_Ready))
            {
                // The ids are passed to the builder as they are. If it returns null, nothing
                // starts and any earlier executor stays on the task.
                AutoPositionExecutor executor = AutoBidHelper.BuidExecutor(task, ids);
                if (executor != null)
                {
                    // The executor is stored on the task before it starts so that Pause, Resume
                    // and Cancel can reach it later.
                    task.Executer = executor;
                    LogEventHandler.StartHandleEvent(executor);
                    ///放入线程池
                    BackgroundExecutionManager.Instance.Start(executor);
                }
            }
        }


        /// <summary>
        /// 开始执行任务
        /// </summary>
        /// <param name="taskId"></param>
        public void Execute(long taskId)
        {
            AutoPositionTask task = this.TaskPool.Get(taskId);
            if (task != null && (task.RunStatus == TaskRunStatus.Ready || task.RunStatus == TaskRunStatus.Stoped || task.RunStatus == TaskRunStatus.Ctrl_Ready))
            {
                // Same as the other overload, but the builder is not given any ids.
                AutoPositionExecutor executor = AutoBidHelper.BuidExecutor(task);
                if (executor != null)
                {
                    task.Executer = executor;
                    LogEventHandler.StartHandleEvent(executor);
                    ///放入线程池
                    BackgroundExecutionManager.Instance.Start(executor);
                }
            }
        }


        /// <summary>
        /// 暂停一个任务
        /// </summary>
        /// <param name="taskId"></param>
        public void Pause(long taskId)
        {
            AutoPositionTask task = this.TaskPool.Get(taskId);
            if (task != null)
            {
                AutoPositionExecutor exe = task.Executer as AutoPositionExecutor;
                // Pausing acts only on a running executor that is not already paused, so repeated
                // calls do nothing.
                if (exe != null && exe.State == BackgroundRunningState.Running && !exe.IsPaused)
                {
                    exe.Pause();
                }
            }
        }

        /// <summary>
        /// 恢复一个任务
        /// </summary>
        /// <param name="taskId"></param>
        public void Resume(long taskId)
        {
            AutoPositionTask task = this.TaskPool.Get(taskId);
            if (task != null)
            {
                AutoPositionExecutor exe = task.Executer as AutoPositionExecutor;
                // Resume mirrors Pause and acts only on an executor that is running and paused.
                if (exe != null && exe.State == BackgroundRunningState.Running && exe.IsPaused)
                {
                    exe.Resume();
                }
            }
        }

        /// <summary>
        /// 取消当前任务并回退到执行之前
        /// </summary>
        public void RollBack(long taskId)
        {
            AutoPositionTask task = GetTask(taskId);
            if (task == null)
            {
                return;
            }
            // Only keywords of the current run are kept, and only if they are still in the running
            // set and have a positive original bid; keywords with no original bid are left
            // unchanged.
            AutoPositionKeyword[] items = task.Keywords.Where(i => i.RunId == task.RunId && i.OriginalBid > Decimal.Zero && task.runingKeywordIds.Contains(i.KeywordId)).ToArray();
            foreach (var item in items)
            {
                item.NewBid = item.OriginalBid;
                var temp = from j in item.FindTaskHistory
                           where j.CurrentPrice <= item.NewBid
                           select j;
                // The position is the best (lowest) one seen at a price no higher than the
                // restored bid. For example, history entries of 3.0 at position 2, 1.5 at position
                // 8 and 1.0 at position 15, with an original bid of 1.5, leave 8. With no matching
                // entry, OriginalPosition is used, or Int32.MaxValue if it is missing.
                int pos = temp.DefaultIfEmpty(new FindTask() { CurrentPosition = item.OriginalPosition.HasValue ? item.OriginalPosition.Value : Int32.MaxValue }).Min(i => i.CurrentPosition);
                // Positions 0 to 9 count as the first page, so 10 and the Int32.MaxValue fallback
                // become OtherPage.
                if (pos < 10)
                {
                    item.PositionType = CrawlEngine.Parser.PositionType.FirstPage;
                }
                else
                {
                    item.PositionType = CrawlEngine.Parser.PositionType.OtherPage;
                }
                item.CurrentPosition = pos;
                // Each restored keyword is set back to Wait.
                item.Status = AutoPositionStatus.Wait;
            }
            // The upload is sent only when at least one keyword was restored.
            if (items.Length > 0)
            {
                FenvitorUploadAPI api = new FenvitorUploadAPI(task);
                api.Update(items);
            }
        }

        /// <summary>
        /// A plain cancel does not roll back any bids.
        /// </summary>
        public void Cancel(long taskId)
        {
            Cancel(taskId, false);
        }

        public void Cancel(long taskId, bool revert)
        {
            // The message is recorded before the lookup, so it appears even when the task id is
            // unknown.
            HandleMessage.Add((int)taskId, "任务准备取消");
            AutoPositionTask task = this.TaskPool.Get(taskId);
            if (task != null)
            {

                //任务状态变更
                foreach (var i in task.Keywords)
                {
                    // The last find result of every keyword in the task is cleared, whether or not
                    // an executor exists.
                    i.LastFindResult = null;
                }
                AutoPositionExecutor exe = task.Executer as AutoPositionExecutor;
                if (!revert)
                {
                    if (exe != null)
                    {
                        // The executor is paused before the background manager cancels it.
                        exe.Pause();
                        BackgroundExecutionManager.Instance.Cancel(exe);
                    }
                }
                else
                {
                    if (exe != null)
                    {
                        exe.Pause();
                        BackgroundExecutionManager.Instance.Cancel(exe);
                    }
                    // RollBack looks the task up again and works only on keywords that match the
                    // task's current RunId.
                    this.RollBack(taskId);
                }
            }
        }
    }
}
