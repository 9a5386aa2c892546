/*
 * Form built around an expiry day count that hosts one page at a time in panInfo: an expiry
 * warning, a register page, an activation page or a renewal page. Each Call* method resizes the
 * form, clears AcceptButton and CancelButton, builds its page control on first use and reuses it
 * afterwards, swaps it into panInfo, then points Enter and Escape at that page's buttons. The page
 * controls drive navigation through their events, and the register, activation and renewal pages
 * all return to the warning on cancel. The blnIsNeedClose flag is set only while the warning page
 * shows, and it makes FormClosing refuse closes that neither the user nor Application.Exit
 * started. A day count of zero or less ends the application when a close goes through.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Drawing;

using VeldaBex.Concert.StringManagement.Framework;
using VeldaBex.Concert.License;
using VeldaBex.Concert.Configuration;

namespace VeldaBex.Concert.Shell
{
    public partial class ExpirationDialog : Form
    {
        private LicenseType licenseType;
        /// <summary>
        /// Passed to the warning page and checked on close; a value of zero or less makes closing
        /// the dialog exit the application.
        /// </summary>
        private int expireDay;

        private ExpireWarningControl warningControl;
        private ActivatingControl usrActivating1;
        private UpgradeControl upgradeControl1;
        private RegisterControl usrRegister1;
        /// <summary>
        /// True only while the warning page shows. It lets FormClosing block closes from other
        /// sources, such as a shutdown or an owning form closing.
        /// </summary>
        private bool blnIsNeedClose = false;
    
        /// <summary>
        /// The warning page uses the shorter height, and the register, activation and renewal pages
        /// all share the taller size.
        /// </summary>
        private Size showWarningSize = new Size(596, 250);
        private Size showActivatingSize = new Size(596, 345);

        public ExpirationDialog()
        {
            InitializeComponent();
        }

        public ExpirationDialog(LicenseType licenseType, int expireDay)
            : this()
        {
            this.licenseType = licenseType;
            this.expireDay = expireDay;
            // These handlers are wired only in this constructor. A dialog made with the
            // parameterless constructor never loads the warning page and never applies the close
            // rules.
            this.Load += new EventHandler(ExpirationDialog_Load);
            this.FormClosing += new FormClosingEventHandler(ExpirationDialog_FormClosing);
        }

        void ExpirationDialog_Load(object sender, EventArgs e)
        {
            // GetErrorIcon is a static event, so the replacement icon for Critical errors applies
            // to every DXErrorProvider in the process, including the ones on the activation page.
            DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider.GetErrorIcon += new DevExpress.XtraEditors.DXErrorProvider.GetErrorIconEventHandler(DXErrorProvider_GetErrorIcon);
            CallWarning(sender, e);
        }

        void ExpirationDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // For example, with the warning page showing and the form closing because Windows is
            // shutting down, the close is cancelled, while a user close or an Application.Exit
            // call goes through. Returning here also skips the exit check below.
            if (blnIsNeedClose && e.CloseReason != CloseReason.UserClosing && e.CloseReason != CloseReason.ApplicationExitCall)
            {
                e.Cancel = true;
                return;
            }
            // Reached for any close that was not cancelled; Exit runs before DialogResult is set.
            if (this.expireDay <= 0)
            {
                this.Exit();
                this.DialogResult = DialogResult.Abort;
            }
        }
        private void DXErrorProvider_GetErrorIcon(DevExpress.XtraEditors.DXErrorProvider.GetErrorIconEventArgs e)
        {
            if (e.ErrorType == DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical)
            {
                e.ErrorIcon = (Image)(VeldaBex.Concert.Static.Properties.Resources.Validation_fault_16);
            }
        }
        private void CallRegisterPage(object serder, EventArgs e)
        {
            this.Size = this.showActivatingSize;
            // Cleared before the swap so Enter or Escape cannot reach a button of the page being
            // removed. They are pointed at the new page's buttons at the end.
            this.AcceptButton = null;
            this.CancelButton = null;
            
            // Created once and kept. Later calls reuse the same control, so its fields keep what
            // was typed.
            if (this.usrRegister1 == null)
            {
                this.usrRegister1 = new RegisterControl();
                this.usrRegister1.BackColor = System.Drawing.Color.White;
                this.usrRegister1.Dock = System.Windows.Forms.DockStyle.Fill;
                this.usrRegister1.Name = "usrRegister1";
                this.usrRegister1.Size = this.panInfo.Size;
                this.usrRegister1.TabIndex = 7;

                this.usrRegister1.CancelClicked += new RegisterControl.CancelClickedEventHandler(this.CallWarning);
                this.usrRegister1.CallActivePage += new RegisterControl.CallActivePageEventHandler(this.CallActivePage);
            }

            this.panInfo.SuspendLayout();
            // Clear only detaches the previous page. Its field still holds it, so it can be shown
            // again later.
            this.panInfo.Controls.Clear();
            this.panInfo.Controls.Add(this.usrRegister1);
            this.panInfo.ResumeLayout(true);

            this.Text = SR.GetString("ExpirationDialog_Register");

            this.AcceptButton = this.usrRegister1.btnRegister;
            this.CancelButton = this.usrRegister1.btnCancel;
            // Leaving the warning page lifts the close guard, so a close from any source is
            // allowed on this page.
            blnIsNeedClose = false;
            this.usrRegister1.Focus();
        }

        private void CallActivePage(string licenseID)
        {
            this.Size = this.showActivatingSize;
            this.AcceptButton = null;
            this.CancelButton = null;
            

            if (this.usrActivating1== null)
            {
                this.usrActivating1 = new ActivatingControl();
                this.usrActivating1.BackColor = System.Drawing.Color.White;
                this.usrActivating1.Dock = System.Windows.Forms.DockStyle.Fill;
                this.usrActivating1.Name = "usrActivating1";
                this.usrActivating1.Size = this.panInfo.Size;
                this.usrActivating1.TabIndex = 7;

                this.usrActivating1.CallRegisterPage += new System.EventHandler(this.CallRegisterPage);
                this.usrActivating1.CancelClicked += new ActivatingControl.CancelClickedEventHandler(this.CallWarning);
            }
            // Unlike the other pages, the key is rewritten on every visit and the activation code
            // is emptied, so the key passed in by the caller always shows.
            this.usrActivating1.LicenseID = licenseID;
            this.usrActivating1.ActivationCode = string.Empty;
            this.panInfo.SuspendLayout();
            this.panInfo.Controls.Clear();
            this.panInfo.Controls.Add(this.usrActivating1);
            this.panInfo.ResumeLayout(true);

            this.Text = SR.GetString("ExpirationDialog_Activation");
            this.AcceptButton = this.usrActivating1.btnActivate;
            this.CancelButton = this.usrActivating1.btnCancel;
            blnIsNeedClose = false;
            this.usrActivating1.Focus();
        }
        private void CallUpgradePage(string licenseID)
        {
            this.Size = this.showActivatingSize;
            this.AcceptButton = null;
            this.CancelButton = null;


            if (this.upgradeControl1 == null)
            {
                // The key is read only when the control is first built. An empty argument falls
                // back to the "LicenseId" user setting that activation saves, and later calls
                // ignore licenseID entirely.
                this.upgradeControl1 = new UpgradeControl( string.IsNullOrEmpty(licenseID)? UserSettings.Instance.Get<string>("LicenseId", string.Empty): licenseID);
                this.upgradeControl1.BackColor = System.Drawing.Color.White;
                this.upgradeControl1.Dock = System.Windows.Forms.DockStyle.Fill;
                this.upgradeControl1.Name = "upgradeControl1";
                this.upgradeControl1.Size = this.panInfo.Size;
                this.upgradeControl1.TabIndex = 7;

                this.upgradeControl1.CancelClicked += new UpgradeControl.CancelClickedEventHandler(this.CallWarning);
                this.upgradeControl1.SetSageButtonBuyText(SR.GetString("ExpirationDialog_RenewButtonText"));
                this.upgradeControl1.SetMessageLabelVisable(false);
            }

            this.panInfo.SuspendLayout();
            this.panInfo.Controls.Clear();
            this.panInfo.Controls.Add(this.upgradeControl1);
            this.panInfo.ResumeLayout(true);

            this.Text = SR.GetString("ExpirationDialog_Renew");

            this.AcceptButton = this.upgradeControl1.btnOK;
            this.CancelButton = this.upgradeControl1.sageButtonCancel;
            blnIsNeedClose = false;
            this.upgradeControl1.Focus();
        }
        private void CallWarning(object sender, EventArgs e)
        {
            this.Size = this.showWarningSize;
            this.AcceptButton = null;
            this.CancelButton = null;
            
           
            if (this.warningControl == null)
            {
                this.warningControl = new ExpireWarningControl(expireDay);
                this.warningControl.BackColor = System.Drawing.Color.White;
                this.warningControl.Dock = System.Windows.Forms.DockStyle.Fill;
                this.warningControl.Name = "warningControl";
                this.warningControl.Size = this.panInfo.Size;
                this.warningControl.TabIndex = 7;

                this.warningControl.CloseButtonClicked += new EventHandler(warningControl_CloseButtonClicked);
                this.warningControl.CallUpgradePage += new Action<string>(this.CallUpgradePage);
                this.warningControl.CallActivePage += new ExpireWarningControl.CallActivePageEventHandler(this.CallActivePage);
            }

            this.panInfo.SuspendLayout();
            this.panInfo.Controls.Clear();
            this.panInfo.Controls.Add(this.warningControl);
            this.panInfo.ResumeLayout(true);

            this.Text = SR.GetString("ExpirationDialog_ExpirationWarning");
            
            // Enter and Escape both press btnClose on the warning page.
            this.AcceptButton = this.warningControl.btnClose;
            this.CancelButton = this.warningControl.btnClose;
            // Set after the swap, so the close guard is on whenever the warning shows, including
            // after a page's cancel brings the user back here.
            blnIsNeedClose = true;
            this.warningControl.Focus();
        }

        void warningControl_CloseButtonClicked(object sender, EventArgs e)
        {
            // Cleared before Close so that FormClosing does not cancel this close.
            blnIsNeedClose = false;

            this.Close();
        }

        /// <summary>
        /// 退出程序
        /// </summary>
        private void Exit()
        {
            // Application.Exit needs a running message loop. Without one, the process ends at once
            // with exit code 1.
            if (Application.MessageLoop)
            {
                // WinForms app
                Application.Exit();
            }
            else
            {
                // Console app
                System.Environment.Exit(1);
            }
        }
    }
}
