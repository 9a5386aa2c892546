namespace VeldaBex.Concert.AutoPosition.Database
{
    /// <summary>
    /// Keyword status values counted by the bidding summary (4 = paused, as the Fenvitor summary
    /// counts it).
    /// </summary>
    public enum UpdateItemStatus
    {
        Pause = 4,
        Delete = 5
    }
}
