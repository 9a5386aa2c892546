/*
 * Renders a three-line sponsored ad in the embedded browser: a linked title, a wrapping
 * description that also carries Description2, and a green display URL. Each change handler first
 * normalizes the new value by removing '^' markers and cutting the title and descriptions to a
 * GB2312 byte budget and the URLs to a character count. If that alters the value, it is written
 * back and the base handler is not called, so only values already within limits reach the base
 * handler, which re-renders.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace VeldaBex.Concert.Phoenix.SEMObjectEditingApp.Controls
{
    public class SponsoredAdPreviewer : WebBrowserAdPreviewer
    {
        #region 构造函数

        public SponsoredAdPreviewer()
        {
            FixedSize = new Size(557, 65);
        }

        #endregion

        #region 方法

        /// <summary>
        /// The placeholders follow the argument order RefreshViewCore passes to string.Format: {0}
        /// title, {1} description, {2} display URL, {3} link target. Only the title line is kept
        /// from wrapping.
        /// </summary>
        public override string CreateTemplateHtml()
        {
            return string.Join("<br>", new string[]{
                "<a href=\"{3}\" target=\"_blank\" style=\"white-space:nowrap\"><font size=3>{0}</font></a>",
                "<font size=-1 style=\"word-break: break-all; word-wrap: break-word\">{1}</font>", "<font size=-1 color=\"#008000\">{2}</font>"});
        }

        #endregion


        #region 重写属性
        /// <summary>
        /// True makes RefreshViewCore append Description2 directly after Description1 in the second
        /// line.
        /// </summary>
        public override bool ShowDescription2
        {
            get { return true; }
        }
        #endregion

        #region 重写方法

        protected override void OnTitleChanged(EventArgs e)
        {
            string text = Title;
            text = text.Replace("^", "");
            // The budget counts bytes, so 50 allows 50 ASCII or 25 Chinese characters, and a
            // complete {…} highlight pair adds nothing.
            text = CutRedFloatingString(text, 50);
            if (Title != text)
            {
                Title = text;
            }
            else
                base.OnTitleChanged(e);
        }

        protected override void OnDescription1Changed(EventArgs e)
        {
            string text = Description1;
            if (text != null)
            {
                text = text.Replace("^", "");
                text = CutRedFloatingString(text, 80);
            }
            if (Description1 != text)
            {
                Description1 = text;
            }
            else
                base.OnDescription1Changed(e);
        }

        protected override void OnDescription2Changed(EventArgs e)
        {
            string text = Description2;
            if (text != null)
            {
                text = text.Replace("^", "");
                text = CutRedFloatingString(text, 80);
            }

            if (Description2 != text)
            {
                Description2 = text;
            }
            else
                base.OnDescription2Changed(e);
        }

        protected override void OnShowUrlChanged(EventArgs e)
        {
            string text = ShowUrl;
            if (text != null && text.Length > 36)
            {
                // Display URLs are cut by character count, not bytes, so a 40-character URL keeps
                // its first 36.
                text = text.Remove(36);
            }
            if (ShowUrl != text)
            {
                ShowUrl = text;
            }
            else
                base.OnShowUrlChanged(e);
        }

        protected override void OnLinkUrlChanged(EventArgs e)
        {
            string text = LinkUrl;
            if (text != null && text.Length > 1017)
            {
                text = text.Remove(1017);
            }
            if (LinkUrl != text)
            {
                LinkUrl = text;
            }
            else
                base.OnLinkUrlChanged(e);
        }
        #endregion
    }
}
