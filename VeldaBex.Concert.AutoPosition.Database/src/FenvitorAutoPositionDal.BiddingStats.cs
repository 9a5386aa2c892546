/*
 * Computes bidding statistics for an auto-positioning task and reads summed keyword performance
 * from an account database, all through SQLite queries. Both GetBiddingStats overloads look up the
 * task's account in the common task database and load each keyword's effective maximum price from
 * that account database. They then load the task's keyword rows and keep only those that have a
 * known maximum price. From that shared list they derive keyword counts, price totals,
 * position-movement counts and bid-movement counts, and write them as one row into a table whose
 * columns BuildBiddingStatsTable creates in the same order as the row values. The overload taking
 * a task object also lowers the active count for matches against the task's negative keywords,
 * while GetFenvitorKeywordsPerformance stands alone and groups daily performance rows by keyword
 * id.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using VeldaBex.Concert.Data;
using VeldaBex.Concert.AutoPosition.Model;
using VeldaBex.Concert.SEMObjects;
using System.Data.SQLite;
using VeldaBex.Concert.SQLiteManager;
using VeldaBex.Concert.Permission;

namespace VeldaBex.Concert.AutoPosition.Database
{
    public sealed partial class FenvitorAutoPositionDal
    {
        /// <summary>
        /// 获取竞价统计
        /// </summary>
        public DataTable GetBiddingStats(AutoPositionTask task)
        {
            var taskId = task.ID;
            // The columns are built before any lookup, so a task whose database cannot be found
            // still yields a table with a single all-zero row rather than an empty table.
            var result = new DataTable();
            BuildBiddingStatsTable(result);

            var activeKeywordCount = 0;
            var totalManualKeywordCount = 0;
            var pausedKeywordCount = 0;
            var totalBidPrice = 0M;
            var totalMaxPrice = 0M;

            // Holds maxPrice minus originalBid for each kept keyword; after the loops it is split
            // into the raise and lower price totals.
            var bidIncreaseList = new List<decimal>(100);
            var totalRaisePrice = 0M;
            var totalLowerPrice = 0M;
            var totalDiffPrice = 0M;
            // These three count bid movement (maximum price against original bid), while
            // raisedCount, lowerCount and noneCount below count position movement.
            var raisedKeywordCount = 0;
            var lowerKeywordCount = 0;
            var unchangedKeywordCount = 0;
            var raisedCount = 0;
            var lowerCount = 0;
            var noneCount = 0;

            // The account id picks the account database that holds keyword and ad group prices;
            // the task id is used here and again for the task connection string.
            var taskAccountId = Convert.ToInt64(SQLiteHelper.ExecuteScalar(CommonDbHelper.TaskCommonDb, "SELECT AccountId FROM tblTaskMapping WHERE TaskId=?", false, taskId));
            string connectionString;
            // All statistics depend on the task database; when it cannot be resolved every counter
            // stays zero and bidIncreaseList stays empty, so the returned row is all zeros.
            if (CommonDbHelper.TryGetTaskConnectionString(taskId, out connectionString))
            {
                var accountConnStr = ConnectionStringsCache.Get_Phoenix(taskAccountId);
                // Keyword id to effective maximum price, covering every keyword in the account
                // database.
                var maxPriceMap = new Dictionary<long, decimal>(1000);
                // Only the ids that also appear among the task's kept keyword rows, each with its
                // maximum price; this is the source for totalMaxPrice and the bid-movement counts.
                var mappedKeywords=new Dictionary<long,decimal>(1000);
                //加载保存的关键字的最大出价
                using (var conn = SQLiteConnectionManager.GetConnection(accountConnStr))
                {
                    using (var cmd = conn.CreateCommand())
                    {//由子代获取点击价格时，需要了解其出价是否为独立出价，否则使用父代的最大限价
                        // A keyword's own price wins and the ad group's maxprice is the fallback;
                        // for example, a null keyword price under a group with maxprice 2.50
                        // yields 2.50. Keywords without a matching ad group are dropped by the
                        // inner join.
                        cmd.CommandText = "select t1.id,case when t1.price is null then t2.maxprice else t1.price end as price from tblFenvitorKeyword t1 inner join tblFenvitorAdGroup t2 on t1.parentid=t2.id";
                        using (var reader = cmd.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                if (!reader.IsDBNull(0) && !reader.IsDBNull(1))
                                {
                                    // Rows whose id or resolved price is null are skipped, so
                                    // those keywords never get a maximum price and are later
                                    // excluded from every statistic; Add throws on a repeated id,
                                    // so keyword ids must be unique here.
                                    maxPriceMap.Add(reader.GetInt64(0), reader.GetDecimal(1));
                                }
                            }
                        }
                    }
                }
                // Chooses which set of position columns from tblKeyword is read for each row.
                var isCampaign = false;
                //加载关键字
                const string sql = "select keywordid,status,originalbid,positiontype,currentposition,originalposition,mpositiontype,mcurrentposition,moriginalposition from tblKeyword where status!=0;";
                var bidKeywords = new List<BidStatsLite>(100);
                using (var conn = SQLiteConnectionManager.GetConnection(connectionString))
                {
                    using (var cmd = conn.CreateCommand())
                    {
                        cmd.CommandText = "select deviceType from tblTask";
                        var scalarObj=cmd.ExecuteScalar();
                        // The device type comes from the scalar result of tblTask and decides the
                        // column set for the whole task, not per keyword.
                        var deviceType=Convert.ToInt32(scalarObj);
                        isCampaign = deviceType == (int)DeviceType.Campaign;

                        // The same command object is reused with new text; ExecuteScalar has
                        // already consumed its own result, so the reader below can open on it.
                        cmd.CommandText = sql;
                        using (var reader = cmd.ExecuteReader())
                        {
                            // Both branches are identical except that the campaign branch takes
                            // position type and positions from columns 6 to 8 instead of 3 to 5.
                            if(isCampaign)
                            {//推广
                                while (reader.Read())
                                {
                                    if (!reader.IsDBNull(0))
                                    {
                                        var keywordId = reader.GetInt64(0);
                                        decimal maxPrice = 0,
                                            diffPrice = 0;
                                        // A null originalbid is treated as 0, so the keyword's
                                        // whole maximum price then counts as a bid increase.
                                        if (!reader.IsDBNull(2))
                                        {
                                            diffPrice = reader.GetDecimal(2);
                                        }
                                        // Keywords without an entry in maxPriceMap are dropped
                                        // completely and appear in none of the counts or totals.
                                        if (maxPriceMap.TryGetValue(keywordId, out maxPrice))
                                        {
                                            // Status and position type are read without null
                                            // checks, so they must be non-null for every kept row;
                                            // only the two position values may be null.
                                            bidKeywords.Add(new BidStatsLite()
                                            {
                                                KeywordId = reader.GetInt64(0),
                                                Status = reader.GetInt32(1),
                                                OriginalBid = diffPrice,
                                                PositionType=reader.GetInt32(6),
                                                CurrentPosition=reader.IsDBNull(7)?(int?)null:reader.GetInt32(7),
                                                OriginalPosition = reader.IsDBNull(8)?(int?)null:reader.GetInt32(8)
                                            });
                                            // Add throws if the same keywordid appears twice among
                                            // kept rows, so tblKeyword must hold each kept keyword
                                            // once.
                                            mappedKeywords.Add(keywordId,maxPrice);
                                            // For example, a maximum price of 3.00 against an
                                            // original bid of 2.40 adds 0.60 here.
                                            bidIncreaseList.Add(maxPrice - diffPrice);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                while (reader.Read())
                                {
                                    if (!reader.IsDBNull(0))
                                    {
                                        var keywordId = reader.GetInt64(0);
                                        decimal maxPrice = 0,
                                            diffPrice = 0;
                                        if (!reader.IsDBNull(2))
                                        {
                                            diffPrice = reader.GetDecimal(2);
                                        }
                                        if (maxPriceMap.TryGetValue(keywordId, out maxPrice))
                                        {
                                            bidKeywords.Add(new BidStatsLite()
                                            {
                                                KeywordId = reader.GetInt64(0),
                                                Status = reader.GetInt32(1),
                                                OriginalBid = diffPrice,
                                                PositionType = reader.GetInt32(3),
                                                CurrentPosition = reader.IsDBNull(4) ? (int?)null : reader.GetInt32(4),
                                                OriginalPosition = reader.IsDBNull(5) ? (int?)null : reader.GetInt32(5)
                                            });
                                            mappedKeywords.Add(keywordId,maxPrice);
                                            bidIncreaseList.Add(maxPrice - diffPrice);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // Counts every kept keyword, manual and paused included, de-duplicated by
                // BidStatsLite's own equality.
                activeKeywordCount = bidKeywords.Distinct().Count();
                // Each equal pair of a distinct kept keyword and a distinct negative keyword
                // removes one from the active count, compared through keyword.Equals.
                if (task.IsNegativeKeywordFilterEnabled)
                {//如果启用否定关键字
                    foreach (var keyword in bidKeywords.Distinct())
                    {
                        foreach (var negativeKeyword in task.NegativeKeywords.Distinct())
                        {
                            if (keyword.Equals(negativeKeyword))
                            {
                                activeKeywordCount--;
                            }
                        }
                    }

                }
                // Status 3 and status 4 are counted over the full list, without Distinct.
                totalManualKeywordCount = bidKeywords.Count(p => p.Status == 3);
                pausedKeywordCount = bidKeywords.Count(p => p.Status == 4);
                // mappedKeywords has exactly one entry per kept keyword, so this sums each kept
                // keyword's maximum price once.
                totalMaxPrice = mappedKeywords.Sum(p => p.Value);
                // The original bid total uses Distinct, unlike the manual and paused counts above.
                totalBidPrice = bidKeywords.Distinct().Sum(p => p.OriginalBid);

                // Each kept keyword lands in at most one of raisedCount, lowerCount or noneCount;
                // negative position types land in none of them.
                foreach (var item in bidKeywords)
                {
                    var positionType = item.PositionType;
                    switch (positionType)
                    {
                        // A keyword with no current position type counts as unchanged and skips
                        // the comparison below.
                        case (int)KeywordPositionType.None :
                            noneCount++;
                            continue;
                    }

                    // Negative position types are skipped without being counted.
                    if (positionType < 0)
                        continue;

                    // Custom positions are compared as if they were LessThanFirstPage.
                    if (positionType == (int)KeywordPositionType.Custom)
                        positionType = (int)KeywordPositionType.LessThanFirstPage;

                    int? currentPosition = null, originalPosition = null;
                    // Stays None only when there is no original position, and that case exits
                    // before the type comparison.
                    var originalPositionType = (int)KeywordPositionType.None;

                    if (item.CurrentPosition.HasValue)
                    {
                        currentPosition = item.CurrentPosition.Value;
                    }
                    if (item.OriginalPosition.HasValue)
                    {
                        originalPosition = item.OriginalPosition.Value;
                        // An original rank below 10 is typed LessThanFirstPage and anything else
                        // Page1; for example 4 gives LessThanFirstPage and 12 gives Page1.
                        if (originalPosition < 10 && originalPosition.HasValue) originalPositionType = (int)KeywordPositionType.LessThanFirstPage;
                        else originalPositionType = (int)KeywordPositionType.Page1;
                    }

                    // Without an original position nothing can be compared, so any current
                    // position counts as a rise and no position at all counts as unchanged.
                    if (!originalPosition.HasValue)
                    {//没有修正位置，位置修正类型肯定为：未知，则当前位置有值时+1
                        if (currentPosition.HasValue)
                        {
                            raisedCount++;
                            continue;
                        }
                        else
                        {
                            noneCount++;
                            continue;
                        }
                    }

                    // Compares the numeric values of the position types; a larger value than the
                    // original's counts as having moved down, a smaller one as having moved up.
                    if (positionType > originalPositionType)
                    {//当前位置类型在原始位置之后
                        lowerCount++;
                    }
                    else if (positionType < originalPositionType)
                    {//当前位置类型在原始位置之前
                        raisedCount++;
                    }
                    else
                    {//位置类型相同
                        // Page1 originals are shifted back by 10 before comparing with the current
                        // rank; for example an original of 13 becomes 3, so a current rank of 2
                        // counts as raised and 3 as unchanged.
                        if (originalPositionType == (int)KeywordPositionType.Page1)
                        {//将第一页的其它页码转换为第首页
                            originalPosition -= 10;
                        }

                        // These are lifted nullable comparisons: a null current position makes
                        // both tests false, so the keyword falls through to noneCount.
                        if (currentPosition > originalPosition)
                        {//位置下降1
                            lowerCount++;
                        }
                        else if (currentPosition < originalPosition)
                        {//位置上升1
                            raisedCount++;
                        }
                        else
                        {//无变化
                            noneCount++;
                        }
                    }
                }

                //分类统计竞价上涨,下调,无变化
                foreach (var item in bidKeywords)
                {
                    // Matches each kept keyword with its own entry; because keys in mappedKeywords
                    // are unique, each keyword is counted exactly once, at a cost proportional to
                    // the product of the two sizes.
                    foreach (var mappedKeyword in mappedKeywords)
                    {
                        if (item.KeywordId == mappedKeyword.Key)
                        {
                            // For example, a maximum price of 3.00 against an original bid of 2.40
                            // counts as raised, 2.00 as lowered, and 2.40 as unchanged.
                            if (mappedKeyword.Value > item.OriginalBid)
                            {
                                raisedKeywordCount++;
                            }
                            else if (mappedKeyword.Value < item.OriginalBid)
                            {
                                lowerKeywordCount++;
                            }
                            else
                            {
                                unchangedKeywordCount++;
                            }
                        }
                    }
                }
            }

            // For example, increases of 0.60, -0.20 and 0 give a raise total of 0.60, a lower
            // total of 0.20 and a net difference of 0.40; zero entries change neither total.
            foreach (var item in bidIncreaseList)
            {
                if (item > decimal.Zero)
                    totalRaisePrice += item;
                else if (item < decimal.Zero)
                    totalLowerPrice -= item;
            }
            totalDiffPrice = totalRaisePrice - totalLowerPrice;

            // Values must stay in the column order set by BuildBiddingStatsTable, since Rows.Add
            // assigns them by position.
            result.Rows.Add(activeKeywordCount, totalManualKeywordCount, pausedKeywordCount, totalBidPrice, totalMaxPrice,
                totalRaisePrice, totalLowerPrice, totalDiffPrice, raisedCount, lowerCount, noneCount, raisedKeywordCount, lowerKeywordCount, unchangedKeywordCount);

            return result;
        }

        /// <summary>
        /// 获取竞价统计
        /// </summary>
        public DataTable GetBiddingStats(int taskId)
        {
            // Same procedure as the task overload, except that no negative-keyword adjustment is
            // made to the active count.
            var result = new DataTable();
            BuildBiddingStatsTable(result);

            var activeKeywordCount = 0;
            var totalManualKeywordCount = 0;
            var pausedKeywordCount = 0;
            var totalBidPrice = 0M;
            var totalMaxPrice = 0M;

            var bidIncreaseList = new List<decimal>(100);
            var totalRaisePrice = 0M;
            var totalLowerPrice = 0M;
            var totalDiffPrice = 0M;
            var raisedKeywordCount = 0;
            var lowerKeywordCount = 0;
            var unchangedKeywordCount = 0;
            var raisedCount = 0;
            var lowerCount = 0;
            var noneCount = 0;

            // The task id alone drives both the account lookup and the task database lookup.
            var taskAccountId = Convert.ToInt64(SQLiteHelper.ExecuteScalar(CommonDbHelper.TaskCommonDb, "SELECT AccountId FROM tblTaskMapping WHERE TaskId=?", false, taskId));
            string connectionString;
            if (CommonDbHelper.TryGetTaskConnectionString(taskId, out connectionString))
            {
                var accountConnStr = ConnectionStringsCache.Get_Phoenix(taskAccountId);
                var maxPriceMap = new Dictionary<long, decimal>(1000);
                var mappedKeywords = new Dictionary<long, decimal>(1000);
                //加载保存的关键字的最大出价
                using (var conn = SQLiteConnectionManager.GetConnection(accountConnStr))
                {
                    using (var cmd = conn.CreateCommand())
                    {//由子代获取点击价格时，需要了解其出价是否为独立出价，否则使用父代的最大限价
                        // Own keyword price first, ad group maxprice as fallback, as in the task
                        // overload.
                        cmd.CommandText = "select t1.id,case when t1.price is null then t2.maxprice else t1.price end as price from tblFenvitorKeyword t1 inner join tblFenvitorAdGroup t2 on t1.parentid=t2.id";
                        using (var reader = cmd.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                if (!reader.IsDBNull(0) && !reader.IsDBNull(1))
                                {
                                    maxPriceMap.Add(reader.GetInt64(0), reader.GetDecimal(1));
                                }
                            }
                        }
                    }
                }
                var isCampaign = false;
                //加载关键字
                const string sql = "select keywordid,status,originalbid,positiontype,currentposition,originalposition,mpositiontype,mcurrentposition,moriginalposition from tblKeyword where status!=0;";
                var bidKeywords = new List<BidStatsLite>(100);
                // Opens the task database; the device type and the keyword rows both come from it.
                using (var conn = SQLiteConnectionManager.GetConnection(connectionString))
                {
                    using (var cmd = conn.CreateCommand())
                    {
                        cmd.CommandText = "select deviceType from tblTask";
                        var scalarObj = cmd.ExecuteScalar();
                        var deviceType = Convert.ToInt32(scalarObj);
                        isCampaign = deviceType == (int)DeviceType.Campaign;

                        cmd.CommandText = sql;
                        using (var reader = cmd.ExecuteReader())
                        {
                            // Campaign tasks read position data from columns 6 to 8; other tasks
                            // use columns 3 to 5.
                            if (isCampaign)
                            {//推广
                                while (reader.Read())
                                {
                                    if (!reader.IsDBNull(0))
                                    {
                                        var keywordId = reader.GetInt64(0);
                                        decimal maxPrice = 0,
                                            diffPrice = 0;
                                        if (!reader.IsDBNull(2))
                                        {
                                            diffPrice = reader.GetDecimal(2);
                                        }
                                        if (maxPriceMap.TryGetValue(keywordId, out maxPrice))
                                        {
                                            bidKeywords.Add(new BidStatsLite()
                                            {
                                                KeywordId = reader.GetInt64(0),
                                                Status = reader.GetInt32(1),
                                                OriginalBid = diffPrice,
                                                PositionType = reader.GetInt32(6),
                                                CurrentPosition = reader.IsDBNull(7) ? (int?)null : reader.GetInt32(7),
                                                OriginalPosition = reader.IsDBNull(8) ? (int?)null : reader.GetInt32(8)
                                            });
                                            mappedKeywords.Add(keywordId, maxPrice);
                                            bidIncreaseList.Add(maxPrice - diffPrice);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                while (reader.Read())
                                {
                                    if (!reader.IsDBNull(0))
                                    {
                                        var keywordId = reader.GetInt64(0);
                                        decimal maxPrice = 0,
                                            diffPrice = 0;
                                        if (!reader.IsDBNull(2))
                                        {
                                            diffPrice = reader.GetDecimal(2);
                                        }
                                        // Only keywords with a known maximum price are kept, and
                                        // the same keyword id must not repeat, or the Add calls
                                        // below throw.
                                        if (maxPriceMap.TryGetValue(keywordId, out maxPrice))
                                        {
                                            bidKeywords.Add(new BidStatsLite()
                                            {
                                                KeywordId = reader.GetInt64(0),
                                                Status = reader.GetInt32(1),
                                                OriginalBid = diffPrice,
                                                PositionType = reader.GetInt32(3),
                                                CurrentPosition = reader.IsDBNull(4) ? (int?)null : reader.GetInt32(4),
                                                OriginalPosition = reader.IsDBNull(5) ? (int?)null : reader.GetInt32(5)
                                            });
                                            mappedKeywords.Add(keywordId, maxPrice);
                                            bidIncreaseList.Add(maxPrice - diffPrice);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // With no negative-keyword adjustment, this is simply the distinct number of kept
                // keywords.
                activeKeywordCount = bidKeywords.Distinct().Count();
                totalManualKeywordCount = bidKeywords.Count(p => p.Status == 3);
                pausedKeywordCount = bidKeywords.Count(p => p.Status == 4);
                totalMaxPrice = mappedKeywords.Sum(p => p.Value);
                totalBidPrice = bidKeywords.Distinct().Sum(p => p.OriginalBid);

                foreach (var item in bidKeywords)
                {
                    var positionType = item.PositionType;
                    switch (positionType)
                    {
                        case (int)KeywordPositionType.None:
                            noneCount++;
                            continue;
                    }

                    if (positionType < 0)
                        continue;

                    if (positionType == (int)KeywordPositionType.Custom)
                        positionType = (int)KeywordPositionType.LessThanFirstPage;

                    int? currentPosition = null, originalPosition = null;
                    var originalPositionType = (int)KeywordPositionType.None;

                    if (item.CurrentPosition.HasValue)
                    {
                        currentPosition = item.CurrentPosition.Value;
                    }
                    if (item.OriginalPosition.HasValue)
                    {
                        originalPosition = item.OriginalPosition.Value;
                        if (originalPosition < 10 && originalPosition.HasValue) originalPositionType = (int)KeywordPositionType.LessThanFirstPage;
                        else originalPositionType = (int)KeywordPositionType.Page1;
                    }

                    // A missing original position counts as raised when a current position exists
                    // and as unchanged otherwise.
                    if (!originalPosition.HasValue)
                    {//没有修正位置，位置修正类型肯定为：未知，则当前位置有值时+1
                        if (currentPosition.HasValue)
                        {
                            raisedCount++;
                            continue;
                        }
                        else
                        {
                            noneCount++;
                            continue;
                        }
                    }

                    if (positionType > originalPositionType)
                    {//当前位置类型在原始位置之后
                        lowerCount++;
                    }
                    else if (positionType < originalPositionType)
                    {//当前位置类型在原始位置之前
                        raisedCount++;
                    }
                    else
                    {//位置类型相同
                        // Puts Page1 originals on the same scale as the current rank by
                        // subtracting 10.
                        if (originalPositionType == (int)KeywordPositionType.Page1)
                        {//将第一页的其它页码转换为第首页
                            originalPosition -= 10;
                        }

                        // A null current position fails both tests and is counted as unchanged.
                        if (currentPosition > originalPosition)
                        {//位置下降1
                            lowerCount++;
                        }
                        else if (currentPosition < originalPosition)
                        {//位置上升1
                            raisedCount++;
                        }
                        else
                        {//无变化
                            noneCount++;
                        }
                    }
                }

                //分类统计竞价上涨,下调,无变化
                foreach (var item in bidKeywords)
                {
                    // Pairs each kept keyword with its single mapped entry to compare the maximum
                    // price with the original bid.
                    foreach (var mappedKeyword in mappedKeywords)
                    {
                        if (item.KeywordId == mappedKeyword.Key)
                        {
                            if (mappedKeyword.Value > item.OriginalBid)
                            {
                                raisedKeywordCount++;
                            }
                            else if (mappedKeyword.Value < item.OriginalBid)
                            {
                                lowerKeywordCount++;
                            }
                            else
                            {
                                unchangedKeywordCount++;
                            }
                        }
                    }
                }
            }

            // Positive increases add to the raise total and negative ones add their absolute value
            // to the lower total.
            foreach (var item in bidIncreaseList)
            {
                if (item > decimal.Zero)
                    totalRaisePrice += item;
                else if (item < decimal.Zero)
                    totalLowerPrice -= item;
            }
            totalDiffPrice = totalRaisePrice - totalLowerPrice;

            // Row values follow the same column order as in the task overload.
            result.Rows.Add(activeKeywordCount, totalManualKeywordCount, pausedKeywordCount, totalBidPrice, totalMaxPrice,
                totalRaisePrice, totalLowerPrice, totalDiffPrice, raisedCount, lowerCount, noneCount, raisedKeywordCount, lowerKeywordCount, unchangedKeywordCount);

            return result;
        }

        /// <summary>
        /// 获取奇虎关键字性能
        /// </summary>
        public IDictionary<long, SEMObjectPerformance> GetFenvitorKeywordsPerformance(long accountId, IEnumerable<long> keywordIds)
        {
            // Both a null and an empty id sequence throw the same exception.
            if (keywordIds == null || !keywordIds.Any())
            {
                throw new ArgumentNullException("keywordIds");
            }

            // Any, Count and the id concatenation below each enumerate keywordIds, so a lazily
            // built sequence is walked several times.
            var result = new Dictionary<long, SEMObjectPerformance>(keywordIds.Count());

            // Returns null, not an empty dictionary, when the account has no connection string, so
            // callers must handle both outcomes.
            var accountConnStr = ConnectionStringsCache.Get_Fenvitor(accountId);
            if (string.IsNullOrEmpty(accountConnStr))
            {
                return null;
            }

            // Sums impressions, clicks and cost over all daily rows of each keyword, counting
            // nulls as 0, with CPC and CTR guarded against division by zero; for example 4 clicks
            // costing 10 give a CPC of 2.5.
            var queryManualKeywordPerfomanceSQL = @"select id, sum(ifnull(Impressions,0)) as Impressions,sum(ifnull(Clicks,0)) as Clicks,sum(ifnull(TotalCost,0)) as TotalCost,case sum(ifnull(clicks,0)) when 0 then 0 else sum(cast(TotalCost as real)) / sum(ifnull(Clicks,0)) end as CPC,case sum(ifnull(Impressions,0)) when 0 then 0 else sum(cast(Clicks as real)) / sum(ifnull(Impressions,0)) end as CTR from tblPerfFenvitorKeyword_daily where  Id in ({0}) group by id";

            using (var conn = SQLiteConnectionManager.GetConnection(accountConnStr))
            {
                using (var cmd = conn.CreateCommand())
                {
                    // The id list is written directly into the SQL text through string.Format
                    // rather than passed as parameters.
                    cmd.CommandText = string.Format(queryManualKeywordPerfomanceSQL, CuteHelper.Concat(keywordIds));
                    using (var reader = cmd.ExecuteReader())
                    {
                        // Column ordinals are resolved by name once before the loop instead of per
                        // row.
                        var ordinalImpressions = reader.GetOrdinal("Impressions");
                        var ordinalClicks = reader.GetOrdinal("Clicks");
                        var ordinalTotalCost = reader.GetOrdinal("TotalCost");

                        while (reader.Read())
                        {
                            if (!reader.IsDBNull(0))
                            {
                                var id = reader.GetInt64(0);
                                SEMObjectPerformance per = null;
                                // The query groups by id, so each id arrives once; the lookup
                                // keeps the first row if one ever repeats. Ids with no daily rows
                                // do not appear in the result.
                                if (!result.TryGetValue(id, out per))
                                {
                                    // The performance object has no owning SEM object, and only
                                    // impressions, clicks and total cost are filled in.
                                    per = new SEMObjectPerformance((SEMObjectBase)null)
                                    {
                                        Impressions = reader.GetInt64(ordinalImpressions),
                                        Clicks = reader.GetInt64(ordinalClicks),
                                        TotalCost = decimal.Round(Convert.ToDecimal(reader[ordinalTotalCost]),2),
                                    };
                                    result.Add(id, per);
                                }
                            }
                        }
                    }
                }
            }
            return result;
        }

        #region build data table

        /// <summary>
        /// 构建竞价统计表
        /// </summary>
        private static void BuildBiddingStatsTable(DataTable result)
        {
            // Columns are added without a type, so DataTable treats them as string columns; this
            // order must match the value order in both Rows.Add calls.
            result.Columns.Add(BidStatusDetails.ActiveKeywordCount.ToString());
            result.Columns.Add(BidStatusDetails.TotalManualKeywordCount.ToString());
            result.Columns.Add(BidStatusDetails.PausedKeywordCount.ToString());
            result.Columns.Add(BidStatusDetails.TotalBidPrice.ToString());
            result.Columns.Add(BidStatusDetails.TotalMaxPrice.ToString());
            result.Columns.Add(BidStatusDetails.TotalRaisePrice.ToString());
            result.Columns.Add(BidStatusDetails.TotalLowerPrice.ToString());
            result.Columns.Add(BidStatusDetails.TotalDiffPrice.ToString());
            result.Columns.Add(BidStatusDetails.RaisedCount.ToString());
            result.Columns.Add(BidStatusDetails.LowerCount.ToString());
            result.Columns.Add(BidStatusDetails.NoneCount.ToString());
            result.Columns.Add(BidStatusDetails.RaisedKeywordCount.ToString());
            result.Columns.Add(BidStatusDetails.LowerKeywordCount.ToString());
            result.Columns.Add(BidStatusDetails.UnchangedKeywordCount.ToString());
        }

        /// <summary>
        /// 构建历史竞价统计表
        /// </summary>
        private static void BuildHistoricalBiddingStatsTable(DataTable result)
        {
            // Unlike the plain statistics table, every column here is typed, a date range comes
            // first and RaiseLimit is added last; rows must supply values in this order.
            result.Columns.Add(BidStatusDetails.StartDate.ToString(), typeof(DateTime));
            result.Columns.Add(BidStatusDetails.EndDate.ToString(), typeof(DateTime));
            result.Columns.Add(BidStatusDetails.ActiveKeywordCount.ToString(), typeof(int));
            result.Columns.Add(BidStatusDetails.TotalManualKeywordCount.ToString(), typeof(int));
            result.Columns.Add(BidStatusDetails.PausedKeywordCount.ToString(), typeof(int));
            result.Columns.Add(BidStatusDetails.TotalBidPrice.ToString(), typeof(decimal));
            result.Columns.Add(BidStatusDetails.TotalMaxPrice.ToString(), typeof(decimal));
            result.Columns.Add(BidStatusDetails.TotalRaisePrice.ToString(), typeof(decimal));
            result.Columns.Add(BidStatusDetails.TotalLowerPrice.ToString(), typeof(decimal));
            result.Columns.Add(BidStatusDetails.TotalDiffPrice.ToString(), typeof(decimal));
            result.Columns.Add(BidStatusDetails.RaisedCount.ToString(), typeof(int));
            result.Columns.Add(BidStatusDetails.LowerCount.ToString(), typeof(int));
            result.Columns.Add(BidStatusDetails.NoneCount.ToString(), typeof(int));
            result.Columns.Add(BidStatusDetails.RaisedKeywordCount.ToString(), typeof(decimal));
            result.Columns.Add(BidStatusDetails.LowerKeywordCount.ToString(), typeof(decimal));
            result.Columns.Add(BidStatusDetails.UnchangedKeywordCount.ToString(), typeof(decimal));
            result.Columns.Add(BidStatusDetails.RaiseLimit.ToString(), typeof(int));
        }

        #endregion
    }
}
