/*
 * Adds a per-cell Enabled flag to the grid's check box cell. While both the flag and the owning
 * grid are enabled, painting is left to the base cell. Otherwise the cell paints its own
 * background and border, then a greyed check box glyph centred in the cell. Clone carries the flag
 * over, so copies the grid makes keep it.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Windows.Forms.VisualStyles;

namespace VeldaBex.Search.Presentation.Controls
{
    public class SageGridViewCheckBoxCell : DataGridViewCheckBoxCell
    {
        /// <summary>
        /// Starts true in the constructor and is read by Paint. The setter does not invalidate, so
        /// a change shows only the next time the cell is painted.
        /// </summary>
        private bool enabled;

        public SageGridViewCheckBoxCell()
            : base()
        {
            this.enabled = true;
        }

        public bool Enabled
        {
            get
            {
                return this.enabled;
            }
            set
            {
                this.enabled = value;
            }
        }

        public override object Clone()
        {
            // The base Clone creates an instance of the runtime type, which makes this cast valid.
            // Only Enabled has to be copied by hand, because the base does not know this field.
            SageGridViewCheckBoxCell cell = (SageGridViewCheckBoxCell)base.Clone();
            cell.Enabled = this.Enabled;
            return cell;
        }

        protected override void Paint(Graphics graphics,
            Rectangle clipBounds, Rectangle cellBounds, int rowIndex,
            DataGridViewElementStates elementState, object value,
            object formattedValue, string errorText,
            DataGridViewCellStyle cellStyle,
            DataGridViewAdvancedBorderStyle advancedBorderStyle,
            DataGridViewPaintParts paintParts)
        {
            // If either the cell or the whole grid is disabled, the greyed drawing below is used
            // instead.
            if (this.enabled && this.DataGridView.Enabled)
            {
                base.Paint(graphics, clipBounds, cellBounds, rowIndex,
                    elementState, value, formattedValue, errorText, cellStyle,
                    advancedBorderStyle, paintParts);
                return;
            }

            if ((paintParts & DataGridViewPaintParts.Background)
                == DataGridViewPaintParts.Background)
            {
                // Paint the background
                SolidBrush cellBackground =
                    new SolidBrush(cellStyle.BackColor);
                graphics.FillRectangle(cellBackground, cellBounds);
                cellBackground.Dispose();
            }
            if ((paintParts & DataGridViewPaintParts.Border)
                == DataGridViewPaintParts.Border)
            {
                this.PaintBorder(graphics, clipBounds, cellBounds, cellStyle,
                    advancedBorderStyle);
            }

            // The image shown in the cell depends on the cell value
            CheckBoxState cbState =
                ((value is bool && (bool)value) || (value is CheckState && (CheckState)value == CheckState.Checked)) ?
                     CheckBoxState.CheckedDisabled : CheckBoxState.UncheckedDisabled;
            // cbState is checked only for true or CheckState.Checked. Indeterminate, false, null
            // or any other value draw the unchecked disabled glyph.
            Size glyphSize =
                CheckBoxRenderer.GetGlyphSize(graphics, cbState);
            Point glyphLocation =
                new Point(cellBounds.X, cellBounds.Y);
            // Integer division centres the glyph: for a 100x20 cell and a 13x13 glyph, the offset
            // is (100-13)/2 = 43 across and (20-13)/2 = 3 down.
            glyphLocation.X +=
                (cellBounds.Width - glyphSize.Width) / 2;
            glyphLocation.Y +=
                (cellBounds.Height - glyphSize.Height) / 2;

            CheckBoxRenderer.DrawCheckBox(graphics, glyphLocation, cbState);
        }
    }
}
