/*
 * Application module that adds a conversion management command to the main ribbon and opens the
 * management dialog from it. The command starts disabled. It is enabled or disabled again each
 * time the current advertiser changes, depending on whether any current account info is returned.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using VeldaBex.Concert.Conversions.Controls;
using VeldaBex.Concert.Core;
using VeldaBex.Concert.Core.Command;
using VeldaBex.Concert.Static;
using VeldaBex.Concert.Security;
using VeldaBex.Concert.StringManagement.Conversions;

namespace VeldaBex.Concert.Conversions
{
    [AppInfo("036484B0-D4FE-4458-BD2C-5786C77110FD", "Conversion Management", "1.0", "veldaBex LLC")]
    public class ConversionManagementApp : AppBase
    {
        private CommandBag cmdManagement;

        public ConversionManagementApp() 
        {
        }

        protected override void OnStart(System.EventArgs e)
        {
            base.OnStart(e);

            // The command goes in the Home management group of MainRibbon, starts disabled, calls
            // ManageConversion when fired and records trace categories. A permission requirement
            // is attached right after.
            cmdManagement = (CommandBag)RegisterConstantCommand().Text(SR.GetString("ConversionManagement")).Image(null, Concert.Static.Properties.Resources.ConversionManagement).Bind("MainRibbon", "Home." + 
                CommandGroups.Home.Management, 2).Enable(false).OnEvent(ManageConversion).Trace("Conversions", "Conversion", "ManageConversion");

            cmdManagement.Permission = AdvertiserFunctionalPermission.AttributionUpdate_ReportingReportPage;
            SecurityService.Default.CurrentAdvertiserChanged += SecurityService_CurrentAdvertiserChanged;
        }
        void SecurityService_CurrentAdvertiserChanged(object sender, System.EventArgs e)
        {
            // Enabled only when the security service returns at least one current account info.
            cmdManagement.Enabled = SecurityService.Default.GetCurrentAccountInfos().Any(); 
        }

        private void ManageConversion(object sender, System.EventArgs e)
        {
            // The form is shown modally and disposed as soon as it closes.
            using (ManageConversionForm form = new ManageConversionForm())
            {
                form.ShowDialog();
            }
        }
    }
}
