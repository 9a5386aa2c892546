/*
 * Writes keyword bid, status and quality data back to each account's own SQLite database, and
 * reads keyword performance figures from it. Every method finds the database through
 * ConnectionStringsCache.Get_Phoenix using an account id. UpdateSEMKeyword groups its input by
 * account and runs one transaction per account. UpdateSEMObjectSingleProperty builds a one-column
 * UPDATE for the table tied to an object detail type. The two GetPhoenixKeywordsPerformance
 * overloads return a dictionary keyed by keyword id. One reads daily rows filtered by date; the
 * other reads a single performance table without any date filter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SQLite;
using VeldaBex.Concert.AutoPosition.Model;
using VeldaBex.Concert.Data;
using VeldaBex.Concert.Phoenix.PhoenixManagementObjects;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.SQLiteManager;
using VeldaBex.Concert.Static;
using veldaBex.Search.RankHelper.Data;
using VeldaBex.Hosting;

namespace VeldaBex.Concert.AutoPosition.Database
{
    public sealed partial class AutoPositionDal
    {
        /// <summary>
        /// 批量更新关键词
        /// </summary>
        /// <param name="autoPositionKeywords"></param>
        public void UpdateSEMKeyword(IEnumerable<AutoPositionKeyword> autoPositionKeywords)
        {
            // Grouping by AccountId lets each account's keywords be written through that account's
            // own connection string and transaction.
            var groupAutoPositionKeywords = autoPositionKeywords.GroupBy(x => x.AccountId).Select(newGroup => newGroup);
            var strSql = string.Empty;
            // The ? placeholders are positional, so the parameters below must be added in exactly
            // this order, ending with the id for the WHERE clause.
            strSql = "update tblPhoenixKeyword set Price=?,Status=?,Pause=?,MatchType=?,QualityScore=?,IsExact=?,MQualityScore=?,PcQScore=?,MQScore=? where id=?;";

            foreach (var keywordItem in groupAutoPositionKeywords)
            {
                var connectionString = ConnectionStringsCache.Get_Phoenix(keywordItem.Key);
                using (var connDb = SQLiteConnectionManager.GetConnection(connectionString))
                using (var cmd = connDb.CreateCommand(DbOperationMode.AutoReleaseReaderWhenConnectionNotClose))
                using (var tran = connDb.BeginTransaction())
                {
                    // Binding the command to the transaction puts every row update for this
                    // account into one commit.
                    cmd.Transaction = tran;
                    cmd.CommandText = strSql;
                    var pUploadBidId = SQLiteHelper.MakeParam();
                    var pStatusId = SQLiteHelper.MakeParam();
                    var pPause = SQLiteHelper.MakeParam();
                    var pMatchType = SQLiteHelper.MakeParam();
                    var pQualityScore = SQLiteHelper.MakeParam();
                    var pIsExact = SQLiteHelper.MakeParam();
                    var pMQualityScore = SQLiteHelper.MakeParam();
                    var pPcQScore = SQLiteHelper.MakeParam();
                    var pMQScore = SQLiteHelper.MakeParam();
                    var pWhereKeywordId = SQLiteHelper.MakeParam();
                    // This Add order matches the placeholder order in strSql: Price, Status,
                    // Pause, MatchType, QualityScore, IsExact, MQualityScore, PcQScore, MQScore,
                    // id.
                    cmd.Parameters.Add(pUploadBidId);
                    cmd.Parameters.Add(pStatusId);
                    cmd.Parameters.Add(pPause);
                    cmd.Parameters.Add(pMatchType);
                    cmd.Parameters.Add(pQualityScore);
                    cmd.Parameters.Add(pIsExact);
                    cmd.Parameters.Add(pMQualityScore);
                    cmd.Parameters.Add(pPcQScore);
                    cmd.Parameters.Add(pMQScore);
                    cmd.Parameters.Add(pWhereKeywordId);
                    // The same command and parameter objects are reused for every keyword; only
                    // their values change before each execution.
                    foreach (var innItem in keywordItem)
                    {
                        // UploadBid is stored in the Price column. Further down, IsExactMatch goes
                        // to IsExact and PQScore goes to PcQScore, so model and column names do
                        // not match one-to-one.
                        pUploadBidId.Value = innItem.UploadBid;
                        pStatusId.Value = innItem.KeywordStatus;
                        pPause.Value = innItem.Pause;
                        pMatchType.Value = innItem.MatchType;
                        pQualityScore.Value = innItem.QualityScore;
                        pIsExact.Value = innItem.IsExactMatch;
                        pMQualityScore.Value = innItem.MQualityScore;
                        pPcQScore.Value = innItem.PQScore;
                        pMQScore.Value = innItem.MQScore;
                        pWhereKeywordId.Value = innItem.KeywordId;

                        // Each keyword is a separate UPDATE; an id with no matching row changes
                        // nothing and raises no error.
                        cmd.ExecuteNonQuery();
                    }

                    // If any update throws before this point, the transaction is disposed without
                    // a commit and that account's changes are rolled back. Accounts already
                    // committed in earlier loop passes keep their changes.
                    tran.Commit();
                }
                
            }
        }



        /// <summary>
        /// 通用方法，更新SEMObject单个属性
        /// </summary>
        public void UpdateSEMObjectSingleProperty(long accountId,SEMObjectDetailType objectDetailType, IEnumerable<long> objectIds, string propertyName, object propertyValue)
        {
            // A null or empty id list returns quietly without touching the database, unlike the
            // performance readers, which throw.
            if ((objectIds == null) || (!objectIds.Any()))
            {
                return;
            }

            if (string.IsNullOrEmpty(propertyName))
            {
                return;
            }

            // propertyName is spliced directly into the SQL text, so only letters, digits and
            // underscores are accepted; any other name is ignored silently.
            if (!propertyName.All(c => char.IsLetterOrDigit(c) || c == '_'))
            {
                return;
            }

            // PhoenixDBHelper picks the table name from the detail type; the column named by
            // propertyName must exist in that table.
            var table = PhoenixDBHelper.GetTableByDetailType(objectDetailType);

            var sbSql = new StringBuilder("UPDATE ");
            // For example, propertyName "Pause" gives "UPDATE <table> SET Pause=? WHERE Id IN
            // (<ids from CuteHelper.Concat>)".
            sbSql.Append(table)
                .Append(" SET ").Append(propertyName).Append("=?")
                .Append(" WHERE Id IN (").Append(CuteHelper.Concat(objectIds)).Append(")");
            var sql = sbSql.ToString();
            var accoutDbString = ConnectionStringsCache.Get_Phoenix(accountId);
            // propertyValue binds to the single ? placeholder, so every listed id receives the
            // same value.
            SQLiteHelper.ExecuteNonQuery(accoutDbString, sql,propertyValue);
        }

       
        /// <summary>
        /// 通用方法，根据查询参数，查询关键词或创意的性能数据
        /// <param name="startDate">查询开始日期，可以为空</param>
        /// <param name="endDate">查询结束日期，可以为空</param>
        /// </summary>
        public IDictionary<long, SEMObjectPerformance> GetPhoenixKeywordsPerformance(long accountId,IEnumerable<long> keywordIds, DateTime startDate, DateTime endDate)
        {
            // An empty list is also reported as ArgumentNullException, not just null.
            if (keywordIds == null || !keywordIds.Any())
            {
                throw new ArgumentNullException("keywordIds");
            }

            var perfDic = new Dictionary<long, SEMObjectPerformance>(keywordIds.Count());

            var connString = ConnectionStringsCache.Get_Phoenix(accountId);
            // When the account has no connection string, callers get null instead of an empty
            // dictionary.
            if (string.IsNullOrEmpty(connString))
            {
                return null;
            }

            var dateFilterText = CuteHelper.GetDateFilterText(startDate, endDate);
            // {0} receives the id list, {1} the date filter text and {2} the performance column
            // list; "group by id" collapses the daily rows to one row per keyword.
            const string sqlFormat = @"select Id,{2} from tblPerfPhoenixKeyword_daily where Id in ({0}) and {1} group by id;";
            using (var conn = SQLiteConnectionManager.GetConnection(connString))
            using (var cmd = conn.CreateCommand(DbOperationMode.Default))
            {
                cmd.CommandText = string.Format(sqlFormat, CuteHelper.Concat(keywordIds), dateFilterText, PhoenixDBHelper.GetPerfColumns());

                using (var reader = cmd.ExecuteReader())
                {
                    // GetOrdinal looks up these column names in the result set, so the columns
                    // from GetPerfColumns must carry exactly these names.
                    var impressionsOrdinal = reader.GetOrdinal("Impressions");
                    var clicksOrdinal = reader.GetOrdinal("Clicks");
                    var costOrdinal = reader.GetOrdinal("TotalCost");
                    var conversionsOrdinal = reader.GetOrdinal("Conversions");
                    var averagePositionOrdinal = reader.GetOrdinal("AveragePosition");
                    while (reader.Read())
                    {
                        // Rows whose id is NULL are skipped, because GetInt64 cannot read a NULL.
                        if (!reader.IsDBNull(0))
                        {
                            var newID = reader.GetInt64(0);

                            SEMObjectPerformance item = null;
                            // If an id appears more than once, only its first row is kept.
                            if (!perfDic.TryGetValue(newID, out item))
                            {
                                item = new SEMObjectPerformance(null)
                                {
                                    Impressions = reader.GetInt64(impressionsOrdinal),
                                    Clicks = reader.GetInt64(clicksOrdinal),
                                    TotalCost = Convert.ToDecimal(reader[costOrdinal]),
                                    Conversions = Convert.ToInt32(reader[conversionsOrdinal]),
                                    AveragePosition = Convert.ToDecimal(reader[averagePositionOrdinal]),
                                };

                                perfDic.Add(newID, item);
                            }
                        }
                    } //while结束  
                }//using reader结束               
            }

            // Keywords with no performance rows in the date range are absent from the dictionary,
            // not present with zero values.
            return perfDic;
        }
        /// <summary>
        /// 通用方法，根据查询参数，查询关键词或创意的性能数据
        /// </summary>
        public IDictionary<long, SEMObjectPerformance> GetPhoenixKeywordsPerformance(long accountId, IEnumerable<long> keywordIds)
        {
            if (keywordIds == null || !keywordIds.Any())
            {
                throw new ArgumentNullException("keywordIds");
            }

            var perfDic = new Dictionary<long, SEMObjectPerformance>(keywordIds.Count());

            var connString = ConnectionStringsCache.Get_Phoenix(accountId);
            if (string.IsNullOrEmpty(connString))
            {
                return null;
            }

            // Unlike the dated overload, this query reads tblKeywordPerf with no date filter and
            // no grouping. If an id has several rows, the TryGetValue check below keeps the first
            // one.
            const string sqlFormat = @"select KeywordId,{1} from tblKeywordPerf where KeywordId in ({0}) ;";
            using (var conn = SQLiteConnectionManager.GetConnection(connString))
            using (var cmd = conn.CreateCommand(DbOperationMode.Default))
            {
                // The column list comes from GetPerfColumnsAjax, which must also supply the five
                // names looked up by GetOrdinal below.
                cmd.CommandText = string.Format(sqlFormat, CuteHelper.Concat(keywordIds), PhoenixDBHelper.GetPerfColumnsAjax());

                using (var reader = cmd.ExecuteReader())
                {
                    var impressionsOrdinal = reader.GetOrdinal("Impressions");
                    var clicksOrdinal = reader.GetOrdinal("Clicks");
                    var costOrdinal = reader.GetOrdinal("TotalCost");
                    var conversionsOrdinal = reader.GetOrdinal("Conversions");
                    var averagePositionOrdinal = reader.GetOrdinal("AveragePosition");
                    while (reader.Read())
                    {
                        if (!reader.IsDBNull(0))
                        {
                            var newID = reader.GetInt64(0);

                            SEMObjectPerformance item = null;
                            if (!perfDic.TryGetValue(newID, out item))
                            {
                                item = new SEMObjectPerformance(null)
                                {
                                    Impressions = reader.GetInt64(impressionsOrdinal),
                                    Clicks = reader.GetInt64(clicksOrdinal),
                                    TotalCost = decimal.Round(Convert.ToDecimal(reader[costOrdinal]), 2),
                                    Conversions = Convert.ToInt32(reader[conversionsOrdinal]),
                                    AveragePosition = Convert.ToDecimal(reader[averagePositionOrdinal]),
                                };

                                perfDic.Add(newID, item);
                            }
                        }
                    } //while结束  
                }//using reader结束               
            }

            // As in the dated overload, ids without a row are simply missing from the returned
            // dictionary.
            return perfDic;
        }
    }
}
