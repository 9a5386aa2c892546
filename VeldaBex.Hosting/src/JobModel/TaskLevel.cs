/*
 * Task level, with Normal at 0 and Automation at 1.
 */
namespace VeldaBex.Hosting.JobModel
{
    public enum TaskLevel
    {
        Normal = 0,
        Automation = 1,   
    }
}
