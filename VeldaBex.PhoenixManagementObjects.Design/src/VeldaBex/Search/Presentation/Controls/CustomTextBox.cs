using System.Windows.Forms;

namespace VeldaBex.Search.Presentation.Controls
{
    /// <summary>
    /// The text box the editor's dialogs and editors use.
    /// </summary>
    public class CustomTextBox : TextBox
    {
    }
}
