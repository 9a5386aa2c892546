using System;
using System.ServiceModel;
using VeldaBex.Hosting.Communication;
using System.CodeDom.Compiler;
using VeldaBex.Hosting.JobModel;
using VeldaBex.Hosting.RuleModel;

namespace VeldaBex.Hosting.Proxy
{
    [GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [ServiceContractAttribute(Namespace = "http://VeldaBex.Hosting.Services/", ConfigurationName = "IRuleEngineService")]
    public interface IRuleEngineService : VeldaBex.Hosting.Proxy.IChunkableServiceProxy
    {
        
        [OperationContractAttribute(Action = "http://VeldaBex.Hosting.Services/IRuleEngineService/Execute", ReplyAction = "http://VeldaBex.Hosting.Services/IRuleEngineService/ExecuteResponse")]
        long Execute(RuleSetDefinition definition);
        
        [OperationContractAttribute(Action = "http://VeldaBex.Hosting.Services/IRuleEngineService/StopExecute", ReplyAction = "http://VeldaBex.Hosting.Services/IRuleEngineService/StopExecuteResponse")]
        void StopExecute(long id);
        
        [OperationContractAttribute(Action = "http://VeldaBex.Hosting.Services/IRuleEngineService/GetStatus", ReplyAction = "http://VeldaBex.Hosting.Services/IRuleEngineService/GetStatusResponse")]
        JobStatus GetStatus(long id);

        [OperationContractAttribute(Action = "http://VeldaBex.Hosting.Services/IRuleEngineService/GetProgress", ReplyAction = "http://VeldaBex.Hosting.Services/IRuleEngineService/GetProgressResponse")]
        JobDetails GetProgress(long id);
    }
}
