/*
 * Runs and stops automatic bid-position tasks, keeping one AutoContext per task ID in a shared
 * map. Execute queues ExecuteSync on the thread pool, which reuses or creates the task's context,
 * fills a Hashtable of run parameters and event delegates, and starts an initial executer on it.
 * Cancel and both StopExecute overloads look up that same context under the map lock to halt a
 * whole task or a single keyword, optionally uploading the keyword's original bid again.
 * ClearStopExecute empties a context's stopped-keyword set, and GetNextRunTime updates a finished
 * automatic task's schedule status through AutoPositionBusiness.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using VeldaBex.Concert.AutoPosition.Model;
using System.Threading;
using VeldaBex.Concert.AutoPosition.Business;
using BidAnalyzer;

namespace VeldaBex.Concert.AutoPositionManagement
{
    /// <summary>
    /// All members are static, so the context map, the event handlers and the upload flag are
    /// shared by every caller in the process.
    /// </summary>
    public static class AutoPositionManager
    {
        /// <summary>
        /// Keyed by task ID. Every read or write of the map in this class takes a lock on the map
        /// itself.
        /// </summary>
        internal static Dictionary<long, AutoContext> contextMap = new Dictionary<long, AutoContext>();

        /// <summary>
        /// Raised with a task ID; ExecuteSync passes the current handler list to each run under the
        /// key "taskEvent", and this class does not invoke it itself.
        /// </summary>
        public delegate void TaskCompletedEvent(int taskId);
        private static TaskCompletedEvent _TaskCompletedEvent;
        public static event TaskCompletedEvent Task_Completed
        {
            add
            {
                // Lock-free subscription: read the current delegate, build a combined one, and
                // swap it in only if the field still holds what was read; if another thread
                // changed it meanwhile, CompareExchange returns that newer value and the loop
                // retries with it.
                TaskCompletedEvent handle = _TaskCompletedEvent;
                TaskCompletedEvent assumed;
                do
                {
                    assumed = handle;
                    TaskCompletedEvent newHandler = (TaskCompletedEvent)Delegate.Combine(assumed, value);
                    // Example: handler A is subscribed and two threads add B and C at once; one
                    // swap stores A+B, the other gets A+B back instead of A, retries and stores
                    // A+B+C, so neither subscription is lost.
                    handle = System.Threading.Interlocked.CompareExchange(ref _TaskCompletedEvent, newHandler, assumed);
                }
                while (assumed != handle);
            }
            remove
            {
                // Same retry loop as add, using Delegate.Remove; removing a handler that was never
                // added leaves the list unchanged, and removing the last one stores null.
                TaskCompletedEvent handle = _TaskCompletedEvent;
                TaskCompletedEvent assumed;
                do
                {
                    assumed = handle;
                    TaskCompletedEvent newHandler = (TaskCompletedEvent)Delegate.Remove(assumed, value);
                    handle = System.Threading.Interlocked.CompareExchange(ref _TaskCompletedEvent, newHandler, assumed);
                }
                while (assumed != handle);
            }
        }

        /// <summary>
        /// Same accessor pattern as Task_Completed; handlers also receive an error code string and
        /// are passed to runs under "taskFailedEvent".
        /// </summary>
        public delegate void TaskFailedEvent(int taskId, string errorCode);
        private static TaskFailedEvent _TaskFailedEvent;
        public static event TaskFailedEvent Task_Failed
        {
            add
            {
                TaskFailedEvent handle = _TaskFailedEvent;
                TaskFailedEvent assumed;
                do
                {
                    assumed = handle;
                    TaskFailedEvent newHandler = (TaskFailedEvent)Delegate.Combine(assumed, value);
                    handle = System.Threading.Interlocked.CompareExchange(ref _TaskFailedEvent, newHandler, assumed);
                }
                while (assumed != handle);
            }
            remove
            {
                TaskFailedEvent handle = _TaskFailedEvent;
                TaskFailedEvent assumed;
                do
                {
                    assumed = handle;
                    TaskFailedEvent newHandler = (TaskFailedEvent)Delegate.Remove(assumed, value);
                    handle = System.Threading.Interlocked.CompareExchange(ref _TaskFailedEvent, newHandler, assumed);
                }
                while (assumed != handle);
            }
        }

        /// <summary>
        /// Passed to runs under "taskCaneledEvent"; the add and remove loops work as for
        /// Task_Completed.
        /// </summary>
        public delegate void TaskCaneledEvent(int taskId);
        private static TaskCaneledEvent _TaskCaneledEvent;
        public static event TaskCaneledEvent Task_Caneled
        {
            add
            {
                TaskCaneledEvent handle = _TaskCaneledEvent;
                TaskCaneledEvent assumed;
                do
                {
                    assumed = handle;
                    TaskCaneledEvent newHandler = (TaskCaneledEvent)Delegate.Combine(assumed, value);
                    handle = System.Threading.Interlocked.CompareExchange(ref _TaskCaneledEvent, newHandler, assumed);
                }
                while (assumed != handle);
            }
            remove
            {
                TaskCaneledEvent handle = _TaskCaneledEvent;
                TaskCaneledEvent assumed;
                do
                {
                    assumed = handle;
                    TaskCaneledEvent newHandler = (TaskCaneledEvent)Delegate.Remove(assumed, value);
                    handle = System.Threading.Interlocked.CompareExchange(ref _TaskCaneledEvent, newHandler, assumed);
                }
                while (assumed != handle);
            }
        }

        /// <summary>
        /// Passed to runs under "taskWarningEvent"; same lock-free accessors as the other events.
        /// </summary>
        public delegate void TaskWarningEvent(int taskId);
        private static TaskWarningEvent _TaskWarningEvent;
        public static event TaskWarningEvent Task_Warning
        {
            add
            {
                TaskWarningEvent handle = _TaskWarningEvent;
                TaskWarningEvent assumed;
                do
                {
                    assumed = handle;
                    TaskWarningEvent newHandler = (TaskWarningEvent)Delegate.Combine(assumed, value);
                    handle = System.Threading.Interlocked.CompareExchange(ref _TaskWarningEvent, newHandler, assumed);
                }
                while (assumed != handle);
            }
            remove
            {
                TaskWarningEvent handle = _TaskWarningEvent;
                TaskWarningEvent assumed;
                do
                {
                    assumed = handle;
                    TaskWarningEvent newHandler = (TaskWarningEvent)Delegate.Remove(assumed, value);
                    handle = System.Threading.Interlocked.CompareExchange(ref _TaskWarningEvent, newHandler, assumed);
                }
                while (assumed != handle);
            }
        }

        /// <summary>
        /// The property below reads and writes this same public field without any lock, so a value
        /// set through either name is seen through the other.
        /// </summary>
        public static bool _isUploading = false;
        public static bool IsUploading
        {
            get
            {
                return _isUploading;
            }
            set
            {
                _isUploading = value;
            }
        }
        /// <summary>
        /// Returns at once; the run happens on a thread-pool thread via ExecuteHandler, with no
        /// keyword order given.
        /// </summary>
        public static void Execute(int taskId, TiggerType tiggerType)
        {
            ExecuteHandler(taskId, tiggerType, null);
        }

        /// <summary>
        /// sortIds is copied to a list when the run starts; a null or empty sequence is stored as
        /// null, the same as with the overload without it.
        /// </summary>
        public static void Execute(int taskId, TiggerType tiggerType, IEnumerable<long> sortIds)
        {
            ExecuteHandler(taskId, tiggerType, sortIds);
        }

        /// <summary>
        /// Stops a whole task: marks it Sleep in storage, asks its context to cancel, then drops
        /// the context from the map so the next Execute builds a fresh one. A task with no context
        /// is left untouched.
        /// </summary>
        public static void Cancel(int taskId, bool revertType)
        {
            bool hasContext = false;
            AutoContext context = null;

            try
            {
                // The map lock is held only for the lookup; the status update and context.Cancel
                // run outside it, so other tasks can be looked up meanwhile.
                lock (contextMap)
                {
                    if (contextMap.TryGetValue(taskId, out context))
                    {
                        hasContext = true;
                    }
                }

                if (hasContext)
                {
                    var provider = new AutoPositionBusiness();

                    provider.UpdateTaskRunStatus(taskId, TaskRunStatus.Sleep);

                    // The context's own stopped-keyword set is handed to Cancel together with
                    // revertType.
                    context.Cancel(revertType, context.stopAutoPositionBidID);
                }

            }
            finally
            {
                // Runs even if UpdateTaskRunStatus or Cancel throws, so a failed cancel still
                // removes the context; the exception then continues to the caller.
                lock (contextMap)
                {
                    if (hasContext)
                    {
                        contextMap.Remove(taskId);
                    }
                }
            }
        }

        /// <summary>
        /// Stops one keyword of a task. With a context, the keyword is marked not running in each
        /// queue that holds it and, if rollBackOriginalBid is set, its original bid is uploaded
        /// again; without one, the ID is recorded in a new context's stopped set, which ExecuteSync
        /// reuses when the task next runs.
        /// </summary>
        public static void StopExecute(int taskId, AutoPositionKeyword keyword, bool rollBackOriginalBid)
        {

            long keywordId = keyword.KeywordId;
            AutoContext context = null;
            bool hasContext = false;
            // The lock covers only the lookup; everything after it works on the context without
            // the map lock.
            lock (contextMap)
            {
                if (contextMap.TryGetValue(taskId, out context))
                {
                    hasContext = true;
                }
            }
            if (hasContext)
            {
                // A keyword already in the stopped set counts as handled, so repeated stop calls
                // do nothing beyond a debug message.
                if (context.stopAutoPositionBidID.Contains(keywordId))
                {
                    HandleMessage.DebugAdd(taskId, "暂停关键词:已暂停");
                    return;//代表已经被暂停 不需要执行下面的逻辑
                }
                // Keywords outside the context's bid list are ignored entirely; nothing is
                // recorded for them.
                var existsKeyword = context.autoPositionBid.Where(at => at.KeywordId == keywordId).FirstOrDefault();
                if (existsKeyword == null)
                {
                    //说明此关键词不在竞价中  停止就不管了
                    HandleMessage.DebugAdd(taskId, "暂停关键词:不在竞价中");
                    return;
                }

                // The ID enters the stopped set, and the task's stopped count is raised, only when
                // the iterator holds the keyword.
                if (!context.stopAutoPositionBidID.Contains(keywordId))
                {
                    if (context.iterator.Exists(i => i.KeywordId == keywordId))
                    {
                        context.stopAutoPositionBidID.Add(keywordId);
                        CacheKeywordCount.SetStatusCount(keyword.TaskId, true);
                    }
                }
                //从等待队列移除
                lock (context.pendingQueue)
                {
                    // Only the IsRunning flag is cleared; the keyword stays in the pending queue.
                    AutoPositionKeyword pendingKeyword = context.pendingQueue.Where(k => k.KeywordId.Equals(keywordId)).FirstOrDefault();
                    if (pendingKeyword != null)
                    {
                        pendingKeyword.IsRunning = false;
                        HandleMessage.DebugAdd(taskId, "暂停关键词【" + pendingKeyword.KeywordName + "】pendingQueue中暂停");
                    }
                }
                AutoPositionKeyword stopKeyword = null;
                stopKeyword = context.iterator.Where(k => k.KeywordId.Equals(keywordId)).FirstOrDefault();
                // The block down to its return applies only to a keyword the iterator holds; one
                // found only in the pending queue falls through to the final stopped-set check.
                if (stopKeyword != null)
                {
                    // Locks nest iterator first, then the upload process's waiting list; code
                    // taking both in the opposite order could deadlock with this one.
                    lock (context.iterator)
                    {
                        stopKeyword.IsRunning = false;
                        HandleMessage.DebugAdd(taskId, "暂停关键词【" + stopKeyword.KeywordName + "】iterator中暂停");

                        lock (context.uploadProcess.WatingKeywords)
                        {
                            //从上传队列 移除
                            AutoPositionKeyword uploadKeyword = context.uploadProcess.WatingKeywords.Where(wk => wk.KeywordId == stopKeyword.KeywordId).FirstOrDefault();
                            if (uploadKeyword != null)
                            {
                                uploadKeyword.IsRunning = false;
                                HandleMessage.DebugAdd(taskId, "暂停关键词【" + uploadKeyword.KeywordName + "】WatingKeywords中暂停");
                            }
                        }
                    }
                    if (rollBackOriginalBid)//如果需要回滚 则暂停后进上传
                    {
                        // NewBid and UploadBid are both reset to OriginalBid, and UploadBid is
                        // then recomputed from NewBid on the next line.
                        stopKeyword.NewBid = stopKeyword.UploadBid = stopKeyword.OriginalBid;

                        // For BaiduMobile tasks the uploaded value is NewBid passed through
                        // MyDivided with the keyword's MPriceFactor; other devices upload NewBid
                        // unchanged.
                        stopKeyword.UploadBid = context.uploadProcess._task.BidDevice == BidDevice.BaiduMobile ? AutoPositionCommon.MyDivided(stopKeyword.NewBid, stopKeyword.MPriceFactor.Value) : stopKeyword.NewBid;
                        HandleMessage.DebugAdd(taskId, "暂停关键词【" + stopKeyword.KeywordName + "】回滚原价" + stopKeyword.UploadBid);
                        var stopKeywords = new List<AutoPositionKeyword>();
                        stopKeywords.Add(stopKeyword);
                        IList<long> retryIds = null;
                        int retryTimes = 0;
                        IEnumerable<AutoPositionKeyword> noUploadResults = stopKeywords;
                        // retryTimes goes 0 then 1, so AjaxUploadHandle is tried at most twice,
                        // and the loop stops early once it reports no IDs to retry. Example: one
                        // keyword whose ID comes back both times runs both tries and then goes on
                        // to APIUpload.
                        while (retryTimes <= 1)
                        {
                            try
                            {
                                retryTimes++;
                                context.uploadProcess.AjaxUploadHandle(noUploadResults, out retryIds);

                                if (retryIds == null || !retryIds.Any())
                                {
                                    break;
                                }
                                // Where is lazy and its lambda reads the retryIds variable rather
                                // than a copy, so each later enumeration of noUploadResults
                                // filters by whatever retryIds holds at that moment.
                                noUploadResults = noUploadResults.Where(c => retryIds.Contains(c.KeywordId));
                            }
                            catch (Exception ex)
                            {
                                // A failed try is written to a daily log file in a backup folder
                                // under local application data, and the loop goes on to the next
                                // try; the exception is not rethrown.
                                string baseDirectory = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), @"AFS Desktop\backup");
                                if (!Directory.Exists(baseDirectory))
                                {
                                    Directory.CreateDirectory(baseDirectory);
                                }
                                // One file per task name, task ID and day in yyyy-MM-dd form,
                                // appended in GB2312; this prefix ends in 3 and the one used below
                                // for APIUpload failures ends in 4, so the two kinds land in
                                // separate files.
                                string logFilePath = Path.Combine(baseDirectory, "特殊异常跟踪3_" + context.uploadProcess._task.Name + "_" + taskId.ToString() + "_" + DateTime.Now.ToString("yyyy-MM-dd") + ".txt");
                                if (!File.Exists(logFilePath))
                                {
                                    // Creating and closing the file first makes sure it exists
                                    // before the appending writer opens it.
                                    FileStream file = File.Create(logFilePath);
                                    file.Close();
                                    file.Dispose();
                                }
                                using (StreamWriter sw = new StreamWriter(logFilePath, true, Encoding.GetEncoding("GB2312")))
                                {
                                    sw.WriteLine(String.Format("[{0}]{1}", DateTime.Now, ex.Message) + "\r\n" + ex.StackTrace + "\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n");
                                }
                            }
                        }
                        //如果API上传的时候没有成功
                        try
                        {
                            // Keywords still listed in retryIds after the AJAX tries fall back to
                            // APIUpload; if the list is null or empty nothing more is sent.
                            if (retryIds != null && retryIds.Any())
                            {
                                var apiUploadResults = noUploadResults.Where(c => retryIds.Contains(c.KeywordId));
                                context.uploadProcess.APIUpload(apiUploadResults);
                            }
                        }
                        catch (Exception ex)
                        {
                            string baseDirectory = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), @"AFS Desktop\backup");
                            if (!Directory.Exists(baseDirectory))
                            {
                                Directory.CreateDirectory(baseDirectory);
                            }
                            string logFilePath = Path.Combine(baseDirectory, "特殊异常跟踪4_" + context.uploadProcess._task.Name + "_" + taskId.ToString() + "_" + DateTime.Now.ToString("yyyy-MM-dd") + ".txt");
                            if (!File.Exists(logFilePath))
                            {
                                FileStream file = File.Create(logFilePath);
                                file.Close();
                                file.Dispose();
                            }
                            using (StreamWriter sw = new StreamWriter(logFilePath, true, Encoding.GetEncoding("GB2312")))
                            {
                                sw.WriteLine(String.Format("[{0}]{1}", DateTime.Now, ex.Message) + "\r\n" + ex.StackTrace + "\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n");
                            }
                        }

                        HandleMessage.DebugAdd(taskId, "暂停关键词：上传后的处理，关键词数量为" + stopKeywords.Count);
                        // Uploadedhandle gets the stopped keyword whether or not either upload
                        // succeeded, since upload failures were only logged.
                        context.uploadProcess.Uploadedhandle(stopKeywords);
                    }
                    HandleMessage.DebugAdd(taskId, "暂停关键词【" + stopKeyword.KeywordName + "】完成");
                    return;
                }

                // Reached when the iterator does not hold the keyword, for example one still
                // waiting in the pending queue; the ID is added only if the iterator holds it by
                // now.
                if (!context.stopAutoPositionBidID.Contains(keywordId))
                {
                    if (context.iterator.Exists(i => i.KeywordId == keywordId))
                    {
                        context.stopAutoPositionBidID.Add(keywordId);
                        CacheKeywordCount.SetStatusCount(keyword.TaskId, true);
                    }
                }

                HandleMessage.DebugAdd(taskId, "暂停关键词：未竞价");
                return;
            }
            else
            {
                // The lookup is repeated under the lock because another thread may have added a
                // context since the first check; a new empty context keeps the stop until
                // ExecuteSync reuses it.
                lock (contextMap)
                {
                    if (!contextMap.TryGetValue(taskId, out context))
                    {
                        context = new AutoContext();

                        contextMap.Add(taskId, context);
                    }

                    context.stopAutoPositionBidID.Add(keywordId);
                }
            }
            // Reached only on the no-context path, since every context path above returns earlier.
            CacheKeywordCount.SetStatusCount(keyword.TaskId, true);
            HandleMessage.DebugAdd(taskId, "暂停关键词：还未竞价");
        }


        /// <summary>
        /// Same steps as the three-argument StopExecute, plus it resets CurrentBid on rollback and
        /// writes the given status and error code onto the keyword. The early returns for an
        /// already stopped keyword or one outside the bid list leave its status untouched.
        /// </summary>
        public static void StopExecute(int taskId, AutoPositionKeyword keyword, bool rollBackOriginalBid, AutoPositionStatus status, int errorCode)
        {
            long keywordId = keyword.KeywordId;
            AutoContext context = null;
            bool hasContext = false;
            lock (contextMap)
            {
                if (contextMap.TryGetValue(taskId, out context))
                {
                    hasContext = true;
                }
            }
            if (hasContext)
            {
                if (context.stopAutoPositionBidID.Contains(keywordId))
                {
                    HandleMessage.DebugAdd(taskId, "暂停关键词:已暂停");
                    return;//代表已经被暂停 不需要执行下面的逻辑
                }
                var existsKeyword = context.autoPositionBid.Where(at => at.KeywordId == keywordId).FirstOrDefault();
                if (existsKeyword == null)
                {
                    //说明此关键词不在竞价中  停止就不管了
                    HandleMessage.DebugAdd(taskId, "暂停关键词:不在竞价中");
                    return;
                }

                if (!context.stopAutoPositionBidID.Contains(keywordId))
                {
                    if (context.iterator.Exists(i => i.KeywordId == keywordId))
                    {
                        context.stopAutoPositionBidID.Add(keywordId);
                        CacheKeywordCount.SetStatusCount(keyword.TaskId, true);
                    }
                }
                //从等待队列移除
                lock (context.pendingQueue)
                {
                    AutoPositionKeyword pendingKeyword = context.pendingQueue.Where(k => k.KeywordId.Equals(keywordId)).FirstOrDefault();
                    if (pendingKeyword != null)
                    {
                        pendingKeyword.IsRunning = false;
                        HandleMessage.DebugAdd(taskId, "暂停关键词【" + pendingKeyword.KeywordName + "】pendingQueue中暂停");
                    }
                }
                AutoPositionKeyword stopKeyword = null;
                stopKeyword = context.iterator.Where(k => k.KeywordId.Equals(keywordId)).FirstOrDefault();
                if (stopKeyword != null)
                {
                    lock (context.iterator)
                    {
                        stopKeyword.IsRunning = false;
                        HandleMessage.DebugAdd(taskId, "暂停关键词【" + stopKeyword.KeywordName + "】iterator中暂停");

                        lock (context.uploadProcess.WatingKeywords)
                        {
                            //从上传队列 移除
                            AutoPositionKeyword uploadKeyword = context.uploadProcess.WatingKeywords.Where(wk => wk.KeywordId == stopKeyword.KeywordId).FirstOrDefault();
                            if (uploadKeyword != null)
                            {
                                uploadKeyword.IsRunning = false;
                                HandleMessage.DebugAdd(taskId, "暂停关键词【" + uploadKeyword.KeywordName + "】WatingKeywords中暂停");
                            }
                        }
                    }
                    if (rollBackOriginalBid)//如果需要回滚 则暂停后进上传
                    {
                        // CurrentBid is reset here as well, unlike in the other overload.
                        stopKeyword.CurrentBid = stopKeyword.NewBid = stopKeyword.UploadBid = stopKeyword.OriginalBid;

                        stopKeyword.UploadBid = context.uploadProcess._task.BidDevice == BidDevice.BaiduMobile ? AutoPositionCommon.MyDivided(stopKeyword.NewBid, stopKeyword.MPriceFactor.Value) : stopKeyword.NewBid;
                        HandleMessage.DebugAdd(taskId, "暂停关键词【" + stopKeyword.KeywordName + "】回滚原价" + stopKeyword.UploadBid);
                        var stopKeywords = new List<AutoPositionKeyword>();
                        stopKeywords.Add(stopKeyword);
                        IList<long> retryIds = null;
                        int retryTimes = 0;
                        IEnumerable<AutoPositionKeyword> noUploadResults = stopKeywords;
                        // Same two-try AJAX upload, lazy retry filter and APIUpload fallback as in
                        // the other overload.
                        while (retryTimes <= 1)
                        {
                            try
                            {
                                retryTimes++;
                                context.uploadProcess.AjaxUploadHandle(noUploadResults, out retryIds);

                                if (retryIds == null || !retryIds.Any())
                                {
                                    break;
                                }
                                noUploadResults = noUploadResults.Where(c => retryIds.Contains(c.KeywordId));
                            }
                            catch (Exception ex)
                            {
                                string baseDirectory = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), @"AFS Desktop\backup");
                                if (!Directory.Exists(baseDirectory))
                                {
                                    Directory.CreateDirectory(baseDirectory);
                                }
                                string logFilePath = Path.Combine(baseDirectory, "特殊异常跟踪3_" + context.uploadProcess._task.Name + "_" + taskId.ToString() + "_" + DateTime.Now.ToString("yyyy-MM-dd") + ".txt");
                                if (!File.Exists(logFilePath))
                                {
                                    FileStream file = File.Create(logFilePath);
                                    file.Close();
                                    file.Dispose();
                                }
                                using (StreamWriter sw = new StreamWriter(logFilePath, true, Encoding.GetEncoding("GB2312")))
                                {
                                    sw.WriteLine(String.Format("[{0}]{1}", DateTime.Now, ex.Message) + "\r\n" + ex.StackTrace + "\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n");
                                }
                            }
                        }
                        //如果API上传的时候没有成功
                        try
                        {
                            if (retryIds != null && retryIds.Any())
                            {
                                var apiUploadResults = noUploadResults.Where(c => retryIds.Contains(c.KeywordId));
                                context.uploadProcess.APIUpload(apiUploadResults);
                            }
                        }
                        catch (Exception ex)
                        {
                            string baseDirectory = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), @"AFS Desktop\backup");
                            if (!Directory.Exists(baseDirectory))
                            {
                                Directory.CreateDirectory(baseDirectory);
                            }
                            string logFilePath = Path.Combine(baseDirectory, "特殊异常跟踪4_" + context.uploadProcess._task.Name + "_" + taskId.ToString() + "_" + DateTime.Now.ToString("yyyy-MM-dd") + ".txt");
                            if (!File.Exists(logFilePath))
                            {
                                FileStream file = File.Create(logFilePath);
                                file.Close();
                                file.Dispose();
                            }
                            using (StreamWriter sw = new StreamWriter(logFilePath, true, Encoding.GetEncoding("GB2312")))
                            {
                                sw.WriteLine(String.Format("[{0}]{1}", DateTime.Now, ex.Message) + "\r\n" + ex.StackTrace + "\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n");
                            }
                        }

                        HandleMessage.DebugAdd(taskId, "暂停关键词：上传后的处理，关键词数量为" + stopKeywords.Count);
                        context.uploadProcess.Uploadedhandle(stopKeywords);
                    }
                    // The status goes on the iterator's keyword object; the passed-in keyword gets
                    // the same values after the if/else below.
                    stopKeyword.Status = status;
                    stopKeyword.ErrorCode = errorCode;
                    HandleMessage.DebugAdd(taskId, "暂停关键词【" + stopKeyword.KeywordName + "】完成");
                }
                else
                {
                    // Unlike the other overload, this path does not raise the stopped count, and
                    // it sets status on the passed keyword before returning.
                    if (!context.stopAutoPositionBidID.Contains(keywordId))
                    {
                        if (context.iterator.Exists(i => i.KeywordId == keywordId))
                        {
                            context.stopAutoPositionBidID.Add(keywordId);
                        }
                    }

                    HandleMessage.DebugAdd(taskId, "暂停关键词：未竞价");
                    keyword.Status = status;
                    keyword.ErrorCode = errorCode;
                    return;
                }
            }
            else
            {
                lock (contextMap)
                {
                    if (!contextMap.TryGetValue(taskId, out context))
                    {
                        context = new AutoContext();

                        contextMap.Add(taskId, context);
                    }

                    context.stopAutoPositionBidID.Add(keywordId);
                }
                // Counted here for the no-context path only; the iterator path raised the count
                // earlier, when it added the ID.
                CacheKeywordCount.SetStatusCount(keyword.TaskId, true);
                HandleMessage.DebugAdd(taskId, "暂停关键词：还未竞价");
            }

            // Reached from the iterator path and the no-context path, so in both the caller's
            // keyword object ends up carrying the status and error code.
            keyword.Status = status;
            keyword.ErrorCode = errorCode;
        }

        /// <summary>
        /// Empties the task's stopped set, so a later StopExecute for any of those keywords takes
        /// the full stop path again instead of returning early; a task with no context is ignored.
        /// </summary>
        public static void ClearStopExecute(int taskId)
        {
            AutoContext context = null;

            lock (contextMap)
            {
                if (contextMap.TryGetValue(taskId, out context))
                {
                    // Locks nest map first, then the set, while it is cleared.
                    lock (context.stopAutoPositionBidID)
                    {
                        context.stopAutoPositionBidID.Clear();
                    }
                }
            }
        }

        /// <summary>
        /// Only automatic runs with a schedule are handled: the next run time is computed, with
        /// DateTime.MaxValue meaning no further run, and the task is set to Sleep or SchedualEnd to
        /// match; other triggers change nothing, and any exception is caught and ignored.
        /// </summary>
        public static void GetNextRunTime(AutoPositionTask taskEntity, TiggerType tiggerType)
        {
            AutoPositionBusiness _provider = new AutoPositionBusiness();
            try
            {
                if (tiggerType == TiggerType.Auto)
                {
                    if (taskEntity.AutoRunTime != null)
                    {
                        DateTime nextTime = DateTime.MaxValue;
                        if (taskEntity != null)
                        {
                            // In CorrespondingMonth mode UpdateRunTimes is called first, and a
                            // next time is computed only when GetRunTimeStatus then returns a
                            // positive value; zero or less ends the schedule.
                            if (taskEntity.AutoRunTime.Mode == ScheduleMode.CorrespondingMonth)
                            {
                                _provider.UpdateRunTimes(taskEntity.ID);

                                if (_provider.GetRunTimeStatus(taskEntity.ID) > 0)
                                {
                                    nextTime = CalculateTaskRunTime.GetNextRunTime(taskEntity.AutoRunTime, DateTime.Now);
                                }
                                else
                                {
                                    nextTime = DateTime.MaxValue;
                                }
                            }
                            else
                            {
                                nextTime = CalculateTaskRunTime.GetNextRunTime(taskEntity.AutoRunTime, DateTime.Now);
                            }

                            // MaxValue marks that no run follows, so such a task is marked
                            // SchedualEnd instead of Sleep.
                            if (nextTime != DateTime.MaxValue)
                            {
                                _provider.UpdateTaskRunStatus(taskEntity.ID, TaskRunStatus.Sleep);
                            }
                            else
                            {
                                _provider.UpdateTaskStatus(taskEntity.ID, TaskStatus.SchedualEnd);
                            }

                            // The next time, MaxValue included, is stored for both outcomes.
                            _provider.UpdateLastRunEnd(taskEntity.ID, nextTime);
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Hands the run to the thread pool so Execute returns at once; an exception in ExecuteSync
        /// is raised on that pool thread, not to the Execute caller.
        /// </summary>
        private static void ExecuteHandler(int id, TiggerType tiggerType, IEnumerable<long> sortIds)
        {
            ThreadPool.QueueUserWorkItem((obj) =>
            {
                ExecuteSync(id, tiggerType, sortIds);
            });
        }

        private static void ExecuteSync(int taskId, TiggerType tiggerType, IEnumerable<long> sortIds)
        {
            // The map lock is held for the whole setup, including context.Execute, so Cancel,
            // StopExecute and ClearStopExecute wait on it until Execute returns.
            lock (contextMap)
            {
                AutoContext context;
                bool add = false;

                // An existing context is reused, keeping any stopped IDs recorded by StopExecute
                // before the run; a new one goes into the map only after Execute returns.
                if (!contextMap.TryGetValue(taskId, out context))
                {
                    context = new AutoContext();
                    add = true;
                }

                // Run parameters travel to the executer by string key; a fresh table replaces the
                // context's previous one on every run.
                Hashtable hashtable = new Hashtable();

                hashtable.Add("taskId", taskId);
                if (sortIds != null && sortIds.Any())
                {
                    // ToList copies the IDs, so later changes to the caller's sequence do not
                    // reach the run; an empty sequence is stored as null, like a missing one.
                    hashtable.Add("sortIds", sortIds.ToList());
                }
                else
                {
                    hashtable.Add("sortIds", null);
                }
                // Each run gets its own BidManager and AutoPositionBusiness instance.
                hashtable.Add("bidManager", new BidManager());
                hashtable.Add("tiggerType", tiggerType);
                hashtable.Add("provider", new AutoPositionBusiness());
                // The current delegate lists are stored, not the events; delegates are immutable,
                // so handlers added or removed after this point do not reach this run.
                hashtable.Add("taskEvent", _TaskCompletedEvent);
                hashtable.Add("taskFailedEvent", _TaskFailedEvent);
                hashtable.Add("taskCaneledEvent", _TaskCaneledEvent);
                hashtable.Add("taskWarningEvent", _TaskWarningEvent);

                context.Hashtables = hashtable;

                // The executer is added before Execute is called and receives the same table that
                // was set on the context.
                context.Add(new AutoPositionInitAllExecuter(hashtable));
                context.Execute();

                if (add)
                {
                    contextMap.Add(taskId, context);
                }
            }
        }
    }
}
