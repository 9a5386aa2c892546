using System.Drawing;
using System.Windows.Forms;
using VeldaBex.Search.Presentation.Controls;

namespace VeldaBex.Concert.SynchronizationApp.Controls
{
    /// <summary>
    /// A grid cell that draws a progress bar while one is added; CellProgressBar holds its
    /// Maximum and Value. After RemoveProgressBar the cell draws its text value only.
    /// </summary>
    public class ProgressGridCell : DataGridViewTextBoxCell
    {
        private bool showBar;

        public CustomProgressBar CellProgressBar { get; private set; }

        public void AddProgressBar()
        {
            if (CellProgressBar == null)
            {
                CellProgressBar = new CustomProgressBar();
            }
            showBar = true;
            DataGridView?.InvalidateCell(this);
        }

        public void RemoveProgressBar()
        {
            showBar = false;
            DataGridView?.InvalidateCell(this);
        }

        public override object Clone()
        {
            ProgressGridCell cell = (ProgressGridCell)base.Clone();
            cell.CellProgressBar = CellProgressBar;
            cell.showBar = showBar;
            return cell;
        }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex,
            DataGridViewElementStates cellState, object value, object formattedValue, string errorText,
            DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
            if (!showBar || CellProgressBar == null)
            {
                return;
            }
            Rectangle bar = new Rectangle(cellBounds.X + 3, cellBounds.Y + 4, cellBounds.Width - 7, cellBounds.Height - 9);
            graphics.DrawRectangle(SystemPens.ControlDark, bar);
            int maximum = CellProgressBar.Maximum;
            if (maximum > 0 && CellProgressBar.Value > 0)
            {
                int width = (int)((long)(bar.Width - 1) * System.Math.Min(CellProgressBar.Value, maximum) / maximum);
                using (Brush brush = new SolidBrush(CellProgressBar.BarColor))
                {
                    graphics.FillRectangle(brush, bar.X + 1, bar.Y + 1, width, bar.Height - 1);
                }
            }
        }
    }
}
