using System;
using System.Runtime.Serialization;
using VeldaBex.Hosting.JobModel;

namespace VeldaBex.Hosting.OptimizationModel
{
    /// <summary>
    /// A named value of an optimization goal, found by name through OptimizationGoal's indexer.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://VeldaBex.Hosting.Services/JobModel")]
    public class OptimizationParameter : JobParameter
    {
    }
}
