namespace VeldaBex.Concert.AutoPosition.Database
{
    /// <summary>
    /// One keyword row read for the bidding summary.
    /// </summary>
    public sealed class BidStatsLite
    {
        public long KeywordId { get; set; }

        public int Status { get; set; }

        public decimal OriginalBid { get; set; }

        public int PositionType { get; set; }

        public int? CurrentPosition { get; set; }

        public int? OriginalPosition { get; set; }
    }
}
