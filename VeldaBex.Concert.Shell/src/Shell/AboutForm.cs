using System;
using System.Collections;
using System.Windows.Forms;
using VeldaBex.Concert.License;
using VeldaBex.Concert.StringManagement.Framework;

namespace VeldaBex.Concert.Shell
{
    /// <summary>
    /// The About box: the licence panel (InfoControl), or the upgrade page (UpgradeControl).
    /// </summary>
    public class AboutForm : VeldaBex.Search.Presentation.Controls.SageForm
    {
        public enum ShowType
        {
            ShowInfo,
            ShowUpgrade
        }

        /// <summary>
        /// parameters: extra values for the page; none is read here.
        /// </summary>
        public AboutForm(ShowType showType, Hashtable parameters)
        {
            Control page;
            if (showType == ShowType.ShowUpgrade)
            {
                var upgrade = new UpgradeControl(new LicenseService.LicenseFileConfig().GetLicenseID());
                upgrade.CancelClicked += (s, e) => Close();
                page = upgrade;
                Text = SR.GetString(SR.AboutForm.Upgrade);
            }
            else
            {
                var info = new InfoControl();
                info.CancelClicked += (s, e) => Close();
                info.CallUpgradePage += id => { using (var f = new AboutForm(ShowType.ShowUpgrade, parameters)) f.ShowDialog(this); };
                info.RefreshInfo();
                page = info;
                Text = SR.GetString(SR.AboutForm.Text);
            }
            ClientSize = page.Size;
            page.Dock = DockStyle.Fill;
            Controls.Add(page);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
        }
    }
}
