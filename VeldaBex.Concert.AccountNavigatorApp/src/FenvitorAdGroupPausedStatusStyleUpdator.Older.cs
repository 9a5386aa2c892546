using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.SEMObjects.FenvitorManagementModel;
using VeldaBex.Concert.Core;


namespace VeldaBex.Concert.AccountNavigatorApp
{
    public class FenvitorAdGroupPausedStatusStyleUpdator : UncommonStatusStyleUpdator
    {
        protected override bool CanUpdate(SEMObjectBase targetObject)
        {
            // Applies only to Fenvitor ad groups whose Status is Paused; other objects never match.
            return targetObject is FenvitorAdGroup && (targetObject as FenvitorAdGroup).Status == FenvitorAdGroupStatus.Paused;
        }

        protected override string StatusName
        {
            get
            {
                return "Paused";
            }
        }
    }
}
