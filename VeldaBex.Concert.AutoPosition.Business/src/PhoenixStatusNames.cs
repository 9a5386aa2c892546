// The Phoenix campaign status is the online provider's CampaignStatus, named PCampaignStatus here
// as in the Phoenix management objects.
global using PCampaignStatus = VeldaBex.Concert.Phoenix.OnlineProvider.CampaignStatus;
