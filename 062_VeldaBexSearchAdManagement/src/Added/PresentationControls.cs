using System.Windows.Forms;

namespace VeldaBex.Search.Presentation.Controls
{
    /// <summary>
    /// The progress bar of the editor's dialogs.
    /// </summary>
    public class SageProgressBar : ProgressBar
    {
    }

    /// <summary>
    /// The tab control of the editor's dialogs.
    /// </summary>
    public class SageTabControl : TabControl
    {
    }
}
