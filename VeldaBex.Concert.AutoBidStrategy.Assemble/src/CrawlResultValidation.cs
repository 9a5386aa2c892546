/*
 * Pre-checks run on a crawled keyword. Each returns true when bidding may go on and false when the
 * crawl result should stop it. A keyword whose position type is Undefined fails the no-impression
 * check, and one whose status is ErrorFinish fails the crawl-error check. The delay check passes
 * exactly when DelayedHandle reports no need to delay. The methods share no state, so callers may
 * run them in any order.
 */
using VeldaBex.Concert.AutoPosition.Model;
using VeldaBex.Concert.CrawlEngine.Parser ;

namespace VeldaBex.Concert.AutoBidStrategy.Assemble
{
    public static class CrawlResultValidation
    {
        #region 抓取发现无曝光的情况下验证

        /// <summary>
        /// 抓取发现无曝光的情况 有一定频率
        /// </summary>
        /// <param name="keyword"></param>
        /// <returns></returns>
        public static bool NoImpressionValidation(BaseKeyword keyword)
        {
            // An Undefined position type counts as no impression found; every other type passes,
            // Right included.
            if (keyword.PositionType == PositionType.Undefined)
            {
                return false;
            }
            return true;
        }

        #endregion

        #region 验证抓取有错误的情况

        /// <summary>
        /// 验证抓取有错误的情况
        /// </summary>
        /// <param name="keyword"></param>
        /// <returns></returns>
        public static bool CrawlErrorValidation(AutoPositionKeyword keyword)
        {
            if (keyword.Status == AutoPositionStatus.ErrorFinish)
            {
                return false;
            }
            return true;
        }

        #endregion

        #region 判定竞价过程是否需要延时返回

        /// <summary>
        /// 判定竞价过程是否需要延时返回
        /// </summary>
        /// <param name="keyword"></param>
        /// <returns></returns>
        public static bool DelayedValidation(BaseKeyword keyword)
        {
            bool result = DelayedHandle(keyword);
            if (result)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 竞价过程需要延时
        /// </summary>
        /// <param name="_keyword"></param>
        /// <returns></returns>
        private static bool DelayedHandle(BaseKeyword _keyword)
        {
            return false;
        }

        #endregion

    }
}
