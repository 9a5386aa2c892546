/*
 * Gives the "Error" style, which it shares with the upload and download checks, when all bits of
 * SEMObjectState.ValidationError are set in LocalState.
 */
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.Core;
using VeldaBex.Concert.AccountNavigatorApp.Controls;


namespace VeldaBex.Concert.AccountNavigatorApp
{
    public class ValidationErrorStatusStyleUpdator : ErrorStatusStyleUpdator
    {
        protected override bool CanUpdate(SEMObjectBase targetObject)
        {
            return (targetObject.LocalState & SEMObjectState.ValidationError) == SEMObjectState.ValidationError;
        }

        protected override string StatusName
        {
            get
            {
                return "Error";
            }
        }
    }
}
