using System.Collections.Generic;

namespace VeldaBex.Concert.Handlers
{
    /// <summary>
    /// Paging data for generic lists.
    /// </summary>
    public interface IPageOfList<T> : IList<T>, IPageOfList
    {
    }
}
