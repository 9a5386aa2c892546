/*
 * Styles tree nodes whose object has a local status other than Normal or Deleted. The base step
 * sets the "Changed" status icon, and then the node's font is rebuilt in bold.
 */
using System.Drawing;
using System.Windows.Forms;

using VeldaBex.Concert.SEMObjects;

namespace VeldaBex.Concert.AccountNavigatorApp
{
    public class ChangedStatusStyleUpdator : StatusStyleUpdator
    {
        protected override bool CanUpdate(SEMObjectBase targetObject)
        {
            return targetObject.LocalStatus != VeldaBex.Concert.SEMObjects.SEMObjectStatus.Normal
                && targetObject.LocalStatus != VeldaBex.Concert.SEMObjects.SEMObjectStatus.Deleted;
        }

        protected override void UpdateStyle(StyleUpdateContext context)
        {
            base.UpdateStyle(context);

            var font = context.Target.NodeFont ?? Control.DefaultFont;
            // The new font carries Bold alone, so any strikeout or italic the node had is dropped.
            // A node without its own font starts from the control default.
            context.Target.NodeFont = new Font(font.FontFamily, font.Size, FontStyle.Bold);
        }

        protected override string StatusName
        {
            get { return "Changed"; }
        }

        #region IStatusStyleUpdator Members

        public override bool Superposed
        {
            get { return true; }
        }

        #endregion
    }

}
