/*
 * Specializes the associative grid-view adapter for FenvitorCampaign rows, with FenvitorAccount as
 * the single other type argument. The constructor just forwards the GridView.
 */
using DevExpress.XtraGrid.Views.Grid;
using VeldaBex.Concert.Fenvitor.FenvitorManagementObjects;
using VeldaBex.Concert.SEMObjectEditing;

namespace VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.TriggerAndAdapter
{
    public class FenvitorCampaignGridViewTriggerAndResultAdapter<TCondition> : AssociativeGridViewTriggerAndResultAdapter<FenvitorCampaign, TCondition, FenvitorAccount>

        where TCondition : class
    {

        public FenvitorCampaignGridViewTriggerAndResultAdapter(GridView adaptSource)
            : base(adaptSource)
        {
        }
    }
}
