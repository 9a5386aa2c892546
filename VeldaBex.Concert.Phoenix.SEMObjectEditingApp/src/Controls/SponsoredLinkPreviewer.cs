/*
 * Renders a compact two-line link ad: a linked title above one unwrapped line holding the
 * description followed by the green display URL. The change handlers apply the same limits as the
 * three-line sponsored ad: 50 bytes for the title, 80 bytes for the description, and 36 and 1017
 * characters for the URLs. A trimmed value is written back rather than passed to the base handler.
 * Description2 is never shown, and this class defines no handler for it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace VeldaBex.Concert.Phoenix.SEMObjectEditingApp.Controls
{
    public class SponsoredLinkPreviewer : WebBrowserAdPreviewer
    {
        #region 构造函数
        public SponsoredLinkPreviewer()
        {
            FixedSize = new Size(610, 45);
        }
        #endregion

        #region 方法

        public override string CreateTemplateHtml()
        {
            // {2} sits inside the description's nowrap font, so the description and the URL share
            // one line under the title.
            return string.Join("<br>", new string[]{
                "<a href=\"{3}\" target=\"_blank\" style=\"white-space:nowrap\"><font size=3>{0}</font></a>",
            "<font size=-1 style=\"white-space:nowrap\">{1}<font size=-1 color=\"#008000\">{2}</font></font>"});
        }

        #endregion

        #region 重写属性
        /// <summary>
        /// False keeps Description2 out of the rendered text and stops its changes from triggering
        /// a refresh.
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
            text = text.Replace("^", "");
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
                // Removing '^' before cutting keeps the markers from using up the 80-byte budget.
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
