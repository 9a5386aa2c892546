using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using VeldaBex.Concert.AutoPosition.Model;
using VeldaBex.Concert.AutoPosition.UI.Common;

namespace VeldaBex.Concert.AutoPosition.UI.Controls
{
    public partial class KeywordDataControl : UserControl
    {
        /// <summary>
        /// Returns the enabled (not paused) keywords; paused keywords are left out. Their bid
        /// status stays at rest, so a run after the refresh still takes them up.
        /// </summary>
        private GridBindKeyword[] UpdateKeywordsfreshPositionStatus(IEnumerable<GridBindKeyword> keywords, int taskId, BidDevice device)
        {
            return keywords.Where(k => !k.Paused).ToArray();
        }

        /// <summary>
        /// Shows the performance figures of the keywords now bound to the grid.
        /// </summary>
        private void LoadPerformanceFromMemory()
        {
            RefreshPerformance();
        }
    }
}
