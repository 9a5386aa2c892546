using System;

namespace VeldaBex.Concert.AutoPosition.Model
{
    /// <summary>
    /// 竞价日志（表 tblLog）
    /// </summary>
    public class AutoPositionLog
    {
        public int TaskId { get; set; }

        public int SearchEngineId { get; set; }

        public long KeywordId { get; set; }

        public string KeywordName { get; set; }

        public int Status { get; set; }

        public decimal CurrentBid { get; set; }

        public decimal NewBid { get; set; }

        public int? CurrentPositionCode { get; set; }

        public int PositionGoalCode { get; set; }

        public int PositionType { get; set; }

        public DateTime CreatedTime { get; set; }

        public DateTime InputCrawlerTime { get; set; }

        public DateTime OutputCrawlerTime { get; set; }

        public string Strategy { get; set; }

        public int AdDistribution { get; set; }

        public int PcDistribution { get; set; }

        public int MobileDistribution { get; set; }

        public string[] CompetitorDomain { get; set; }
    }
}
