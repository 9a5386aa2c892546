/*
 * Works out which rows of a keyword grid should be dropped as duplicates, where a duplicate is any
 * row sharing its KeywordName with another row. Each method groups the given rows by KeywordName
 * and leaves single-row groups alone. Three methods keep the rows holding the highest or lowest
 * value of current bid, clicks or impressions, as chosen by the filter type's DuplicateRemoveMode.
 * One resolves conflicting match types in three ordered passes, and one returns every row of every
 * duplicated name. None of them changes the source; each returns the rows to drop and leaves
 * removing them to the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Collections;

using VeldaBex.Concert.AutoPosition.UI.Common;

namespace VeldaBex.Concert.AutoPosition.UI.Controls
{
    public partial class KeywordDataControl :System.Windows.Forms.UserControl
    {
        /// <summary>
        /// 从当前数据集合中获得符合指定排重类型的关键词集合
        /// </summary>
        /// <param name="source">当前要排重的数据</param>
        /// <param name="type">去重类型</param>
        /// <returns>符合指定排重类型的关键词集合</returns>
        private IEnumerable<GridBindKeyword> GetKeywordsToRemoveByCurrentPCPrice(IEnumerable<GridBindKeyword> source, DuplicateFilterTypeInfo type)
        {
            // A null source gives an empty array; an empty source gives an empty list, since it
            // forms no groups.
            if (source == null)
            {
                return new GridBindKeyword[0];
            }

            //相同关键词分组
            IEnumerable<IGrouping<string, GridBindKeyword>> groups = source.GroupBy<GridBindKeyword, string>(keyword => keyword.KeywordName);

            // GroupBy is deferred, so counting the groups here runs the grouping once and the
            // foreach runs it again. The capacity is only a guess of one removal per group.
            List<GridBindKeyword> keywordsToRemove = new List<GridBindKeyword>(groups.Count<IGrouping<string, GridBindKeyword>>());
            foreach (IGrouping<string, GridBindKeyword> group in groups)
            {
                // A name that occurs once is never a duplicate, so it is never removed.
                if (group.Count<GridBindKeyword>() > 1)
                {
                    // Any DuplicateRemoveMode other than these two adds nothing for the group.
                    if (type.DuplicateRemoveMode == DuplicateRemoveMode.RemoveLowerValue)
                    {
                        //删除组中的所有较低价格的关键词
                        Decimal maxPrice = group.Max<GridBindKeyword>(p => p.CurrentBid);
                        // Every row tied at the maximum stays. For bids 1.5, 3 and 3, only the 1.5
                        // row is removed, so both 3 rows remain and the name can still be
                        // duplicated afterwards.
                        IEnumerable<GridBindKeyword> toRemove = group.Where<GridBindKeyword>(p => p.CurrentBid != maxPrice);
                        keywordsToRemove.AddRange(toRemove);
                    }
                    else if (type.DuplicateRemoveMode == DuplicateRemoveMode.RemoveGreaterValue)
                    {
                        //清理组中所有较高价格的关键词
                        Decimal minPrice = group.Min<GridBindKeyword>(p => p.CurrentBid);
                        // This mirrors the branch above, keeping all rows tied at the minimum. For
                        // bids 1.5, 1.5 and 3, only the 3 row is removed.
                        IEnumerable<GridBindKeyword> toRemove = group.Where<GridBindKeyword>(p => p.CurrentBid != minPrice);
                        keywordsToRemove.AddRange(toRemove);
                    }
                }
            }

            // The list holds the same row objects as the source, so the caller can match them
            // against the grid.
            return keywordsToRemove;
        }

        /// <summary>
        /// 获得重复匹配方式的关键词的集合
        /// </summary>
        /// <param name="source">当前要排重的关键词集合</param>
        /// <returns>匹配方式冲突的关键词集合</returns>
        private IEnumerable<GridBindKeyword> GetKeywordsToRemoveByMatchType(IEnumerable<GridBindKeyword> source)
        {
            if (source == null)
            {
                return new GridBindKeyword[0];
            }

            // This list collects removals from all three passes, and the lazy filters that narrow
            // source between passes read it.
            List<GridBindKeyword> keywordsToRemove = new List<GridBindKeyword>();
            IEnumerable<GridBindKeyword> eligibleKeywords = new GridBindKeyword[0];

            if (source.Any() == true)
            {
                //相同关键词分组
                IEnumerable<IGrouping<string, GridBindKeyword>> groups = source.GroupBy<GridBindKeyword, string>(keyword => keyword.KeywordName);

                // Worked example: "shoes" as Exact, Phrase and Broad loses Exact in this pass and
                // Phrase in the next, and Broad is kept. Two Exact rows of "shoes" lose nothing.
                foreach (var group in groups)
                {
                    //小于两个匹配方式不同的关键词是无法清理的
                    if (group.Count() > 1)
                    {
                        // A group's Exact rows are removed only if the group also holds a row of
                        // another match type. A group made only of Exact rows is left alone.
                        eligibleKeywords = group.Where(p => p.Keyword.MatchType == (int)MatchType.Exact); //相同的关键词中是否有匹配方式为精确的
                        if (eligibleKeywords.Any() == true && eligibleKeywords.Count() < group.Count()) //有精确匹配、并且匹配方式不为精确的关键词数量 > 0
                        {
                            keywordsToRemove.AddRange(eligibleKeywords);
                        }
                    }
                }

                //清理匹配方式是短语的重复关键词 ，当前关键词集合可能已经变化，不能直接调用source
                source = source.Where(dk => !keywordsToRemove.Any(rk => rk.KeywordId == dk.KeywordId));
            }

            // The filter assigned to source is lazy. It checks keywordsToRemove when enumerated,
            // not when assigned, and it matches by KeywordId, so any row sharing an id with a
            // removed row is also left out of the later passes.
            if (source.Any() == true)
            {
                //相同关键词分组
                IEnumerable<IGrouping<string, GridBindKeyword>> groups = source.GroupBy<GridBindKeyword, string>(keyword => keyword.KeywordName);
                foreach (var group in groups)
                {
                    //小于两个匹配方式不同的关键词是无法清理的
                    if (group.Count() > 1)
                    {
                        // This pass sees no group that mixes Exact with other types, because the
                        // Exact rows of such groups were filtered out after the first pass.
                        eligibleKeywords = group.Where(p => p.Keyword.MatchType == (int)MatchType.Phrase); //相同的关键词中是否有匹配方式为短语的
                        if (eligibleKeywords.Any() == true && eligibleKeywords.Count() < group.Count()) //有短语匹配、并且匹配方式不为短语的关键词数量 > 0
                        {
                            keywordsToRemove.AddRange(eligibleKeywords);
                        }
                    }
                }

                //清理匹配方式是广泛的重复关键词,当前关键词集合可能已经变化，不能直接调用source
                source = source.Where(dk => !keywordsToRemove.Any(rk => rk.KeywordId == dk.KeywordId));
            }

            if (source.Any() == true)
            {
                source = source.Where(dk => !keywordsToRemove.Any(rk => rk.KeywordId == dk.KeywordId));
            }

            if (source.Any() == true)
            {
                //相同关键词分组
                IEnumerable<IGrouping<string, GridBindKeyword>> groups = source.GroupBy<GridBindKeyword, string>(keyword => keyword.KeywordName);

                foreach (var group in groups)
                {
                    //小于两个匹配方式不同的关键词是无法清理的
                    if (group.Count() > 1)
                    {
                        // After the first two passes, a group can only mix match types if it holds
                        // a type other than Exact or Phrase. So Broad rows are removed only when
                        // their group holds a row whose match type is none of the three.
                        eligibleKeywords = group.Where(p => p.Keyword.MatchType == (int)MatchType.Broad); //相同的关键词中是否有匹配方式为广泛的
                        if (eligibleKeywords.Any() == true && eligibleKeywords.Count() < group.Count()) //有广泛匹配、并且匹配方式不为广泛的关键词数量 > 0
                        {
                            keywordsToRemove.AddRange(eligibleKeywords);
                        }
                    }
                }
            }

            // Removals appear in pass order: first Exact, then Phrase, then Broad.
            return keywordsToRemove;
        }

        /// <summary>
        /// 从当前数据集合中获得符合指定排重类型的关键词集合    
        /// </summary>
        /// <param name="source">当前的数据</param>
        /// <param name="type">去重类型</param>
        /// <returns>符合指定排重类型的关键词集合</returns>
        private IEnumerable<GridBindKeyword> GetKeywordsToRemoveByClicks(IEnumerable<GridBindKeyword> source, DuplicateFilterTypeInfo type)
        {
            if (source == null)
            {
                return new GridBindKeyword[0];
            }

            //相同关键词分组
            IEnumerable<IGrouping<string, GridBindKeyword>> groups = source.GroupBy<GridBindKeyword, string>(keyword => keyword.KeywordName);

            // This uses the same grouping and capacity as the bid method, but compares the long
            // Clicks value.
            List<GridBindKeyword> keywordsToRemove = new List<GridBindKeyword>(groups.Count<IGrouping<string, GridBindKeyword>>());
            foreach (IGrouping<string, GridBindKeyword> group in groups)
            {
                if (group.Count<GridBindKeyword>() > 1)
                {
                    if (type.DuplicateRemoveMode == DuplicateRemoveMode.RemoveLowerValue)
                    {
                        //删除组中的所有较低访问量的关键词
                        long maxClicks = group.Max<GridBindKeyword>(p => p.Clicks);
                        // Ties at the highest click count all stay. For clicks 10, 40 and 40, only
                        // the 10 row is removed.
                        IEnumerable<GridBindKeyword> toRemove = group.Where<GridBindKeyword>(p => p.Clicks != maxClicks);
                        keywordsToRemove.AddRange(toRemove);
                    }
                    else if (type.DuplicateRemoveMode == DuplicateRemoveMode.RemoveGreaterValue)
                    {
                        //清理组中所有较高访问量的关键词
                        long minClicks = group.Min<GridBindKeyword>(p => p.Clicks);
                        // For clicks 10, 10 and 40, only the 40 row is removed.
                        IEnumerable<GridBindKeyword> toRemove = group.Where<GridBindKeyword>(p => p.Clicks != minClicks);
                        keywordsToRemove.AddRange(toRemove);
                    }
                }
            }

            return keywordsToRemove;
        }

        /// <summary>
        /// 从当前数据集合中获得符合指定排重类型的关键词集合    
        /// </summary>
        /// <param name="source">当前的数据</param>
        /// <param name="type">去重类型</param>
        /// <returns>符合指定排重类型的关键词集合</returns>
        private IEnumerable<GridBindKeyword> GetKeywordsToRemoveByImpressions(IEnumerable<GridBindKeyword> source,
            DuplicateFilterTypeInfo type)
        {
            if (source == null)
            {
                return new GridBindKeyword[0];
            }

            //相同关键词分组
            IEnumerable<IGrouping<string, GridBindKeyword>> groups = source.GroupBy<GridBindKeyword, string>(keyword => keyword.KeywordName);

            // This follows the same pattern as clicks, using Impressions.
            List<GridBindKeyword> keywordsToRemove = new List<GridBindKeyword>(groups.Count<IGrouping<string, GridBindKeyword>>());
            foreach (IGrouping<string, GridBindKeyword> group in groups)
            {
                if (group.Count<GridBindKeyword>() > 1)
                {
                    if (type.DuplicateRemoveMode == DuplicateRemoveMode.RemoveLowerValue)
                    {
                        //删除组中的所有较低展现量的关键词
                        long maxImpressions = group.Max<GridBindKeyword>(p => p.Impressions);
                        // For impressions 5, 9 and 9 in RemoveLowerValue mode, only the 5 row is
                        // removed.
                        IEnumerable<GridBindKeyword> toRemove = group.Where<GridBindKeyword>(p => p.Impressions != maxImpressions);
                        keywordsToRemove.AddRange(toRemove);
                    }
                    else if (type.DuplicateRemoveMode == DuplicateRemoveMode.RemoveGreaterValue)
                    {
                        //清理组中所有较高展现量的关键词
                        long minImpressions = group.Min<GridBindKeyword>(p => p.Impressions);
                        // For impressions 5, 5 and 9 in RemoveGreaterValue mode, only the 9 row is
                        // removed.
                        IEnumerable<GridBindKeyword> toRemove = group.Where<GridBindKeyword>(p => p.Impressions != minImpressions);
                        keywordsToRemove.AddRange(toRemove);
                    }
                }
            }

            return keywordsToRemove;
        }
        /// <summary>
        /// Returns every row whose KeywordName occurs more than once, choosing no row to keep.
        /// </summary>
        private IEnumerable<GridBindKeyword> GetDuplicateKeywords(IEnumerable<GridBindKeyword> source)
        {
            // Null and empty input both give an empty array here, unlike the other methods.
            if (source == null || source.Any() == false)
            {
                return new GridBindKeyword[0];
            }

            List<GridBindKeyword> keywordsToRemove = new List<GridBindKeyword>();
            var groups = source.GroupBy(k => k.KeywordName);
            foreach (var group in groups)
            {
                if (group.Count() > 1)
                {
                    // The whole group is added, so three "shoes" rows yield all three, including
                    // the one the value-based methods would have kept.
                    keywordsToRemove.AddRange(group);
                }
            }
            return keywordsToRemove;
        }
    }	

}
