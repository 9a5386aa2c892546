/*
 * Downloads the keyword and ad performance reports for one account from the DradaLia online
 * service, then loads them into the account's SQLite database and rebuilds the daily and interval
 * statistics tables. Download runs both report downloads on worker threads and blocks until both
 * finish. Failures become either a retry request or one combined exception. The path fields tie
 * the stages together: Download records each downloaded file as the tsv input, and UploadedToDB
 * bulk-loads that file into a temp table, deletes it, and aggregates inside a single transaction.
 * Preprocess removes leftover tsv files.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SQLite;
using System.IO;
using System.Text;
using System.Threading;
using VeldaBex.Concert.Data;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.SQLiteManager;
using VeldaBex.Concert.Static;
using VeldaBex.Hosting.ErrorHandling;
using VeldaBex.Threading;
using VeldaBex.Concert.Cache;
using VeldaBex.Concert.Fenvitor.DradaLia;
using System.Net;
using System.Web.Services.Protocols;
using VeldaBex.Concert.Fenvitor.FenvitorManagementObjects;
using VeldaBex.Concert.Fenvitor.EvriTo;

namespace VeldaBex.Concert.Fenvitor.Connector.LocalProvider
{
    /// <summary>
    /// Performance downloader for Fenvitor accounts whose report data is written to a local SQLite
    /// store resolved per account.
    /// </summary>
    public sealed class PerformanceDownloader : SEMPerformanceDownloader
    {
        /// <summary>
        /// Subscribers are notified through onlineService_RetryApiConnection, which forwards the
        /// sender and retry-time arguments unchanged.
        /// </summary>
        public event EventHandler<RetryTimeEventArgs> ApiConnectionErrorHandler;

        /// <summary>
        /// The account reaches the base constructor before the null check here runs, so the base
        /// class sees a null account first.
        /// </summary>
        public PerformanceDownloader(SEMAccountBase account, DateTime startDate, DateTime endDate)
            : base(account, startDate, endDate, ServiceSettings.PerfFileDownladPath)
        {
            if (account == null) throw new ArgumentNullException("account");

            // Each account has its own connection string, looked up by account ID, and
            // UploadedToDB writes only to that database.
            _connectionString = ConnectionStringsCache.Get_Fenvitor(account.ID);

            // Initial paths come from GetDateFileName. For example, an rptFileName of "perf" gives
            // "perf.Ad" here and "perf.Ad.tsv" for the tsv path below. Download replaces both
            // report paths before use.
            _rptFileAd = GetDateFileName(this.rptFileName, SEMObjectType.Ad, false);
            _rptFileKeyword = GetDateFileName(this.rptFileName, SEMObjectType.Keyword, false);

            _tsvFileAd = GetDateFileName(this.rptFileName, SEMObjectType.Ad, true);
            _tsvFileKeyword = GetDateFileName(this.rptFileName, SEMObjectType.Keyword, true);
        }

        /// <summary>
        /// Status changes reported by the base class are ignored by this downloader.
        /// </summary>
        protected override void StatusChanged(PerformanceDownloadStatus status, Exception ex)
        {
        }


        /// <summary>
        /// Runs the keyword and ad downloads in parallel and returns only after both have reported
        /// completion. Errors are resolved in priority order: a retry request from either thread
        /// wins, then collected errors are thrown together. User cancellation counts as success.
        /// </summary>
        protected override void Download()
        {
            // Here rptFileName is used as a directory, and each report file is named GzFileName
            // plus the Fenvitor detail type. These paths replace the ones set in the constructor.
            _rptFileKeyword = Path.Combine(this.rptFileName,
                GzFileName + "." + SEMObjectDetailType.FenvitorKeyword);
            _rptFileAd = Path.Combine(this.rptFileName,
                GzFileName + "." + SEMObjectDetailType.FenvitorAd);

            // Shared by both completion callbacks. It is only ever set to true, so if either
            // thread asks for a retry, the whole download is retried.
            var needRetry = false;
            // Countdown of outstanding workers. The callback that brings it to zero signals the
            // wait handle, so the handle is set exactly once, after the later of the two threads
            // finishes.
            var threads = 2;
            // Counts threads that downloaded or were cancelled by the user. A value of 2 means
            // nothing needs reporting, even if errors were recorded.
            int succeeded = 0;
            StringBuilder errorMessage = new StringBuilder();
            // Guards errorMessage and searchEngineException, which both callbacks may append to at
            // the same time.
            object syncObj = new object();
            // Collects the SearchEngineError entries from both threads. Only its Errors keys are
            // used later, when they are re-added against this account.
            var searchEngineException = new SearchEngineException();
            // Disposed by the using block only after WaitOne returns, so neither callback can set
            // a disposed handle.
            using (var bothReportJobDone = new ManualResetEvent(false))
            {
                // Keyword report worker. The first delegate does the download, and the second
                // handles the outcome, where e.Error holds any exception it threw.
                ThreadWorker.Start(() =>
                {
                    DradaLia.DradaLia.OnlineService.DownloadPerformance(
                        _rptFileKeyword, ReportType.Keyword, this.account as FenvitorAccount
                        , this.StartDate, FenvitorReportLevel.account, null);
                    // The downloaded report itself is the file UploadedToDB bulk-loads. This path
                    // is assigned only if DownloadPerformance returned without throwing.
                    _tsvFileKeyword = _rptFileKeyword;
                    Interlocked.Increment(ref succeeded);
                }, (e) =>
                {
                    Exception ex = e.Error;
                    if (ex != null)
                    {
                        // A user cancellation is counted as success, so it suppresses the combined
                        // exception below.
                        if (ex is UserCancelDataSyncException)
                        {
                            Interlocked.Increment(ref succeeded);
                        }
                        else if (ex is NeedRetryException)
                        {
                            // Not synchronised. The flag is read only after WaitOne, and it can
                            // only move from false to true.
                            needRetry = true;
                        }
                        else
                        {
                            lock (syncObj)
                            {
                                HandelDownloadError(ex, errorMessage, searchEngineException);
                            }
                        }
                    }
                    // This decrement sits outside the error check, so a completion with no error
                    // also counts down. Without it, WaitOne would never return.
                    if (Interlocked.Decrement(ref threads) == 0)
                    {
                        bothReportJobDone.Set();
                    }
                }
                );
                // Ad report worker. It mirrors the keyword worker, with the same outcome handling
                // and shared countdown.
                ThreadWorker.Start(() =>
                {
                    DradaLia.DradaLia.OnlineService.DownloadPerformance(
                        _rptFileAd, ReportType.Ad, this.account as FenvitorAccount, this.StartDate
                        , FenvitorReportLevel.account, null);
                    // As with keywords, the downloaded file becomes the tsv input for the ad load
                    // only when the download succeeded.
                    _tsvFileAd = _rptFileAd;
                    Interlocked.Increment(ref succeeded);
                }, (e) =>
                {
                    Exception ex = e.Error;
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
                                HandelDownloadError(ex, errorMessage, searchEngineException);
                            }
                        }
                    }
                    if (Interlocked.Decrement(ref threads) == 0)
                    {
                        bothReportJobDone.Set();
                    }
                }
                );
                // Blocks the calling thread until both callbacks have run.
                bothReportJobDone.WaitOne();
            }

            // Checked before the error summary, so any collected error messages are discarded when
            // a retry is requested.
            if (needRetry)
            {
                throw new NeedRetryException();
            }

            // All three conditions must hold. Example: keyword succeeds and ad fails with a
            // WebException, so succeeded is 1, errorMessage holds one line and Errors has one key,
            // and the exception is thrown. If both were cancelled, succeeded is 2 and nothing is
            // thrown.
            if (succeeded < 2
                && errorMessage.Length > 0
                && searchEngineException.Errors.Count > 0)
            {
                var ex = new SearchEngineException();
                // Every collected error is attached to one object that identifies this account by
                // ID, name and detail type.
                var obj = new SearchEngineErrorObject()
                {
                    Id = this.account.ID,
                    Name = this.account.Name,
                    DetailType = (int)this.account.ObjectDetailType
                };
                foreach (SearchEngineError error in searchEngineException.Errors.Keys)
                {
                    ex.AddError(error, obj);
                }

                // The message holds each failure's text, each preceded by a line break.
                throw new SEMObjectOnlineServiceException(errorMessage.ToString(), ex);
            }
        }

        /// <summary>
        /// No decompression step. The downloaded report paths are used directly as the tsv inputs.
        /// </summary>
        protected override void Decompress()
        {
        }

        /// <summary>
        /// Loads both downloaded reports and rebuilds the Fenvitor performance tables in one
        /// transaction. The order is: ad temp table, then ad, ad group, campaign and account daily
        /// tables, then the keyword temp table and keyword daily table, then the yesterday, 7-day
        /// and 30-day interval statistics. Any failure rolls back every change. The tsv files are
        /// deleted as soon as each is loaded, so a failed load cannot be repeated from the same
        /// files.
        /// </summary>
        protected override void UploadedToDB()
        {
            // One filter text, from StartDate up to now, is appended to every daily-table DELETE,
            // so each table is cleared for the same window before its rows are reinserted.
            var dateFilter = CuteHelper.GetDateFilterText(StartDate, DateTime.Now);
            try
            {
                using (var connObj = SQLiteConnectionManager.GetConnection(_connectionString))
                {
                    connObj.DoProcedureCall(() =>
                    {
                        using (var cmdObj = connObj.CreateCommand(DbOperationMode.Write))
                        {
                            using (var t = connObj.BeginTransaction())
                            {
                                // Set only after each CREATE succeeds, so the finally block drops
                                // only temp tables that were actually created.
                                var needCleanTempTableAd = false;
                                var needCleanTempTableKw = false;
                                var needCleanTempTableDates = false;
                                try
                                {
                                    var builder = new StringBuilder(2048);
                                    //1 创建临时表
                                    cmdObj.Transaction = t;
                                    // Column order here must match the field order of the ad tsv
                                    // file that BulkInsertTable loads into it.
                                    cmdObj.CommandText =
                                        @"CREATE TEMP TABLE tblTempReportAd(
                                    [Date] datetime
                                    ,[Id] bigint
                                    ,[AdGroupId] bigint
                                    ,[CampaignId] bigint
                                    ,[Impressions] bigint
                                    ,[clicks] [bigint]
                                    ,[cost] [float]
                                    ,[Pos] float);";
                                    cmdObj.ExecuteNonQuery();
                                    needCleanTempTableAd = true;
                                    //2  将原始数据写入临时表
                                    ProviderHelper.BulkInsertTable(cmdObj, _tsvFileAd, "tblTempReportAd");
                                    // The file is deleted right after loading, inside the
                                    // transaction. A later rollback restores the database but not
                                    // this file.
                                    File.Delete(_tsvFileAd);
                                    //3  组合出完整的数据Id,AdGroupID,CampaignId
                                    builder.Append("Replace INTO tblTempReportAd (Date,Id,CampaignId,AdGroupId,Impressions,clicks,cost,Pos)")
                                           .Append(" SELECT t1.Date,t1.Id,")
                                           .Append("t2.CampaignId as CampaignId, t2.Parentid as AdGroupId,Impressions,clicks,cost,")
                                           .Append("Pos ")
                                           .Append("FROM tblTempReportAd t1 ")
                                           .Append("inner join tblFenvitorAd as t2 on t1.Id=t2.Id ");
                                    cmdObj.CommandText = builder.ToString();
                                    builder.Length = 0;
                                    cmdObj.ExecuteNonQuery();
                                    //4  有些关键词没有adid，将没有adid的关键词删除
                                    builder.Append("DELETE FROM tblTempReportAd WHERE tblTempReportAd.campaignId=-1 or tblTempReportAd.AdGroupId=-1 ");
                                    cmdObj.CommandText = builder.ToString();
                                    builder.Length = 0;
                                    cmdObj.ExecuteNonQuery();
                                    //5  建立索引
                                    builder.Append("CREATE INDEX IX_Ad_DateId ON tblTempReportAd(Date);")
                                           .Append("CREATE INDEX IX_Ad_CampaignId ON tblTempReportAd(Date, CampaignId);")
                                           .Append("CREATE INDEX IX_Ad_AdGroupId ON tblTempReportAd(Date, AdGroupId);")
                                           .Append("CREATE INDEX IX_Ad_CreativeId ON tblTempReportAd(Date, Id);");
                                    cmdObj.CommandText = builder.ToString();
                                    builder.Length = 0;
                                    cmdObj.ExecuteNonQuery();
                                    //6  删除tblPerfFenvitorAd_daily
                                    builder.Append("DELETE FROM tblPerfFenvitorAd_daily WHERE ").Append(dateFilter);
                                    cmdObj.CommandText = builder.ToString();
                                    builder.Length = 0;
                                    cmdObj.ExecuteNonQuery();

                                    //7  从临时表导入数据到tblPerfFenvitorAd_daily
                                    builder.Append("INSERT INTO tblPerfFenvitorAd_daily (Date,CampaignId,AdGroupId,Id,Impressions,Clicks,TotalCost,TotalPosition,Conversions)")
                                           .Append("SELECT strftime('%s',Date) AS Date,")
                                           .Append("t2.CampaignId as CampaignId, t2.Parentid as AdGroupId, t2.Id AS Id,Impressions,Clicks,cost AS TotalCost,")
                                           .Append("0 AS TotalPosition,")
                                           .Append("0 AS Conversions  FROM tblTempReportAd t1 ")
                                           .Append("inner join tblFenvitorAd as t2 on t1.Id=t2.Id");
                                    cmdObj.CommandText = builder.ToString();
                                    builder.Length = 0;
                                    cmdObj.ExecuteNonQuery();
                                    //8 创建并插入tblPerfFenvitorAdgroup_daily
                                    //先删除数据
                                    builder.Append("DELETE FROM tblPerfFenvitorAdgroup_daily WHERE ").Append(dateFilter);
                                    cmdObj.CommandText = builder.ToString();
                                    builder.Length = 0;
                                    cmdObj.ExecuteNonQuery();
                                    //插入数据
                                    builder.Append("INSERT INTO tblPerfFenvitorAdgroup_daily (Date, CampaignId,Id,Impressions,Clicks,TotalCost,TotalPosition,Conversions) ")
                                          .Append("SELECT strftime('%s',Date) AS Date,CampaignId,adGroupId AS Id,")
                                          .Append("ifnull(SUM(Impressions),0) AS Impressions,ifnull(SUM(Clicks),0) AS Clicks,ifnull(SUM(cost), 0) AS TotalCost,")
                                          .Append("0 AS TotalPosition,")
                                          .Append("0 AS Conversions FROM tblTempReportAd ")
                                          .Append("GROUP BY Date,adGroupId;");
                                    cmdObj.CommandText = builder.ToString();
                                    builder.Length = 0;
                                    cmdObj.ExecuteNonQuery();

                                    //9 创建并插入tblPerfFenvitorCampaign_daily
                                    //先删除数据
                                    builder.Append("DELETE FROM tblPerfFenvitorCampaign_daily WHERE ")
                                           .Append(dateFilter);
                                    cmdObj.CommandText = builder.ToString();
                                    builder.Length = 0;
                                    cmdObj.ExecuteNonQuery();
                                    //插入数据
                                    builder.Append("INSERT INTO tblPerfFenvitorCampaign_daily (Date,Id,Impressions,Clicks,TotalCost,TotalPosition,Conversions)")
                                           .Append("SELECT strftime('%s',Date) AS Date,CampaignId AS Id,")
                                           .Append("ifnull(SUM(Impressions),0) AS Impressions,ifnull(SUM(Clicks),0) AS Clicks,ifnull(SUM(cost), 0) AS TotalCost,")
                                           .Append("0 AS TotalPosition,")
                                           .Append("0 AS Conversions ")
                                           .Append("FROM tblTempReportAd t1 GROUP BY Date,CampaignId;");
                                    cmdObj.CommandText = builder.ToString();
                                    builder.Length = 0;
                                    cmdObj.ExecuteNonQuery();

                                    //12 将日期和日期数据进行关联
                                    cmdObj.CommandText = "CREATE TEMP TABLE Dates_g(date integer);";
                                    cmdObj.ExecuteNonQuery();
                                    needCleanTempTableDates = true;
                                    // One INSERT is appended per day, from StartDate up to
                                    // yesterday, because Today is excluded. Example: a StartDate
                                    // three days before today adds three rows. The batch is
                                    // executed as one command.
                                    for (var i = StartDate; i < DateTime.Today; i = i.AddDays(1))
                                    {
                                        builder.Append("INSERT INTO Dates_g values(strftime('%s','")
                                               .Append(CuteHelper.FormatFilterDate(i))
                                               .Append("'));");
                                    }
                                    cmdObj.CommandText = builder.ToString();
                                    builder.Length = 0;
                                    cmdObj.ExecuteNonQuery();
                                    //13 创建并插入tblPerfFenvitorAccount_daily
                                    builder.Append("DELETE FROM tblPerfFenvitorAccount_daily WHERE ")
                                           .Append(dateFilter);
                                    cmdObj.CommandText = builder.ToString();
                                    builder.Length = 0;
                                    cmdObj.ExecuteNonQuery();

                                    // The LEFT JOIN from Dates_g keeps days without report rows,
                                    // and ifnull turns their sums into 0. TotalPosition here is an
                                    // impression-weighted sum. Example: pos 2 over 100 impressions
                                    // plus pos 4 over 50 gives 400.
                                    builder.Append("INSERT INTO tblPerfFenvitorAccount_daily (Date,Impressions,Clicks,TotalCost,TotalPosition,Conversions)")
                                           .Append("SELECT t2.date AS Date, ifnull(SUM(Impressions),0) AS Impressions,")
                                           .Append("ifnull(SUM(Clicks),0) AS Clicks, ifnull(SUM(cost), 0) AS TotalCost,")
                                           .Append("SUM(ifnull(pos,0) * ifnull(Impressions,0)) AS TotalPosition,")
                                           .Append("0 AS Conversions ")
                                           .Append("FROM Dates_g t2 LEFT JOIN tblTempReportAd t1 ON strftime('%s',t1.Date)=t2.date GROUP BY T2.date;");
                                    cmdObj.CommandText = builder.ToString();
                                    builder.Length = 0;
                                    cmdObj.ExecuteNonQuery();
                                    #region "9 Keyword"
                                    //14 创建临时表
                                    cmdObj.CommandText = "CREATE TEMP TABLE tblTempReportKw(\r\n" +
                                                       "                                    [Date] [datetime] NULL\r\n" +
                                                       "                                    ,[Id] [bigint] NULL\r\n" +
                                                       "                                    ,[adgroupid] [bigint] NULL\r\n" +
                                                       "                                    ,[campaignid] [bigint] NULL\r\n" +
                                                       "                                    ,[Impressions] [bigint] NULL\r\n" +
                                                       "                                    ,[clicks] [bigint] NULL\r\n" +
                                                       "                                    ,[cost] decimal(18,6) NULL\r\n" +
                                                       "                                    ,[pos] [real] NULL)";
                                    cmdObj.ExecuteNonQuery();
                                    needCleanTempTableKw = true;
                                    //3  将远端的数据写入临时表
                                    ProviderHelper.BulkInsertTable(cmdObj, _tsvFileKeyword, "tblTempReportKw");
                                    File.Delete(_tsvFileKeyword);
                                    //15 组合出完整的数据Id,AdGroupID,CampaignId
                                    builder.Append("Replace INTO tblTempReportKw (Date,Id,campaignId,adGroupId,Impressions,Clicks,cost,pos) ")
                                           .Append("SELECT t1.Date,t1.Id,t2.campaignId,t2.Parentid as adGroupId,")
                                           .Append("Impressions, Clicks,cost, ")
                                           .Append("pos ")
                                           .Append("FROM tblTempReportKw t1 ")
                                           .Append("inner join tblFenvitorKeyword as t2 on t1.Id=t2.Id ");
                                    cmdObj.CommandText = builder.ToString();
                                    builder.Length = 0;
                                    cmdObj.ExecuteNonQuery();
                                    //16 有些关键词没有adid，将没有adid的关键词删除
                                    builder.Append("DELETE FROM tblTempReportKw WHERE tblTempReportKw.campaignId=-1 or tblTempReportKw.AdGroupId=-1 ");
                                    cmdObj.CommandText = builder.ToString();
                                    builder.Length = 0;
                                    cmdObj.ExecuteNonQuery();

                                    //17 创建索引
                                    cmdObj.CommandText = "CREATE INDEX IX_Keyword_Main ON tblTempReportKw (Date, Id)";
                                    cmdObj.ExecuteNonQuery();

                                    // 18 删除tblPerfFenvitorKeyword_daily
                                    builder.Append("DELETE FROM tblPerfFenvitorKeyword_daily WHERE ").Append(dateFilter);
                                    cmdObj.CommandText = builder.ToString();
                                    cmdObj.ExecuteNonQuery();
                                    builder.Length = 0;

                                    // 19 插入tblPerfFenvitorKeyword_daily
                                    builder.Append("INSERT INTO tblPerfFenvitorKeyword_daily (Date, CampaignId,AdGroupId, Id,Impressions,Clicks,TotalCost,TotalPosition,Conversions) ")
                                           .Append("SELECT strftime('%s',Date) AS Date,t1.campaignid as CampaignId,t1.adgroupid as AdGroupId, t1.Id,")
                                           .Append("SUM(Impressions) AS Impressions, SUM(Clicks) AS Clicks, SUM(cost) AS TotalCost, ")
                                           .Append("0 AS TotalPosition,")
                                           .Append("0 AS Conversions  ")
                                           .Append("FROM tblTempReportKw t1 ")
                                           .Append("inner join tblFenvitorKeyword as t2 on t1.Id=t2.Id ")
                                           .Append("GROUP BY Date, AdGroupId, t1.Id;");
                                    cmdObj.CommandText = builder.ToString();
                                    builder.Length = 0;
                                    cmdObj.ExecuteNonQuery();
                                    #endregion
                                    #region aggregate stats
                                    // The intervals are anchored on the local date at load time,
                                    // not on StartDate.
                                    DateTime endDate = DateTime.Today;
                                    DateTime yestd = endDate.AddDays(-1);
                                    DateTime last7d = endDate.AddDays(-7);
                                    DateTime last30d = endDate.AddDays(-30);


                                    // Three inclusive ranges, all ending yesterday. If today is
                                    // day D, they are D-1 to D-1, D-7 to D-1 (seven days) and D-30
                                    // to D-1 (thirty days).
                                    var dars = new List<DateRangeLite>(4)
                                    {
                                        new DateRangeLite{Start = yestd, End=yestd}
                                        ,new DateRangeLite{Start = last7d, End = yestd}
                                        ,new DateRangeLite{Start = last30d, End = yestd}
                                    };

                                    Object interValId;

                                    // For each range, the stale interval is replaced, a new
                                    // interval id is obtained, and then keyword and ad statistics
                                    // are built from the daily tables. Ad group, campaign and
                                    // account statistics are rolled up from the ad statistics of
                                    // that same interval, so the ad insert must come before them.
                                    foreach (var range in dars)
                                    {
                                        //将过时的数据都删除
                                        cmdObj.CommandText =
                                            String.Format(
                                                @"delete from tblStatsInterval where StartDate=strftime('%s','{0}') and EndDate=strftime('%s','{1}') and GoesStale=1",
                                                CuteHelper.FormatFilterDate(range.Start), CuteHelper.FormatFilterDate(range.End));
                                        cmdObj.ExecuteNonQuery();

                                        //获取 intervalId
                                        cmdObj.CommandText =
                                            String.Format(
                                                @"insert into tblStatsInterval(Id,StartDate,EndDate,GoesStale,CreatedAt) values(null,strftime('%s','{0}'),strftime('%s','{1}'),1,strftime('%s','now'));select last_insert_rowid();",
                                                CuteHelper.FormatFilterDate(range.Start), CuteHelper.FormatFilterDate(range.End));
                                        interValId = cmdObj.ExecuteScalar();

                                        //求对应的interval统计数据并插入相应表
                                        //keyword
                                        cmdObj.CommandText =
                                            String.Format(
                                                @"insert into tblStatsFenvitorKeyword select {2} as intervalId,t1.id,t1.ParentId,t1.CampaignId,sum(impressions),sum(clicks),sum(totalCost),sum(totalPosition),round(ifnull(sum(TotalPosition)*1.0/sum(Impressions),0.0),1),conversions from tblFenvitorKeyword t1 inner join tblPerfFenvitorKeyword_daily t2 on t1.id=t2.id where date>=strftime('%s','{0}') and date<=strftime('%s','{1}') group by t1.id"
                                                , CuteHelper.FormatFilterDate(range.Start)
                                                , CuteHelper.FormatFilterDate(range.End)
                                                , interValId);
                                        cmdObj.ExecuteNonQuery();
                                        //ad
                                        cmdObj.CommandText =
                                            String.Format(
                                                @"insert into tblStatsFenvitorAd select {2} as intervalId,t1.id,t1.ParentId,t1.CampaignId,sum(impressions),sum(clicks),sum(totalCost),sum(totalPosition),round(ifnull(sum(TotalPosition)*1.0/sum(Impressions),0.0),1),conversions from tblFenvitorAd t1 inner join tblPerfFenvitorAd_daily t2 on t1.id=t2.id where date>=strftime('%s','{0}') and date<=strftime('%s','{1}') group by t1.id"
                                                , CuteHelper.FormatFilterDate(range.Start)
                                                , CuteHelper.FormatFilterDate(range.End)
                                                , interValId);
                                        cmdObj.ExecuteNonQuery();
                                        //adgroup
                                        cmdObj.CommandText =
                                            String.Format(
                                                @"insert into tblStatsFenvitorAdGroup select {0} as intervalId,AdGroupId,CampaignId,sum(impressions),sum(clicks),sum(totalCost),sum(totalPosition),round(ifnull(sum(TotalPosition)*1.0/sum(Impressions),0.0),1),conversions from tblStatsFenvitorAd where intervalId={0} group by AdGroupId",
                                                interValId);
                                        cmdObj.ExecuteNonQuery();
                                        //campaign
                                        cmdObj.CommandText =
                                            String.Format(
                                                @"insert into tblStatsFenvitorCampaign select {0} as intervalId,CampaignId,sum(impressions),sum(clicks),sum(totalCost),sum(totalPosition),round(ifnull(sum(TotalPosition)*1.0/sum(Impressions),0.0),1),conversions from tblStatsFenvitorAd where intervalId={0} group by CampaignId",
                                                interValId);
                                        cmdObj.ExecuteNonQuery();
                                        //account
                                        cmdObj.CommandText =
                                            String.Format(
                                                @"insert into tblStatsFenvitorAccount select {0} as intervalId,sum(impressions),sum(clicks),sum(totalCost),sum(totalPosition),round(ifnull(sum(TotalPosition)*1.0/sum(Impressions),0.0),1),conversions from tblStatsFenvitorAd where intervalId={0} group by intervalid;",
                                                interValId);
                                        cmdObj.ExecuteNonQuery();
                                    }


                                    #endregion
                                    // Reached only if every statement succeeded. Until this point,
                                    // none of the deletes or inserts are visible outside the
                                    // transaction.
                                    t.Commit();
                                }
                                catch (Exception e)
                                {
                                    // The error is rolled back and printed, then rethrown so the
                                    // caller sees that the load failed.
                                    t.Rollback();
                                    Console.WriteLine(e.Message);
                                    throw;
                                }
                                finally
                                {
                                    // Temp table drops run after commit or rollback. Failures here
                                    // are swallowed so they cannot replace the exception being
                                    // rethrown from the catch block.
                                    try
                                    {
                                        if (needCleanTempTableAd)
                                        {
                                            cmdObj.CommandText = "drop table if exists tblTempReportAd";
                                            cmdObj.ExecuteNonQuery();
                                        }
                                        if (needCleanTempTableKw)
                                        {
                                            cmdObj.CommandText = "drop table if exists tblTempReportKw";
                                            cmdObj.ExecuteNonQuery();
                                        }
                                        if (needCleanTempTableDates)
                                        {
                                            cmdObj.CommandText = "drop table if exists Dates_g";
                                            cmdObj.ExecuteNonQuery();
                                        }
                                    }
                                    // ReSharper disable once EmptyGeneralCatchClause
                                    catch
                                    {
                                    }
                                }
                            }
                        }
                    });
                }
                // Runs only after the whole database procedure completes without throwing. It
                // clears cached daily reports for the P360 search engine type.
                CacheHelper.RemoveDailyReportsBySearchEngine(SearchEngineType.P360);
            }
            catch (Exception ex)
            {
                // Logs and rethrows, so callers still see the failure.
                Logging.Logger.WriterLog(ex);
                throw;
            }

        }

        /// <summary>
        /// Removes any tsv files left at the current paths. File.Delete raises no error when a file
        /// is absent.
        /// </summary>
        protected override void Preprocess()
        {

            File.Delete(_tsvFileAd);

            File.Delete(_tsvFileKeyword);

        }

        /// <summary>
        /// Forwards a retry notification to ApiConnectionErrorHandler subscribers, if there are
        /// any.
        /// </summary>
        private void onlineService_RetryApiConnection(object sender, RetryTimeEventArgs e)
        {
            if (ApiConnectionErrorHandler != null)
            {
                ApiConnectionErrorHandler(sender, e);
            }
        }

        /// <summary>
        /// Appends the exception text to errorMessage and records SearchEngineError entries. Branch
        /// order matters: an inner SearchEngineException is merged whole, even when the outer
        /// exception is a SoapException. Callers hold syncObj, because both download threads share
        /// these objects.
        /// </summary>
        private void HandelDownloadError(Exception ex, StringBuilder errorMessage,
            SearchEngineException searchEngineException)
        {
            errorMessage.Append("\r\n")
                        .Append(ex.Message);
            if (ex.InnerException is SearchEngineException)
            {
                searchEngineException.AddErrors(((SearchEngineException)ex.InnerException).Errors);
            }
            else if (ex is SoapException)
            {
                var soapEx = ex as SoapException;

                // A SOAP fault code name that is not an integer is recorded with the general
                // error code.
                int soapCode;
                // Example: a fault whose code name is "1234" is recorded with ErrorCode 1234. A
                // non-numeric name such as "Server" falls back to the general code.
                searchEngineException.AddError(new SearchEngineError
                {
                    Message = soapEx.Message,
                    ErrorCode = int.TryParse(soapEx.Code.Name, out soapCode) ? soapCode : 447702
                }, null);
            }
            else if (ex is WebException)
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

        private void FenvitorProcessFile(FenvitorPerfDownloadType downType, string inputFileName, string outputFileName)
        {
        }



        /// <summary>
        /// Builds rawFileName.type, with ".tsv" appended when isTsv is true. The enum value
        /// contributes its name through string.Concat.
        /// </summary>
        private static string GetDateFileName(string rawFileName, SEMObjectType type, bool isTsv)
        {
            return string.Concat(rawFileName, ".", type, isTsv ? ".tsv" : "");
        }

        private string _connectionString;

        /// <summary>
        /// Target paths for the downloaded ad and keyword reports. Download overwrites them.
        /// </summary>
        private string _rptFileAd;
        private string _rptFileKeyword;
        /// <summary>
        /// Files bulk-loaded and then deleted by UploadedToDB. Download sets them to the report
        /// paths, and Preprocess deletes them.
        /// </summary>
        private string _tsvFileAd;
        private string _tsvFileKeyword;
        private static object downloadPerfLock = new object();


    }

    /// <summary>
    /// Date range with both ends inclusive, used to build the interval statistics.
    /// </summary>
    internal sealed class DateRangeLite
    {
        public DateTime Start { get; set; }
        public DateTime End { get; set; }
    }
}
