using System.Collections.Generic;

namespace VeldaBex.Concert.CrawlEngine.Parser
{
    /// <summary>
    /// What a parser read from one result page.
    /// </summary>
    public class ParserResult
    {
        public ParserResult()
        {
            GetItems = new List<AdItem>();
        }

        /// <summary>
        /// All ads of the page, in page order.
        /// </summary>
        public List<AdItem> GetItems { get; set; }

        /// <summary>
        /// The ad that belongs to the keyword's own domains, or null when none matched.
        /// </summary>
        public LinkedListNode<AdItem> MatchedAdItemNode { get; set; }
    }

    /// <summary>
    /// Reads the ads of a result page.
    /// </summary>
    public interface IParser
    {
        ParserResult Parse(string html);
    }
}
