/*
 * Specializes the associative grid-view adapter for FenvitorAd rows, with FenvitorAdGroup and
 * FenvitorCampaign as the other type arguments. The constructor just forwards the GridView.
 */
using VeldaBex.Concert.SEMObjectEditing;
using DevExpress.XtraGrid.Views.Grid;
using VeldaBex.Concert.Fenvitor.FenvitorManagementObjects;

namespace VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.TriggerAndAdapter
{
    public class FenvitorAdGridViewTriggerAndResultAdapter<TCondition> : AssociativeGridViewTriggerAndResultAdapter<FenvitorAd, TCondition, FenvitorAdGroup, FenvitorCampaign>
        where TCondition : class
    {
        public FenvitorAdGridViewTriggerAndResultAdapter(GridView adapterSource)
            : base(adapterSource)
        {
        }
    }
}
