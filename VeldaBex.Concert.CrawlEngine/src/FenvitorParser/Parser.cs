using System.Collections.Generic;
using ServiceStack.Text;
using VeldaBex.Concert.CrawlEngine.Parser;
using VeldaBex.Concert.Fenvitor.EvriTo.Entity;

namespace VeldaBex.Concert.CrawlEngine.FenvitorParser
{
    /// <summary>
    /// Reads the platform's live rank answer (the JSON FenvitorAPICrawler returns). The answer
    /// names only the account's own ad: a left (main column) rank gives a Promotion item (the
    /// window's left target), a right rank a Right item; with neither the page has no ad of the
    /// account.
    /// </summary>
    public class Parser : IParser
    {
        public ParserResult Parse(string html)
        {
            var result = new ParserResult();
            var rank = string.IsNullOrEmpty(html) ? null : JsonSerializer.DeserializeFromString<NativeRealTimeRank>(html);
            if (rank == null)
            {
                return result;
            }

            AdItem item = null;
            if (rank.left != null && rank.left.ranking > 0)
            {
                item = new AdItem { PositionType = PositionType.Promotion, Rank = rank.left.ranking };
            }
            else if (rank.right != null && rank.right.ranking > 0)
            {
                item = new AdItem { PositionType = PositionType.Right, Rank = rank.right.ranking };
            }

            if (item != null)
            {
                result.GetItems.Add(item);
                result.MatchedAdItemNode = new LinkedList<AdItem>(result.GetItems).First;
            }
            return result;
        }
    }
}
