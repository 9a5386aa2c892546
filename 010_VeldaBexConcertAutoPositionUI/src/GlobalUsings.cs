// 010's SR strings stand in 067's SR class (veldaBex.Search.RankHelper.UI).
global using SR = veldaBex.Search.RankHelper.UI.SR;
// SortOrders stands in 042 (VeldaBex.Concert.SEMObjectManagement).
global using SortOrders = VeldaBex.Concert.SEMObjectManagement.SortOrders;
