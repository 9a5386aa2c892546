using System.CodeDom.Compiler;
using System.ServiceModel;

namespace VeldaBex.ApplicationServices
{
    /// <summary>
    /// Starts optimization jobs; operations as OptimizationServiceClient calls them.
    /// </summary>
    [GeneratedCode("System.ServiceModel", "3.0.0.0")]
    [ServiceContract(Namespace = "http://VeldaBex.Hosting.Services/", ConfigurationName = "IOptimizationService")]
    public interface IOptimizationService
    {
        [OperationContract]
        long PerformOptimization(VeldaBex.Hosting.OptimizationModel.OptimizationPlan optimizationPlan);
    }
}
