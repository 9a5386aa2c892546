using System.Collections.Generic;

namespace VeldaBex.Concert.AutoBidStrategyBase
{
    /// <summary>
    /// Uploads new bids; Update returns the keywords whose upload failed.
    /// </summary>
    public interface IBid
    {
        IList<IKeywordModel> Update(IEnumerable<IKeywordModel> keywordModel);

        void Cancel();
    }
}
