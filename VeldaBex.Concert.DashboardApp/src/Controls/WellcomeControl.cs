using System.Windows.Forms;

namespace VeldaBex.Concert.DashboardApp.Controls
{
    /// <summary>
    /// The welcome page of the dashboard.
    /// </summary>
    public class WellcomeControl : UserControl
    {
        public WellcomeControl()
        {
            this.Dock = DockStyle.Fill;
        }
    }
}
