namespace VeldaBex.Concert.AutoPosition.Model
{
    /// <summary>
    /// 任务的地域与出价设置（目标排名、最高限价、最低限价）
    /// </summary>
    public class AutoPositionAreaPrice
    {
        public int AreaId { get; set; }

        public int SearchEngineId { get; set; }

        public int PromotionDesiredPosition { get; set; }

        public decimal PromotionMaxBid { get; set; }

        public int TopDesiredPosition { get; set; }

        public decimal TopMaxBid { get; set; }

        public int RightDesiredPosition { get; set; }

        public decimal RightMaxBid { get; set; }

        public decimal MinBid { get; set; }
    }
}
