/*
 * Shows a license-restriction dialog. A key and a success flag pick its caption, title and body
 * template from localized strings, and SetCounter then fills the template with usage counts. The
 * constructor must run first so the template exists. SetCounter may be called from any thread, and
 * each call overwrites the body text. The upgrade link opens the upgrade view of AboutForm as a
 * modal dialog.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using VeldaBex.Concert.Shell;
using VeldaBex.Concert.StringManagement.Framework;

namespace VeldaBex.Concert.License.Restriction
{
    public partial class LicenseRestrictionForm : VeldaBex.Search.Presentation.Controls.SageForm
    {
        /// <summary>
        /// Composite format string for the body, chosen in the constructor. It stays empty for an
        /// unrecognized key, so SetCounter then writes an empty body.
        /// </summary>
        string textTemplate = string.Empty;
        public LicenseRestrictionForm(string key, bool success)
        {
            InitializeComponent();
            pictureBox1.Image = VeldaBex.Concert.Shell.Properties.Resources.Certificate;
            // Keys are compared ignoring case. Any key other than the two handled here leaves the
            // designer's caption and title in place.
            if (string.Compare(key, "UploadingRestriction",
                           StringComparison.InvariantCultureIgnoreCase) == 0)
            {
                this.Text = SR.GetString("LicenseRestriction_Uploading_Text");
                labelControlTitle.Text = SR.GetString("LicenseRestriction_Uploading_Title");
                // When success is true, Body1 becomes the template for the counts; otherwise Body2
                // does.
                if (success)
                {
                    this.textTemplate = SR.GetString("LicenseRestriction_Uploading_Body1");
                }
                else
                {
                    this.textTemplate = SR.GetString("LicenseRestriction_Uploading_Body2");
                    
                }
            }
            else if(string.Compare(key, "AccountsRestriction",
                           StringComparison.InvariantCultureIgnoreCase) == 0)
            {
                this.Text = SR.GetString("LicenseRestriction_Accounts_Text");
                labelControlTitle.Text = SR.GetString("LicenseRestriction_Accounts_Title");
                if (success)
                {
                    this.textTemplate = SR.GetString("LicenseRestriction_Accounts_Body1");
                }
                else
                {
                    this.textTemplate = SR.GetString("LicenseRestriction_Accounts_Body2");

                }
            }
            ApplyStringResource();
        }

        private void ApplyStringResource()
        {
            linkLabelUpgrade.Text = SR.GetString("LicenseRestriction_UpgradeLicenseLinkLabel");
            labelControl1.Text = SR.GetString("LicenseRestriction_UpgradeLicenseLabel");
        }

        /// <summary>
        /// Sets the counter.
        /// </summary>
        /// <param name="total">The total usable item count.</param>
        /// <param name="used">The used item count.</param>
        /// <param name="left">The left item count.</param>
        public void SetCounter(int total, int used, int left)
        {
            if (labelControlText.InvokeRequired)
            {
                // When called from another thread, the same call is re-run on the control's UI
                // thread through Invoke, which blocks until it finishes.
                Action action = () => SetCounter(total, used, left);
                this.Invoke(action);
                return;
            }
            // The arguments map total, used and left to {0}, {1} and {2}. For example, the
            // template "{1} of {0} used, {2} left" with 50, 50, 0 gives "50 of 50 used, 0 left".
            labelControlText.Text = string.Format(textTemplate, total, used, left);
        }

        /// <summary>
        ///  The event has been occurred when link clicked;
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void linkLabelUpgrade_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The AboutForm is shown modally over this dialog and disposed once it closes.
            using (AboutForm f = new AboutForm(AboutForm.ShowType.ShowUpgrade, new System.Collections.Hashtable()))
            {
                f.ShowDialog(this);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
