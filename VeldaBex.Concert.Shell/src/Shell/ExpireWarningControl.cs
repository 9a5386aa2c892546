/*
 * Builds a small warning strip that tells the user their license is about to expire or has
 * expired, with links to renew, upgrade or change the license key. The constructor that takes a
 * day count reads the license id from user settings, labels the close button, and picks one of
 * three layouts from the license type read once when the control is created. Each layout gets its
 * sentence from GetWarningText, builds labels and link labels with MakeLabel and MakeLinkLabel,
 * and places each control from the Right and Top of the one before it. Link clicks raise
 * CallUpgradePage or CallActivePage, or open a mail client, and the close button raises
 * CloseButtonClicked. These events are read at click time, so the host can subscribe after
 * construction.
 */
using System;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.Utils;

using VeldaBex.Concert.License;
using VeldaBex.Concert.StringManagement.Framework;
using VeldaBex.Concert.Configuration;

namespace VeldaBex.Concert.Shell
{
    /// <summary>
    /// 在客户licence过期是，用来提示客户license即将过期，并进行升级试用版提示。
    /// </summary>
    public partial class ExpireWarningControl : UserControl
    {
        /// <summary>
        /// Handler type for CallActivePage; the change-license link always passes an empty string
        /// as the id.
        /// </summary>
        public delegate void CallActivePageEventHandler(string licenseID);
        /// <summary>
        /// Days left before expiry; zero selects the "expired" texts and the Quit caption. The
        /// parameterless constructor leaves it at zero and builds no message.
        /// </summary>
        int expireDay = 0;

        /// <summary>
        /// Read once by the field initializer, so every layout and text choice uses this snapshot
        /// rather than the license type at the time of a call.
        /// </summary>
        LicenseType licenseType = LicenseService.Default.LocalLicenseType;
        /// <summary>
        /// Filled only by the day-count constructor; otherwise CallUpgradePage receives an empty
        /// string.
        /// </summary>
        string licenseID = "";
        /// <summary>
        /// Origin of the first message line inside panMessage; any later line sits below it, offset
        /// by that label's height.
        /// </summary>
        Point startPoint = new Point(0, 0);
        /// <summary>
        /// Used in control coordinates, not panel coordinates: the panel spans y 14 to 60, so y 89
        /// puts the free-version links below it, level with the close button.
        /// </summary>
        Point messagePoint = new Point(23, 89);
        /// <summary>
        /// One Font instance shared by every dynamically created label and link.
        /// </summary>
        Font defaultFont = new Font("Tahoma", 9);

        public ExpireWarningControl()
        {
            InitializeComponent();
            // Hooked in the base constructor, so both constructors route the click to
            // CloseButtonClicked.
            btnClose.Click += new EventHandler(btnClose_Click);
        }

        /// <summary>
        ///  在初始化的时候直接判断是什么版本，并显示相应版本API提示。
        /// </summary>
        /// <param name="expireDay"></param>
        public ExpireWarningControl(int expireDay)
            : this()
        {
            this.expireDay = expireDay;
            licenseID = UserSettings.Instance.Get("LicenseId", string.Empty);
            // Any non-zero value, including a negative one, gets the Close caption; only zero gets
            // Quit.
            if (expireDay != 0)
            {
                btnClose.Text = SR.GetString("CloseButtonText");
            }
            else
            {
                btnClose.Text = SR.GetString("QuitButtonText");
            }
            // Any license type not matched below gets the button caption but no message or links.
            if (licenseType == LicenseType.Free)
            {
                ShowFreeAndTrialWraningInfo();
            }
            else if (licenseType == LicenseType.Standard)
            {
                ShowStandardWraningInfo();
            }
            else if ((licenseType == LicenseType.Ultimate) || (licenseType == LicenseType.Professional))
            {
                ShowUltimateWraningInfo();
            }
        }

        #region button事件处理
        /// <summary>
        /// 当点击close button时，执行该事件
        /// </summary>
        public event EventHandler CloseButtonClicked;

        /// <summary>
        /// 回调关闭按钮提示API事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void btnClose_Click(object sender, EventArgs e)
        {
            // With no subscriber the click does nothing.
            if (CloseButtonClicked != null)
                CloseButtonClicked(this, EventArgs.Empty);
        }

        /// <summary>
        /// 激活当前页面
        /// </summary>
        public event CallActivePageEventHandler CallActivePage;

        /// <summary>
        /// 调用UpgradeToBasicVersion界面
        /// </summary>
        public event Action<string> CallUpgradePage;

        /// <summary>
        /// Passes the license id read from user settings at construction.
        /// </summary>
        void lkb_UpgradeLicense_Click(object sender, EventArgs e)
        {
            if (CallUpgradePage != null)
            {
                CallUpgradePage(licenseID);
            }
        }

        /// <summary>
        /// Raises CallActivePage with an empty id, leaving it to the host to ask for a new key.
        /// </summary>
        void lkb_ChangeLicense_Click(object sender, EventArgs e)
        {
            if (CallActivePage != null)
            {
                CallActivePage(string.Empty);
            }
        }

        void lkb_UpgradeLicenseUltimate_Click(object sender, EventArgs e)
        {
            Process.Start("mailto:support@vendor.example");
        }
        #endregion

        #region 显示License文字提示部分

        /// <summary>
        ///显示免费版和试用版提示文字和按钮
        /// </summary>
        public void ShowFreeAndTrialWraningInfo()
        {
            //显示文字
            string showContent = GetWarningText(licenseType, expireDay);
            // The message label is given the panel's width as its limit and placed at the panel
            // origin.
            LabelControl lb = MakeLabel(showContent, defaultFont, startPoint, panMessage.Width);

            //显示按钮
            LinkLabel lkb_UpgradeLicense = MakeLinkLabel(SR.GetString("ExpireWarningControl_UpgradeLicense"), defaultFont, messagePoint, panMessage.Width);
            // Bottom-left anchoring keeps the links at a fixed distance from the bottom edge when
            // the control is resized.
            lkb_UpgradeLicense.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            lkb_UpgradeLicense.Click += new EventHandler(lkb_UpgradeLicense_Click);
            // Right and Top of the first link are usable here because MakeLinkLabel sizes it from
            // PreferredSize before returning.
            LinkLabel lkb_ChangeLicense = MakeLinkLabel(SR.GetString("ExpireWarningControl_ChangeLicenseKey"), defaultFont, new Point(lkb_UpgradeLicense.Right, lkb_UpgradeLicense.Top), panMessage.Width);
            lkb_ChangeLicense.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            lkb_ChangeLicense.Click += new EventHandler(lkb_ChangeLicense_Click);

            // The message goes into the panel, but the two links go onto the control itself, which
            // is why messagePoint is in control coordinates.
            panMessage.Controls.Add(lb);
            Controls.Add(lkb_UpgradeLicense);
            Controls.Add(lkb_ChangeLicense);
        }

        /// <summary>
        /// 显示标准版提示文字和按钮
        /// </summary>
        public void ShowStandardWraningInfo()
        {
            // Pixels taken off each join so the link sits close to the text before it.
            int interval = 7;
            //显示文字
            string showContent = GetWarningText(licenseType, expireDay);

            LabelControl lb1 = MakeLabel(showContent, defaultFont, startPoint, panMessage.Width);

            LabelControl lb2 = MakeLabel(SR.GetString("ExpireWarningControl_Please"), defaultFont, new Point(startPoint.X, startPoint.Y + lb1.Height), panMessage.Width);

            LinkLabel lkb_UpgradeLicense = MakeLinkLabel(SR.GetString("ExpireWarningControl_RenewLicense"), defaultFont, new Point(lb2.Right - interval, lb2.Top), panMessage.Width);
            lkb_UpgradeLicense.Click += new EventHandler(lkb_UpgradeLicense_Click);
            // The label starts 15 pixels inside the link's right edge, and the next label starts
            // 20 pixels inside the following link, so neighbours overlap.
            LabelControl lb3 = MakeLabel(SR.GetString("ExpireWarningControl_Or"), defaultFont, new Point(lkb_UpgradeLicense.Right - 15, lkb_UpgradeLicense.Top), panMessage.Width);
            LinkLabel lkb_ChangeLicense = MakeLinkLabel(SR.GetString("ExpireWarningControl_ChangeLicenseKey"), defaultFont, new Point(lb3.Right, lb3.Top), panMessage.Width);
            lkb_ChangeLicense.Click += new EventHandler(lkb_ChangeLicense_Click);
            LabelControl lb4 = MakeLabel(SR.GetString("ExpireWarningControl_Point"), defaultFont, new Point(lkb_ChangeLicense.Right - 20, lkb_ChangeLicense.Top), panMessage.Width);

            // A control added later sits lower in the z-order, so this order alone would leave lb3
            // and lb4 behind the links they overlap.
            panMessage.Controls.Add(lb1);
            panMessage.Controls.Add(lb2);
            panMessage.Controls.Add(lkb_UpgradeLicense);
            panMessage.Controls.Add(lb3);
            panMessage.Controls.Add(lkb_ChangeLicense);
            panMessage.Controls.Add(lb4);
            // Lifts both connective labels above the overlapping links so their text is not
            // covered.
            lb3.BringToFront();
            lb4.BringToFront();
        }

        /// <summary>
        /// 显示Ultimate版提示文字和按钮
        /// </summary>
        public void ShowUltimateWraningInfo()
        {
            // A wider gap than the standard layout uses, subtracted where the email link joins the
            // text before it.
            int interval = 14;
            //显示文字
            string showContent = GetWarningText(licenseType, expireDay);

            LabelControl lb1 = MakeLabel(showContent, defaultFont, startPoint, panMessage.Width);

            // Fixed English text here, unlike the resource strings the other layouts use.
            LabelControl lb2 = MakeLabel("Please contact ", defaultFont, new Point(startPoint.X, startPoint.Y + lb1.Height), panMessage.Width);

            LinkLabel ligEmail = MakeLinkLabel(SR.GetString("Email_AFSDesktopSales"), defaultFont, new Point(lb2.Right - interval, lb2.Top), panMessage.Width);
            // This link opens the mail client instead of raising an event to the host.
            ligEmail.Click += new EventHandler(lkb_UpgradeLicenseUltimate_Click);
            LabelControl lb3 = MakeLabel("for more details. or", defaultFont, new Point(ligEmail.Right - 17, ligEmail.Top), panMessage.Width);
            LinkLabel lkb_ChangeLicense = MakeLinkLabel("Change License Key", defaultFont, new Point(lb3.Right - interval, lb3.Top), panMessage.Width);
            lkb_ChangeLicense.Click += new EventHandler(lkb_ChangeLicense_Click);
            LabelControl lb4 = MakeLabel(".", defaultFont, new Point(lkb_ChangeLicense.Right - 20, lkb_ChangeLicense.Top), panMessage.Width);

            panMessage.Controls.Add(lb1);
            panMessage.Controls.Add(lb2);
            // Add order sets the z-order: the change link goes in front of lb3, and lb3 goes in
            // front of the email link that it overlaps by 17 pixels.
            panMessage.Controls.Add(lkb_ChangeLicense);
            panMessage.Controls.Add(lb3);
            panMessage.Controls.Add(ligEmail);
            //在后面显示，避免被上面的button遮挡。
            panMessage.Controls.Add(lb4);
            lb4.BringToFront();
        }

        /// <summary>
        /// 获得警告提示的文本。
        /// </summary>
        /// <param name="licenseType"></param>
        /// <param name="expireDay"></param>
        /// <returns></returns>
        public string GetWarningText(LicenseType licenseType, int expireDay)
        {
            // Stays empty for a license type not matched below.
            string showContent = string.Empty;
            if (licenseType == LicenseType.Free)
            {
                if (expireDay != 0)
                {
                    // The day count fills the placeholder in the "expiring" template; zero selects
                    // the "expired" text, which has no argument.
                    showContent = SR.GetString("ExpiringWarning_FreeAndTrial", expireDay.ToString());
                }
                else
                {
                    showContent = SR.GetString("ExpiredWarning_FreeAndTrial");
                }
            }
            else if (licenseType == LicenseType.Standard)
            {
                if (expireDay != 0)
                {
                    showContent = SR.GetString("ExpiringWarning_Standard", expireDay.ToString());
                }
                else
                {
                    showContent = SR.GetString("ExpiredWarning_Standard");
                }
            }
            else if ((licenseType == LicenseType.Ultimate) || (licenseType == LicenseType.Professional))
            {
                if (expireDay != 0)
                {
                    showContent = SR.GetString("ExpiringWarning_Ultimate", expireDay.ToString());
                }
                else
                {
                    showContent = SR.GetString("ExpiredWarning_Ultimate");
                }
            }
            return showContent;
        }

        #endregion

        #region 动态创建控件，提供字体、位置、长度等参数设置

        /// <summary>
        /// Sizes the label from PreferredSize at once, so callers can read Right and Height before
        /// it is added or laid out.
        /// </summary>
        private LabelControl MakeLabel(string Text, Font font, Point location, int MaxLengh)
        {
            LabelControl lb = new LabelControl();
            lb.CreateGraphics();
            //显示文字或者链接按钮 根据内容 自定义大小
            lb.AutoSize = true;
            lb.Font = font;
            lb.Location = location;
            lb.Name = "label";
            lb.Text = Text;
            //为了识别其中的粗体设置，例如<b><color=blue>xxx</b></color>
            lb.AllowHtmlString = true;
            lb.Size = lb.PreferredSize;
            return lb;
        }

        private LinkLabel MakeLinkLabel(string text, Font front, Point location, int MaxLengh)
        {
            LinkLabel linkLabel = new LinkLabel();

            // This Graphics is used only to measure text widths in CutString.
            Graphics g = linkLabel.CreateGraphics();

            // Shortens link text that would not fit the given width, which every caller passes as
            // panMessage.Width.
            text = CutString(text, front, MaxLengh, g);

            //显示文字或者链接按钮 根据内容 自定义大小
            linkLabel.AutoSize = true;
            linkLabel.Font = front;
            linkLabel.Location = location;
            linkLabel.Name = "lkb";
            linkLabel.TabStop = true;
            linkLabel.Text = text;
            linkLabel.Size = linkLabel.PreferredSize;

            return linkLabel;
        }

        /// <summary>
        /// 比较长度，截取指定长度，并符号。
        /// </summary>
        /// <param name="text"></param>
        /// <param name="front"></param>
        /// <param name="lengh"></param>
        /// <returns></returns>
        private string CutString(string text, Font front, int lengh, Graphics g)
        {
            string newText = text;
            // The width in pixels of the text drawn in the given font.
            float textLength = g.MeasureString(text, front).Width;

            // With a 552-pixel panel the limit is 542, so a 300-pixel text comes back unchanged.
            if (textLength < lengh - 10)
            {
                return text;
            }

            // Each pass drops one more trailing character, appends the suffix from the
            // ExpireWarningControl_PointX3 resource, and measures again, stopping at the first
            // result under the limit. For example, a 600-pixel text shrinks until text plus suffix
            // measures below 542.
            for (int i = 1; i > 0; i++)
            {
                newText = text.Substring(0, text.Length - i) + SR.GetString("ExpireWarningControl_PointX3");
                textLength = g.MeasureString(newText, front).Width;

                if (textLength < lengh - 10)
                {
                    break;
                }
            }
            return newText;
        }

        #endregion
    }
}
