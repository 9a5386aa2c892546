/*
 * Strategy that reports Analyzer as its result and takes the keyword's group ads. When there are
 * any, it puts the keyword's expected position and the first group ad's rank on the same
 * standardized scale, so the two can be compared, and returns null as its find task.
 */
using VeldaBex.Concert.AutoBidStrategyBase;
using BidAnalyzer;
using VeldaBex.Concert.AutoPosition.Model;
using System.Collections.Generic;
using System.Linq;
using System;
using VeldaBex.Concert.CrawlEngine.Parser;

namespace VeldaBex.Concert.AutoBidStrategy.Assemble
{
    [Serializable]
    public class GroupSuppressStrategy : PhoenixStrategy
    {
        public override FindTask? GetFindTask(BaseKeyword keywordModel, out StrategyResult strategyResult)
        {
            strategyResult = StrategyResult.Analyzer;
            //获取广告
            List<AdItem> adItem = keywordModel.GetGroupAdItem();
            if (adItem.Count > 0)
            {
                AdItem adItemZero = adItem.First();
                // E.g. right desired 2 gives 12, which is comparable with a first ad at Right rank
                // 1, standardized as 11.
                int intZero = keywordModel.StandardizationExpectPostion();//期望排名标准化
                int nowAdItem = adItemZero.StandardizationPostion();//当前排名标准化
            }
            return null;
        }
    }
}
