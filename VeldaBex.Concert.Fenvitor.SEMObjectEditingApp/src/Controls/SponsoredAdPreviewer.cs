/*
 * Previews a three-line sponsored ad in a fixed 557x65 area: a linked title, a first description
 * and a green line, joined by <br> tags. Each change handler normalizes its property before the
 * base handler runs. Caret markers are rewritten or stripped, text goes through
 * CutRedFloatingString, and URLs are clipped by length. When normalizing alters a value, the
 * handler writes it back instead of calling the base handler.
 */
using System;
using System.Collections.Generic;
using VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.Controls;
using VeldaBex.Concert.SEMObjects;
using System.Drawing;

namespace VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.Controls
{
    public class SponsoredAdPreviewer : WebBrowserAdPreviewer
    {
        public SponsoredAdPreviewer()
        {
            FixedSize = new Size(557, 65);
        }

        /// <summary>
        /// Placeholder {3} feeds the href and {0} the link text; nowrap keeps the title on one
        /// line, while the first description may break anywhere.
        /// </summary>
        public override string CreateTemplateHtml()
        {
            return string.Join("<br>",
                new string[] 
                { 
                    "<a href=\"{3}\" target=\"_blank\" style=\"white-space:nowrap\"><font size=3>{0}</font></a>", 
                    "<font size=-1 style=\"word-break: break-all; word-wrap: break-word\">{1}</font>", 
                    "<font size=-1 color=\"#008000\">{2}</font>" 
                });
        }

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
                // A caret marks a line break here, so "a^b" becomes "a<br>b" before
                // CutRedFloatingString runs.
                str = str.Replace("^", "<br>");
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
                // Carets are dropped rather than turned into breaks, so "a^b" becomes "ab".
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
            if (str != null && str.Length > 40)
            {
                // Remove(40) keeps characters 0 to 39, so a 45-character URL loses its last 5,
                // while null or shorter values pass unchanged.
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
                // Link targets are capped at 1024 characters the same way.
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
