/*
 * Tallies the result of one kind of upload operation: failed and successful counts per object
 * kind, plus a separate count of successful leaf objects. The two getters turn an SEMObjectType
 * into the matching counter, folding keyword types into one counter and placement types into
 * another, using the same mapping as TotalValidationCount.
 */
using VeldaBex.Concert.SEMObjects;

namespace VeldaBex.Concert.SynchronizationApp.Task
{
    /// <summary>
    /// 发布数据的统计信息
    /// </summary>
    public class UploadInfo
    {
        /// <summary>
        /// 操作失败
        /// </summary>
        public int FailedCampaigns { get; set; }
        /// <summary>
        /// Each Failed counter starts at 0 and only stores what callers assign; nothing here
        /// increments it or checks for negative values.
        /// </summary>
        public int FailedAdGroups { get; set; }
        public int FailedKeywords { get; set; }
        public int FailedTextAds { get; set; }
        public int FailedPlacements { get; set; }
        //操作成功
        public int UpdateCampaigns { get; set; }
        public int UpdateAdGroups { get; set; }
        public int UpdateKeywords { get; set; }
        public int UpdateTextAds { get; set; }
        public int UpdatePlacements { get; set; }

        /// <summary>
        /// SuccessedLeafObjectCount is kept apart from the per-kind counters, and neither getter
        /// reads or changes it.
        /// </summary>
        private int successedLeafObjectCount;
        /// <summary>
        /// 成功操作的叶子对象个数
        /// </summary>
        public int SuccessedLeafObjectCount
        {
            get { return this.successedLeafObjectCount; }
            set { successedLeafObjectCount = value; }
        }

        #region 批量操作成功或者失败对应每种对象的失败数量
        /// <summary>
        /// 得到每种类型对象操作失败的数量
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public int GetFailedCount(SEMObjectType type)
        {
            switch (type)
            {
                case SEMObjectType.Campaign:
                    return this.FailedCampaigns;
                case SEMObjectType.AdGroup:
                    return this.FailedAdGroups;
                // Positive and negative keywords share FailedKeywords: with FailedKeywords 3,
                // either type returns 3.
                case SEMObjectType.PositiveKeyword:
                case SEMObjectType.NegativeKeyword:
                    return this.FailedKeywords;
                case SEMObjectType.TextAd:
                    return this.FailedTextAds;
                case SEMObjectType.NormalPlacement:
                case SEMObjectType.MobilePlacement:
                    return this.FailedPlacements;
                // Types outside these kinds return 0, so an unmapped type looks the same as a type
                // with no failures.
                default:
                    return 0;
            }
        }
        /// <summary>
        /// 得到每种类型对象操作成功的数量
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public int GetUpdateCount(SEMObjectType type)
        {
            switch (type)
            {
                case SEMObjectType.Campaign:
                    return this.UpdateCampaigns;
                case SEMObjectType.AdGroup:
                    return this.UpdateAdGroups;
                case SEMObjectType.PositiveKeyword:
                case SEMObjectType.NegativeKeyword:
                    return this.UpdateKeywords;
                case SEMObjectType.TextAd:
                    return this.UpdateTextAds;
                case SEMObjectType.NormalPlacement:
                case SEMObjectType.MobilePlacement:
                    return this.UpdatePlacements;
                // As in GetFailedCount, any other type yields 0 instead of an exception.
                default:
                    return 0;
            }
        }
        #endregion

    }
}
