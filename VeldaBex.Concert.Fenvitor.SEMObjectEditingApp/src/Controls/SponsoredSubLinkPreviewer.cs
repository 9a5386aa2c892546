/*
 * Builds the preview for an ad with a title, description, display URL and up to eight sub-links,
 * and keeps each field within a length limit as it changes. The title, description, display-URL,
 * link-URL and sub-link text handlers trim their field and, if trimming changed it, write the
 * trimmed value back, which raises the same handler again. Only the pass that finds nothing left
 * to trim calls the base handler. CreateTemplateHtml reads current property values straight into
 * finished markup, so the sub-link and PC-flag handlers call RefreshViewCore after the base
 * handler to rebuild the preview. Sub-link text is limited by GB2312 byte count and the URLs by
 * character count.
 */
using System;
using System.Collections.Generic;
using System.Text;
using VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.Controls;
using VeldaBex.Concert.SEMObjects;
using System.Drawing;

namespace VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.Controls
{
    /// <summary>
    /// Previews the main slot plus up to eight sub-links beneath it, each shown only when its text
    /// is non-empty.
    /// </summary>
    public class SponsoredSubLinkPreviewer : WebBrowserSubLinkPreviewer
    {
        /// <summary>
        /// Sub-link text limit, measured in GB2312 bytes, so a Chinese character counts as two; for
        /// example seven Chinese characters fill it.
        /// </summary>
        private const int MaxShowLength = 14;

        public SponsoredSubLinkPreviewer()
        {
            // Fixed at 620 by 90, wider and taller than the single-ad previewers, whose layouts
            // have at most three lines. This layout adds a fourth line of sub-links below them.
            FixedSize = new Size(620, 90);
        }


        /// <summary>
        /// The result has four lines joined by "&lt;br&gt;": the linked title, the text from
        /// GetDescription, the display URL in green, and then the style block followed by the
        /// visible sub-links. When no sub-link has text, the fourth line holds only the style
        /// block.
        /// </summary>
        public override string CreateTemplateHtml()
        {
            // The style block goes in first and is what keeps the builder's length above zero.
            // Every sub-link anchor after it picks up these rules.
            StringBuilder sbSubLinks = new StringBuilder();
            sbSubLinks.Append("<style>");
            // Normal and visited links share one rule, and hover and active share another, with
            // the same colour and no underline in both. So a sub-link looks the same before and
            // after it is clicked or pointed at.
            sbSubLinks.Append("a:link,a:visited { color:#1E90FF;TEXT-DECORATION: none; }");
            sbSubLinks.Append("a:hover,a:active { color:#1E90FF;TEXT-DECORATION: none; }");
            sbSubLinks.Append("</style>");

            // Each visible sub-link gets an icon and a trailing space; links with empty text are
            // skipped entirely, even if a URL is set.
            if (!string.IsNullOrEmpty(SL1Text))
            {
                // Text and URLs are inserted as raw HTML without escaping, so markup in them is
                // rendered.
                sbSubLinks.Append("<img src=\"file:///"+ImagePath+"\"><a href=\"" + SL1Url + "\" target=\"_blank\" style=\"white-space:nowrap\"><font size=2>" + SL1Text + "</font></a>");
                sbSubLinks.Append(" ");
            }
            // Sub-links 2 through 8 repeat the same test and markup in index order, so the shown
            // links keep their numbered order and empty ones leave no gap. For example, text in
            // only SL2 and SL5 gives two icon-and-link pairs side by side.
            if (!string.IsNullOrEmpty(SL2Text))
            {
                sbSubLinks.Append("<img src=\"file:///" + ImagePath + "\"><a href=\"" + SL2Url + "\" target=\"_blank\" style=\"white-space:nowrap\"><font size=2>" + SL2Text + "</font></a>");
                sbSubLinks.Append(" ");
            }
            if (!string.IsNullOrEmpty(SL3Text))
            {
                sbSubLinks.Append("<img src=\"file:///" + ImagePath + "\"><a href=\"" + SL3Url + "\" target=\"_blank\" style=\"white-space:nowrap\"><font size=2>" + SL3Text + "</font></a>");
                sbSubLinks.Append(" ");
            }
            if (!string.IsNullOrEmpty(SL4Text))
            {
                sbSubLinks.Append("<img src=\"file:///" + ImagePath + "\"><a href=\"" + SL4Url + "\" target=\"_blank\" style=\"white-space:nowrap\"><font size=2>" + SL4Text + "</font></a>");
                sbSubLinks.Append(" ");
            }
            if (!string.IsNullOrEmpty(SL5Text))
            {
                sbSubLinks.Append("<img src=\"file:///" + ImagePath + "\"><a href=\"" + SL5Url + "\" target=\"_blank\" style=\"white-space:nowrap\"><font size=2>" + SL5Text + "</font></a>");
                sbSubLinks.Append(" ");
            }
            if (!string.IsNullOrEmpty(SL6Text))
            {
                sbSubLinks.Append("<img src=\"file:///" + ImagePath + "\"><a href=\"" + SL6Url + "\" target=\"_blank\" style=\"white-space:nowrap\"><font size=2>" + SL6Text + "</font></a>");
                sbSubLinks.Append(" ");
            }
            if (!string.IsNullOrEmpty(SL7Text))
            {
                sbSubLinks.Append("<img src=\"file:///" + ImagePath + "\"><a href=\"" + SL7Url + "\" target=\"_blank\" style=\"white-space:nowrap\"><font size=2>" + SL7Text + "</font></a>");
                sbSubLinks.Append(" ");
            }
            if (!string.IsNullOrEmpty(SL8Text))
            {
                sbSubLinks.Append("<img src=\"file:///" + ImagePath + "\"><a href=\"" + SL8Url + "\" target=\"_blank\" style=\"white-space:nowrap\"><font size=2>" + SL8Text + "</font></a>");
                sbSubLinks.Append(" ");
            }

            // Always true because the style block is appended first, so the sub-link line is
            // always emitted, even when no sub-link has text.
            if (sbSubLinks.Length > 0)
            {
                // Unlike the other previewers this builds finished HTML, not a template with
                // placeholders, so every value is read at the time of the call.
                return string.Join("<br>",
                    new string[] 
                    { 
                        string.Format("<a href=\"{0}\" target=\"_blank\" style=\"white-space:nowrap\"><font size=3>{1}</font></a>", LinkUrl, Title), 
                        string.Format("<font size=-1 style=\"word-break: break-all; word-wrap: break-word\">{0}</font>", GetDescription), 
                        string.Format("<font size=-1 color=\"#008000\">{0}</font>", ShowUrl),
                        sbSubLinks.ToString()
                    });
            }

            return string.Join("<br>",
                new string[] 
                { 
                    string.Format("<a href=\"{0}\" target=\"_blank\" style=\"white-space:nowrap\"><font size=3>{1}</font></a>", LinkUrl, Title), 
                    string.Format("<font size=-1 style=\"word-break: break-all; word-wrap: break-word\">{0}</font>", GetDescription), 
                    string.Format("<font size=-1 color=\"#008000\">{0}</font>", ShowUrl)
                });
        }

        /// <summary>
        /// Returns true, so this style offers the second description field. The template itself
        /// reads description text only through GetDescription.
        /// </summary>
        public override bool ShowDescription2
        {
            get
            {
                return true;
            }
        }

        protected override void OnTitleChanged(EventArgs e)
        {
            string str = Title;
            // A null title is passed through without trimming.
            if (str != null)
            {
                // Every "^" is removed before the limit of 50 is applied. For example, "Big^Sale"
                // becomes "BigSale", and only that joined string is passed to
                // CutRedFloatingString.
                str = str.Replace("^", "");
                str = CutRedFloatingString(str, 50);
            }
            if (Title != str)
            {
                Title = str;
            }
            else base.OnTitleChanged(e);
        }

        protected override void OnDescription1Changed(EventArgs e)
        {
            string str = Description1;
            if (str != null)
            {
                // Both descriptions drop "^" entirely and are limited to 80 by
                // CutRedFloatingString. In the main ad previewer, by contrast, a "^" in the first
                // description becomes a line break.
                str = str.Replace("^", "");
                str = CutRedFloatingString(str, 80);
            }
            if (Description1 != str)
            {
                Description1 = str;
            }
            else base.OnDescription1Changed(e);
        }

        protected override void OnDescription2Changed(EventArgs e)
        {
            string str = Description2;
            if (str != null)
            {
                str = str.Replace("^", "");
                str = CutRedFloatingString(str, 80);
            }
            if (Description2 != str)
            {
                Description2 = str;
            }
            else base.OnDescription2Changed(e);
        }

        protected override void OnShowUrlChanged(EventArgs e)
        {
            string str = ShowUrl;
            // Display URL limit is 36 here, lower than the 40 used by the other previewers.
            if (str != null && str.Length > 36)
            {
                // Remove(36) keeps the first 36 characters, so a 50-character display URL loses
                // its last 14. A URL of exactly 36 characters passes unchanged because the test is
                // strictly greater.
                str = str.Remove(36);
            }
            if (ShowUrl != str)
            {
                ShowUrl = str;
            }
            else base.OnShowUrlChanged(e);
        }

        protected override void OnLinkUrlChanged(EventArgs e)
        {
            string str = LinkUrl;
            // Link URL limit is 1017 here, not 1024 as elsewhere.
            if (str != null && str.Length > 1017)
            {
                // A 1020-character link URL is cut to its first 1017 characters. One of 1017 or
                // fewer, or null, is left as it is and goes straight to the base call.
                str = str.Remove(1017);
            }
            if (LinkUrl != str)
            {
                LinkUrl = str;
            }
            else base.OnLinkUrlChanged(e);
        }

        /// <summary>
        /// Sub-link URLs get no length limit in this class. The handler only forwards the event and
        /// then rebuilds the preview.
        /// </summary>
        protected override void OnSL1UrlChanged(EventArgs e)
        {
            // Since the template embeds values directly, the view is rebuilt after every sub-link
            // change.
            base.OnSL1UrlChanged(e);

            RefreshViewCore();
        }

        protected override void OnSL1TextChanged(EventArgs e)
        {
            string str = SL1Text;
            if (str != null)
            {
                // GB2312 must be available on the machine; GetEncoding throws otherwise.
                int byteCount = Encoding.GetEncoding("GB2312").GetByteCount(str);
                // GB2312 counts an ASCII character as one byte and a Chinese character as two. So
                // fifteen Latin letters (15 bytes) are passed to GetAssignString, while six
                // Chinese characters plus two letters (14 bytes) stay as typed.
                if (byteCount > MaxShowLength)
                {
                    // The cut is only made when the byte count exceeds the limit, so text of
                    // exactly 14 bytes is kept whole.
                    str = GetAssignString(str, MaxShowLength);
                }
            }

            // Writing back the trimmed text re-enters this handler, which then finds no change and
            // raises the event and refresh once.
            if (SL1Text != str)
            {
                SL1Text = str;
            }
            else
            {
                base.OnSL1TextChanged(e);

                RefreshViewCore();
            }
        }

        /// <summary>
        /// The URL handlers for sub-links 2 through 8 match the one for sub-link 1: base call
        /// first, then RefreshViewCore.
        /// </summary>
        protected override void OnSL2UrlChanged(EventArgs e)
        {
            base.OnSL2UrlChanged(e);

            RefreshViewCore();
        }

        /// <summary>
        /// The text handlers for sub-links 2 through 8 follow the sub-link 1 pattern. Each uses the
        /// same 14-byte limit, the same write-back when trimmed, and the same base call and refresh
        /// on the unchanged pass.
        /// </summary>
        protected override void OnSL2TextChanged(EventArgs e)
        {
            string str = SL2Text;
            if (str != null)
            {
                int byteCount = Encoding.GetEncoding("GB2312").GetByteCount(str);
                if (byteCount > MaxShowLength)
                {
                    str = GetAssignString(str, MaxShowLength);
                }
            }

            if (SL2Text != str)
            {
                SL2Text = str;
            }
            else
            {
                base.OnSL2TextChanged(e);

                RefreshViewCore();
            }
        }

        protected override void OnSL3UrlChanged(EventArgs e)
        {
            base.OnSL3UrlChanged(e);

            RefreshViewCore();
        }

        protected override void OnSL3TextChanged(EventArgs e)
        {
            string str = SL3Text;
            if (str != null)
            {
                int byteCount = Encoding.GetEncoding("GB2312").GetByteCount(str);
                if (byteCount > MaxShowLength)
                {
                    str = GetAssignString(str, MaxShowLength);
                }
            }

            if (SL3Text != str)
            {
                SL3Text = str;
            }
            else
            {
                base.OnSL3TextChanged(e);

                RefreshViewCore();
            }
        }

        protected override void OnSL4UrlChanged(EventArgs e)
        {
            base.OnSL4UrlChanged(e);

            RefreshViewCore();
        }

        protected override void OnSL4TextChanged(EventArgs e)
        {
            string str = SL4Text;
            if (str != null)
            {
                int byteCount = Encoding.GetEncoding("GB2312").GetByteCount(str);
                if (byteCount > MaxShowLength)
                {
                    str = GetAssignString(str, MaxShowLength);
                }
            }

            if (SL4Text != str)
            {
                SL4Text = str;
            }
            else
            {
                base.OnSL4TextChanged(e);

                RefreshViewCore();
            }
        }

        protected override void OnSL5UrlChanged(EventArgs e)
        {
            base.OnSL5UrlChanged(e);

            RefreshViewCore();
        }

        protected override void OnSL5TextChanged(EventArgs e)
        {
            string str = SL5Text;
            if (str != null)
            {
                int byteCount = Encoding.GetEncoding("GB2312").GetByteCount(str);
                if (byteCount > MaxShowLength)
                {
                    str = GetAssignString(str, MaxShowLength);
                }
            }

            if (SL5Text != str)
            {
                SL5Text = str;
            }
            else
            {
                base.OnSL5TextChanged(e);

                RefreshViewCore();
            }
        }

        protected override void OnSL6UrlChanged(EventArgs e)
        {
            base.OnSL6UrlChanged(e);

            RefreshViewCore();
        }

        protected override void OnSL6TextChanged(EventArgs e)
        {
            string str = SL6Text;
            if (str != null)
            {
                int byteCount = Encoding.GetEncoding("GB2312").GetByteCount(str);
                if (byteCount > MaxShowLength)
                {
                    str = GetAssignString(str, MaxShowLength);
                }
            }

            if (SL6Text != str)
            {
                SL6Text = str;
            }
            else
            {
                base.OnSL6TextChanged(e);

                RefreshViewCore();
            }
        }

        protected override void OnSL7UrlChanged(EventArgs e)
        {
            base.OnSL7UrlChanged(e);

            RefreshViewCore();
        }

        protected override void OnSL7TextChanged(EventArgs e)
        {
            string str = SL7Text;
            if (str != null)
            {
                int byteCount = Encoding.GetEncoding("GB2312").GetByteCount(str);
                if (byteCount > MaxShowLength)
                {
                    str = GetAssignString(str, MaxShowLength);
                }
            }

            if (SL7Text != str)
            {
                SL7Text = str;
            }
            else
            {
                base.OnSL7TextChanged(e);

                RefreshViewCore();
            }
        }

        protected override void OnSL8UrlChanged(EventArgs e)
        {
            base.OnSL8UrlChanged(e);

            // As with the other URL handlers, the refresh comes after the base call, so anything
            // the base handler updates is already in place when the markup is rebuilt.
            RefreshViewCore();
        }

        protected override void OnSL8TextChanged(EventArgs e)
        {
            string str = SL8Text;
            if (str != null)
            {
                int byteCount = Encoding.GetEncoding("GB2312").GetByteCount(str);
                if (byteCount > MaxShowLength)
                {
                    str = GetAssignString(str, MaxShowLength);
                }
            }

            if (SL8Text != str)
            {
                SL8Text = str;
            }
            else
            {
                base.OnSL8TextChanged(e);

                RefreshViewCore();
            }
        }

        protected override void OnISPCValueChanged(EventArgs e)
        {
            // Sub-link 5 is shown on PC previews and hidden otherwise; the flag is set before the
            // base call so handlers see the new state.
            if (IsPC)
            {
                IsShowSL5 = true;
            }
            else
            {
                IsShowSL5 = false;
            }
            
            base.OnISPCValueChanged(e);

            // The preview is rebuilt last, after both the flag assignment and the base handler, so
            // the new HTML is built from the state they leave behind.
            RefreshViewCore();
        }
    }
}
