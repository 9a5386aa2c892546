/*
 * Keeps, per task id, the list of keywords a task has not finished bidding on, in one process-wide
 * dictionary guarded by a single lock. Set stores a list for a task only once, Get hands back that
 * same list or null, and ClearList or ClearAll drop entries so a later Set can store a new list.
 */
using System.Collections.Generic;

namespace VeldaBex.Concert.AutoPosition.Model
{
    /// <summary>
    /// 缓存当前组下的正在运行，没有完成出价的词，
    /// </summary>
    public static class RunningCacheKeywords
    {
        /// <summary>
        /// 缓存关键词的Key
        /// </summary>
        private readonly static object syncKeyword = new object();
        /// <summary>
        /// 缓存关键词信息 Dictionary<任务Id，缓存的关键词信息>
        /// </summary>
        static IDictionary<int, IList<AutoPositionKeyword>> CacheObjects = new Dictionary<int, IList<AutoPositionKeyword>>(100);

        /// <summary>
        /// 将关键词放入缓存中
        /// </summary>
        /// <param name="cacheObject">关键词信息</param>
        public static void Set(int taskId, IList<AutoPositionKeyword> cacheObject)
        {
            lock (syncKeyword)
            {
                IList<AutoPositionKeyword> cacheObjectValue;
                // A list already stored for the task wins; a second Set with a different list is
                // ignored until ClearList removes the first.
                if (!CacheObjects.TryGetValue(taskId, out cacheObjectValue))
                {
                    CacheObjects.Add(taskId, cacheObject);
                }
            }
        }

        /// <summary>
        /// 获取指定任务未完成的关键词信息
        /// </summary>
        /// <returns>未完成的关键词信息</returns>
        public static IEnumerable<AutoPositionKeyword> Get(int taskId)
        {
            lock (syncKeyword)
            {
                IList<AutoPositionKeyword> cacheObjectValue;
                if (CacheObjects.TryGetValue(taskId, out cacheObjectValue))
                {
                    // The caller gets the stored list object itself, so changes made to that list
                    // elsewhere appear in every later Get.
                    return cacheObjectValue;
                }
            }
            return null;
        }

        /// <summary>
        /// 清空未完成的关键词
        /// </summary>
        public static void ClearList(int taskId)
        {
            lock (syncKeyword)
            {
                if (CacheObjects.ContainsKey(taskId))
                {
                    CacheObjects.Remove(taskId);
                }
            }
        }

        /// <summary>
        /// 清空所有任务未完成的关键词
        /// </summary>
        public static void ClearAll()
        {
            lock (syncKeyword)
            {
               CacheObjects.Clear();
            }
        }
    }
}
