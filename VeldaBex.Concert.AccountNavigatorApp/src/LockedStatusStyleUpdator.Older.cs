/*
 * Gives the "Lock" style when every bit of LockWarning is set in LocalState, whatever other state
 * flags come with it.
 */
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.Core;

namespace VeldaBex.Concert.AccountNavigatorApp
{
    public class LockedStatusStyleUpdator : UncommonStatusStyleUpdator
    {
        protected override bool CanUpdate(SEMObjectBase targetObject)
        {
            return (targetObject.LocalState & LocalObjectState.LockWarning) == LocalObjectState.LockWarning;
        }

        protected override string StatusName
        {
            get
            {
                return "Lock";
            }
        }
    }
}
