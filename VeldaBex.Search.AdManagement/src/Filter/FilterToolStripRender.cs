/*
 * Draws filter menus for a styled strip, reading colors from the owner's ToolStripStyle on every
 * paint. For context menus and drop-down menus it picks text colors by enabled and selected state,
 * shifts text to match the optional image margin, and draws separators as horizontal lines. Other
 * strips get the base text rendering and no separator drawing. The image margin is painted only as
 * a vertical line, and only when ShowImageMargin is set.
 */
using VeldaBex.Search.Presentation;
using VeldaBex.Search.Presentation.Controls;
using System.Drawing;
using VeldaBex.Search.Presentation.Styles;
using System.Windows.Forms;

namespace VeldaBex.Search.AdManagement.Filter
{
    public sealed class FilterToolStripRender : RalreNexStripRenderer
    {
        private readonly IStyledStrip owner;

        public FilterToolStripRender(IStyledStrip owner) : base(owner)
        {
            this.owner = owner;
        }

        #region Properties 

        /// <summary>
        /// When false, the margin line is skipped and menu text moves 25 pixels left into the space
        /// the margin would take.
        /// </summary>
        public bool ShowImageMargin { get; set; }

        /// <summary>
        /// Read from the owner on each access, so style changes made on the owner apply at the next
        /// paint.
        /// </summary>
        private ToolStripStyle ToolStripStyle
        {
            get { return owner.ToolStripStyle; }
        }


        #endregion

        #region OnRenderImageMargin

        protected override void OnRenderImageMargin(ToolStripRenderEventArgs e)
        {
            if (ShowImageMargin == true)
            {
                ToolStripStyle toolStripStyle = ToolStripStyle;
                MenuStyle menuStyle = toolStripStyle.MenuStyle;

                // An empty SeparatorColor turns the line off, here and in OnRenderSeparator alike.
                if (!menuStyle.SeparatorColor.IsEmpty)
                {
                    Rectangle affectedBounds = e.AffectedBounds;
                    int x = 29;

                    // The line stops 3 pixels below the top and 4 above the bottom, so bounds with
                    // Y=0 and Height=100 give a line from 3 to 96.
                    int y0 = affectedBounds.Y + 3;
                    int y1 = affectedBounds.Y + affectedBounds.Height - 4;
                    GraphicsUtils.RenderVerticalSeparator(e.Graphics, x, y0, y1, ToolStripStyle.MenuStyle.SeparatorColor);
                }
            }
        }

        #endregion

        #region OnRenderItemText
        protected override void OnRenderItemText(ToolStripItemTextRenderEventArgs e)
        {
            ToolStripItem toolStripItem = e.Item;
            string text = e.Text;
            Rectangle textRect;
            Color textColor;

            if (e.ToolStrip is ContextMenuStrip || e.ToolStrip is ToolStripDropDownMenu)
            {
                if (toolStripItem.Enabled == true)
                {
                    textColor = (toolStripItem.Selected == false) ? ToolStripStyle.MenuStyle.MenuItemStyle.TextColor : ToolStripStyle.MenuStyle.SelectionStyle.StyleColor.TextColor;
                }
                else
                    textColor = ToolStripStyle.MenuStyle.DisabledMenuItemStyle.TextColor;

                textRect = e.TextRectangle;

                // Right-aligned text moves 15 right; with no image margin the net shift is 15 - 25
                // = -10.
                if ((e.TextFormat & TextFormatFlags.Right) == TextFormatFlags.Right) textRect.X += 15;
                if (!ShowImageMargin) textRect.X -= 25;

                TextRenderer.DrawText(e.Graphics, text, toolStripItem.Font, textRect, textColor, e.TextFormat);
            }
            else
            {
                base.OnRenderItemText(e);
            }
        }
        #endregion

        #region OnRenderSeparator

        protected override void OnRenderSeparator(ToolStripSeparatorRenderEventArgs e)
        {
            ToolStripItem toolStripItem = e.Item;
            Rectangle rect = toolStripItem.Bounds;

            // For any other strip nothing is drawn, since the base method is not called.
            if (e.ToolStrip is ContextMenuStrip || e.ToolStrip is ToolStripDropDownMenu)
            {
                ToolStripStyle toolStripStyle = ToolStripStyle;
                MenuStyle menuStyle = toolStripStyle.MenuStyle;

                if (!menuStyle.SeparatorColor.IsEmpty)
                {
                    // An item 22 pixels high puts the line at y=11.
                    int y = rect.Height / 2;
                    int x0 = 0;
                    int x1 = rect.Right - 3;
                    GraphicsUtils.RenderHorizontalSeparator(e.Graphics, x0, x1, y, ToolStripStyle.MenuStyle.SeparatorColor);
                }
            }
        }

        #endregion
    }
}
