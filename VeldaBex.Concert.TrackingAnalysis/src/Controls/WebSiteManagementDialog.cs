using System.Windows.Forms;

namespace VeldaBex.Concert.TrackingAnalysis.Controls
{
    /// <summary>
    /// The dialog of the "manage websites" command of the analysis navigator.
    /// </summary>
    public class WebSiteManagementDialog : Form
    {
        public WebSiteManagementDialog()
        {
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
        }
    }
}
