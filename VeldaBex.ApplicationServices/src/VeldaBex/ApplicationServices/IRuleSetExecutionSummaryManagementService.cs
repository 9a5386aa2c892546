using System;
using System.CodeDom.Compiler;
using System.ServiceModel;
using VeldaBex.Hosting.RuleModel;

namespace VeldaBex.ApplicationServices
{
    /// <summary>
    /// Summaries of rule set runs; operations as RuleSetExecutionSummaryManagementServiceClient calls them.
    /// </summary>
    [GeneratedCode("System.ServiceModel", "3.0.0.0")]
    [ServiceContract(Namespace = "http://VeldaBex.Hosting.Services/", ConfigurationName = "IRuleSetExecutionSummaryManagementService")]
    public interface IRuleSetExecutionSummaryManagementService
    {
        [OperationContract]
        RuleSetExecutionSummary[] GetSummaries(long rulesetId, System.Nullable<System.DateTime> startDate, System.Nullable<System.DateTime> endDate);

        [OperationContract]
        RuleSetExecutionSummary[] GetAllSummaries(long advertiserId, System.Nullable<System.DateTime> startDate, System.Nullable<System.DateTime> endDate);
    }
}
