// The Phoenix status codes that the objects store are the online provider's, named P* here as in
// the Phoenix management objects.
global using PCampaignStatus = VeldaBex.Concert.Phoenix.OnlineProvider.CampaignStatus;
global using PAdGroupStatus = VeldaBex.Concert.Phoenix.OnlineProvider.AdgroupStatus;
global using PKeywordStatus = VeldaBex.Concert.Phoenix.OnlineProvider.KeywordStatus;
global using PAdStatus = VeldaBex.Concert.Phoenix.OnlineProvider.AdStatus;
