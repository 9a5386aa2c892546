/*
 * Crawls search result pages for the keywords of one auto-position task and turns each outcome
 * into either raw page HTML or a rank stored on the keyword. GetKeywordSearchContent builds a
 * request from the keyword name and the task's area and returns the HTML, or an empty string plus
 * a display message. GetKeywordPosition crawls with the keyword's own prepared request, parses the
 * page, writes PositionType and CurrentPosition onto the keyword, and then runs the callback.
 * Crawl error codes are translated by two switches: one into display text, the other into
 * PostitonStatus codes.
 */
using System;
using VeldaBex.Concert.AutoPosition.Model;
using VeldaBex.Concert.CrawlEngine.Contracts;
using VeldaBex.Concert.CrawlEngine.Parser;
using VeldaBex.Concert.CrawlEngine.FenvitorParser;

namespace VeldaBex.Concert.AutoPosition.UI
{
    public class Crawler
    {
        /// <summary>
        /// Only GetKeywordSearchContent reads the task, for its area and local-bid flag;
        /// GetKeywordPosition relies on the request already attached to the keyword.
        /// </summary>
        private AutoPositionTask task;

        /// <summary>
        /// 爬虫抓取类
        /// </summary>
        /// <param name="task"></param>
        public Crawler(AutoPositionTask task)
        {
            this.task = task;
        }

        public string GetKeywordSearchContent(AutoPositionKeyword keyword, out string errorMsg)
        {
            errorMsg = "";
            // The area display name is computed even for local bids, where the line below replaces
            // it.
            var area_id = new AutoPositionAreas(task.BaseEntity.AreaId).DisplayName;
            var request = new CrawlRequest
                {
                    Keyword = keyword.KeywordName,
                    Area = task.IsLocalBid ? HandleMessage.GetMessage(30806011) : area_id
                };
            var searchResult = VeldaBex.Conert.Fenvitor.PlatformAPI.FenvitorCrawlEngine.Engine.Crawl(request);

            var searchContent = "";
            if (searchResult.Error == null)
            {
                return searchResult.ResultHtml;
            }
            else
            {
                var ex = searchResult.Error as CrawlException;
                
                // On failure the caller gets the translated message through errorMsg and an empty
                // string as the result.
                errorMsg = GetErrorMessage(ex.ErrorCode);
            }
            return searchContent;
        }

        /// <summary>
        /// Translates a crawl error code into display text; any code not listed, including null,
        /// falls through to the generic get-failed text.
        /// </summary>
        private string GetErrorMessage(string errorCode)
        {
            switch (errorCode)
            {
                case "urn:argument:003":
                    return SR.RealTimeError_InvalidArea;
                case "urn:network:004":
                    return SR.RealTimeError_VisitBusy;
                case "urn:network:002":
                case "urn:network:001":
                    return SR.RealTimeError_NetworkError;
                default:
                    return SR.RealTimeError_GetFailed;
            }
        }

        /// <summary>
        /// 获取关键词排名
        /// </summary>
        /// <param name="keyword">关键词</param>
        /// <param name="action">排名获取完毕后的回调</param>
        public void GetKeywordPosition(AutoPositionKeyword keyword, Action action,BidDevice device)
        {
            AdItem chosenItem = null;

            // keyword.CrawlRequest must already hold a CrawlRequest, or this cast throws before
            // any crawl starts.
            var request = (CrawlRequest)keyword.CrawlRequest;
            var searchResult = VeldaBex.Conert.Fenvitor.PlatformAPI.FenvitorCrawlEngine.Engine.Crawl(request);
            if (searchResult.Error == null)
            {
                var parser = new VeldaBex.Concert.CrawlEngine.FenvitorParser.Parser();
                var result = parser.Parse(searchResult.ResultHtml);
                // A matched ad item is the keyword's own ad on the page, so its rank and position
                // type are copied onto the keyword.
                if (result.MatchedAdItemNode != null)
                {
                    chosenItem = result.MatchedAdItemNode.Value;
                    keyword.PositionType = chosenItem.PositionType;
                    keyword.CurrentPosition = chosenItem.Rank;
                }
                else if (result.GetItems.Count == 0)
                {
                    // A page that parsed to no items at all is recorded as having no ads.
                    keyword.PositionType = PositionType.NoAd;
                    keyword.CurrentPosition = PostitonStatus.NOAd;
                }
                else if (chosenItem == null)
                {
                    // Items exist but none matched, so the type becomes None and the position
                    // records NoImpressions.
                    keyword.PositionType = PositionType.None;
					if (searchResult.Error != null)
					{
                        keyword.CurrentPosition = GetErrorPositionCode(((CrawlException)searchResult.Error).ErrorCode);
					}
					else
					{
						keyword.CurrentPosition = PostitonStatus.NoImpressions;
					}
                }
            }
            else
            {
                var ex = searchResult.Error as CrawlException;
                keyword.PositionType = PositionType.None;
                // An error that is not a CrawlException passes null, which maps to GetFailed.
                keyword.CurrentPosition = GetErrorPositionCode(ex != null ? ex.ErrorCode : null);
            }
            
            // The callback runs even after a crawl error; the keyword's position then holds the
            // error code.
            action();
            
       }

        /// <summary>
        /// 排名获取异常时返回的错误码
        /// </summary>
        /// <param name="errorCode"></param>
        /// <returns></returns>
        public static int GetErrorPositionCode(string errorCode)
        {
            // Maps a crawl error code to a PostitonStatus value stored as the keyword's position;
            // network:006 shares NetWorkError with 001 and 002, and network:005 returns the same
            // GetFailed as the default branch, which also handles null.
            switch (errorCode)
            {
                case "urn:network:004":
                    return PostitonStatus.VisitBusy;
                case "urn:network:003":
                    return PostitonStatus.TokenInvalid;
                case "urn:network:002":
                case "urn:network:001":
                case "urn:network:006":
                    return PostitonStatus.NetWorkError;
                case "urn:argument:003":
                    return PostitonStatus.InvalidArea;
                default:
                    return PostitonStatus.GetFailed;
                case "urn:network:005":
                    return PostitonStatus.GetFailed;
            }
        }
    }
}
