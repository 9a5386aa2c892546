/*
 * Previews a mobile sponsored ad in a fixed 300x102 area by filling an HTML template and
 * normalizing each ad field when it changes. Each change handler reshapes its property's text,
 * writes the result back if it differs, and calls the base handler only when the value already
 * needs no change, so the base only sees normalized text. The two URL handlers also refresh the
 * view on both paths.
 */
using System;
using System.Drawing;

namespace VeldaBex.Concert.Phoenix.SEMObjectEditingApp.Controls
{
    public class SponsoredMAdPreviewer : WebBrowserAdPreviewer
    {

        #region Constructors

        public SponsoredMAdPreviewer()
        {
            FixedSize = new Size(300, 102);
        }

        #endregion

        #region Overrides

        public override string CreateTemplateHtml()
        {
            // Placeholder {3} is the link target and {0} its text. The description box caps its
            // height at 48px with overflow hidden, which at a 16px line height shows three lines.
            string[] htmlArr = new string[]
                {
                    "<div style=\"width:297px;table-layout:fixed; word-break: break-all;   \"><a href=\"{3}\" target=\"_blank\">{0}</a></div> " +
                    "<div style=\"width:297px;max-height:48px;*height:48px; overflow:hidden\"><font style=\"word-break: break-all; word-wrap: break-word; font-size:14px; line-height:16px;\">{1}</font></div>" +
                    "<font size=-1 color=\"#008000\">{2}</font>"
                };

            return string.Join("<br>", htmlArr);
        }

        public override bool ShowDescription2
        {
            get
            {
                return true;
            }
        }

        public override bool IsMAd
        {
            get
            {
                return true;
            }
        }

        protected override void OnTitleChanged(System.EventArgs e)
        {
            string newText = Title;
            if (newText != null)
            {
                // Everything from the first '^' on is dropped, so "Shoes^Sale" becomes "Shoes"
                // before the 50-limit cut.
                int firstIndex = newText.IndexOf('^');
                if (firstIndex >= 0)
                {
                    newText = newText.Remove(firstIndex);
                }
                newText = CutRedFloatingString(newText, 50);
            }

            // A differing value is assigned back instead of calling the base handler, so the base
            // handler is reached only once the title is already in its normalized form.
            if (Title != newText)
            {
                Title = newText;
            }
            else
            {
                base.OnTitleChanged(e);
            }
        }

        protected override void OnDescription1Changed(System.EventArgs e)
        {
            string newText = Description1;
            if (newText != null)
            {
                // Description 1 turns each '^' into a line break, while description 2 removes it.
                newText = newText.Replace("^", Environment.NewLine);
                newText = CutRedFloatingString(newText, 80);
            }
            if (Description1 != newText)
            {
                Description1 = newText;
            }
            else
            {
                base.OnDescription1Changed(e);
            }
        }

        protected override void OnDescription2Changed(System.EventArgs e)
        {
            string newText = Description2;
            if (newText != null)
            {
                newText = newText.Replace("^", "");
                newText = CutRedFloatingString(newText, 80);
            }
            if (Description2 != newText)
            {
                Description2 = newText;
            }
            else
            {
                base.OnDescription2Changed(e);
            }
        }

        protected override void OnMShowUrlChanged(EventArgs e)
        {
            string newText = MShowUrl;
            // The display URL keeps at most 36 characters, so a 40-character URL loses its last 4.
            if (newText != null && newText.Length > 36)
            { 
                newText = newText.Remove(36);
            }
            if (MShowUrl != newText)
            {
                MShowUrl = newText;
            }
            else
            {
                base.OnMShowUrlChanged(e);
            }
            // The refresh runs whether the value was rewritten or passed to the base handler.
            RefreshViewCore();
        }

        protected override void OnMLinkUrlChanged(EventArgs e)
        {
            string newText = MLinkUrl;
            // The link URL is capped at 1017 characters.
            if (newText != null && newText.Length > 1017)
            {
                newText = newText.Remove(1017);
            }
            if (MLinkUrl != newText)
            {
                MLinkUrl = newText;
            }
            else
            {
                base.OnMLinkUrlChanged(e);
            }
            RefreshViewCore();
        }

        #endregion
    }
}
