/*
 * Specializes the associative grid-view adapter for FenvitorAdGroup rows, with FenvitorCampaign as
 * the single other type argument. The constructor just forwards the GridView.
 */
using DevExpress.XtraGrid.Views.Grid;
using VeldaBex.Concert.Fenvitor.FenvitorManagementObjects;
using VeldaBex.Concert.SEMObjectEditing;

namespace VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.TriggerAndAdapter
{
    public class FenvitorAdGroupGridViewTriggerAndResultAdapter<TCondition> : AssociativeGridViewTriggerAndResultAdapter<FenvitorAdGroup, TCondition, FenvitorCampaign>
    where TCondition : class
    {
        public FenvitorAdGroupGridViewTriggerAndResultAdapter(GridView adapterSource)
            : base(adapterSource)
        {
        }
    }
}
