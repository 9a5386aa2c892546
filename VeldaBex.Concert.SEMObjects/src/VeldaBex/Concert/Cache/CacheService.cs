// In-memory cache that the connectors, handlers and windows share (namespace VeldaBex.Concert.Cache).
// Keys are "<search engine>_<CacheItemType>_<detail type>[_<id>]", so one prefix removes a whole group.
using System;
using System.Collections.Generic;
using System.Linq;
using VeldaBex.Concert.SEMObjects;

namespace VeldaBex.Concert.Cache
{
    public enum CacheItemType
    {
        Object,
        SingleItem,
        List,
        Hierarchy,
        Report
    }

    public sealed class CacheService
    {
        private static readonly CacheService instance = new CacheService();
        private readonly Dictionary<string, object> items = new Dictionary<string, object>();

        public static CacheService Instance
        {
            get { return instance; }
        }

        public void Insert(string key, object value)
        {
            lock (items)
            {
                items[key] = value;
            }
        }

        public T Get<T>(string key) where T : class
        {
            object value;
            lock (items)
            {
                items.TryGetValue(key, out value);
            }
            return value as T;
        }

        public void Remove(string key)
        {
            lock (items)
            {
                items.Remove(key);
            }
        }

        public void RemoveByPrefix(string prefix)
        {
            lock (items)
            {
                foreach (string key in items.Keys.Where(k => k.StartsWith(prefix, StringComparison.Ordinal)).ToList())
                {
                    items.Remove(key);
                }
            }
        }
    }

    public static class CacheHelper
    {
        public static string GetObjectCacheKey(SearchEngineType searchEngine, SEMObjectDetailType detailType, long id)
        {
            return string.Format("{0}_{1}_{2}_{3}", searchEngine, CacheItemType.Object, detailType, id);
        }

        public static string GetChildrenCacheKey(SearchEngineType searchEngine, SEMObjectDetailType parentDetailType, long parentId)
        {
            return string.Format("{0}_{1}_{2}_{3}", searchEngine, CacheItemType.Hierarchy, parentDetailType, parentId);
        }

        public static string GetFenvitorObjectCacheKey(SEMObjectDetailType detailType, long id)
        {
            return GetObjectCacheKey(SearchEngineType.Fenvitor, detailType, id);
        }

        public static string GetFenvitorChildrenCacheKey(SEMObjectDetailType parentDetailType, long parentId)
        {
            return GetChildrenCacheKey(SearchEngineType.Fenvitor, parentDetailType, parentId);
        }

        public static string GetPhoenixObjectCacheKey(SEMObjectDetailType detailType, long id)
        {
            return GetObjectCacheKey(SearchEngineType.Phoenix, detailType, id);
        }

        public static string GetPhoenixChildrenCacheKey(SEMObjectDetailType parentDetailType, long parentId)
        {
            return GetChildrenCacheKey(SearchEngineType.Phoenix, parentDetailType, parentId);
        }

        /// <summary>Removes every item whose key starts with one of the given keys.</summary>
        public static void RemoveByKeys(params string[] keys)
        {
            foreach (string key in keys)
            {
                CacheService.Instance.RemoveByPrefix(key);
            }
        }

        public static void RemoveChildrenCacheObjects(SearchEngineType searchEngine, SEMObjectDetailType parentDetailType)
        {
            RemoveByKeys(string.Format("{0}_{1}_{2}_", searchEngine, CacheItemType.Hierarchy, parentDetailType));
        }

        public static void RemoveObjectsBySearchEngine(SearchEngineType searchEngine)
        {
            foreach (CacheItemType type in new[] { CacheItemType.Object, CacheItemType.SingleItem, CacheItemType.List, CacheItemType.Hierarchy })
            {
                RemoveByKeys(string.Format("{0}_{1}_", searchEngine, type));
            }
        }

        public static void RemoveDailyReportsBySearchEngine(SearchEngineType searchEngine)
        {
            RemoveByKeys(string.Format("{0}_{1}", searchEngine, CacheItemType.Report));
        }

        public static void RemoveAllBySearchEngine(SearchEngineType searchEngine)
        {
            RemoveByKeys(searchEngine + "_");
        }
    }
}
