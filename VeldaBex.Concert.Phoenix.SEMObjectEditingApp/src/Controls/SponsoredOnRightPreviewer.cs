/*
 * Renders a narrow right-column ad, 288 pixels wide, with a linked title, a wrapping description
 * and a green display URL. Its handlers treat '^' differently from the other layouts. The title
 * keeps only the text before the first '^' and is cut to 28 GB2312 bytes, while each '^' in the
 * description becomes a line break before the 80-byte cut. URLs are trimmed to 36 and 1017
 * characters, and a trimmed value is written back rather than passed to the base handler.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace VeldaBex.Concert.Phoenix.SEMObjectEditingApp.Controls
{
    public class SponsoredOnRightPreviewer : WebBrowserAdPreviewer
    {
        #region 构造函数
        public SponsoredOnRightPreviewer()
        {
            FixedSize = new Size(288, 65);
        }

        #endregion

        #region 方法

        public override string CreateTemplateHtml()
        {
            return string.Join("<br>", new string[]{
                "<a href=\"{3}\" target=\"_blank\"><font size=3 style=\"white-space:nowrap\">{0}</font></a>",
                "<font size=-1 style=\"word-break: break-all; word-wrap: break-word\">{1}</font>", "<font size=-1 color=\"#008000\">{2}</font>"});
        }

        #endregion
        #region 重写属性
        /// <summary>
        /// Description2 is neither rendered nor trimmed in this layout.
        /// </summary>
        public override bool ShowDescription2
        {
            get { return false; }
        }
        #endregion

        #region 重写方法

        protected override void OnTitleChanged(EventArgs e)
        {
            string text = Title;
            if (text != null)
            {
                int index = text.IndexOf('^');
                if (index >= 0)
                {
                    // For example, "Spring sale^Free shipping" keeps only "Spring sale".
                    text = text.Remove(index);
                }
                // 28 bytes is 28 ASCII or 14 Chinese characters.
                text = CutRedFloatingString(text, 28);
            }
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
                // The newline goes in before the cut, so its bytes count toward the 80-byte
                // budget.
                text = text.Replace("^", Environment.NewLine);
                text = CutRedFloatingString(text, 80);
            }
            if (Description1 != text)
            {
                Description1 = text;
            }
            else
                base.OnDescription1Changed(e);
        }
        protected override void OnShowUrlChanged(EventArgs e)
        {
            string text = ShowUrl;
            if (text != null && text.Length > 36)
            {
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
