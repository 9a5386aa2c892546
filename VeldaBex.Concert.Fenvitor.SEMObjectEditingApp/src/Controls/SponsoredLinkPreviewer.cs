/*
 * Previews a two-line sponsored link in a fixed 610x45 area: a linked title above one nowrap line
 * that holds the first description followed by green text. Carets are stripped from the title and
 * description rather than turned into breaks, and the text then passes through
 * CutRedFloatingString. As in the other previewers, a changed value is written back, and the base
 * handler runs only when no change is needed.
 */
using System;
using System.Collections.Generic;
using VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.Controls;
using VeldaBex.Concert.SEMObjects;
using System.Drawing;

namespace VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.Controls
{
    public class SponsoredLinkPreviewer : WebBrowserAdPreviewer
    {
        public SponsoredLinkPreviewer()
        {
            FixedSize = new Size(610, 45);
        }

        /// <summary>
        /// Placeholder {2} sits inside the {1} font tag, so both render on the same line.
        /// </summary>
        public override string CreateTemplateHtml()
        {
            return string.Join("<br>",
                new string[] 
            { 
                "<a href=\"{3}\" target=\"_blank\" style=\"white-space:nowrap\"><font size=3>{0}</font></a>", 
                "<font size=-1 style=\"white-space:nowrap\">{1}<font size=-1 color=\"#008000\">{2}</font></font>"
			});
        }

        public override bool ShowDescription2
        {
            get
            {
                return false;
            }
        }

        protected override void OnTitleChanged(EventArgs e)
        {
            string str = Title;
            // A caret is simply removed, so "Big^Sale" becomes "BigSale" before the cut to 50.
            str = str.Replace("^", "");
            str = CutRedFloatingString(str, 50);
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
                str = str.Replace("^", "");
                str = CutRedFloatingString(str, 80);
            }
            if (Description1 != str)
            {
                Description1 = str;
            }
            else base.OnDescription1Changed(e);
        }

        protected override void OnShowUrlChanged(EventArgs e)
        {
            string str = ShowUrl;
            if (str != null && str.Length > 40)
            {
                // URL caps match the other previewers: 40 characters for the shown URL and 1024
                // for the link.
                str = str.Remove(40);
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
            if (str != null && str.Length > 1024)
            {
                str = str.Remove(1024);
            }

            if (LinkUrl != str)
            {
                LinkUrl = str;
            }
            else base.OnLinkUrlChanged(e);
        }
    }
}
