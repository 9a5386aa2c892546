using System.Windows.Forms;

namespace VeldaBex.PhoenixManagementObjects.Design
{
    /// <summary>
    /// Shows the HTML preview of a text ad, from the ad or from the five texts being edited
    /// (title, description 1, description 2, display URL, landing URL).
    /// </summary>
    public class PhoenixAdPreview : UserControl
    {
        private readonly WebBrowser browser = new WebBrowser();

        public PhoenixAdPreview()
        {
            browser.Dock = DockStyle.Fill;
            this.Controls.Add(browser);
            this.AllOldPropertyIsNullOrEmpty = true;
        }

        /// <summary>
        /// True when the ad shown carries no earlier values.
        /// </summary>
        public bool AllOldPropertyIsNullOrEmpty { get; private set; }

        public void UpdateControl(PhoenixAd ad)
        {
            this.AllOldPropertyIsNullOrEmpty = ad == null || !PhoenixObjectUtils.IncludeOldProperty(ad);
            browser.DocumentText = PhoenixAdToPPPreview.Instance.GetSEMObjectPreviousHTML(ad);
        }

        public void UpdateControl2(string[] propertyValues)
        {
            this.AllOldPropertyIsNullOrEmpty = true;
            browser.DocumentText = PhoenixAdToPPPreview.Instance.GetSEMObjectPreviousHTML(propertyValues);
        }
    }
}
