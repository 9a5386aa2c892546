/*
 * Lists sublink ad states as explicit integers from 0 through 17 with no gaps.
 */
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
        /// <summary>
        /// Enable (5), Available (10) and Normal (15) are distinct values, so code testing one does
        /// not match the others.
        /// </summary>
        Enable = 5,

        AuditDenied = 6,

        AuditNotPassedAutoRejected = 7,

        AuditNotPassedManualRejected = 8,

        Auditing = 9,

        Available = 10,

        Deleted = 11,

        DenyResubmit = 12,

        EvaluationNotPassedAutoRejected = 13,

        Exhausted = 14,

        Normal = 15,

        WaitAudit = 16,

        WaitEvaluation = 17
    }
}
