using System.Runtime.Serialization;

namespace VeldaBex.Hosting.OptimizationModel
{
    /// <summary>
    /// A plan passed to IOptimizationService.PerformOptimization.
    /// </summary>
    [DataContract(Namespace = "http://VeldaBex.Hosting.Services/JobModel")]
    public class OptimizationPlan
    {
    }
}
