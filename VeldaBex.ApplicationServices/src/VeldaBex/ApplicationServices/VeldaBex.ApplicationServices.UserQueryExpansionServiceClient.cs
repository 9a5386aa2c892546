using System.CodeDom.Compiler;
using System.ServiceModel;
using System.Diagnostics;

namespace VeldaBex.ApplicationServices {
  using System;
  using VeldaBex.Hosting.JobModel;
  using VeldaBex.ApplicationServices;
  using VeldaBex.Hosting.Communication;
  using VeldaBex.Hosting.UserQueryExpansion;
  using VeldaBex.Hosting.Proxy;
  
  
  [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  public class UserQueryExpansionServiceClient : System.ServiceModel.ClientBase<IUserQueryExpansionService>, IUserQueryExpansionService, IChunkableServiceProxy {
    
    public UserQueryExpansionServiceClient() {
    }
    
    public UserQueryExpansionServiceClient(string endpointConfigurationName) : 
            base(endpointConfigurationName) {
    }
    
    public UserQueryExpansionServiceClient(string endpointConfigurationName, string remoteAddress) : 
            base(endpointConfigurationName, remoteAddress) {
    }
    
    public UserQueryExpansionServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
            base(endpointConfigurationName, remoteAddress) {
    }
    
    public UserQueryExpansionServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
            base(binding, remoteAddress) {
    }
    
    public ResultManifest GetResultManifest(long resultId) {
      return base.Channel.GetResultManifest(resultId);
    }
    
    public ChunkResult GetChunk(long resultId, int index) {
      return base.Channel.GetChunk(resultId, index);
    }
    
    public System.DateTime GetAvailableDateRange(out System.DateTime end) {
      return base.Channel.GetAvailableDateRange(out end);
    }
    
    public long ExpandQuery(string query, UserQueryExpansionCriteria criteria) {
      return base.Channel.ExpandQuery(query, criteria);
    }
    
    public long ExpandQueries(string[] queries, UserQueryExpansionCriteria criteria) {
      return base.Channel.ExpandQueries(queries, criteria);
    }
    
    public JobStatus GetExpansionJobStatus(long jobId) {
      return base.Channel.GetExpansionJobStatus(jobId);
    }
    
    public ResultManifest GetExpansionManifest(long jobId) {
      return base.Channel.GetExpansionManifest(jobId);
    }
    
    public void CancelExpansionJob(long jobId) {
      base.Channel.CancelExpansionJob(jobId);
    }
  }
}
