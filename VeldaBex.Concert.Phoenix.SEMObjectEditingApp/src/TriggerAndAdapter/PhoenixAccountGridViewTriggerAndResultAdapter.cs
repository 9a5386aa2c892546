/*
 * Binds the generic grid-view trigger and result adapter to PhoenixAccount rows; the subclass adds
 * no behavior of its own and only passes the grid view to the base constructor.
 */
using DevExpress.XtraGrid.Views.Grid;
using VeldaBex.Concert.SEMObjectEditing;
using VeldaBex.Concert.Phoenix.PhoenixManagementObjects;

namespace VeldaBex.Concert.Phoenix.SEMObjectEditingApp.TriggerAndAdapter
{
    public class PhoenixAccountGridViewTriggerAndResultAdapter<TCondition> : GridViewTriggerAndResultAdapter<PhoenixAccount, TCondition>
        where TCondition : class
    {
        public PhoenixAccountGridViewTriggerAndResultAdapter(GridView adaptSource)
            : base(adaptSource)
        {
        }
    }
}
