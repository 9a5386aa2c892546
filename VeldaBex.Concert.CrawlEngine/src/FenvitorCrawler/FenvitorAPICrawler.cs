using System;
using System.Linq;
using System.Net;
using ServiceStack.Text;
using VeldaBex.Concert.CrawlEngine.Contracts;
using VeldaBex.Concert.CrawlEngine.Service;
using VeldaBex.Concert.Fenvitor.EvriTo.ServiceProxy;
using VeldaBex.Concert.SEMObjects;

namespace VeldaBex.Concert.CrawlEngine.FenvitorCrawler
{
    /// <summary>
    /// Gets a keyword's live rank from the Fenvitor platform (tool/realTimeQueryResult) for the
    /// account whose token is the current access key; the result page is the answer's JSON,
    /// read by FenvitorParser.Parser.
    /// </summary>
    public class FenvitorAPICrawler : ICrawler
    {
        /// <summary>Platform code of an invalid or expired token.</summary>
        private const int TokenInvalidCode = 80102;

        public SearchEngineType SearchEngineType
        {
            get { return SearchEngineType.FenvitorParser; }
        }

        public void Crawl(CrawlerRequestItem item)
        {
            var service = ServiceFactory.GetRankService();
            try
            {
                var rank = service.GetRank(item.Request.Keyword, item.Request.Area);
                var failure = service.Failures == null ? null : service.Failures.FirstOrDefault();
                if (failure != null)
                {
                    item.Error = new CrawlException(failure.Code == TokenInvalidCode ? CrawlException.TokenInvalid : CrawlException.GetFailed, failure.Message);
                }
                else
                {
                    item.ResultHtml = JsonSerializer.SerializeToString(rank);
                }
            }
            catch (WebException ex)
            {
                item.Error = new CrawlException(CrawlException.NetworkError, ex.Message, ex);
            }
        }
    }
}
