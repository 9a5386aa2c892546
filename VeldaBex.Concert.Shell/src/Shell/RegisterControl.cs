/*
 * Shows a product-registration form, checks the contact details entered, keeps them in user
 * settings and sends them to the license service. The constructor localizes the labels and
 * business-type choices, builds a map from stored English business-type keys to the localized
 * names shown, then refills the fields from saved settings. Register runs Verify, saves the
 * trimmed fields, calls LicenseService.Register and hands the returned license ID to
 * CallActivePage subscribers; service failures are shown in dialogs rather than thrown. The
 * activation link and Cancel only raise events, leaving navigation to the host.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Text;
using System.Text.RegularExpressions;
using System.ServiceModel;

using DevExpress.XtraEditors;
using DevExpress.Utils;

using VeldaBex.Concert.License;
using VeldaBex.Search.Presentation;
using VeldaBex.Concert.Common.UI;
using VeldaBex.Concert.Configuration;
using VeldaBex.Concert.Static;
using VeldaBex.Concert.StringManagement.Framework;

namespace VeldaBex.Concert.Shell
{
    public partial class RegisterControl : UserControl
    {
        /// <summary>
        /// Raised with the new license ID after a successful registration, or with an empty string
        /// when the user says they already have a license.
        /// </summary>
        public delegate void CallActivePageEventHandler(string licenseID);
        public delegate void CancelClickedEventHandler(object serder, EventArgs e);


        #region Fields


        /// <summary>
        /// Maps each stored English business-type key to its localized display text, so settings
        /// stay language-independent while the combo box shows translated names.
        /// </summary>
        Dictionary<string, string> businessTypeMapping;
        bool registerFinish = false;
        private CancelClickedEventHandler cancelClicked;
        private CallActivePageEventHandler callActivePage;
        private string errorInfo = "";
        private string licenseKey = "";

        #endregion


        /// <summary>
        /// Order matters: ApplyStringResource must build businessTypeMapping before
        /// GetBusinessTypeValue runs, or the lookup hits a null dictionary. A saved business-type
        /// key that is not in the mapping makes the constructor throw InvalidProgramException.
        /// </summary>
        public RegisterControl()
        {
            InitializeComponent();
            ApplyStringResource();

            this.txtAddress.Text = UserSettings.Instance.Get("txtAddress", string.Empty);
            this.cboBusinessType.Text = this.GetBusinessTypeValue(UserSettings.Instance.Get("cmbBusinessType", string.Empty));
            this.txtCompany.Text = UserSettings.Instance.Get("txtCompany", string.Empty);
            this.txtMail.Text = UserSettings.Instance.Get("txtMail", string.Empty);
            this.txtName.Text = UserSettings.Instance.Get("txtName", string.Empty);
            this.txtPhone.Text = UserSettings.Instance.Get("txtPhone", string.Empty);
            this.txtZIP.Text = UserSettings.Instance.Get("txtZIP", string.Empty);

            this.pictureBox1.Image = VeldaBex.Concert.Static.Properties.Resources.Message_Info_16;

        }

        /// <summary>
        /// Clears and refills the map each time it is called, so calling it again does not trigger
        /// duplicate-key exceptions from Add.
        /// </summary>
        private void CreateBusinessTypeMapping()
        {
            if (businessTypeMapping == null)
            {
                businessTypeMapping = new Dictionary<string, string>();
            }
            businessTypeMapping.Clear();
            businessTypeMapping.Add("Advertiser", SR.GetString("RegisterControl_BusinessTypes_Advertiser"));
            businessTypeMapping.Add("Agency", SR.GetString("RegisterControl_BusinessTypes_Agency"));
            businessTypeMapping.Add("Affiliate", SR.GetString("RegisterControl_BusinessTypes_Affiliate"));
            businessTypeMapping.Add("Affiliate Network", SR.GetString("RegisterControl_BusinessTypes_AffiliateNetwork"));
            businessTypeMapping.Add("Reseller", SR.GetString("RegisterControl_BusinessTypes_Reseller"));
        }

        /// <summary>
        /// The combo items are replaced with the same localized strings used as mapping values, in
        /// the designer's order, so a selected item's text can be mapped back to its key.
        /// </summary>
        private void ApplyStringResource()
        {
            this.CreateBusinessTypeMapping();
            this.lblTitle.Text = SR.GetString("RegisterControl_TitleLabel");
            this.lblPrompt.Text = SR.GetString("RegisterControl_PromptLabel");
            this.lblName.Text = SR.GetString("RegisterControl_NameLabel");
            this.lblCompany.Text = SR.GetString("RegisterControl_CompanyLabel");
            this.lblAddress.Text = SR.GetString("RegisterControl_AddressLabel");
            this.lblZipCode.Text = SR.GetString("RegisterControl_ZipCodeLabel");
            this.lblPhone.Text = SR.GetString("RegisterControl_PhoneLabel");
            this.lblEmail.Text = SR.GetString("RegisterControl_EmailLabel");
            this.lblBusinessType.Text = SR.GetString("RegisterControl_BusinessTypeLabel");
            this.lnkActivate.Text = SR.GetString("RegisterControl_OwnLicenseLinkLabel");
            this.btnRegister.Text = SR.GetString("RegisterControl_RegisterButton");
            this.btnCancel.Text = SR.GetString("CancelButtonText");
            this.cboBusinessType.Properties.Items.Clear();
            this.cboBusinessType.Properties.Items.AddRange(new object[] { SR.GetString("RegisterControl_BusinessTypes_Advertiser"), SR.GetString("RegisterControl_BusinessTypes_Agency"), SR.GetString("RegisterControl_BusinessTypes_Affiliate"), SR.GetString("RegisterControl_BusinessTypes_AffiliateNetwork"), SR.GetString("RegisterControl_BusinessTypes_Reseller") });
        }

        /// <summary>
        /// Reverse lookup by linear scan over the map values; null or empty input is returned
        /// unchanged, and text matching no value throws InvalidProgramException.
        /// </summary>
        private string GetBusinessTypeKey(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return value;
            }

            foreach (string key in this.businessTypeMapping.Keys)
            {
                if (string.Equals(this.businessTypeMapping[key], value))
                {
                    return key;
                }
            }
            throw new InvalidProgramException(string.Format("Invalid value '{0}' of BusinessTypeMapping.", value));
        }

        /// <summary>
        /// Null or empty keys pass through unchanged, so an unset setting leaves the combo box
        /// blank; an unknown key throws.
        /// </summary>
        private string GetBusinessTypeValue(string key)
        {
            if (string.IsNullOrEmpty(key))
            {
                return key;
            }

            if (this.businessTypeMapping.ContainsKey(key))
            {
                return this.businessTypeMapping[key];
            }
            throw new InvalidProgramException(string.Format("Invalid key '{0}' of BusinessTypeMapping.", key));
        }


        #region properties
        /// <summary>
        /// Plain stored values exposed to the host.
        /// </summary>
        public bool RegisterFinish
        {
            set
            {
                this.registerFinish = value;
            }
            get
            {
                return this.registerFinish;
            }
        }

        public string ErrorInfo
        {
            get
            {
                return errorInfo;
            }
            set
            {
                errorInfo = value;
            }
        }

        public string LicenseKey
        {
            get
            {
                return licenseKey;
            }
            set
            {
                licenseKey = value;
            }
        }
        #endregion

        #region events
        /// <summary>
        /// Explicit accessors store subscribers in the private delegate fields, which the click
        /// handlers invoke directly after a null check.
        /// </summary>
        public event CancelClickedEventHandler CancelClicked
        {
            add
            {
                this.cancelClicked += value;
            }
            remove
            {
                this.cancelClicked -= value;
            }
        }

        public event CallActivePageEventHandler CallActivePage
        {
            add
            {
                this.callActivePage += value;
            }
            remove
            {
                this.callActivePage -= value;
            }
        }
        #endregion


        /// <summary>
        /// Verify runs first and shows its own error icons, so nothing is saved or sent when any
        /// field fails.
        /// </summary>
        private void btnRegister_Click(object sender, EventArgs e)
        {
            bool verifyResult = this.Verify();
            if (!verifyResult)
            {
                return;
            }

            try
            {
                using (new WaitCursor(this))
                {
                    // Settings are written and saved before the service call, so the entered
                    // details persist even if registration fails. The business type is stored as
                    // its English key, not the localized text.
                    UserSettings.Instance.Set("txtAddress", this.txtAddress.Text.Trim());
                    UserSettings.Instance.Set("cmbBusinessType", this.GetBusinessTypeKey(this.cboBusinessType.Text.Trim()));
                    UserSettings.Instance.Set("txtCompany", this.txtCompany.Text.Trim());
                    UserSettings.Instance.Set("txtMail", this.txtMail.Text.Trim());
                    UserSettings.Instance.Set("txtName", this.txtName.Text.Trim());
                    UserSettings.Instance.Set("txtPhone", this.txtPhone.Text.Trim());
                    UserSettings.Instance.Set("txtZIP", this.txtZIP.Text.Trim());
                    UserSettings.Instance.Save();

                    // The service receives the combo box's displayed, localized business-type
                    // text, not the key saved above.
                    string licenseID = LicenseService.Register(this.txtAddress.Text.Trim(),
                        this.cboBusinessType.Text.Trim(),
                        this.txtCompany.Text.Trim(),
                        this.txtMail.Text.Trim(),
                        this.txtName.Text.Trim(),
                        this.txtPhone.Text.Trim(),
                        this.txtZIP.Text.Trim());

                    // Runs inside the try and under the wait cursor, so exceptions thrown by
                    // subscribers are also caught and shown below.
                    if (this.callActivePage != null)
                    {
                        callActivePage(licenseID);
                    }
                }

            }
            catch (EndpointNotFoundException ex)
            {
                // The more specific catches come first, so an unreachable endpoint and service
                // faults are each handled before the general catch.
                this.ShowError(ex);
            }
            catch (FaultException ex)
            {
                // Only faults carrying a string detail show that detail directly; other faults
                // fall back to the generic error dialog.
                FaultException<string> faultException = ex as FaultException<string>;

                string errorMessage = string.Empty;
                if (faultException != null)
                {
                    errorMessage = faultException.Detail;
                    SimpleMessageBox.Show(this, errorMessage, SR.GetString("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    this.ShowError(ex);
                }
            }
            catch (Exception ex)
            {
                this.ShowError(ex);
            }
        }

        /// <summary>
        /// Shows a modal error dialog owned by this control and disposes it on close.
        /// </summary>
        private void ShowError(Exception ex)
        {
            using (FormRegistrationError formRegistration = new FormRegistrationError("registration", ex))
            {
                formRegistration.ShowDialog(this);
            }
        }

        /// <summary>
        /// Forwards the button's own sender and arguments to subscribers.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (this.cancelClicked != null)
            {
                cancelClicked(sender, e);
            }
        }

        /// <summary>
        /// All error providers are cleared first so icons from an earlier attempt do not linger.
        /// Every field is checked without stopping early, so all problems show at once.
        /// </summary>
        private bool Verify()
        {
            this.nameErrorProvider.ClearErrors();
            this.CompanyProvider.ClearErrors();
            this.AddresserrorProvider.ClearErrors();
            this.ZIPErrorProvider.ClearErrors();
            this.PhoneErrorProvider.ClearErrors();
            this.MailErrorProvider.ClearErrors();
            this.BusinessTypeErrorProvider.ClearErrors();


            bool verifyResult = true;
            // Lengths use GetStringCount weights: name, company and ZIP must weigh 3 to 50,
            // address 3 to 200.
            if (string.IsNullOrEmpty(this.txtName.Text.Trim()) || GetStringCount(this.txtName.Text.Trim()) > 50 || GetStringCount(this.txtName.Text.Trim()) < 3)
            {
                this.nameErrorProvider.SetError(this.txtName, SR.GetString("RegisterControl_ErrorProvider_NameLength"));
                verifyResult = false;
            }

            if (string.IsNullOrEmpty(this.txtCompany.Text.Trim()) || GetStringCount(this.txtCompany.Text.Trim()) > 50 || GetStringCount(this.txtCompany.Text.Trim()) < 3)
            {
                this.CompanyProvider.SetError(this.txtCompany, SR.GetString("RegisterControl_ErrorProvider_CompanyLength"));
                verifyResult = false;
            }

            if (string.IsNullOrEmpty(this.txtAddress.Text.Trim()) || GetStringCount(this.txtAddress.Text.Trim()) > 200 || GetStringCount(this.txtAddress.Text.Trim()) < 3)
            {
                this.AddresserrorProvider.SetError(this.txtAddress, SR.GetString("RegisterControl_ErrorProvider_AddressLength"));
                verifyResult = false;
            }

            if (string.IsNullOrEmpty(this.txtZIP.Text.Trim()) || GetStringCount(this.txtZIP.Text.Trim()) > 50 || GetStringCount(this.txtZIP.Text.Trim()) < 3)
            {
                this.ZIPErrorProvider.SetError(this.txtZIP, SR.GetString("RegisterControl_ErrorProvider_InvalidZipCode"));
                verifyResult = false;
            }

            // Phone uses a plain character count of at least 5, and its format must pass IsPhone;
            // an empty phone fails the regex.
            if (!IsPhone(this.txtPhone.Text.Trim()) || this.txtPhone.Text.Trim().Length < 5)
            {
                this.PhoneErrorProvider.SetError(this.txtPhone, SR.GetString("RegisterControl_ErrorProvider_InvalidPhoneNumber"));
                verifyResult = false;
            }

            if (string.IsNullOrEmpty(this.txtMail.Text.Trim()) || !IsEmail(this.txtMail.Text.Trim()))
            {
                this.MailErrorProvider.SetError(this.txtMail, SR.GetString("RegisterControl_ErrorProvider_InvalidEmail"));
                verifyResult = false;
            }

            // SelectedIndex below zero means nothing is chosen; the editor hides its text box, so
            // free typing is not expected.
            if (this.cboBusinessType.SelectedIndex < 0 || string.IsNullOrEmpty(this.cboBusinessType.Text))
            {
                this.BusinessTypeErrorProvider.SetError(this.cboBusinessType, SR.GetString("RegisterControl_ErrorProvider_UnselectBusinessType"));
                verifyResult = false;
            }

            return verifyResult;
        }

        /// <summary>
        /// Counts ASCII characters as 1 and others as 2: UTF-16 byte count minus the number of
        /// chars in 0..127. Example: "Bob" gives 6 - 3 = 3; "ab" gives 4 - 2 = 2, failing the
        /// minimum of 3; two accented letters give 4 - 0 = 4.
        /// </summary>
        private int GetStringCount(string value)
        {
            int libiaoji = 0;
            foreach (char c in value)
            {
                if (c >= 0 && c <= 127)
                {
                    libiaoji++;
                }
            }
            return System.Text.Encoding.Unicode.GetByteCount(value) - libiaoji;
        }

        public static bool IsPhone(string strPhone)
        {
            // Anchored: an optional leading plus, then one or more digits, parentheses, hyphens or
            // spaces, e.g. "+1 (555) 010-0000".
            Regex r = new Regex(@"^(\+)?[\(\)\-0-9 ]+$");
            return r.IsMatch(strPhone);
        }

        public static bool IsEmail(string strEmail)
        {
            Regex r = new Regex(@"\w+([\-\+\.]\w+)*@\w+([\-\.]\w+)*\.\w+([\-\.]\w+)*");
            return r.IsMatch(strEmail);
        }

        public static bool IsZIP(string strZIP)
        {
            // Anchored pattern allowing only digits and hyphens, e.g. "12345-6789".
            Regex r = new Regex(@"^[\-0-9]+$");
            return r.IsMatch(strZIP);
        }

        /// <summary>
        /// Clears error icons when the control is hidden so they do not reappear the next time it
        /// is shown.
        /// </summary>
        private void RegisterControl_VisibleChanged(object sender, EventArgs e)
        {
            if (!this.Visible)
            {
                this.nameErrorProvider.ClearErrors();
                this.CompanyProvider.ClearErrors();
                this.AddresserrorProvider.ClearErrors();
                this.ZIPErrorProvider.ClearErrors();
                this.PhoneErrorProvider.ClearErrors();
                this.MailErrorProvider.ClearErrors();
                this.BusinessTypeErrorProvider.ClearErrors();
            }
        }

        private void linkLabelActive_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // An empty license ID tells subscribers the user skipped registration to enter an
            // existing license.
            if (this.callActivePage != null)
            {
                this.callActivePage(string.Empty);
            }
        }

    }
}
