/*
 * Shows a license key with actions to copy it, open a purchase page, or start a prefilled e-mail
 * about multi-user licenses. It raises CancelClicked when the Back button is pressed. Localized
 * text is applied in the constructor before the key is shown. A host can change the buy button's
 * caption and collapse the purchase prompt, which shifts the lower controls upward.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;
using VeldaBex.Concert.StringManagement.Framework;
using VeldaBex.Shared;

namespace VeldaBex.Concert.Shell
{
    public partial class UpgradeControl : UserControl
    {
        string licenseID;

        public UpgradeControl(string licenseId)
        {
            licenseID = licenseId;

            InitializeComponent();
            // This must run before the next line, because it writes a resource string into
            // lblLicenseKey that the license ID then replaces.
            ApplyStringResource();
            this.lblLicenseKey.Text = licenseId;
            // The handler draws an extra dot near the right edge of the mail link each time the
            // link paints.
            this.lnkMail.Paint += new PaintEventHandler(linkLabelMail_Paint);
        }
        void ApplyStringResource()
        {
            this.lblLicenseName.Text = SR.GetString("UpgradeControl_LicenseKeyPromptLabel");
            this.lblLicenseKey.Text = SR.GetString("UpgradeControl_LicenseKeyValueLabel");
            this.lblBuyStandardPrompt.Text = SR.GetString("UpgradeControl_BuyStandardPromptLabel");
            this.sageButtonBuy.Text = SR.GetString("UpgradeControl_BuyStandardButton");
            this.lblContactPrompt.Text = SR.GetString("UpgradeControl_ContactPromptLabel");
            this.lnkCopy.Text = SR.GetString("UpgradeControl_CopyLinkLabel");
            this.lnkMail.Text = SR.GetString("Email_AFSDesktopSales");
            this.sageButtonCancel.Text = SR.GetString("CancelButtonText");
            this.btnOK.Text = SR.GetString("BackButtonText");
        }
        void linkLabelMail_Paint(object sender, PaintEventArgs e)
        {
            LinkLabel label = sender as LinkLabel;

            // The dot starts 5 pixels in from the label's right edge and 1 pixel from the top, so
            // a 129-pixel-wide label puts it at x = 124.
            PointF location = new PointF(label.Width - 5, 1.0f);

            Font f = new Font("Tahoma", 9.75f);
            SizeF size = e.Graphics.MeasureString(".", f);
            SolidBrush brush = new SolidBrush(SystemColors.ControlText);

            e.Graphics.DrawString(".", f, brush, new RectangleF(location, size));
        }
        /// <summary>
        /// Only the Back button raises this event; with no handler attached, the click does
        /// nothing.
        /// </summary>
        public event CancelClickedEventHandler CancelClicked;

        

        /// <summary>
        /// A click and a double-click both copy the displayed key, not the licenseID field, to the
        /// clipboard.
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Clipboard.SetDataObject(lblLicenseKey.Text);
        }

        private void linkLabel1_MouseDoubleClick(object sender, MouseEventArgs es)
        {
            Clipboard.SetDataObject(lblLicenseKey.Text);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (this.CancelClicked == null)
            {
                return;
            }
            this.CancelClicked(sender, e);
        }


        private void linkLabelMail_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Opens the default mail handler with a mailto URI. Each %0D in the body encodes a
                // carriage return, so the template lines stay separate in the message. Any
                // exception from Process.Start is passed to ExceptionHandler.HandleError instead
                // of propagating.
                System.Diagnostics.Process.Start("mailto:desktop-support@vendor.example?subject=Multi-user license purchase&body=\r\n"
                                               + "License Information%0D\r\n"
                                               + "Desired numbers of licenses:%0D\r\n"
                                               + "%0D\r\n"
                                               + "Please provide the license Keys below:%0D\r\n"
                                               + "1.%0D\r\n"
                                               + "2.%0D\r\n"
                                               + "3.%0D\r\n"
                                               + "etc.%0D\r\n"
                                               + "%0D\r\n"
                                               + "Contact Person Information%0D\r\n"
                                               + "Contact Person Name:%0D\r\n"
                                               + "Contact Person Email:%0D");
            }
            catch (Exception ex)
            {
                ExceptionHandler.HandleError(ex);
            }
        }

        private void sageButtonBuy_Click(object sender, EventArgs e)
        {
            // With no arguments, string.Format returns the string unchanged, and the address opens
            // in whatever handler the system assigns. No exception is caught here.
            Process.Start(string.Format("http://www.vendor.example/afs"));
        }

        public void SetSageButtonBuyText(string text)
        {
            sageButtonBuy.Text = text;
        }

        public void SetMessageLabelVisable(bool visible)
        {
            lblBuyStandardPrompt.Visible = visible;
            // Each call moves the buy button, contact prompt and mail link up by the prompt's
            // height, whatever value visible has. With the prompt 16 pixels tall, the button moves
            // from y 85 to 69.
            sageButtonBuy.Location = new System.Drawing.Point(sageButtonBuy.Left, sageButtonBuy.Location.Y - lblBuyStandardPrompt.Height);
            lblContactPrompt.Location = new System.Drawing.Point(lblContactPrompt.Left, lblContactPrompt.Location.Y - lblBuyStandardPrompt.Height);
            lnkMail.Location = new System.Drawing.Point(lnkMail.Left, lnkMail.Location.Y - lblBuyStandardPrompt.Height);
        }
        public delegate void CancelClickedEventHandler(object serder, EventArgs e);
    }
}
