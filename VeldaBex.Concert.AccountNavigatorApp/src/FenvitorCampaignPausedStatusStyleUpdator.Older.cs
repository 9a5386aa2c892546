/*
 * Gives the "Paused" style to paused Fenvitor campaigns. The facade registers it only for
 * FenvitorSearch campaign objects, so the type test here repeats that filter for callers that use
 * it directly.
 */
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.SEMObjects.FenvitorManagementModel;
using VeldaBex.Concert.Core;


namespace VeldaBex.Concert.AccountNavigatorApp
{
    public class FenvitorCampaignPausedStatusStyleUpdator : UncommonStatusStyleUpdator
    {
        protected override bool CanUpdate(SEMObjectBase targetObject)
        {
            // Applies only to Fenvitor campaigns whose Status is Paused; other objects never match.
            return targetObject is FenvitorCampaign && (targetObject as FenvitorCampaign).Status == FenvitorCampaignStatus.Paused;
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
