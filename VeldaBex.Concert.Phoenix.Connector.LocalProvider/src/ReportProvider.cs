/*
 * Serves Phoenix performance reports for accounts, campaigns, ad groups, ads and keywords from
 * each account's SQLite database. The interface methods pass a report level and id filters to
 * GetBasicReport, GetBasicReport_Ex or GetBasicAccountReport. GetBasicReport and GetBasicReport_Ex
 * first narrow campaigns to those the user may see. All three then build a cache key and, on a
 * hit, return a deep copy of the cached reader. On a miss, SQL is assembled from the column-set
 * fields, GetDateFilter and a filter builder, and the performance rows plus the conversion rows
 * are gathered into StatsLite objects. These fill a DataTable laid out by BuildDataTable, which
 * becomes the returned AFSCommandResultReader and is also stored in CacheService. Summary requests
 * first look for a preprocessed interval that matches the exact date range.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Text;
using VeldaBex.Concert.Cache;
using VeldaBex.Concert.Connector.Providers;
using VeldaBex.Concert.Core;
using VeldaBex.Concert.Data;
using VeldaBex.Concert.Reporting;
using VeldaBex.Concert.Security;
using VeldaBex.Concert.SEMObjectManagement;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.SQLiteManager;
using VeldaBex.Concert.Static;
using VeldaBex.Hosting.DateRange;
using VeldaBex.Hosting.Services.PersistenceService;
using VeldaBex.Shared;
using SEMObject = VeldaBex.Concert.SEMObjects.SEMObject;
using PhxAccount = VeldaBex.Concert.Phoenix.PhoenixManagementObjects.PhoenixAccount;
using NativeAccount = VeldaBex.Concert.Phoenix.PhoenixManagementObjects.PhoenixAccount;
using NativeCampaign = VeldaBex.Concert.Phoenix.PhoenixManagementObjects.PhoenixCampaign;
 
namespace VeldaBex.Concert.Phoenix.Connector.LocalProvider
{
    [AppInfo("AA3A140D-5EB3-4753-AD63-884C837BB87C", "PhoenixLocalReportProvider", "1.0", "veldaBex LLC")]
    public sealed partial class ReportProvider : AppBase, IReportsProvider
    {
        /// <summary>
        /// Initial size for the per-report dictionaries, so large reports do not keep resizing
        /// them.
        /// </summary>
        private static readonly int capacity = 500000;
        /// <summary>
        /// AveragePosition is impression-weighted: summed position over summed impressions, e.g.
        /// 300 over 100 impressions gives 3.0; ifnull yields 0.0 when impressions are 0.
        /// </summary>
        private static readonly string perfColumns = "sum(t1.Impressions) as Impressions,sum(t1.Clicks) as Clicks,round(sum(t1.TotalCost),2) as TotalCost,round(ifnull(sum(t1.TotalPosition)*1.0/sum(t1.Impressions),0.0),1) as AveragePosition,0.0 as Revenue,0 as Conversions,0.0 as ConversionRate,0.0 as CostPerConversion";
        /// <summary>
        /// Per-row counterpart of perfColumns, for tables that already hold one row per object per
        /// day or per interval. Nothing is summed, and position is divided by that row's
        /// impressions, e.g. 45 over 15 gives 3.0. Revenue and the conversion columns are literal
        /// zeros; real conversion values arrive separately in the c_ and r_ columns.
        /// </summary>
        private static readonly string dailyPerfColumns = "t1.Impressions,t1.Clicks,t1.TotalCost,round(ifnull(t1.TotalPosition*1.0/t1.Impressions,0.0),1) as AveragePosition,0.0 as Revenue,0 as Conversions,0.0 as ConversionRate,0.0 as CostPerConversion";

        /// <summary>
        /// CPC and CTR are ratios of sums, e.g. cost 12.50 over 50 clicks gives 0.25, and 50 clicks
        /// over 1000 impressions gives 0.05; zero denominators give 0.0.
        /// </summary>
        private static readonly string perfColumnsEx = "sum(t1.Impressions) as Impressions,sum(t1.Clicks) as Clicks,round(sum(t1.TotalCost),2) as TotalCost,round(ifnull(sum(t1.TotalCost)*1.0/sum(t1.clicks),0.0),2) as CPC,round(ifnull(sum(t1.Clicks)*1.0/sum(t1.Impressions),0.0),4) as CTR,round(ifnull(sum(t1.TotalPosition)*1.0/sum(t1.Impressions),0.0),1) as AveragePosition,0.0 as Revenue,0 as Conversions,0.0 as ConversionRate,0.0 as CostPerConversion";

        /// <summary>
        /// Per-row counterpart of perfColumnsEx, used by GetBasicReport_Ex for daily rows and
        /// preprocessed interval rows. CPC and CTR come from that row alone, e.g. cost 3.00 over 12
        /// clicks gives 0.25. A row with 0 clicks gives 0.0, because SQLite division by zero yields
        /// null and ifnull replaces it.
        /// </summary>
        private static readonly string dailyPerfColumnsEx = "t1.Impressions,t1.Clicks,t1.TotalCost,round(ifnull(t1.TotalCost*1.0/t1.Clicks,0.0),2) as CPC,round(ifnull(t1.Clicks*1.0/t1.Impressions,0.0),4) as CTR, round(ifnull(t1.TotalPosition*1.0/t1.Impressions,0.0),1) as AveragePosition,0.0 as Revenue,0 as Conversions,0.0 as ConversionRate,0.0 as CostPerConversion";

        #region Implementation of IReportProvider

        /// <summary>
        /// Keyword report with default settings: report level Four through GetBasicReport, with
        /// order key "date", direction "desc" and top count -1. In the daily path the key "date" is
        /// excluded, so no order or limit clause is written at all.
        /// </summary>
        AFSCommandResultReader IReportsProvider.GetBasicKeywordReport(long accountId, DateTime startDay, DateTime endDay, DateTimeGranularity timeGranularity, DateRangeInfoType dateRangeType, TrackingProviderType tracking, IEnumerable<long> parentAccountIds, IEnumerable<long> parentCampaignIds, IEnumerable<long> parentAdGroupIds, IEnumerable<long> keywordIds, IEnumerable<long> conversionIds)
        {
            return GetBasicReport(accountId, startDay, endDay, timeGranularity, dateRangeType,
                tracking, parentAccountIds, parentCampaignIds, parentAdGroupIds, keywordIds,
                SEMObjectDetailType.Keyword, ReportTypes.Four, "t.Id,", "date", "desc", -1, conversionIds);
        }

        /// <summary>
        /// Keyword report with a caller-chosen order and top count, routed to GetBasicReport_Ex.
        /// That method sorts and trims in memory through Sort after all rows are read, rather than
        /// in SQL.
        /// </summary>
        AFSCommandResultReader IReportsProvider.GetBasicKeywordReport(long accountId, DateTime startDay, 
            DateTime endDay, DateTimeGranularity timeGranularity, DateRangeInfoType dateRangeType, 
            TrackingProviderType tracking, IEnumerable<long> parentAccountIds, 
            IEnumerable<long> parentCampaignIds, IEnumerable<long> parentAdGroupIds, 
            IEnumerable<long> keywordIds, int topCount, string orderByKey, string orderByDrection, IEnumerable<long> conversionIds)
        {
            return GetBasicReport_Ex(accountId, startDay, endDay, timeGranularity, dateRangeType, tracking,
                parentAccountIds, parentCampaignIds, parentAdGroupIds, keywordIds,SEMObjectDetailType.Keyword,
                ReportTypes.Four, "t.Id,", orderByKey, orderByDrection, topCount, conversionIds);
        }

        /// <summary>
        /// Ad report with default order at level Three. Ad ids go in the leaf slot and ad groups in
        /// the parent-ad-group slot; each non-empty list adds an AND condition.
        /// </summary>
        AFSCommandResultReader IReportsProvider.GetBasicAdReport(long accountId, DateTime startDay, DateTime endDay, DateTimeGranularity timeGranularity, DateRangeInfoType dateRangeType, TrackingProviderType tracking, IEnumerable<long> parentAccountIds, IEnumerable<long> parentCampaignIds, IEnumerable<long> parentAdGroupIds, IEnumerable<long> adIds, IEnumerable<long> conversionIds)
        {
            return GetBasicReport(accountId, startDay, endDay, timeGranularity, dateRangeType,
                tracking, parentAccountIds, parentCampaignIds, parentAdGroupIds, adIds,
                SEMObjectDetailType.Ad, ReportTypes.Three, "t.Id,", "date", "desc", -1, conversionIds);
        }

        /// <summary>
        /// Ordered ad report at level Three through GetBasicReport_Ex, which also selects each ad's
        /// name column by joining the ad object table.
        /// </summary>
        AFSCommandResultReader IReportsProvider.GetBasicAdReport(long accountId, DateTime startDay, DateTime endDay, DateTimeGranularity timeGranularity, DateRangeInfoType dateRangeType, TrackingProviderType tracking, IEnumerable<long> parentAccountIds, IEnumerable<long> parentCampaignIds, IEnumerable<long> parentAdGroupIds, IEnumerable<long> adIds, int topCount, string orderByKey, string orderByDrection, IEnumerable<long> conversionIds)
        {
            return GetBasicReport_Ex(accountId, startDay, endDay, timeGranularity, dateRangeType, tracking,
                parentAccountIds, parentCampaignIds, parentAdGroupIds, adIds, SEMObjectDetailType.Ad,
                ReportTypes.Three, "t.Id,", orderByKey, orderByDrection, topCount, conversionIds);
        }

        /// <summary>
        /// Ad group report at level Two. adGroupIds goes in the parent-ad-group slot and no leaf
        /// ids are passed, because the level Two filters match ad group ids against the row's own
        /// Id.
        /// </summary>
        AFSCommandResultReader IReportsProvider.GetBasicAdGroupReport(long accountId, DateTime startDay,
            DateTime endDay, DateTimeGranularity timeGranularity, DateRangeInfoType dateRangeType,
            TrackingProviderType tracking, IEnumerable<long> parentAccountIds,
            IEnumerable<long> parentCampaignIds, IEnumerable<long> adGroupIds, IEnumerable<long> conversionIds)
        {
            return GetBasicReport(accountId, startDay, endDay, timeGranularity, dateRangeType, tracking,
                parentAccountIds, parentCampaignIds, adGroupIds, null, SEMObjectDetailType.AdGroup,
                ReportTypes.Two, "t.Id,", "date", "desc", -1, conversionIds);
        }

        /// <summary>
        /// Ordered ad group report through GetBasicReport_Ex. At level Two the object-table filter
        /// matches campaigns on t.ParentId and ad groups on t.Id.
        /// </summary>
        AFSCommandResultReader IReportsProvider.GetBasicAdGroupReport(long accountId, DateTime startDay,
            DateTime endDay, DateTimeGranularity timeGranularity, DateRangeInfoType dateRangeType,
            TrackingProviderType tracking, IEnumerable<long> parentAccountIds,
            IEnumerable<long> parentCampaignIds, IEnumerable<long> adGroupIds,
            int topCount, string orderByKey, string orderByDrection, IEnumerable<long> conversionIds)
        {
            return GetBasicReport_Ex(accountId, startDay, endDay, timeGranularity,
                dateRangeType, tracking, parentAccountIds, parentCampaignIds, adGroupIds, 
                null, SEMObjectDetailType.AdGroup, ReportTypes.Two, "t.Id,",
                orderByKey, orderByDrection, topCount, conversionIds);
        }

        /// <summary>
        /// Campaign report at level One. campaignIds fills the parent-campaign slot, which the
        /// level One filters apply as Id in (...); GetBasicReport's visibility check can narrow or
        /// replace this list.
        /// </summary>
        AFSCommandResultReader IReportsProvider.GetBasicCampaignReport(long accountId, DateTime startDay,
            DateTime endDay, DateTimeGranularity timeGranularity, DateRangeInfoType dateRangeType,
            TrackingProviderType tracking, IEnumerable<long> parentAccountIds, IEnumerable<long> campaignIds,
            IEnumerable<long> conversionIds)
        {
            return GetBasicReport(accountId, startDay, endDay, timeGranularity, dateRangeType, tracking,
                parentAccountIds, campaignIds, null, null, SEMObjectDetailType.Campaign, ReportTypes.One,
                "t.Id,", "date", "desc", -1, conversionIds);
        }

        /// <summary>
        /// Ordered campaign report through GetBasicReport_Ex. The campaign list may be intersected
        /// with the user's visible campaigns before it reaches the filter.
        /// </summary>
        AFSCommandResultReader IReportsProvider.GetBasicCampaignReport(long accountId, DateTime startDay, 
            DateTime endDay, DateTimeGranularity timeGranularity, DateRangeInfoType dateRangeType, 
            TrackingProviderType tracking, IEnumerable<long> parentAccountIds, 
            IEnumerable<long> campaignIds, int topCount, string orderByKey, string orderByDrection, IEnumerable<long> conversionIds)
        {
            return GetBasicReport_Ex(accountId, startDay, endDay,timeGranularity, dateRangeType, 
                tracking, parentAccountIds, campaignIds, null, null, SEMObjectDetailType.Campaign, 
                ReportTypes.One, "t.Id,", orderByKey, orderByDrection, topCount, conversionIds);
        }

        /// <summary>
        /// Default-order account report. It goes straight to GetBasicAccountReport with account id
        /// 0 and without the campaign visibility step, and the requested account list becomes part
        /// of the cache key.
        /// </summary>
        AFSCommandResultReader IReportsProvider.GetBasicAccountReport(DateTime startDay, DateTime endDay, 
            DateTimeGranularity timeGranularity, DateRangeInfoType dateRangeType,
            TrackingProviderType tracking, IEnumerable<long> accountIds, IEnumerable<long> conversionIds)
        {
            // The range is split here as well as in GetDateFilter, so the cache key and the date
            // literals use the already adjusted dates.
            ReportUtils.SplitDateRange(dateRangeType, ref startDay, ref endDay);

            // The first account id is written into the query as a literal Id column, which each
            // account's query replaces with its own id; an empty list makes First throw.
            return GetBasicAccountReport(0L, startDay, endDay, timeGranularity, dateRangeType, 
                tracking, accountIds, ReportTypes.Zero,
                accountIds.First() + " as Id,", "date", "desc", -1, conversionIds);
        }

        /// <summary>
        /// Ordered account report; like the default overload, it splits the date range before
        /// calling GetBasicAccountReport.
        /// </summary>
        AFSCommandResultReader IReportsProvider.GetBasicAccountReport(DateTime startDay, DateTime endDay,
            DateTimeGranularity timeGranularity, DateRangeInfoType dateRangeType, 
            TrackingProviderType tracking,
            IEnumerable<long> accountIds, int topCount, string orderByKey, string orderByDrection, 
            IEnumerable<long> conversionIds)
        {
            ReportUtils.SplitDateRange(dateRangeType, ref startDay, ref endDay);

            // The caller's order key, direction and top count are passed on unchanged. Here "date"
            // is an accepted order key, because GetBasicAccountReport only checks that the tokens
            // are safe.
            return GetBasicAccountReport(0L, startDay, endDay, timeGranularity, dateRangeType, 
                tracking, accountIds, ReportTypes.Zero,
                accountIds.First() + " as Id,", orderByKey, orderByDrection, topCount, conversionIds);
        }

        #endregion
        #region Help Method
        /// <summary>
        /// Builds one row per object per day from tblPerf&lt;level&gt;_daily, optionally followed
        /// by a second statement that reads conversions from tblConv&lt;level&gt;_daily.
        /// Performance rows are keyed by a hash of their date-and-id text, and conversion rows
        /// hashed the same way attach to the matching performance row. Only GetBasicReport calls
        /// this, after it has applied campaign visibility and missed the cache.
        /// </summary>
        private static AFSCommandResultReader GetBasicDailyReport(long accountId, DateTime startDay, DateTime endDay, 
            DateRangeInfoType dateRangeType,
            TrackingProviderType tracking, IEnumerable<long> parentAccountIds, 
            IEnumerable<long> parentCampaignIds, IEnumerable<long> parentAdGroupIds, 
            IEnumerable<long> leafObjectIds,
            SEMObjectDetailType detailType, ReportTypes reportType, string columns,
            string orderBy, string orderDirection, int topCount, IEnumerable<long> conversionIds)
        {
            // The same date filter text goes into both the performance and the conversion
            // statements, so both cover exactly the same days.
            string dateFilter = GetDateFilter(dateRangeType, startDay, endDay);
            // Grouping by id and date leaves one row per object per day, which is what makes the
            // date-and-id text a unique key.
            const string groupClause = "id,date";

            // The connection string is looked up from the account id, so every statement in this
            // method runs against that one account's database.
            string connectionString = ConnectionStringsCache.Get_Phoenix(accountId); ;
            
            // One filter text serves both the perf and the conversion tables, because both carry
            // the unqualified Id, CampaignId and AdGroupId columns it names.
            string perfAndConvFilter = GetPerfAndConvFilters(reportType, parentAccountIds, parentCampaignIds, parentAdGroupIds, leafObjectIds);
           
            // The table name comes from the detail type's enum text, e.g. Keyword gives
            // tblPerfKeyword_daily.
            string perfTableName = string.Format("tblPerf{0}_daily", detailType);
            
            // pkId is the date and id joined as text, later hashed into the row key.
            string perfColumnsEx = "t1.date || t1.id as pkId,date(t1.Date,'unixepoch') as date,id,"
                + dailyPerfColumns;

            // The select list is pkId, date, id and then the per-row performance columns. The
            // local perfColumnsEx above hides the static field of the same name inside this
            // method, and it carries no CPC or CTR.
            StringBuilder stats = new StringBuilder("select ");
            stats.Append(perfColumnsEx).Append(" from ").Append(perfTableName).Append(" t1 where ").Append(perfAndConvFilter);
            stats.Append(" and ").Append(dateFilter).Append(" group by ").Append(groupClause);

            // Because the direction gets its default before the safety check, a null or empty
            // direction always becomes "desc" in any order clause built below.
            if (string.IsNullOrEmpty(orderDirection))
            {
                orderDirection = "desc";
            }
            // Order and limit are only appended for a non-date key made of letters, digits, '_' or
            // '.', which keeps the text safe to put into SQL.
            if (!string.IsNullOrEmpty(orderBy) && string.Compare(orderBy, "date", StringComparison.InvariantCultureIgnoreCase) != 0
                && IsSafeSqlToken(orderBy) && IsSafeSqlToken(orderDirection))
            {
                // With no positive top count the direction is dropped, and "limit -1" (or 0) is
                // still written; SQLite treats a negative limit as no limit.
                if (topCount > 0)
                {
                    // With a positive top count, e.g. order key "Clicks" and 10, the clause
                    // becomes "Order by Clicks desc limit 10".
                    orderBy = orderBy + " " + orderDirection;
                }
                // The clause follows "group by id,date" with no space before "Order".
                string orderByClause = string.Format("Order by {0} limit {1}", orderBy, topCount);
                // The order clause is appended before any conversion statement, so it applies only
                // to the performance statement.
                stats.Append(orderByClause);
            }

            // Keys are hashes of date-and-id text, not object ids; the capacity comes from the
            // shared static field.
            IDictionary<long, StatsLite> statsMapping = new Dictionary<long, StatsLite>(capacity);
            DataTable dataTable = new DataTable();
            // This must run before the c_ and r_ columns are added, because
            // ConvertStatsToDataTable writes the base columns at fixed indexes 0 to 13.
            BuildDataTable(dataTable);

            // Conversions are queried only when ids are given; otherwise the command text holds
            // only the performance statement.
            if (conversionIds != null && conversionIds.Any())
            {
                // The leading ';' makes this a second statement in the same command text. Its pkId
                // uses the same date || id form as the performance statement, so the hashes match.
                StringBuilder strConvs = new StringBuilder(";select date || id as pkId,id,date(date,'unixepoch') as date");

                // Each id adds a conversion and a revenue expression and matching c_<id> and
                // r_<id> table columns, e.g. ids 7 and 9 add c_7, r_7, c_9, r_9 in that order.
                foreach (long conversionId in conversionIds)
                {
                    strConvs.Append(",").Append(ProviderHelper.GetConversionFormula(conversionId));
                    strConvs.Append(",").Append(ProviderHelper.GetRevenueFormula(conversionId));
                    // These columns are added with a name only, which makes them string columns,
                    // so conversion values are stored in their text form.
                    dataTable.Columns.Add("c_" + conversionId);
                    dataTable.Columns.Add("r_" + conversionId);
                }
                // The conversion table is read with the same object filter and date filter as the
                // performance table.
                strConvs.Append(" from tblConv").Append(detailType).Append("_daily t2 where ").Append(perfAndConvFilter).Append(" and ").Append(dateFilter);
                strConvs.Append(" group by ").Append(groupClause);
                stats.Append(strConvs);
            }
            // The connection wrapper is disposed when this using block ends, after all reading
            // inside the callback has finished.
            using (DbConnectionWrapper<SQLiteConnection> connObject = SQLiteConnectionManager.GetConnection(connectionString))
            {
                connObject.DoProcedureCall(() =>
                                 {
                                     using (IDbCommandProxy exec = connObject.CreateCommand(default(DbOperationMode)))
                                     {
                                     exec.CommandText = stats.ToString();
                                     // Once its text is on the command, the builder is dropped, so
                                     // the possibly long SQL text is not held while the rows are
                                     // read.
                                     stats = null;
                                     using (IDataReader reader = exec.ExecuteReader())
                                     {
                                         // This first result set comes from the performance
                                         // statement.
                                         while (reader.Read())
                                         {
                                             // A null pkId means a row with no date or id to key
                                             // on, so it is skipped rather than stored under a
                                             // hash of nothing.
                                             if (!reader.IsDBNull(0))
                                             {
                                                 string pkId = reader.GetString(0);
                                                 // Rows are keyed by a hash of the date-and-id text,
                                                 // so one entry is kept per object per day; a second
                                                 // row hashing to the same key makes Add throw.
                                                 long hashedId = SEMObjectUtils.GetLargeLongHashCode(pkId);
                                                 // ReadPerformanceObject maps columns by name, so it
                                                 // ignores pkId and fills Id and Date from the id and
                                                 // date columns.
                                                 StatsLite rowStats = ReadPerformanceObject(reader);
                                                 statsMapping.Add(hashedId, rowStats);
                                             }
                                         }

                                         // With no performance rows there is nothing to attach
                                         // conversions to, so the second result set is never read.
                                         if (statsMapping.Any())
                                         {
                                             // The command text holds two statements separated by
                                             // ';', and NextResult moves to the conversion
                                             // statement's rows.
                                             reader.NextResult();
                                             while (reader.Read())
                                             {
                                                 if (!reader.IsDBNull(0))
                                                 {
                                                     string pkId = reader.GetString(0);
                                                     // This is the same hash as the performance rows use,
                                                     // e.g. a date value of 86400 and id 42 give the text
                                                     // "8640042" in both statements and therefore the
                                                     // same key.
                                                     long hashedId = SEMObjectUtils.GetLargeLongHashCode(pkId);
                                                     StatsLite stat;
                                                     // A conversion row with no matching performance row
                                                     // is dropped.
                                                     if (statsMapping.TryGetValue(hashedId, out stat))
                                                     {
                                                         // Column 0 is the key, so copying starts at 1 and
                                                         // takes id, date and every c_/r_ pair into Convs by
                                                         // column name.
                                                         for (int i = 1; i < reader.FieldCount; i++)
                                                         {
                                                             if (!reader.IsDBNull(i))
                                                             {
                                                                 // Keys keep the reader's column casing here, e.g.
                                                                 // c_7, and ConvertStatsToDataTable resolves them
                                                                 // against the table's column names.
                                                                 string key = reader.GetName(i);
                                                                 // A repeated column name overwrites the earlier
                                                                 // value rather than adding a second entry.
                                                                 if (!stat.Convs.ContainsKey(key))
                                                                 {
                                                                     object value = reader[i];
                                                                     stat.Convs.Add(key, value);
                                                                 }
                                                                 else
                                                                 {
                                                                     stat.Convs[key] = reader[i];
                                                                 }
                                                             }
                                                         }
                                                     }
                                                 }
                                             }
                                         }
                                     }
                                     }
                                 });
            }

            // Rows go into the table in the dictionary's enumeration order; no ordering is applied
            // to the table itself.
            ConvertStatsToDataTable(dataTable, statsMapping);
            statsMapping = null;
            // The DataTableReader is disposed when the using block ends, after the result reader
            // has been built from it.
            using (DataTableReader reader = dataTable.CreateDataReader())
            {
                return new AFSCommandResultReader(reader);
            }
        }

        /// <summary>
        /// Builds one row per object covering the whole range. The rows come either from
        /// precomputed interval rows or from sums of the daily table, and conversions come from a
        /// second command summed per id. Rows are keyed by the object id itself, and the result
        /// becomes a reader over a DataTable laid out by BuildDataTable.
        /// </summary>
        private static AFSCommandResultReader GetBasicSummaryReport(long accountId, DateTime startDay, DateTime endDay, 
            DateRangeInfoType dateRangeType, TrackingProviderType tracking, 
            IEnumerable<long> parentAccountIds, 
            IEnumerable<long> parentCampaignIds, IEnumerable<long> parentAdGroupIds,
            IEnumerable<long> leafObjectIds,SEMObjectDetailType detailType, 
            ReportTypes reportType, string columns, string orderBy, 
            string orderDirection, int topCount, IEnumerable<long> conversionIds)
        {
            // The date filter serves both the aggregated performance query and the conversion
            // query; the preprocessed query relies on the interval id instead.
            string dateFilter = GetDateFilter(dateRangeType, startDay, endDay);
            string connectionString = ConnectionStringsCache.Get_Phoenix(accountId);
            string perfAndConvFilter = GetPerfAndConvFilters(reportType, parentAccountIds, parentCampaignIds, parentAdGroupIds, leafObjectIds);

            StringBuilder stats = new StringBuilder("select ");
            // A stored interval matching this exact start and end lets the summary read
            // precomputed rows instead of summing the daily table.
            long intervalId = CheckPreprocessedStats(connectionString, startDay, endDay);
            // The label date is formatted from startDay as passed, while dateFilter works from the
            // range-adjusted copy made in GetDateFilter.
            string startDate = CuteHelper.FormatFilterDate(startDay);
            if (intervalId != -1)
            {
                // Every summary row is labelled with the start date, as the whole range collapses
                // into one row per id.
                stats.Append("date('").Append(startDate).Append("') as date,")
                    .Append("t1.id,").Append(dailyPerfColumns)
                    .Append(" from tblStats").Append(detailType).Append(" t1")
                    .Append(" where intervalId=").Append(intervalId).Append(" and ").Append(perfAndConvFilter);
            }
            else
            {
                // Without an interval, daily rows are summed per id over the date filter with
                // perfColumns, so AveragePosition is impression-weighted across days, e.g. 200
                // over 50 impressions plus 100 over 50 gives 3.0.
                stats.Append("date('").Append(startDate).Append("') as date,")
                    .Append("t1.id,").Append(perfColumns)
                    .Append(" from tblPerf").Append(detailType).Append("_daily t1 where ").Append(perfAndConvFilter).Append(" and ").Append(dateFilter)
                    .Append(" group by t1.id");
            }

            IDictionary<long, StatsLite> statsMapping = new Dictionary<long, StatsLite>(capacity);
            DataTable dataTable = new DataTable();
            BuildDataTable(dataTable);
            // This is kept apart from stats because conversions run here as a second command on
            // the connection, not as a second statement in the same text.
            StringBuilder strConversionBuilder = new StringBuilder();
            if (conversionIds != null && conversionIds.Any())
            {
                // The select starts with t2.id, so the id sits at column 0 for the lookup below,
                // followed by the same start-date label the performance rows carry.
                StringBuilder strConv =
                    new StringBuilder(string.Format(
                        ";select t2.id,date('{0}') as date",startDate));
                foreach (long conversionId in conversionIds)
                {
                    strConv.Append(",").Append(ProviderHelper.GetConversionFormula(conversionId));
                    strConv.Append(",").Append(ProviderHelper.GetRevenueFormula(conversionId));
                    // Conversion columns are added in request order after the fourteen base
                    // columns, two per id.
                    dataTable.Columns.Add("c_" + conversionId);
                    dataTable.Columns.Add("r_" + conversionId);
                }
                strConv.Append(" from tblConv").Append(detailType).Append("_daily t2 where ")
                    .Append(perfAndConvFilter).Append(" and ").Append(dateFilter)
                    .Append(" group by t2.id");
                strConversionBuilder.Append(strConv);
            }

            using (DbConnectionWrapper<SQLiteConnection> connObject = SQLiteConnectionManager.GetConnection(connectionString))
            {
                connObject.DoProcedureCall(() =>
                                 {
                                     using (IDbCommandProxy exec = connObject.CreateCommand(default(DbOperationMode)))
                                     {
                                     // The performance statement alone is set first; the
                                     // conversion text is set on the same command later.
                                     exec.CommandText = stats.ToString();
                                     stats = null;
                                     using (IDataReader reader = exec.ExecuteReader())
                                     {
                                         // Each row of the first result is one object over the
                                         // whole range.
                                         while (reader.Read())
                                         {
                                             // Column 1 is t1.id in both the preprocessed and the
                                             // aggregated query, so the object id itself is the
                                             // key here, not a hash.
                                             long hashedId = reader.GetInt64(1);
                                             StatsLite stat;
                                             // Only the first row per id is kept; the preprocessed
                                             // table can return more than one row for an id, and
                                             // later ones are ignored.
                                             if (!statsMapping.TryGetValue(hashedId, out stat))
                                             {
                                                 // ReadPerformanceObject fills Date from the label
                                                 // column, so every row carries the start date.
                                                 stat = ReadPerformanceObject(reader);
                                                 statsMapping.Add(hashedId, stat);
                                             }
                                         }
                                     }

                                     // The conversion query runs as a second command on the same
                                     // connection, and only when there are performance rows to
                                     // attach it to.
                                     if (conversionIds != null && conversionIds.Any() && statsMapping.Any())
                                     {
                                         // The command object is reused with new text; the first
                                         // reader has already been disposed, because its using
                                         // block has ended.
                                         exec.CommandText = strConversionBuilder.ToString();
                                         strConversionBuilder = null;
                                         using (IDataReader reader = exec.ExecuteReader())
                                         {
                                             while (reader.Read())
                                             {
                                                 // A null id at column 0 leaves nothing to match on,
                                                 // so that row is skipped.
                                                 if (!reader.IsDBNull(0))
                                                 {
                                                     long hashedId = reader.GetInt64(0);
                                                     StatsLite stat;
                                                     if (statsMapping.TryGetValue(hashedId, out stat))
                                                     {
                                                         // Starting at column 1 takes the date label and
                                                         // every c_ and r_ pair into Convs.
                                                         for (int i = 1; i < reader.FieldCount; i++)
                                                         {
                                                             if (!reader.IsDBNull(i))
                                                             {
                                                                 // Keys are lowercased here but not in the daily
                                                                 // path, so the Convs key casing differs between the
                                                                 // daily and summary reports.
                                                                 string key = reader.GetName(i).ToLowerInvariant();
                                                                 if (!stat.Convs.ContainsKey(key))
                                                                 {
                                                                     object value = reader[i];
                                                                     stat.Convs.Add(key, value);
                                                                 }
                                                                 else
                                                                 {
                                                                     stat.Convs[key] = reader[i];
                                                                 }
                                                             }
                                                         }
                                                     }
                                                 }
                                             }
                                         }
                                     }
                                     }
                                 });
            }

            // As in the daily path, rows go into the table in dictionary order, one per object id.
            ConvertStatsToDataTable(dataTable, statsMapping);
            statsMapping = null;
            using (DataTableReader reader = dataTable.CreateDataReader())
            {
                return new AFSCommandResultReader(reader);
            }
        }

        private static AFSCommandResultReader GetBasicAccountReport(long accountId, DateTime startDay, 
            DateTime endDay, DateTimeGranularity timeGranularity, 
            DateRangeInfoType dateRangeType, TrackingProviderType tracking,
            IEnumerable<long> parentAccountIds,
            ReportTypes reportType, string columns, string orderBy, 
            string orderDirection,int topCount, IEnumerable<long> conversionIds)
        {
            // Key parts are appended without separators between the account id, the dates and the
            // enum names, e.g. the key begins "Phoenix_Report_Account_0" and is followed directly
            // by the formatted start date.
            var builder = new StringBuilder(1024);
            builder.Append(SearchEngineType.Phoenix);
            builder.Append("_");
            builder.Append(CacheItemType.Report);
            builder.Append("_");
            builder.Append(SEMObjectDetailType.Account);
            builder.Append("_");
            // Both interface overloads pass 0 here, so the account list appended below is what
            // tells cache entries apart.
            builder.Append(accountId);
            builder.Append(CuteHelper.FormatFilterDate(startDay));
            builder.Append(CuteHelper.FormatFilterDate(endDay));
            builder.Append(timeGranularity);
            builder.Append(dateRangeType);
            builder.Append(tracking);
            builder.Append(CuteHelper.Concat(parentAccountIds));
            // Campaign, ad group and leaf ids do not apply to account reports, so these parts of
            // the key are left empty.
            builder.Append(string.Empty); // parentCampaignIds
            builder.Append(string.Empty); // parentAdGroupId
            builder.Append(string.Empty); // leafobjetids
            builder.Append(reportType);
            builder.Append('_');
            builder.Append(orderBy);
            builder.Append('_');
            builder.Append(orderDirection);
            builder.Append('_');
            builder.Append(topCount);
            builder.Append('_');
            builder.Append(CuteHelper.Concat(conversionIds));

            // A cache hit returns before any SQL is built or any database is opened.
            AFSCommandResultReader cacheResult = CacheService.Instance.Get<AFSCommandResultReader>(builder.ToString());

            if ( cacheResult != null )
            {
                // data has cached.
                AFSCommandResultReader result = null;
                // Locking on the cached instance means only one copy of the same entry is
                // serialised at a time.
                lock (cacheResult)
                {
                    result = BinarySerializerUtil.Deserialize<AFSCommandResultReader>(BinarySerializerUtil.Serialize(cacheResult)); // Perform deep copy.
                }
                result.Reset();
                return result;
            }
            string dateFilter = GetDateFilter(dateRangeType, startDay, endDay);
            // Qualifies the date column because both tables have a date when the conversion table
            // is joined; it replaces every "date" in the filter text.
            dateFilter = dateFilter.Replace("date", "t1.date");

            // Starts empty; each account's reader is merged into it in turn.
            AFSCommandResultReader mergedResult = new AFSCommandResultReader();
            // t1.Date holds unix seconds, which date() turns into a calendar date text for the
            // first column.
            StringBuilder commandBuilder = new StringBuilder("select date(t1.Date,'unixepoch') as date,");
            commandBuilder.Append(columns);
            bool existConversions = false;
            StringBuilder convColumns = new StringBuilder();

            // Daily selects each stored day's values and adds a group by below; Summary selects
            // sums over the whole range.
            if (timeGranularity == DateTimeGranularity.Daily)
            {
                commandBuilder.Append(dailyPerfColumns);
            }
            else if (timeGranularity == DateTimeGranularity.Summary)
            {
                commandBuilder.Append(perfColumns);
            }

            if (conversionIds != null && conversionIds.Any())
            {
                foreach (long conversionId in conversionIds)
                {
                    // convColumns feeds the inner per-day subquery, while the outer select sums
                    // t2.c_<id> and t2.r_<id>, so these formulas are expected to yield columns by
                    // those names.
                    convColumns.Append(",").Append(ProviderHelper.GetConversionFormula(conversionId));
                    convColumns.Append(",").Append(ProviderHelper.GetRevenueFormula(conversionId));
                    // ifnull turns the nulls that the left join gives days without a conversion
                    // row into 0, e.g. a day with clicks but no conversions reports c_7 as 0.
                    commandBuilder.AppendFormat(",ifnull(sum(t2.c_{0}),0) as c_{0},ifnull(sum(t2.r_{0}),0) as r_{0}", conversionId);
                }
                existConversions = true;
            }

            // The same statement text is reused for every account, because each account's database
            // has its own copy of this table.
            commandBuilder.Append(" from tblPerfPhoenixAccount_daily t1 ");
            if (existConversions)
            {
                // Conversion rows are summed per day first, so each performance day is matched
                // with one conversion row and its performance is counted once.
                commandBuilder.Append("left join (select date").Append(convColumns).Append(" from tblConvPhoenixAccount_daily group by date) t2 on t1.date=t2.date");
            }
            // The rewritten filter applies to the performance table's dates, so days missing from
            // the conversion subquery still appear.
            commandBuilder.Append(" where ").Append(dateFilter);
            // Summary has no group by, so its sum() columns collapse the range into one row.
            if (timeGranularity == DateTimeGranularity.Daily)
            {
                commandBuilder.Append(" group by t1.date");
            }

            // Unlike the daily report, "date" is an allowed order key here and the clause starts
            // with a space.
            if (!string.IsNullOrEmpty(orderBy) && IsSafeSqlToken(orderBy) && IsSafeSqlToken(orderDirection))
            {
                // For example, order key "Impressions", direction "asc" and top count 5 give "
                // order by Impressions asc limit 5".
                if (topCount > 0)
                {
                    orderBy = orderBy + " " + orderDirection;
                }
                string strOrderBy = string.Format(" order by {0} limit {1}", orderBy, topCount);
                commandBuilder.Append(strOrderBy);
            }
            // The same statement runs against each account's own database, and the per-account
            // readers are appended into one result.
            foreach (long id in parentAccountIds)
            {
                // Each account id gets its own connection string and connection, so the statement
                // runs once per account database.
                string connectionString = ConnectionStringsCache.Get_Phoenix(id);
                using (DbConnectionWrapper<SQLiteConnection> connObject = SQLiteConnectionManager.GetConnection(connectionString))
                {
                    connObject.DoProcedureCall(() =>
                                     {
                                         using (IDbCommandProxy exec = connObject.CreateCommand(default(DbOperationMode)))
                                         {
                                         // The replace swaps the caller's literal id for the
                                         // parameter, e.g. "as date,12 as Id," becomes "as
                                         // date,@Id as Id,", so one text serves every account.
                                         exec.CommandText = commandBuilder.ToString().Replace("as date," + columns, "as date,@Id as Id,");
                                         // The parameter is added anew for each account, because
                                         // each iteration creates a fresh command.
                                         exec.Parameters.Add(SQLiteHelper.MakeParam("@Id"));
                                         exec.Parameters["@Id"].Value = id;
                                         using (IDataReader reader = exec.ExecuteReader())
                                         {
                                             AFSCommandResultReader idResult = new AFSCommandResultReader(reader);
                                             // MergeReaders returns the combined reader, which
                                             // replaces mergedResult before the next account is
                                             // read.
                                             mergedResult = ReportUtils.MergeReaders(mergedResult, idResult);
                                         }
                                         }
                                     });
                }
            }
            // On a miss, the instance stored in the cache is the same one returned here; later
            // hits receive serialised copies instead.
            CacheService.Instance.Insert(builder.ToString(), mergedResult);
            return mergedResult;
        }

        /// <summary>
        /// Shared path for the default-order campaign, ad group, ad and keyword reports. It narrows
        /// campaigns to those the user may see and checks the cache. On a miss it picks the daily
        /// or summary builder and caches that builder's reader.
        /// </summary>
        private static AFSCommandResultReader GetBasicReport(long accountId, DateTime startDay, DateTime endDay, DateTimeGranularity timeGranularity, DateRangeInfoType dateRangeType, TrackingProviderType tracking, IEnumerable<long> parentAccountIds, IEnumerable<long> parentCampaignIds, IEnumerable<long> parentAdGroupIds, IEnumerable<long> leafObjectIds, SEMObjectDetailType detailType, ReportTypes reportType, string columns, string orderBy, string orderDirection, int topCount, IEnumerable<long> conversionIds)
        {
            // Without full control the campaign filter is narrowed to the campaigns this user may
            // see.
            if (SecurityService.Default.IsFullControl((int)SearchEngineType.Phoenix, accountId) == false )
            {
                // Apply campaignIds filter if specified.
                IEnumerable<long> campaignIds = SecurityService.Default.GetAccountCampaignIds((int)SearchEngineType.Phoenix, accountId);
                if (campaignIds == null || campaignIds.Any() == false)
                {
                    // int.MinValue is a campaign id that matches nothing, so a user with no
                    // visible campaigns gets an empty report instead of an unfiltered one.
                    parentCampaignIds = new Int64[] { int.MinValue };
                }
                else if (parentCampaignIds != null && parentCampaignIds.Any())
                {
                    // Requested campaigns are intersected with the visible ones; the Where is lazy
                    // and re-evaluated each time it is enumerated.
                    parentCampaignIds = parentCampaignIds.Where(id => campaignIds.Any(cid => cid == id));
                    // For example, requested campaigns 5 and 6 with visible campaigns 1 and 2
                    // intersect to nothing, so the list becomes just int.MinValue.
                    if (parentCampaignIds == null || parentCampaignIds.Any() == false)
                    {
                        parentCampaignIds = new Int64[] { int.MinValue };
                    }
                }
                else
                {
                    // With no campaigns requested, the report is limited to all campaigns the user
                    // may see.
                    parentCampaignIds = campaignIds;
                }
            }
            // The cache key is built after the security filter, so users with different campaign
            // access never share an entry.
            var builder = new StringBuilder(1024);
            // Dates, granularity, range type, tracking, every id list, report level, ordering, top
            // count and conversion ids all go into the key, so two calls share a cached result
            // only when all of them match.
            builder.Append(SearchEngineType.Phoenix);
            builder.Append("_");
            builder.Append(CacheItemType.Report);
            builder.Append("_");
            builder.Append(detailType);
            builder.Append("_");
            builder.Append(accountId);
            builder.Append(CuteHelper.FormatFilterDate(startDay));
            builder.Append(CuteHelper.FormatFilterDate(endDay));
            builder.Append(timeGranularity);
            builder.Append(dateRangeType);
            builder.Append(tracking);
            builder.Append(CuteHelper.Concat(parentAccountIds));
            builder.Append(CuteHelper.Concat(parentCampaignIds));
            builder.Append(CuteHelper.Concat(parentAdGroupIds));
            builder.Append(CuteHelper.Concat(leafObjectIds));
            builder.Append(reportType);
            builder.Append('_');
            builder.Append(orderBy);
            builder.Append('_');
            builder.Append(orderDirection);
            builder.Append('_');
            builder.Append(topCount);
            builder.Append('_');
            builder.Append(CuteHelper.Concat(conversionIds));

            // The lookup uses the full key text; a missing entry comes back as null.
            AFSCommandResultReader cacheResult = CacheService.Instance.Get<AFSCommandResultReader>(builder.ToString());

            if (cacheResult != null)
            {
                // data has cached.
                AFSCommandResultReader result = null;
                // The cached reader is deep-copied under a lock so callers each get their own
                // cursor and cannot change the stored instance.
                lock (cacheResult)
                {
                    result = BinarySerializerUtil.Deserialize<AFSCommandResultReader>(BinarySerializerUtil.Serialize(cacheResult)); // Perform deep copy.
                }
                // Reset rewinds the copy so the caller reads from the first row.
                result.Reset();
                return result;
            }
            else
            {
                // The result stays empty, and is still cached, when the granularity is neither
                // Daily nor Summary and the range covers more than one day.
                AFSCommandResultReader result = new AFSCommandResultReader();

                // The catch rethrows unchanged, so a failed query propagates and nothing is cached
                // for this key.
                try
                {
                    // A single-day range always takes the daily path, whatever granularity was
                    // asked for.
                    if (timeGranularity == DateTimeGranularity.Daily || startDay == endDay)
                    {
                        // The daily builder receives the dates and range type as given here and
                        // splits the range itself through GetDateFilter.
                        result = GetBasicDailyReport(accountId, startDay, endDay, dateRangeType, tracking, 
                            parentAccountIds, parentCampaignIds, parentAdGroupIds, leafObjectIds, 
                            detailType, reportType, columns,
                            orderBy, orderDirection, topCount, conversionIds);
                    }
                    else if (timeGranularity == DateTimeGranularity.Summary)
                    {
                        // The summary builder may answer from a preprocessed interval if one
                        // matches startDay and endDay exactly.
                        result = GetBasicSummaryReport(accountId, startDay, endDay, dateRangeType, tracking, 
                            parentAccountIds, parentCampaignIds, parentAdGroupIds, leafObjectIds,
                            detailType, reportType, columns, orderBy, orderDirection, topCount,
                            conversionIds);
                    }
                }
                catch
                {
                    throw;
                }
                
                // On a miss, the cached instance and the returned one are the same object.
                CacheService.Instance.Insert(builder.ToString(), result);
                return result;
            }
        }

        /// <summary>
        /// Path for caller-chosen order and top count. After the same visibility and cache steps as
        /// GetBasicReport, it joins the object table tbl&lt;level&gt; with the daily or
        /// preprocessed perf table to add names, plus QualityScore for keywords. Conversions come
        /// from a second statement, and the rows are then sorted and trimmed in memory. Filters
        /// apply to the object table's columns through GetObjectsRangeFilters.
        /// </summary>
        private static AFSCommandResultReader GetBasicReport_Ex(long accountId, DateTime startDay, 
            DateTime endDay, DateTimeGranularity timeGranularity, DateRangeInfoType dateRangeType, 
            TrackingProviderType tracking, IEnumerable<long> parentAccountIds, 
            IEnumerable<long> parentCampaignIds, IEnumerable<long> parentAdGroupIds, IEnumerable<long> leafObjectIds,
            SEMObjectDetailType detailType, ReportTypes reportType, string columns, 
            string orderByKey, string orderByDirection, int topCount, IEnumerable<long> conversionIds)
        {
            // Same campaign narrowing as GetBasicReport, so the cache key built below also
            // reflects what the user may see.
            if ( SecurityService.Default.IsFullControl((int)SearchEngineType.Phoenix, accountId) == false )
            {
                // Apply campaignIds filter if specified.
                IEnumerable<long> campaignIds = SecurityService.Default.GetAccountCampaignIds((int)SearchEngineType.Phoenix, accountId);
                if (campaignIds == null || campaignIds.Any() == false)
                {
                    parentCampaignIds = new Int64[] { int.MinValue };
                }
                else if (parentCampaignIds != null && parentCampaignIds.Any())
                {
                    parentCampaignIds = parentCampaignIds.Where(id => campaignIds.Any(cid => cid == id));
                    if (parentCampaignIds == null || parentCampaignIds.Any() == false)
                    {
                        parentCampaignIds = new Int64[] { int.MinValue };
                    }
                }
                else
                {
                    parentCampaignIds = campaignIds;
                }
            }
            // The key has the same layout as GetBasicReport's, with the caller's order key,
            // direction and top count in the ordering slots.
            var builder = new StringBuilder(1024);
            builder.Append(SearchEngineType.Phoenix);
            builder.Append("_");
            builder.Append(CacheItemType.Report);
            builder.Append("_");
            builder.Append(detailType);
            builder.Append("_");
            builder.Append(accountId);
            builder.Append(CuteHelper.FormatFilterDate(startDay));
            builder.Append(CuteHelper.FormatFilterDate(endDay));
            builder.Append(timeGranularity);
            builder.Append(dateRangeType);
            builder.Append(tracking);
            builder.Append(CuteHelper.Concat(parentAccountIds));
            builder.Append(CuteHelper.Concat(parentCampaignIds));
            builder.Append(CuteHelper.Concat(parentAdGroupIds));
            builder.Append(CuteHelper.Concat(leafObjectIds));
            builder.Append(reportType);
            builder.Append('_');
            builder.Append(orderByKey);
            builder.Append('_');
            builder.Append(orderByDirection);
            builder.Append('_');
            builder.Append(topCount);
            builder.Append('_');
            builder.Append(CuteHelper.Concat(conversionIds));

            AFSCommandResultReader cacheResult = CacheService.Instance.Get<AFSCommandResultReader>(builder.ToString());

            if (cacheResult != null)
            {
                // data has cached.
                AFSCommandResultReader result = null;
                // The copy is made under a lock on the cached instance, as in the other report
                // paths.
                lock (cacheResult)
                {
                    result = BinarySerializerUtil.Deserialize<AFSCommandResultReader>(BinarySerializerUtil.Serialize(cacheResult)); // Perform deep copy.
                }
                result.Reset();
                return result;
            }
            else
            {
                AFSCommandResultReader result = new AFSCommandResultReader();
                
                // The date filter serves the daily branch and the summary branch's aggregated
                // query; the preprocessed query uses the interval id instead.
                string dateFilter = GetDateFilter(dateRangeType, startDay, endDay);
                string groupClause = ReportUtils.GetGroupBy(timeGranularity, reportType);

                // The name column depends on the detail type. It is selected under the alias Name,
                // which ReadPerformanceObject stores in the row's Name.
                string nameColumn = CuteHelper.GetNameColumn(detailType);
                // Filters apply to the object table alias t, e.g. at level Four with ad group ids
                // given, a t.ParentId in (...) condition is added.
                string leafFilter = GetObjectsRangeFilters(reportType, parentAccountIds, parentCampaignIds, parentAdGroupIds, leafObjectIds);

                string connectionString = ConnectionStringsCache.Get_Phoenix(accountId);

                IDictionary<long, StatsLite> statsMapping = new Dictionary<long, StatsLite>(capacity);
                DataTable dataTable = new DataTable();
                BuildDataTable(dataTable);
                // -10 is used as a marker that is never a real conversion id, so the check below
                // matches no column when zero or several conversions are requested.
                long conversionId = -10L;//negvalue,because conversionid may be not exists
                // Two builders: one for the performance statement and one for the conversion
                // statement that follows it after ';' when conversions are requested.
                StringBuilder stats = new StringBuilder("select ");
                StringBuilder strConvs = new StringBuilder("select ");
                // Summary rows are labelled with this caller-supplied start date.
                string Start_date = CuteHelper.FormatFilterDate(startDay);
                if (timeGranularity == DateTimeGranularity.Daily)
                {
                    // The daily select puts date at column 0 and pkId at column 1, which the
                    // reading loop relies on; columns, the per-row Ex performance set and the name
                    // follow.
                    string sqlClause = "date(t1.Date,'unixepoch') as date,t1.date || t.id as pkId," + columns + dailyPerfColumnsEx + ","
                        + nameColumn + " as Name";
                    
                    // Only keyword tables get a QualityScore column, which ReadPerformanceObject
                    // reads by name; at other levels the row keeps the StatsLite default.
                    if (detailType == SEMObjectDetailType.Keyword)
                    {
                        sqlClause += ",QualityScore";
                    }

                    // The inner join keeps only objects that have perf rows in the range, e.g. a
                    // keyword with no daily rows does not appear at all.
                    stats.Append(sqlClause).Append(" from tbl").Append(detailType).Append(" t inner join tblPerf").Append(detailType)
                        .Append("_daily t1 on t.id=t1.id where ").Append(leafFilter).Append(" and ")
                        .Append(dateFilter).Append(" group by t.id,date");

                    if (conversionIds != null && conversionIds.Any())
                    {
                        // With a single id, e.g. {7}, conversionId becomes 7 and the c_7 column
                        // later feeds CurrentConversions.
                        int conversionCount = conversionIds.Count();
                        if (conversionCount == 1)
                        {
                            conversionId = conversionIds.First();
                        }
                        // Date at column 0 and pkId at column 1 mirror the performance statement,
                        // so the lookup by column 1 finds the same key; t.id follows at column 2.
                        strConvs.Append(" date(date,'unixepoch') as date,date || t.id as pkId,t.id");
                        
                        foreach (long conversionId1 in conversionIds)
                        {
                            strConvs.Append(",").Append(ProviderHelper.GetConversionFormula(conversionId1));
                            strConvs.Append(",").Append(ProviderHelper.GetRevenueFormula(conversionId1));

                            dataTable.Columns.Add("c_" + conversionId1);
                            dataTable.Columns.Add("r_" + conversionId1);
                        }
                        // The conversion table is joined to the same object table with the same
                        // object and date filters, grouped per object and day.
                        strConvs.Append(" from tbl").Append(detailType).Append(" t inner join tblConv").Append(detailType)
                            .Append("_daily t2 on t.id=t2.id where ").Append(leafFilter).Append(" and ")
                            .Append(dateFilter).Append(" group by t.id,date");

                        // The ';' makes this the second statement in the same command text, which
                        // NextResult reaches below.
                        stats.Append(";").Append(strConvs);
                    }
                }
                else if (timeGranularity == DateTimeGranularity.Summary)
                {
                    // Preprocessed stats are used only when an interval exists for exactly this
                    // date range; -1 means none.
                    long intervalId = CheckPreprocessedStats(connectionString, startDay, endDay);  // Summary is always retrieved between specify dateRange.
                    // -1 from CheckPreprocessedStats means no interval matches this exact range.
                    if (intervalId != -1)
                    {
                        // Preprocessed rows already span the interval, so the per-row Ex columns
                        // are used and no group by is needed. Column 1 here is the first of
                        // columns, e.g. t.Id for "t.Id,".
                        stats.Append("date('").Append(Start_date).Append("') as date,").Append(columns).Append(dailyPerfColumnsEx).Append(",")
                            .Append(nameColumn).Append(" as name");
                        if (detailType == SEMObjectDetailType.Keyword)
                        {
                            stats.Append(",QualityScore");
                        }
                        // The interval id is matched in the join condition, and no date filter is
                        // added, because the interval itself fixes the range.
                        stats.Append(" from tbl").Append(detailType).Append(" t inner join tblStats").Append(detailType)
                            .Append(" t1 on t.id=t1.id and intervalId=").Append(intervalId).Append(" where ")
                            .Append(leafFilter);
                    }
                    else
                    {
                        // Otherwise daily rows are summed per object with perfColumnsEx, giving
                        // range-wide CPC and CTR, e.g. 30.00 over 120 clicks gives 0.25.
                        stats.Append("date('").Append(Start_date).Append("') as date,").Append(columns).Append(perfColumnsEx).Append(",")
                            .Append(nameColumn).Append(" as name");
                        if (detailType == SEMObjectDetailType.Keyword)
                        {
                            stats.Append(",QualityScore");
                        }
                        stats.Append(" from tbl").Append(detailType).Append(" t inner join tblPerf").Append(detailType)
                            .Append("_daily t1 on t.id=t1.id where ").Append(leafFilter).Append(" and ")
                            .Append(dateFilter).Append(" group by t.id");
                    }
                    // The summary conversion query starts with date and id so conversions line up
                    // with the stats row key at column 1.
                    strConvs.Append("date('").Append(Start_date).Append("') as date,t.id");
                    // Conversion columns are only added when ids are given; without them the
                    // strConvs text is never appended to stats.
                    if (conversionIds != null && conversionIds.Any())
                    {
                        int conversionCount = conversionIds.Count();
                        if (conversionCount == 1)
                        {
                            conversionId = conversionIds.First();
                        }
                        // Each id adds its conversion and revenue expressions and the matching c_
                        // and r_ table columns, in request order.
                        foreach (long conversionId1 in conversionIds)
                        {
                            strConvs.Append(",").Append(ProviderHelper.GetConversionFormula(conversionId1));
                            strConvs.Append(",").Append(ProviderHelper.GetRevenueFormula(conversionId1));

                            dataTable.Columns.Add("c_" + conversionId1);
                            dataTable.Columns.Add("r_" + conversionId1);
                        }
                        strConvs.Append(" from tbl").Append(detailType).Append(" t inner join tblConv").Append(detailType)
                            .Append("_daily t2 on t.id=t2.id where ").Append(leafFilter).Append(" and ")
                            .Append(dateFilter).Append(" group by t.id");

                        // The summary conversion statement is appended after ';' just as in the
                        // daily branch.
                        stats.Append(";").Append(strConvs);
                    }
                }
                using (DbConnectionWrapper<SQLiteConnection> connObject = SQLiteConnectionManager.GetConnection(connectionString))
                {
                    connObject.DoProcedureCall(() =>
                                     {
                                         using (IDbCommandProxy exec = connObject.CreateCommand(default(DbOperationMode)))
                                         {
                                         // The command text holds one or two statements, depending
                                         // on whether conversions were requested.
                                         exec.CommandText = stats.ToString();
                                         stats = null;
                                         using (IDataReader reader = exec.ExecuteReader())
                                         {
                                             while (reader.Read())
                                             {
                                                 // Column 1 is pkId (date concatenated with id), read
                                                 // as a number, so each object-and-day pair gets its
                                                 // own entry in the daily branch.
                                                 long hashedId = Convert.ToInt64(reader[1]);
                                                 StatsLite stat;
                                                 // Only the first row per key is kept, e.g. a second
                                                 // row for the same object and day is ignored.
                                                 if (!statsMapping.TryGetValue(hashedId, out stat))
                                                 {
                                                     stat = ReadPerformanceObject(reader);
                                                     statsMapping.Add(hashedId, stat);
                                                 }
                                             }
                                             
                                             // Without performance rows the conversion result is
                                             // never read.
                                             if (statsMapping.Any())
                                             {
                                                 // NextResult moves to the conversion statement's
                                                 // rows.
                                                 reader.NextResult();
                                                 while (reader.Read())
                                                 {
                                                     // In the summary branch's conversion query column 1
                                                     // is t.id, so conversions line up by id, which is
                                                     // also what the summary stats query leaves at column
                                                     // 1 only if 'columns' supplies exactly one column.
                                                     long hashedId = Convert.ToInt64(reader[1]);
                                                     StatsLite stat;

                                                     // Conversion rows with no matching stats row are
                                                     // dropped, so the performance rows decide which
                                                     // objects appear.
                                                     if (statsMapping.TryGetValue(hashedId, out stat))
                                                     {
                                                         // Columns 0 and 1 are the date and key, so
                                                         // conversion values start at column 2.
                                                         for (int i = 2; i < reader.FieldCount; i++)
                                                         {
                                                             if (!reader.IsDBNull(i))
                                                             {
                                                                 // Lowercasing gives keys such as c_7 and r_7 that
                                                                 // line up with the table columns added above.
                                                                 string key = reader.GetName(i).ToLowerInvariant();
                                                                 if (!stat.Convs.ContainsKey(key))
                                                                 {
                                                                     object value = reader[i];
                                                                     stat.Convs.Add(key, value);
                                                                 }
                                                                 else
                                                                 {
                                                                     stat.Convs[key] = reader[i];
                                                                 }

                                                                 // conversionId stays -10 unless exactly one
                                                                 // conversion was asked for, so CurrentConversions,
                                                                 // which the "conversions" sort uses, is set only in
                                                                 // that case; the match is a substring test on the
                                                                 // column name.
                                                                 if (key.StartsWith("c_") && key.Contains(conversionId.ToString()))
                                                                 {
                                                                     // Convert.ToInt32 takes the column's numeric value,
                                                                     // e.g. a summed value of 3 sets CurrentConversions
                                                                     // to 3.
                                                                     stat.CurrentConversions = Convert.ToInt32(reader[i]);
                                                                 }
                                                             }
                                                         }
                                                     }
                                                 }
                                             }
                                         }
                                         }
                                     });
                }
                // Sorting and the top cut happen in memory here; the result is rebuilt into a
                // dictionary, whose enumeration order is then relied on for the table row order.
                statsMapping = Sort(statsMapping, orderByKey, orderByDirection, topCount);
                // ConvertStatsToDataTable writes rows in the enumeration order of the dictionary
                // that Sort returns.
                ConvertStatsToDataTable(dataTable, statsMapping);
                statsMapping = null;
                using (DataTableReader reader = dataTable.CreateDataReader())
                {
                    AFSCommandResultReader tableResult = new AFSCommandResultReader(reader);
                    // Merging into an empty reader turns the table rows into the reader that is
                    // cached and returned.
                    result = ReportUtils.MergeReaders(result, tableResult);
                }

                // data caching
                CacheService.Instance.Insert(builder.ToString(), result);
                // As in GetBasicReport, the reader returned on a miss is the cached instance
                // itself.
                return result;
            }
        }

        /// <summary>
        /// Builds the WHERE text on the object table t; "1=1" lets every later condition start with
        /// " and " even when none apply, and account ids are never used.
        /// </summary>
        private static string GetObjectsRangeFilters(ReportTypes reportType, IEnumerable<long> accountIds, IEnumerable<long> campaignIds, IEnumerable<long> adGroupIds, IEnumerable<long> leafObjectIds)
        {
            // For account reports (Zero) nothing else is added, leaving only the always-true 1=1.
            StringBuilder sqlFilterBuilder = new StringBuilder("1=1");
            switch (reportType)
            {
                case ReportTypes.Zero:
                    break;
                // At the campaign level, campaign ids are matched against the object table's own
                // Id.
                case  ReportTypes.One:
                    if (campaignIds != null && campaignIds.Any())
                    {
                        sqlFilterBuilder.Append(" and ").Append(string.Format("t.Id in ({0})", CuteHelper.Concat(campaignIds)));
                    }
                    break;
                // At the ad group level, campaign ids are matched against t.ParentId and ad group
                // ids against t.Id; both conditions must hold when both lists are given.
                case ReportTypes.Two:
                    if (campaignIds != null && campaignIds.Any())
                    {
                        sqlFilterBuilder.Append(" and ").Append(string.Format("t.ParentId in ({0})", CuteHelper.Concat(campaignIds)));
                    }
                    if (adGroupIds != null && adGroupIds.Any())
                    {
                        sqlFilterBuilder.Append(" and ").Append(string.Format("t.Id in ({0})", CuteHelper.Concat(adGroupIds)));
                    }
                    break;
                // At the ad level, campaigns match t.CampaignId, ad groups t.ParentId and ads
                // t.Id; every given list narrows the result, because the conditions are joined
                // with and.
                case ReportTypes.Three:
                    if (campaignIds != null && campaignIds.Any())
                    {
                        sqlFilterBuilder.Append(" and ").Append(string.Format("t.CampaignId in ({0})", CuteHelper.Concat(campaignIds)));
                    }
                    if (adGroupIds != null && adGroupIds.Any())
                    {
                        sqlFilterBuilder.Append(" and ").Append(string.Format("t.ParentId in ({0})", CuteHelper.Concat(adGroupIds)));
                    }
                    if (leafObjectIds != null && leafObjectIds.Any())
                    {
                        sqlFilterBuilder.Append(" and ").Append(string.Format("t.Id in ({0})", CuteHelper.Concat(leafObjectIds)));
                    }
                    break;
                // The keyword level uses the same three columns as the ad level.
                case ReportTypes.Four:
                    if (campaignIds != null && campaignIds.Any())
                    {
                        sqlFilterBuilder.Append(" and ").Append(string.Format("t.CampaignId in ({0})", CuteHelper.Concat(campaignIds)));
                    }
                    if(adGroupIds != null && adGroupIds.Any())
                    {
                        sqlFilterBuilder.Append(" and ").Append(string.Format("t.ParentId in ({0})", CuteHelper.Concat(adGroupIds)));
                    }
                    if (leafObjectIds != null && leafObjectIds.Any())
                    {
                        sqlFilterBuilder.Append(" and ").Append(string.Format("t.Id in ({0})", CuteHelper.Concat(leafObjectIds)));
                    }
                    break;
                default:
                    // Any other report level throws NotImplementedException.
                    throw new System.NotImplementedException();
            }
            return sqlFilterBuilder.ToString();
        }

        /// <summary>
        /// Same filters as GetObjectsRangeFilters but on unqualified columns of the perf and
        /// conversion tables, which carry CampaignId and AdGroupId directly.
        /// </summary>
        private static string GetPerfAndConvFilters(ReportTypes reportType,
            IEnumerable<long> accountIds, IEnumerable<long> campaignIds,
            IEnumerable<long> adGroupIds, IEnumerable<long> leafObjectIds)
        {
            var perfAndConvFilterBuilder = new StringBuilder("1=1");
            switch (reportType)
            {
                case ReportTypes.Zero:
                    break;
                // At the campaign level, perf and conversion rows carry the campaign id in Id.
                case ReportTypes.One:
                    if (campaignIds != null && campaignIds.Any())
                    {
                        perfAndConvFilterBuilder.Append(" and ").Append(string.Format("Id in ({0})", CuteHelper.Concat(campaignIds)));
                    }
                    break;
                // At the ad group level, campaign ids match CampaignId and ad group ids match Id.
                case ReportTypes.Two:
                    if (campaignIds != null && campaignIds.Any())
                    {
                        perfAndConvFilterBuilder.Append(" and ").Append(string.Format("CampaignId in ({0})", CuteHelper.Concat(campaignIds)));
                    }
                    if( adGroupIds != null && adGroupIds.Any())
                    {
                        perfAndConvFilterBuilder.Append(" and ").Append(string.Format("Id in ({0})", CuteHelper.Concat(adGroupIds)));
                    }
                    break;
                // At the ad level, ad group ids match AdGroupId here, where the object-table
                // filter uses ParentId.
                case ReportTypes.Three:
                    if (campaignIds != null && campaignIds.Any())
                    {
                        perfAndConvFilterBuilder.Append(" and ").Append(string.Format("CampaignId in ({0})", CuteHelper.Concat(campaignIds)));
                    }
                    if( adGroupIds != null && adGroupIds.Any())
                    {
                        perfAndConvFilterBuilder.Append(" and ").Append(string.Format("AdGroupId in ({0})", CuteHelper.Concat(adGroupIds)));
                    }
                    if (leafObjectIds != null && leafObjectIds.Any())
                    {
                        perfAndConvFilterBuilder.Append(" and ").Append(string.Format("Id in ({0})", CuteHelper.Concat(leafObjectIds)));
                    }
                    break;
                // The keyword level uses the same CampaignId, AdGroupId and Id columns as the ad
                // level.
                case ReportTypes.Four:
                     if (campaignIds != null && campaignIds.Any())
                     {
                         perfAndConvFilterBuilder.Append(" and ").Append(string.Format("CampaignId in ({0})", CuteHelper.Concat(campaignIds)));
                     }
                     if(adGroupIds != null && adGroupIds.Any())
                     {
                         perfAndConvFilterBuilder.Append(" and ").Append(string.Format("AdGroupId in ({0})", CuteHelper.Concat(adGroupIds)));
                     }
                     if (leafObjectIds != null && leafObjectIds.Any())
                     {
                         perfAndConvFilterBuilder.Append(" and ").Append(string.Format("Id in ({0})", CuteHelper.Concat(leafObjectIds)));
                     }
                    break;
                default:
                    // Any other report level throws NotImplementedException.
                    throw new System.NotImplementedException();
            }
            return perfAndConvFilterBuilder.ToString();
        }

        /// <summary>
        /// Works on copies so the caller's dates stay as given.
        /// </summary>
        private static string GetDateFilter(DateRangeInfoType dateRangeType, DateTime startDay, DateTime endDay)
        {
            DateTime beginRange = startDay;
            DateTime endRange = endDay;
            // SplitDateRange takes the dates by ref and may move either one depending on the range
            // type; the adjusted pair is what the filter text uses.
            ReportUtils.SplitDateRange(dateRangeType, ref beginRange, ref endRange);

            // The filter text comes from CuteHelper with the adjusted dates; callers join it after
            // other conditions with " and ".
            return CuteHelper.GetDateFilterText(beginRange, endRange);
        }

        /// <summary>
        /// Builds OR conditions for campaign and ad group ids. Each piece starts with "or " and has
        /// no leading space, and the result is an empty string when neither list has ids.
        /// </summary>
        private static string GetObjectFilter(IEnumerable<long> accountIds, IEnumerable<long> campaignIds, IEnumerable<long> adGroupIds)
        {
            var objectFilterBuilder = new StringBuilder(1024);
            if (campaignIds != null && campaignIds.Any())
            {
                objectFilterBuilder.Append("or CampaignId in (").Append(CuteHelper.Concat(campaignIds)).Append(")");
            }
            if(adGroupIds != null && adGroupIds.Any())
            {
                objectFilterBuilder.Append("or AdGroupId in (").Append(CuteHelper.Concat(adGroupIds)).Append(")");
            }
            return objectFilterBuilder.ToString();
        }

        /// <summary>
        /// Builds AND conditions on the account, campaign and ad group id columns and on Id for
        /// every non-empty list, e.g. accounts plus ad groups give "and PhoenixAccountId in
        /// (...)and PhoenixAdGroupId in (...)". Empty lists add nothing.
        /// </summary>
        private static string GetViewObjectFilter(IEnumerable<long> accountIds, IEnumerable<long> campaignIds, IEnumerable<long> adGroupIds, IEnumerable<long> leafObjectIds)
        {
            var viewObjectFilterBuilder = new StringBuilder(1024);
            if (accountIds != null && accountIds.Any())
            {
                viewObjectFilterBuilder.Append("and PhoenixAccountId in (").Append(CuteHelper.Concat(accountIds)).Append(")");
            }
            if (campaignIds != null && campaignIds.Any())
            {
                viewObjectFilterBuilder.Append("and PhoenixCampaignId in (").Append(CuteHelper.Concat(campaignIds)).Append(")");
            }
            if(adGroupIds != null && adGroupIds.Any())
            {
                viewObjectFilterBuilder.Append("and PhoenixAdGroupId in (").Append(CuteHelper.Concat(adGroupIds)).Append(")");
            }
            if(leafObjectIds != null && leafObjectIds.Any())
            {
                viewObjectFilterBuilder.Append("and Id in (").Append(CuteHelper.Concat(leafObjectIds)).Append(")");
            }
            return viewObjectFilterBuilder.ToString();
        }

        /// <summary>
        /// An empty or null value counts as safe, so an empty direction does not block ordering.
        /// </summary>
        private static bool IsSafeSqlToken(string value)
        {
            // Letters and digits follow char.IsLetterOrDigit, so non-ASCII letters pass as well.
            // For example, "TotalCost" and "t1.Clicks" pass, while "Clicks desc" fails on the
            // space.
            return string.IsNullOrEmpty(value) || value.All(ch => char.IsLetterOrDigit(ch) || ch == '_' || ch == '.');
        }

        /// <summary>
        /// Column positions here are the indexes ConvertStatsToDataTable writes by; c_ and r_
        /// columns are added after these.
        /// </summary>
        private static void BuildDataTable(DataTable dataTable)
        {
            // Date and Id come first, and together with twelve metric, name and score columns they
            // make fourteen base columns at indexes 0 to 13.
            dataTable.Columns.Add("Date", typeof(DateTime));
            dataTable.Columns.Add("Id", typeof(long));
            dataTable.Columns.Add("Impressions", typeof(long));
            dataTable.Columns.Add("Clicks", typeof(long));
            dataTable.Columns.Add("TotalCost", typeof(decimal));
            dataTable.Columns.Add("CPC", typeof(decimal));
            dataTable.Columns.Add("CTR", typeof(decimal));
            // Conversions is typed int, while the c_ and r_ columns added later are string
            // columns.
            dataTable.Columns.Add("Conversions", typeof(int));
            dataTable.Columns.Add("Revenue", typeof(decimal));
            dataTable.Columns.Add("AveragePosition", typeof(decimal));
            dataTable.Columns.Add("ConversionRate", typeof(decimal));
            dataTable.Columns.Add("CostPerConversion", typeof(decimal));
            dataTable.Columns.Add("Name", typeof(string));
            dataTable.Columns.Add("QualityScore", typeof(int));
        }

        /// <summary>
        /// Copies each StatsLite into a new row in the dictionary's enumeration order; the
        /// dictionary keys themselves are not written.
        /// </summary>
        private static void ConvertStatsToDataTable<T>(DataTable dataTable, IDictionary<T, StatsLite> stats)
        {
            // Construct data view.
            foreach (var pair in stats)
            {
                StatsLite stat = pair.Value;
                DataRow dataRow = dataTable.NewRow();
                // Indexes follow BuildDataTable's column order exactly, and each value is
                // converted to that column's type when assigned.
                dataRow[0] = stat.Date;
                dataRow[1] = stat.Id;
                dataRow[2] = stat.Impressions;
                dataRow[3] = stat.Clicks;
                dataRow[4] = stat.TotalCost;
                dataRow[5] = stat.CPC;
                dataRow[6] = stat.CTR;
                dataRow[7] = stat.Conversions;
                dataRow[8] = stat.Revenue;
                dataRow[9] = stat.AveragePosition;
                dataRow[10] = stat.ConversionRate;
                dataRow[11] = stat.CostPerConversion;
                dataRow[12] = stat.Name;
                dataRow[13] = stat.QualityScore;
                // Conversion values are written after the base values, by column name rather than
                // by index.
                if (stat.Convs.Any())
                {
                    foreach (var convPair in stat.Convs)
                    {
                        // Convs keys must match a table column name; a key such as id or date read
                        // from the conversion query overwrites the base column of that name.
                        dataRow[convPair.Key] = convPair.Value;
                    }
                }
                // The row is added only after all of its values are set.
                dataTable.Rows.Add(dataRow);
            }
        }

        /// <summary>
        /// Fields are matched by name without case, and null fields are left at their default;
        /// columns not named here, such as CPC and CTR, are not read.
        /// </summary>
        private static StatsLite ReadPerformanceObject(IDataReader reader)
        {
            // A fresh StatsLite is made per row, so any field without a matching column keeps its
            // StatsLite default.
            StatsLite stats = new StatsLite();
            for (int field = 0; field < reader.FieldCount; field++)
            {
                if (!reader.IsDBNull(field))
                {
                    string name = reader.GetName(field);
                    if (string.Compare(name, "id", StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        // GetInt64 is used for id in every caller's query, whether the value is a
                        // table id or the account report's bound @Id.
                        stats.Id = reader.GetInt64(field);
                    }
                    else if (string.Compare(name, "name", StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        stats.Name = reader.GetString(field);
                    }
                    else if (string.Compare(name, "qualityscore", StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        stats.QualityScore = reader.GetInt32(field);
                    }
                    else if (string.Compare(name, "date", StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        // The date columns here hold the text from SQLite's date(), in yyyy-MM-dd
                        // form, which GetDateTime reads as a DateTime.
                        stats.Date = reader.GetDateTime(field);
                    }
                    else if (string.Compare(name, "impressions", StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        stats.Impressions = reader.GetInt64(field);
                    }
                    else if (string.Compare(name, "clicks", StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        stats.Clicks = reader.GetInt64(field);
                    }
                    else if (string.Compare(name, "totalcost", StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        // TotalCost, AveragePosition and Revenue are read as decimal, e.g. a
                        // TotalCost of 12.5 from the rounded sum.
                        stats.TotalCost = reader.GetDecimal(field);
                    }
                    else if (string.Compare(name, "averageposition", StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        stats.AveragePosition = reader.GetDecimal(field);
                    }
                    else if (string.Compare(name, "conversions", StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        stats.Conversions = reader.GetInt32(field);
                    }
                    else if (string.Compare(name, "revenue", StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        stats.Revenue = reader.GetDecimal(field);
                    }
                }
            }
            return stats;
        }

        /// <summary>
        /// An empty direction leaves the map unsorted and uncut; any direction other than "desc"
        /// sorts ascending, an unknown key does nothing, and a null key throws.
        /// </summary>
        private static IDictionary<T, StatsLite> Sort<T>(IDictionary<T, StatsLite> statsMapping, string orderByKey, string orderByDirection, int topCount)
        {
            if (!string.IsNullOrEmpty(orderByDirection))
            {
                // The direction is compared without case, so "DESC" and "desc" both sort
                // descending.
                if (string.Compare(orderByDirection, "desc", StringComparison.OrdinalIgnoreCase) == 0)
                {
                    // orderByKey is lowercased, so "TotalCost" and "totalcost" select the same
                    // case.
                    switch (orderByKey.ToLowerInvariant())
                    {
                        case "impressions":
                            // Take keeps the first topCount entries after sorting, e.g. 10 keeps
                            // the ten highest; a count of zero or less keeps none.
                            // OrderByDescending is stable, so ties keep their dictionary order.
                            statsMapping =
                                statsMapping.OrderByDescending(item => item.Value.Impressions).Take(topCount).
                                    ToDictionary(p => p.Key, p => p.Value);
                            break;
                        case "clicks":
                            statsMapping =
                                statsMapping.OrderByDescending(item => item.Value.Clicks).Take(topCount).
                                    ToDictionary(p => p.Key, p => p.Value);
                            break;
                        case "totalcost":
                            statsMapping =
                                statsMapping.OrderByDescending(item => item.Value.TotalCost).Take(topCount).
                                    ToDictionary(p => p.Key, p => p.Value);
                            break;
                        case "cpc":
                            statsMapping =
                                statsMapping.OrderByDescending(item => item.Value.CPC).Take(topCount).
                                    ToDictionary(p => p.Key, p => p.Value);
                            break;
                        case "ctr":
                            statsMapping =
                                statsMapping.OrderByDescending(item => item.Value.CTR).Take(topCount).
                                    ToDictionary(p => p.Key, p => p.Value);
                            break;
                        case "averageposition":
                            statsMapping =
                                statsMapping.OrderByDescending(item => item.Value.AveragePosition).Take(topCount).
                                    ToDictionary(p => p.Key, p => p.Value);
                            break;
                        // The conversions key sorts on CurrentConversions, which is set only when
                        // exactly one conversion id was requested.
                        case "conversions":
                            statsMapping =
                                statsMapping.OrderByDescending(item => item.Value.CurrentConversions).Take(topCount).
                                    ToDictionary(p => p.Key, p => p.Value);
                            break;
                        case "conversionrate":
                            statsMapping =
                                statsMapping.OrderByDescending(item => item.Value.ConversionRate).Take(topCount).
                                    ToDictionary(p => p.Key, p => p.Value);
                            break;
                        case "costperconversion":
                            statsMapping =
                                statsMapping.OrderByDescending(item => item.Value.CostPerConversion).Take(topCount).
                                    ToDictionary(p => p.Key, p => p.Value);
                            break;
                    }
                }
                else
                {
                    // OrderBy is stable too, so rows with equal values keep their dictionary order
                    // before Take cuts the list.
                    switch (orderByKey.ToLowerInvariant())
                    {
                        case "impressions":
                            statsMapping =
                                statsMapping.OrderBy(item => item.Value.Impressions).Take(topCount).
                                    ToDictionary(p => p.Key, p => p.Value);
                            break;
                        case "clicks":
                            statsMapping =
                                statsMapping.OrderBy(item => item.Value.Clicks).Take(topCount).ToDictionary(p => p.Key, p => p.Value);
                            break;
                        case "totalcost":
                            statsMapping =
                                statsMapping.OrderBy(item => item.Value.TotalCost).Take(topCount).
                                    ToDictionary(p => p.Key, p => p.Value);
                            break;
                        case "cpc":
                            statsMapping =
                                statsMapping.OrderBy(item => item.Value.CPC).Take(topCount).ToDictionary(p => p.Key, p => p.Value);
                            break;
                        case "ctr":
                            statsMapping =
                                statsMapping.OrderBy(item => item.Value.CTR).Take(topCount).ToDictionary(p => p.Key, p => p.Value);
                            break;
                        case "averageposition":
                            statsMapping =
                                statsMapping.OrderBy(item => item.Value.AveragePosition).Take(topCount).
                                    ToDictionary(p => p.Key, p => p.Value);
                            break;
                        case "conversions":
                            statsMapping =
                                statsMapping.OrderBy(item => item.Value.CurrentConversions).Take(topCount).
                                    ToDictionary(p => p.Key, p => p.Value);
                            break;
                        case "conversionrate":
                            statsMapping =
                                statsMapping.OrderBy(item => item.Value.ConversionRate).Take(topCount).ToDictionary(p => p.Key, p => p.Value);
                            break;
                        case "costperconversion":
                            statsMapping =
                                statsMapping.OrderBy(item => item.Value.CostPerConversion).Take(topCount).
                                    ToDictionary(p => p.Key, p => p.Value);
                            break;
                    }
                }
            }
            return statsMapping;
        }

        /// <summary>
        /// Looks up an interval whose stored start and end equal this exact pair of dates; an
        /// interval that merely covers the range does not match.
        /// </summary>
        private static long CheckPreprocessedStats(string connectionString, DateTime startDate, DateTime endDate)
        {
            // Dates are compared as unix seconds, the form the interval table stores them in.
            var obj = SQLiteHelper.ExecuteScalar(connectionString, "select id from tblStatsInterval where startDate=strftime('%s',?) and endDate=strftime('%s',?)", false, CuteHelper.FormatFilterDate(startDate), CuteHelper.FormatFilterDate(endDate));
            // A null result means no interval row matched.
            if (obj != null)
            {
                // The id is converted to long whatever numeric type the scalar comes back as.
                return Convert.ToInt64(obj);
            }
            // -1 means no preprocessed interval covers this exact range.
            return -1;
        }

        #endregion
    }
}
