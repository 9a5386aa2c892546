/*
 * Computes bidding statistics for an auto-position task and writes keyword prices back to each
 * account's Phoenix database. Each GetBiddingStats overload looks up the task's account id in the
 * common task database and loads every Phoenix keyword price into a dictionary. It then reads the
 * task's tblKeyword rows and keeps only those whose id has a Phoenix price, recording each one's
 * position data and the Phoenix-price-minus-original-bid difference. From that list it derives
 * counts, price totals, position changes and bid changes, and returns them as a single DataTable
 * row. UpdateKeywordPrice groups keywords by account and sets tblPhoenixKeyword.Price, the column
 * the statistics read back, in one transaction per account.
 */
using System;
using System.Linq;
using System.Data.SQLite;
using System.Collections.Generic;
using System.Data;
using VeldaBex.Concert.Data;
using VeldaBex.Concert.SQLiteManager;
using VeldaBex.Concert.AutoPosition.Model;
using VeldaBex.Concert.Static;
using VeldaBex.Concert.DbUpgradeManager;

namespace VeldaBex.Concert.AutoPosition.Database
{
    public sealed partial class AutoPositionDal
    {
        #region 统计

        /// <summary>
        /// 获取出价统计信息
        /// </summary>
        /// <param name="task"></param>
        /// <returns></returns>
        public DataTable GetBiddingStats(AutoPositionTask task)
        {
            // Only task.ID and, further down, the task's negative-keyword settings are used, so a
            // null task throws here before any database access.
            var taskId = task.ID;

            // The columns come from BuildBiddingStatsTable, and the single row added at the end
            // fills them by position, so the argument order there must follow the column order
            // that method sets up.
            var result = new DataTable();
            BuildBiddingStatsTable(result);

            // 关键词数量
            int keywordCount = 0;

            // 暂停数量
            int pausedCount = 0;

            // 删除数量
            int deleteCount = 0;

            // 期初总价格
            float originalTotalPrice = 0.0f;

            // 百度后台实际总价格
            float backEndTotalPrice = 0.0f;

            // 每个关键词的后台价格与期初出价之差
            List<float> allKeywordsPriceDiffs = new List<float>(100);


            #region 涨、跌、缩小、扩大 统计字段
            // 涨价总金额
            float totalIncreasedBid = 0.0f;

            // 跌价总金额
            float totalDecreasedBid = 0.0f;

            // 涨跌价差总计
            float totalIncreasedDecreasedDif = 0.0f;

            // 排名提升数目
            int totalPositionIncreaseNumber = 0;

            // 排名下跌数目
            int totalPositionDecreasedNumber = 0;

            // 排名不变的数目
            int totalPositionNotChangedNumber = 0;

            // 其中出价上涨的数目
            int totalIncreasedBidCount = 0;

            // 其中出价下跌的数目
            int totalDecreasedBidCount = 0;

            // 其中出价不变的数目
            int totalBidNotChangedCount = 0;
            #endregion

            // The account id (bindId) chooses which Phoenix database holds the keyword prices. It
            // is looked up before the task connection is checked, so this query runs even for a
            // task that ends up with all-zero statistics.
            var sql_getBindId = "SELECT AccountId FROM tblTaskMapping WHERE TaskId=?";
            var bindId = Convert.ToInt64(Concert.SQLiteManager.SQLiteHelper.ExecuteScalar(CommonDbHelper.TaskCommonDb, sql_getBindId, false, taskId));

            string taskConnectionString;
            // When no connection string is found for the task, this whole block is skipped and the
            // method still returns one row with every statistic left at zero.
            if (CommonDbHelper.TryGetTaskConnectionString(taskId, out taskConnectionString))
            {
                // Phoenix数据库的连接字串
                string phoenixConnectionString = ConnectionStringsCache.Get_Phoenix(bindId);

                #region 获取推广组的价格，填充到字典
                // 用来缓存关键词的价格
                var dictKeywordBidsOfPhoenix = new Dictionary<long, float>(1000);
                // Holds the Phoenix price of only the task keywords that matched, keyed by keyword
                // id; it feeds the back-end total and the bid up/down/unchanged counts.
                var dictKeywordBidsOfTask = new Dictionary<long, float>(1000);
                using (var conn = SQLiteConnectionManager.GetConnection(phoenixConnectionString))
                {
                    using (var cmd = conn.CreateCommand(DbOperationMode.Normal))
                    {
                        // A keyword with no price of its own falls back to its ad group's
                        // maxprice. For example, keyword price NULL with group maxprice 2.5 yields
                        // 2.5. Rows where the id or the resolved price is still null are skipped
                        // below.
                        cmd.CommandText =
                            "select t1.id,case when t1.price is null then t2.maxprice else t1.price end as price from tblPhoenixKeyword t1 inner join tblPhoenixAdGroup t2 on t1.parentid=t2.id";

                        using (var reader = cmd.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                if (!reader.IsDBNull(0) && !reader.IsDBNull(1))
                                {
                                    // Dictionary.Add throws ArgumentException if the join returns
                                    // the same keyword id twice, which aborts the whole statistics
                                    // call.
                                    dictKeywordBidsOfPhoenix.Add(reader.GetInt64(0), reader.GetFloat(1));
                                }
                            }
                        }
                    }
                }

                bool isMobileEnabled = false;

                // Reads both the plain and the m-prefixed position columns; which set is used
                // depends on the task's deviceType, read next. Rows with status 0 are excluded in
                // SQL.
                var cmdTxt =
                    "select keywordid,status,originalbid,positiontype,currentposition,originalposition,mpositiontype,mcurrentposition,moriginalposition from tblKeyword where status!=0;";
                // Entries are appended together with one entry in dictKeywordBidsOfTask and one
                // value in allKeywordsPriceDiffs, so all three stay aligned per kept keyword.
                var unpausedUnpausedKeywordList = new List<BidStatsLite>(100);

                using (var conn = SQLiteConnectionManager.GetConnection(taskConnectionString))
                {
                    using (var cmd = conn.CreateCommand(DbOperationMode.Normal))
                    {
                        #region 检查推广组是否启用移动出价
                        // Only the deviceType of the first row of tblTask is read; a value of 3
                        // makes both loops below take positions from the m-prefixed columns
                        // instead.
                        cmd.CommandText = "select deviceType from tblTask";
                        var deviceType = Convert.ToInt32(cmd.ExecuteScalar());
                        isMobileEnabled = (deviceType == 3);
                        #endregion

                        cmd.CommandText = cmdTxt;
                        using (var reader = cmd.ExecuteReader())
                        {
                            // The two loops differ only in where positions come from: this one
                            // uses columns 3 to 5 (positiontype, currentposition,
                            // originalposition), the other uses columns 6 to 8 (their m-prefixed
                            // counterparts).
                            if (!isMobileEnabled)
                            {
                                while (reader.Read())
                                {
                                    // A row without a keyword id cannot be matched to a Phoenix
                                    // price, so it is dropped.
                                    if (reader.IsDBNull(0)) continue;
                                    var tmpId = reader.GetInt64(0);
                                    var phoenixPrice = 0.0f;
                                    var tmpOriginalBid = 0.0f;

                                    // A null originalbid counts as 0, so the full Phoenix price of
                                    // such a keyword is later counted as an increase.
                                    if (!reader.IsDBNull(2))
                                    {
                                        tmpOriginalBid = reader.GetFloat(2);
                                    }

                                    // Keywords absent from the Phoenix dictionary are left out of
                                    // every statistic, including keywordCount and the totals.
                                    if (dictKeywordBidsOfPhoenix.TryGetValue(tmpId, out phoenixPrice))
                                    {
                                        // GetInt32(3) throws if positiontype is NULL, whereas the
                                        // two position columns map NULL to a null int?. The float
                                        // original bid is stored as decimal for the bid comparison
                                        // further down.
                                        unpausedUnpausedKeywordList.Add(new BidStatsLite()
                                        {
                                            KeywordId = reader.GetInt64(0),
                                            Status = reader.GetInt32(1),
                                            OriginalBid = (decimal)tmpOriginalBid,
                                            PositionType = reader.GetInt32(3),
                                            CurrentPosition = reader.IsDBNull(4) ? (int?)null : reader.GetInt32(4),
                                            OriginalPosition = reader.IsDBNull(5) ? (int?)null : reader.GetInt32(5)
                                        });
                                        // Add throws if tblKeyword contains the same keyword id
                                        // twice.
                                        dictKeywordBidsOfTask.Add(tmpId, phoenixPrice);
                                        // Float difference per keyword. Example: Phoenix price 1.8
                                        // and original bid 1.5 give about 0.3, later added to the
                                        // increase total.
                                        allKeywordsPriceDiffs.Add(phoenixPrice - tmpOriginalBid);
                                    }
                                }
                            }
                            else
                            {
                                // Same steps as the loop above, but positiontype, currentposition
                                // and originalposition come from the m-prefixed columns 6 to 8.
                                while (reader.Read())
                                {
                                    if (reader.IsDBNull(0)) continue;
                                    var tmpId = reader.GetInt64(0);
                                    var phoenixPrice = 0.0f;
                                    var tmpOriginalBid = 0.0f;

                                    if (!reader.IsDBNull(2))
                                    {
                                        tmpOriginalBid = reader.GetFloat(2);
                                    }

                                    if (dictKeywordBidsOfPhoenix.TryGetValue(tmpId, out phoenixPrice))
                                    {
                                        unpausedUnpausedKeywordList.Add(new BidStatsLite()
                                        {
                                            KeywordId = reader.GetInt64(0),
                                            Status = reader.GetInt32(1),
                                            OriginalBid = (decimal)tmpOriginalBid,
                                            PositionType = reader.GetInt32(6),
                                            CurrentPosition = reader.IsDBNull(7) ? (int?)null : reader.GetInt32(7),
                                            OriginalPosition = reader.IsDBNull(8) ? (int?)null : reader.GetInt32(8)
                                        });
                                        dictKeywordBidsOfTask.Add(tmpId, phoenixPrice);
                                        allKeywordsPriceDiffs.Add(phoenixPrice - tmpOriginalBid);
                                    }
                                }
                            } // if
                        } // using (var reader = cmd.ExecuteReader())
                    } // using (var cmd = conn.CreateCommand(DbOperationMode.Normal))
                } // using (var conn = SQLiteConnectionManager.GetConnection(taskConnectionString))
                #endregion

                // 显示的关键词数量=返回实际有效的关键词数量
                keywordCount = unpausedUnpausedKeywordList.Distinct().Count();

                // 扣除与否定关键词相同的关键词
                if (task.IsNegativeKeywordFilterEnabled)
                {
                    // keywordCount drops by one for every pair of distinct list entry and distinct
                    // negative keyword that Equals reports as equal. Both Distinct and this
                    // comparison rely on the equality defined by the list element type.
                    foreach (var keyword in unpausedUnpausedKeywordList.Distinct())
                    {
                        foreach (var negKeyword in task.NegativeKeywords.Distinct())
                        {
                            if (keyword.Equals(negKeyword))
                            {
                                keywordCount--;
                            }
                        }
                    }
                }

                // 暂停数量
                pausedCount = unpausedUnpausedKeywordList.Count(p => p.Status == (int) UpdateItemStatus.Pause);

                // 删除数量
                deleteCount = unpausedUnpausedKeywordList.Count(p => p.Status == (int) UpdateItemStatus.Delete);
                // 总价格
                backEndTotalPrice = dictKeywordBidsOfTask.Sum(p => p.Value);
                // 总价格
                originalTotalPrice = unpausedUnpausedKeywordList.Distinct().Sum(p => (float)p.OriginalBid);


                #region 统计涨降变化信息
                // Sorts each kept keyword into position up, down or unchanged. A positionType of 0
                // counts as unchanged, negative values are ignored, and 2 is treated as 1 before
                // comparing.
                foreach (var keyword in unpausedUnpausedKeywordList)
                {
                    // 计算实际的位置类型
                    var intKeywordPositionType = keyword.PositionType;
                    // 创建推广方案时出价失败 直接+1
                    if (intKeywordPositionType == 0)
                    {
                        totalPositionNotChangedNumber++;
                        continue;
                    }
                    // Negative position types reach none of the three position counters, so those
                    // counters can sum to fewer than the number of kept keywords.
                    if (intKeywordPositionType < 0)
                    {
                        continue;
                    }
                    if (intKeywordPositionType == 2)
                    {
                        // From here positionType is compared with a band derived from
                        // originalPosition: 1 for an original below 10, 3 for 10 and above.
                        intKeywordPositionType = 1;
                    }

                    int? currentPosition = null;
                    int? originalPosition = null;
                    // Stays 0 when there is no original position, and is then never compared,
                    // because that case is decided only by whether currentPosition exists.
                    int truePosition = 0;

                    if (keyword.CurrentPosition != null)
                    {
                        currentPosition = keyword.CurrentPosition.Value;
                    }

                    if (keyword.OriginalPosition != null)
                    {
                        originalPosition = keyword.OriginalPosition.Value;

                        // Example: originalPosition 7 gives band 1, originalPosition 14 gives band
                        // 3.
                        if ((originalPosition.HasValue) && (originalPosition < 10))
                        {
                            truePosition = 1;
                        }
                        else
                        {
                            truePosition = 3;
                        }
                    }

                    #region 统计提升和下降的排名
                    // With no original position, having a current position counts as a rise, and
                    // having neither counts as unchanged.
                    if (!originalPosition.HasValue)
                    {
                        if (currentPosition.HasValue)
                        {
                            totalPositionIncreaseNumber++;
                        }
                        else
                        {
                            totalPositionNotChangedNumber++;
                        }
                    }
                    else
                    {
                        // A positionType above the original band counts as a drop, one below it as
                        // a rise. Example: positionType 3 with originalPosition 4 (band 1) is a
                        // drop; positionType 1 with originalPosition 15 (band 3) is a rise.
                        if (intKeywordPositionType > truePosition)
                        {
                            totalPositionDecreasedNumber++;
                        }
                        else if (intKeywordPositionType < truePosition)
                        {
                            totalPositionIncreaseNumber++;
                        }
                        else
                        {
                            // Inside band 3, 10 is subtracted from the original before comparing
                            // it with currentPosition. Example: positionType 3, originalPosition
                            // 12, currentPosition 1: 12 becomes 2, and 1 < 2 counts as a rise.
                            if (truePosition == 3)
                            {
                                originalPosition = originalPosition - 10;
                            }

                            // A smaller currentPosition than the original counts as a rise, a
                            // larger one as a drop; equal values or a null currentPosition count
                            // as unchanged.
                            if (originalPosition.HasValue && currentPosition.HasValue &&
                                currentPosition < originalPosition)
                            {
                                totalPositionIncreaseNumber++;
                            }
                            else
                            {
                                if ((originalPosition.HasValue && currentPosition.HasValue) &&
                                    (currentPosition > originalPosition))
                                {
                                    totalPositionDecreasedNumber++;
                                }
                                else
                                {
                                    totalPositionNotChangedNumber++;
                                }
                            }
                        }
                    }
                    #endregion
                }
                #endregion

                #region 统计涨价降价信息
                // For each kept keyword the dictionary is scanned for its id. Every kept keyword's
                // id was added as a key, so each lands in exactly one of the three bid counters,
                // at a cost of list size times dictionary size comparisons.
                foreach (var item in unpausedUnpausedKeywordList)
                {
                    foreach (var subitem in dictKeywordBidsOfTask)
                    {
                        if (item.KeywordId == subitem.Key)
                        {
                            // The float Phoenix price is converted to decimal and compared with
                            // OriginalBid, itself converted from float, so identical stored prices
                            // count as unchanged.
                            if ((decimal)subitem.Value > item.OriginalBid)
                            {
                                // 出价增加+1
                                totalIncreasedBidCount++;
                            }
                            else if ((decimal)subitem.Value < item.OriginalBid)
                            {
                                // 出价下跌+1
                                totalDecreasedBidCount++;
                            }
                            else
                            {
                                // 出价不变+1
                                totalBidNotChangedCount++;
                            }
                        }
                    }
                }
                #endregion
            } // if


            #region 计算涨跌总额
            // Also runs when the task block was skipped, over an empty list. Increases and
            // decreases are summed separately as positive amounts. Example: differences +0.5, -0.2
            // and 0 give an increase of 0.5 and a decrease of 0.2, the zero is ignored, and the
            // net is 0.3.
            foreach (var item in allKeywordsPriceDiffs)
            {
                if ((float) item > 0.0f)
                    totalIncreasedBid += (float) item;
                else if ((float) item < 0.0f)
                    totalDecreasedBid -= (float) item;
            }

            // 涨跌总金额
            totalIncreasedDecreasedDif = totalIncreasedBid - totalDecreasedBid;
            #endregion

            // 添加统计项
            /*
             * 例如:关键词数量, 暂停数量，删除数量
             * 期初总价格，总价格
             * 涨价总金额，跌价总金额，涨跌价差
             * 排名提升、下跌、不变的数目
             * 出价上涨、下跌、不变的数目*/
            var cols = result.Rows;
            // DataRowCollection.Add fills the columns by position, so this argument sequence must
            // match the columns BuildBiddingStatsTable creates.
            cols.Add(keywordCount, pausedCount, deleteCount, originalTotalPrice, backEndTotalPrice,
                totalIncreasedBid, totalDecreasedBid, totalIncreasedDecreasedDif, totalPositionIncreaseNumber,
                totalPositionDecreasedNumber, totalPositionNotChangedNumber, totalIncreasedBidCount,
                totalDecreasedBidCount, totalBidNotChangedCount);

            // The returned table always holds exactly one row, whether or not the task's database
            // was found.
            return result;
        }

        /// <summary>
        /// Performs the same calculation as the overload taking the task object, starting from the
        /// raw id, but without the negative-keyword deduction, so keywordCount here is the plain
        /// count of distinct kept keywords.
        /// </summary>
        public DataTable GetBiddingStats(int taskId)
        {
            var result = new DataTable();
            BuildBiddingStatsTable(result);

            // 关键词数量
            int keywordCount = 0;

            // 暂停数量
            int pausedCount = 0;

            // 删除数量
            int deleteCount = 0;

            // 期初总价格
            float originalTotalPrice = 0.0f;

            // 百度后台实际总价格
            float backEndTotalPrice = 0.0f;

            // 每个关键词的后台价格与期初出价之差
            List<float> allKeywordsPriceDiffs = new List<float>(100);


            #region 涨、跌、缩小、扩大 统计字段
            // 涨价总金额
            float totalIncreasedBid = 0.0f;

            // 跌价总金额
            float totalDecreasedBid = 0.0f;

            // 涨跌价差总计
            float totalIncreasedDecreasedDif = 0.0f;

            // 排名提升数目
            int totalPositionIncreaseNumber = 0;

            // 排名下跌数目
            int totalPositionDecreasedNumber = 0;

            // 排名不变的数目
            int totalPositionNotChangedNumber = 0;

            // 其中出价上涨的数目
            int totalIncreasedBidCount = 0;

            // 其中出价下跌的数目
            int totalDecreasedBidCount = 0;

            // 其中出价不变的数目
            int totalBidNotChangedCount = 0;
            #endregion

            var sql_getBindId = "SELECT AccountId FROM tblTaskMapping WHERE TaskId=?";
            // Account id lookup, as in the other overload; it picks the Phoenix database that
            // supplies current prices.
            var bindId = Convert.ToInt64(Concert.SQLiteManager.SQLiteHelper.ExecuteScalar(CommonDbHelper.TaskCommonDb, sql_getBindId, false, taskId));

            string taskConnectionString;
            // If no task connection string exists, the block is skipped and a single all-zero row
            // is returned.
            if (CommonDbHelper.TryGetTaskConnectionString(taskId, out taskConnectionString))
            {
                string phoenixConnectionString = ConnectionStringsCache.Get_Phoenix(bindId);

                #region 获取推广组的价格，填充到字典
                // 用来缓存关键词的价格
                var dictKeywordBidsOfPhoenix = new Dictionary<long, float>(1000);
                var dictKeywordBidsOfTask = new Dictionary<long, float>(1000);
                using (var conn = SQLiteConnectionManager.GetConnection(phoenixConnectionString))
                {
                    using (var cmd = conn.CreateCommand(DbOperationMode.Normal))
                    {
                        // The keyword price falls back to the ad group's maxprice when it is NULL;
                        // rows with a null id or price are not cached.
                        cmd.CommandText =
                            "select t1.id,case when t1.price is null then t2.maxprice else t1.price end as price from tblPhoenixKeyword t1 inner join tblPhoenixAdGroup t2 on t1.parentid=t2.id";

                        using (var reader = cmd.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                if (!reader.IsDBNull(0) && !reader.IsDBNull(1))
                                {
                                    // A duplicate keyword id from this join makes Add throw and
                                    // ends the call.
                                    dictKeywordBidsOfPhoenix.Add(reader.GetInt64(0), reader.GetFloat(1));
                                }
                            }
                        }
                    }
                }

                bool isMobileEnabled = false;

                var cmdTxt =
                    "select keywordid,status,originalbid,positiontype,currentposition,originalposition,mpositiontype,mcurrentposition,moriginalposition from tblKeyword where status!=0;";
                var unpausedUnpausedKeywordList = new List<BidStatsLite>(100);

                using (var conn = SQLiteConnectionManager.GetConnection(taskConnectionString))
                {
                    using (var cmd = conn.CreateCommand(DbOperationMode.Normal))
                    {
                        #region 检查推广组是否启用移动出价
                        cmd.CommandText = "select deviceType from tblTask";
                        var deviceType = Convert.ToInt32(cmd.ExecuteScalar());
                        // deviceType 3 selects the m-prefixed position columns in the loops below.
                        isMobileEnabled = (deviceType == 3);
                        #endregion

                        cmd.CommandText = cmdTxt;
                        using (var reader = cmd.ExecuteReader())
                        {
                            // Apart from the column indexes used for the three position fields,
                            // the two loops below do the same work.
                            if (!isMobileEnabled)
                            {
                                while (reader.Read())
                                {
                                    if (reader.IsDBNull(0)) continue;
                                    var tmpId = reader.GetInt64(0);
                                    var phoenixPrice = 0.0f;
                                    var tmpOriginalBid = 0.0f;

                                    if (!reader.IsDBNull(2))
                                    {
                                        tmpOriginalBid = reader.GetFloat(2);
                                    }

                                    // Only task keywords that also have a Phoenix price are kept
                                    // and appended to the list, the price dictionary and the
                                    // difference list together.
                                    if (dictKeywordBidsOfPhoenix.TryGetValue(tmpId, out phoenixPrice))
                                    {
                                        unpausedUnpausedKeywordList.Add(new BidStatsLite()
                                        {
                                            KeywordId = reader.GetInt64(0),
                                            Status = reader.GetInt32(1),
                                            OriginalBid = (decimal)tmpOriginalBid,
                                            PositionType = reader.GetInt32(3),
                                            CurrentPosition = reader.IsDBNull(4) ? (int?)null : reader.GetInt32(4),
                                            OriginalPosition = reader.IsDBNull(5) ? (int?)null : reader.GetInt32(5)
                                        });
                                        // Throws if the same keyword id appears twice among the
                                        // task's keywords.
                                        dictKeywordBidsOfTask.Add(tmpId, phoenixPrice);
                                        allKeywordsPriceDiffs.Add(phoenixPrice - tmpOriginalBid);
                                    }
                                }
                            }
                            else
                            {
                                while (reader.Read())
                                {
                                    if (reader.IsDBNull(0)) continue;
                                    var tmpId = reader.GetInt64(0);
                                    var phoenixPrice = 0.0f;
                                    var tmpOriginalBid = 0.0f;

                                    if (!reader.IsDBNull(2))
                                    {
                                        tmpOriginalBid = reader.GetFloat(2);
                                    }

                                    if (dictKeywordBidsOfPhoenix.TryGetValue(tmpId, out phoenixPrice))
                                    {
                                        unpausedUnpausedKeywordList.Add(new BidStatsLite()
                                        {
                                            KeywordId = reader.GetInt64(0),
                                            Status = reader.GetInt32(1),
                                            OriginalBid = (decimal)tmpOriginalBid,
                                            PositionType = reader.GetInt32(6),
                                            CurrentPosition = reader.IsDBNull(7) ? (int?)null : reader.GetInt32(7),
                                            OriginalPosition = reader.IsDBNull(8) ? (int?)null : reader.GetInt32(8)
                                        });
                                        dictKeywordBidsOfTask.Add(tmpId, phoenixPrice);
                                        allKeywordsPriceDiffs.Add(phoenixPrice - tmpOriginalBid);
                                    }
                                }
                            } // if
                        } // using (var reader = cmd.ExecuteReader())
                    } // using (var cmd = conn.CreateCommand(DbOperationMode.Normal))
                } // using (var conn = SQLiteConnectionManager.GetConnection(taskConnectionString))
                #endregion

                // 显示的关键词数量=返回实际有效的关键词数量
                keywordCount = unpausedUnpausedKeywordList.Distinct().Count();

                // 暂停数量
                pausedCount = unpausedUnpausedKeywordList.Count(p => p.Status == (int) UpdateItemStatus.Pause);

                // 删除数量
                deleteCount = unpausedUnpausedKeywordList.Count(p => p.Status == (int) UpdateItemStatus.Delete);
                // 总价格
                backEndTotalPrice = dictKeywordBidsOfTask.Sum(p => p.Value);
                // 总价格
                originalTotalPrice = unpausedUnpausedKeywordList.Distinct().Sum(p => (float)p.OriginalBid);

                #region 统计涨降变化信息
                // Same classification as the other overload: type 0 unchanged, negative types
                // skipped, type 2 treated as 1, then compared with the band 1 (original below 10)
                // or 3 (10 and above).
                foreach (var keyword in unpausedUnpausedKeywordList)
                {
                    // 计算实际的位置类型
                    var intKeywordPositionType = keyword.PositionType;
                    // 创建推广方案时出价失败 直接+1
                    if (intKeywordPositionType == 0)
                    {
                        totalPositionNotChangedNumber++;
                        continue;
                    }

                    if (intKeywordPositionType < 0)
                    {
                        continue;
                    }

                    if (intKeywordPositionType == 2)
                    {
                        intKeywordPositionType = 1;
                    }

                    int? currentPosition = null;
                    int? originalPosition = null;
                    int truePosition = 0;

                    if (keyword.CurrentPosition != null)
                    {
                        currentPosition = keyword.CurrentPosition.Value;
                    }

                    if (keyword.OriginalPosition != null)
                    {
                        originalPosition = keyword.OriginalPosition.Value;

                        if ((originalPosition.HasValue) && (originalPosition < 10))
                        {
                            truePosition = 1;
                        }
                        else
                        {
                            truePosition = 3;
                        }
                    }

                    #region 统计提升和下降的排名
                    if (!originalPosition.HasValue)
                    {
                        if (currentPosition.HasValue)
                        {
                            totalPositionIncreaseNumber++;
                        }
                        else
                        {
                            totalPositionNotChangedNumber++;
                        }
                    }
                    else
                    {
                        // Example: positionType 1 with originalPosition 12 (band 3) counts as a
                        // rise.
                        if (intKeywordPositionType > truePosition)
                        {
                            totalPositionDecreasedNumber++;
                        }
                        else if (intKeywordPositionType < truePosition)
                        {
                            totalPositionIncreaseNumber++;
                        }
                        else
                        {
                            // Example: band 3, originalPosition 13 becomes 3; a currentPosition of
                            // 5 then counts as a drop.
                            if (truePosition == 3)
                            {
                                originalPosition = originalPosition - 10;
                            }
                            if (originalPosition.HasValue && currentPosition.HasValue &&
                                currentPosition < originalPosition)
                            {
                                totalPositionIncreaseNumber++;
                            }
                            else
                            {
                                if ((originalPosition.HasValue && currentPosition.HasValue) &&
                                    (currentPosition > originalPosition))
                                {
                                    totalPositionDecreasedNumber++;
                                }
                                else
                                {
                                    totalPositionNotChangedNumber++;
                                }
                            }
                        }
                    }
                    #endregion
                }
                #endregion

                #region 统计涨价降价信息
                // Each kept keyword matches exactly one dictionary key, so the three bid counters
                // together equal the number of kept keywords.
                foreach (var item in unpausedUnpausedKeywordList)
                {
                    foreach (var subitem in dictKeywordBidsOfTask)
                    {
                        if (item.KeywordId == subitem.Key)
                        {
                            if ((decimal)subitem.Value > item.OriginalBid)
                            {
                                // 出价增加+1
                                totalIncreasedBidCount++;
                            }
                            else if ((decimal)subitem.Value < item.OriginalBid)
                            {
                                // 出价下跌+1
                                totalDecreasedBidCount++;
                            }
                            else
                            {
                                // 出价不变+1
                                totalBidNotChangedCount++;
                            }
                        }
                    }
                }
                #endregion
            } // if


            #region 计算涨跌总额
            // Positive differences sum into the increase total, negative ones into the decrease
            // total as positive amounts; zeros are ignored.
            foreach (var item in allKeywordsPriceDiffs)
            {
                if ((float) item > 0.0f)
                    totalIncreasedBid += (float) item;
                else if ((float) item < 0.0f)
                    totalDecreasedBid -= (float) item;
            }

            // 涨跌总金额
            totalIncreasedDecreasedDif = totalIncreasedBid - totalDecreasedBid;
            #endregion

            // 添加统计项
            /*
             * 例如:关键词数量, 暂停数量，删除数量
             * 期初总价格，总价格
             * 涨价总金额，跌价总金额，涨跌价差
             * 排名提升、下跌、不变的数目
             * 出价上涨、下跌、不变的数目*/
            var cols = result.Rows;
            // The arguments fill the columns by position and must follow BuildBiddingStatsTable's
            // column order.
            cols.Add(keywordCount, pausedCount, deleteCount, originalTotalPrice, backEndTotalPrice,
                totalIncreasedBid, totalDecreasedBid, totalIncreasedDecreasedDif, totalPositionIncreaseNumber,
                totalPositionDecreasedNumber, totalPositionNotChangedNumber, totalIncreasedBidCount,
                totalDecreasedBidCount, totalBidNotChangedCount);

            return result;
        }

        #endregion

        /// <summary>
        /// 更新账户的出价信息
        /// </summary>
        /// <param name="autoPositionKeywords">需要更新的所有关键词</param>
        public void UpdateKeywordPrice(IEnumerable<AutoPositionKeyword> autoPositionKeywords)
        {
            // Grouping by AccountId sends each keyword to its own account's Phoenix database, one
            // connection per account.
            var groupByAccount = autoPositionKeywords.GroupBy(autoPositionKeyword => autoPositionKeyword.AccountId)
                .Select(newGroup => newGroup);

            // The first parameter is the new price, the second the keyword id, matching the order
            // the parameters are added below.
            var sql = "UPDATE tblPhoenixKeyword SET Price=? where id=?";

            foreach (var account in groupByAccount)
            {
                var oConnectionString = ConnectionStringsCache.Get_Phoenix(account.Key);

                using (var conn = SQLiteConnectionManager.GetConnection(oConnectionString))
                {
                    // Opened in Write mode here, unlike the Normal mode used by the reads in
                    // GetBiddingStats.
                    using (var cmd = conn.CreateCommand(DbOperationMode.Write))
                    {
                        // One transaction per account: if an update throws, the uncommitted
                        // transaction is disposed and that account's changes roll back, while
                        // accounts processed earlier stay committed.
                        using (var trans = conn.BeginTransaction())
                        {
                            cmd.Transaction = trans;
                            cmd.CommandText = sql;

                            // Both parameters are created once and reused for every keyword of the
                            // account; only their values change per row.
                            System.Data.SQLite.SQLiteParameter p1 = SQLiteHelper.MakeParam(null);
                            System.Data.SQLite.SQLiteParameter p2 = SQLiteHelper.MakeParam(null);

                            cmd.Parameters.Add(p1);
                            cmd.Parameters.Add(p2);

                            foreach (var item in account)
                            {
                                // UploadBid becomes the price that GetBiddingStats later reads as
                                // the keyword's Phoenix price. An id with no matching row updates
                                // nothing and raises no error.
                                p1.Value = item.UploadBid;
                                p2.Value = item.KeywordId;

                                cmd.ExecuteNonQuery();
                            }

                            // Commit runs only after every keyword of this account has been
                            // written.
                            trans.Commit();
                        }
                    }
                }
            }
        }
    }
}
