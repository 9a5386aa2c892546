using System;

namespace VeldaBex.Concert.AutoBidStrategyBase
{
    /// <summary>
    /// Counts the bid rounds reported back for one keyword in a run.
    /// </summary>
    [Serializable]
    public class DebugInfo
    {
        public int Step { get; private set; }

        /// <summary>
        /// Acknowledges one reported round.
        /// </summary>
        public void Roger()
        {
            Step++;
        }
    }
}
