/*
 * Applies bids locally: each model's current bid takes its new bid, with no remote call and no
 * result list.
 */
using System.Collections.Generic;
using VeldaBex.Concert.AutoPosition.Database;
using VeldaBex.Concert.AutoBidStrategyBase;

namespace VeldaBex.Concert.AutoPosition.Management
{
    public class BidApi : IBid
    {
        public void Cancel()
        {
        }

        public IList<IKeywordModel> Update(IEnumerable<IKeywordModel> keywordModel)
        {
            foreach (var model in keywordModel)
            {
                // A model of another type throws InvalidCastException here.
                var keyword = (Model.AutoPositionKeyword)model;
                keyword.CurrentBid = keyword.NewBid;
            }
            // Callers get null, not an empty list.
            return null;

        }
    }
}
