/*
 * Catch-all: CanUpdate accepts every object, and the facade lists it last as the fallback style.
 */
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.Core;
using VeldaBex.Concert.AccountNavigatorApp.Controls;


namespace VeldaBex.Concert.AccountNavigatorApp
{
    public class NormalStatusStyleUpdator : StatusStyleUpdatorBase
    {
        protected override bool CanUpdate(SEMObjectBase targetObject)
        {
            return true;
        }
    }
}
