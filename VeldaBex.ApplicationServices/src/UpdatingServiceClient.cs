[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
public class UpdatingServiceClient : System.ServiceModel.ClientBase<IUpdatingService>, IUpdatingService
{
    
    public UpdatingServiceClient()
    {
    }
    
    public UpdatingServiceClient(string endpointConfigurationName) : 
            base(endpointConfigurationName)
    {
    }
    
    public UpdatingServiceClient(string endpointConfigurationName, string remoteAddress) : 
            base(endpointConfigurationName, remoteAddress)
    {
    }
    
    public UpdatingServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
            base(endpointConfigurationName, remoteAddress)
    {
    }
    
    public UpdatingServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
            base(binding, remoteAddress)
    {
    }
    
    public VeldaBex.Hosting.RuleModel.UpdatingVersionInfo GetUpdatingVersionInformation(string currentVersion, string userAgent)
    {
        return base.Channel.GetUpdatingVersionInformation(currentVersion, userAgent);
    }
    
    public System.Collections.Generic.IDictionary<string, string> GetCrawlerEngineConfigInfo(string currentVersion)
    {
        return base.Channel.GetCrawlerEngineConfigInfo(currentVersion);
    }
}
