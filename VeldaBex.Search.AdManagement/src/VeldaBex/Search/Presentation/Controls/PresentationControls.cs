using System.Drawing;
using System.Windows.Forms;

namespace VeldaBex.Search.Presentation.Controls
{
    /// <summary>
    /// The progress bar of the editor's dialogs.
    /// </summary>
    public class SageProgressBar : ProgressBar
    {
        public Color BarColor
        {
            get { return this.ForeColor; }
            set { this.ForeColor = value; }
        }
    }

    /// <summary>
    /// The tab control of the editor's dialogs.
    /// </summary>
    public class SageTabControl : TabControl
    {
    }
}
