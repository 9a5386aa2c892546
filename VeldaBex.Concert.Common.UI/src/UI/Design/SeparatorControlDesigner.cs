/*
 * Restricts how a SeparatorControl can be resized on the design surface by taking the base
 * designer's selection rules and removing the sizing handles on the control's thickness axis,
 * which depends on its Direction. SeparatorControl itself pins that axis to SeparatorSize on every
 * resize, so dragging those handles could not change anything.
 */
using System.Windows.Forms.Design;
using System.Design;
using System.ComponentModel.Design;
using System.Windows.Forms;

namespace VeldaBex.Concert.Common.UI.Design
{
    public class SeparatorControlDesigner : ControlDesigner
    {
        public SeparatorControlDesigner()
            : base()
        {
        }

        public override SelectionRules SelectionRules
        {
            get
            {
                SelectionRules rules = base.SelectionRules;

                SeparatorControl Separator = Control as SeparatorControl;
                if (Separator != null)
                {
                    switch (Separator.Direction)
                    {
                        case SeparatorDirection.Vertical:
                            // A vertical separator's Width is pinned to SeparatorSize, so only the
                            // top and bottom handles remain for changing its length.
                            rules &= ~(SelectionRules.LeftSizeable |
                                       SelectionRules.RightSizeable);
                            break;
                        case SeparatorDirection.Horizontal:
                            // A horizontal separator's Height is pinned, so only the left and
                            // right handles stay.
                            rules &= ~(SelectionRules.BottomSizeable |
                                       SelectionRules.TopSizeable);
                            break;

                    }
                }


                return rules;
            }
        }


    }
}
