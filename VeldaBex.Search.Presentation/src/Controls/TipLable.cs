/*
 * Shows the label's own Text as a tooltip on hover while HaveTip is true. The ToolTip's Tag holds
 * the text last registered, so SetToolTip runs only when Text has changed since then.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace VeldaBex.Search.Presentation.Controls
{
    public class TipLable : System.Windows.Forms.Label
    {
        private bool haveTip;
        private ToolTip toolTip1;

        [Browsable(false), DefaultValue(true)]
        public bool HaveTip
        {
            get { return haveTip; }
            set { haveTip = value; }
        }

        public TipLable()
        {
            haveTip = true;
            toolTip1 = new System.Windows.Forms.ToolTip();
        }

        protected override void OnMouseHover(EventArgs e)
        {
            base.OnMouseHover(e);
            if (HaveTip)
            {
                if (string.IsNullOrEmpty(this.Text))
                {
                    return;
                }
                // Tag and Text are compared by value, so an unchanged Text skips SetToolTip.
                if (!object.Equals(this.Text, toolTip1.Tag))
                {
                    toolTip1.Tag = this.Text;
                    toolTip1.SetToolTip(this, toolTip1.Tag.ToString());
                }
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            if (HaveTip)
            {
                // Clearing the Tag makes the next hover register the text again, even if it has
                // not changed.
                toolTip1.Tag = null;
            }
        }
    }
}
