/*
 * Names sublink ad properties as integers from 0 through 22, with the first eleven numbered
 * implicitly and the rest pinned.
 */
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
        FenvitorCampaignStatus,

        /// <summary>
        /// AdGroupName = 11 follows FenvitorCampaignStatus's implicit 10, so inserting a member
        /// above it gives two members one value rather than shifting these.
        /// </summary>
        AdGroupName = 11,

        AdGroupStatus = 12,

        CampaignName = 13,

        CampaignStatus = 14,

        CreativeId = 15,

        IsEnabled = 16,

        IsPasuse = 17,

        LinkUrl = 18,

        ParentAdGroupName = 19,

        ParentCampaignName = 20,

        /// <summary>
        /// Paused (21) is distinct from Pause (6).
        /// </summary>
        Paused = 21,

        Title = 22
    }
}
