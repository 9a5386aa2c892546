using System.Windows.Forms;

namespace VeldaBex.SEMObjects.Design.CustomerDataGridColumn
{
    /// <summary>
    /// A text cell whose content is left out when rows are copied.
    /// </summary>
    public class DataGridViewIgnoreCopyCell : DataGridViewTextBoxCell
    {
        protected override object GetClipboardContent(int rowIndex, bool firstCell, bool lastCell, bool inFirstRow, bool inLastRow, string format)
        {
            return null;
        }
    }
}
