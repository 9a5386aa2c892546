/*
 * Specializes the associative grid-view adapter for PhoenixAdGroup rows, with PhoenixCampaign and
 * PhoenixAccount as the further type arguments; the constructor only forwards the grid view to the
 * base class.
 */
using DevExpress.XtraGrid.Views.Grid;
using VeldaBex.Concert.SEMObjectEditing;
using VeldaBex.Concert.Phoenix.PhoenixManagementObjects;

namespace VeldaBex.Concert.Phoenix.SEMObjectEditingApp.TriggerAndAdapter
{
    public class PhoenixAdGroupGridViewTriggerAndResultAdapter<TCondition> : AssociativeGridViewTriggerAndResultAdapter<PhoenixAdGroup, TCondition, PhoenixCampaign, PhoenixAccount>
        where TCondition : class
    {
        public PhoenixAdGroupGridViewTriggerAndResultAdapter(GridView adapterSource)
            : base(adapterSource)
        {
        }
    }
}
