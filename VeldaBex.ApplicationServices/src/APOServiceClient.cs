using System.Diagnostics;

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[DebuggerStepThroughAttribute()]
public class APOServiceClient : System.ServiceModel.ClientBase<IAPOService>, IAPOService {
    
    public APOServiceClient() {
    }
    
    public APOServiceClient(string endpointConfigurationName) : 
            base(endpointConfigurationName) {
    }
    
    public APOServiceClient(string endpointConfigurationName, string remoteAddress) : 
            base(endpointConfigurationName, remoteAddress) {
    }
    
    public APOServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
            base(endpointConfigurationName, remoteAddress) {
    }
    
    public APOServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
            base(binding, remoteAddress) {
    }
    
    public VeldaBex.Hosting.APOModel.APOPortfilioProperty[] CheckCampaignConversion(int searchEngineId, long acccountId, string campaignId) {
        return base.Channel.CheckCampaignConversion(searchEngineId, acccountId, campaignId);
    }
    
    public VeldaBex.Hosting.APOModel.APOPortfolioObject[] RenderSuggestion(long accountID, long campaignID, int convserionSetpId, long advertiserId, double targetCPA, int timeInterval, bool isDeepLink) {
        return base.Channel.RenderSuggestion(accountID, campaignID, convserionSetpId, advertiserId, targetCPA, timeInterval, isDeepLink);
    }
    
    public VeldaBex.Hosting.APOModel.APOPortfolioObject[] GetApoRuleReuslt(int ruleId, int timeInterval) {
        return base.Channel.GetApoRuleReuslt(ruleId, timeInterval);
    }
    
    public void SaveSuggestionResult(int ruleId, long accountId, long campaginId, int searchEngineId, VeldaBex.Hosting.APOModel.APOPortfolioObject[] suggestion) {
        base.Channel.SaveSuggestionResult(ruleId, accountId, campaginId, searchEngineId, suggestion);
    }
    
    public VeldaBex.Hosting.APOModel.APOPortfilioProperty GetApoResultProperty(int ruleId) {
        return base.Channel.GetApoResultProperty(ruleId);
    }
    
    public void ApoExecute(int ruleId, long campagignId) {
        base.Channel.ApoExecute(ruleId, campagignId);
    }
    
    public int ComputeEstimateConversion(int Conversions, double CPA, double targetCPA) {
        return base.Channel.ComputeEstimateConversion(Conversions, CPA, targetCPA);
    }
}
