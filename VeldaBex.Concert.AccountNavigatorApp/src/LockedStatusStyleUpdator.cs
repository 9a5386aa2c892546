/*
 * Gives the "Locked" icon to an object under review, or to one whose direct parent is under
 * review. Grandparents are not checked, and an object with no parent depends on its own flag
 * alone.
 */
using VeldaBex.Concert.SEMObjects;

namespace VeldaBex.Concert.AccountNavigatorApp
{
    public class LockedStatusStyleUpdator : StatusStyleUpdator
    {
        protected override bool CanUpdate(SEMObjectBase targetObject)
        {
            return (targetObject.LocalState & SEMObjectState.Reviewing) == SEMObjectState.Reviewing
                || (targetObject.Parent != null && (targetObject.Parent.LocalState & SEMObjectState.Reviewing) == SEMObjectState.Reviewing);
        }

        protected override string StatusName
        {
            get { return "Locked"; }
        }
    }
}
