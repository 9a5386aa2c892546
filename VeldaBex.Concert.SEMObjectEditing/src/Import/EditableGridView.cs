/*
 * Sets up a grid based on SageGridView. It starts read-only and selects multiple rows through the
 * row headers. Clipboard copies leave out header text, row headers are visible, columns can be
 * resized, RowHeight is 25 and cell borders are on.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VeldaBex.Concert.StringManagement;
using VeldaBex.Search.Presentation.Controls;

namespace VeldaBex.Concert.SEMObjectEditing.Import
{
    [ToolboxItem(true)]
    [ToolboxBitmap(typeof(DataGridView))]
    public class EditableGridView : SageGridView
    {
        public EditableGridView()
            : base()
        {
            this.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;
            this.MultiSelect = true;

            this.RowHeight = 25;
            this.RowHeadersVisible = true;

            this.AllowUserToResizeColumns = true;
            this.ReadOnly = true;
            this.HasCellBorder = true;
        }
    }
}
