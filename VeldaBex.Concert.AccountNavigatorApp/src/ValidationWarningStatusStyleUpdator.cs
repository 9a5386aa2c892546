/*
 * Gives the "Warning" style when all bits of SEMObjectState.ValidationWarning are set. It derives
 * from ErrorStatusStyleUpdator like the error checks but reports its own status name.
 */
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.Core;
using VeldaBex.Concert.AccountNavigatorApp.Controls;


namespace VeldaBex.Concert.AccountNavigatorApp
{
    public class ValidationWarningStatusStyleUpdator : ErrorStatusStyleUpdator
    {
        protected override bool CanUpdate(SEMObjectBase targetObject)
        {
            return (targetObject.LocalState & SEMObjectState.ValidationWarning) == SEMObjectState.ValidationWarning;
        }

        protected override string StatusName
        {
            get
            {
                return "Warning";
            }
        }
    }
}
