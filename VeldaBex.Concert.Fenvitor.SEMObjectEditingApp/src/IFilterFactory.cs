using VeldaBex.Concert.SEMObjectEditing.Filter;
using VeldaBex.Concert.SEMObjects;

namespace VeldaBex.Concert.Fenvitor.SEMObjectEditingApp
{
    /// <summary>
    /// 搜索条件completer tree过滤器工厂
    /// </summary>
    public interface IFilterFactory
    {
        /// <summary>
        /// 创建特定对象类型的过滤器
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        FilterCollection Factory(SEMObjectType type);
    }
}
