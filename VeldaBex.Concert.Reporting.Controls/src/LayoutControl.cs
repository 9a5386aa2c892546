using System.Windows.Forms;

namespace VeldaBex.Concert.Reporting.Controls
{
    /// <summary>
    /// A table of cells: column and row styles, and controls placed at a cell with a span.
    /// </summary>
    public class LayoutControl : TableLayoutPanel
    {
        public TableLayoutColumnStyleCollection Columns
        {
            get { return this.ColumnStyles; }
        }

        public TableLayoutRowStyleCollection Rows
        {
            get { return this.RowStyles; }
        }

        /// <summary>
        /// Removes all controls, columns and rows.
        /// </summary>
        public void Clear()
        {
            this.Controls.Clear();
            this.ColumnStyles.Clear();
            this.RowStyles.Clear();
            this.ColumnCount = 0;
            this.RowCount = 0;
        }

        public void AddCell(Control control, int column, int row, int rowSpan, int columnSpan)
        {
            this.ColumnCount = System.Math.Max(this.ColumnCount, column + columnSpan);
            this.RowCount = System.Math.Max(this.RowCount, row + rowSpan);
            control.Dock = DockStyle.Fill;
            this.Controls.Add(control, column, row);
            this.SetRowSpan(control, rowSpan);
            this.SetColumnSpan(control, columnSpan);
        }
    }
}
