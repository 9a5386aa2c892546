using System.Windows.Forms;

namespace VeldaBex.Search.Presentation.Controls
{
    /// <summary>
    /// The column header cell of a SageGridView; custom header cells derive from it.
    /// </summary>
    public class SageGridViewColumnHeaderCell : DataGridViewColumnHeaderCell
    {
    }
}
