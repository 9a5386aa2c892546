/*
 * Task kinds as flag bits; bit 1 is unassigned, so Upload starts at 2.
 */
using System;

namespace VeldaBex.Hosting.JobModel
{
    [Flags]
    public enum TaskType
    {
        Unknown = 0,
        Upload = 2,
        DownLoad = 4,
        DownLoadPerformance = 8,
    }
}
