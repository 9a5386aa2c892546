/*
 * Factory contracts keyed by SEMObjectType: two build a state wrapper or an adapter bound to a
 * given GridView, and the third builds the filter collection for that type.
 */
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.SEMObjectEditing;
using DevExpress.XtraGrid.Views.Grid;
using VeldaBex.Concert.Handlers;
using VeldaBex.Concert.SEMObjectEditing.Filter;

namespace VeldaBex.Concert.Phoenix.SEMObjectEditingApp
{
    public interface IWrapperFactory
    {
        IStateWrapper<GridView> Factory(SEMObjectType type, GridView grid);
    }

    public interface IAdapterFactory
    {
        Adapter<GridView> Factory(SEMObjectType type, GridView grid);
    }

    public interface IFilterFactory
    {
        FilterCollection Factory(SEMObjectType type);
    }
}
