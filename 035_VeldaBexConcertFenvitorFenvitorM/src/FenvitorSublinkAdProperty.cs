namespace VeldaBex.Concert.Fenvitor.FenvitorManagementObjects
{
    /// <summary>
    /// Implicit numbering from 0; reordering changes every later member's value.
    /// </summary>
    public enum FenvitorSublinkAdProperty
    {
        LocalStatus,
        LocalState,
        Sublink,
        SublinkURL,
        Status,
        StatusExtension,
        Pause,
        FenvitorAdGroupStatus,
        FenvitorCampaignName,
        FenvitorAdGroupName,
        FenvitorCampaignStatus
    }
}
