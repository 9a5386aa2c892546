/*
 * A table row style that also carries the row's layout cells, created lazily on first access so
 * that Cells never returns null.
 */
using System.Windows.Forms;
namespace VeldaBex.Concert.Reporting.Controls
{
    public class LayoutRow : RowStyle
    {
        private LayoutCellCollection cells;
        public LayoutRow() : base() { }
        public LayoutRow(SizeType sizeType) : base(sizeType) { }
        public LayoutRow(SizeType sizeType, float height) : base(sizeType, height) { }
        public LayoutCellCollection Cells
        {
            get
            {
                if (cells == null) cells = new LayoutCellCollection();
                return cells;
            }
        }
    }
}
