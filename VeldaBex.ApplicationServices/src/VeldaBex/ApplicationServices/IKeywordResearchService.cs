using System.CodeDom.Compiler;
using System.ServiceModel;

namespace VeldaBex.ApplicationServices
{
    /// <summary>
    /// Keyword research; each operation takes and returns the message contracts of
    /// ApplicationService.cs, as KeywordResearchServiceClient calls them.
    /// </summary>
    [GeneratedCode("System.ServiceModel", "3.0.0.0")]
    [ServiceContract(Namespace = "http://VeldaBex.Hosting.Services/", ConfigurationName = "IKeywordResearchService")]
    public interface IKeywordResearchService
    {
        [OperationContract]
        GetKeywordSuggestionResponse GetKeywordSuggestion(GetKeywordSuggestionRequest request);

        [OperationContract]
        ExactKeywordsResponse ExactKeywords(ExactKeywordsRequest request);

        [OperationContract]
        GetTrafficForecastResponse GetTrafficForecast(GetTrafficForecastRequest request);

        [OperationContract]
        GetEstimateKeywordResponse GetEstimateKeyword(GetEstimateKeywordRequest request);

        [OperationContract]
        GetAdLabKeywordExtractionResponse GetAdLabKeywordExtraction(GetAdLabKeywordExtractionRequest request);

        [OperationContract]
        GetAdLabKeywordSuggestionResponse GetAdLabKeywordSuggestion(GetAdLabKeywordSuggestionRequest request);

        [OperationContract]
        GetAdLabKeywordPopularDegreesResponse GetAdLabKeywordPopularDegrees(GetAdLabKeywordPopularDegreesRequest request);

        [OperationContract]
        GetPhoenixKeywordSuggestionResponse GetPhoenixKeywordSuggestion(GetPhoenixKeywordSuggestionRequest request);

        [OperationContract]
        GetPhoexicKRQuotaResponse GetPhoexicKRQuota(GetPhoexicKRQuotaRequest request);
    }
}
