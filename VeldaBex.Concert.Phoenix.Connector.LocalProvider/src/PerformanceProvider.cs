/*
 * Downloads an account's performance data by splitting the requested span into date chunks, each
 * fetched by a PerformanceDownloader on a worker thread, and records progress and errors as job
 * detail lines that GetJobStatus pages out. GetPerformanceObjects queues chunks, runs them, and
 * waits until no chunk is pending; chunks needing a retry are halved and queued again.
 * HandlePerformanceDownloaders turns collected failures into an exception that the outer catch
 * converts into error lines. The queue, cancel flag and detail lines are static and shared, and
 * ClearJobResult resets them. Two further methods read date coverage from per-account SQLite
 * databases.
 */
#region usings

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Text;
using System.Threading;
using VeldaBex.Concert;
using VeldaBex.Concert.Connector.Providers;
using VeldaBex.Concert.Core;
using VeldaBex.Concert.Data;
using VeldaBex.Concert.Phoenix.PhoenixManagementObjects;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.SQLiteManager;
using VeldaBex.Concert.Static;
using VeldaBex.Hosting;
using VeldaBex.Hosting.ErrorHandling;
using VeldaBex.Hosting.JobModel;
using VeldaBex.Threading;

#endregion

namespace VeldaBex.Concert.Phoenix.Connector.LocalProvider
{
	[AppInfo("1A1884F4-499F-4642-9F2E-F65BEE0410E9", "PhoenixLocalPerformanceProvider",
		"1.0", "veldaBex LLC")]
	public sealed class PerformanceProvider : AppBase, IDownloadPerformanceProvider
	{
		/// <summary>
		/// Tags the data of each progress line as belonging to a performance download.
		/// </summary>
		private const string jobType = "DownloadPerformance";

		#region Variables

		/// <summary>
		/// Chunks waiting to be started; workers add retry halves here, and this list is also the
		/// lock object guarding both lists and the success and error collections.
		/// </summary>
		static List<PerformanceDownloader> downloaders = new List<PerformanceDownloader>(10);
		/// <summary>
		/// Every downloader created during the run, retry halves included, kept so Cancel can reach
		/// chunks that are already running.
		/// </summary>
		static List<PerformanceDownloader> allDownloaders = new List<PerformanceDownloader>(10);

		/// <summary>
		/// Filled by worker threads under the downloaders lock and handed to
		/// HandlePerformanceDownloaders.
		/// </summary>
		List<SEMPerformanceDownloader> successDownloaders = new List<SEMPerformanceDownloader>();
		/// <summary>
		/// Maps each failed chunk to its exception message; the messages are later joined into one
		/// error text.
		/// </summary>
		Dictionary<SEMPerformanceDownloader, string> errorDownloaders = new Dictionary<SEMPerformanceDownloader, string>(10);

		/// <summary>
		/// Static, so a Cancel on any instance stops every run; ClearJobResult and OnJobStart set
		/// it back to false.
		/// </summary>
		static bool isCancel = false;

		/// <summary>
		/// Paged out by GetJobStatus; writers lock on jobDetail while adding.
		/// </summary>
		static List<JobDetailLine2> jobDetailLines = new List<JobDetailLine2>();
		JobDetails jobDetail = new JobDetails();
		#endregion

		/// <summary>
		/// Retry counts already reported, so each retry level produces one error line per run.
		/// </summary>
		List<int> retryTimesCache = new List<int>();

		#region IDownloadPerformanceProvider Members

		/// <summary>
		/// Runs one download job for the account from start to end inclusive, in chunks of at most
		/// chunkSize + 1 days, and leaves the status as completed, cancelled or failed.
		/// </summary>
		public void GetPerformanceObjects(SEMAccountBase account, DateTime start, DateTime end, int chunkSize)
		{
			((IDownloadPerformanceProvider)this).ClearJobResult();
			try
			{
				// The flag was just cleared by ClearJobResult, so only a Cancel arriving in
				// between stops the job here, with the status still None.
				if (isCancel)
				{
					return;
				}

				OnJobStart();

				// Halves the span until it fits chunkSize, giving the day offset from a chunk's
				// start to its end. Example: Jan 1 to Jan 31 with chunkSize 7 gives 30, 15, then
				// 7, so chunks are Jan 1-8, 9-16, 17-24 and 25-31, the last clamped to end.
				var totalDays = Math.Abs((start - end).Days);
				while (totalDays > chunkSize)
				{
					totalDays /= 2;
				}

				DateTime currentStart = start;
				PerformanceDownloader chunkDownloader;
				DateTime currentEnd;
				// The do-while queues at least one chunk, so start equal to end yields a single
				// one-day chunk.
				do
				{
					currentEnd = currentStart.AddDays(totalDays);
					if (currentEnd > end)
					{
						currentEnd = end;
					}

					chunkDownloader = new PerformanceDownloader(account as PhoenixAccount, currentStart, currentEnd);

					lock (downloaders)
					{
						downloaders.Add(chunkDownloader);
						allDownloaders.Add(chunkDownloader);
					}

					// The next chunk starts the day after, so chunks do not overlap.
					currentStart = currentEnd.AddDays(1);
				}
				while (currentStart <= end);
				// Counts running workers plus one guard held by the dispatch loop; whichever
				// decrement reaches zero sets allThreadsDone.
				int threadsCount = 0;
				Exception unhandledException = null;
				SearchEngineException searchEngineException = new SearchEngineException();
				using (ManualResetEvent allThreadsDone = new ManualResetEvent(false))
				{
					while (true)
					{
						// The guard keeps the count above zero while chunks are still being
						// dispatched, so an early-finishing worker cannot set the event before the
						// pass has started every worker.
						Interlocked.Increment(ref threadsCount);
						while (downloaders.Count > 0)
						{
							PerformanceDownloader downloader;
							lock (downloaders)
							{
								downloader = downloaders[0];
								downloaders.Remove(downloader);
							}

							// Handlers are attached at dequeue, so retry halves queued by workers
							// get them when they are dispatched.
							downloader.ProgressEventHandler += new EventHandler<SEMManagementProgressEventArgs>(Downloader_ProgressEventHandler);
							downloader.ApiConnectionErrorHandler += Downloader_ApiRetry;

							// One count per started worker, released in its finally block.
							Interlocked.Increment(ref threadsCount);

							ThreadWorker.Start(() =>
							{
								try
								{
									try
									{
										downloader.DownloadPerformance();
										// A cancelled chunk is left out of the success list.
										if (isCancel)
										{
											return;
										}
										lock (downloaders)
										{
											successDownloaders.Add(downloader);
										}
									}
									catch (NeedRetryException retryEx)
									{
										#region if need retry,rebuild the downloader, then enqueue it again (and again)
										// A chunk that must be retried is split into two halves
										// that are queued again. A single-day chunk cannot be
										// split, so its error is recorded in the same way as in
										// the general catch below.
										var timespan = downloader.EndDate - downloader.StartDate;
										var downloadDays = Math.Abs(timespan.Days);
										if (downloadDays == 0)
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
												errorDownloaders.Add(downloader, retryEx.Message);
											}
											return;
										}

										// On an odd day count the second half gets the extra day.
										// Example: Jan 1-8 gives downloadDays 7, days 4, r1Date
										// Jan 4, halves Jan 1-4 and Jan 5-8; Jan 1-3 gives Jan 1-1
										// and Jan 2-3.
										var days = (downloadDays + 1) / 2; //first piece
										var r1Date = downloader.StartDate.AddDays(days - 1);

										PerformanceDownloader downloader1;
										PerformanceDownloader downloader2;
										// The dispatch loop picks the halves up, in the current
										// pass if it is still running, otherwise in the next pass
										// after the event wakes it.
										lock (downloaders)
										{
											downloader1 = new PerformanceDownloader(account, downloader.StartDate, r1Date);
											downloaders.Add(downloader1);//first piece
											downloader2 = new PerformanceDownloader(account, r1Date.AddDays(1), downloader.EndDate);//second piece
											downloaders.Add(downloader2);
											allDownloaders.Add(downloader1);
											allDownloaders.Add(downloader2);
										}
										#endregion
									}
									catch (Exception ex)
									{
										// API errors are merged into one SearchEngineException;
										// any other failure replaces unhandledException, so only
										// the last one is kept.
										lock (downloaders)
										{
											if (ex.InnerException is SearchEngineException)
											{
												searchEngineException.AddErrors(((SearchEngineException)ex.InnerException).Errors);
											}
											else
											{
												unhandledException = ex;
											}
											downloaders.Remove(downloader);
											errorDownloaders.Add(downloader, ex.Message);
										}
									}
								}
								finally
								{
									// The worker that brings the count to zero wakes the waiting
									// loop. The event is set whether or not the job is cancelled.
									if (Interlocked.Decrement(ref threadsCount) == 0)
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

						// Releases the guard; if every worker has already finished, the loop sets
						// the event itself.
						if (Interlocked.Decrement(ref threadsCount) == 0)
						{
							allThreadsDone.Set();
						}
						allThreadsDone.WaitOne();
						// Workers may have queued retry halves, so another pass runs until the
						// queue is empty, and Reset rearms the event for it.
						if (downloaders.Count <= 0)
						{
							break;
						}
						allThreadsDone.Reset();
					}
				}

				// Throws when chunks failed, and the catch below turns that exception into error
				// lines.
				HandlePerformanceDownloaders(searchEngineException, successDownloaders, errorDownloaders, unhandledException);
			}
			catch (Exception ex)
			{
				// OnSEMObjectOnlineServiceError rethrows any exception that is not a
				// SEMObjectOnlineServiceException, so such failures leave this method after the
				// status is set to failed.
				OnJobFailed();
				OnSEMObjectOnlineServiceError(ex, new[] { account }, start, end);
				return;
			}

			// Reached only without an exception; the cancel flag decides between cancelled and
			// completed.
			OnJobCompleted();
		}

		/// <summary>
		/// Sets the shared flag, then cancels every downloader created so far and clears its slot,
		/// so a second Cancel skips it; the lock keeps this from racing with workers adding retry
		/// halves.
		/// </summary>
		public void Cancel()
		{
			isCancel = true;
			lock (downloaders)
			{
				for (int i = 0; i < allDownloaders.Count; i++)
				{
					if (allDownloaders[i] == null)
					{
						continue;
					}
					allDownloaders[i].Cancel();
					allDownloaders[i] = null;
				}

			}
		}

		/// <summary>
		/// Resets status, detail lines, queues, retry cache and cancel flag under the jobDetail
		/// lock.
		/// </summary>
		public void ClearJobResult()
		{
			lock (jobDetail)
			{
				jobDetail.Status = JobStatus.None;
				jobDetailLines = new List<JobDetailLine2>();
				downloaders.Clear();
				allDownloaders.Clear();
				retryTimesCache.Clear();
				isCancel = false;
			}
		}

		public JobDetails GetJobStatus(int startIndex, int count)
		{
			lock (jobDetail)
			{
				if (startIndex >= jobDetailLines.Count)
				{
					jobDetail.DetailLines = new JobDetailLine2[] { };
				}
				else
				{
					var c = jobDetailLines.Count - startIndex;
					count = (count == 0) || (count > c) ? (jobDetailLines.Count - startIndex) : count;
					jobDetail.DetailLines = jobDetailLines.GetRange(startIndex, count).ToArray();
				}
				return jobDetail;
			}
		}

		/// <summary>
		/// Returns, per account, the earliest and latest day stored in its daily performance table,
		/// or null when no ids are given.
		/// </summary>
		public Dictionary<long, DateTime[]> GetPerformanceDateRange(IEnumerable<long> accountIds)
		{
			if (accountIds == null || !accountIds.Any())
				return null;

			var dataRanges = new Dictionary<long, DateTime[]>();
			// Date is stored as Unix seconds; datetime(...,'unixepoch') turns min and max into
			// text that Convert.ToDateTime parses.
			string sql = "select datetime(min(Date),'unixepoch') as min,datetime(max(date),'unixepoch') as max from tblPerfPhoenixAccount_daily;";
			foreach (var accountId in accountIds)
			{
				var connStr = ConnectionStringsCache.Get_Phoenix(accountId);
				using (var connObject = SQLiteConnectionManager.GetConnection(connStr))
				{
					connObject.DoProcedureCall(() =>
					 {
						 using (var command = connObject.CreateCommand(DbOperationMode.Default))
						 {
							 command.CommandText = sql;
							 using (var reader = command.ExecuteReader())
							 {
								 while (reader.Read())
								 {
									 // An empty table yields NULL for min, which reads as empty
									 // text, so the account is left out of the result.
									 if (reader["min"].ToString() == "") break;
									 var range = new DateTime[]{
												Convert.ToDateTime(reader["min"]),
												Convert.ToDateTime(reader["max"])
								};
									 // A repeated account id makes Add throw.
									 dataRanges.Add(accountId, range);
								 }
							 }
						 }
					 });
				}
			}

			return dataRanges;
		}

		/// <summary>
		/// Reads the first column of each row as a DateTime.
		/// </summary>
		static Func<IDataReader, DateTime> dateReader = (reader) => { return reader.GetDateTime(0); };
		/// <summary>
		/// Returns, per account, the result of GetEmptyDateRange over the distinct days in its
		/// daily table, with months passed through; null ids give null, and an empty id list gives
		/// an empty dictionary.
		/// </summary>
		public Dictionary<long, IEnumerable<KeyValuePair<DateTime, DateTime>>> GetNoPerformanceDateRange(IEnumerable<long> accountIds, int months)
		{
			if (accountIds == null)
				return null;

			var dict = new Dictionary<long, IEnumerable<KeyValuePair<DateTime, DateTime>>>();
			string sql = "select distinct datetime(date,'unixepoch') as date from tblPerfPhoenixAccount_daily;";
			foreach (var accountId in accountIds)
			{
				IEnumerable<DateTime> fulllist = new List<DateTime>();
				var connStr = ConnectionStringsCache.Get_Phoenix(accountId);

				fulllist = SQLiteHelper.ReadValues<DateTime>(connStr, sql, dateReader, accountId);

				var noPerfList = CuteHelper.GetEmptyDateRange(fulllist, months);
				// A repeated account id keeps its first result.
				if (!dict.ContainsKey(accountId))
				{
					dict.Add(accountId, noPerfList);
				}
			}

			return dict;
		}

		#endregion

		#region private methods

		/// <summary>
		/// Clears the cancel flag again and stamps the start time and executing status.
		/// </summary>
		void OnJobStart()
		{
			isCancel = false;
			lock (jobDetail)
			{
				jobDetail.CreationTime = DateTime.Now;
				jobDetail.Status = JobStatus.IsExecuting;
			}
		}

		/// <summary>
		/// Reached after HandlePerformanceDownloaders returned without throwing; a cancelled run is
		/// reported as cancelled rather than completed.
		/// </summary>
		void OnJobCompleted()
		{

			jobDetail.Status = isCancel ? JobStatus.IsCancelled : JobStatus.IsCompleted;
			jobDetail.CompletionTime = DateTime.Now;
		}

		void OnJobFailed()
		{
			lock (jobDetail)
			{
				jobDetail.Status = JobStatus.IsFailed;
			}
		}
		/// <summary>
		/// Turns a downloader's progress event into a progress line carrying the chunk's dates;
		/// e.Message must name a SEMObjectProgressType member, or Enum.Parse throws.
		/// </summary>
		void Downloader_ProgressEventHandler(object sender, SEMManagementProgressEventArgs e)
		{
			var downloader = sender as SEMPerformanceDownloader;
			var progressData = new SEMObjectProgressData(40200, 1)
			{
				ExternalType = jobType,
			};
			var progressType = (SEMObjectProgressType)Enum.Parse(typeof(SEMObjectProgressType), e.Message);
			var jobDetailLine = new JobDetailLine2(JobDetailLineType.Progress, (int)progressType, progressData, downloader.StartDate, downloader.EndDate);
			lock (jobDetail)
			{
				jobDetailLines.Add(jobDetailLine);
			}
		}

		/// <summary>
		/// Converts a SEMObjectOnlineServiceException into one error line per object detail type,
		/// spanning startDate to endDate; any other exception is rethrown.
		/// </summary>
		private void OnSEMObjectOnlineServiceError(Exception exception, IEnumerable<SEMObjectBase> originalObjects, DateTime startDate, DateTime endDate)
		{
			var serviceException = exception as SEMObjectOnlineServiceException;
			if (serviceException == null)
				throw exception;

			var errorLines = new Dictionary<SEMObjectDetailType, ProgressError>();
			// for all errors from Api call
			if (serviceException.InnerException != null && serviceException.InnerException is SearchEngineException)
			{
				foreach (var entry in ((SearchEngineException)serviceException.InnerException).Errors)
				{
					var errorCode = SEMObjectUtils.GenerateErrorCode(SearchEngineType.Baidu, entry.Key.ErrorCode);
					if (entry.Value == null || !entry.Value.Any())
					{
						foreach (var obj in originalObjects)
						{
							ProgressError progressError;
							if (!errorLines.TryGetValue(obj.ObjectDetailType, out progressError))
							{
								progressError = new ProgressError((int)obj.ObjectDetailType);
								errorLines.Add(obj.ObjectDetailType, progressError);
							}

							var errorDetail = new ProgressErrorDetail(errorCode, entry.Key.Message);
							errorDetail.AddSEMObjects(new[] { obj.ID },
								new[] { obj.Name });

							progressError.AddErrorDetail(errorDetail);
						}
					}
					else
					{
						foreach (var obj in entry.Value)
						{
							ProgressError progressError;
							if (!errorLines.TryGetValue((SEMObjectDetailType)obj.DetailType, out progressError))
							{
								progressError = new ProgressError(obj.DetailType);
								errorLines.Add((SEMObjectDetailType)obj.DetailType, progressError);
							}

							var errorDetail = new ProgressErrorDetail(errorCode, entry.Key.Message);
							errorDetail.AddSEMObjects(new[] { obj.Id },
								new[] { obj.Name });

							progressError.AddErrorDetail(errorDetail);
						}
					}
				}
			}
			else if (serviceException.FailedObjects != null)
			{
				foreach (var obj in serviceException.FailedObjects)
				{
					ProgressError progressError;
					if (errorLines.TryGetValue(obj.ObjectDetailType, out progressError))
					{
						// the object is already in the dictionary
					}
					else
					{
						progressError = new ProgressError((int)obj.ObjectDetailType);
						errorLines.Add(obj.ObjectDetailType, progressError);
					}

					var errorDetail = new ProgressErrorDetail(-1, serviceException.Message);
					errorDetail.AddSEMObject(obj.ID, obj.FullName);

					progressError.AddErrorDetail(errorDetail);
				}
			}

			// Each line's code is taken from the first detail of its group.
			foreach (var errorLine in errorLines)
			{
				jobDetailLines.Add(new JobDetailLine2(
									JobDetailLineType.Error, errorLine.Value.ErrorDetails[0].ErrorCode,
										errorLine.Value, startDate, endDate));
			}
		}
		/// <summary>
		/// Adds a network error line only for a retry count higher than every count seen this run.
		/// Example: events 1, 2, 2, 1, 3 add lines for 1, 2 and 3.
		/// </summary>
		void Downloader_ApiRetry(object sender, RetryTimeEventArgs e)
		{

			if (retryTimesCache.Contains(e.RetryTimes) || ((retryTimesCache.Count > 0) && retryTimesCache.Max() >= e.RetryTimes))
			{
				return;
			}

			retryTimesCache.Add(e.RetryTimes);
			var errorLine = new ProgressError(0);
			string message = string.Format("SR.API_NetWork_Error, e.RetryTimes");

			var errorDetail = new ProgressErrorDetail(MessageTranslator.UnknownSystemErrorCode, message);
			errorLine.AddErrorDetail(errorDetail);

			errorDetail.AddSEMObject(0, string.Empty);

			jobDetailLines.Add(new JobDetailLine2(JobDetailLineType.Error, 0, errorLine));
		}

		/// <summary>
		/// Does nothing when cancelled; otherwise detaches progress handlers from finished chunks
		/// and throws if any chunk failed.
		/// </summary>
		void HandlePerformanceDownloaders(
			SearchEngineException searchEngineException,
			IList<SEMPerformanceDownloader> successDownloaders,
			Dictionary<SEMPerformanceDownloader, string> errorDownloaders,
			Exception unhandledException)
		{
			if (isCancel)
			{
				return;
			}

			try
			{
				// The finally block runs even on this early return, so a run where every chunk
				// failed still detaches handlers and throws.
				if ((errorDownloaders.Count > 0) && (successDownloaders.Count == 0))
				{
					return;
				}
			}
			finally
			{
				foreach (var downloader in successDownloaders)
				{
					downloader.ProgressEventHandler -= new EventHandler<SEMManagementProgressEventArgs>(
						Downloader_ProgressEventHandler);
				}

				StringBuilder sb = new StringBuilder(1024);
				// Failure messages are joined with CRLF into the text of the thrown exception.
				foreach (KeyValuePair<SEMPerformanceDownloader, string> entry in errorDownloaders)
				{
					entry.Key.ProgressEventHandler -= new EventHandler<SEMManagementProgressEventArgs>(
						Downloader_ProgressEventHandler);
					if (sb.Length > 0)
					{
						sb.Append("\r\n");
					}
					sb.Append(entry.Value);
				}


				// With both failed chunks and API errors, a SEMObjectOnlineServiceException
				// wrapping them is thrown, and unhandledException is not.
				if ((errorDownloaders.Count > 0) && (searchEngineException.Errors.Count > 0))
				{
					throw new SEMObjectOnlineServiceException(sb.ToString(), searchEngineException);
				}

				if (unhandledException != null)
				{
					throw unhandledException;
				}
			}

		}

		#endregion

	}
}
