using System;
using System.Runtime.Serialization;

namespace VeldaBex.Hosting.RuleModel
{
    /// <summary>
    /// When a rule set runs; read and written through IAutoPositionServiceV2.Get/UpdateSchedule.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://VeldaBex.Hosting.Services/RuleModel")]
    public class RuleSetDefinitionSchedule
    {
    }

    /// <summary>
    /// Outcome of one rule set run.
    /// </summary>
    [DataContract(Namespace = "http://VeldaBex.Hosting.Services/RuleModel")]
    public class RuleSetExecutionSummary
    {
    }
}
