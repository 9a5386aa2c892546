namespace VeldaBex.Concert.AutoPosition.Model
{
    /// <summary>
    /// 当前排名信息
    /// </summary>
    public sealed class CurrentPositionLite
    {
        /// <summary>
        /// 关键字Id
        /// </summary>
        public long KeywordId { get; set; }
        /// <summary>
        /// 出价目标：排名 or 价格
        /// </summary>
        public int PositionType { get; set; }
        /// <summary>
        /// 页面排名
        /// </summary>
        public int CurrentPosition { get; set; }
        /// <summary>
        /// 竞争对手的域名
        /// </summary>
        public string[] CompetitorDomain { get; set; }
        /// <summary>
        /// 广告显示映射关系
        /// </summary>
        public int AdvertisementDistribution { get; set; }
    }
}
