/*
 * Keeps an in-memory cache of keyword segments keyed by keyword id and fills it from the
 * auto-position data layer. The loaders query keywords by ad group, campaign, account, task,
 * imported text or an id mapping, and add segments that are not yet cached. Most loaders also copy
 * the latest bid, match type, pause flag, quality score and statuses onto segments already cached.
 * They answer with the pooled instances rather than the freshly loaded ones. Id-based lookups read
 * only the cache, so a loader must run first for those ids, and removeKeywordBucket drops a task's
 * ids again.
 */
using VeldaBex.Concert.AutoPosition.Database;
using VeldaBex.Concert.AutoPosition.Model;
using System;
using System.Collections.Generic;
using System.Linq;


namespace VeldaBex.Concert.AutoPosition.Management
{
    [Serializable]
    public class KeywordPool
    {
        #region Singletone

        private static KeywordPool _instance;
        /// <summary>
        /// Creates one shared pool lazily on first access. The constructor stays public, so code
        /// that calls new KeywordPool() gets a separate pool with its own empty bucket and its own
        /// data layer object.
        /// </summary>
        public static KeywordPool Instance
        {
            get
            {
                return _instance ?? (_instance = new KeywordPool());
            }
        }

        #endregion

        /// <summary>
        /// Used by the group, campaign, account and task loaders and by both save methods. The
        /// import and AFS text loaders create their own data layer instance instead.
        /// </summary>
        FenvitorAutoPositionDal _dal; 
        public KeywordPool()
        {
            _dal = new FenvitorAutoPositionDal();
            KeywordBucket = new Dictionary<long, AutoPositionKeywordSegment>();
        }

        /// <summary>
        /// Writes the prices of the given keywords as passed. The bucket is neither read nor
        /// changed, so keywords that were never cached are written as well.
        /// </summary>
        public void Save(IEnumerable<AutoPositionKeyword> keywords)
        {
            _dal.UpdateKeywordPrice(keywords);
        }

        public void SaveAll()
        {
            // Passes only the value of each cached segment's first Segments entry, in one call. A
            // cached segment with no entries makes First throw InvalidOperationException before
            // anything is written.
            _dal.UpdateKeywordPrice(KeywordBucket.Select((i) => i.Value.Segments.First().Value).ToArray());
        }

        /// <summary>
        /// Holds one pooled segment per keyword id. The setter is public, so assigning a new
        /// dictionary replaces the whole cache for every later call.
        /// </summary>
        public Dictionary<long, AutoPositionKeywordSegment> KeywordBucket { get; set; }

        /// <summary>
        /// Merges all keywords of the given ad groups into the bucket. A cached segment keeps its
        /// identity and only the seven copied fields are overwritten. The result lists newly cached
        /// segments first and refreshed ones after, so groups giving ids 5 (cached) and 9 (new)
        /// produce [9, 5], whatever order the query used.
        /// </summary>
        AutoPositionKeywordSegment[] GetKeywordSegmentsByAdGroup(long accountId, long[] groupId)
        {
            List<AutoPositionKeywordSegment> segments = new List<AutoPositionKeywordSegment>();
            // The Root of each row is the segment that is compared with the bucket and stored in
            // it.
            var allKeywords = _dal.GetAfsKeywords(accountId, groupId, VeldaBex.Concert.SEMObjects.SEMObjectDetailType.Fenvitor_AdgroupId, null).Select((i) => i.Root).ToList();
            // Both lists are built before the bucket changes, so each row lands in exactly one of
            // them. If the query returns the same new id twice, both rows go into newKeywords and
            // the second Add throws ArgumentException.
            var newKeywords = allKeywords.Where((i) => !KeywordBucket.ContainsKey(i.KeywordId)).ToList();
            var updateKeywords = allKeywords.Where((i) => KeywordBucket.ContainsKey(i.KeywordId)).ToList();

            foreach (var item in updateKeywords)
            {
                KeywordBucket[item.KeywordId].CurrentBid = item.CurrentBid;
                KeywordBucket[item.KeywordId].MatchType = item.MatchType;
                KeywordBucket[item.KeywordId].Pause = item.Pause;
                KeywordBucket[item.KeywordId].QualityScore = item.QualityScore;
                KeywordBucket[item.KeywordId].KeywordStatus = item.KeywordStatus;
                KeywordBucket[item.KeywordId].CampaignStatus = item.CampaignStatus;
                KeywordBucket[item.KeywordId].AdgroupStatus = item.AdgroupStatus;
            }

            foreach (var item in newKeywords)
            {
                KeywordBucket.Add(item.KeywordId, item);
            }

            segments.AddRange(newKeywords);
            // Like the campaign, account and task loaders, this returns the cached objects.
            // For ids already cached, the caller gets the pooled instance, and only the fields
            // copied above are taken from the database copy.
            segments.AddRange(updateKeywords.Select((i) => KeywordBucket[i.KeywordId]));

            return segments.ToArray();
        }

        public AutoPositionKeyword[] GetKeywordsByAdGroup(long accountId, long groupId)
        {
            var segments = GetKeywordSegmentsByAdGroup(accountId, new[] { groupId });
            // Keeps the value of each segment's first Segments entry and does not use the area
            // indexer. An empty segment makes First throw.
            return segments.Select((i) => i.Segments.First().Value).ToArray();
        }

        public AutoPositionKeyword[] GetKeywordsByAdGroup(long accountId, long[] groupId)
        {
            return GetKeywordSegmentsByAdGroup(accountId, groupId).Select((i) => i.Segments.First().Value).ToArray();
        }

        /// <summary>
        /// Uses the same merge rules as the group loader, but reads the result back from the
        /// bucket. Only ids the query returned are kept, and their order follows the dictionary's
        /// enumeration rather than the query.
        /// </summary>
        AutoPositionKeywordSegment[] GetKeywordSegmentsByAdCamp(long accountId, long[] campId)
        {
            var allKeywords = _dal.GetAfsKeywords(accountId, campId, VeldaBex.Concert.SEMObjects.SEMObjectDetailType.Fenvitor_CampId, null).Select((i) => i.Root).ToArray();
            var newKeywords = allKeywords.Where((i) => !KeywordBucket.ContainsKey(i.KeywordId)).ToList();
            var updateKeywords = allKeywords.Where((i) => KeywordBucket.ContainsKey(i.KeywordId)).ToList();

            foreach (var item in updateKeywords)
            {
                KeywordBucket[item.KeywordId].CurrentBid = item.CurrentBid;
                KeywordBucket[item.KeywordId].MatchType = item.MatchType;
                KeywordBucket[item.KeywordId].Pause = item.Pause;
                KeywordBucket[item.KeywordId].QualityScore = item.QualityScore;
                KeywordBucket[item.KeywordId].KeywordStatus = item.KeywordStatus;
                KeywordBucket[item.KeywordId].CampaignStatus = item.CampaignStatus;
                KeywordBucket[item.KeywordId].AdgroupStatus = item.AdgroupStatus;
            }

            foreach (var item in newKeywords)
            {
                KeywordBucket.Add(item.KeywordId, item);
            }

            // The hash set makes each membership check constant-time, but the filter still walks
            // the whole cache: with 10,000 cached ids and 20 returned, all 10,000 entries are
            // visited.
            var hashIds = new HashSet<long>(allKeywords.Select((i) => i.KeywordId));
            return KeywordBucket.Where((i) => hashIds.Contains(i.Key)).Select((i) => i.Value).ToArray();
        }

        /// <summary>
        /// Returns the first Segments entry of each matching segment, after the account loader has
        /// merged the account's keywords into the bucket.
        /// </summary>
        public AutoPositionKeyword[] GetKeywordsByAccount(long accountId)
        {
            var segments = GetKeywordSegmentsByAccount(accountId);
            return segments.Select((i) => i.Segments.First().Value).ToArray();
        }

        AutoPositionKeywordSegment[] GetKeywordSegmentsByAccount(long accountId)
        {
            // The account id is passed both as the account and as the single id to match, and the
            // account detail type selects the filter.
            var keywords = _dal.GetAfsKeywords(accountId, new[] { accountId }, VeldaBex.Concert.SEMObjects.SEMObjectDetailType.Fenvitor_AccountId, null);
            var allKeywords = keywords.Select(i => i.Root).ToArray();
            var newKeywords = allKeywords.Where((i) => !KeywordBucket.ContainsKey(i.KeywordId)).ToList();
            var updateKeywords = allKeywords.Where((i) => KeywordBucket.ContainsKey(i.KeywordId)).ToList();

            foreach (var item in updateKeywords)
            {
                KeywordBucket[item.KeywordId].CurrentBid = item.CurrentBid;
                KeywordBucket[item.KeywordId].MatchType = item.MatchType;
                KeywordBucket[item.KeywordId].Pause = item.Pause;
                KeywordBucket[item.KeywordId].QualityScore = item.QualityScore;
                KeywordBucket[item.KeywordId].KeywordStatus = item.KeywordStatus;
                KeywordBucket[item.KeywordId].CampaignStatus = item.CampaignStatus;
                KeywordBucket[item.KeywordId].AdgroupStatus = item.AdgroupStatus;
            }

            foreach (var item in newKeywords)
            {
                KeywordBucket.Add(item.KeywordId, item);
            }

            var hashIds = new HashSet<long>(allKeywords.Select((i) => i.KeywordId));
            return KeywordBucket.Where((i) => hashIds.Contains(i.Key)).Select(i => i.Value).ToArray();
        }

        /// <summary>
        /// Takes keyword ids from the data layer's mapping for task.ID and only adds segments that
        /// are not cached. Cached segments keep their earlier bid, match type, quality score and
        /// statuses. Each segment is then read through its indexer with the display name of the
        /// task's area, not through its first entry.
        /// </summary>
        AutoPositionKeyword[] GetKeywordSegmentsByTask(long accountId, AutoPositionTask task)
        {
            var kwIds = _dal.GetKeywords(accountId, task.ID);
            var keywords = _dal.GetAfsKeywords(accountId, kwIds, VeldaBex.Concert.SEMObjects.SEMObjectDetailType.Fenvitor_TaskKwId, null);
            var allKeywords = keywords.Select((i) => i.Root).ToArray();
            // No update list is built here, which is what separates this loader from
            // GetAndUpdateKeywordSegmentsByTask.
            var newKeywords = allKeywords.Where((i) => !KeywordBucket.ContainsKey(i.KeywordId)).ToList();

            foreach (var item in newKeywords)
            {
                KeywordBucket.Add(item.KeywordId, item);
            }

            var hashIds = new HashSet<long>(allKeywords.Select((i) => i.KeywordId));
            // The area name comes only from task.BaseEntity.AreaId, and a new AutoPositionAreas is
            // built for every matching segment. task.IsLocalBid is not read here, whereas
            // GetKeywords(ids, task) does read it.
            return KeywordBucket.Where((i) => hashIds.Contains(i.Key)).Select((i) => i.Value[new AutoPositionAreas(task.BaseEntity.AreaId).DisplayName]).ToArray();
        }

        /// <summary>
        /// Takes ids from the task's own Keywords list instead of a data layer query, so keywords
        /// outside that list are never loaded. Cached segments get the seven fields copied before
        /// their area entry is read.
        /// </summary>
        AutoPositionKeyword[] GetAndUpdateKeywordSegmentsByTask(long accountId, AutoPositionTask task)
        {
            var kwIds = task.Keywords.Select((i) => i.KeywordId);
            var keywords = _dal.GetAfsKeywords(accountId, kwIds, VeldaBex.Concert.SEMObjects.SEMObjectDetailType.Fenvitor_TaskKwId, null);
            var allKeywords = keywords.Select((i) => i.Root).ToArray();
            var newKeywords = allKeywords.Where((i) => !KeywordBucket.ContainsKey(i.KeywordId)).ToList();
            var updateKeywords = allKeywords.Where((i) => KeywordBucket.ContainsKey(i.KeywordId)).ToList();

            foreach (var item in updateKeywords)
            {
                KeywordBucket[item.KeywordId].CurrentBid = item.CurrentBid;
                KeywordBucket[item.KeywordId].MatchType = item.MatchType;
                KeywordBucket[item.KeywordId].Pause = item.Pause;
                KeywordBucket[item.KeywordId].QualityScore = item.QualityScore;
                KeywordBucket[item.KeywordId].KeywordStatus = item.KeywordStatus;
                KeywordBucket[item.KeywordId].CampaignStatus = item.CampaignStatus;
                KeywordBucket[item.KeywordId].AdgroupStatus = item.AdgroupStatus;
            }

            foreach (var item in newKeywords)
            {
                KeywordBucket.Add(item.KeywordId, item);
            }

            //获取最新出价
            var hashIds = new HashSet<long>(allKeywords.Select((i) => i.KeywordId));
            // Ids in task.Keywords that the query did not return are left out, so the result can
            // be shorter than the task's list.
            return KeywordBucket.Where((i) => hashIds.Contains(i.Key)).Select((i) => i.Value[new AutoPositionAreas(task.BaseEntity.AreaId).DisplayName]).ToArray();
        }

        /// <summary>
        /// Public entry that refreshes cached fields before reading each segment's area entry.
        /// </summary>
        public AutoPositionKeyword[] GetAndUpdateKeywordsByTask(long accountId, AutoPositionTask task)
        {
            return GetAndUpdateKeywordSegmentsByTask(accountId, task);
        }

        /// <summary>
        /// Public entry that only adds missing segments. Cached bids and statuses are returned as
        /// they were first loaded unless GetAndUpdateKeywordsByTask or another refreshing loader
        /// has run.
        /// </summary>
        public AutoPositionKeyword[] GetKeywordsByTask(long accountId, AutoPositionTask task)
        {
            return GetKeywordSegmentsByTask(accountId, task);
        }

        public AutoPositionKeyword[] GetKeywordsByAdCamp(long accountId, long campId)
        {
            // Wraps the single campaign id in an array. The result holds each segment's first
            // entry, in bucket order.
            var segments = GetKeywordSegmentsByAdCamp(accountId, new[] { campId });
            return segments.Select((i) => i.Segments.First().Value).ToArray();
        }

        public AutoPositionKeyword[] GetKeywordsByAdCamp(long accountId, long[] campId)
        {
            return GetKeywordSegmentsByAdCamp(accountId, campId).Select((i) => i.Segments.First().Value).ToArray();
        }

        /// <summary>
        /// Returns a new array, but its elements are the pooled segments themselves. Changes made
        /// to them are therefore seen by SaveAll and by later loaders.
        /// </summary>
        public AutoPositionKeywordSegment[] GetAllCacheKeywordSegments()
        {
            return KeywordBucket.Select((i) => i.Value).ToArray();
        }

        /// <summary>
        /// Private lookup that gives null for an id not in the bucket. TryGetValue leaves the out
        /// value at its default instead of throwing KeyNotFoundException.
        /// </summary>
        AutoPositionKeywordSegment this[long id]
        {
            get
            {
                AutoPositionKeywordSegment keyword;
                KeywordBucket.TryGetValue(id, out keyword);
                return keyword;
            }
        }

        /// <summary>
        /// Reads only the cache, so ids never loaded are dropped without error. Duplicates collapse
        /// in the hash set: ids {3, 3, 8} with only 3 cached yield one segment.
        /// </summary>
        AutoPositionKeywordSegment[] GetKeywordSegments(IEnumerable<long> ids)
        {
            var hashids = new HashSet<long>(ids);
            return KeywordBucket.Where((i) => hashids.Contains(i.Key)).Select((i) => i.Value).ToArray();
        }

        /// <summary>
        /// Returns each cached segment's entry for the given area name, in bucket order rather than
        /// in the order of ids.
        /// </summary>
        public AutoPositionKeyword[] GetKeywords(IEnumerable<long> ids, string area)
        {
            return GetKeywordSegments(ids).Select((i) => i[area]).ToArray();
        }

        public AutoPositionKeyword[] GetKeywords(IEnumerable<long> ids, AutoPositionTask task)
        {
            // A local-bid task always uses the fixed literal area name. Otherwise the name comes
            // from the task's AreaId, as in the task loaders.
            var area = task.IsLocalBid ? "本地搜索" : new AutoPositionAreas(task.BaseEntity.AreaId).DisplayName;
            return GetKeywords(ids, area);
        }

        #region 获取关键词

        /// <summary>
        /// 从数据库中检测导入的关键词，返回已存在关键词
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="keywords">广告组名+关键词+匹配模式</param>
        public IEnumerable<AutoPositionKeyword> CheckImportedKeywords(long accountId, IDictionary<string, IDictionary<string, IList<string>>> keywords)
        {
            // Uses a fresh data layer object rather than _dal, so the pool's own data layer
            // instance is not involved.
            FenvitorAutoPositionDal dal = new FenvitorAutoPositionDal();
            var allKeywords = dal.CheckImportedKeywords(accountId, keywords);
            // Each row here is a keyword whose Root is its segment. Cached segments get the seven
            // fields copied from the row, and for new ids the Root is stored.
            var newKeywords = allKeywords.Where((i) => !KeywordBucket.ContainsKey(i.KeywordId)).ToList();
            var updateKeywords = allKeywords.Where((i) => KeywordBucket.ContainsKey(i.KeywordId)).ToList();

            foreach (var item in updateKeywords)
            {
                KeywordBucket[item.KeywordId].CurrentBid = item.CurrentBid;
                KeywordBucket[item.KeywordId].MatchType = item.MatchType;
                KeywordBucket[item.KeywordId].Pause = item.Pause;
                KeywordBucket[item.KeywordId].QualityScore = item.QualityScore;
                KeywordBucket[item.KeywordId].KeywordStatus = item.KeywordStatus;
                KeywordBucket[item.KeywordId].CampaignStatus = item.CampaignStatus;
                KeywordBucket[item.KeywordId].AdgroupStatus = item.AdgroupStatus;
            }

            foreach (var item in newKeywords)
            {
                KeywordBucket.Add(item.KeywordId, item.Root);
            }

            var hashIds = new HashSet<long>(allKeywords.Select((i) => i.KeywordId));
            // The result is lazy and the bucket is filtered only when the caller enumerates it. It
            // reflects the cache at that moment, so ids removed in between are missing. Changing
            // KeywordBucket during that enumeration makes Dictionary throw
            // InvalidOperationException. The hash set of ids is fixed now.
            return KeywordBucket.Where((i) => hashIds.Contains(i.Key)).Select((i) => i.Value.Segments.First().Value);
        }

        /// <summary>
        /// 检测AFS关键词质量度和匹配模式差异。
        /// </summary>
        /// <param name="optimalQualityFirst">寻找最新质量度关键词。</param>
        /// <param name="optimalExactFirst">寻找最新匹配模式关键词。</param>
        public IEnumerable<AutoPositionKeyword> GetAfsKeywords(long accountId, IEnumerable<string> keywordTexts, bool optimalQualityFirst, bool optimalExactFirst)
        {
            // Applies the same merge and lazy result as CheckImportedKeywords to keywords looked
            // up by text. The two flags are passed to the data layer unchanged, and this method
            // adds no filtering of its own.
            FenvitorAutoPositionDal dal = new FenvitorAutoPositionDal();
            var allKeywords = dal.GetAfsKeywords(accountId, keywordTexts, optimalQualityFirst,optimalExactFirst);
            var newKeywords = allKeywords.Where((i) => !KeywordBucket.ContainsKey(i.KeywordId)).ToList();
            var updateKeywords = allKeywords.Where((i) => KeywordBucket.ContainsKey(i.KeywordId)).ToList();

            foreach (var item in updateKeywords)
            {
                KeywordBucket[item.KeywordId].CurrentBid = item.CurrentBid;
                KeywordBucket[item.KeywordId].MatchType = item.MatchType;
                KeywordBucket[item.KeywordId].Pause = item.Pause;
                KeywordBucket[item.KeywordId].QualityScore = item.QualityScore;
                KeywordBucket[item.KeywordId].KeywordStatus = item.KeywordStatus;
                KeywordBucket[item.KeywordId].CampaignStatus = item.CampaignStatus;
                KeywordBucket[item.KeywordId].AdgroupStatus = item.AdgroupStatus;
            }

            foreach (var item in newKeywords)
            {
                KeywordBucket.Add(item.KeywordId, item.Root);
            }

            var hashIds = new HashSet<long>(allKeywords.Select((i) => i.KeywordId));
            return KeywordBucket.Where((i) => hashIds.Contains(i.Key)).Select((i) => i.Value.Segments.First().Value);
        }

        /// <summary>
        /// Limits the text lookup to the given campaigns. Merging and the lazy result work as in
        /// the overload without campaigns.
        /// </summary>
        public IEnumerable<AutoPositionKeyword> GetAfsKeywords(long accountId, IEnumerable<long> campaignIds, IEnumerable<string> keywordTexts, bool optimalQualityFirst, bool optimalExactFirst)
        {
            FenvitorAutoPositionDal dal = new FenvitorAutoPositionDal();
            var allKeywords = dal.GetAfsKeywords(accountId, campaignIds,keywordTexts, optimalQualityFirst, optimalExactFirst);
            var newKeywords = allKeywords.Where((i) => !KeywordBucket.ContainsKey(i.KeywordId)).ToList();
            var updateKeywords = allKeywords.Where((i) => KeywordBucket.ContainsKey(i.KeywordId)).ToList();

            foreach (var item in updateKeywords)
            {
                KeywordBucket[item.KeywordId].CurrentBid = item.CurrentBid;
                KeywordBucket[item.KeywordId].MatchType = item.MatchType;
                KeywordBucket[item.KeywordId].Pause = item.Pause;
                KeywordBucket[item.KeywordId].QualityScore = item.QualityScore;
                KeywordBucket[item.KeywordId].KeywordStatus = item.KeywordStatus;
                KeywordBucket[item.KeywordId].CampaignStatus = item.CampaignStatus;
                KeywordBucket[item.KeywordId].AdgroupStatus = item.AdgroupStatus;
            }

            foreach (var item in newKeywords)
            {
                KeywordBucket.Add(item.KeywordId, item.Root);
            }

            var hashIds = new HashSet<long>(allKeywords.Select((i) => i.KeywordId));
            return KeywordBucket.Where((i) => hashIds.Contains(i.Key)).Select((i) => i.Value.Segments.First().Value);
        }

        /// <summary>
        /// Like GetKeywordsByTask, only adds segments that are not cached. Cached segments come
        /// back with their earlier bid, match type, quality score and statuses.
        /// </summary>
        public IEnumerable<AutoPositionKeyword> GetAfsKeywords(IDictionary<long, IList<long>> keywordIdsMapping)
        {
            FenvitorAutoPositionDal dal = new FenvitorAutoPositionDal();
            // This method always passes false as the second argument.
            var allKeywords = dal.GetAfsKeywords(keywordIdsMapping, false);
            var newKeywords = allKeywords.Where((i) => !KeywordBucket.ContainsKey(i.KeywordId)).ToList();

            foreach (var item in newKeywords)
            {
                KeywordBucket.Add(item.KeywordId, item.Root);
            }

            var hashIds = new HashSet<long>(allKeywords.Select((i) => i.KeywordId));
            return KeywordBucket.Where((i) => hashIds.Contains(i.Key)).Select((i) => i.Value.Segments.First().Value);
        }
        #endregion

        /// <summary>
        /// 移除关键词缓存
        /// </summary>
        /// <param name="task"></param>
        public void removeKeywordBucket(AutoPositionTask task)
        { 
            //删除的只能是任务内含有的词
            List<long> KeywordIds = task.Keywords.Select(S => S.KeywordId).ToList();
            // Only ids in task.Keywords are removed, and Dictionary.Remove returns false for an id
            // that is not cached, so repeating the call does not throw. The bucket is keyed by id
            // alone, so another task using the same keyword also loses that entry, and its next
            // loader call caches a new segment object.
            KeywordIds.ForEach(item => KeywordBucket.Remove(item));
        }        
    }
}
