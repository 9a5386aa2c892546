/*
 * Fixes the generic grid-view trigger-and-result adapter to FenvitorAccount rows. It adds no
 * behavior: the constructor only passes the DevExpress GridView on to the base class.
 */
using DevExpress.XtraGrid.Views.Grid;
using VeldaBex.Concert.Fenvitor.FenvitorManagementObjects;
using VeldaBex.Concert.SEMObjectEditing;


namespace VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.TriggerAndAdapter
{
    /// <summary>
    /// 账户列表视图事件触发条件适配类型 
    /// </summary>
    /// <typeparam name="TCondition">触发条件</typeparam>
    public class FenvitorAccountGridViewTriggerAndResultAdapter<TCondition> : GridViewTriggerAndResultAdapter<FenvitorAccount, TCondition>

       where TCondition : class
    {

        public FenvitorAccountGridViewTriggerAndResultAdapter(GridView adaptSource)
            : base(adaptSource)
        {

        }
    }
}
