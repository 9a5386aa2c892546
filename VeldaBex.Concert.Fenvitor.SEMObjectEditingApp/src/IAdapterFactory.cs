using VeldaBex.Concert.Handlers;
using DevExpress.XtraGrid.Views.Grid;
using VeldaBex.Concert.SEMObjects;

namespace VeldaBex.Concert.Fenvitor.SEMObjectEditingApp
{
    /// <summary>
    /// 层次对象Adapter工厂
    /// </summary>
    public interface IAdapterFactory
    {
        /// <summary>
        /// 创建结构对象Adapter
        /// </summary>
        /// <param name="type">结构类型</param>
        /// <param name="grid">相关grid控件</param>
        /// <returns>结构对象Adapter</returns>
        Adapter<GridView> Factory(SEMObjectType type, GridView grid);
    }
}
