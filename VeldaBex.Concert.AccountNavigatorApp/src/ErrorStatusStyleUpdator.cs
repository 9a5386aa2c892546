/*
 * Base for error styles: after the status icon is set, the font turns bold only when the object's
 * local status is neither Normal nor Deleted. An error on an unchanged object therefore changes
 * the icon alone.
 */
using System.Windows.Forms;

using VeldaBex.Concert.SEMObjects;

namespace VeldaBex.Concert.AccountNavigatorApp
{
    public abstract class ErrorStatusStyleUpdator : StatusStyleUpdator
    {
        protected override void UpdateStyle(StyleUpdateContext context)
        {
            base.UpdateStyle(context);

            var targetObject = context.Target.EditingObject;
            bool allowUpdate = targetObject.LocalStatus != VeldaBex.Concert.SEMObjects.SEMObjectStatus.Normal
                && targetObject.LocalStatus != VeldaBex.Concert.SEMObjects.SEMObjectStatus.Deleted;
            if (allowUpdate)
            {
                var font = context.Target.NodeFont ?? Control.DefaultFont;
                context.Target.NodeFont = new System.Drawing.Font(font.FontFamily, font.Size, System.Drawing.FontStyle.Bold);
            }
        }
    }
}
