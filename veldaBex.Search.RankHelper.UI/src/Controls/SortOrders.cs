/*
 * Sort direction as bit flags; Asc and Desc can combine, giving 3.
 */
using System;

namespace veldaBex.Search.RankHelper.UI.Controls
{
    [Flags]
    public enum SortOrders
    {
        Asc = 1,
        Desc =2
    }
}
