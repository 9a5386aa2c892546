/*
 * Holds one page of items together with the numbers that place it among all pages.
 */
using System;
using System.Collections.Generic;

namespace VeldaBex.Concert.Handlers
{
    public class PageOfList<T> : List<T>, IPageOfList<T>
    {
        public PageOfList(IEnumerable<T> items, int pageIndex, int pageSize, int totalItemCount)
            : base()
        {
            AddRange(items);
            this.PageIndex = pageIndex;
            this.PageSize = pageSize;
            this.TotalItemCount = totalItemCount;
            // Example: 25 items with page size 10 give ceil(2.5) = 3 pages. The count is computed
            // once here and does not follow later changes to PageSize or TotalItemCount.
            this.TotalPageCount = (int)Math.Ceiling((double)totalItemCount / (double)pageSize);
        }
        public int PageIndex { get; set; }

        public int PageSize { get; set; }

        public int TotalItemCount { get; set; }

        public int TotalPageCount { get; private set; }
    }
}
