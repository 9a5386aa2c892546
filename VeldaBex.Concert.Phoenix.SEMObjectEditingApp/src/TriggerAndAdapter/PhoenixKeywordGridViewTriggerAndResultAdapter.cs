/*
 * Specializes the associative grid-view adapter for PhoenixOrderItem rows, with PhoenixAdGroup and
 * PhoenixCampaign as the further type arguments; the constructor only forwards the grid view to
 * the base class.
 */
using DevExpress.XtraGrid.Views.Grid;
using VeldaBex.Concert.SEMObjectEditing;
using VeldaBex.Concert.Phoenix.PhoenixManagementObjects;

namespace VeldaBex.Concert.Phoenix.SEMObjectEditingApp.TriggerAndAdapter
{
    public class PhoenixKeywordGridViewTriggerAndResultAdapter<TCondition> : AssociativeGridViewTriggerAndResultAdapter<PhoenixOrderItem, TCondition, PhoenixAdGroup, PhoenixCampaign>
        where TCondition : class
    {
        public PhoenixKeywordGridViewTriggerAndResultAdapter(GridView adapterSource)
            : base(adapterSource)
        {
        }
    }
}
