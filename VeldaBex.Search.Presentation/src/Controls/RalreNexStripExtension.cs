using System.Drawing;
using System.Windows.Forms;

namespace VeldaBex.Search.Presentation.Controls
{
    /// <summary>
    /// Helpers of RalreNexStrip and its renderer.
    /// </summary>
    public static class RalreNexStripExtension
    {
        /// <summary>
        /// Sets the size of an item whose AutoSize is off to its preferred size, which includes
        /// its padding.
        /// </summary>
        public static void UpdateSize(this ToolStripItem item, ToolStrip owner)
        {
            item.Size = item.GetPreferredSize(Size.Empty);
        }

        /// <summary>
        /// Whether the strip is a menu: a menu bar or a drop-down or context menu.
        /// </summary>
        public static bool IsMenuStrip(this ToolStrip toolStrip)
        {
            return toolStrip is MenuStrip || toolStrip is ToolStripDropDownMenu;
        }
    }
}
