/*
 * Gives the "Changed" style only when LocalState equals Changed exactly. Changed combined with any
 * other state flag does not match.
 */
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.Core;
using VeldaBex.Concert.AccountNavigatorApp.Controls;


namespace VeldaBex.Concert.AccountNavigatorApp
{
    public class ChangedStatusStyleUpdator : UncommonStatusStyleUpdator
    {
        protected override bool CanUpdate(SEMObjectBase targetObject)
        {
            return targetObject.LocalState == LocalObjectState.Changed;
        }

        protected override string StatusName
        {
            get
            {
                return "Changed";
            }
        }
    }
}
