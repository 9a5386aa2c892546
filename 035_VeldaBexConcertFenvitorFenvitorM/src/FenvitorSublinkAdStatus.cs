namespace VeldaBex.Concert.Fenvitor.FenvitorManagementObjects
{
    /// <summary>
    /// CampaignNotEnabled is 0, so an unset status reads as that state.
    /// </summary>
    public enum FenvitorSublinkAdStatus
    {
        CampaignNotEnabled = 0,
        Pause = 1,
        Pending = 2,
        ModifyPending = 3,
        Reject = 4,
        Enable = 5
    }
}
