/*
 * Job priority, from High at 0 to Low at 2.
 */
namespace VeldaBex.Hosting.JobModel
{
    public enum JobPriority
    {
        High = 0,
        Normal = 1,
        Low = 2
    }
}
