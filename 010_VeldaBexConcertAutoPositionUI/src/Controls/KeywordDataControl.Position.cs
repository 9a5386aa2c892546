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
        /// Marks the enabled (not paused) keywords as getting their position and returns them;
        /// paused keywords are left out.
        /// </summary>
        private GridBindKeyword[] UpdateKeywordsfreshPositionStatus(IEnumerable<GridBindKeyword> keywords, int taskId, BidDevice device)
        {
            var enabled = keywords.Where(k => !k.Paused).ToArray();
            foreach (var keyword in enabled)
            {
                keyword.Keyword.Status = AutoPositionStatus.SyncPosition;
            }
            return enabled;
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
