/*
 * Coordinates each bidding task's lifecycle: a sync phase on a background worker, then execution
 * through AutoPositionTaskManager, then a finish, cancel or failure handler. Run state lives in
 * _runningTasks, where an end time still at DateTime.MinValue means the task is running; the
 * lifecycle methods read and stamp that entry under _taskCountLockObj. Every change of state is
 * pushed to TaskStatusChanged subscribers and mostly mirrored into storage through
 * AutoPositionBusiness. Scheduled tasks are rescheduled through GetNextRunTime when they end. The
 * form behind AutoBidManagement.BaseForm supplies keywords and shows dialogs.
 */
namespace VeldaBex.Concert.AutoPosition.UI
{
    using VeldaBex.Concert.AutoPosition.Business;
    using VeldaBex.Concert.AutoPosition.Database;
    using VeldaBex.Concert.AutoPosition.Management;
    using VeldaBex.Concert.AutoPosition.Model;
    using VeldaBex.Concert.AutoPosition.UI.Common;
    using VeldaBex.Concert.Common.UI;
    using VeldaBex.Concert.Fenvitor.FenvitorManagementObjects;
    using VeldaBex.Concert.Static;
    using VeldaBex.Hosting.MembershipModel;
    using VeldaBex.Threading;
    using veldaBex.UsageTracking;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.IO;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Threading;
    using System.Windows.Forms;

    /// <summary>
    /// Singleton reached through Instance. Start and end handlers must run on the same object,
    /// because the running-task map, the sync workers and the subscriber list are all instance
    /// state.
    /// </summary>
    public sealed class TaskManagement
    {
        /// <summary>
        /// Sync-phase worker for each task id. It is added just after the worker starts and removed
        /// in the completion callback's finally block, so a task can be cancelled through
        /// CancelSyncSEMObjects only while its sync is still in flight.
        /// </summary>
        private Dictionary<int, ICancelableThreadWorker> syncThreadList = new Dictionary<int, ICancelableThreadWorker>();
        /// <summary>
        /// Static lock that guards every locked read and write of _runningTasks below.
        /// </summary>
        private static readonly object _taskCountLockObj = new object();
        private readonly int Max_Running_Task_Count = AppConfig.MaxTaskCount;
        private readonly object checkCookieLockObj = new object();
        /// <summary>
        /// Maps task id to a two-slot array: [0] is when execution began and [1] is when it ended.
        /// Entries are never removed; RemoveRunningTask only stamps [1], and AddRunningTask resets
        /// both slots for a new run. An [1] equal to DateTime.MinValue is the single test for
        /// "running".
        /// </summary>
        private readonly Dictionary<int, DateTime[]> _runningTasks = new Dictionary<int, DateTime[]>();
        /// <summary>
        /// Backing delegate for TaskStatusChanged. Most handlers check it for null and skip
        /// notification and storage updates when nobody has subscribed. The private RunTask path
        /// invokes it directly, so it needs a subscriber.
        /// </summary>
        private Action<int, TaskRunStatus> _taskStatusChanged;
        /// <summary>
        /// Start time of each task's most recent RunTask call. It is overwritten on every call,
        /// even when the run is then refused. OnTaskCanceled and QuitTask read it as the start of
        /// their usage-tracking record.
        /// </summary>
        public static Dictionary<int, DateTime> startimes = new Dictionary<int, DateTime>();
        /// <summary>
        /// Created lazily by Instance; ClearInstance sets it back to null.
        /// </summary>
        private static TaskManagement _instance;
        private static object lockObj = new object();

        /// <summary>
        /// Status notifications as (task id, new status). For one event, handlers are invoked on
        /// whatever thread raised it, which may be the sync worker's thread.
        /// </summary>
        public event Action<int, TaskRunStatus> TaskStatusChanged
        {
            add
            {
                Action<int, TaskRunStatus> snapshot;
                Action<int, TaskRunStatus> taskStatusChanged = this._taskStatusChanged;
                // Lock-free add. The delegate is combined from a snapshot of _taskStatusChanged and
                // written back only if _taskStatusChanged still holds that snapshot; otherwise the
                // loop retries with the newer value. This keeps a handler from being lost when two
                // threads subscribe at once.
                do
                {
                    snapshot = taskStatusChanged;
                    Action<int, TaskRunStatus> combined = (Action<int, TaskRunStatus>) Delegate.Combine(snapshot, value);
                    taskStatusChanged = Interlocked.CompareExchange<Action<int, TaskRunStatus>>(ref this._taskStatusChanged, combined, snapshot);
                }
                while (taskStatusChanged != snapshot);
            }
            // Uses the same compare-and-retry pattern as add. Delegate.Remove returns the list
            // unchanged when the handler was never subscribed, so removing an unknown handler is
            // harmless.
            remove
            {
                Action<int, TaskRunStatus> snapshot;
                Action<int, TaskRunStatus> taskStatusChanged = this._taskStatusChanged;
                do
                {
                    snapshot = taskStatusChanged;
                    Action<int, TaskRunStatus> remaining = (Action<int, TaskRunStatus>) Delegate.Remove(snapshot, value);
                    taskStatusChanged = Interlocked.CompareExchange<Action<int, TaskRunStatus>>(ref this._taskStatusChanged, remaining, snapshot);
                }
                while (taskStatusChanged != snapshot);
            }
        }

        /// <summary>
        /// Private so that Instance is the only way to obtain the object.
        /// </summary>
        private TaskManagement()
        {
        }

        /// <summary>
        /// Finish handler for a task that reached the end of execution. It does nothing unless the
        /// task is still marked running, so a second finish call for the same run is ignored.
        /// </summary>
        public void OnTaskFinished(int taskId)
        {
            if (this.IsTaskRunning(taskId))
            {
                // SyncCampInfo returns a list of ids for the task. When the list is non-empty,
                // those ids are handed to RollBack before the run is closed.
                long[] source = VeldaBex.Concert.AutoPosition.Business.AutoPositionBusiness.Default.SyncCampInfo((long) taskId);
                if (Enumerable.Count<long>(source) > 0)
                {
                    VeldaBex.Concert.AutoPosition.Business.AutoPositionBusiness.Default.RollBack((long) taskId, source);
                }
                // Stamps the end time, clears the task's cached keywords and gives back the
                // MaxThreadPool slot taken when execution started. After this, saves the Success
                // summary built from the task's statistics.
                this.RemoveRunningTask(taskId);
                this.ClearTaskKeywords(taskId);
                this.SaveTask(taskId, TaskRunResult.Success);
                AutoPositionTask task = AutoPositionTaskManager.Instance.GetTask((long) taskId);
                // Persists the task's keywords into the shared KeywordPool once the run has
                // closed.
                KeywordPool.Instance.Save(task.Keywords);
                // The finished message, the Finished status in storage and rescheduling all happen
                // only when a subscriber exists.
                if (this._taskStatusChanged != null)
                {
                    HandleMessage.Add(taskId, HandleMessage.GetMessage(30807008));
                    this._taskStatusChanged(taskId, TaskRunStatus.Finished);
                    AutoPositionBusiness business = new AutoPositionBusiness();
                    business.UpdateTaskRunStatus(taskId, TaskRunStatus.Finished);
                    // Only tasks with an AutoRunTime schedule get their next run time computed.
                    if (business.GetTaskById(taskId).AutoRunTime != null)
                    {
                        GetNextRunTime(business.GetTaskById(taskId), TiggerType.Auto);
                    }
                }
            }
        }

        /// <summary>
        /// Builds the one-row summary for the given outcome and stores it through
        /// AutoPositionBusiness.
        /// </summary>
        private void SaveTask(int taskId, TaskRunResult status)
        {
            AutoPositionBusiness business = new AutoPositionBusiness();
            business.SaveBiddingSummary(taskId, this.GetBiddingSummary(taskId, status));
        }

        /// <summary>
        /// Cancel handler. Keywords listed in runingKeywordIds are reset to None, and the canceled
        /// message is logged, even if the task is no longer marked running.
        /// </summary>
        public void OnTaskCanceled(int taskId)
        {
            AutoPositionTask task = AutoPositionTaskManager.Instance.GetTask((long) taskId);
            // When runingKeywordIds is null or empty, no keyword status changes.
            foreach (AutoPositionKeyword keyword in task.Keywords)
            {
                if (((task.runingKeywordIds != null) && task.runingKeywordIds.Any<long>()) && task.runingKeywordIds.Contains<long>(keyword.KeywordId))
                {
                    keyword.Status = AutoPositionStatus.None;
                }
            }
            HandleMessage.Add(taskId, HandleMessage.GetMessage(30807018));
            // Closing the run, saving a Canceled summary and sending the Waiting status happen
            // only for a task still marked running.
            if (this.IsTaskRunning(taskId))
            {
                this.RemoveRunningTask(taskId);
                this.ClearTaskKeywords(taskId);
                this.SaveTask(taskId, TaskRunResult.Canceled);
                if (this._taskStatusChanged != null)
                {
                    this._taskStatusChanged(taskId, TaskRunStatus.Waiting);
                    AutoPositionBusiness business = new AutoPositionBusiness();
                    business.UpdateTaskRunStatus(taskId, TaskRunStatus.Waiting);
                    AutoPositionTask taskById = business.GetTaskById(taskId);
                    if (taskById != null)
                    {
                        if (taskById.AutoRunTime != null)
                        {
                            GetNextRunTime(taskById, TiggerType.Auto);
                        }
                        // Description for the usage-tracking record: account id, the account's
                        // running-task count, task name and the number of keywords that were in
                        // this run (0 when runingKeywordIds is null). startimes[taskId] supplies
                        // the record's start time.
                        string taskdes = "账户:" + taskById.AccountId.ToString() + ",账户下运行任务数:" + this.GetRunningTaskCount(taskById.AccountId) + ",任务名:" + taskById.Name + ",任务词数:" + ((task.runingKeywordIds == null) ? 0 : task.runingKeywordIds.Count<long>());
                        UsageTracking.AddTracking(taskById.AccountId, UsageTrackingUtility.TrackingProduct.ConLocalTaskRunEnd, ProgramInfo.GetAppVersion(), "10004", UsageTrackingUtility.UsageTrackingActionType.Runing, taskdes, "", startimes[taskId], DateTime.Now);
                    }
                }
            }
        }

        /// <summary>
        /// Counts running tasks that belong to one account. For example, if the account's stored
        /// tasks are 5 and 7, task 5 is running, task 7 has ended and task 9 of another account is
        /// running, the result is 1.
        /// </summary>
        public int GetRunningTaskCount(long accid)
        {
            AutoPositionBusiness business = new AutoPositionBusiness();
            IEnumerable<AutoPositionTask> source = business.GetAllTasksByLocal(accid);
            // Task ids stored locally for the account. They are matched against every running
            // entry below.
            IEnumerable<int> taskIds = from id in source select id.ID;
            // Reads _runningTasks without taking _taskCountLockObj.
            IEnumerable<KeyValuePair<int, DateTime[]>> runningEntries = from pair in this._runningTasks
                where taskIds.Contains<int>(pair.Key) && (pair.Value[1] == DateTime.MinValue)
                select pair;
            return Enumerable.Count<KeyValuePair<int, DateTime[]>>(runningEntries);
        }

        /// <summary>
        /// Failure handler. Keywords are reset like a cancel, and the run is closed with a Failed
        /// summary. Subscribers and storage get FinishedWithException, and scheduled tasks are
        /// rescheduled.
        /// </summary>
        public void OnTaskFailed(int taskId, string errorCode)
        {
            AutoPositionTask task = AutoPositionTaskManager.Instance.GetTask((long) taskId);
            foreach (AutoPositionKeyword keyword in task.Keywords)
            {
                if (((task.runingKeywordIds != null) && task.runingKeywordIds.Any<long>()) && task.runingKeywordIds.Contains<long>(keyword.KeywordId))
                {
                    keyword.Status = AutoPositionStatus.None;
                }
            }
            // As with the other end handlers, the outcome is recorded only for a task still marked
            // running.
            if (this.IsTaskRunning(taskId))
            {
                this.RemoveRunningTask(taskId);
                this.ClearTaskKeywords(taskId);
                this.SaveTask(taskId, TaskRunResult.Failed);
                if (this._taskStatusChanged != null)
                {
                    this._taskStatusChanged(taskId, TaskRunStatus.FinishedWithException);
                    AutoPositionBusiness business = new AutoPositionBusiness();
                    business.UpdateTaskRunStatus(taskId, TaskRunStatus.FinishedWithException);
                    if (business.GetTaskById(taskId).AutoRunTime != null)
                    {
                        GetNextRunTime(business.GetTaskById(taskId), TiggerType.Auto);
                    }
                }
            }
        }

        /// <summary>
        /// Hands warnings straight to the main form's alert dialog for the task.
        /// </summary>
        public void OnTaskWarning(int taskId)
        {
            AutoBidManagement.BaseForm.ShowAlertDialog(taskId);
        }

        /// <summary>
        /// Handles a cookie failure found after sync. The sync phase never reached AddRunningTask
        /// or MaxThreadPool.Add, so nothing is released here and the task's keyword cache is left
        /// alone.
        /// </summary>
        public void OnCookieCheckFailed(int taskId)
        {
            // Only changes an entry that already exists for this task id.
            this.RemoveRunningTask(taskId);
            this.SaveTask(taskId, TaskRunResult.CookieInvalid);
            // Subscribers get FinishedWithException and then Waiting, in that order, so the UI
            // shows the failure and then returns the task to the idle state.
            if (this._taskStatusChanged != null)
            {
                this._taskStatusChanged(taskId, TaskRunStatus.FinishedWithException);
                this._taskStatusChanged(taskId, TaskRunStatus.Waiting);
            }
        }

        /// <summary>
        /// Reached when the sync worker reports cancellation. It logs the canceled text and saves a
        /// SyncCanceled summary. Like the other sync-phase handlers, it releases no execution
        /// resources.
        /// </summary>
        public void OnSyncCanceled(int taskId)
        {
            HandleMessage.Add(taskId, SR.RunTask_Canceled);
            this.RemoveRunningTask(taskId);
            this.SaveTask(taskId, TaskRunResult.SyncCanceled);
            if (this._taskStatusChanged != null)
            {
                this._taskStatusChanged(taskId, TaskRunStatus.FinishedWithException);
                this._taskStatusChanged(taskId, TaskRunStatus.Waiting);
                AutoPositionBusiness business = new AutoPositionBusiness();
                // Storage records FinishedWithException only for scheduled tasks. Tasks without an
                // AutoRunTime keep whatever status was stored before.
                if (business.GetTaskById(taskId).AutoRunTime != null)
                {
                    business.UpdateTaskRunStatus(taskId, TaskRunStatus.FinishedWithException);
                }
            }
        }

        /// <summary>
        /// Reached when sync failed and the user declined to go on with local data, or no form
        /// could be asked. The sequence matches OnSyncCanceled, with a SyncFailed summary and no
        /// message.
        /// </summary>
        public void OnSyncFailed(int taskId)
        {
            this.RemoveRunningTask(taskId);
            this.SaveTask(taskId, TaskRunResult.SyncFailed);
            if (this._taskStatusChanged != null)
            {
                this._taskStatusChanged(taskId, TaskRunStatus.FinishedWithException);
                this._taskStatusChanged(taskId, TaskRunStatus.Waiting);
                AutoPositionBusiness business = new AutoPositionBusiness();
                if (business.GetTaskById(taskId).AutoRunTime != null)
                {
                    business.UpdateTaskRunStatus(taskId, TaskRunStatus.FinishedWithException);
                }
            }
        }

        /// <summary>
        /// Cancels the in-flight sync worker for the task. It does nothing once the worker's
        /// completion callback has removed the entry.
        /// </summary>
        public void CancelSyncSEMObjects(int taskId)
        {
            if (this.syncThreadList.ContainsKey(taskId))
            {
                this.syncThreadList[taskId].Cancel();
            }
        }

        /// <summary>
        /// Loads the task from storage and starts it with the given trigger. Auto triggers pass no
        /// keyword list.
        /// </summary>
        public bool RunTask(int taskId, TiggerType tiggerType)
        {
            AutoPositionBusiness business = new AutoPositionBusiness();
            AutoPositionTask taskEntity = business.GetTaskById(taskId);
            return this.RunTask(taskEntity, tiggerType);
        }

        /// <summary>
        /// Starts a manual-trigger run for an explicit keyword list, using TaskType.Auto. With that
        /// type, the grid keywords come from the form's selection rather than the sorted list.
        /// </summary>
        public bool RunTask(AutoPositionTask task, IEnumerable<AutoPositionKeyword> keywords)
        {
            // Removing and re-adding is a plain overwrite: the start time always becomes now.
            if (startimes.ContainsKey(task.ID))
            {
                startimes.Remove(task.ID);
                startimes.Add(task.ID, DateTime.Now);
            }
            else
            {
                startimes.Add(task.ID, DateTime.Now);
            }
            bool started = false;
            // A null or empty keyword list starts nothing and returns false without any message.
            if ((keywords != null) && Enumerable.Any<AutoPositionKeyword>(keywords))
            {
                string errorMsg;
                started = this.RunTask(task, TiggerType.Manual, keywords, TaskType.Auto, out errorMsg);
                if (!started && !string.IsNullOrEmpty(errorMsg))
                {
                    VeldaBex.Concert.AutoPosition.UI.Common.AutoPositionUIHelper.ShowInfomationMessage(AutoBidManagement.BaseForm, errorMsg);
                    return false;
                }
            }
            return started;
        }

        /// <summary>
        /// Main entry for both triggers. Manual runs take all keywords currently shown on the form,
        /// sorted. Auto runs pass null keywords, which later selects all of the task's Pending
        /// keywords.
        /// </summary>
        public bool RunTask(AutoPositionTask task, TiggerType tiggerType)
        {
            if (startimes.ContainsKey(task.ID))
            {
                startimes.Remove(task.ID);
                startimes.Add(task.ID, DateTime.Now);
            }
            else
            {
                startimes.Add(task.ID, DateTime.Now);
            }
            IEnumerable<AutoPositionKeyword> keywords = null;
            // A manual run with no keywords on the form is refused before anything is prepared.
            if (tiggerType == TiggerType.Manual)
            {
                if (AutoBidManagement.BaseForm.GetKeywordsCount() == 0)
                {
                    VeldaBex.Concert.AutoPosition.UI.Common.AutoPositionUIHelper.ShowInfomationMessage(AutoBidManagement.BaseForm, SR.Error_RunTask_NoKeywords);
                    return false;
                }
                keywords = AutoBidManagement.BaseForm.GetSortedKeywords();
            }
            string errorMsg;
            // Error text is shown only for manual triggers; scheduled runs fail without a dialog.
            bool started = this.RunTask(task, tiggerType, keywords, TaskType.Manual, out errorMsg);
            if (((tiggerType == TiggerType.Manual) && !started) && !string.IsNullOrEmpty(errorMsg))
            {
                VeldaBex.Concert.AutoPosition.UI.Common.AutoPositionUIHelper.ShowInfomationMessage(AutoBidManagement.BaseForm, errorMsg);
                return false;
            }
            return started;
        }

        /// <summary>
        /// Prepares the task and starts its sync on a background worker, then returns true right
        /// away. True means only that sync has begun. Execution, or one of the failure handlers,
        /// follows from the worker's completion callback. The caller's thread can block here while
        /// other tasks sync.
        /// </summary>
        private bool RunTask(AutoPositionTask task, TiggerType tiggerType, IEnumerable<AutoPositionKeyword> keywords, TaskType type, out string errorMsg)
        {
            errorMsg = string.Empty;
            // This loop never repeats; it returns on its first pass. A task already running is
            // reported back to subscribers as Running, and the call returns false with a message
            // naming the task. _taskStatusChanged is invoked without a null check, so at least
            // one TaskStatusChanged subscriber must exist before this point.
            while (this.IsTaskRunning(task.ID))
            {
                errorMsg = task.Name + "正在运行中";
                task.RunStatus = TaskRunStatus.Running;
                this._taskStatusChanged(task.ID, TaskRunStatus.Running);
                return false;
            }
            // Serializes sync phases: while any running entry's task reports Syncing, the caller
            // sleeps in 1000 ms steps (0x3e8) and checks again.
            while (this.IsAnyTaskSync())
            {
                Thread.Sleep(0x3e8);
            }
            // Under AutoPositionBusiness.Default.isLimit, more than 20 stored tasks for the
            // account stops the run with a message box.
            if (AutoPositionBusiness.Default.isLimit && (Enumerable.Count<AutoPositionTask>(AutoPositionBusiness.Default.GetAllTasksByLocal(task.AccountId)) > 20))
            {
                SimpleMessageBox.Show("当前版本为免费版，该账户下任务数已超过限制数20，请手动删除多余任务再运行！\n无限制请购买专业版", SR.MessageBox_Infomation_Tip, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            if (AutoPositionBusiness.Default.isLimit && (Enumerable.Count<AutoPositionKeyword>(keywords) > 10))
            {
                SimpleMessageBox.Show("当前版本为免费版，该任务下关键词数已超过限制数10，请手动删除多余关键词再运行！\n无限制请购买专业版", SR.MessageBox_Infomation_Tip, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            // With isLimit set, RunningTask is false whenever another task is running, so only one
            // task can run at a time.
            if (AutoPositionBusiness.Default.isLimit && !this.RunningTask(task.ID))
            {
                SimpleMessageBox.Show("当前版本为免费版，不支持多任务运行，请等待运行中任务完成！\n无限制请购买专业版", SR.MessageBox_Infomation_Tip, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            // Marks the in-memory task as Syncing and wipes its log, keyword cache and keyword
            // count from any earlier run.
            task.RunStatus = TaskRunStatus.Syncing;
            this.ClearRunningCache(task.ID);
            // Each run gets a new empty text file in the task's backup folder. The name is the
            // task name plus a 14-digit yyyyMMddHHmmss stamp. The path is registered with
            // HandleMessage only when the file is newly created.
            string autoBidBackupPath = HandleMessage.GetAutoBidBackupPath(task.Name, task.ID);
            string fileName = string.Format("竞价任务_{0}_{1}.{2}", task.Name, DateTime.Now.ToString("yyyyMMddHHmmss"), "txt");
            string path = Path.Combine(autoBidBackupPath, fileName);
            if (!System.IO.File.Exists(path))
            {
                using (FileStream stream = System.IO.File.Create(path))
                {
                    stream.Close();
                }
                HandleMessage.SetTaskFile(task.ID, path);
            }
            IEnumerable<GridBindKeyword> allKeywords = null;
            // TaskType picks the grid source: Manual uses the form's sorted keywords, and any
            // other type uses the selected ones. This list is used only to refresh keyword
            // positions after sync.
            if (type == TaskType.Manual)
            {
                allKeywords = AutoBidManagement.BaseForm.GetSortedGridBindKeywords();
            }
            else
            {
                allKeywords = AutoBidManagement.BaseForm.GetSelectGridBindKeywords();
            }
            // Both flags are written on the worker thread and read in the completion callback.
            bool syncSuccess = true;
            bool isCookieValid = true;
            // The first delegate runs on the worker thread: it announces Syncing and pulls the
            // task's objects from the server. The second runs on completion and decides what
            // follows.
            ICancelableThreadWorker worker = ThreadWorker.Start(() => 
            {
                this._taskStatusChanged(task.ID, TaskRunStatus.Syncing);
                syncSuccess = this.SynchSEMObjectsFromServer(task, keywords);
            }, delegate (ThreadWorkerCompletedEventArg args) 
            {
                try
                {
                    List<AutoPositionKeyword> source;
                    IEnumerable<GridBindKeyword> keywordsByTask;
                    AutoPositionBusiness business;
                    AutoPositionBusiness business2;
                    IEnumerable<long> ids;
                    // Order matters: cancellation wins over a cookie failure, and a cookie failure
                    // wins over a sync result.
                    if (args.IsCancelled)
                    {
                        this.OnSyncCanceled(task.ID);
                    }
                    else if (!isCookieValid)
                    {
                        this.OnCookieCheckFailed(task.ID);
                    }
                    else
                    {
                        // If sync failed, the user may continue with local data. A missing form or
                        // an exception from the dialog counts as a refusal.
                        if (!syncSuccess)
                        {
                            bool continueWithLocalData;
                            try
                            {
                                if (AutoBidManagement.BaseForm != null)
                                {
                                    continueWithLocalData = AutoBidManagement.BaseForm.ShowSyncFailedDialog(task, tiggerType) == DialogResult.Yes;
                                }
                                else
                                {
                                    continueWithLocalData = false;
                                }
                            }
                            catch
                            {
                                continueWithLocalData = false;
                            }
                            if (!continueWithLocalData)
                            {
                                this.OnSyncFailed(task.ID);
                                return;
                            }
                        }
                        // Auto trigger: every Pending keyword of the task is run, and ids stays
                        // empty. Manual trigger: only the passed keywords that are still Pending.
                        if (tiggerType == TiggerType.Auto)
                        {
                            ids = new List<long>();
                            source = task.Keywords.Where<AutoPositionKeyword>(i => i.Status == AutoPositionStatus.Pending).ToList<AutoPositionKeyword>();
                        }
                        else
                        {
                            ids = keywords.Select<AutoPositionKeyword, long>(item => item.KeywordId);
                            source = (from i in task.Keywords
                                where ids.Contains<long>(i.KeywordId) && (i.Status == AutoPositionStatus.Pending)
                                select i).ToList<AutoPositionKeyword>();
                        }
                        // No Pending keyword remains, so there is nothing to bid. The task is
                        // closed as finished without ever entering _runningTasks or taking a
                        // MaxThreadPool slot.
                        if (source.Count == 0)
                        {
                            // Clearing runingKeywordIds means later cancel or fail handlers reset
                            // no keyword status for this run.
                            task.runingKeywordIds = null;
                            AutoBidManagement.BaseForm.taskMainControl.RefreshKeywordsSourceFromMemory();
                            // Collects grid keywords that are paused or match the task's negative
                            // filter so their position display can be refreshed.
                            keywordsByTask = from k in allKeywords
                                where k.Paused || this.IsNegativeKeyword(task, k.KeywordName)
                                select k;
                            List<GridBindKeyword> positionKeywords = new List<GridBindKeyword>();
                            keywordsByTask.ToList<GridBindKeyword>().ForEach(delegate (GridBindKeyword autoPositionKeyword) 
                            {
                                // A keyword is claimed for this task when it has no owner, already
                                // belongs to this task, or its owner is neither Running nor
                                // Syncing. Keywords of another active task are left untouched.
                                if ((autoPositionKeyword.Keyword.Task == null) || (task.ID == autoPositionKeyword.Keyword.Task.ID) || ((autoPositionKeyword.Keyword.Task.RunStatus != TaskRunStatus.Running) && (autoPositionKeyword.Keyword.Task.RunStatus != TaskRunStatus.Syncing)))
                                {
                                    autoPositionKeyword.Keyword.Task = task;
                                    positionKeywords.Add(autoPositionKeyword);
                                }
                            });
                            if (Enumerable.Count<GridBindKeyword>(positionKeywords) != 0)
                            {
                                AutoBidManagement.BaseForm.RefreshNegativeKeyworsPosition(task, positionKeywords);
                            }
                            // Subscribers get Finished. After rescheduling, the stored run status
                            // is set to FinishedWithException.
                            HandleMessage.Add(task.ID, HandleMessage.GetMessage(30806007));
                            HandleMessage.Add(task.ID, HandleMessage.GetMessage(30807008));
                            task.RunStatus = TaskRunStatus.Finished;
                            this._taskStatusChanged(task.ID, TaskRunStatus.Finished);
                            business = new AutoPositionBusiness();
                            // Rescheduling runs before the status write below, so this status is
                            // written after GetNextRunTime's own status changes.
                            if (business.GetTaskById(task.ID).AutoRunTime != null)
                            {
                                GetNextRunTime(business.GetTaskById(task.ID), TiggerType.Auto);
                            }
                            business.UpdateTaskRunStatus(task.ID, TaskRunStatus.FinishedWithException);
                        }
                        else
                        {
                            if (!args.IsCancelled)
                            {
                                // Explicit keywords run only the chosen Pending ids. Otherwise the
                                // manager executes the whole task.
                                if (keywords != null)
                                {
                                    keywordsByTask = from k in allKeywords
                                        where k.Paused || this.IsNegativeKeyword(task, k.KeywordName)
                                        select k;
                                    List<GridBindKeyword> positionKeywords = new List<GridBindKeyword>();
                                    keywordsByTask.ToList<GridBindKeyword>().ForEach(delegate (GridBindKeyword autoPositionKeyword) 
                                    {
                                        if ((autoPositionKeyword.Keyword.Task == null) || (task.ID == autoPositionKeyword.Keyword.Task.ID) || ((autoPositionKeyword.Keyword.Task.RunStatus != TaskRunStatus.Running) && (autoPositionKeyword.Keyword.Task.RunStatus != TaskRunStatus.Syncing)))
                                        {
                                            autoPositionKeyword.Keyword.Task = task;
                                            positionKeywords.Add(autoPositionKeyword);
                                        }
                                    });
                                    if (Enumerable.Count<GridBindKeyword>(positionKeywords) != 0)
                                    {
                                        AutoBidManagement.BaseForm.RefreshNegativeKeyworsPosition(task, positionKeywords);
                                    }
                                    business2 = new AutoPositionBusiness();
                                    // The same negative-keyword refresh as the empty case runs
                                    // first, so claimed keywords show this task before execution
                                    // starts.
                                    AutoPositionTaskManager.Instance.Execute((long) task.ID, ids);
                                }
                                else
                                {
                                    AutoPositionTaskManager.Instance.Execute((long) task.ID);
                                }
                                // The task enters _runningTasks and takes a MaxThreadPool slot
                                // only here, after execution has been handed off.
                                // ClearTaskKeywords in the finish, cancel and fail handlers
                                // returns that slot.
                                this.AddRunningTask(task.ID);
                                MaxThreadPool.Add();
                            }
                            else
                            {
                                this.OnSyncCanceled(task.ID);
                                return;
                            }
                            // Storage, the in-memory task and subscribers all move to Running.
                            business2 = new AutoPositionBusiness();
                            business2.UpdateTaskRunStatus(task.ID, TaskRunStatus.Running);
                            task.RunStatus = TaskRunStatus.Running;
                            this._taskStatusChanged(task.ID, TaskRunStatus.Running);
                        }
                    }
                }
                finally
                {
                    // Runs on every completion path, including the early returns, so a finished
                    // sync can no longer be cancelled.
                    if (this.syncThreadList.ContainsKey(task.ID))
                    {
                        this.syncThreadList.Remove(task.ID);
                    }
                }
            });
            // Registered after Start returns. If the task id already has an entry, the existing
            // worker is kept.
            if (!this.syncThreadList.ContainsKey(task.ID))
            {
                this.syncThreadList.Add(task.ID, worker);
            }
            return true;
        }

        /// <summary>
        /// True when some running entry's task is in the Syncing state in AutoPositionTaskManager.
        /// The private RunTask polls this. The lock stays held while each task is looked up.
        /// </summary>
        public bool IsAnyTaskSync()
        {
            object lockTarget;
            Monitor.Enter(lockTarget = _taskCountLockObj);
            try
            {
                foreach (KeyValuePair<int, DateTime[]> pair in this._runningTasks)
                {
                    if ((pair.Value[1] == DateTime.MinValue) && (AutoPositionTaskManager.Instance.GetTask((long) pair.Key).RunStatus == TaskRunStatus.Syncing))
                    {
                        return true;
                    }
                }
            }
            finally
            {
                Monitor.Exit(lockTarget);
            }
            return false;
        }

        /// <summary>
        /// Decides whether a keyword matches the task's negative-keyword filter. Matching happens
        /// only when the filter is enabled, non-empty and the rank display flag is set.
        /// </summary>
        private bool IsNegativeKeyword(AutoPositionTask task, string keyword)
        {
            // A disabled or null filter never matches.
            if (!task.IsNegativeKeywordFilterEnabled || (task.NegativeKeywordFilter == null))
            {
                return false;
            }
            if (!Enumerable.Any<string>(task.NegativeKeywordFilter))
            {
                return false;
            }
            // Filter entries are ignored when the rank display flag is off.
            if (task.IsNegativeKeywordFilterEnabled && !task.IsNegativeKeywordRankShowed)
            {
                return false;
            }
            foreach (string filter in task.NegativeKeywordFilter)
            {
                // A bracketed entry matches as a case-insensitive substring. "[abc]" becomes
                // "abc", so "Buy ABC now" matches.
                if (!string.IsNullOrEmpty(filter) && (filter.StartsWith("[") && filter.EndsWith("]")))
                {
                    string lowerKeyword = keyword.ToLower();
                    string openTrimmed = filter.TrimStart(new char[] { '[' });
                    if (lowerKeyword.Contains(openTrimmed.TrimEnd(new char[] { ']' }).ToLower()))
                    {
                        return true;
                    }
                }
                // Every entry, bracketed or not, also matches on a case-insensitive exact
                // comparison.
                if (string.Compare(keyword, filter, StringComparison.OrdinalIgnoreCase) == 0)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Works out and stores a scheduled task's next run. Only Auto triggers with an AutoRunTime
        /// are processed, and any exception is swallowed, so a failure leaves earlier writes in
        /// place.
        /// </summary>
        public static void GetNextRunTime(AutoPositionTask taskEntity, TiggerType tiggerType)
        {
            AutoPositionBusiness business = new AutoPositionBusiness();
            try
            {
                if ((tiggerType == TiggerType.Auto) && (taskEntity.AutoRunTime != null))
                {
                    DateTime maxValue = DateTime.MaxValue;
                    if (taskEntity != null)
                    {
                        // OnceADay schedules first update the stored run count. A new time is
                        // computed only while GetRunTimeStatus reports more than zero; otherwise
                        // the result stays DateTime.MaxValue.
                        if (taskEntity.AutoRunTime.Mode == ScheduleMode.OnceADay)
                        {
                            business.UpdateRunTimes(taskEntity.ID);
                            if (business.GetRunTimeStatus(taskEntity.ID) > 0)
                            {
                                maxValue = CalculateTaskRunTime.GetNextRunTime(taskEntity.AutoRunTime, new DateTime?(DateTime.Now));
                            }
                            else
                            {
                                maxValue = DateTime.MaxValue;
                            }
                        }
                        else
                        {
                            maxValue = CalculateTaskRunTime.GetNextRunTime(taskEntity.AutoRunTime, new DateTime?(DateTime.Now));
                        }
                        // DateTime.MaxValue means there is no further run. The task is marked
                        // Inactived instead of Waiting.
                        if (maxValue != DateTime.MaxValue)
                        {
                            business.UpdateTaskRunStatus(taskEntity.ID, TaskRunStatus.Waiting);
                        }
                        else
                        {
                            business.UpdateTaskStatus(taskEntity.ID, TaskStatus.Inactived);
                        }
                        // The computed next time, or DateTime.MaxValue, is stored through
                        // UpdateLastRunEnd.
                        business.UpdateLastRunEnd(taskEntity.ID, new DateTime?(maxValue));
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Runs on the sync worker thread. Its bool result decides whether the completion callback
        /// asks the user about continuing with local data.
        /// </summary>
        public bool SynchSEMObjectsFromServer(AutoPositionTask task, IEnumerable<AutoPositionKeyword> keywords)
        {
            AutoPositionBusiness business = new AutoPositionBusiness();
            return business.SEMSyncObject(task, keywords);
        }

        /// <summary>
        /// Releases a run's execution resources: the keyword cache and one MaxThreadPool slot. It
        /// is called only by handlers that first check the task is running.
        /// </summary>
        private void ClearTaskKeywords(int taskId)
        {
            RunningCacheKeywords.ClearList(taskId);
            MaxThreadPool.Reduce();
        }

        /// <summary>
        /// Per-run cleanup before a new sync: log, keyword cache and keyword count. It does not
        /// touch MaxThreadPool.
        /// </summary>
        private void ClearRunningCache(int taskId)
        {
            HandleMessage.ClearLog(taskId);
            RunningCacheKeywords.ClearList(taskId);
            CacheKeywordCount.ClearCount(taskId);
        }

        /// <summary>
        /// Builds the one-row bidding summary. Word and price totals are copied only for Success,
        /// Canceled or Failed results with statistics whose end time differs from the start time.
        /// Every other case writes zeros.
        /// </summary>
        private DataTable GetBiddingSummary(int taskId, TaskRunResult status)
        {
            new AutoPositionBusiness();
            AutoPositionTaskStatistics statistic = AutoPositionTaskManager.Instance.GetTask((long) taskId).Statistics;
            DataTable table = this.BuildBiddingSummaryTable();
            DataRow row = table.NewRow();
            // Statistics with equal start and end times count as a run that never executed, so its
            // totals are written as zeros.
            bool hasResult = (status == TaskRunResult.Success) || (status == TaskRunResult.Canceled) || (status == TaskRunResult.Failed);
            if (hasResult && (statistic != null) && (statistic.EndTime != statistic.StartTime))
            {
                row[BidStatusDetails.Failed.ToString()] = statistic.FailWordsCount;
                row[BidStatusDetails.Finished.ToString()] = statistic.FinishWordsCount;
                row[BidStatusDetails.Total.ToString()] = statistic.TotalWordsCount;
                row[BidStatusDetails.TotalChange.ToString()] = statistic.TotalChangePrice;
                row[BidStatusDetails.Up.ToString()] = statistic.TotalUpPrice;
                row[BidStatusDetails.Down.ToString()] = statistic.TotalDownPrice;
                row[BidStatusDetails.Last.ToString()] = statistic.TotalLastPrice;
                row[BidStatusDetails.Original.ToString()] = statistic.TotalOriginalPrice;
                row[BidStatusDetails.NoChangedRank.ToString()] = statistic.RankHoldWordsCount;
                row[BidStatusDetails.RankUp.ToString()] = statistic.RankUpWordsCount;
                row[BidStatusDetails.RankDown.ToString()] = statistic.RankDownWordsCount;
                row[BidStatusDetails.NoChangedPrice.ToString()] = statistic.PriceHoldWordsCount;
                row[BidStatusDetails.PriceUp.ToString()] = statistic.PriceUpWordsCount;
                row[BidStatusDetails.PriceDown.ToString()] = statistic.PriceDownWordsCount;
            }
            else
            {
                row[BidStatusDetails.Failed.ToString()] = 0;
                row[BidStatusDetails.Finished.ToString()] = 0;
                row[BidStatusDetails.Total.ToString()] = 0;
                row[BidStatusDetails.TotalChange.ToString()] = 0;
                row[BidStatusDetails.Up.ToString()] = 0;
                row[BidStatusDetails.Down.ToString()] = 0;
                row[BidStatusDetails.Last.ToString()] = 0;
                row[BidStatusDetails.Original.ToString()] = 0;
                row[BidStatusDetails.NoChangedRank.ToString()] = 0;
                row[BidStatusDetails.RankUp.ToString()] = 0;
                row[BidStatusDetails.RankDown.ToString()] = 0;
                row[BidStatusDetails.NoChangedPrice.ToString()] = 0;
                row[BidStatusDetails.PriceUp.ToString()] = 0;
                row[BidStatusDetails.PriceDown.ToString()] = 0;
            }
            // The outcome is stored as the TaskRunResult's integer value.
            row[BidStatusDetails.TaskStatus.ToString()] = (int) status;
            if (statistic != null)
            {
                DateTime startTime = statistic.StartTime;
                DateTime endTime = statistic.EndTime;
                row[BidStatusDetails.StartTime.ToString()] = startTime.ToString("s");
                row[BidStatusDetails.EndTime.ToString()] = endTime.ToString("s");
                // TimeSpan and AverageTimeSpan both receive the total duration in ticks. For
                // example, a 90-second run stores 900000000 in both. The times use the sortable
                // "s" format.
                TimeSpan span = endTime - startTime;
                row[BidStatusDetails.TimeSpan.ToString()] = span.Ticks;
                row[BidStatusDetails.AverageTimeSpan.ToString()] = span.Ticks;
            }
            table.Rows.Add(row);
            return table;
        }

        /// <summary>
        /// One column for each BidStatusDetails name, so GetBiddingSummary can address cells by
        /// enum name. The columns are untyped, and Columns.Add(string) makes them string columns.
        /// </summary>
        private DataTable BuildBiddingSummaryTable()
        {
            DataTable table = new DataTable();
            foreach (string str in Enum.GetNames(typeof(BidStatusDetails)))
            {
                table.Columns.Add(str);
            }
            return table;
        }

        /// <summary>
        /// Null or DBNull cells give an empty string. Anything else is converted to text.
        /// </summary>
        private string GetCellValue(DataRow dr, string columnName)
        {
            if ((dr[columnName] != null) && (dr[columnName] != DBNull.Value))
            {
                if (dr[columnName] is double)
                {
                    // Doubles keep two decimals. For example, 3.14159 becomes "3.14".
                    return ((double) dr[columnName]).ToString("0.00");
                }
                return dr[columnName].ToString();
            }
            return string.Empty;
        }

        /// <summary>
        /// Returns the task's live [start, end] array. Later runs update this same array in place.
        /// </summary>
        public DateTime[] GetTaskRunTime(int taskId)
        {
            DateTime[] timeArray;
            object lockTarget;
            Monitor.Enter(lockTarget = _taskCountLockObj);
            try
            {
                if (!this._runningTasks.TryGetValue(taskId, out timeArray))
                {
                    // A task id with no entry gets a fresh pair of DateTime.MinValue values. Its
                    // end slot then also equals MinValue.
                    timeArray = new DateTime[] { DateTime.MinValue, DateTime.MinValue };
                }
            }
            finally
            {
                Monitor.Exit(lockTarget);
            }
            return timeArray;
        }

        /// <summary>
        /// Marks the run ended by stamping the end slot. The entry stays, so start and end times
        /// remain readable through GetTaskRunTime.
        /// </summary>
        public void RemoveRunningTask(int taskId)
        {
            object lockTarget;
            Monitor.Enter(lockTarget = _taskCountLockObj);
            try
            {
                if (this._runningTasks.ContainsKey(taskId))
                {
                    this._runningTasks[taskId][1] = DateTime.Now;
                }
            }
            finally
            {
                Monitor.Exit(lockTarget);
            }
        }

        /// <summary>
        /// Gate for starting another task. With isLimit set, it returns false while any task is
        /// running. Without it, it always returns true.
        /// </summary>
        public bool RunningTask(int taskId)
        {
            object lockTarget;
            Monitor.Enter(lockTarget = _taskCountLockObj);
            try
            {
                if (AutoPositionBusiness.Default.isLimit)
                {
                    foreach (KeyValuePair<int, DateTime[]> pair in this._runningTasks)
                    {
                        if (pair.Value[1] == DateTime.MinValue)
                        {
                            return false;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(lockTarget);
            }
            return true;
        }

        /// <summary>
        /// Starts or restarts the run record. The existing array is reused, with start set to now
        /// and end reset to MinValue. The method always returns true.
        /// </summary>
        public bool AddRunningTask(int taskId)
        {
            object lockTarget;
            Monitor.Enter(lockTarget = _taskCountLockObj);
            try
            {
                // Resetting the end slot is what makes IsTaskRunning true again for a task that
                // ran before.
                if (this._runningTasks.ContainsKey(taskId))
                {
                    this._runningTasks[taskId][0] = DateTime.Now;
                    this._runningTasks[taskId][1] = DateTime.MinValue;
                }
                else
                {
                    this._runningTasks.Add(taskId, new DateTime[] { DateTime.Now, DateTime.MinValue });
                }
            }
            finally
            {
                Monitor.Exit(lockTarget);
            }
            return true;
        }

        /// <summary>
        /// True only for an entry whose end slot is still DateTime.MinValue. Unknown and ended
        /// tasks are both false.
        /// </summary>
        public bool IsTaskRunning(int taskId)
        {
            DateTime[] timeArray = null;
            object lockTarget;
            Monitor.Enter(lockTarget = _taskCountLockObj);
            try
            {
                if (this._runningTasks.TryGetValue(taskId, out timeArray))
                {
                    return (timeArray[1] == DateTime.MinValue);
                }
                return false;
            }
            finally
            {
                Monitor.Exit(lockTarget);
            }
        }

        /// <summary>
        /// Counts every running task across all accounts, under the lock.
        /// </summary>
        public int GetRunningTaskCount()
        {
            int count;
            object lockTarget;
            Monitor.Enter(lockTarget = _taskCountLockObj);
            try
            {
                count = Enumerable.Count<KeyValuePair<int, DateTime[]>>(this._runningTasks, delegate (KeyValuePair<int, DateTime[]> pair) {
                    return pair.Value[1] == DateTime.MinValue;
                });
            }
            finally
            {
                Monitor.Exit(lockTarget);
            }
            return count;
        }

        /// <summary>
        /// Stops every running task. Ids are copied under the lock so the lock is released before
        /// quitting begins.
        /// </summary>
        public void QuitAllTasks()
        {
            int[] runningTasks;
            object lockTarget;
            Monitor.Enter(lockTarget = _taskCountLockObj);
            try
            {
                runningTasks = Enumerable.Where<KeyValuePair<int, DateTime[]>>(this._runningTasks, delegate (KeyValuePair<int, DateTime[]> pair) {
                    return pair.Value[1] == DateTime.MinValue;
                }).Select<KeyValuePair<int, DateTime[]>, int>(pair => pair.Key).ToArray<int>();
            }
            finally
            {
                Monitor.Exit(lockTarget);
            }
            // TaskRunner runs the work and reports the message and progress. Each task is quit on
            // its own thread-pool thread with its own AutoResetEvent.
            VeldaBex.Shared.TaskRunner.TaskRunnerInstance.RunAction(delegate {
                if (Enumerable.Any<int>(runningTasks))
                {
                    List<WaitHandle> events = new List<WaitHandle>();
                    VeldaBex.Shared.TaskRunner.TaskRunnerInstance.ReportMessage(null, "正在取消竞价...");
                    VeldaBex.Shared.TaskRunner.TaskRunnerInstance.ReportProgress(null, 100);
                    for (int i = 0; i < runningTasks.Length; i++)
                    {
                        // A fresh local for each pass gives every queued delegate its own task id,
                        // instead of all of them sharing the loop counter.
                        int taskId = runningTasks[i];
                        AutoResetEvent quitEvent = new AutoResetEvent(false);
                        events.Add(quitEvent);
                        ThreadPool.QueueUserWorkItem(delegate (object obj) {
                            this.QuitTask(taskId);
                            ((AutoResetEvent) obj).Set();
                        }, quitEvent);
                    }
                    // Blocks until every queued QuitTask has signalled its event.
                    WaitHandle.WaitAll(events.ToArray());
                }
            }, false, true);
        }

        /// <summary>
        /// Same as QuitAllTasks, limited to running tasks whose ids are stored under the given
        /// accounts.
        /// </summary>
        public void QuitAllTasks(IEnumerable<SEMAccountInfo> accounts)
        {
            IEnumerable<AutoPositionTask> source;
            int[] runningTasks;
            object lockTarget;
            List<int> allRefTasks = new List<int>();
            Monitor.Enter(lockTarget = _taskCountLockObj);
            try
            {
                // Account task ids are gathered while the lock is held, so the running-task
                // snapshot matches the same moment.
                foreach (SEMAccountInfo info in accounts)
                {
                    source = AutoPositionBusiness.Default.GetAllTasksByLocal(info.AccountId);
                    foreach (AutoPositionTask task in source)
                    {
                        allRefTasks.Add(task.ID);
                    }
                }
                // Keeps only running entries whose id belongs to one of the accounts.
                runningTasks = Enumerable.Where<KeyValuePair<int, DateTime[]>>(this._runningTasks, pair => (pair.Value[1] == DateTime.MinValue) && allRefTasks.Contains(pair.Key)).Select<KeyValuePair<int, DateTime[]>, int>(pair => pair.Key).ToArray<int>();
            }
            finally
            {
                Monitor.Exit(lockTarget);
            }
            VeldaBex.Shared.TaskRunner.TaskRunnerInstance.RunAction(() => {
                if (Enumerable.Any<int>(runningTasks))
                {
                    List<WaitHandle> events = new List<WaitHandle>();
                    VeldaBex.Shared.TaskRunner.TaskRunnerInstance.ReportMessage(null, "正在取消竞价...");
                    VeldaBex.Shared.TaskRunner.TaskRunnerInstance.ReportProgress(null, 100);
                    for (int i = 0; i < runningTasks.Length; i++)
                    {
                        int taskId = runningTasks[i];
                        AutoResetEvent quitEvent = new AutoResetEvent(false);
                        events.Add(quitEvent);
                        ThreadPool.QueueUserWorkItem(delegate (object obj) {
                            this.QuitTask(taskId);
                            ((AutoResetEvent) obj).Set();
                        }, quitEvent);
                    }
                    WaitHandle.WaitAll(events.ToArray());
                }
            }, false, true);
        }

        /// <summary>
        /// Stops one task in two steps. It cancels any sync still in flight, whose completion then
        /// calls OnSyncCanceled, and then cancels execution in AutoPositionTaskManager. It then
        /// writes a usage-tracking quit record.
        /// </summary>
        private void QuitTask(int taskId)
        {
            AutoPositionBusiness business = new AutoPositionBusiness();
            Instance.CancelSyncSEMObjects(taskId);
            // False is passed through to the manager's Cancel unchanged.
            AutoPositionTaskManager.Instance.Cancel((long) taskId, false);
            AutoPositionTask taskById = business.GetTaskById(taskId);
            // The keyword count here covers all of the task's keywords, not just those in the last
            // run. startimes[taskId] gives the record's start time.
            string taskdes = "账户:" + taskById.AccountId.ToString() + ",账户下运行任务数:" + this.GetRunningTaskCount(taskById.AccountId) + ",任务名:" + taskById.Name + ",任务词数:" + Enumerable.Count<AutoPositionKeyword>(taskById.Keywords);
            UsageTracking.AddTracking(taskById.AccountId, UsageTrackingUtility.TrackingProduct.ConLocalTaskQuit, ProgramInfo.GetAppVersion(), "10004", UsageTrackingUtility.UsageTrackingActionType.Runing, taskdes, "", startimes[taskId], DateTime.Now);
        }

        public IEnumerable<FenvitorUser> Accounts { get; set; }

        /// <summary>
        /// Double-checked creation: the null test outside lockObj skips locking once the instance
        /// exists, and the test inside stops two threads from both creating one.
        /// </summary>
        public static TaskManagement Instance
        {
            get
            {
                if (_instance == null)
                {
                    object lockTarget;
                    Monitor.Enter(lockTarget = lockObj);
                    try
                    {
                        if (_instance == null)
                        {
                            _instance = new TaskManagement();
                        }
                    }
                    finally
                    {
                        Monitor.Exit(lockTarget);
                    }
                }
                return _instance;
            }
        }

        /// <summary>
        /// After this, the next Instance access builds a new object with empty run records, no sync
        /// workers and no subscribers. startimes is static and keeps its values.
        /// </summary>
        public static void ClearInstance()
        {
            _instance = null;
        }
    }
}
