/*
 * Specializes the associative grid-view adapter for PhoenixCampaign rows, with PhoenixAccount as
 * the single further type argument; the constructor only forwards the grid view to the base.
 */
using DevExpress.XtraGrid.Views.Grid;
using VeldaBex.Concert.SEMObjectEditing;
using VeldaBex.Concert.Phoenix.PhoenixManagementObjects;

namespace VeldaBex.Concert.Phoenix.SEMObjectEditingApp.TriggerAndAdapter
{
    public class PhoenixCampaignGridViewTriggerAndResultAdapter<TCondition> : AssociativeGridViewTriggerAndResultAdapter<PhoenixCampaign, TCondition, PhoenixAccount>
        where TCondition : class
    {
        public PhoenixCampaignGridViewTriggerAndResultAdapter(GridView adaptSource)
            : base(adaptSource)
        {
        }
    }
}
