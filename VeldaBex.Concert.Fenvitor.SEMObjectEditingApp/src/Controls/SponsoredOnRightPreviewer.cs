/*
 * Previews a narrow right-side sponsored ad in a fixed 288x65 area with a linked title, a wrapping
 * description and a green line. The handlers normalize each property before the base handler runs
 * and write back any altered value instead. The title gets the tightest cut, 28, and a caret ends
 * the title rather than breaking it.
 */
using System;
using System.Collections.Generic;
using VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.Controls;
using VeldaBex.Concert.SEMObjects;
using System.Drawing;

namespace VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.Controls
{
    public class SponsoredOnRightPreviewer : WebBrowserAdPreviewer
    {

        public SponsoredOnRightPreviewer()
        {
            FixedSize = new Size(288, 65);
        }


        public override string CreateTemplateHtml()
        {
            // Here nowrap sits on the font inside the link, and the description may break mid-word
            // to fit the narrow width.
            return string.Join("<br>",
                new string[] 
            { 
                "<a href=\"{3}\" target=\"_blank\"><font size=3 style=\"white-space:nowrap\">{0}</font></a>", 
                "<font size=-1 style=\"word-break: break-all; word-wrap: break-word\">{1}</font>", 
                "<font size=-1 color=\"#008000\">{2}</font>" 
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
            if (str != null)
            {
                // Only the text before the first caret is kept, so "Sale^now on" becomes "Sale";
                // with no caret, IndexOf returns -1 and the title stays whole.
                int index = str.IndexOf('^');

                if (index >= 0) str = str.Remove(index);
                str = CutRedFloatingString(str, 28);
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
                // Carets become Environment.NewLine rather than <br>, so "a^b" becomes a, a
                // newline and b.
                str = str.Replace("^", System.Environment.NewLine);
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
                // Keeps the first 40 characters; null or shorter URLs pass unchanged.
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
