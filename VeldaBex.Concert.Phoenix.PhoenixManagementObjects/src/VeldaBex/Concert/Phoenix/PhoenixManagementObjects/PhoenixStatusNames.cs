// The Phoenix status codes that the objects store are the ones the online provider converts to.
global using PCampaignStatus = VeldaBex.Concert.Phoenix.OnlineProvider.CampaignStatus;
global using PAdgroupStatus = VeldaBex.Concert.Phoenix.OnlineProvider.AdgroupStatus;
global using PKeywordStatus = VeldaBex.Concert.Phoenix.OnlineProvider.KeywordStatus;
global using PAdStatus = VeldaBex.Concert.Phoenix.OnlineProvider.AdStatus;
