/*
 * Gives the "Reset" style when every bit of ResetWarning is set in LocalState, regardless of other
 * flags.
 */
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.Core;

namespace VeldaBex.Concert.AccountNavigatorApp
{
    public class ResetStatusStyleUpdator : UncommonStatusStyleUpdator
    {
        protected override bool CanUpdate(SEMObjectBase targetObject)
        {
            return (targetObject.LocalState & LocalObjectState.ResetWarning) == LocalObjectState.ResetWarning;
        }

        protected override string StatusName
        {
            get
            {
                return "Reset";
            }
        }
    }
}
