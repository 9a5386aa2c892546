/*
 * Hosts a QuickSearchControl so it can be placed on a ToolStrip and set up in the designer there.
 * The control is created inside the base constructor call, and a typed reference to it is kept.
 * QueryText and QueryHandler pass straight through to that inner control, so subscribers attach
 * directly to its event.
 */
namespace VeldaBex.Concert.SEMObjectEditing.Controls
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Windows.Forms.Design;
    using System;

    [ToolStripItemDesignerAvailability(ToolStripItemDesignerAvailability.ToolStrip)]
    [DefaultProperty("Items")]
    public class QuickSearchStripItem : ToolStripControlHost
    {
        private QuickSearchControl quickSearchControl;

        public QuickSearchStripItem()
            : base(new QuickSearchControl())
        {
            // The cast always succeeds because the base constructor was given a
            // QuickSearchControl.
            quickSearchControl = (QuickSearchControl)this.Control;
        }

        protected override Size DefaultSize
        {
            get
            {
                // Used until the strip or the designer assigns an explicit size.
                return new Size(140, 25);
            }
        }

        public string QueryText
        {
            get
            {
                return quickSearchControl.QueryText;
            }
            set
            {
                quickSearchControl.QueryText = value;
            }
        }

        public event Action<string> QueryHandler
        {
            add
            {
                quickSearchControl.QueryHandler += value;
            }
            remove
            {
                quickSearchControl.QueryHandler -= value;
            }
        }
    }
}
