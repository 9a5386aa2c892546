using System.Windows.Forms;

namespace VeldaBex.Concert.Conversions.Controls
{
    /// <summary>
    /// The dialog of the "configure tracking URL" command of the conversion manager.
    /// </summary>
    public class ConfigureTrackingUrlForm : Form
    {
        public ConfigureTrackingUrlForm()
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
        }
    }
}
