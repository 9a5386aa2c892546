/*
 * Specializes the associative grid-view adapter for PhoenixAd rows, with PhoenixAdGroup and
 * PhoenixCampaign as the further type arguments; the constructor only forwards the grid view to
 * the base.
 */
using DevExpress.XtraGrid.Views.Grid;
using VeldaBex.Concert.SEMObjectEditing;
using VeldaBex.Concert.Phoenix.PhoenixManagementObjects;

namespace VeldaBex.Concert.Phoenix.SEMObjectEditingApp.TriggerAndAdapter
{
    public class PhoenixAdGridViewTriggerAndResultAdapter<TCondition> : AssociativeGridViewTriggerAndResultAdapter<PhoenixAd, TCondition, PhoenixAdGroup, PhoenixCampaign>
        where TCondition : class
    {
        public PhoenixAdGridViewTriggerAndResultAdapter(GridView adapterSource)
            : base(adapterSource)
        {
        }
    }
}
