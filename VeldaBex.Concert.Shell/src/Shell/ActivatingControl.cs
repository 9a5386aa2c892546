/*
 * User control that collects a license key and an activation code, checks that neither is empty,
 * and sends both to LicenseService.Default.Active. The two public properties read and write the
 * text boxes directly, so a host can fill in the key before showing the control. When Active
 * returns without throwing, both values are stored in UserSettings, and a non-empty result then
 * shows a success message and restarts the application. The Cancel button, the re-register link
 * and a finished activation reach the host only through the CancelClicked, CallRegisterPage and
 * CallInfoPage events, and the host chooses the next page.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;

using VeldaBex.Concert.License;
using VeldaBex.Concert.Configuration;
using VeldaBex.Concert.StringManagement.Framework;

namespace VeldaBex.Concert.Shell
{
    public partial class ActivatingControl : UserControl
    {
        public ActivatingControl()
        {
            InitializeComponent();
            pictureBox1.Image = VeldaBex.Concert.Static.Properties.Resources.Message_Info_16;
            // Runs after InitializeComponent so the localized strings replace the English texts
            // the designer assigned.
            ApplyStringResource();
        }

        private void ApplyStringResource()
        {
            lblTitle.Text = SR.GetString("ActivatingControl_TitleLabel");
            lblPrompt.Text = SR.GetString("ActivatingControl_PromptLabel");
            lblLicenseKey.Text = SR.GetString("ActivatingControl_LicenseKeyLabel");
            lblActivationCode.Text = SR.GetString("ActivatingControl_ActivationCodeLabel");
            lnkReregister.Text = SR.GetString("ActivatingControl_ReregisterLinkLabel");

            btnActivate.Text = SR.GetString("ActivatingControl_ActivateButton");
            btnCancel.Text = SR.GetString("CancelButtonText");
        }

        /// <summary>
        /// Returns the raw box text without trimming; only the activation click trims before
        /// sending.
        /// </summary>
        public string LicenseID
        {
            get
            {
                return txtID.Text;
            }
            set
            {
                this.txtID.Text = value;
            }
        }

        public string ActivationCode
        {
            get
            {
                return txtPassord.Text;
            }
            set
            {
                this.txtPassord.Text = value;
            }
        }

        #region events
        public delegate void CancelClickedEventHandler(object serder, EventArgs e);
        public event CancelClickedEventHandler CancelClicked;

        public delegate void CallInfoPageEventHandler(object serder, EventArgs e);
        public event CallInfoPageEventHandler CallInfoPage;

        public event EventHandler CallRegisterPage;
        #endregion

        #region events
        /// <summary>
        /// Returns before any service call when Verify flags an empty field, and the error icons
        /// stay on screen.
        /// </summary>
        private void btnActivate_Click(object sender, EventArgs e)
        {
            if (!Verify())
            {
                return;
            }

            try
            {
                var id = this.txtID.Text.Trim();
                var activateCode=this.txtPassord.Text.Trim();

                // The settings are written as soon as Active returns without throwing, even when
                // its result is empty; ExpirationDialog reads "LicenseId" back when it opens the
                // renewal page with no key.
                var result = LicenseService.Default.Active(id, activateCode);
                UserSettings.Instance.Set<string>("LicenseId", id);
                UserSettings.Instance.Set<string>("LicenseActiveCode", activateCode);
                UserSettings.Instance.Save();

                // A non-empty result counts as success. The message box blocks until it is
                // dismissed, and then Application.Restart closes and relaunches the application.
                if (!string.IsNullOrEmpty(result))
                {
                    VeldaBex.Concert.Common.UI.SimpleMessageBox.Show(this, SR.GetString("ActivatingControl_ActivateSuccessfully"), SR.GetString("Information"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    Application.Restart();
                }

                if (CallInfoPage != null)
                {
                    // Handlers receive a CancelEventArgs whose Cancel is already true, typed as
                    // plain EventArgs.
                    CallInfoPage.Invoke(sender, new CancelEventArgs(true));
                }
            }
            catch (System.ServiceModel.EndpointNotFoundException exception)
            {
                this.ShowError(exception);
            }
            catch (System.ServiceModel.FaultException exception)
            {
                // Only faults that carry a string detail have a message that can be shown as it
                // is. Any other fault goes to the generic error dialog.
                var faultException = exception as System.ServiceModel.FaultException<string>;
                string msg = string.Empty;
                if (faultException != null)
                {
                    msg = faultException.Detail;
                    VeldaBex.Concert.Common.UI.SimpleMessageBox.Show(this, msg, SR.GetString("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    this.ShowError(exception);
                }
            }
            catch (Exception exception)
            {
                this.ShowError(exception);
            }
        }

        /// <summary>
        /// The form is modal and owned by this control, and the using block disposes it after it
        /// closes.
        /// </summary>
        private void ShowError(Exception ex)
        {
            using (var form = new FormRegistrationError("activation",ex))
            {
                form.ShowDialog(this);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            CancelClicked(sender, e);
        }

        private void ActivatingControl_VisibleChanged(object sender, EventArgs e)
        {
            // Clearing on hide removes stale error icons, so they are gone when the host swaps
            // this control back in.
            if (!this.Visible)
            {
                this.KeyErrorProvider.ClearErrors();
                this.PassordErrorProvider.ClearErrors();
            }
        }

        private void linkLabelRegister_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (this.CallRegisterPage != null)
            {
                this.CallRegisterPage(sender, e);
            }
        }

        #endregion

        #region private method

        /// <summary>
        /// Clears old errors first, then checks both fields without stopping at the first failure,
        /// so an empty key and an empty code each get an icon in one pass. Text made only of
        /// whitespace passes here and is trimmed to empty only when it is sent.
        /// </summary>
        private bool Verify()
        {
            KeyErrorProvider.ClearErrors();
            PassordErrorProvider.ClearErrors();

            bool retValue = true;

            if (string.IsNullOrEmpty(txtID.Text))
            {
                KeyErrorProvider.SetError(this.txtID, SR.GetString("ActivatingControl_EmptyKey"));
                retValue = false;
            }

            if (string.IsNullOrEmpty(txtPassord.Text))
            {
                PassordErrorProvider.SetError(this.txtPassord, SR.GetString("ActivatingControl_EmptyCode"));
                retValue = false;
            }

            return retValue;
        }
        #endregion
    }
}
