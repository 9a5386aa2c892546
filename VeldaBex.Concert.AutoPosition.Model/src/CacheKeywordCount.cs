/*
 * Keeps per-task keyword counters in one process-wide dictionary keyed by task id, each value a
 * three-slot list of total, completed and failed counts. SetCount must run first for a task, since
 * every other update silently does nothing for an unknown id. ClearBaseCount starts a new round
 * keeping the total, ClearCount drops one task, ClearAll drops all.
 */
using System.Collections.Generic;

namespace VeldaBex.Concert.AutoPosition.Model
{
    public static class CacheKeywordCount
    {
        private readonly static object syncCount = new object();
        /// <summary>
        /// Slot 0 holds the total, slot 1 the completed count and slot 2 the failed count; the
        /// capacity of 100 only presizes the table.
        /// </summary>
        static IDictionary<int, IList<int>> _cacheCount = new Dictionary<int, IList<int>>(100);

        /// <summary>
        /// 设置关键词总数，正常执行数，和失败数
        /// </summary>
        /// <param name="count">关键词总数</param>
        public static void SetCount(int taskId, int count)
        {
            lock (syncCount)
            {
                IList<int> cacheCountValue;
                // An existing entry is left untouched, so calling SetCount again with a new total
                // does not replace it; ClearCount must run first to reset the total.
                if (!_cacheCount.TryGetValue(taskId, out cacheCountValue))
                {
                    IList<int> ic = new List<int>() { count, 0, 0 };
                    _cacheCount.Add(taskId, ic);
                }
            }
        }

        /// <summary>
        /// 当次出价完成后设置状态总数
        /// </summary>
        /// <param name="type">true:执行数；fase：失败数</param>
        public static void SetStatusCount(int taskId, bool type)
        {
            lock (syncCount)
            {
                IList<int> cacheCountValue;
                if (_cacheCount.TryGetValue(taskId, out cacheCountValue))
                {
                    // For example, after SetCount(7, 10) the list is [10, 0, 0]; two calls with
                    // true and one with false leave it at [10, 2, 1].
                    if (type)
                    {
                        _cacheCount[taskId][1] = _cacheCount[taskId][1] + 1;
                    }
                    else
                    {
                        _cacheCount[taskId][2] = _cacheCount[taskId][2] + 1;
                    }
                }
            }
        }

        /// <summary>
        /// Overwrites the failure count at index 2 with failedCount instead of adding to it; an
        /// unknown task id is ignored.
        /// </summary>
        public static void SetBaseFailedCount(int taskId, int failedCount)
        {
            lock (syncCount)
            {
                IList<int> cacheCountValue;
                if (_cacheCount.TryGetValue(taskId, out cacheCountValue))
                {
                   _cacheCount[taskId][2]=failedCount;
                }
            }
        }
        /// <summary>
        /// 获取关键统计信息
        /// </summary>
        /// <returns>关键词统计</returns>
        public static IEnumerable<int> GetCount(int taskId)
        {
            lock (syncCount)
            {
                IList<int> cacheCountValue;
                if (_cacheCount.TryGetValue(taskId, out cacheCountValue))
                {
                    // The stored list itself is returned rather than a copy, so later increments
                    // show up in what the caller holds; an unknown task yields null.
                    return cacheCountValue;
                }
            }
            return null;
        }

        /// <summary>
        /// 清空指定任务的统计数
        /// </summary>
        public static void ClearBaseCount(int taskId)
        {
            lock (syncCount)
            {
                IList<int> cacheCountValue;
                if (_cacheCount.TryGetValue(taskId, out cacheCountValue))
                {
                    // Slot 0, the total, is kept so the same task can begin a new round without
                    // calling SetCount again.
                    cacheCountValue[1] = 0;
                    cacheCountValue[2] = 0;
                }
            }
        }

        /// <summary>
        /// 清空指定任务的统计数
        /// </summary>
        public static void ClearCount(int taskId)
        {
            lock (syncCount)
            {
                if (_cacheCount.ContainsKey(taskId))
                {
                    _cacheCount.Remove(taskId);
                }
            }
        }

        /// <summary>
        /// 清空所有任务的统计
        /// </summary>
        public static void ClearAll()
        {
            lock (syncCount)
            {
                _cacheCount.Clear();
            }
        }
    }
}
