/*
 * Runs a conversion download job. GetConversionObjects splits a date range into chunks, queues one
 * ConversionDownloader per chunk and runs them one after another on the calling thread. Each
 * downloader's progress events, and service errors that carry failed objects, become
 * JobDetailLine2 entries, which GetJobStatus pages out to callers. The job's own status moves from
 * NotStarted through Started to Completed, Cancelled or Failed. The line list, the downloader
 * queue and the cancel flag are static and shared by every instance, while jobDetail belongs to
 * one instance and also serves as its lock.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using VeldaBex.Concert.Connector.Providers;
using VeldaBex.Concert.Core;
using VeldaBex.Concert.Data;
using VeldaBex.Concert.SQLiteManager;
using VeldaBex.Concert.Static;
using VeldaBex.Hosting.JobModel;
using VeldaBex.Hosting.Services;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Hosting;
using VeldaBex.Hosting.ErrorHandling;

namespace VeldaBex.Concert.Phoenix.Connector.LocalProvider
{
    [AppInfo("1EC76A4F-D2D9-4C14-9ADD-1B3454A201C4", "PhoenixLocalConversionProvider", "1.0", "veldaBex LLC")]
    public sealed class ConversionProvider : AppBase, IDownloadConversionProvider
    {
        const string jobType = "DownloadConversion";
        JobDetails jobDetail = new JobDetails();
        /// <summary>
        /// ClearJobResult swaps in a new list; the progress handler and OnServiceError append to
        /// whichever list is current at the time.
        /// </summary>
        static List<JobDetailLine2> jobDetailLines = new List<JobDetailLine2>();
        static List<ConversionDownloader> downloaders = new List<ConversionDownloader>();
        /// <summary>
        /// Set by Cancel and cleared by ClearJobResult and OnJobStart. The download loop reads it
        /// only after a chunk finishes.
        /// </summary>
        static bool isCancel = false;
        /// <summary>
        /// Any exception that escapes, including one that OnServiceError rethrows, ends the job as
        /// Failed instead of reaching the caller.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "We are catching all exception here to create job detail.")]
        public void GetConversionObjects(long advertiserId, SEMAccountBase account, DateTime start, DateTime end, int chunkSize)
        {
            this.ClearJobResult();
            try
            {
                // ClearJobResult has just reset the flag, so this returns only if Cancel runs on
                // another thread in between.
                if (isCancel) return;
                OnJobStart();

                //divid date range and insert building blocks into agent queue

                int interval = Math.Abs((start - end).Days);

                // Halves the span until it fits chunkSize. For example, a 30-day span with
                // chunkSize 7 becomes 15 and then 7. Each chunk covers interval+1 days because
                // both ends are included, so day 0 to day 30 gives chunks 0-7, 8-15, 16-23 and
                // 24-30, the last one cut short at end. If interval reaches 0, each chunk is a
                // single day.
                while (interval > chunkSize)
                {
                    interval = interval / 2;
                }

                DateTime startTemp = start;
                DateTime endTemp;
                do
                {
                    endTemp = startTemp.AddDays(interval);
                    if (endTemp > end) { endTemp = end; }

                    ConversionDownloader cd = new ConversionDownloader(advertiserId, startTemp, endTemp, account);
                    lock (downloaders)
                        downloaders.Add(cd);

                    // The next chunk starts the day after this one ends, so chunks never overlap.
                    startTemp = endTemp.AddDays(1);

                } while (startTemp <= end);

                //let agent download reports
                while (downloaders.Count > 0)
                {
                    // Always takes the front item, so chunks run from the earliest dates forward.
                    ConversionDownloader downloader = downloaders[0];
                    downloaders.Remove(downloader);
                    // The handler is attached only while this chunk runs and is removed in the
                    // finally block, so no finished downloader keeps a reference to it.
                    downloader.ProgressEventHandler += Downloader_ProgressEvent;

                    try
                    {
                        downloader.Downlaod();

                        // Checked only after Downlaod returns, so a Cancel during a chunk lets
                        // that chunk finish before the rest of the queue is dropped.
                        if (isCancel)
                        {
                            downloader.Cancel = true;
                            lock (downloaders)
                                downloaders.Clear();
                            break;
                        }
                    }
                    catch (System.Exception ex)
                    {
                        OnServiceError(ex, null);
                    }
                    finally
                    {
                        downloader.ProgressEventHandler -= Downloader_ProgressEvent;
                    }
                }

                // Reached after a normal finish or after a cancel break; OnJobCompleted tells the
                // two apart by the flag.
                OnJobCompleted();
            }
            catch (Exception e)
            {
                this.OnJobFailed();
            }
        }

        public JobDetails GetJobStatus(int startIndex, int count)
        {
            lock (this.jobDetail)
            {
                if (startIndex >= jobDetailLines.Count)
                {
                    this.jobDetail.DetailLines = new JobDetailLine2[0];

                    return this.jobDetail;
                }

                int totalCount = jobDetailLines.Count - startIndex;

                count = (count == 0 || count > totalCount) ? jobDetailLines.Count - startIndex : count;

                this.jobDetail.DetailLines = jobDetailLines.GetRange(startIndex, count).ToArray();

                return this.jobDetail;
            }
        }

        /// <summary>
        /// Returns null for a null or empty list. For each account, reads the earliest and latest
        /// Date in its account daily table and converts them from the Unix seconds that
        /// UpdateConversionData stores back to date-times. A repeated id whose table has data makes
        /// Dictionary.Add throw.
        /// </summary>
        public Dictionary<long, DateTime[]> GetConversionDateRange(IEnumerable<long> accountIds)
        {
            if (accountIds == null || accountIds.Any() == false) { return null; }

            Dictionary<long, DateTime[]> dataRanges = new Dictionary<long, DateTime[]>();

            string sql = @"select datetime(min(Date),'unixepoch') as min,datetime(max(date),'unixepoch') as max from tblConvPhoenixAccount_daily;";

            foreach (long id in accountIds)
            {
                string connectionString = ConnectionStringsCache.Get_Phoenix(id);

                using (var connObject = SQLiteConnectionManager.GetConnection(connectionString))
                {
                    DbConnectionWrapperExtension.DoProcedureCall(connObject,
                        () =>
                        {
                            using (var cmd = connObject.CreateCommand(DbOperationMode.Read))
                            {
                                cmd.CommandText = sql;

                                using (IDataReader reader = cmd.ExecuteReader())
                                {
                                    while (reader.Read())
                                    {
                                        // MIN over an empty table returns NULL, which reads as an
                                        // empty string here, so that account gets no entry.
                                        if (reader["min"].ToString() == "") { break; }

                                        DateTime[] days = new DateTime[] { Convert.ToDateTime(reader["min"]), Convert.ToDateTime(reader["max"]) };

                                        dataRanges.Add(id, days);
                                    }
                                }
                            }
                        });
                }
            }

            return dataRanges;
        }

        #region private methods

        /// <summary>
        /// Unlike GetConversionDateRange, an empty list gives an empty dictionary and only null
        /// gives null. For each account, the distinct stored days go to
        /// CuteHelper.GetEmptyDateRange together with months, and the result is kept under the
        /// account id. A repeated id keeps its first result.
        /// </summary>
        public Dictionary<long, IEnumerable<KeyValuePair<DateTime, DateTime>>> GetNoConversionDateRange(IEnumerable<long> accountIds, int months)
        {
            if (accountIds == null) { return null; }

            Dictionary<long, IEnumerable<KeyValuePair<DateTime, DateTime>>> allDays = new Dictionary<long, IEnumerable<KeyValuePair<DateTime, DateTime>>>();

            string dateSQL = @"select distinct datetime(date,'unixepoch') as date from tblConvPhoenixAccount_daily;";

            foreach (long accountId in accountIds)
            {
                string connectionString = ConnectionStringsCache.Get_Phoenix(accountId);

                Func<IDataReader, DateTime> dataFunc = reader => reader.GetDateTime(0);

                IEnumerable<DateTime> actualDates = SQLiteHelper.ReadValues<DateTime>(connectionString, dateSQL, dataFunc, accountId);
                IEnumerable<KeyValuePair<DateTime, DateTime>> days = CuteHelper.GetEmptyDateRange(actualDates, months);

                if (!allDays.ContainsKey(accountId))
                {
                    allDays.Add(accountId, days);
                }
            }

            return allDays;
        }

        #region actions on job

        /// <summary>
        /// Call cancel will stop job, but need wait time to cancel out, because 
        /// provider being call in different thread, isCancel is not immediate effect. 
        /// try to set cancel = true, then return; 
        /// </summary>
        public void Cancel()
        {
            isCancel = true;
        }

        /// <summary>
        /// The line list and the flag are static, so this reset also affects every other instance.
        /// </summary>
        public void ClearJobResult()
        {
            lock (jobDetail)
            {
                jobDetail.Status = JobStatus.NotStarted;
                jobDetailLines = new List<JobDetailLine2>();
                isCancel = false;
            }
        }

        void OnJobStart()
        {
            isCancel = false;

            lock (this.jobDetail)
            {
                this.jobDetail.CreationTime = DateTime.Now;
                this.jobDetail.Status = JobStatus.Started;
            }
        }

        /// <summary>
        /// Reports Cancelled if the flag is set by this point, otherwise Completed.
        /// </summary>
        void OnJobCompleted()
        {
            this.jobDetail.Status = isCancel ? JobStatus.Cancelled : JobStatus.Completed;
            this.jobDetail.CompletionTime = DateTime.Now;

        }

        void OnJobFailed()
        {
            lock (this.jobDetail)
            {
                this.jobDetail.Status = JobStatus.Failed;
            }
        }

        #endregion

        #region event

        /// <summary>
        /// Adds one progress line per status change, carrying the new status as an int and the
        /// chunk's dates. A chunk that runs normally therefore leaves three lines: Downloading,
        /// DataExported and Completed.
        /// </summary>
        void Downloader_ProgressEvent(object obj, SEMManagementProgressEventArgs progressType)
        {
            ConversionDownloader downloader = obj as ConversionDownloader;

            SEMObjectProgressData progressObj = new SEMObjectProgressData((int)SEMObjectDetailType.ConversionPhoenix, 1) { ExternalType = jobType };
            JobDetailLine2 result = new JobDetailLine2(JobDetailLineType.SEMObjectProgress, (int)downloader.Status, progressObj, downloader.StartDate, downloader.EndDate);
            jobDetailLines.Add(result);
        }

        /// <summary>
        /// Rethrows any exception that is not a SEMObjectOnlineServiceException. Otherwise groups
        /// the failed objects by detail type, one ProgressError per type, and gives each object its
        /// own detail with code -1 and the exception message. It then adds one SEMObjectError line
        /// per type, so failed objects of two types give two lines. When FailedObjects is null,
        /// nothing is added.
        /// </summary>
        static void OnServiceError(Exception exception, IEnumerable<SEMObjectBase> originalObjects)
        {
            if (exception is SEMObjectOnlineServiceException == false)
            {
                throw exception;
            }

            SEMObjectOnlineServiceException e = exception as SEMObjectOnlineServiceException;

            //Group failed objects into different failed types, other objects assume to be success            
            Dictionary<SEMObjectDetailType, ProgressError> errors = new Dictionary<SEMObjectDetailType, ProgressError>();

            if (e.FailedObjects != null)
            {
                foreach (SEMObjectBase obj in e.FailedObjects)
                {
                    ProgressError error;

                    if (!errors.TryGetValue(obj.ObjectDetailType, out error))
                    {
                        error = new ProgressError((int)obj.ObjectDetailType);
                        errors.Add(obj.ObjectDetailType, error);
                    }

                    ProgressErrorDetail detail = new ProgressErrorDetail(-1, e.Message);
                    detail.AddSEMObject(obj.ID, obj.FullName);
                    error.AddErrorDetail(detail);
                }
            }

            foreach (KeyValuePair<SEMObjectDetailType, ProgressError> entry in errors)
            {
                // ErrorDetails[0] always exists here, because an entry is only created together
                // with its first detail, and its code is -1.
                jobDetailLines.Add(new JobDetailLine2(JobDetailLineType.SEMObjectError, entry.Value.ErrorDetails[0].ErrorCode, entry.Value));
            }
        }

        #endregion

        #endregion
    }
}
