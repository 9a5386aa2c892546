using System;
using System.Collections.Generic;
using VeldaBex.Concert.AutoBidStrategyBase;

namespace VeldaBex.Concert.AutoPosition.Execution
{
    /// <summary>
    /// Progress of an auto-bid run: the keywords concerned and what happened to them.
    /// </summary>
    public class KeywordBidChangeCompleteEventArgs : EventArgs
    {
        public KeywordBidChangeCompleteEventArgs(IList<IKeywordModel> keywords, AutoBidKeywordState state)
        {
            Keywords = keywords;
            State = state;
        }

        public IList<IKeywordModel> Keywords { get; private set; }

        public AutoBidKeywordState State { get; private set; }
    }
}
