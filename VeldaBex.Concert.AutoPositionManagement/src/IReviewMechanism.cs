/*
 * Defines the review contract, which checks a batch of auto-position keywords and takes a flag for
 * whether the crawler visits a second URL.
 */
using System.Collections.Generic;
using VeldaBex.Concert.AutoPosition.Model;

namespace VeldaBex.Concert.AutoPositionManagement
{
    public interface IReviewMechanism
    {
        /// <summary>
        /// 执行复查方法
        /// </summary>
        /// <param name="keywords">本次检查的关键词</param>
        /// <param name="flag">是否调用爬虫时访问url2</param>
        void Review(IEnumerable<AutoPositionKeyword> keywords, bool flag = false);
    }
}
