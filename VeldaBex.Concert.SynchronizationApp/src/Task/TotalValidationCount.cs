/*
 * Holds per-kind totals of objects sent for validation and maps an object type to the matching
 * total; the mapping matches UploadInfo.GetFailedCount and GetUpdateCount, so one SEMObjectType
 * picks the same kind of counter in each.
 */
using VeldaBex.Concert.SEMObjects;

namespace VeldaBex.Concert.SynchronizationApp.Task
{
    public class TotalValidationCount
    {
        private int campaignCount;
        /// <summary>
        /// 广告计划总数量
        /// </summary>
        public int CampaignCount
        {
            get { return this.campaignCount; }
            set { campaignCount = value; }
        }

        private int adgroupCount;
        /// <summary>
        /// 广告组总数量
        /// </summary>
        public int AdgroupCount
        {
            get { return this.adgroupCount; }
            set { adgroupCount = value; }
        }

        private int keywordCount;
        /// <summary>
        /// 关键词总数量
        /// </summary>
        public int KeywordCount
        {
            get { return this.keywordCount; }
            set { keywordCount = value; }
        }

        private int adCount;
        /// <summary>
        /// 创意总数量
        /// </summary>
        public int AdCount
        {
            get { return this.adCount; }
            set { adCount = value; }
        }

        private int placementCount;
        /// <summary>
        /// 投放网站总数量
        /// </summary>
        public int PlacementCount
        {
            get { return this.placementCount; }
            set { placementCount = value; }
        }

        /// <summary>
        /// Sets each counter to 0 explicitly; int fields already default to 0, so a new instance
        /// reports 0 for every type.
        /// </summary>
        public TotalValidationCount()
        {
            this.campaignCount = 0;
            this.adgroupCount = 0;
            this.keywordCount = 0;
            this.adCount = 0;
            this.placementCount = 0;
        }

        #region 每种对象的总数量
        /// <summary>
        /// 得到每种类型对象的总数量
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public int GetTotalValidationCount(SEMObjectType type)
        {
            switch (type)
            {
                case SEMObjectType.Campaign:
                    return this.campaignCount;
                case SEMObjectType.AdGroup:
                    return this.adgroupCount;
                // Negative and positive keywords share one counter, so both types return the
                // combined KeywordCount; with KeywordCount 12, either type yields 12.
                case SEMObjectType.NegativeKeyword:
                case SEMObjectType.PositiveKeyword:
                    return this.keywordCount;
                case SEMObjectType.TextAd:
                    return this.adCount;
                // Normal and mobile placements likewise share PlacementCount.
                case SEMObjectType.NormalPlacement:
                case SEMObjectType.MobilePlacement:
                    return this.placementCount;
                // Any type not listed above returns 0 rather than throwing, so an unmapped type
                // reads as having no objects.
                default:
                    return 0;
            }
        }
        #endregion

    }
}
