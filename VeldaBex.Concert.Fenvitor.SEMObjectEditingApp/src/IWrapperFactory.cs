using DevExpress.XtraGrid.Views.Grid;
using VeldaBex.Concert.SEMObjectEditing;
using VeldaBex.Concert.SEMObjects;

namespace VeldaBex.Concert.Fenvitor.SEMObjectEditingApp
{
    /// <summary>
    /// 层次结构与statebag工厂
    /// </summary>
    public interface IWrapperFactory
    {
        /// <summary>
        /// 创建结构状态包
        /// </summary>
        /// <param name="type">结构类型</param>
        /// <param name="grid">相关grid进行绑定</param>
        /// <returns>返回结构状态包</returns>
        IStateWrapper<GridView> Factory(SEMObjectType type, GridView grid);
    }
}
