using System.Collections.Generic;
using VeldaBex.Concert.Core;

namespace VeldaBex.Concert.Phoenix.AutoBidApp
{
    /// <summary>
    /// The Phoenix auto-bid app (app id 934037D0-6EE0-4A4F-99D2-EE382CE04BA2) as the keyword
    /// editing app calls it. The app itself is not part of this program, so the apps cache holds
    /// none and the call ends in the editing app's auto-bid error.
    /// </summary>
    public abstract class PhoenixAutoBidApp : AppBase
    {
        public abstract void CreateNewTask(long accountId, IEnumerable<long> keywordIds);
    }
}
