using System;

namespace veldaBex.Search.RankHelper.Entity
{
    /// <summary>
    /// Each report ties a task, a keyword and a domain to a collection date and device. Position is
    /// stored as text rather than a number.
    /// </summary>
    public class RankTaskReport
    {
        /// <summary>
        /// 任务ID
        /// </summary>
        public long TaskID { get; set; }

        /// <summary>
        /// 关键词ID
        /// </summary>
        public long KeywordId { get; set; }

        /// <summary>
        /// 采集日期
        /// </summary>
        public DateTime Date { get; set; }

        /// <summary>
        /// 价格 当前出价
        /// </summary>
        public float Price { get; set; }

        /// <summary>
        /// MPrice is stored, not computed, so unlike KeywordEntity.MCurrentBid it need not equal
        /// Price times MPriceFactor.
        /// </summary>
        public float MPrice { get; set; }

        /// <summary>
        /// 移动折扣
        /// </summary>
        public float MPriceFactor { get; set; }

        /// <summary>
        /// 域名
        /// </summary>
        public string Domain { get; set; }

        /// <summary>
        /// 位置
        /// </summary>
        public string Position { get; set; }

        /// <summary>
        /// 采集设备
        /// </summary>
        public int Device { get; set; }
    }
}
