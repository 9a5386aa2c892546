/*
 * Status values for an online manager's work and cancellation life cycle.
 */
namespace VeldaBex.SEMObjectManagement
{
    public enum OnlineManagerStatus : int
    {
        Idle,
        Working,
        WorkCompleted,
        CancelPending,
        Canceled,
        NotNeedWork
    }
}
