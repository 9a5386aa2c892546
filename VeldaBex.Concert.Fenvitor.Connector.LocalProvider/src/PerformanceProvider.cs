/*
 * Downloads Fenvitor performance data for one account over a date range. It splits the range into
 * day chunks, runs each chunk's PerformanceDownloader on ThreadWorker, and reports progress and
 * errors as job detail lines. GetPerformanceObjects drives a job: ClearJobResult and OnJobStart
 * reset state, a dispatch loop drains the downloaders queue and re-queues halves of chunks that
 * raise NeedRetryException, and HandlePerformanceDownloaders turns collected failures into an
 * exception that the outer catch converts into error lines. Cancel stops every chunk created in
 * the job, GetJobStatus pages through recorded lines, and two date-range queries read per-account
 * SQLite databases. The queue, the chunk list, the detail lines and the cancel flag are static, so
 * all instances share them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;

using VeldaBex.Threading;
using VeldaBex.Hosting;
using VeldaBex.Hosting.JobModel;
using VeldaBex.Hosting.ErrorHandling;
using VeldaBex.Concert.Core;
using VeldaBex.Concert.Connector.Providers;
using VeldaBex.Concert.Data;
using VeldaBex.Concert.SQLiteManager;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.Fenvitor.FenvitorManagementObjects;

namespace VeldaBex.Concert.Fenvitor.Connector.LocalProvider
{
    /// <summary>
    /// Each call of GetPerformanceObjects is one job, whose state lives partly in instance fields
    /// and partly in static fields shared by every instance.
    /// </summary>
    [AppInfo("C00E4088-3FB7-42E3-B599-1DD19900469B", "FenvitorLocalPerformanceProvider", "1.0", "veldaBex LLC")]
    public sealed class PerformanceProvider : AppBase, IDownloadPerformanceProvider
    {
        /// <summary>
        /// Initial capacity for the result, queue and retry-count collections; it does not limit
        /// how many items they hold.
        /// </summary>
        private const int capacity = 10;
        /// <summary>
        /// Chunks that finished without error and without cancellation; worker threads add to it
        /// under the downloaders lock.
        /// </summary>
        private List<SEMPerformanceDownloader> _successDownloaders = new List<SEMPerformanceDownloader>(capacity);
        /// <summary>
        /// Failed chunks mapped to their exception message; the messages are later joined into the
        /// text of the thrown SEMObjectOnlineServiceException.
        /// </summary>
        private Dictionary<SEMPerformanceDownloader, string> _errorDownloaders = new Dictionary<SEMPerformanceDownloader, string>(capacity);
        /// <summary>
        /// Written as ExternalType into the progress data of every Progress line.
        /// </summary>
        private const string jobType = "DownloadPerformance";
        /// <summary>
        /// Static, so a Cancel on any instance is seen by every running job; reset by
        /// ClearJobResult and OnJobStart, read by workers after each download and by the completion
        /// logic.
        /// </summary>
        private static bool isCancel;
        /// <summary>
        /// The status object handed out by GetJobStatus; its lock also guards jobDetailLines in
        /// most writers.
        /// </summary>
        private JobDetails _jobDetail = new JobDetails();
        /// <summary>
        /// Retry counts already reported by Downloader_ApiRetry, kept so only a count higher than
        /// every earlier one adds a line.
        /// </summary>
        private List<int> _retryTimesCache = new List<int>(capacity);

        #region public function
        public void GetPerformanceObjects(SEMAccountBase account, DateTime start, DateTime end, int chunkSize)
        {
            // Resets status, lines, queues and the cancel flag before anything else, so a Cancel
            // from an earlier job does not stop this one.
            ClearJobResult();
            try
            {
                //time range
                if (isCancel) return;
                // Marks the job Executing; only a Cancel arriving after the reset reaches the
                // check above.
                OnJobStart();
                // Chunk length comes from halving the whole span until it is at most chunkSize,
                // e.g. 30 days with chunkSize 7 gives 30, 15, 7, so days is 7.
                int days = Math.Abs((start - end).Days);
                while (days > chunkSize)
                {
                    days /= 2;
                }
                // Each chunk covers days+1 calendar days inclusive, and the next one starts the
                // day after; for Jan 1 to Jan 31 with days 7 the chunks are Jan 1-8, 9-16, 17-24
                // and 25-31, the last clipped to end. The do-while always makes at least one
                // chunk.
                var i = start;
                do
                {
                    var to = i.AddDays(days);
                    if (to > end)
                    {
                        to = end;
                    }
                    // The account is cast to FenvitorAccount. Any other account type yields null.
                    var downloader = new PerformanceDownloader(account as FenvitorAccount, i, to);
                    // The downloaders list is the lock for the queue, allDownloaders and the
                    // result collections, because workers change them concurrently.
                    lock (downloaders)
                    {
                        // downloaders is the work queue drained below; allDownloaders keeps every
                        // chunk of the job so Cancel can reach those already running.
                        downloaders.Add(downloader);
                        allDownloaders.Add(downloader);
                    }
                    i = to.AddDays(1);
                }
                while (i <= end);

                // threadsCount counts running workers plus one token held by this dispatching
                // thread, so the event cannot be set while chunks are still being started.
                int threadsCount = 0;
                Exception unhandledException = null;
                // Collects search-engine errors from all failed chunks; unhandledException keeps
                // only the last other failure recorded.
                SearchEngineException searchEngineException = new SearchEngineException();
                using (var allThreadsDone = new System.Threading.ManualResetEvent(false))
                {
                    // A new dispatch round is needed when a worker split a chunk after the
                    // previous round's inner loop had ended.
                    while (downloaders.Count > 0)
                    {
                        // Takes the dispatcher's token for this round before any worker starts.
                        System.Threading.Interlocked.Increment(ref threadsCount);
                        while (downloaders.Count > 0)
                        {
                            PerformanceDownloader downloader;
                            lock (downloaders)
                            {
                                // Takes the oldest queued chunk; chunks queued by workers while
                                // this loop runs are picked up in the same round.
                                downloader = downloaders[0];
                                downloaders.Remove(downloader);
                            }
                            // Progress from the chunk becomes Progress lines; connection retries
                            // become error lines through Downloader_ApiRetry.
                            downloader.ProgressEventHandler += new EventHandler<SEMManagementProgressEventArgs>(Downloader_ProgressEventHandler);

                            downloader.ApiConnectionErrorHandler += new EventHandler<RetryTimeEventArgs>(Downloader_ApiRetry);

                            // Each worker adds one to the count before it starts and removes it in
                            // its finally block, whatever the outcome.
                            System.Threading.Interlocked.Increment(ref threadsCount);
                            ThreadWorker.Start(() =>
                            {
                                try
                                {
                                    // Download the chunk of data.
                                    downloader.DownloadPerformance();

                                    //canceled
                                    if (isCancel)
                                    {
                                        // A cancelled chunk is recorded neither as success nor as
                                        // error, so HandlePerformanceDownloaders has nothing of it
                                        // to report.
                                        return;
                                    }

                                    lock (downloaders)
                                    {
                                        _successDownloaders.Add(downloader);
                                    }
                                }
                                catch (NeedRetryException retryEx)
                                {
                                    //Retry
                                    TimeSpan ts = downloader.EndDate - downloader.StartDate;
                                    // Days of End minus Start, so a chunk from Jan 1 to Jan 1
                                    // gives 0.
                                    int days = Math.Abs(ts.Days);
                                    // A single-day chunk cannot be halved, so its error is
                                    // recorded as in the general catch below.
                                    if (days == 0)
                                    {
                                        lock (downloaders)
                                        {
                                            if (retryEx.InnerException is SearchEngineException)
                                            {
                                                searchEngineException.AddErrors(((SearchEngineException)retryEx.InnerException).Errors);
                                            }
                                            else
                                            {
                                                unhandledException = retryEx;
                                            }
                                            // The chunk counts as failed; its message joins the
                                            // text of the final exception.
                                            _errorDownloaders.Add(downloader, retryEx.Message);
                                        }
                                        return;
                                    }
                                    // The first half takes the larger share: Jan 1 to Jan 8 gives
                                    // days 7, nextDays 4 and toDate Jan 4, so the halves are Jan
                                    // 1-4 and Jan 5-8; Jan 1 to Jan 2 gives Jan 1-1 and Jan 2-2.
                                    int nextDays = (days + 1) / 2;
                                    DateTime toDate = downloader.StartDate.AddDays(nextDays - 1);

                                    lock (downloaders)
                                    {
                                        // The split chunk is recorded neither as success nor
                                        // error; its halves replace it in the queue and join
                                        // allDownloaders so Cancel reaches them, and they run in
                                        // this round or the next.
                                        var childDownloader1 = new PerformanceDownloader(account, downloader.StartDate, toDate);
                                        downloaders.Add(childDownloader1);

                                        var childDownloader2 = new PerformanceDownloader(account, toDate.AddDays(1), downloader.EndDate);
                                        downloaders.Add(childDownloader2);

                                        allDownloaders.Add(childDownloader1);
                                        allDownloaders.Add(childDownloader2);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    lock (downloaders)
                                    {
                                        if (ex.InnerException is SearchEngineException)
                                        {
                                            // Handling search engine exception.
                                            searchEngineException.AddErrors(((SearchEngineException)ex.InnerException).Errors);
                                        }
                                        else
                                        {
                                            // Overwrites any earlier failure of this kind; only
                                            // the last one is rethrown later.
                                            unhandledException = ex;
                                        }
                                        downloaders.Remove(downloader);
                                        _errorDownloaders.Add(downloader, ex.Message);
                                    }
                                }
                                finally
                                {
                                    // Only the last holder of the count signals, whether or not
                                    // the job was cancelled.
                                    if (System.Threading.Interlocked.Decrement(ref threadsCount) == 0)
                                    {
                                        if (isCancel)
                                        {
                                            allThreadsDone.Set();
                                        }
                                        else
                                        {
                                            allThreadsDone.Set();
                                        }
                                    }
                                }
                            });
                        }
                        // Releases the dispatcher's token; if every worker has already finished,
                        // the dispatcher sets the event itself.
                        if (System.Threading.Interlocked.Decrement(ref threadsCount) == 0)
                        {
                            allThreadsDone.Set();
                        }
                        // Blocks until the last worker of the round, or the dispatcher, sets the
                        // event.
                        allThreadsDone.WaitOne();
                        // Halves queued by this round's workers need another round, so the event
                        // is reset before dispatching them.
                        if (downloaders.Count > 0)
                        {
                            allThreadsDone.Reset();
                        }
                    }
                }

                // Handling remaining responses(error or success)
                HandlePerformanceDownloaders(searchEngineException, _successDownloaders, _errorDownloaders, unhandledException);
            }
            catch (Exception ex)
            {
                // The job is marked failed first; exceptions that are not
                // SEMObjectOnlineServiceException are then rethrown from this call.
                OnJobFailed();
                // Converts a SEMObjectOnlineServiceException into Error lines spanning the whole
                // requested range.
                OnSEMObjectOnlineServiceError(ex, new SEMObjectBase[] { account }, start, end);
            }

            // Reached only when the catch did not rethrow; the status then ends as Failed,
            // Canceled or Finished and the completion time is set.
            OnJobCompleted();
        }


        public void Cancel()
        {
            // The flag is set before chunks are cancelled, so workers finishing meanwhile do not
            // record success.
            isCancel = true;
            lock (downloaders)
            {
                // Cancels every chunk of the job, queued, running or finished, and nulls each
                // entry; the null check lets a second Cancel pass over entries the first one
                // cleared.
                for (int i = 0; i < allDownloaders.Count; i++)
                {
                    if (allDownloaders[i] != null)
                    {
                        allDownloaders[i].Cancel();
                    }
                    allDownloaders[i] = null;
                }
            }
        }

        public void ClearJobResult()
        {
            // Taken on _jobDetail because GetJobStatus and the progress handler use jobDetailLines
            // under the same lock.
            lock (_jobDetail)
            {
                _jobDetail.Status = JobStatus.Initialized;
                jobDetailLines = new List<JobDetailLine2>();
                downloaders.Clear();
                allDownloaders.Clear();
                _retryTimesCache.Clear();

                isCancel = false;
            }
        }

        public JobDetails GetJobStatus(int startIndex, int count)
        {
            lock (_jobDetail)
            {
                if (startIndex >= jobDetailLines.Count)
                {
                    //No data
                    _jobDetail.DetailLines = new JobDetailLine2[] { };
                    // The same JobDetails instance is returned on every call, so the next call
                    // replaces its DetailLines.
                    return _jobDetail;
                }
                int remainingCount = jobDetailLines.Count - startIndex;
                count = (count == 0 || count > remainingCount) ? jobDetailLines.Count - startIndex : count;

                _jobDetail.DetailLines = jobDetailLines.GetRange(startIndex, count).ToArray();
                return _jobDetail;
            }
        }

        /// <summary>
        /// Get date range of performance data for accounts.
        /// </summary>
        /// <param name="accountIds">Account ids.</param>
        /// <returns>Dic of AccountId-StartDate/EndDate, or null if no data.</returns>
        public Dictionary<long, DateTime[]> GetPerformanceDateRange(IEnumerable<long> accountIds)
        {
            // Null or empty input returns null rather than an empty dictionary.
            if (accountIds == null || !accountIds.Any())
            {
                return null;
            }
            Dictionary<long, DateTime[]> dataRanges = new Dictionary<long, DateTime[]>();
            // Dates are stored as Unix epoch seconds and turned into date-time text by SQLite; min
            // and max over the whole table yield one row per account.
            const string commandText = @"select datetime(min(Date),'unixepoch') as min,datetime(max(date),'unixepoch') as max from tblPerfFenvitorAccount_daily;";
            foreach (var id in accountIds)
            {
                // Each account has its own SQLite database, reached through its cached connection
                // string.
                string connectionString = ConnectionStringsCache.Get_Fenvitor(id);
                using (var connObject = SQLiteConnectionManager.GetConnection(connectionString))
                {
                    connObject.DoProcedureCall(() =>
                    {
                        using (var p = connObject.CreateCommand(DbOperationMode.ReadOnly))
                        {
                            p.CommandText = commandText;
                            using (var reader = p.ExecuteReader())
                            {
                                while (reader.Read())
                                {
                                    // Over an empty table the aggregates are null, so the account
                                    // gets no entry in the result.
                                    if (reader["min"].ToString() == string.Empty)
                                    {
                                        //No data.
                                        break;
                                    }
                                    DateTime[] dr = new DateTime[]{
                                    Convert.ToDateTime(reader["min"]), Convert.ToDateTime(reader["max"])
                                };
                                    // A duplicate id in accountIds whose table has data makes
                                    // Dictionary.Add throw ArgumentException.
                                    dataRanges.Add(id, dr);
                                }
                            }
                        }
                    });
                }
            }
            return dataRanges;
        }

        /// <summary>
        /// Get date range that lack of performance data for accounts.
        /// </summary>
        /// <param name="accountIds">Account ids.</param>
        /// <param name="months">Months</param>
        /// <returns></returns>
        public Dictionary<long, IEnumerable<KeyValuePair<DateTime, DateTime>>> GetNoPerformanceDateRange(IEnumerable<long> accountIds, int months)
        {
            // Unlike GetPerformanceDateRange, only null returns null; an empty sequence returns an
            // empty dictionary.
            if (accountIds == null)
            {
                return null;
            }
            Dictionary<long, IEnumerable<KeyValuePair<DateTime, DateTime>>> dataRanges =
                            new Dictionary<long, IEnumerable<KeyValuePair<DateTime, DateTime>>>();
            // Reads each distinct stored day, converted from Unix epoch seconds.
            const string commandText = @"select distinct datetime(date,'unixepoch') as date from tblPerfFenvitorAccount_daily;";
            System.Collections.Generic.IEnumerable<DateTime> values;
            foreach (long id in accountIds)
            {
                values = new List<DateTime>();
                string connectionString = ConnectionStringsCache.Get_Fenvitor(id);
                values = SQLiteHelper.ReadValues<DateTime>(connectionString, commandText, reader => reader.GetDateTime(0), id);
                IEnumerable<KeyValuePair<DateTime, DateTime>> emptyDateRange = CuteHelper.GetEmptyDateRange(values, months);
                // For a duplicate id the database is still read, but the first result is kept.
                if (!dataRanges.ContainsKey(id))
                {
                    dataRanges.Add(id, emptyDateRange);
                }
            }
            return dataRanges;
        }
        #endregion

        # region private function
        /// <summary>
        /// Called after the cancel check in GetPerformanceObjects; it clears the flag and stamps
        /// the local start time.
        /// </summary>
        void OnJobStart()
        {
            isCancel = false;
            lock (_jobDetail)
            {
                _jobDetail.CreationTime = DateTime.Now;
                _jobDetail.Status = JobStatus.Executing;
            }
        }

        void OnJobCompleted()
        {
            // Unless the job failed, the status reflects the cancel flag at completion time.
            if (_jobDetail.Status != JobStatus.Failed)
            {
                _jobDetail.Status = isCancel ? JobStatus.Canceled : JobStatus.Finished;
            }
            // Local time, matching CreationTime from OnJobStart.
            _jobDetail.CompletionTime = DateTime.Now;
        }

        /// <summary>
        /// Set before error lines are written, so OnJobCompleted keeps Failed even if the job was
        /// cancelled.
        /// </summary>
        void OnJobFailed()
        {
            lock (_jobDetail)
            {
                _jobDetail.Status = JobStatus.Failed;
            }
        }

        /// <summary>
        /// Static, so every instance and every job share these lists; the downloaders instance also
        /// serves as the lock for the queue and allDownloaders.
        /// </summary>
        static List<PerformanceDownloader> downloaders = new List<PerformanceDownloader>(capacity);
        static List<PerformanceDownloader> allDownloaders = new List<PerformanceDownloader>(capacity);
        /// <summary>
        /// Written by the progress, retry and error handlers and paged by GetJobStatus.
        /// </summary>
        static List<JobDetailLine2> jobDetailLines = new List<JobDetailLine2>(capacity);

        /// <summary>
        /// Each progress event becomes a Progress line carrying that chunk's start and end dates;
        /// e.Message must be a SEMObjectProgressType name or numeric value, otherwise Enum.Parse
        /// throws.
        /// </summary>
        private void Downloader_ProgressEventHandler(object sender, SEMManagementProgressEventArgs e)
        {
            SEMPerformanceDownloader downloader = sender as SEMPerformanceDownloader;
            var @object = new SEMObjectProgressData(70200, 1) { ExternalType = jobType };
            var semObjectProgressType = (SEMObjectProgressType)(Enum.Parse(typeof(SEMObjectProgressType), e.Message));
            var line = new JobDetailLine2(JobDetailLineType.Progress, (int)semObjectProgressType, @object, downloader.StartDate, downloader.EndDate);
            lock (_jobDetail)
            {
                jobDetailLines.Add(line);
            }
        }

        /// <summary>
        /// Non-online exceptions are rethrown; otherwise errors are grouped by object detail type
        /// into one Error line per type over startDate to endDate. Search-engine errors in the
        /// inner exception take precedence over FailedObjects, and with neither, no line is
        /// written.
        /// </summary>
        private void OnSEMObjectOnlineServiceError(Exception exception, IEnumerable<SEMObjectBase> originalObjects, DateTime startDate, DateTime endDate)
        {
            SEMObjectOnlineServiceException onlineException = exception as SEMObjectOnlineServiceException;
            if (onlineException == null)
            {
                throw exception;
            }

            // Keyed by detail type so all errors for one type share a single line.
            var progressErrorCache = new Dictionary<SEMObjectDetailType, ProgressError>();

            if (onlineException.InnerException != null && onlineException.InnerException is SearchEngineException)
            {
                //Try to load errors from SearchEngineException.
                SearchEngineException searchEngineException = (SearchEngineException)onlineException.InnerException;
                foreach (var item in searchEngineException.Errors)
                {
                    // Each search-engine error code is mapped into the shared error-code space for
                    // Fenvitor before it is reported.
                    int errorCode = SEMObjectUtils.GenerateErrorCode(SearchEngineType.Fenvitor, item.Key.ErrorCode);

                    // An error with no objects is charged to each original object, here the
                    // account passed by GetPerformanceObjects.
                    if (item.Value == null || !item.Value.Any())
                    {
                        //No object specific error found.
                        foreach (var originalObject in originalObjects)
                        {
                            //we will record all the data in a single line.
                            ProgressError progressError;
                            if (!progressErrorCache.TryGetValue(originalObject.ObjectDetailType, out progressError))
                            {
                                progressError = new ProgressError((int)originalObject.ObjectDetailType);
                                progressErrorCache.Add(originalObject.ObjectDetailType, progressError);
                            }
                            //show message in a single line.
                            var progressErrorDetail = new ProgressErrorDetail(errorCode, item.Key.Message);

                            progressErrorDetail.AddSEMObjects(new long[] { originalObject.ID }, new string[] { originalObject.Name });
                            progressError.AddErrorDetail(progressErrorDetail);
                        }
                    }
                    else
                    {
                        //Need to load error object.
                        foreach (var errorObject in item.Value)
                        {
                            //we will record all the data in a single line.
                            ProgressError progressError;
                            if (!progressErrorCache.TryGetValue((SEMObjectDetailType)errorObject.DetailType, out progressError))
                            {
                                progressError = new ProgressError(errorObject.DetailType);
                                progressErrorCache.Add((SEMObjectDetailType)errorObject.DetailType, progressError);
                            }

                            //show message in a single line.
                            var progressErrorDetail = new ProgressErrorDetail(errorCode, item.Key.Message);
                            progressErrorDetail.AddSEMObjects(new long[] { errorObject.Id }, new string[] { errorObject.Name });
                            progressError.AddErrorDetail(progressErrorDetail);
                        }
                    }
                }
            }
            else if (onlineException.FailedObjects != null)
            {
                //load FailedObjects from SEMObjectOnlineServiceException.
                foreach (var item in onlineException.FailedObjects)
                {
                    ProgressError progressError;
                    if (!progressErrorCache.TryGetValue(item.ObjectDetailType, out progressError))
                    {
                        progressError = new ProgressError((int)item.ObjectDetailType);
                        progressErrorCache.Add(item.ObjectDetailType, progressError);
                    }
                    //show message in a single line.
                    var progressErrorDetail = new ProgressErrorDetail(-1, exception.Message);
                    progressErrorDetail.AddSEMObject(item.ID, item.FullName);
                    progressError.AddErrorDetail(progressErrorDetail);
                }
            }

            //add all lines to detail
            foreach (var errorItem in progressErrorCache)
            {
                // The line's code is that of the first detail added for the type, e.g. a type with
                // errors A then B is reported with A's code.
                jobDetailLines.Add(new JobDetailLine2(JobDetailLineType.Error, errorItem.Value.ErrorDetails[0].ErrorCode, errorItem.Value, startDate, endDate));
            }
        }

        /// <summary>
        /// Adds a line only for a retry count above every count seen so far in the job: events with
        /// counts 1, 1, 2, 1, 3 add lines for 1, 2 and 3.
        /// </summary>
        private void Downloader_ApiRetry(object sender, RetryTimeEventArgs e)
        {
            if (_retryTimesCache.Contains(e.RetryTimes) ||
                (_retryTimesCache.Count > 0 && _retryTimesCache.Max() >= e.RetryTimes))
            {
                return;
            }
            _retryTimesCache.Add(e.RetryTimes);
            var retryError = new ProgressError(0);
            string msg = string.Format("SR.API_NetWork_Error, e.RetryTimes");
            ProgressErrorDetail retryErrorDetail = new ProgressErrorDetail(MessageTranslator.UnknownSystemErrorCode, msg);
            retryError.AddErrorDetail(retryErrorDetail);
            retryErrorDetail.AddSEMObject(0, string.Empty);

            // Retry lines carry code 0 and no date range.
            jobDetailLines.Add(new JobDetailLine2(JobDetailLineType.Error, 0, retryError));
        }

        private void HandlePerformanceDownloaders(SearchEngineException searchEngineException, IList<SEMPerformanceDownloader> successDownloaders, Dictionary<SEMPerformanceDownloader, string> errorDownloaders, Exception unhandledException)
        {
            // On cancel nothing is reported or thrown; otherwise the finally block always runs,
            // even after the early return when every recorded chunk failed.
            if (isCancel) return;
            try
            {
                if (errorDownloaders.Count > 0 && successDownloaders.Count == 0) //all error downloaders
                {
                    return;
                }
            }
            finally
            {
                //success downloader
                foreach (var item in successDownloaders)
                {
                    // Detaches the progress handler from each finished chunk.
                    item.ProgressEventHandler -= new EventHandler<SEMManagementProgressEventArgs>(Downloader_ProgressEventHandler);
                }

                //error downloader
                StringBuilder sb = new StringBuilder(1024);
                // Failure messages are joined with CRLF into the message of the exception thrown
                // below.
                foreach (var item in errorDownloaders)
                {
                    item.Key.ProgressEventHandler -= new EventHandler<SEMManagementProgressEventArgs>(Downloader_ProgressEventHandler);

                    if (sb.Length > 0)
                        sb.Append("\r\n");
                    sb.Append(item.Value);
                }

                // Search-engine errors win: when any chunk failed with them, the aggregated errors
                // are thrown inside a SEMObjectOnlineServiceException and any unhandled exception
                // is dropped; the catch in GetPerformanceObjects turns it into Error lines.
                if (errorDownloaders.Count > 0 && searchEngineException.Errors.Count > 0)
                {
                    throw new SEMObjectOnlineServiceException(sb.ToString(), searchEngineException);
                }

                //Throw any unhandled exception.
                if (unhandledException != null)
                {
                    // GetPerformanceObjects marks the job Failed and, unless this is a
                    // SEMObjectOnlineServiceException, rethrows it to its caller.
                    throw unhandledException;
                }
            }
        }
        #endregion
    }
}
