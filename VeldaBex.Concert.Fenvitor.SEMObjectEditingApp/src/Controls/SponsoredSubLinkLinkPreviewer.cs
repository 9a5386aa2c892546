/*
 * Builds an HTML preview of a listing made of a linked title with a green display URL, a
 * description line and a row of up to five sub-links, each with an icon. CreateTemplateHtml
 * assembles the markup from the inherited properties. The change handlers clean up each property
 * as it is set: when the cleanup alters the value, they write the result back and return early, so
 * the base handler and RefreshViewCore run only with a value that already meets its limit. The
 * IsPC flag decides, through IsShowSL5, whether the fifth sub-link is rendered.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;


namespace VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.Controls
{
    public class SponsoredSubLinkLinkPreviewer : WebBrowserSubLinkPreviewer
    {
        public SponsoredSubLinkLinkPreviewer()
        {
            this.FixedSize = new System.Drawing.Size(720, 95);
        }

        /// <summary>
        /// Returns the parts joined with &lt;br&gt;. First comes the title linked to LinkUrl in
        /// size 3 font, with ShowUrl beside it in green. Next comes the GetDescription text, and
        /// last the style block followed by the sub-link markup. Sub-links are added in order 1 to
        /// 4, then 5, and any with empty text is skipped.
        /// </summary>
        public override string CreateTemplateHtml()
        {
            //设置超链接样式，此段代码是为了解决IE6对下边“底线”的控制
            StringBuilder temp = new StringBuilder();
            // The style block keeps the link colour the same in every link state and removes the
            // underline. It is appended to the same builder as the sub-links, so it ends up at the
            // start of the third part of the output.
            temp.Append("<style>");
            temp.Append("a:link,a:visited { color:#1E90FF;TEXT-DECORATION: none; }");
            temp.Append("a:hover,a:active { color:#1E90FF;TEXT-DECORATION: none; }");
            temp.Append("</style>");

            if (this.SL1Text != "")
            {
                temp.Append("<img src=\"file:///" + this.ImagePath + "\">" + "<a href=\"" + this.SL1Url + "\" target=\"_blank\" style=\"white-space:nowrap\"><font size=2>" + this.SL1Text + "</font></a>");
                temp.Append(" ");
            }
            if (this.SL2Text != "")
            {
                temp.Append("<img src=\"file:///" + this.ImagePath + "\">" + "<a href=\"" + this.SL2Url + "\" target=\"_blank\" style=\"white-space:nowrap\"><font size=2>" + this.SL2Text + "</font></a>");
                temp.Append(" ");
            }
            if (this.SL3Text != "")
            {
                temp.Append("<img src=\"file:///" + this.ImagePath + "\">" + "<a href=\"" + this.SL3Url + "\" target=\"_blank\" style=\"white-space:nowrap\"><font size=2>" + this.SL3Text + "</font></a>");
                temp.Append(" ");
            }
            if (this.SL4Text != "")
            {
                temp.Append("<img src=\"file:///" + this.ImagePath + "\">" + "<a href=\"" + this.SL4Url + "\" target=\"_blank\" style=\"white-space:nowrap\"><font size=2>" + this.SL4Text + "</font></a>");
                temp.Append(" ");
            }
            // The fifth sub-link needs both IsShowSL5 and non-empty text. IsShowSL5 is set by
            // OnISPCValueChanged.
            if (this.IsShowSL5 == true)
            {
                if (this.SL5Text != "")
                {
                    temp.Append("<img src=\"file:///" + this.ImagePath + "\">" + "<a href=\"" + this.SL5Url + "\" target=\"_blank\" style=\"white-space:nowrap\"><font size=2>" + this.SL5Text + "</font></a>");
                    temp.Append(" ");
                }
            }
            
            if (temp.Length > 0)
            {
                return string.Join("<br>", new string[]
                {string.Format("<a href=\"{0}\" target=\"_blank\" style=\"white-space:nowrap\"><font size=3>{1}</font></a> <font size=-1 color=\"#008000\">{2}</font>",new object[]{this.LinkUrl,this.Title,this.ShowUrl}),
                string.Format("<font size=-1 style=\"white-space:nowrap\">{0}</font>",new object[]{this.GetDescription}),temp.ToString()});
            }
            else
            {
                return string.Join("<br>", new string[]
                {string.Format("<a href=\"{0}\" target=\"_blank\" style=\"white-space:nowrap\"><font size=3>{1}</font></a> <font size=-1 color=\"#008000\">{2}</font>",new object[]{this.LinkUrl,this.Title,this.ShowUrl}),
                string.Format("<font size=-1 style=\"white-space:nowrap\">{0}</font>",new object[]{this.GetDescription})});
            }
        }

        //不显示第二行
        public override bool ShowDescription2
        {
            get
            {
                // Always false, so the inherited second description line is reported as hidden for
                // this previewer.
                return false;
            }
        }

        //标题长度控制
        protected override void OnTitleChanged(EventArgs e)
        {
            // Title needs no null check here, unlike Description1: its setter stores null as an
            // empty string.
            string a = this.Title;
            // Caret characters are removed before the limit of 50 is applied through
            // CutRedFloatingString.
            a = a.Replace("^", "");
            a = this.CutRedFloatingString(a, 50);
            // If stripping or cutting changed the title, it is written back and the method returns
            // without calling base. Only a value that already passes the checks reaches
            // base.OnTitleChanged. If that assignment raises this handler again, the second pass
            // finds nothing to change and falls through to base.
            if (Title != a)
            {
                Title = a;
                return;
            }
            base.OnTitleChanged(e);
        }

        //描述1长度控制
        protected override void OnDescription1Changed(EventArgs e)
        {
            string a = this.Description1;
            // A null description skips the cleanup. Because null compares equal to null, it then
            // goes straight to the base handler.
            if (a != null)
            {
                a = a.Replace("^", "");
                // Same treatment as the title, but with a limit of 80.
                a = this.CutRedFloatingString(a, 80);
            }
            if (Description1 != a)
            {
                Description1 = a;
                return;
            }
            base.OnDescription1Changed(e);
        }

        //显示网址不能超过36个字符
        protected override void OnShowUrlChanged(System.EventArgs e)
        {
            string showUrl = this.ShowUrl;
            if (showUrl != null)
            {
                // The display URL is kept to 36 characters. A 40-character value keeps its first
                // 36 through Remove(36), while 36 or fewer pass untouched.
                if (showUrl.Length > 36)
                {
                    showUrl = showUrl.Remove(36);
                }
            }
            if (this.ShowUrl != showUrl)
            {
                this.ShowUrl = showUrl;
                return;
            }
            base.OnShowUrlChanged(e);
        }

        //网址的长度控制
        protected override void OnLinkUrlChanged(EventArgs e)
        {
            string a = this.LinkUrl;
            if (a != null)
            {
                // LinkUrl is cut to at most 1017 characters the same way, and null is left as it
                // is.
                if (a.Length > 1017)
                {
                    a = a.Remove(1017);
                }
            }
            if (this.LinkUrl != a)
            {
                this.LinkUrl = a;
                return;
            }
            base.OnLinkUrlChanged(e);
        }

        //子链1网址
        protected override void OnSL1UrlChanged(System.EventArgs e)
        {
            // Sub-link URLs are not trimmed. Base runs first, then the preview is refreshed.
            base.OnSL1UrlChanged(e);
            this.RefreshViewCore();
        }

        //子链1标题长度控制
        protected override void OnSL1TextChanged(System.EventArgs e)
        {
            string a = this.SL1Text;
            if (a != null)
            {
                // The limit counts GB2312 bytes, not characters. ASCII letters take one byte and
                // Chinese characters two, so "ABCDEFGH" (8 bytes) passes. Nine Chinese characters
                // (18 bytes) exceed 16 and go through GetAssignString with 16.
                int byteLength = Encoding.GetEncoding("GB2312").GetByteCount(a);
                if (byteLength > 16)
                {
                    a = this.GetAssignString(a, 16);
                }
            }
            // A changed value is written back and the method returns early, so base and
            // RefreshViewCore run only once the text is within the limit.
            if (this.SL1Text != a)
            {
                this.SL1Text = a;
                return;
            }
            base.OnSL1TextChanged(e);
            this.RefreshViewCore();
        }

        //子链2网址
        protected override void OnSL2UrlChanged(System.EventArgs e)
        {
            base.OnSL2UrlChanged(e);
            this.RefreshViewCore();
        }

        //子链2标题长度控制
        protected override void OnSL2TextChanged(System.EventArgs e)
        {
            string a = this.SL2Text;
            if (a != null)
            {
                // Same 16-byte GB2312 limit and write-back pattern as sub-link 1.
                int byteLength = Encoding.GetEncoding("GB2312").GetByteCount(a);
                if (byteLength > 16)
                {
                    a = this.GetAssignString(a, 16);
                }
            }
            if (this.SL2Text != a)
            {
                this.SL2Text = a;
                return;
            }
            base.OnSL2TextChanged(e);
            this.RefreshViewCore();
        }

        //子链3网址
        protected override void OnSL3UrlChanged(System.EventArgs e)
        {
            base.OnSL3UrlChanged(e);
            this.RefreshViewCore();
        }
        //子链3标题
        protected override void OnSL3TextChanged(System.EventArgs e)
        {
            string a = this.SL3Text;
            if (a != null)
            {
                // Same 16-byte GB2312 limit and write-back pattern as sub-link 1.
                int byteLength = Encoding.GetEncoding("GB2312").GetByteCount(a);
                if (byteLength > 16)
                {
                    a = this.GetAssignString(a, 16);
                }
            }
            if (this.SL3Text != a)
            {
                this.SL3Text = a;
                return;
            }
            base.OnSL3TextChanged(e);
            this.RefreshViewCore();
        }

        //子链4网址
        protected override void OnSL4UrlChanged(System.EventArgs e)
        {
            base.OnSL4UrlChanged(e);
            this.RefreshViewCore();
        }
        //子链4标题
        protected override void OnSL4TextChanged(System.EventArgs e)
        {
            string a = this.SL4Text;
            if (a != null)
            {
                // Same 16-byte GB2312 limit and write-back pattern as sub-link 1.
                int byteLength = Encoding.GetEncoding("GB2312").GetByteCount(a);
                if (byteLength > 16)
                {
                    a = this.GetAssignString(a, 16);
                }
            }
            if (this.SL4Text != a)
            {
                this.SL4Text = a;
                return;
            }
            base.OnSL4TextChanged(e);
            this.RefreshViewCore();
        }

        //子链5网址
        protected override void OnSL5UrlChanged(System.EventArgs e)
        {
            base.OnSL5UrlChanged(e);
            this.RefreshViewCore();
        }
        //子链5标题
        protected override void OnSL5TextChanged(System.EventArgs e)
        {
            string a = this.SL5Text;
            if (a != null)
            {
                // Same 16-byte GB2312 limit as the other sub-links. This text is still trimmed
                // when IsShowSL5 is false, even though it is then not rendered.
                int byteLength = Encoding.GetEncoding("GB2312").GetByteCount(a);
                if (byteLength > 16)
                {
                    a = this.GetAssignString(a, 16);
                }
            }
            if (this.SL5Text != a)
            {
                this.SL5Text = a;
                return;
            }
            base.OnSL5TextChanged(e);
            this.RefreshViewCore();
        }

        protected override void OnISPCValueChanged(System.EventArgs e)
        {
            // IsShowSL5 mirrors IsPC and is set before base and RefreshViewCore are called, so it
            // is already updated when they run.
            if (this.IsPC == true)
            {
                IsShowSL5 = true;
            }
            else
            {
                IsShowSL5 = false;
            }

            base.OnISPCValueChanged(e);
            this.RefreshViewCore();
        }
    }
}
