/*
 * Two result holders for searches. FullTextSearchResult carries the found objects and a count that
 * the caller sets. AdvancedSearchResult carries performance rows and works out its count from
 * them.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace VeldaBex.Concert.SEMObjects
{
    /// <summary>
    /// 根据全文查找得到的结果
    /// </summary>
    public class FullTextSearchResult
    {
        public SEMObjectDetailType ObjectDetailType
        {
            get;
            set;
        }

        /// <summary>
        /// 搜索得到的对象列表
        /// </summary>
        public IEnumerable<SEMObjectBase> Objects { get; set; }

        /// <summary>
        /// 找到的对象数量
        /// </summary>
        public int TotalCount { get; set; }
    }


    /// <summary>
    /// 根据高级搜索得到的结果（搜索引擎业绩）
    /// </summary>
    public class AdvancedSearchResult
    {
        public SEMObjectDetailType ObjectDetailType
        {
            get;
            set;
        }

        /// <summary>
        /// 搜索得到的对象业绩列表
        /// </summary>
        public IEnumerable<SEMObjectPerformance> ObjectPerformances { get; set; }

        /// <summary>
        /// 找到的对象数量
        /// </summary>
        public int TotalCount
        {
            get
            {
                if (this.ObjectPerformances == null)
                {
                    return 0;
                }
                // LINQ Count uses the collection's own count when the sequence is an ICollection.
                // Otherwise it walks the whole sequence on every read, so a lazy query is run
                // again each time.
                return this.ObjectPerformances.Count();
            }
        }
    }
}
