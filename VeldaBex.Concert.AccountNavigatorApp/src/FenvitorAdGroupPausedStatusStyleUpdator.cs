using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.Fenvitor.FenvitorManagementObjects;

namespace VeldaBex.Concert.AccountNavigatorApp
{
    public class FenvitorAdGroupPausedStatusStyleUpdator : StatusStyleUpdator
    {
        protected override bool CanUpdate(SEMObjectBase targetObject)
        {
            FenvitorAdGroup realSEMObject = targetObject as FenvitorAdGroup;
            // Same rule as the campaign version: non-Fenvitor ad groups and a null Pause give false.
            return realSEMObject == null ? false : (realSEMObject.Pause ?? false);
        }

        protected override string StatusName
        {
            get { return "Paused"; }
        }
    }
}
