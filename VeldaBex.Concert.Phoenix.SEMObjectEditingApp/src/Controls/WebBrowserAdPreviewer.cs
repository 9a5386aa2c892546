/*
 * Base for ad previewers that draw the ad as HTML in a hosted WebBrowser control. A subclass
 * supplies a string.Format template and says whether Description2 is shown. A field change first
 * passes through the subclass's trimming override, and once the value is within limits it reaches
 * this class's handler, which rebuilds the whole page with RefreshViewCore. Text inside {…} is
 * shown in red, and user text is HTML-encoded before it goes into the template.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Net;
using System.Text;
using System.Windows.Forms;

namespace VeldaBex.Concert.Phoenix.SEMObjectEditingApp.Controls
{
    public abstract class WebBrowserAdPreviewer : PhoenixAdPreviewerBase
    {
        #region 字段

        private System.ComponentModel.IContainer components;
        private WebBrowser brower;

        #endregion

        #region 属性
        /// <summary>
        /// Built once in the constructor; the non-MAd rendering path formats with this cached copy.
        /// </summary>
        protected string TemplateHtml { get; private set; }

        #endregion

        #region 构造函数

        public WebBrowserAdPreviewer()
        {
            InitializeComponent();

            // CreateTemplateHtml is virtual and runs here before the derived constructor body, so
            // overrides must not rely on fields set there.
            TemplateHtml = CreateTemplateHtml();
            ResizeBrowser();
        }

        #endregion

        #region 方法


        protected override void RefreshViewCore()
        {
            // Title and descriptions are encoded and highlighted here, while URLs are only
            // encoded, so braces in URLs stay literal.
            string strTitle = GetRedFloatingString(Title);
            string strDescription = GetRedFloatingString(Description1);
            if (ShowDescription2)
                strDescription += GetRedFloatingString(Description2);
            string html = string.Empty;
            // MAd previews show MShowUrl and MLinkUrl in place of ShowUrl and LinkUrl.
            if (IsMAd)
                html = string.Format(CreateTemplateHtml(), new string[] {strTitle, strDescription, WebUtility.HtmlEncode(MShowUrl), WebUtility.HtmlEncode(MLinkUrl) });
            else
                html = string.Format(TemplateHtml, strTitle, strDescription, WebUtility.HtmlEncode(ShowUrl), WebUtility.HtmlEncode(LinkUrl));
            brower.DocumentText = "<html>" + html + "</html>";
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // brower is null until InitializeComponent has run, so resizes that arrive before then
            // are skipped.
            if(brower!=null)
                this.ResizeBrowser();
        }
        protected void ResizeBrowser()
        {
            this.ResizeBrowser(FixedSize);
        }

        protected void ResizeBrowser(Size size)
        {
            // The browser sits at (-5, -15), so adding 5 and 15 makes its visible part end exactly
            // at FixedSize.
            brower.Width = size.Width + 5;
            brower.Height = size.Height + 15;
        }

        protected override void OnTitleChanged(EventArgs e)
        {
            base.OnTitleChanged(e);
            RefreshViewCore();
        }

        protected override void OnDescription1Changed(EventArgs e)
        {
            base.OnDescription1Changed(e);
            RefreshViewCore();
        }

        protected override void OnDescription2Changed(EventArgs e)
        {
            base.OnDescription2Changed(e);
            if (ShowDescription2)
                RefreshViewCore();
        }

        protected override void OnShowUrlChanged(EventArgs e)
        {
            base.OnShowUrlChanged(e);
            if(!IsMAd)
                RefreshViewCore();
        }

        protected override void OnLinkUrlChanged(EventArgs e)
        {
            base.OnLinkUrlChanged(e);

            if (!IsMAd)
                RefreshViewCore();
        }

        /// <summary>
        /// Example: "buy {red} now" gives an encoded "buy ", then "red" in a #CC0000 font, then "
        /// now". A '{' with no later '}' stays as plain text.
        /// </summary>
        private string GetRedFloatingString(string str)
        {
            int index = 0;
            int startIndex, endIndex;
            StringBuilder builder = new StringBuilder();
            while (GetRedFloatingContent(str, index, out startIndex, out endIndex))
            {
                builder.Append(WebUtility.HtmlEncode(str.Substring(index, startIndex - index)));
                startIndex++;
                string content = str.Substring(startIndex, endIndex - startIndex);
                builder.AppendFormat("<font color=#CC0000>{0}</font>", WebUtility.HtmlEncode(content));

                index = endIndex + 1;
            }
            if (index < str.Length)
            {
                builder.Append(WebUtility.HtmlEncode(str.Substring(index)));
            }

            return builder.ToString();
        }

        /// <summary>
        /// Finds the first '{' at or after index and the first '}' after it; with no such pair,
        /// both outputs are -1.
        /// </summary>
        private bool GetRedFloatingContent(string str, int index, out int startIndex, out int endIndex)
        {
            if ((startIndex = str.IndexOf('{', index)) >= 0)
            {
                if ((endIndex = str.IndexOf('}', startIndex)) > startIndex)
                {
                    return true;
                }
            }
            startIndex = endIndex = -1;
            return false;
        }

        /// <summary>
        /// Adds each character's GB2312 byte count (1 for ASCII, 2 for Chinese) and cuts before the
        /// character that pushes the total past length. A '{' is refunded when the character before
        /// a '}' is reached, and that '}' is skipped. With length 4, "ab{c}d" counts 1, 2, 3, 4,
        /// refunds to 3, skips the '}', and d makes 4, so the whole string is kept.
        /// </summary>
        protected string CutRedFloatingString(string str, int length)
        {
            int byteCount = 0;
            Encoding utf8 = Encoding.GetEncoding("GB2312");
            bool freeCalculateByteCount = false;
            int i;
            for (i = 0; i < str.Length; ++i)
            {
                char c = str[i];
                if (c == '{')
                    freeCalculateByteCount = true;
                byteCount += utf8.GetByteCount(c.ToString());
                if (freeCalculateByteCount && i+1 < str.Length && str[i+1]=='}')
                {
                    byteCount -= utf8.GetByteCount("{");
                    freeCalculateByteCount = false;
                    i++;
                }
                
                if (byteCount > length)
                    break;
            }
            // i stays below str.Length only when the loop broke, so text that fits comes back
            // unchanged.
            if (i < str.Length)
            {
                str = str.Remove(i);
            }

            return str;
        }
        #endregion

        #region 抽象方法

        public abstract string CreateTemplateHtml();

        #endregion


        #region 抽象属性
        public abstract bool ShowDescription2 { get; }
        #endregion
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the browser with drop, context menu, shortcuts and scroll bars turned off,
        /// offset to (-5, -15) and anchored on all sides so it follows the control's size.
        /// </summary>
        private void InitializeComponent()
        {
            this.brower = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            // 
            // brower
            // 
            this.brower.AllowWebBrowserDrop = false;
            this.brower.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.brower.IsWebBrowserContextMenuEnabled = false;
            this.brower.Location = new System.Drawing.Point(-5, -15);
            this.brower.MinimumSize = new System.Drawing.Size(20, 20);
            this.brower.Name = "brower";
            this.brower.ScrollBarsEnabled = false;
            this.brower.Size = new System.Drawing.Size(557, 70);
            this.brower.TabIndex = 0;
            this.brower.WebBrowserShortcutsEnabled = false;
            // 
            // WebBrowserAdPreviewer
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.brower);
            this.FixedSize = new System.Drawing.Size(557, 60);
            this.Name = "WebBrowserAdPreviewer";
            this.Size = new System.Drawing.Size(557, 60);
            this.ResumeLayout(false);

        }
    }
}
