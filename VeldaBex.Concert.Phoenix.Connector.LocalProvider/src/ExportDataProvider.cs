/*
 * Builds export tables of Phoenix keywords and ads from an account's local SQLite database. Each
 * table holds either the object's campaign and ad group settings, or its performance totals summed
 * over a date range. Every export joins the keyword or ad table to its ad group and campaign, then
 * appends a WHERE clause from GetExportDataObjFilter; with no ids the clause is empty and every
 * row is exported. GetExportDataCount runs the same join and filter to get the row total used for
 * progress. Performance exports also run a grouped query on a daily performance table and merge
 * its results into the object rows by walking both in ascending id order.
 */
using VeldaBex.Concert.Core;
using VeldaBex.Concert.Data;
using VeldaBex.Concert.Connector.Providers;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.Phoenix.PhoenixManagementObjects;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using VeldaBex.Concert.SQLiteManager;
using VeldaBex.Concert.Static;
using System.Data.SQLite;
using VeldaBex.ObjectContainer;

namespace VeldaBex.Concert.Phoenix.Connector.LocalProvider
{
    /// <summary>
    /// Implements IExportDataProvider over the account's local SQLite store, found through
    /// ConnectionStringsCache.Get_Phoenix for the given account id.
    /// </summary>
    [AppInfo("73786426-1FD7-4805-BF24-C437D6F683EF",
              "PhoenixLocalExportDataProvider",
              "1.0",
              "veldaBex LLC")]
    public sealed class ExportDataProvider : IExportDataProvider
    {
        /// <summary>
        /// Column lists for the settings exports. The aliases c, g, k and a must match the FROM and
        /// JOIN clauses built below. Order matters because rows are copied out of the reader by
        /// ordinal, not by name: campaign columns are ordinals 0-4 and ad group columns are 5-7 in
        /// both ExportKeywords and ExportAds.
        /// </summary>
        private readonly string campaignObjColumns = "c.NAME AS CampaignName,c.Status AS CampaignStatus,c.pause AS CampaignPause,c.budget AS CampaignBudget,c.showprob AS CampaignShowProb";
        private readonly string adGroupObjColumns = "g.Name AS AdGroupName,g.MaxPrice AS AdGroupMaxPrice,g.Pause AS AdGroupPause";
        /// <summary>
        /// Keyword columns are ordinals 8-15 in ExportKeywords, so adding or moving one here shifts
        /// every later index read there.
        /// </summary>
        private readonly string keywordObjColumns = "k.keyword AS KeywordName,k.Status AS KeywordStatus,k.pause AS KeywordPasue,k.QualityScore AS KeywordQuality,k.matchtype AS KeywordMatchType,k.price AS KeywordBid,k.LinkUrl AS KeywordDestinationURL,k.MobileLinkUrl AS KeywordMobileLinkUrl";
        /// <summary>
        /// Ad columns are ordinals 8-15 in ExportAds, in this order.
        /// </summary>
        private readonly string adObjColumns = "a.Title AS AdTitle,a.Description1 AS AdDescription1,a.Description2 AS AdDescription2,a.pause AS AdPause,a.ShowUrl AS AdShowURL,a.LinkUrl AS AdLinkUrl,a.MobileLinkUrl AS MobileLinkUrl,a.MobileShowUrl AS MobileShowUrl";
        /// <summary>
        /// Shared by both performance exports, where these columns follow ID, startDate and endDate
        /// in the SELECT.
        /// </summary>
        private readonly string commonObjColumns = "c.NAME AS CampaignName,g.Name AS AdGroupName";
        /// <summary>
        /// Performance rows carry only the object's own name, not its settings.
        /// </summary>
        private readonly string keywordPerfObjColumns = "k.keyword AS KeywordName";
        private readonly string adPerfObjColumns = "a.Title AS AdTitle";

        /// <summary>
        /// Tells GetExportDataCount whether to count from the keyword table or the ad table.
        /// </summary>
        private enum ExportLevel { Keyword, Ad };

        /// <summary>
        /// Returns one row per keyword with its campaign and ad group settings, reading the joined
        /// query row by row into a table whose columns are named from ExportObjectColumns.
        /// </summary>
        public DataTable ExportKeywords(long accountId, IEnumerable<long> ids, SEMObjectType objTypeFilter, IProgressReporter reporter)
        {
            StringBuilder sb = new StringBuilder("SELECT ");
            sb.Append(this.campaignObjColumns);
            sb.Append(",").Append(this.adGroupObjColumns);
            sb.Append(",").Append(this.keywordObjColumns);
            sb.Append(" FROM tblPhoenixKeyword k ");
            sb.Append(" INNER JOIN tblPhoenixAdGroup g ON k.ParentId = g.id ");
            sb.Append(" INNER JOIN tblPhoenixCampaign c ON g.ParentId = c.id ");

            // The filter is appended directly after the joins, so it is either empty or starts
            // with WHERE. With null or empty ids it is empty and every keyword in the database is
            // exported.
            string objFilterStr = GetExportDataObjFilter(accountId, ids, objTypeFilter);
            string connStr = ConnectionStringsCache.Get_Phoenix(accountId);
            string sqlStr = sb.ToString() + objFilterStr;

            // Counted before reading so progress can be reported as a percentage. A count of zero
            // skips the main query altogether.
            int totalCount = GetExportDataCount(accountId, ids, objTypeFilter, ExportLevel.Keyword);

            // When nothing matches, this table is returned with no columns at all and the reporter
            // is left untouched.
            DataTable dtKeyword = new DataTable();

            if (totalCount > 0)
            {
                // Every column is typed object, so each cell keeps whatever boxed value the reader
                // returns for it, DBNull included.
                dtKeyword.Columns.Add(new DataColumn(ExportObjectColumns.CampaignName, typeof(object)));
                dtKeyword.Columns.Add(new DataColumn(ExportObjectColumns.CampaignStatus, typeof(object)));
                dtKeyword.Columns.Add(new DataColumn(ExportObjectColumns.CampaignPause, typeof(object)));
                dtKeyword.Columns.Add(new DataColumn(ExportObjectColumns.CampaignBudget, typeof(object)));
                dtKeyword.Columns.Add(new DataColumn(ExportObjectColumns.CampaignShowProb, typeof(object)));
                dtKeyword.Columns.Add(new DataColumn(ExportObjectColumns.AdGroupName, typeof(object)));
                dtKeyword.Columns.Add(new DataColumn(ExportObjectColumns.AdGroupMaxPrice, typeof(object)));
                dtKeyword.Columns.Add(new DataColumn(ExportObjectColumns.AdGroupPause, typeof(object)));
                dtKeyword.Columns.Add(new DataColumn(ExportObjectColumns.KeywordName, typeof(object)));
                dtKeyword.Columns.Add(new DataColumn(ExportObjectColumns.KeywordStatus, typeof(object)));
                dtKeyword.Columns.Add(new DataColumn(ExportObjectColumns.KeywordPause, typeof(object)));
                dtKeyword.Columns.Add(new DataColumn(ExportObjectColumns.KeywordQuality, typeof(object)));
                dtKeyword.Columns.Add(new DataColumn(ExportObjectColumns.KeywordMatchType, typeof(object)));
                dtKeyword.Columns.Add(new DataColumn(ExportObjectColumns.KeywordBid, typeof(object)));
                dtKeyword.Columns.Add(new DataColumn(ExportObjectColumns.KeywordDestinationURL, typeof(object)));
                dtKeyword.Columns.Add(new DataColumn(ExportObjectColumns.KeywordMobileLinkUrl, typeof(object)));

                int counter = 0;
                // The connection, command and reader are each disposed by their using blocks once
                // the loop ends or throws.
                using (DbConnectionWrapper<SQLiteConnection> dbConnection = SQLiteConnectionManager.GetConnection(connStr))
                {
                    using (IDbCommandProxy com = dbConnection.CreateCommand())
                    {
                        com.CommandText = sqlStr;
                        using (IDataReader dataReader = com.ExecuteReader())
                        {
                            while (dataReader.Read())
                            {
                                DataRow dr = dtKeyword.NewRow();
                                // Ordinals follow the SELECT order built above: 0-4 campaign, 5-7
                                // ad group, 8-15 keyword.
                                dr[ExportObjectColumns.CampaignName] = dataReader[0];
                                dr[ExportObjectColumns.CampaignStatus] = dataReader[1];
                                dr[ExportObjectColumns.CampaignPause] = dataReader[2];
                                dr[ExportObjectColumns.CampaignBudget] = dataReader[3];
                                dr[ExportObjectColumns.CampaignShowProb] = dataReader[4];
                                dr[ExportObjectColumns.AdGroupName] = dataReader[5];
                                dr[ExportObjectColumns.AdGroupMaxPrice] = dataReader[6];
                                dr[ExportObjectColumns.AdGroupPause] = dataReader[7];
                                dr[ExportObjectColumns.KeywordName] = dataReader[8];
                                dr[ExportObjectColumns.KeywordStatus] = dataReader[9];
                                dr[ExportObjectColumns.KeywordPause] = dataReader[10];
                                dr[ExportObjectColumns.KeywordQuality] = dataReader[11];
                                dr[ExportObjectColumns.KeywordMatchType] = dataReader[12];
                                dr[ExportObjectColumns.KeywordBid] = dataReader[13];
                                dr[ExportObjectColumns.KeywordDestinationURL] = dataReader[14];
                                dr[ExportObjectColumns.KeywordMobileLinkUrl] = dataReader[15];
                                dtKeyword.Rows.Add(dr);

                                counter++;

                                // Progress is pushed once per 100 rows. For example, with 1,250
                                // rows the reporter sees 8, 16, and so on up to 96, then 100 after
                                // the loop.
                                if (counter % 100 == 0 && reporter != null)
                                {
                                    reporter.Progress = RefreshProgress(counter, totalCount);
                                }

                            }
                            // Set after the loop so the reporter ends at 100 even when the row
                            // count is not a multiple of 100.
                            if (reporter != null)
                            {
                                reporter.Progress = 100;
                            }
                        }
                    }
                }
            }
            return dtKeyword;
        }

        /// <summary>
        /// Same as ExportKeywords but for ads: one row per ad with its campaign and ad group
        /// settings, and a column-less empty table when nothing matches.
        /// </summary>
        /// <summary>
        /// Phoenix accounts have no sublink ads.
        /// </summary>
        public DataTable ExportSublinkAds(long accountId, IEnumerable<long> ids, SEMObjectType objTypeFilter, IProgressReporter reporter)
        {
            throw new NotSupportedException();
        }

        public DataTable ExportAds(long accountId, IEnumerable<long> ids, SEMObjectType objTypeFilter, IProgressReporter reporter)
        {
            StringBuilder sb = new StringBuilder("SELECT ");
            sb.Append(this.campaignObjColumns);
            sb.Append(",").Append(this.adGroupObjColumns);
            sb.Append(",").Append(this.adObjColumns);
            // Ads join to ad groups through a.ParentId just as keywords do through k.ParentId, so
            // the campaign and ad group ordinals match ExportKeywords.
            sb.Append(" FROM tblPhoenixAd a ");
            sb.Append(" INNER JOIN tblPhoenixAdGroup g ON a.ParentId = g.id ");
            sb.Append(" INNER JOIN tblPhoenixCampaign c ON g.ParentId = c.id ");

            string objFilterStr = GetExportDataObjFilter(accountId, ids, objTypeFilter);
            string connStr = ConnectionStringsCache.Get_Phoenix(accountId);
            string sqlStr = sb.ToString() + objFilterStr;

            int totalCount = GetExportDataCount(accountId, ids, objTypeFilter, ExportLevel.Ad);

            DataTable dtAd = new DataTable();
            // As in ExportKeywords, a zero count returns a table with no columns and leaves the
            // reporter untouched.
            if (totalCount > 0)
            {
                dtAd.Columns.Add(new DataColumn(ExportObjectColumns.CampaignName, typeof(object)));
                dtAd.Columns.Add(new DataColumn(ExportObjectColumns.CampaignStatus, typeof(object)));
                dtAd.Columns.Add(new DataColumn(ExportObjectColumns.CampaignPause, typeof(object)));
                dtAd.Columns.Add(new DataColumn(ExportObjectColumns.CampaignBudget, typeof(object)));
                dtAd.Columns.Add(new DataColumn(ExportObjectColumns.CampaignShowProb, typeof(object)));
                dtAd.Columns.Add(new DataColumn(ExportObjectColumns.AdGroupName, typeof(object)));
                dtAd.Columns.Add(new DataColumn(ExportObjectColumns.AdGroupMaxPrice, typeof(object)));
                dtAd.Columns.Add(new DataColumn(ExportObjectColumns.AdGroupPause, typeof(object)));
                dtAd.Columns.Add(new DataColumn(ExportObjectColumns.AdTitle, typeof(object)));
                dtAd.Columns.Add(new DataColumn(ExportObjectColumns.AdDescription1, typeof(object)));
                dtAd.Columns.Add(new DataColumn(ExportObjectColumns.AdDescription2, typeof(object)));
                dtAd.Columns.Add(new DataColumn(ExportObjectColumns.AdPause, typeof(object)));
                dtAd.Columns.Add(new DataColumn(ExportObjectColumns.AdShowURL, typeof(object)));
                dtAd.Columns.Add(new DataColumn(ExportObjectColumns.AdLinkURL, typeof(object)));
                dtAd.Columns.Add(new DataColumn(ExportObjectColumns.AdMobileLinkUrl, typeof(object)));
                dtAd.Columns.Add(new DataColumn(ExportObjectColumns.AdMobileShowUrl, typeof(object)));

                int counter = 0;
                using (DbConnectionWrapper<SQLiteConnection> dbConnection = SQLiteConnectionManager.GetConnection(connStr))
                {
                    using (IDbCommandProxy com = dbConnection.CreateCommand())
                    {
                        com.CommandText = sqlStr;
                        using (IDataReader dataReader = com.ExecuteReader())
                        {
                            while (dataReader.Read())
                            {
                                DataRow dr = dtAd.NewRow();
                                // Ordinals follow the SELECT order: 0-4 campaign, 5-7 ad group,
                                // 8-15 ad fields from adObjColumns.
                                dr[ExportObjectColumns.CampaignName] = dataReader[0];
                                dr[ExportObjectColumns.CampaignStatus] = dataReader[1];
                                dr[ExportObjectColumns.CampaignPause] = dataReader[2];
                                dr[ExportObjectColumns.CampaignBudget] = dataReader[3];
                                dr[ExportObjectColumns.CampaignShowProb] = dataReader[4];
                                dr[ExportObjectColumns.AdGroupName] = dataReader[5];
                                dr[ExportObjectColumns.AdGroupMaxPrice] = dataReader[6];
                                dr[ExportObjectColumns.AdGroupPause] = dataReader[7];
                                dr[ExportObjectColumns.AdTitle] = dataReader[8];
                                dr[ExportObjectColumns.AdDescription1] = dataReader[9];
                                dr[ExportObjectColumns.AdDescription2] = dataReader[10];
                                dr[ExportObjectColumns.AdPause] = dataReader[11];
                                dr[ExportObjectColumns.AdShowURL] = dataReader[12];
                                dr[ExportObjectColumns.AdLinkURL] = dataReader[13];
                                dr[ExportObjectColumns.AdMobileLinkUrl] = dataReader[14];
                                dr[ExportObjectColumns.AdMobileShowUrl] = dataReader[15];
                                dtAd.Rows.Add(dr);

                                counter++;

                                if (counter % 100 == 0 && reporter != null)
                                {
                                    reporter.Progress = RefreshProgress(counter, totalCount);
                                }
                            }
                            if (reporter != null)
                            {
                                reporter.Progress = 100;
                            }
                        }
                    }
                }
            }
            return dtAd;
        }

        /// <summary>
        /// Returns one row per keyword holding its id, the requested date range, its campaign, ad
        /// group and keyword names, and cost, CPC, clicks, impressions and CTR summed over the
        /// range. Object rows are loaded first, then filled from a grouped performance query in a
        /// single forward merge.
        /// </summary>
        public DataTable ExportPerfKeywords(long accountId, IEnumerable<long> ids, SEMObjectType objTypeFilter, IProgressReporter reporter, 
                                                 DateTime startDate, DateTime endDate)
        {
            // Used only as the progress denominator here. Unlike the settings exports, both
            // queries run even when it is zero.
            int totalCount = GetExportDataCount(accountId, ids, objTypeFilter, ExportLevel.Keyword);
            //Load total performances
            StringBuilder perfSb = new StringBuilder("SELECT id");
            perfSb.Append(",").Append("SUM(TotalCost) AS TotalCost");
            // The *1.0 forces real division in SQLite. For example, a cost of 5 over 2 clicks
            // gives 2.5 rather than the integer 2, and zero clicks gives 0.00 instead of a
            // division by zero.
            perfSb.Append(",").Append("CASE WHEN SUM(Clicks) = 0 THEN 0.00 ELSE SUM(TotalCost)*1.0/SUM(Clicks) END AS CPC");
            perfSb.Append(",").Append("SUM(Clicks) AS Clicks");
            perfSb.Append(",").Append("SUM(Impressions) AS Impressions");
            // Same guard for CTR: 3 clicks over 40 impressions gives 0.075, and zero impressions
            // gives 0.00.
            perfSb.Append(",").Append("CASE WHEN SUM(Impressions)  = 0 THEN 0.00 ELSE SUM(Clicks)*1.0/SUM(Impressions) END AS CTR");
            perfSb.Append(" FROM tblPerfPhoenixKeyword_daily");

            string perfObjFilterStr = GetExportDataPerfFilter(accountId, ids, objTypeFilter);
            // Ascending id order is required by the merge loop below, which only ever moves
            // forward through this reader.
            string perfObjFilter2 = " GROUP BY id ORDER BY id";
            // The perf filter holds the @StartDate and @EndDate placeholders that are bound on the
            // command below.
            string perfSqlStr = perfSb.ToString() + perfObjFilterStr + perfObjFilter2;


            StringBuilder sb = new StringBuilder("SELECT k.id AS ID");
            // The dates are written into the SELECT as quoted text produced by DateTime.ToString.
            // Every row therefore carries the requested range as two string columns at positions 1
            // and 2.
            sb.Append(",'" + startDate + "'").Append(" AS startDate").Append(",'" + endDate + "'").Append("AS endDate");
            sb.Append(",").Append(this.commonObjColumns);
            sb.Append(",").Append(this.keywordPerfObjColumns);
            sb.Append(" FROM tblPhoenixKeyword k ");
            sb.Append(" INNER JOIN tblPhoenixAdGroup g ON k.ParentId = g.id ");
            sb.Append(" INNER JOIN tblPhoenixCampaign c ON g.ParentId = c.id ");

            string objFilterStr = GetExportDataObjFilter(accountId, ids, objTypeFilter);
            string connStr = ConnectionStringsCache.Get_Phoenix(accountId);
            // "order by ID" puts the object rows in the same ascending id order as the performance
            // query, which the merge depends on.
            string sqlStr = sb.ToString() + objFilterStr+ " order by ID";


            // ID is column 0 of this table, and the merge unboxes it as Int64.
            DataTable dtKeyword = SQLiteHelper.ExecuteTable(connStr, sqlStr, productLogFailed: false, parameters: null);

            // Metric columns are appended after the loaded columns and filled in row by row below.
            dtKeyword.Columns.Add(new DataColumn(ExportObjectColumns.TotalCost, typeof(object)));
            dtKeyword.Columns.Add(new DataColumn(ExportObjectColumns.CPC, typeof(object)));
            dtKeyword.Columns.Add(new DataColumn(ExportObjectColumns.Clicks, typeof(object)));
            dtKeyword.Columns.Add(new DataColumn(ExportObjectColumns.Impressions, typeof(object)));
            dtKeyword.Columns.Add(new DataColumn(ExportObjectColumns.CTR, typeof(object)));

            using (DbConnectionWrapper<SQLiteConnection> dbConnection = SQLiteConnectionManager.GetConnection(connStr))
            {
                using (IDbCommandProxy comTotal = dbConnection.CreateCommand())
                {
                    comTotal.CommandText = perfSqlStr;
                    comTotal.Parameters.Add(SQLiteHelper.MakeParam("@StartDate"));
                    comTotal.Parameters.Add(SQLiteHelper.MakeParam("@EndDate"));
                    comTotal.Parameters["@StartDate"].Value = startDate;
                    // One day is added because the filter uses a strict less-than. For example, a
                    // range of 1 to 3 March binds 4 March, so the whole of 3 March is included.
                    comTotal.Parameters["@EndDate"].Value = endDate.AddDays(1);
                    using (IDataReader readerTotal = comTotal.ExecuteReader())
                    {
                        long itemIdExport;
                        // Starts below any real id, so the first row always triggers a read.
                        long itemId = Int64.MinValue;
                        int counter = 0;
                        foreach (DataRow dr in dtKeyword.Rows)
                        {
                            itemIdExport = (Int64)dr[0];
                            //If read item id is less than synced item id, continue read util item id greater than or equals to synce item id
                            if (itemId < itemIdExport)
                            {
                                // Advances the reader until its id reaches or passes this row's
                                // id. For example, with object ids 3, 5, 8 and performance ids 2,
                                // 5, 9: row 3 reads 2 then 5 and stops; row 5 reads nothing and
                                // matches; row 8 reads 9 and stops. Once Read returns false,
                                // itemId stays put and every remaining row takes the zero branch.
                                while (itemId < itemIdExport && readerTotal.Read())
                                {
                                    itemId = readerTotal.GetInt64(0);
                                }
                            }

                            //Match item id and read perform data, otherwise insert zero perform data only
                            if (itemId == itemIdExport)
                            {
                                dr[ExportObjectColumns.TotalCost] = readerTotal[1];
                                dr[ExportObjectColumns.CPC] = readerTotal[2];
                                dr[ExportObjectColumns.Clicks] = readerTotal[3];
                                dr[ExportObjectColumns.Impressions] = readerTotal[4];
                                dr[ExportObjectColumns.CTR] = readerTotal[5];
                            }
                            else
                            {
                                // Objects with no performance rows in the range, like ids 3 and 8
                                // in the example above, get zeros rather than DBNull.
                                dr[ExportObjectColumns.TotalCost] = 0;
                                dr[ExportObjectColumns.CPC] = 0;
                                dr[ExportObjectColumns.Clicks] = 0;
                                dr[ExportObjectColumns.Impressions] = 0;
                                dr[ExportObjectColumns.CTR] = 0;
                            }

                            counter++;

                            if (counter%100 == 0 && reporter != null)
                            {
                                reporter.Progress = RefreshProgress(counter, totalCount);
                            }
                        }
                    }
                }
            }
            // Set whether or not any rows were processed, so an empty export still ends at 100.
            if (reporter != null)
            {
                reporter.Progress = 100;
            }
            return dtKeyword;
        }

        /// <summary>
        /// Ad counterpart of ExportPerfKeywords. It sums tblPerfPhoenixAd_daily, loads ad ids with
        /// their campaign, ad group and ad title, and merges the two by ascending id in the same
        /// way.
        /// </summary>
        public DataTable ExportPerfAds(long accountId, IEnumerable<long> ids, SEMObjectType objTypeFilter, IProgressReporter reporter,
                                           DateTime startDate, DateTime endDate)
        {
            int totalCount = GetExportDataCount(accountId, ids, objTypeFilter, ExportLevel.Ad);
            //Load total performances
            StringBuilder perfSb = new StringBuilder("SELECT id");
            perfSb.Append(",").Append("SUM(TotalCost) AS TotalCost");
            perfSb.Append(",").Append("CASE WHEN SUM(Clicks) = 0 THEN 0.00 ELSE SUM(TotalCost)*1.0/SUM(Clicks) END AS CPC");
            perfSb.Append(",").Append("SUM(Clicks) AS Clicks");
            perfSb.Append(",").Append("SUM(Impressions) AS Impressions");
            perfSb.Append(",").Append("CASE WHEN SUM(Impressions)  = 0 THEN 0.00 ELSE SUM(Clicks)*1.0/SUM(Impressions) END AS CTR");
            perfSb.Append(" FROM tblPerfPhoenixAd_daily");

            string perfObjFilterStr = GetExportDataPerfFilter(accountId, ids, objTypeFilter);
            string perfObjFilter2 = " GROUP BY id ORDER BY id";
            string perfSqlStr = perfSb.ToString() + perfObjFilterStr + perfObjFilter2;

         
            // ID must stay the first column, because the merge below unboxes dr[0] as Int64.
            StringBuilder sb = new StringBuilder("SELECT a.id AS ID");
            sb.Append(",'" + startDate + "'").Append(" AS startDate").Append(",'" + endDate + "'").Append("AS endDate");
            sb.Append(",").Append(this.commonObjColumns);
            sb.Append(",").Append(this.adPerfObjColumns);
            sb.Append(" FROM tblPhoenixAd a ");
            sb.Append(" INNER JOIN tblPhoenixAdGroup g ON a.ParentId = g.id ");
            sb.Append(" INNER JOIN tblPhoenixCampaign c ON g.ParentId = c.id ");

            string objFilterStr = GetExportDataObjFilter(accountId, ids, objTypeFilter);
            string connStr = ConnectionStringsCache.Get_Phoenix(accountId);
            // Sorted by ID to match the "ORDER BY id" of the performance query; without it the
            // forward-only merge would skip matches.
            string sqlStr = sb.ToString() + objFilterStr + " order by ID";            

            DataTable dtAd = SQLiteHelper.ExecuteTable(connStr, sqlStr, productLogFailed: false, parameters: null);

            dtAd.Columns.Add(new DataColumn(ExportObjectColumns.TotalCost, typeof(object)));
            dtAd.Columns.Add(new DataColumn(ExportObjectColumns.CPC, typeof(object)));
            dtAd.Columns.Add(new DataColumn(ExportObjectColumns.Clicks, typeof(object)));
            dtAd.Columns.Add(new DataColumn(ExportObjectColumns.Impressions, typeof(object)));
            dtAd.Columns.Add(new DataColumn(ExportObjectColumns.CTR, typeof(object)));

            using (DbConnectionWrapper<SQLiteConnection> dbConnection = SQLiteConnectionManager.GetConnection(connStr))
            {
                using (IDbCommandProxy comTotal = dbConnection.CreateCommand())
                {
                    comTotal.CommandText = perfSqlStr;
                    comTotal.Parameters.Add(SQLiteHelper.MakeParam("@StartDate"));
                    comTotal.Parameters.Add(SQLiteHelper.MakeParam("@EndDate"));
                    comTotal.Parameters["@StartDate"].Value = startDate;
                    // End date plus one day with a strict less-than makes the end date inclusive.
                    comTotal.Parameters["@EndDate"].Value = endDate.AddDays(1);
                    using (IDataReader readerTotal = comTotal.ExecuteReader())
                    {
                        long itemIdExport;
                        long itemId = Int64.MinValue;
                        int counter = 0;
                        foreach (DataRow dr in dtAd.Rows)
                        {
                            itemIdExport = (Int64)dr[0];
                            //If read item id is less than synced item id, continue read util item id greater than or equals to synce item id
                            if (itemId < itemIdExport)
                            {
                                // Same forward merge as in ExportPerfKeywords: the reader only
                                // advances while its id is below the current ad id.
                                while (itemId < itemIdExport && readerTotal.Read())
                                {
                                    itemId = readerTotal.GetInt64(0);
                                }
                            }

                            //Match item id and read perform data, otherwise insert zero perform data only
                            if (itemId == itemIdExport)
                            {
                                dr[ExportObjectColumns.TotalCost] = readerTotal[1];
                                dr[ExportObjectColumns.CPC] = readerTotal[2];
                                dr[ExportObjectColumns.Clicks] = readerTotal[3];
                                dr[ExportObjectColumns.Impressions] = readerTotal[4];
                                dr[ExportObjectColumns.CTR] = readerTotal[5];
                            }
                            else
                            {
                                // No performance rows for this ad in the range, or the reader is
                                // exhausted, so the metrics are written as zeros.
                                dr[ExportObjectColumns.TotalCost] = 0;
                                dr[ExportObjectColumns.CPC] = 0;
                                dr[ExportObjectColumns.Clicks] = 0;
                                dr[ExportObjectColumns.Impressions] = 0;
                                dr[ExportObjectColumns.CTR] = 0;
                            }

                            counter++;

                            if (counter%100 == 0 && reporter != null)
                            {
                                reporter.Progress = RefreshProgress(counter, totalCount);
                            }
                        }
                    }
                }
            }
            if (reporter != null)
            {
                reporter.Progress = 100;
            }
            return dtAd;
        }




        /// <summary>
        /// Counts rows with the same joins and the same object filter as the export it serves, so
        /// the total matches the rows that export will read. Only the child table differs by level;
        /// the campaign join is common to both.
        /// </summary>
        private int GetExportDataCount(long accountId, IEnumerable<long> ids, SEMObjectType objTypeFilter, ExportLevel exportLevel)
        {
            StringBuilder sb = new StringBuilder("SELECT COUNT(1)");

            if (exportLevel == ExportLevel.Keyword)
            {
                sb.Append(" FROM tblPhoenixKeyword k ");
                sb.Append(" INNER JOIN tblPhoenixAdGroup g ON k.ParentId = g.id ");
            }
            else
            {
                sb.Append(" FROM tblPhoenixAd a ");
                sb.Append(" INNER JOIN tblPhoenixAdGroup g ON a.ParentId = g.id ");
            }
            sb.Append(" INNER JOIN tblPhoenixCampaign c ON g.ParentId = c.id ");

            string connStr = ConnectionStringsCache.Get_Phoenix(accountId);
            string objFilterStr = this.GetExportDataObjFilter(accountId, ids, objTypeFilter);
            string sqlStr = sb.ToString() + objFilterStr;

            // The scalar goes through ToString and int.Parse, so the result is an int whatever
            // boxed numeric type the helper returns.
            return int.Parse(SQLiteHelper.ExecuteScalar(connStr, sqlStr, false, null).ToString());
        }

        /// <summary>
        /// Builds the WHERE clause shared by the settings queries, the count query and the object
        /// part of the performance exports. The ids are joined by CuteHelper.Concat into the SQL
        /// text itself.
        /// </summary>
        private string GetExportDataObjFilter(long accountId, IEnumerable<long> ids, SEMObjectType objTypeFilter)
        {
            string objFilter = string.Empty;
            // Null or empty ids leave the filter empty, so the caller's query covers every row in
            // the account database.
            if (ids != null && ids.Any())
            {
                string idsStr = CuteHelper.Concat(ids);

                // The alias chosen must exist in the query the filter is appended to. c and g
                // appear in every query built here; a appears only in ad queries and k only in
                // keyword queries.
                if (objTypeFilter == SEMObjectType.Campaign)
                {
                    objFilter += string.Format(" WHERE c.Id IN ({0})", idsStr);
                }
                else if (objTypeFilter == SEMObjectType.AdGroup)
                {
                    objFilter += string.Format(" WHERE g.Id IN ({0})", idsStr);
                }
                else if (objTypeFilter == SEMObjectType.Ad)
                {
                    objFilter += string.Format(" WHERE a.Id IN ({0})", idsStr);
                }
                else if (objTypeFilter == SEMObjectType.Keyword)
                {
                    objFilter += string.Format(" WHERE k.Id IN ({0})", idsStr);
                }
                else
                {
                    // For any other object type the ids themselves are ignored, and rows are
                    // limited to campaigns whose parentId equals accountId.
                    objFilter += string.Format(" WHERE c.parentId = ({0})", accountId);
                }
            }
            return objFilter;
        }

        /// <summary>
        /// Builds the WHERE clause for the daily performance tables. It always starts with the date
        /// range, with an optional id restriction ANDed on.
        /// </summary>
        private string GetExportDataPerfFilter(long accountId, IEnumerable<long> ids, SEMObjectType objTypeFilter)
        {
            // [DATE] is compared against strftime('%s', ...), the bound dates converted to Unix
            // seconds. The range is half-open: from the start date inclusive up to, but not
            // including, the end parameter.
            string perfObjFilter = " WHERE [DATE] >= strftime('%s',@StartDate) AND [DATE] < strftime('%s',@EndDate)";

            // Without ids, only the date range applies, so totals are computed for every object in
            // the table.
            if (ids == null || !ids.Any())
            {
                return perfObjFilter;
            }

            string idsStr = CuteHelper.Concat(ids);

            if (objTypeFilter == SEMObjectType.Campaign)
            {
                // Campaign and ad group ids match columns stored on each daily performance row, so
                // no join is needed here.
                perfObjFilter += string.Format(" AND CampaignId IN ({0})", idsStr);
            }
            else if (objTypeFilter == SEMObjectType.AdGroup)
            {
                perfObjFilter += string.Format(" AND AdGroupId IN ({0})", idsStr);
            }
            else if (objTypeFilter == SEMObjectType.Ad || objTypeFilter == SEMObjectType.Keyword)
            {
                // Ad and keyword ids both match the Id column of whichever daily table the caller
                // queries. Other object types add no id restriction at all.
                perfObjFilter += string.Format(" AND Id IN ({0})", idsStr);
            }
            return perfObjFilter;
        }

        /// <summary>
        /// Integer percentage truncated toward zero. For example, 150 of 1,000 gives 15, and 999 of
        /// 1,000 gives 99.
        /// </summary>
        private int RefreshProgress(int counter, int total)
        {
            return (int)(((double)counter / total) * 100);
        }
    }
}
