/*
 * Describes a non-generic list that also carries its page position, page size and total counts.
 */
using System.Collections.Generic;
using System.Collections;

namespace VeldaBex.Concert.Handlers
{
    public interface IPageOfList:IList
    {
        int PageIndex { get; set; }

        int PageSize { get; set; }

        int TotalPageCount { get; }

        int TotalItemCount { get; }
    }
}
