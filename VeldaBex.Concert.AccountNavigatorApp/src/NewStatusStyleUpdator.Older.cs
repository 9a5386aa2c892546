/*
 * Gives the "New" style when all bits of New are set in LocalState. Unlike Changed, extra flags
 * don't block the match.
 */
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.Core;

namespace VeldaBex.Concert.AccountNavigatorApp
{
    public class NewStatusStyleUpdator : UncommonStatusStyleUpdator
    {
        protected override bool CanUpdate(SEMObjectBase targetObject)
        {
            return (targetObject.LocalState & LocalObjectState.New) == LocalObjectState.New;
        }

        protected override string StatusName
        {
            get
            {
                return "New";
            }
        }
    }
}
