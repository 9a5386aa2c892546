/*
 * Gives Fenvitor campaigns the "Paused" icon when Pause is true. A null Pause counts as not
 * paused, and the generic base rejects every other object type.
 */
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.Fenvitor.FenvitorManagementObjects;

namespace VeldaBex.Concert.AccountNavigatorApp
{
    public class FenvitorCampaignPausedStatusStyleUpdator : StatusStyleUpdator<FenvitorCampaign>
    {
        protected override string StatusName
        {
            get { return "Paused"; }
        }

        protected override bool RealCanUpdate(FenvitorCampaign realSEMObject)
        {
            return realSEMObject.Pause ?? false;
        }
    }
}
