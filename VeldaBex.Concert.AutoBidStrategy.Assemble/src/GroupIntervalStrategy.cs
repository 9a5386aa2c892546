/*
 * Strategy that reports Analyzer as its result and takes the keyword's group ads. When there are
 * any, it works out the slot two after the last of them, leaving one rank between, and then
 * returns null as its find task.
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
    public class GroupIntervalStrategy : PhoenixStrategy
    {
        public override FindTask? GetFindTask(BaseKeyword keywordModel, out StrategyResult strategyResult)
        {
            strategyResult = StrategyResult.Analyzer;
            //获取广告
            List<AdItem> adItem = keywordModel.GetGroupAdItem();
            if(adItem.Count>0){
                AdItem lastItem = adItem.Last();
                // Adds two on the standardized scale; e.g. a last ad at Top rank 9 gives 11, which
                // maps back to Right rank 1.
                AdItem nextLast = (lastItem.StandardizationPostion() + 2).AdzationPostion();
            }
            return null;
        }
    }
}
