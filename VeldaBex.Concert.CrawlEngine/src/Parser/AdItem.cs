namespace VeldaBex.Concert.CrawlEngine.Parser
{
    /// <summary>
    /// One ad found on a result page.
    /// </summary>
    public class AdItem
    {
        public PositionType PositionType { get; set; }

        /// <summary>
        /// Rank within its own area (upper slots or side slots), starting from 1.
        /// </summary>
        public int Rank { get; set; }

        public string DisplayURL { get; set; }
    }
}
