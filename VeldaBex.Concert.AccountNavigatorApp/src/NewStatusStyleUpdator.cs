/*
 * Gives the "New" status icon to objects whose local status is New; the font is left as it is.
 */
using VeldaBex.Concert.SEMObjects;

namespace VeldaBex.Concert.AccountNavigatorApp
{
    public class NewStatusStyleUpdator : StatusStyleUpdator
    {
        protected override string StatusName
        {
            get { return "New"; }
        }

        protected override bool CanUpdate(SEMObjectBase targetObject)
        {
            return targetObject.LocalStatus == VeldaBex.Concert.SEMObjects.SEMObjectStatus.New;
        }
    }
}
