/*
 * Downloads a keyword report and an ad report for one account from the remote report service,
 * converts them to tab-separated files and loads them into the account's SQLite database. Download
 * fetches the two reports on two worker threads and blocks until both completion callbacks have
 * run. Decompress rewrites each raw file as a Unicode TSV and stores its path in the shared
 * fields. UploadedToDB bulk-loads those TSVs into temp tables inside one transaction and rebuilds
 * the daily and interval statistics tables from them. Download and Decompress reassign the path
 * fields, so each stage reads the paths set by the stage before it.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Globalization;
using System.IO;
using System.Threading;
using VeldaBex.Concert.Cache;
using VeldaBex.Concert.Data;
using VeldaBex.Concert.Phoenix.PhoenixManagementObjects;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.SQLiteManager;
using VeldaBex.Concert.Static;
using VeldaBex.Hosting.ErrorHandling;
using VeldaBex.Hosting.Services;
using VeldaBex.Logging;
using VeldaBex.Threading;
using LumenWorks.Framework.IO.Csv;
using System.Data.SQLite;
using System.Linq;
using System.Text;
using VeldaBex.Concert.Security;
using VeldaBex.Hosting.MembershipModel;

namespace VeldaBex.Concert.Phoenix.Connector.LocalProvider
{
    public sealed class PerformanceDownloader : SEMPerformanceDownloader
    {
        /// <summary>
        /// Static, so downloads from every PerformanceDownloader instance in the process run one at
        /// a time.
        /// </summary>
        private static readonly object downloadPerfLock = new object();
        /// <summary>
        /// Resolved once per account in the constructor and used by UploadedToDB to open the SQLite
        /// connection.
        /// </summary>
        private string _connectionString=null;

        /// <summary>
        /// Raw report paths. The constructor sets them, and Download replaces them with the paths
        /// the reports are actually written to.
        /// </summary>
        private string _rptFileAd, _rptFileKeyword;
        /// <summary>
        /// TSV paths. Decompress replaces the constructor values, and UploadedToDB reads and
        /// deletes these files.
        /// </summary>
        private string _tsvFileAd, _tsvFileKeyword;

        /// <summary>
        /// Raised with the same sender and arguments whenever the online service reports a retry of
        /// its API connection.
        /// </summary>
        public event EventHandler<RetryTimeEventArgs> ApiConnectionErrorHandler;

        public PerformanceDownloader(SEMAccountBase account, DateTime startDate, DateTime endDate)
            : base(account, startDate, endDate, ServiceSettings.PerfFileDownladPath)
        {
            // This check runs after the base constructor has already received account, and it
            // guards the account.ID lookup below.
            if (account == null) throw new ArgumentNullException("account");

            this._connectionString = ConnectionStringsCache.Get_Phoenix(account.ID);
            // Subscribes to the service's retry notification so it can be forwarded through
            // ApiConnectionErrorHandler.
            PhoenixOnlineService.OnlineService.RetryApiConnection += onlineService_RetryApiConnection;

            this._rptFileAd = GetFileName(rptFileName, SEMObjectType.Ad, false);
            this._rptFileKeyword = GetFileName(rptFileName, SEMObjectType.Keyword, false);
            this._tsvFileAd = GetFileName(rptFileName, SEMObjectType.Ad, true);
            this._tsvFileKeyword = GetFileName(rptFileName, SEMObjectType.Keyword, true);
        }

        /// <summary>
        /// Status notifications are ignored by this downloader.
        /// </summary>
        protected override void StatusChanged(PerformanceDownloadStatus status, Exception ex)
        {
        }

        protected override void Download()
        {
            // Overrides the constructor paths: each raw report goes into the rptFileName
            // directory, named GzFileName plus the detail-type suffix. Decompress reads from these
            // paths.
            _rptFileKeyword = Path.Combine(rptFileName, GzFileName + '.' + SEMObjectDetailType.Group_Keyword);
            _rptFileAd = Path.Combine(rptFileName, GzFileName + '.' + SEMObjectDetailType.Group_Ad);
            // Set from either completion callback when a worker fails with NeedRetryException; it
            // is checked only after both workers have finished.
            bool needRetry = false;

            // Counting down method
            // Last one to reach zero stops waiting
            int threads = 2;
            // Counts workers that either completed or were cancelled by the user. A value below 2
            // means at least one report failed.
            int succeeded = 0;
            // Shared by both callbacks and appended only under syncObj, because both workers write
            // to it alongside searchEngineException.
            var errorMessages = new System.Text.StringBuilder();
            var syncObj = new object();
            var searchEngineException = new SearchEngineException();
            // Signalled by whichever callback brings threads to zero, so WaitOne below returns
            // only after both reports are handled.
            using (System.Threading.ManualResetEvent bothReportJobDone = new System.Threading.ManualResetEvent(false))
            {
                ThreadWorker.Start(() =>
                {
                    com.phoenix.vLatest.ReportRequestType request = GetKwReportRequest(StartDate, EndDate);
                    var url = PhoenixOnlineService.GetReportUrl(account as PhoenixAccount, request);

                    // When the sync is cancelled the download is skipped, but the worker still
                    // counts as succeeded.
                    if (!IsCancel)
                    {
                        PhoenixDownloadFile(url, _rptFileKeyword, StartDate, EndDate);
                    }

                    Interlocked.Increment(ref succeeded);
                },
                e =>
                {
                    // A non-null Error means the worker body threw. Cancellation counts as
                    // success, a retry request is deferred to after the wait, and any other error
                    // is recorded.
                    var ex = e.Error;

                    if (ex != null)
                    {
                        if (ex is UserCancelDataSyncException)
                        {
                            Interlocked.Increment(ref succeeded);
                        }
                        else if (ex is NeedRetryException)
                        {
                            needRetry = true;
                        }
                        else
                        {
                            lock (syncObj)
                            {
                                HandelDownloadError(ex, errorMessages, searchEngineException);
                            }
                        }
                    }

                    // Runs for failures and successes alike, so the event is always set once both
                    // callbacks have run. For example, if both fail, the counter goes 2 to 1 to 0
                    // and the second callback releases the wait.
                    if (Interlocked.Decrement(ref threads) == 0)
                    {
                        bothReportJobDone.Set();
                    }
                });

                // Same as the keyword worker, but for the ad report and _rptFileAd.
                ThreadWorker.Start(() =>
                {
                    com.phoenix.vLatest.ReportRequestType request = GetAdReportRequest(StartDate, EndDate);
                    var url = PhoenixOnlineService.GetReportUrl(account as PhoenixAccount, request);

                    if (!IsCancel)
                    {
                        PhoenixDownloadFile(url, _rptFileAd, StartDate, EndDate);
                    }

                    Interlocked.Increment(ref succeeded);
                },
                e =>
                {
                    var ex = e.Error;

                    if (ex != null)
                    {
                        if (ex is UserCancelDataSyncException)
                        {
                            Interlocked.Increment(ref succeeded);
                        }
                        else if (ex is NeedRetryException)
                        {
                            needRetry = true;
                        }
                        else
                        {
                            lock (syncObj)
                            {
                                HandelDownloadError(ex, errorMessages, searchEngineException);
                            }
                        }
                    }

                    if (Interlocked.Decrement(ref threads) == 0)
                    {
                        bothReportJobDone.Set();
                    }
                });

                // Blocks the calling thread until both downloads have finished. The event is
                // disposed only after this returns.
                bothReportJobDone.WaitOne();
            }

            // A retry request from either worker takes priority over any other recorded error.
            if (needRetry)
            {
                throw new NeedRetryException();
            }
            
            // Throws only when a report did not finish and error details were collected. For
            // example, if the keyword download fails with a WebException and the ad download
            // succeeds, succeeded is 1 and one error is recorded, so this throws.
            if (succeeded < 2 && errorMessages.Length > 0 && searchEngineException.Errors.Count > 0)
            {
                var errors = new SearchEngineException();
                var errorObject = new SearchEngineErrorObject
                {
                    Id = account.ID,
                    Name = account.Name,
                    DetailType = (int) account.ObjectDetailType
                };
                // Each collected error key is re-added with an error object that describes this
                // account, not the individual failure.
                foreach (var key in searchEngineException.Errors.Keys)
                {
                    errors.AddError(key,
                                    errorObject);

                }
                throw new SEMObjectOnlineServiceException(errorMessages.ToString(), errors);
            }

        }

        /// <summary>
        /// Needs the raw paths set by Download. Each conversion deletes its raw input, and
        /// cancellation is checked before each conversion.
        /// </summary>
        protected override void Decompress()
        {
            if (IsCancel)
                return;

            // The ad TSV path becomes CsvFileName plus the download-type suffix. UploadedToDB
            // bulk-loads from this field.
            this._tsvFileAd = CsvFileName + "." + PhoenixPerfDownloadType.Ad;
            PhoenixProcessFile(PhoenixPerfDownloadType.Ad, this._rptFileAd,
                               _tsvFileAd);

            if (IsCancel)
                return;

            this._tsvFileKeyword = CsvFileName + "." + PhoenixPerfDownloadType.Kw;
            PhoenixProcessFile(PhoenixPerfDownloadType.Kw, this._rptFileKeyword, _tsvFileKeyword);
        }

        /// <summary>
        /// Replaces ad, ad group, campaign, account and keyword daily rows within StartDate to
        /// EndDate, then rebuilds three rolling statistics intervals, all in one transaction. After
        /// a successful run it clears the cached daily reports for this search engine.
        /// </summary>
        protected override void UploadedToDB()
        {
            // The same date filter is used by every daily-table delete, so only rows in the
            // downloaded range are replaced.
            string dateFilter = CuteHelper.GetDateFilterText(StartDate,EndDate);

            try
            {
                using (var connObj = SQLiteConnectionManager.GetConnection(_connectionString))
                {
                    connObj.DoProcedureCall(() =>
                        {
                            using (IDbCommandProxy cmd = connObj.CreateCommand(DbOperationMode.Write))
                            {
                                using (DbTransaction tran = connObj.BeginTransaction())
                                {
                                    // These flags record which temp tables were created, so the
                                    // finally block drops only those.
                                    bool tempTableFlag = false,
                                        tempDatesTableFlag = false; //temp table

                                    try
                                    {
                                        cmd.Transaction = tran;

                                        #region Create Temp table

                                        //1. Import ad performance table
                                        cmd.CommandText = string.Format("drop table if exists {0}", "tmp_rpt_ad");
                                        cmd.ExecuteNonQuery();
                                        cmd.CommandText =
                                            string.Format(
                                                "CREATE TEMP TABLE {0} " +
                                                "(Date datetime,AccountId bigint,CampaignId bigint,AdGroupId bigint,AdId bigint,Impressions bigint,clicks bigint,cost float,Pos float);",
                                                "tmp_rpt_ad");
                                        cmd.ExecuteNonQuery();
                                        tempTableFlag = true;
                                        // Must run after the temp table exists, because its
                                        // columns define how the TSV fields are loaded.
                                        ProviderHelper.BulkInsertTable(cmd, _tsvFileAd, "tmp_rpt_ad"); //Import data to temp table
                                        // The ad TSV is deleted right after import, before any
                                        // filtering or aggregation.
                                        File.Delete(_tsvFileAd);

                                        #region remove unnecessary data
                                        SEMUserInfo[] semUsers = SecurityService.Default.CurrentAdvertiser.SEMUserInfos;
                                        // Picks the first SEM user whose UserId matches this
                                        // account. If none matches, the method returns below.
                                        SEMUserInfo semUser = semUsers.Where(obj => obj.UserId == account.AccountId).FirstOrDefault();

                                        if (semUser == null || semUser.AccountInfos == null)
                                            return;
                                        SEMAccountInfo semAccount = semUser.AccountInfos.FirstOrDefault();
                                        
                                        if (semAccount == null)
                                            return;

                                        long[] campaignIds = null;
                                        StringBuilder sbCampaignIds = new StringBuilder();
                                        // Accounts without the Unlimited operation bit are limited
                                        // to their permitted campaigns, so rows for other
                                        // campaigns are deleted before any aggregation.
                                        if ((semAccount.Operation & (int) SEMObjectOperation.Unlimited) !=
                                            (int) SEMObjectOperation.Unlimited)
                                        {
                                            campaignIds =
                                                SecurityService.Default.GetAccountCampaignIds(semAccount.SearchEngineId,
                                                                                              semAccount.AccountId).
                                                    ToArray();

                                            // An account with no permitted campaigns returns
                                            // before any table is rewritten.
                                            if (campaignIds == null || campaignIds.Count() == 0)
                                                return;

                                            foreach (long id in campaignIds)
                                            {
                                                sbCampaignIds.Append(id).Append(',');
                                            }

                                            // Drops the trailing comma. For example, ids 5 and 9
                                            // produce "5,9," and become "5,9" for the NOT IN list.
                                            sbCampaignIds = sbCampaignIds.Remove(sbCampaignIds.Length - 1, 1);

                                            //ad
                                            cmd.CommandText = string.Format("Delete FROM {0} WHERE CampaignId NOT IN ({1});",
                                                                             "tmp_rpt_ad", sbCampaignIds.ToString());
                                            cmd.ExecuteNonQuery();

                                            
                                        }
                                        #endregion

                                        //Create Indexes
                                        cmd.CommandText = string.Format("create index if not exists ix_ad_date on {0} (date);",
                                                                         "tmp_rpt_ad");
                                        // These three indexes cover the date, campaign and ad
                                        // group keys used by the grouping queries below.
                                        cmd.ExecuteNonQuery();
                                        cmd.CommandText = string.Format("create index if not exists id_ad_date_cid on {0} (date,campaignId);",
                                                                         "tmp_rpt_ad");
                                        cmd.ExecuteNonQuery();
                                        cmd.CommandText = string.Format("create index if not exists id_ad_date_agid on {0} (date,adGroupId);",
                                                                         "tmp_rpt_ad");
                                        cmd.ExecuteNonQuery();
                                        #endregion Create temp table

                                        //2. Override ad performance data
                                        cmd.CommandText = string.Format("delete from tblPerfPhoenixAd_daily where {0}",
                                                                         dateFilter);
                                        cmd.ExecuteNonQuery();
                                        // Date is stored as Unix seconds through strftime('%s').
                                        // TotalPosition holds Pos times Impressions so averages
                                        // can later be weighted by impressions.
                                        cmd.CommandText = string.Format(
                                            "insert into tblPerfPhoenixAd_daily (Date,CampaignId,AdGroupId,Id,Impressions,Clicks,TotalCost,AvgPosition,CTR,CPC,TotalPosition,Conversions,ConvRate,CostPerConversion) " +
                                            "SELECT strftime('%s',date),CampaignId,AdGroupId,AdId,Impressions,Clicks,cost,Pos,0,0,Pos*Impressions,0,0,0 FROM {0}",
                                            "tmp_rpt_ad");
                                        cmd.ExecuteNonQuery();

                                        //3. Override adgroup performance data
                                        cmd.CommandText = string.Format("delete from tblPerfPhoenixAdgroup_daily where {0}",
                                                                         dateFilter);
                                        cmd.ExecuteNonQuery();
                                        // Aggregates ad rows per date and ad group. TotalPosition
                                        // is the sum of impression-weighted positions, and
                                        // AvgPosition is left at 0.
                                        cmd.CommandText = string.Format(
                                            "insert into tblPerfPhoenixadgroup_daily (Date, CampaignId,Id,Impressions,Clicks,TotalCost,AvgPosition,CTR,CPC,TotalPosition,Conversions,ConvRate,CostPerConversion) " +
                                            "SELECT strftime('%s',date),CampaignId,adGroupId,SUM(Impressions),sum(Clicks),sum(cost),0,0,0,SUM(pos*Impressions),0,0,0 FROM {0} group by Date,adGroupId;",
                                            "tmp_rpt_ad"
                                            );
                                        cmd.ExecuteNonQuery();

                                        //4. Override campaign level performance data
                                        cmd.CommandText = string.Format("delete from tblPerfPhoenixCampaign_daily where {0}",
                                                                         dateFilter);
                                        cmd.ExecuteNonQuery();
                                        // Aggregates ad rows per date and campaign in the same way
                                        // as the ad group level.
                                        cmd.CommandText = string.Format(
                                            "INSERT INTO tblPerfPhoenixCampaign_daily (Date,Id,Impressions,Clicks,TotalCost,AvgPosition,CTR,CPC,TotalPosition,Conversions,ConvRate,CostPerConversion) " +
                                            "SELECT strftime('%s',date),CampaignId,SUM(Impressions),SUM(Clicks),SUM(cost),0,0,0,SUM(pos*Impressions),0,0,0 FROM {0} GROUP BY Date,CampaignId;",
                                            "tmp_rpt_ad");
                                        cmd.ExecuteNonQuery();


                                        //5. Override account level performance data

                                        cmd.CommandText = "CREATE TEMP TABLE Dates_g(date integer);";
                                        cmd.ExecuteNonQuery();
                                        tempDatesTableFlag = true;

                                        cmd.CommandText = "insert into dates_g values(strftime('%s',?));";
                                        cmd.Parameters.Clear();
                                        // A single parameter is reused and only its Value changes
                                        // per day, so the insert runs once for each date. For
                                        // example, a three-day range inserts three rows.
                                        DbParameter parameter = SQLiteHelper.MakeParam((string)null);
                                        cmd.Parameters.Add(parameter);
                                        // Both ends are inclusive. Each step adds one day to
                                        // StartDate until it passes EndDate.
                                        for (DateTime i = StartDate; i <= EndDate; i = i.AddDays(1))
                                        {
                                            parameter.Value = CuteHelper.FormatFilterDate(i);
                                            cmd.ExecuteNonQuery();
                                        }

                                        cmd.CommandText =
                                            string.Format("delete from tblPerfPhoenixAccount_daily where {0}", dateFilter);
                                        cmd.ExecuteNonQuery();
                                        // The left join from Dates_g yields one row per day. A day
                                        // with no ad rows gets zero impressions, clicks and cost,
                                        // because ifnull turns the null sums into 0.
                                        cmd.CommandText =
                                            string.Format(
                                                "INSERT INTO tblPerfPhoenixAccount_daily (Date,Impressions,Clicks,TotalCost,AvgPosition,CTR,CPC,TotalPosition,Conversions,ConvRate,CostPerConversion) " +
                                                "SELECT t2.date,ifnull(SUM(Impressions),0),ifnull(SUM(Clicks),0),ifnull(SUM(cost),0),0,0,0,SUM(ifnull(pos,0)*ifnull(Impressions,0)),0,0,0 FROM Dates_g t2 "+
                                                "LEFT JOIN {0} t1 ON strftime('%s',t1.Date)=t2.date GROUP BY T2.date;", "tmp_rpt_ad"
                                                );
                                        cmd.ExecuteNonQuery();


                                        //6. Import keyword performance data

                                        cmd.CommandText = string.Format("drop table if exists {0};", "tmp_rpt_kw");
                                        cmd.ExecuteNonQuery();

                                        // Created as a regular table, not a TEMP one. Its nine
                                        // columns match the nine fields Decompress writes for
                                        // keywords.
                                        cmd.CommandText = string.Format(
                                            "CREATE TABLE {0} (Date datetime,AccountId bigint,campaignid bigint,adGroupid bigint,keywordId bigint,Impressions bigint,clicks bigint,cost float,pos float)",
                                            "tmp_rpt_kw");
                                        cmd.ExecuteNonQuery();
                                        ProviderHelper.BulkInsertTable(cmd, _tsvFileKeyword, "tmp_rpt_kw"); //Import data to temp table
                                        File.Delete(_tsvFileKeyword);
                                        // Empty only when the account has the Unlimited bit, so
                                        // the campaign restriction applied to ads also applies to
                                        // keywords.
                                        if (sbCampaignIds.Length != 0)
                                        {
                                            cmd.CommandText = string.Format("delete from {0} where campaignId not in ({1})", "tmp_rpt_kw",
                                                                            sbCampaignIds.ToString());
                                            cmd.ExecuteNonQuery();
                                        }

                                        cmd.CommandText = string.Format("delete from tblPerfPhoenixKeyword_daily where {0};", dateFilter);
                                        cmd.ExecuteNonQuery();
                                        // Rows without a keyword id are skipped.
                                        cmd.CommandText = 
                                            string.Format("INSERT INTO tblPerfPhoenixKeyword_daily (Date,CampaignId,AdGroupId,Id,Impressions,Clicks,TotalCost,AvgPosition,CTR,CPC,TotalPosition,Conversions,ConvRate,CostPerConversion) "+
                                                          "SELECT strftime('%s',date),CampaignId,AdGroupId,KeywordId,Impressions,Clicks,cost,pos,0,0,pos * Impressions,0,0,0 FROM {0} WHERE keywordId IS NOT NULL",
                                                          "tmp_rpt_kw");
                                        cmd.ExecuteNonQuery();

                                        //7. Process statistics interval data
                                        DateTime now = DateTime.Today;
                                        DateTime yesterday = now.AddDays(-1);
                                        DateTime lastWeek = now.AddDays(-7);
                                        DateTime lastMonth = now.AddDays(-30);

                                        List<DateRangeLite> ranges = new List<DateRangeLite>(4);
                                        ranges.Add(new DateRangeLite{Start = yesterday,End  = yesterday});
                                        ranges.Add(new DateRangeLite { Start = lastWeek,End = yesterday });
                                        ranges.Add(new DateRangeLite { Start = lastMonth,End = yesterday });

                                        foreach (DateRangeLite range in ranges)
                                        {
                                            // Removes the previous interval with the same bounds
                                            // that is marked GoesStale, before a fresh one is
                                            // created.
                                            cmd.CommandText =
                                                string.Format(
                                                "delete from tblStatsInterval where StartDate=strftime('%s','{0}') and EndDate=strftime('%s','{1}') and GoesStale=1",
                                                CuteHelper.FormatFilterDate(range.Start), CuteHelper.FormatFilterDate(range.End));
                                            cmd.ExecuteNonQuery();

                                            // Both statements run in one call. last_insert_rowid
                                            // returns the new interval's Id, which tags every
                                            // statistics row inserted below.
                                            cmd.CommandText = string.Format(
                                                "insert into tblStatsInterval(Id,StartDate,EndDate,GoesStale,CreatedAt) values(null,strftime('%s','{0}'),strftime('%s','{1}'),1,strftime('%s','now'));" +
                                                "select last_insert_rowid();",
                                                CuteHelper.FormatFilterDate(range.Start),
                                                CuteHelper.FormatFilterDate(range.End));

                                            object intervalId = cmd.ExecuteScalar();

                                            // The average position is the impression-weighted mean
                                            // rounded to one decimal. For example, positions 2.0
                                            // on 100 impressions and 4.0 on 300 give
                                            // (200+1200)/400 = 3.5. SQLite returns null on
                                            // division by zero, and ifnull maps that to 0.0.
                                            cmd.CommandText = string.Format(
                                                "insert into tblStatsPhoenixKeyword " +
                                                "select {2} as intervalId,t1.id,t1.ParentId,t1.CampaignId,sum(impressions),sum(clicks),sum(totalCost),sum(totalPosition),round(ifnull(sum(TotalPosition)*1.0/sum(Impressions),0.0),1),conversions " +
                                                "from tblPhoenixKeyword t1 inner join tblPerfPhoenixKeyword_daily t2 on t1.id=t2.id where date>=strftime('%s','{0}') and date<=strftime('%s','{1}') group by t1.id",
                                                CuteHelper.FormatFilterDate(range.Start),
                                                CuteHelper.FormatFilterDate(range.End),
                                                intervalId);

                                            cmd.ExecuteNonQuery();

                                            // Must run before the ad group, campaign and account
                                            // inserts, because those aggregate from
                                            // tblStatsPhoenixAd for this interval.
                                            cmd.CommandText = string.Format(
                                                "insert into tblStatsPhoenixAd " +
                                                "select {2} as intervalId,t1.id,t1.ParentId,t1.CampaignId,sum(impressions),sum(clicks),sum(totalCost),sum(totalPosition),round(ifnull(sum(TotalPosition)*1.0/sum(Impressions),0.0),1),conversions " +
                                                "from tblPhoenixAd t1 inner join tblPerfPhoenixAd_daily t2 on t1.id=t2.id where date>=strftime('%s','{0}') and date<=strftime('%s','{1}') group by t1.id",
                                                CuteHelper.FormatFilterDate(range.Start), 
                                                CuteHelper.FormatFilterDate(range.End), 
                                                intervalId);

                                            cmd.ExecuteNonQuery();

                                            cmd.CommandText = string.Format(
                                                "insert into tblStatsPhoenixAdGroup " +
                                                "select {0} as intervalId,AdGroupId,CampaignId,sum(impressions),sum(clicks),sum(totalCost),sum(totalPosition),round(ifnull(sum(TotalPosition)*1.0/sum(Impressions),0.0),1),conversions "+
                                                "from tblStatsPhoenixAd where intervalId={0} group by AdGroupId", intervalId);
                                            cmd.ExecuteNonQuery();

                                            cmd.CommandText =
                                                string.Format(
                                                "insert into tblStatsPhoenixCampaign " +
                                                "select {0} as intervalId,CampaignId,sum(impressions),sum(clicks),sum(totalCost),sum(totalPosition),round(ifnull(sum(TotalPosition)*1.0/sum(Impressions),0.0),1),conversions "+
                                                "from tblStatsPhoenixAd where intervalId={0} group by CampaignId", intervalId);
                                            cmd.ExecuteNonQuery();

                                            cmd.CommandText= 
                                                string.Format(
                                                "insert into tblStatsPhoenixAccount " +
                                                "select {0} as intervalId,sum(impressions),sum(clicks),sum(totalCost),sum(totalPosition),round(ifnull(sum(TotalPosition)*1.0/sum(Impressions),0.0),1),conversions "+
                                                "from tblStatsPhoenixAd where intervalId={0} group by intervalid;", intervalId);
                                            cmd.ExecuteNonQuery();
                                        }

                                        // Commits the daily and statistics changes together, so
                                        // either all levels are replaced or none are.
                                        tran.Commit();
                                    }
                                    catch
                                    {
                                        // Any failure undoes every delete and insert in this
                                        // transaction before the exception propagates.
                                        tran.Rollback();
                                        throw;
                                    }
                                    finally
                                    {
                                        // Cleanup errors are swallowed, so they never hide the
                                        // exception being rethrown or break a committed run.
                                        try
                                        {
                                            if (tempTableFlag)
                                            {
                                                cmd.CommandText = string.Format("drop table if exists {0}", "tmp_rpt_ad");
                                                cmd.ExecuteNonQuery();
                                                // The keyword table is dropped under the ad flag,
                                                // because it exists only if the ad temp table was
                                                // created first.
                                                cmd.CommandText = string.Format("drop table if exists {0}", "tmp_rpt_kw");
                                                cmd.ExecuteNonQuery();
                                            }

                                            if (tempDatesTableFlag)
                                            {
                                                cmd.CommandText = "drop table if exists Dates_g";
                                                cmd.ExecuteNonQuery();
                                            }
                                        }
                                        catch
                                        { }
                                    }
                                }
                            }
                        }
                        );
                }
                // Reached only after the connection block finishes without throwing, including the
                // early returns.
                CacheHelper.RemoveDailyReportsBySearchEngine(SearchEngineType.Phoenix);
            }
            catch (Exception ex)
            {

                // Logs the error and rethrows it unchanged.
                Logger.WriterLog(ex);
                throw;
            }
        }

        /// <summary>
        /// When the setting is on, deletes the TSV files at the current paths. File.Delete does not
        /// throw if UploadedToDB has already removed them.
        /// </summary>
        protected override void Preprocess()
        {
            Boolean removePerfFiles = PhoenixServiceSettings.RemovePhoenixPerfFiles;

            if (removePerfFiles)
            {
                File.Delete(this._tsvFileAd);
                File.Delete(this._tsvFileKeyword);
            }
        }

        private void onlineService_RetryApiConnection(object sender, RetryTimeEventArgs e)
        {
            if (ApiConnectionErrorHandler != null)
            {
                ApiConnectionErrorHandler(sender, e);
            }
        }

        /// <summary>
        /// Both download workers call this under syncObj. It appends the message to the shared text
        /// and adds one error entry, or copies the inner exception's errors when it is a
        /// SearchEngineException.
        /// </summary>
        private void HandelDownloadError(Exception ex, System.Text.StringBuilder errorMessage,
                                         SearchEngineException searchEngineException)
        {
            errorMessage.Append("\r\n").Append(ex.Message);
            if (ex.InnerException is SearchEngineException)
            {
                searchEngineException.AddErrors(((SearchEngineException) ex.InnerException).Errors);
            }
            else if (ex is System.Web.Services.Protocols.SoapException)
            {
                var soapException = ex as System.Web.Services.Protocols.SoapException;
                int soapErrorCode;
                // The error code comes from the SOAP fault code name when that name parses as an
                // integer. Otherwise the fixed fallback code is used.
                searchEngineException.AddError(new SearchEngineError
                {
                    Message = soapException.Message,
                    ErrorCode = int.TryParse(soapException.Code.Name, out soapErrorCode) ? soapErrorCode : 447702
                },
                                      null);
            }
            else if (ex is System.Net.WebException)
            {
                searchEngineException.AddError(new SearchEngineError
                {
                    Message = ex.Message,
                    ErrorCode = 447701
                }, null);
            }
            else
            {
                searchEngineException.AddError(new SearchEngineError
                {
                    Message = ex.Message,
                    ErrorCode = 447702
                }, null);
            }
        }
        
        #region static methods

		/// <summary>
		/// The static lock and the five-second sleep keep report fetches one at a time, with a
		/// pause before each. The file is created or truncated at fullFilePath.
		/// </summary>
		private static void PhoenixDownloadFile(string reportUrl, string fullFilePath, DateTime startDate, DateTime endDate)
        {
            lock (downloadPerfLock)
            {
                int length = 50 * 1024;

                try
                {
                    Thread.Sleep(5 * 1000);

                    // Config url
                    reportUrl = SearchEngines.GetAddress(reportUrl);

                    // Initialize request, response and dataStream key
                    var request = System.Net.WebRequest.Create(reportUrl) as System.Net.HttpWebRequest;
                    ProxyHelper.UpdateHttpWebRequest(request);
                    // Allows up to 300 seconds for the response before the request fails with a
                    // WebException.
                    request.Timeout = 300 * 1000;

                    using (System.Net.HttpWebResponse response = request.GetResponse() as System.Net.HttpWebResponse)
                    using (Stream receiveStream = response.GetResponseStream())
                    using (BinaryReader reader = new BinaryReader(receiveStream))
                    using (BinaryWriter writer = new BinaryWriter(new FileStream(fullFilePath, FileMode.Create)))
                    {
                        // Downloading
                        byte[] data;
                        // ReadBytes returns fewer bytes than requested only at end of stream, so a
                        // short chunk ends the loop. For example, a 120 KB body is read as 50, 50
                        // and 20 KB. A body of exactly 100 KB ends with an empty read.
                        do
                        {
                            data = reader.ReadBytes(length);
                            writer.Write(data);
                        }
                        while (data.Length == length);
                    }
                }
                catch (IOException e)
                {
                    // Only the message and path are logged here; the exception is rethrown for the
                    // worker's callback to handle.
                    Logger.WriterLog(e.Message + "(fullFilePath=" + fullFilePath + ")", VeldaBex.Logging.Level.Error);
                    //No Data Exception may be thrown out here.
                    throw;
                }
                catch (System.Net.WebException e)
                {
                    Logger.WriterLog(e, VeldaBex.Logging.Level.Error);
                    throw;
                }
            }
        }

        /// <summary>
        /// Converts a tab-separated report with a header row into a UTF-16 TSV. It parses the first
        /// column as a date in the zh-CN culture and rewrites it as yyyy-MM-dd. The raw input is
        /// deleted only after the conversion finishes without throwing.
        /// </summary>
        private static void PhoenixProcessFile(PhoenixPerfDownloadType downType, string inputFileName, string outputFileName)
        {
            CultureInfo culture = new System.Globalization.CultureInfo("zh-CN");
            using (StreamReader rawFileReader = new StreamReader(inputFileName, System.Text.Encoding.GetEncoding(54936)))
            {
                using (var reader = new CsvReader(rawFileReader, true, '\t'))
                {
                    using (StreamWriter writer = new StreamWriter(outputFileName, false, System.Text.Encoding.Unicode))
                    {
                        // The header row is copied to the output, and data rows follow.
                        string[] header = reader.GetFieldHeaders();

                        for (int i = 0; i < header.Length - 1; i++)
                        {
                            writer.Write(header[i]);
                        }

                        writer.WriteLine(header[header.Length - 1]);
                        switch (downType)
                        {
                            case PhoenixPerfDownloadType.Ad:
                                {
                                    // Ad reports must have exactly nine fields. All nine are
                                    // copied in order to match the tmp_rpt_ad columns.
                                    if (reader.FieldCount != 9)
                                    {
                                        throw new SEMObjectOnlineServiceException("SR.KeywordPerformanceDataError");
                                    }

                                    while (reader.ReadNextRecord())
                                    {
                                        writer.Write(DateTime.Parse(reader[0], culture).ToString("yyyy-MM-dd"));
                                        writer.Write('\t');
                                        writer.Write(reader[1]);
                                        writer.Write('\t');
                                        writer.Write(reader[2]);
                                        writer.Write('\t');
                                        writer.Write(reader[3]);
                                        writer.Write('\t');
                                        writer.Write(reader[4]);
                                        writer.Write('\t');
                                        writer.Write(reader[5]);
                                        writer.Write('\t');
                                        writer.Write(reader[6]);
                                        writer.Write('\t');
                                        writer.Write(reader[7]);
                                        writer.Write('\t');
                                        writer.WriteLine(reader[8]);
                                    }
                                }
                                break;

                            case PhoenixPerfDownloadType.Kw:
                                {
                                    // Keyword reports must have ten fields. Field 5 is dropped,
                                    // leaving nine values that match the tmp_rpt_kw columns.
                                    if (reader.FieldCount != 10)
                                    {
                                        throw new SEMObjectOnlineServiceException("SR.KeywordPerformanceDataError");
                                    }

                                    while (reader.ReadNextRecord())
                                    {
                                        writer.Write(DateTime.Parse(reader[0], culture).ToString("yyyy-MM-dd"));
                                        writer.Write('\t');
                                        writer.Write(reader[1]);
                                        writer.Write('\t');
                                        writer.Write(reader[2]);
                                        writer.Write('\t');
                                        writer.Write(reader[3]);
                                        writer.Write('\t');
                                        writer.Write(reader[4]);
                                        writer.Write('\t');
                                        writer.Write(reader[6]);
                                        writer.Write('\t');
                                        writer.Write(reader[7]);
                                        writer.Write('\t');
                                        writer.Write(reader[8]);
                                        writer.Write('\t');
                                        writer.WriteLine(reader[9]);
                                    }
                                }
                                break;
                        }
                    }
                }
            }
            File.Delete(inputFileName);
        }

        /// <summary>
        /// Builds the keyword report request for the date range, asking for ids only with
        /// impressions, clicks, cost and position.
        /// </summary>
        private static com.phoenix.vLatest.ReportRequestType GetKwReportRequest(DateTime startDate, DateTime endDate)
        {
            var request = new com.phoenix.vLatest.ReportRequestType
                              {
                                  startDate = startDate,
                                  endDate = endDate,
                                  levelOfDetails = 11,
                                  levelOfDetailsSpecified = true,
                                  reportType = 14,
                                  statRange = 11,
                                  statRangeSpecified = true,
                                  idOnly = true,
                                  idOnlySpecified = true,
                                  performanceData = new[] { "impression", "click", "cost", "position" }
                              };
            return request;

        }

        /// <summary>
        /// Builds the ad report request with the same date range and metrics as the keyword
        /// request, but different detail and report type values.
        /// </summary>
        private static com.phoenix.vLatest.ReportRequestType GetAdReportRequest(DateTime startDate, DateTime endDate)
        {
            var request = new com.phoenix.vLatest.ReportRequestType
            {
                startDate = startDate,
                endDate = endDate,
                levelOfDetails = 7,
                levelOfDetailsSpecified = true,
                reportType = 12,
                statRange = 7,
                statRangeSpecified = true,
                idOnly = true,
                idOnlySpecified = true,
                performanceData = new[] { "impression", "click", "cost", "position" }
            };
            return request;
        }

        /// <summary>
        /// Appends the object type and, for TSV files, a .tsv extension. For example, "perf" with
        /// SEMObjectType.Ad and isTsv true gives "perf.Ad.tsv".
        /// </summary>
        private static string GetFileName(string rawFileName, SEMObjectType type, bool isTsv)
        {
            return rawFileName + '.' + type + (isTsv ? ".tsv" : string.Empty);
        }
        #endregion
    }
}
