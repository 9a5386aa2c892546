/*
 * Selects keyword rows of the grid's data source to drop, either by quality score value or among
 * rows that share the same Keyword. RemoveRowByQuailty and the two RemoveRowByMQuailty overloads
 * filter _datasource on QualityScore or MQualityScore and pass any matches to RemoveKeywords. The
 * Get methods take a row sequence and only compute a result. They find duplicates by grouping on
 * Keyword, and each one decides which members of a group of two or more rows to return. A null
 * source gives an empty array rather than an exception.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using veldaBex.Search.RankHelper.UI.Comm;
using VeldaBex.Concert.Phoenix.OnlineProvider;

namespace veldaBex.Search.RankHelper.UI.Controls
{
    public partial class KeywordDataControl: UserControl
    {
        /// <summary>
        /// Matches every row whose QualityScore equals any value in qualities; a null or empty
        /// array removes nothing.
        /// </summary>
        private void RemoveRowByQuailty(int[] qualities)
        {
            if (qualities != null && qualities.Any())
            {
                var rows = _datasource.Where(d => qualities.Any(q => q == d.QualityScore));
                // RemoveKeywords is called only when at least one row matches.
                if (rows.Any())
                {
                    RemoveKeywords(rows);
                }
            }
        }

        /// <summary>
        /// Single-value form that passes on rows whose MQualityScore equals quality, and calls
        /// nothing when none match.
        /// </summary>
        private void RemoveRowByMQuailty(int quality)
        {
            var rows = _datasource.Where(p => p.MQualityScore == quality);
            if (rows.Any())
            {
                RemoveKeywords(rows);
            }
        }

        /// <summary>
        /// Works like the single-value overload but matches any of several MQualityScore values;
        /// null or empty input does nothing.
        /// </summary>
        private void RemoveRowByMQuailty(int[] qualities)
        {
            if (qualities != null && qualities.Any())
            {
                var rows = _datasource.Where(d => qualities.Any(q => q == d.MQualityScore));
                if (rows.Any())
                {
                    RemoveKeywords(rows);
                }
            }
        }

        /// <summary>
        /// Returns every member of each Keyword group with two or more rows, including the one that
        /// might be kept, so a keyword that appears three times contributes all three rows.
        /// </summary>
        private IEnumerable<GridBindKeyword> GetDuplicateKeywords(IEnumerable<GridBindKeyword> source)
        {
            if(source == null ||!source.Any())
            {
                return new GridBindKeyword[0];
            }

            var dups = new List<GridBindKeyword>();
            var filteredKeywordArray = source.GroupBy(k => k.Keyword);
            foreach (var keywordList in filteredKeywordArray)
            {
                if (keywordList.Count() > 1)
                {
                    dups.AddRange(keywordList);
                }
            }
            return dups;
        }

        /// <summary>
        /// Runs five passes over the duplicate groups in a fixed order: Limited, Invalid, LowMCPC,
        /// ValidButPricingNeedsToBeImproved, then ValidPricedLow. In each pass, a group's rows with
        /// that status are marked only if at least one row in the group has another status. For
        /// example, a keyword with a Limited row, an Invalid row and one other row loses Limited in
        /// pass one and Invalid in pass two, leaving one row.
        /// </summary>
        private IEnumerable<GridBindKeyword> GetKeywordsToRemoveByValid(IEnumerable<GridBindKeyword> source)
        {
            if (source == null)
            {
                return new GridBindKeyword[0];
            }

            var keywordsToRemove = new List<GridBindKeyword>();
            IEnumerable<GridBindKeyword> rows = new GridBindKeyword[0];
            if (source.Any())
            {
                var filteredKeywordArray = source.GroupBy(keyword => keyword.Keyword);
                foreach (var keywordItems in filteredKeywordArray)
                {
                    if (keywordItems.Count() > 1)
                    {
                        rows = keywordItems.Where(p => p.Status == (int)KeywordStatus.Limited);
                        // The count comparison leaves a group untouched when all of its rows have
                        // this status, so a group whose rows are all Limited keeps every row.
                        if (rows.Any() && rows.Count() < keywordItems.Count())
                        {
                            keywordsToRemove.AddRange(rows);
                        }
                    }
                }
                // Marked rows, and any row that shares a KeywordId with them, are filtered out so
                // the next pass regroups only what is left; a group cut down to one row is no
                // longer treated as a duplicate.
                source = source.Where(dk => !keywordsToRemove.Any(rk => rk.KeywordId == dk.KeywordId));
            }
            if (source.Any())
            {
                var filteredKeywordArray = source.GroupBy(keyword => keyword.Keyword);
                foreach (var keywordItems in filteredKeywordArray)
                {
                    if (keywordItems.Count() > 1)
                    {
                        rows = keywordItems.Where(p => p.Status == (int)KeywordStatus.Invalid);
                        if (rows.Any() && rows.Count() < keywordItems.Count())
                        {
                            keywordsToRemove.AddRange(rows);
                        }
                    }
                }
                source = source.Where(dk => !keywordsToRemove.Any(rk => rk.KeywordId == dk.KeywordId));
            }
            if (source.Any())
            {
                var filteredKeywordArray = source.GroupBy(keyword => keyword.Keyword);
                foreach (var keywordItems in filteredKeywordArray)
                {
                    if (keywordItems.Count() > 1)
                    {
                        rows = keywordItems.Where(p => p.Status == (int)KeywordStatus.LowMCPC);
                        if (rows.Any() && rows.Count() < keywordItems.Count())
                        {
                            keywordsToRemove.AddRange(rows);
                        }
                    }
                }
                source = source.Where(dk => !keywordsToRemove.Any(rk => rk.KeywordId == dk.KeywordId));
            }

            if (source.Any())
            {
                var filteredKeywordArray = source.GroupBy(keyword => keyword.Keyword);
                foreach (var keywordItems in filteredKeywordArray)
                {
                    if (keywordItems.Count() > 1)
                    { 
                        rows = keywordItems.Where(p => p.Status == (int)KeywordStatus.ValidButPricingNeedsToBeImproved);
                        if (rows.Any() && rows.Count() < keywordItems.Count())
                        {
                            keywordsToRemove.AddRange(rows);
                        }
                    }
                }
                source = source.Where(dk => !keywordsToRemove.Any(rk => rk.KeywordId == dk.KeywordId));
            }

            if (source.Any())
            {
                var filteredKeywordArray = source.GroupBy(keyword => keyword.Keyword);
                foreach (var keywordItems in filteredKeywordArray)
                {
                    if (keywordItems.Count() > 1)
                    { 
                        rows = keywordItems.Where(p => p.Status == (int)KeywordStatus.ValidPricedLow);
                        if (rows.Any() && rows.Count() < keywordItems.Count())
                        {
                            keywordsToRemove.AddRange(rows);
                        }
                    }
                }
                source = source.Where(dk => !keywordsToRemove.Any(rk => rk.KeywordId == dk.KeywordId));
            }

            // The result lists rows in pass order, so Limited marks come before Invalid ones.
            return keywordsToRemove;
        }

        /// <summary>
        /// For each duplicate Keyword group, returns the rows below the group's highest
        /// QualityScore; ties at the maximum are all kept, so scores 7, 5 and 7 return only the row
        /// with 5. Groups with a single row contribute nothing.
        /// </summary>
        private IEnumerable<GridBindKeyword> GetKeywordsToRemoveByQualityScore(IEnumerable<GridBindKeyword> source)
        {
            if (source == null)
            {
                return new GridBindKeyword[0];
            }

            var filteredKeywordArray = source.GroupBy(keyword => keyword.Keyword);
            // The group count sets only the list's starting capacity, not a limit on its size.
            var keywordsToRemove = new List<GridBindKeyword>(filteredKeywordArray.Count());
            foreach (var keywordList in filteredKeywordArray)
            {
                if (keywordList.Count() > 1)
                {
                    var maxQuality = keywordList.Max(p => p.QualityScore);
                    var keywords = keywordList.Where(p => p.QualityScore != maxQuality);
                    keywordsToRemove.AddRange(keywords);
                }
            }
            return keywordsToRemove;
        }

        /// <summary>
        /// Applies the same rule as GetKeywordsToRemoveByQualityScore but compares MQualityScore,
        /// keeping every row that ties for the group's highest value.
        /// </summary>
        private IEnumerable<GridBindKeyword> GetKeywordsToRemoveByMQualityScore(IEnumerable<GridBindKeyword> source)
        {
            if (source == null)
            {
                return new GridBindKeyword[0];
            }

            var filteredKeywordArray = source.GroupBy(keyword => keyword.Keyword);
            var keywordsToRemove = new List<GridBindKeyword>(filteredKeywordArray.Count());
            foreach (var keywordList in filteredKeywordArray)
            {
                if (keywordList.Count() > 1)
                {
                    var maxQuality = keywordList.Max(p => p.MQualityScore);
                    var keywords = keywordList.Where(p => p.MQualityScore != maxQuality);
                    keywordsToRemove.AddRange(keywords);
                }
            }
            return keywordsToRemove;
        }

    }
}
