/*
 * Removes resize handles from the base designer selection rules according to the BudgetEdit
 * control's AutoSize and AutoWidth flags.
 */
using System.Windows.Forms.Design;
using System.Windows.Forms;

namespace VeldaBex.Concert.Phoenix.SEMObjectEditingApp.Controls.Design
{
	public class BudgetEditDesigner : ControlDesigner
	{
		public BudgetEditDesigner()
		{
			AutoResizeHandles = true;
		}

		public override SelectionRules SelectionRules
		{
			get
			{
				SelectionRules sel = base.SelectionRules;

				BudgetEdit editor = Control as BudgetEdit;

				// Any other control type keeps the base rules. AutoSize takes precedence and
				// removes all four edge handles, while AutoWidth alone removes only the left and
				// right ones.
				if ( editor != null )
				{
					// auto-size
					if ( editor.AutoSize )
						// no transforming left
						sel &= ~( SelectionRules.TopSizeable | SelectionRules.BottomSizeable | SelectionRules.LeftSizeable | SelectionRules.RightSizeable );
					// auto-width
					else if ( editor.AutoWidth )
						// only vertical transforming left
						sel &= ~( SelectionRules.LeftSizeable | SelectionRules.RightSizeable );
				}

				return sel;
			}
		}
	}
}
