/*
 * Task priority with the same numbers as JobPriority, High 0 to Low 2.
 */
namespace VeldaBex.Hosting.JobModel
{
    public enum TaskPriority
    {
        High = 0,
        Normal = 1,
        Low = 2,
    }
}
