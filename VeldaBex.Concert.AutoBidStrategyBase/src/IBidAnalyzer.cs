using System.Collections.Generic;
using BidAnalyzer;

namespace VeldaBex.Concert.AutoBidStrategyBase
{
    /// <summary>
    /// Searches the bid that reaches a find task's expected rank, given the tries made so far.
    /// </summary>
    public interface IBidAnalyzer
    {
        FindResult Find(FindTask task, List<FindTask> history);
    }
}
