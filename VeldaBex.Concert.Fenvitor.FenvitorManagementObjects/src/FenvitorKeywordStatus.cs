/*
 * Lists keyword states as explicitly pinned integers from 0 through 21 with no gaps, and Eligible
 * is 0, so a default-initialized field reads as Eligible.
 */
namespace VeldaBex.Concert.Fenvitor.FenvitorManagementObjects
{
    /// <summary>
    /// Values are pinned explicitly; keep existing numbers unchanged when adding states.
    /// </summary>
    public enum FenvitorKeywordStatus
    {
        Eligible = 0,
        Paused = 1,
        UnderReview = 2,
        Reviewing = 3,
        Reject = 4,
        InvalidSearch = 5,
        Unauditted = 6,
        Passed = 7,
        NoPassed = 8,
        Waiting = 9,
        Invalid = 10,
        Deleted = 11,

        AuditDenied = 12,

        Auditing = 13,

        Available = 14,

        Effective = 15,

        Exhausted = 16,

        /// <summary>
        /// Pause (17) is a separate value from Paused (1), so a check against one never matches the
        /// other.
        /// </summary>
        Pause = 17,

        PriceTooLow = 18,

        RequestPending = 19,

        ReserveDenied = 20,

        Silence = 21
    }
}
