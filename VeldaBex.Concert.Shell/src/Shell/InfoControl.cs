using VeldaBex.Concert.Core.Services;
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using VeldaBex.Concert.License;
using VeldaBex.Concert.StringManagement.Framework;

namespace VeldaBex.Concert.Shell
    {
    using Utils = VeldaBex.Concert.Core.Services.Utils;

    public partial class InfoControl : UserControl
    {
        /// <summary>
        /// Host-facing events; the handlers below check each one for subscribers and return
        /// silently when there are none.
        /// </summary>
        public delegate void CancelClickedEventHandler(object serder, EventArgs e);
        public delegate void CallActivePageEventHandler(string licenseID); 
        public delegate void CallRegisterPageEventHandler(object serder, EventArgs e );
        public event CancelClickedEventHandler CancelClicked;
        public event CallActivePageEventHandler CallActivePage;
        public event CallRegisterPageEventHandler CallRegisterPage;
        /// <summary>
        /// Raised with the current licenseID when the upgrade link shown for free licenses is
        /// clicked.
        /// </summary>
        public event Action<string> CallUpgradePage;
        /// <summary>
        /// Stored license ID read from the license file during the last unlicensed RefreshInfo; it
        /// starts as an empty string and is not reset on the licensed path.
        /// </summary>
        private string licenseID = "";

        public InfoControl()
            {
            InitializeComponent();

            // The version label is built from a localized prefix plus the displayed version, a
            // space, and extra version info.
            this.lblVersion.Text = SR.GetString("InfoControl_Version") + Utils.GetDisplayedAppVersion() + " " + Utils.GetVersionInfo();
            // Runs after InitializeComponent so the localized strings replace the designer's
            // default texts.
            ApplyStringResource();
            }

        private void ApplyStringResource()
        {
            this.lblCopyRights.Text = "© 2014 veldaBex LLC。 版权所有。";
            this.lnkWebset.Text = SR.GetString("InfoControl_WebsetLinkLabel");
            this.lblWarning.Text = SR.GetString("InfoControl_WarningLabel");
            this.lnkChangeLicenseKey.Text = SR.GetString("InfoControl_ChangeLicenseKeyLinkLabel");
            this.btnOK.Text = SR.GetString("OkayButtonText");
        }

        /// <summary>
        /// 刷新授权信息
        /// </summary>
        public void RefreshInfo()
        {
            // Layout is suspended while the panel's children are removed and rebuilt, then resumed
            // with a forced layout pass at the end.
            this.SuspendLayout();
            this.panInfo.Controls.Clear();
            // Reloading first makes the registration info and expiration date reflect the current
            // license state.
            LicenseService.Default.LoadLicense();

            var licenseinfo = LicenseService.Default.GetRegiterInfo();
            if (licenseinfo != null)//已授权的软件
            {
                ShowActivedInfo(licenseinfo, LicenseService.Default.GetExpriationDate());
            }
            else//未授权的软件
            {
                // With no registration info, the license ID saved in the license file picks
                // between the two evaluation layouts; null or empty selects the no-ID layout.
                LicenseService.LicenseFileConfig file = new LicenseService.LicenseFileConfig();
                string keyID = file.GetLicenseID();
                this.licenseID = keyID;
                if (string.IsNullOrEmpty(keyID))//没有填序列号序列ID，那么服务器上没有订单信息！
                {
                    ShowUnActivedInfoHaveNoID();
                }
                else//有序列号但是没钱授权
                {
                    ShowUnActivedInfoHaveID();
                }
            }
            this.ResumeLayout(true);
        }
        /// <summary>
        /// Each row starts at location, which begins at the panel's bottom (offset is 0 here). The
        /// control is then moved up by its own height, and location moves up by that same height,
        /// so rows stack upward without gaps. With the designed panel height of 80 and 14-pixel
        /// rows, the rows land at 66, 52, 38 and 24. From bottom to top they are the upgrade link
        /// or expiration date, company, user name and the license-to heading.
        /// </summary>
        private void ShowActivedInfo(RegisterInfo ri, DateTime enddate)
        {
            int offset = 0;
            Point location = new Point(0, this.panInfo.Height + offset);
            Control lbl = null;
            // Free licenses get an upgrade link, nudged 3 pixels left, in place of the expiration
            // date, which is otherwise formatted month/day/year.
            if (LicenseService.Default.LicenseType == LicenseType.Free)
            {
                lbl = MakeLinkLabel(SR.GetString("InfoControl_UpgradeLicense"), new Font("Tahoma", 9), location, this.panInfo.Width);
                lbl.Click += lblUpgrade_Click;
                lbl.Location = new Point(lbl.Location.X - 3, lbl.Location.Y - lbl.Height);
                location.Y -= (lbl.Height - offset);
            }
            else
            {
                lbl = MakeLabel(SR.GetString("InfoControl_ExpirationDate") + enddate.ToString("MM/dd/yyyy"), new Font("Tahoma", 9), location, this.panInfo.Width);
                lbl.Location = new Point(lbl.Location.X, lbl.Location.Y - lbl.Height);
                location.Y -= (lbl.Height - offset);
            }

            // Company and name come straight from the registration info and are shown through
            // MakeLabel, which enables HTML-style formatting of the text.
            DevExpress.XtraEditors.LabelControl lblCompany = MakeLabel(SR.GetString("InfoControl_Company") + ri.Company, new Font("Tahoma", 9), location, this.panInfo.Width);
            lblCompany.Location = new Point(lblCompany.Location.X, lblCompany.Location.Y - lblCompany.Height);
            location.Y -= (lblCompany.Height - offset);

            DevExpress.XtraEditors.LabelControl lblusername = MakeLabel(SR.GetString("InfoControl_UserName") + ri.Name, new Font("Tahoma", 9), location, this.panInfo.Width);
            lblusername.Location = new Point(lblusername.Location.X, lblusername.Location.Y - lblusername.Height);
            location.Y -= (lblusername.Height - offset);

            DevExpress.XtraEditors.LabelControl lblTo = MakeLabel(SR.GetString("InfoControl_LicenseTo"), new Font("Tahoma", 9), location, this.panInfo.Width);
            lblTo.Location = new Point(lblTo.Location.X, lblTo.Location.Y - lblTo.Height);

            this.panInfo.Controls.Add(lblTo);
            this.panInfo.Controls.Add(lblusername);
            this.panInfo.Controls.Add(lblCompany);
            this.panInfo.Controls.Add(lbl);
        }

        /// <summary>
        /// licenseID here is whatever an earlier unlicensed refresh stored, or the empty string if
        /// none did.
        /// </summary>
        void lblUpgrade_Click(object sender, EventArgs e)
        {
            if (this.CallUpgradePage != null)
            {
                this.CallUpgradePage(this.licenseID);
            }
        }

        /// <summary>
        /// Evaluation layout when a license ID is stored. From bottom to top it shows links to
        /// activate another license, reorder and activate the stored license, then an
        /// evaluation-copy heading. An offset of 8 starts the first row 8 pixels lower and shortens
        /// every upward step by 8. With panel height 80 and 20-pixel rows, the rows land at 68, 56,
        /// 44 and 32.
        /// </summary>
        private void ShowUnActivedInfoHaveID()
        {
            int offset = 8;
            LinkLabel lnk;
            Point location = new Point(0, this.panInfo.Height + offset);
            lnk = MakeLinkLabel(SR.GetString("InfoControl_AnotherLicense"), new Font("Tahoma", 9), location, this.panInfo.Width);
            lnk.Click += lblActiveAnother_Click;
            lnk.Location = new Point(lnk.Location.X, lnk.Location.Y - lnk.Height);
            location.Y -= (lnk.Height - offset);

            LinkLabel lnkbuyagin = MakeLinkLabel(SR.GetString("InfoControl_ReorderLicense"), new Font("Tahoma", 9), location, this.panInfo.Width);
            lnkbuyagin.Click += lblReOrder_Click;
            lnkbuyagin.Location = new Point(lnkbuyagin.Location.X, lnkbuyagin.Location.Y - lnkbuyagin.Height);
            location.Y -= (lnkbuyagin.Height - offset);

            LinkLabel lbl = MakeLinkLabel(SR.GetString("InfoControl_ActivateLicense"), new Font("Tahoma", 9), location, this.panInfo.Width);
            lbl.Click += lblActivate_Click;
            lbl.Location = new Point(lbl.Location.X, lbl.Location.Y - lbl.Height);
            location.Y -= (lbl.Height - offset);

            DevExpress.XtraEditors.LabelControl lblEvluation = MakeLabel(SR.GetString("InfoControl_EvaluationCopy"), new Font("Tahoma", 9), location, this.panInfo.Width);
            lblEvluation.Location = new Point(lblEvluation.Location.X, lblEvluation.Location.Y - lblEvluation.Height);

            this.panInfo.Controls.Add(lblEvluation);
            this.panInfo.Controls.Add(lbl);
            this.panInfo.Controls.Add(lnkbuyagin);
            this.panInfo.Controls.Add(lnk);
        }

        /// <summary>
        /// Asks the host for the activation page with an empty ID, unlike lblActivate_Click, which
        /// passes the stored one.
        /// </summary>
        void lblActiveAnother_Click(object sender, EventArgs e)
        {
            if (this.CallActivePage == null)
                return;
            this.CallActivePage("");
        }

        /// <summary>
        /// The order and reorder links both forward their own sender and arguments through
        /// CallRegisterPage.
        /// </summary>
        void lblReOrder_Click(object sender, EventArgs e)
        {
            if (this.CallRegisterPage == null)
                return;
            this.CallRegisterPage(sender, e);
        }

        void lblActivate_Click(object sender, EventArgs e)
        {
            if (this.CallActivePage == null)
                return;
            this.CallActivePage(this.licenseID);
        }

        /// <summary>
        /// Evaluation layout with no stored ID: a have-license link at the bottom, an order link
        /// above it and the evaluation-copy heading on top, stacked with the same offset-8 stepping
        /// as ShowUnActivedInfoHaveID.
        /// </summary>
        private void ShowUnActivedInfoHaveNoID()
        {
            int offset = 8;
            LinkLabel lnk;
            Point location = new Point(0, this.panInfo.Height + offset);
            lnk = MakeLinkLabel(SR.GetString("InfoControl_HaveLicense"), new Font("Tahoma", 9), location, this.panInfo.Width);
            lnk.Location = new Point(lnk.Location.X, lnk.Location.Y - lnk.Height);
            lnk.Click += lblActive_Click;
            location.Y -= (lnk.Height - offset);

            LinkLabel lnkbuy = MakeLinkLabel(SR.GetString("InfoControl_OrderLicense"), new Font("Tahoma", 9), location, this.panInfo.Width);
            lnkbuy.Location = new Point(lnkbuy.Location.X, lnkbuy.Location.Y - lnkbuy.Height);
            location.Y -= (lnkbuy.Height - offset);

            DevExpress.XtraEditors.LabelControl lblEvluation = MakeLabel(SR.GetString("InfoControl_EvaluationCopy"), new Font("Tahoma", 9), location, this.panInfo.Width);
            lblEvluation.Location = new Point(lblEvluation.Location.X, lblEvluation.Location.Y - lblEvluation.Height);
            lnkbuy.Click += lblOrder_Click;

            this.panInfo.Controls.Add(lblEvluation);
            this.panInfo.Controls.Add(lnkbuy);
            this.panInfo.Controls.Add(lnk);
        }

        void lblActive_Click(object sender, EventArgs e)
        {
            if (this.CallActivePage == null)
                return;
            this.CallActivePage("");
        }

        void lblOrder_Click(object sender, EventArgs e)
        {
            if (this.CallRegisterPage == null)
                return;
            this.CallRegisterPage(sender, e);
        }

        /// <summary>
        /// Builds an auto-sized DevExpress label at the given location; unlike MakeLinkLabel it
        /// does not shorten the text, and AllowHtmlString lets the text carry DevExpress HTML-style
        /// tags.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl MakeLabel(string Text, Font font, Point location, int MaxLengh)
        {
            DevExpress.XtraEditors.LabelControl lbl = new DevExpress.XtraEditors.LabelControl();
            Graphics g = lbl.CreateGraphics();
            lbl.AutoSize = true;
            lbl.Font = font;
            lbl.Location = location;
            lbl.Name = "label";
            lbl.Text = Text;
            lbl.AllowHtmlString = true;
            return lbl;
        }

        /// <summary>
        /// The link text is first shortened by CutString against the panel's width, so long
        /// localized strings fit the panel on one line.
        /// </summary>
        private LinkLabel MakeLinkLabel(string text, Font front, Point location, int MaxLengh)
        {
            LinkLabel lnk = new LinkLabel();
            Graphics g = lnk.CreateGraphics();
            text = CutString(text, front, this.panInfo.Width, g);
            lnk.AutoSize = true;
            lnk.Font = front;
            lnk.Location = location;
            lnk.Name = "lkb";
            lnk.TabStop = true;
            lnk.Text = text;
            return lnk;
        }
        /// <summary>
        /// Returns the text unchanged when its measured width is under lengh minus 10. Otherwise it
        /// drops one more trailing character per pass and appends the InfoControl_PointX3 resource
        /// string until the measured result fits. With the panel width of 233 the limit is 223
        /// pixels, so a 260-pixel string is cut back character by character until text plus suffix
        /// measures below 223.
        /// </summary>
        string CutString(string text, Font front, int lengh, Graphics g)
        {
            string temp = text;
            float textlenth;
            SizeF sizf = g.MeasureString(text, front);
            textlenth = sizf.Width;
            if (textlenth < (lengh - 10))
            {
                return text;
            }
            for (int i = 1; i > 0; i++)
            {
                temp = text.Substring(0, text.Length - i) + SR.GetString("InfoControl_PointX3");
                textlenth = g.MeasureString(temp, front).Width;
                if (textlenth < (lengh - 10))
                {
                    break;
                }
            }
            return temp;
        }

        /// <summary>
        /// The OK button raises CancelClicked, leaving it to the host to close or hide the control.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (this.CancelClicked == null)
                return;
            this.CancelClicked(sender, e);
        }

        private void lkbWebset_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
            {
            // Opens the product web address through Process.Start, which hands it to the system's
            // default handler.
            System.Diagnostics.Process.Start("http://www.veldabex.example");
            }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            if(this.CancelClicked==null)
                return;
            this.CancelClicked(sender, e);
        }

        private void InfoControl_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The Change License Key link, hidden in the designer, asks for the activation page with
        /// an empty ID.
        /// </summary>
        private void lkb_ChangeLicenseKey_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (CallActivePage == null)
                return;
            this.CallActivePage("");
        }

        }
    }
