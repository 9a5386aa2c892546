/*
 * Status of an auto-position run, numbered in declared order from zero.
 */
namespace VeldaBex.Hosting.AutoPositionModel
{
    public enum AutoPositionStatus
    {
        Create = 0,
        Reading,
        Finished,
        Success,
        Failure
    }
}
