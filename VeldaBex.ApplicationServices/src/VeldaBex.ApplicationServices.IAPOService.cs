using System;
using System.CodeDom.Compiler;
using System.ServiceModel;
using VeldaBex.Hosting.APOModel;

/// <summary>
/// The remote serivce.
/// </summary>
[GeneratedCode("System.ServiceModel", "4.0.0.0")]
[ServiceContract(Namespace = "http://VeldaBex.Hosting.Services/", ConfigurationName = "IAPOService")]
public interface IAPOService
{
    /// <summary>
    /// Checks the campaign conversion.
    /// </summary>
    /// <param name="searchEngineId">The search engine id.</param>
    /// <param name="acccountId">The acccount id.</param>
    /// <param name="campaignId">The campaign id.</param>
    /// <returns>Checkk campaign conversion satisfy the apo criteria.</returns>
    [OperationContract(Action = "http://VeldaBex.Hosting.Services/IAPOService/CheckCampaignConversion", ReplyAction = "http://VeldaBex.Hosting.Services/IAPOService/CheckCampaignConversionResponse")]
    APOPortfilioProperty[] CheckCampaignConversion(int searchEngineId, long acccountId, string campaignId);

    /// <summary>
    /// Renders the suggestion.
    /// </summary>
    /// <param name="accountID">The account id.</param>
    /// <param name="campaignID">The campaign id.</param>
    /// <param name="convserionSetpId">The convserion setp identifier.</param>
    /// <param name="advertiserId">The advertiser id.</param>
    /// <param name="targetCPA">The target cpa.</param>
    /// <param name="timeInterval">The time interval.</param>
    /// <param name="isDeepLink">Determine whether deeplink is set.</param>
    /// <returns>Portfolio suggestion objects.</returns>
    [OperationContract(Action = "http://VeldaBex.Hosting.Services/IAPOService/RenderSuggestion", ReplyAction = "http://VeldaBex.Hosting.Services/IAPOService/RenderSuggestionResponse")]
    APOPortfolioObject[] RenderSuggestion(long accountID, long campaignID, int convserionSetpId,long advertiserId, double targetCPA, int timeInterval, bool isDeepLink);

    /// <summary>
    /// Gets the apo rule result object.
    /// </summary>
    /// <param name="ruleId">The rule id.</param>
    /// <param name="timeInterval">The time interval.</param>
    /// <returns>The APO portfolio object.</returns>
    [OperationContract(Action = "http://VeldaBex.Hosting.Services/IAPOService/GetApoRuleReuslt", ReplyAction = "http://VeldaBex.Hosting.Services/IAPOService/GetApoRuleReusltResponse")]
    APOPortfolioObject[] GetApoRuleReuslt(int ruleId, int timeInterval);

    /// <summary>
    /// Saves the suggestion result.
    /// </summary>
    /// <param name="ruleId">The rule id.</param>
    /// <param name="accountId">The account id.</param>
    /// <param name="campaginId">The campagin id.</param>
    /// <param name="searchEngineId">The search engine id.</param>
    /// <param name="suggestion">The suggestion objects.</param>
    [OperationContract(Action = "http://VeldaBex.Hosting.Services/IAPOService/SaveSuggestionResult", ReplyAction = "http://VeldaBex.Hosting.Services/IAPOService/SaveSuggestionResultResponse")]
    void SaveSuggestionResult(int ruleId, long accountId, long campaginId, int searchEngineId, APOPortfolioObject[] suggestion);

    /// <summary>
    /// Gets the apo result property.
    /// </summary>
    /// <param name="ruleId">The rule id.</param>
    /// <returns>The portfolio property.</returns>
    [OperationContract(Action = "http://VeldaBex.Hosting.Services/IAPOService/GetApoResultProperty", ReplyAction = "http://VeldaBex.Hosting.Services/IAPOService/GetApoResultPropertyResponse")]
    APOPortfilioProperty GetApoResultProperty(int ruleId);

    /// <summary>
    /// Executes the apo.
    /// </summary>
    /// <param name="ruleId">The rule id.</param>
    /// <param name="campagignId">The campagign id.</param>
    [OperationContract(Action = "http://VeldaBex.Hosting.Services/IAPOService/ApoExecute", ReplyAction = "http://VeldaBex.Hosting.Services/IAPOService/ApoExecuteResponse")]
    void ApoExecute(int ruleId, long campagignId);

    /// <summary>
    /// Computes the estimate conversion.
    /// </summary>
    /// <param name="Conversions">The conversions.</param>
    /// <param name="CPA">The CPA.</param>
    /// <param name="targetCPA">The target cpa.</param>
    /// <returns>The estimate conversion</returns>
    [OperationContract(Action = "http://VeldaBex.Hosting.Services/IAPOService/ComputeEstimateConversion", ReplyAction = "http://VeldaBex.Hosting.Services/IAPOService/ComputeEstimateConversionResponse")]
    int ComputeEstimateConversion(int Conversions, double CPA, double targetCPA);
}
