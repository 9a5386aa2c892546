// This assembly's SR strings stand in veldaBex.Search.RankHelper.UI's SR class.
global using SR = veldaBex.Search.RankHelper.UI.SR;
// SortOrders stands in VeldaBex.Concert.SEMObjectManagement.
global using SortOrders = VeldaBex.Concert.SEMObjectManagement.SortOrders;
